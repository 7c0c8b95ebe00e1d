namespace a
{
    /// <summary>
    /// CW interference test conditions: 41 pairs of floats, each an interferer frequency followed
    /// by its spec value. The save code reads pair n at float 2n and goes up to pair
    /// num_cw_fofs - 1, so 41 offsets use all 82 floats.
    /// </summary>
    internal unsafe struct se
    {
        internal fixed float data[41 * 2];
    }

    /// <summary>
    /// Gateway results read as one flat float block of [3 freq][6 SF][41 steps][3 values], 2214
    /// floats. The CW interference save reads TESTED, POW, PER for each offset, and the
    /// sensitivity save reads TESTED, SENS, POW for each power step.
    /// </summary>
    internal unsafe struct pm
    {
        internal fixed float data[3 * 6 * 41 * 3];
    }

    /// <summary>
    /// Gateway signal strength results as one flat float block of [3 freq][6 SF][131 steps][10
    /// values], 23580 floats. The values are TESTED, CH_MIN, CH_AVG, CH_MAX, CH_ERR, SIG_MIN,
    /// SIG_AVG, SIG_MAX, SIG_ERR and SNR.
    /// </summary>
    internal unsafe struct nh
    {
        internal fixed float data[3 * 6 * 131 * 10];
    }

    /// <summary>
    /// Gateway packet error results as one flat float block of [3 freq][6 SF][131 steps][3
    /// values], 7074 floats: TESTED, PER, POW.
    /// </summary>
    internal unsafe struct ww
    {
        internal fixed float data[3 * 6 * 131 * 3];
    }

    /// <summary>
    /// Gateway frequency offset results as one flat float block of [3 freq][6 SF][81 steps][3
    /// values], 4374 floats: TESTED, PER, FOFS. The 81 steps are -40 to +40 ppm.
    /// </summary>
    internal unsafe struct rk
    {
        internal fixed float data[3 * 6 * 81 * 3];
    }
}

namespace NativeSTORAGE
{
    /// <summary>
    /// Frequency offset statistics for 3 cards, 6 settings and 81 points of 12 bytes (three
    /// floats: validity flag, rate, and a third value). The chart reads it by byte offset, so one
    /// setting is 972 bytes, one card 5832 and the whole block 17496.
    /// </summary>
    internal unsafe struct FOFS_STATS_ALL
    {
        internal fixed float data[3 * 6 * 81 * 3];
    }

    /// <summary>
    /// Sensitivity statistics for 3 cards, 6 settings and 41 points of three floats. One setting
    /// is 492 bytes, one card 2952 and the whole block 8856.
    /// </summary>
    internal unsafe struct SENS_STATS_ALL
    {
        internal fixed float data[3 * 6 * 41 * 3];
    }

    /// <summary>
    /// Packet error statistics for 3 cards, 6 settings and 131 points of three floats. One setting
    /// is 1572 bytes, one card 9432 and the whole block 28296.
    /// </summary>
    internal unsafe struct PER_STATS_ALL
    {
        internal fixed float data[3 * 6 * 131 * 3];
    }
}

namespace rfPwrProtocol
{
    /// <summary>
    /// One signal strength point. Callers index a pointer to 3 × 6 × 131 = 2358 of them, device by
    /// SF by point; only a validity of exactly 1 marks a reading.
    /// </summary>
    internal struct ANALYSIS_RSSI_TEST_RESULT
    {
        internal float validity;
        internal float snr;
    }
}

/// <summary>
/// One point of the channel mean and error charts, held in an array indexed [frequency
/// 0..2][SF 0..5][point 0..130]. Only an is_Valid of exactly 1 marks a reading.
/// </summary>
internal struct RssiTestPoint
{
    internal float is_Valid;
    internal float frequency;
    internal float RSSI_Mean;
    internal float RSSI_Target;
    internal float RSSI_Error;
}

/// <summary>
/// CW interferer x positions as 41 pairs of floats. The chart uses only the first float of each
/// pair, the offset in MHz from the centre, at float 2n for item n.
/// </summary>
internal unsafe struct STRU_CW_INF_X_VAL
{
    internal fixed float data[41 * 2];
}

/// <summary>
/// CW interferer results as one flat float block of [3 freq][6 SF][41 items][3 values], 2214
/// floats: status, power and a third value. One SF is 123 floats and one frequency 738.
/// </summary>
internal unsafe struct STRU_CW_INF_RESULT_VAL
{
    internal fixed float data[3 * 6 * 41 * 3];
}

/// <summary>
/// TX power results for one frequency: 6 SF blocks of 16 power steps. Callers index a pointer to
/// 3 of these, as RESULT[freq_idx].sf[sf_idx].pow[i]. sf returns the address of the struct's own
/// storage, so the struct must be reached through a pointer, not a movable managed copy.
/// </summary>
internal unsafe struct STRU_TX_POW_GS
{
    private fixed float sf_buf[6 * 16 * 5];

    internal STRU_TX_POW_SF* sf
    {
        get
        {
            fixed (float* p = sf_buf)
            {
                return (STRU_TX_POW_SF*)p;
            }
        }
    }
}

/// <summary>
/// The 16 power steps of one SF. pow_num must not be more than 16, or the read runs into the next
/// SF's steps.
/// </summary>
internal unsafe struct STRU_TX_POW_SF
{
    private fixed float pow_buf[16 * 5];

    internal STRU_TX_POW_VAL* pow
    {
        get
        {
            fixed (float* p = pow_buf)
            {
                return (STRU_TX_POW_VAL*)p;
            }
        }
    }
}

/// <summary>
/// One TX power step: the tested flag and the target, average, minimum and maximum power.
/// </summary>
internal struct STRU_TX_POW_VAL
{
    internal float Tested;
    internal float tgt_pow;
    internal float avg_pow;
    internal float min_pow;
    internal float max_pow;
}
