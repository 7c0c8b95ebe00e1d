/// <summary>
/// Run state kept in Module1.gRunStat. IDLE and RUN_MODE_IDLE are one state under two names, as
/// are RUN_LBT and LORA_TEST_LBT_RUN and RUN_GW_AUTO_TEST and PL_LORA_AUTO_TEST: the LBT and gateway
/// runs set the one and the stop monitor reads the other.
/// </summary>
internal enum _run_mode_t
{
	RUN_MODE_IDLE,
	IDLE = RUN_MODE_IDLE,
	RUN_CERTI,
	RUN_CERTI_RF,
	RUN_PERF,
	RUN_RMT,
	RUN_DUT_CTRL,
	RUN_GEN_DOC,
	RUN_LBT,
	LORA_TEST_LBT_RUN = RUN_LBT,
	RUN_GW_AUTO_TEST,
	PL_LORA_AUTO_TEST = RUN_GW_AUTO_TEST,
	MAC_COMMAND_SCRIPT,
	LOGGING,
	START_RUN_CERT_TEST,
	START_RUN_PERF_TEST,
	START_SCRIPT_AUTO,
	FINISH_RUN_TEST,
	DUT_SIM_MODE,
	TASK_GEN_SUMMARY,
	GUI_GEN_GW_REPORT,
	GUI_DONE,
	GW_SCRIPT_AUTO_END
}

/// <summary>
/// Link state to the tester kept in Module1.gConnectStat. CONNECTED is RWC_CONNECTED.
/// </summary>
internal enum _rwc_con_stat_t
{
	RWC_DISCONNECTED,
	RWC_NOT_TRY,
	RWC_CONNECTED,
	CONNECTED = RWC_CONNECTED
}

/// <summary>
/// Rule set of a certification page. Each region stands under several names that the pages use
/// for the same value (CERTI_EU, EU, EU_CERTI, __TEU__, EN300, ...); the order is the order of
/// the certification tabs.
/// </summary>
internal enum _Certi_t
{
	CERTI_EU, EU = CERTI_EU, EU_CERTI = CERTI_EU, __TEU__ = CERTI_EU, EN300 = CERTI_EU,
	CERTI_US, US = CERTI_US, US_CERTI = CERTI_US, __TUS__ = CERTI_US, FCC = CERTI_US,
	CERTI_AS, AS = CERTI_AS, AS_CERTI = CERTI_AS, __TAS__ = CERTI_AS, AS92x = CERTI_AS,
	CERTI_KR, KR = CERTI_KR, KR_CERTI = CERTI_KR, __TKR__ = CERTI_KR, KCC = CERTI_KR,
	CERTI_IN, IN = CERTI_IN, INDIA_CERTI = CERTI_IN, __TIN__ = CERTI_IN, IN865 = CERTI_IN,
	CERTI_SK, SK = CERTI_SK, SK_CERTI = CERTI_SK, __TSK__ = CERTI_SK, SKT = CERTI_SK, CERTI_SKT = CERTI_SK,
	CERTI_TT, TT = CERTI_TT, TT_CERTI = CERTI_TT, __TTT__ = CERTI_TT, TTA = CERTI_TT,
	CERTI_AL, AL = CERTI_AL, AU_CERTI = CERTI_AL, __TAL__ = CERTI_AL, AL920 = CERTI_AL,
	CERTI_PROT,
	CERTI_PERF
}

internal enum _equip_id_t
{
	FP5530_TESTER
}

internal enum _tester_mode_t
{
	SMT_MFG
}

/// <summary>
/// Kind of equipment recognised; gTesterRecog is an int, so the values are int constants.
/// </summary>
internal static class _tester_recog_t
{
	internal const int GW = 1;
}

internal partial class Module1
{
	/// <summary>
	/// Output window codes that SetText takes; LOG_MAIN is richTextBox1.
	/// </summary>
	internal enum LogItem
	{
		LOG_MAIN = 1000
	}

	/// <summary>
	/// Performance item index: 0..7 RX1 DR0..7, 8..15 RX2 DR0..7, 16.. the transmit power items
	/// (IDX_STT_OF_RX1 .. IDX_END_OF_POW).
	/// </summary>
	internal enum PERF_PER_IDX
	{
		P1_0 = 16
	}

	internal const int RX1_DR0_IDX = 0, RX1_DR1_IDX = 1, RX1_DR2_IDX = 2, RX1_DR3_IDX = 3, RX1_DR4_IDX = 4, RX1_DR5_IDX = 5, RX1_DR6_IDX = 6, RX1_DR7_IDX = 7;
	internal const int RX2_DR0_IDX = 8, RX2_DR1_IDX = 9, RX2_DR2_IDX = 10, RX2_DR3_IDX = 11, RX2_DR4_IDX = 12, RX2_DR5_IDX = 13, RX2_DR6_IDX = 14, RX2_DR7_IDX = 15;

	/// <summary>
	/// Title indices (get_xx_title_idx) of the certification items that carry parameters; the
	/// same indices cert_sel_item_act saves and setup_xx_certi_test_params shows.
	/// </summary>
	internal const int EU_CERTI_IDX_7_7_5 = 3, EU_CERTI_IDX_9_5 = 15, EU_CERTI_IDX_9_6 = 16;
	internal const int AS_CERTI_IDX_11_04 = 3, AS_CERTI_IDX_13_06 = 15, AS_CERTI_IDX_13_07 = 16;
	internal const int KR_CERTI_IDX_7_6 = 4, KR_CERTI_IDX_10_2 = 13, KR_CERTI_IDX_10_3 = 14;
	internal const int IN_CERTI_IDX_6_3 = 2, IN_CERTI_IDX_8_2 = 10, IN_CERTI_IDX_8_3 = 11;
	internal const int US_CERTI_IDX_2_2 = 1, US_CERTI_IDX_2_3 = 2, US_CERTI_IDX_7_2 = 6, US_CERTI_IDX_8_2 = 7, US_CERTI_IDX_10_2 = 9, US_CERTI_IDX_10_3 = 10;

	internal const int DISABLE = 0;
}
