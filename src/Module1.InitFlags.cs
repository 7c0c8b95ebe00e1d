/*
 * Gives Module1's shared static state its starting values. A static constructor uses reflection to
 * find every static non-public Module1 method whose name begins with Init_, and invokes each one
 * with no arguments; each such method assigns exactly one field. Most fields start at 0 or false.
 * The exceptions are the per-region channel masks and their bounds, the index ranges that split a
 * table into RX1, RX2 and POW parts, the LoRa performance settings with their _BACKUP copies, and
 * a few flags that start at 1 or true. One method, Init_IDX_GWT_POW, reads another initialized
 * field, so its result depends on the order in which the constructor reaches the methods.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Runs every Init_ method below once, in the order they stand, before Module1 is first used.
    /// </summary>
    static Module1()
    {
        // Static and NonPublic together match static methods declared internal or private, so an
        // Init_ method declared public would not be returned and would never run. The loop calls
        // the methods in whatever order GetMethods returns them, because the code applies no sort.
        // Invoke(null, null) passes no target and no arguments, so every Init_ method must be
        // static and parameterless, or Invoke throws. Any exception escapes the static constructor
        // as a TypeInitializationException, after which Module1 cannot be used.
        foreach (System.Reflection.MethodInfo m in typeof(Module1).GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
            if (m.Name.StartsWith("Init_"))
                m.Invoke(null, null);
    }

    /// <summary>
    /// Static field initializers run before the static constructor's body. The value assigned here
    /// therefore replaces any initializer on gSizeChanging's declaration, and the same holds for
    /// every field this file sets. Because these methods are internal, code elsewhere in the
    /// assembly can call one again to put a single field back to its starting value.
    /// </summary>
    internal static void Init_gSizeChanging()
    {
        gSizeChanging = 0;
    }
    /// <summary>
    /// gOpeningDutInfoFlag and gOpeningPrjFlag here, and gOpeningPrjIniFlag below, all start at 0.
    /// A check on any of them reads 0 until other code assigns it.
    /// </summary>
    internal static void Init_gOpeningDutInfoFlag()
    {
        gOpeningDutInfoFlag = 0;
    }
    internal static void Init_gOpeningPrjFlag()
    {
        gOpeningPrjFlag = 0;
    }
    /// <summary>
    /// gDelDutFlag and gPrvDutIdx both start at 0, so the previous-index field holds index 0 before
    /// any selection has been recorded.
    /// </summary>
    internal static void Init_gDelDutFlag()
    {
        gDelDutFlag = 0;
    }
    internal static void Init_gPrvDutIdx()
    {
        gPrvDutIdx = 0;
    }
    internal static void Init_gLinkMsgCnt()
    {
        gLinkMsgCnt = 0;
    }
    /// <summary>
    /// Form_running_flag breaks the g prefix used by most fields here, but it is picked up like the
    /// rest because the constructor matches only the Init_ prefix of the method name.
    /// </summary>
    internal static void Init_Form_running_flag()
    {
        Form_running_flag = 0;
    }
    internal static void Init_gDemoUnit()
    {
        gDemoUnit = 0;
    }
    internal static void Init_gDutCmdLoaded()
    {
        gDutCmdLoaded = 0;
    }

    /// <summary>
    /// Blank lines between methods make no difference. Only the Init_ name prefix and the static,
    /// non-public declaration decide whether a method runs.
    /// </summary>
    internal static void Init_gShow_slide_adj_flag()
    {
        gShow_slide_adj_flag = 0;
    }

    internal static void Init_gPrvSelectedList()
    {
        gPrvSelectedList = 0;
    }
    /// <summary>
    /// gPerfRx1CheckChanging and gPerfRx2CheckChanging are reset separately, so each starts at 0
    /// independently of the other.
    /// </summary>
    internal static void Init_gPerfRx1CheckChanging()
    {
        gPerfRx1CheckChanging = 0;
    }
    internal static void Init_gPerfRx2CheckChanging()
    {
        gPerfRx2CheckChanging = 0;
    }
    internal static void Init_gOpeningPrjIniFlag()
    {
        gOpeningPrjIniFlag = 0;
    }
    internal static void Init_gCertTreeInitializingFlag()
    {
        gCertTreeInitializingFlag = 0;
    }
    internal static void Init_gLinkMessageLog_Flag()
    {
        gLinkMessageLog_Flag = 0;
    }
    /// <summary>
    /// gLinkMsgRead_Busy_Flag and gMfgMsgRead_Busy_Flag both start at 0, so nothing reads as busy
    /// when Module1 is first loaded.
    /// </summary>
    internal static void Init_gLinkMsgRead_Busy_Flag()
    {
        gLinkMsgRead_Busy_Flag = 0;
    }
    internal static void Init_gMfgMsgRead_Busy_Flag()
    {
        gMfgMsgRead_Busy_Flag = 0;
    }
    /// <summary>
    /// The four gSetMacCmd flags, numbered 1 to 4, each have their own Init_ method, and all four
    /// start at 0.
    /// </summary>
    internal static void Init_gSetMacCmd_1_Flag()
    {
         gSetMacCmd_1_Flag = 0;
    }
    internal static void Init_gSetMacCmd_2_Flag()
    {
        gSetMacCmd_2_Flag = 0;
    }
    internal static void Init_gSetMacCmd_3_Flag()
    {
        gSetMacCmd_3_Flag = 0;
    }
    internal static void Init_gSetMacCmd_4_Flag()
    {
        gSetMacCmd_4_Flag = 0;
    }
    internal static void Init_gDisplay_Perf_Table()
    {
        gDisplay_Perf_Table = 0;
    }
    /// <summary>
    /// gShowPeriodicDutRsp is one of the few flags that start at 1 rather than 0, so code that
    /// tests it for a nonzero value takes that branch from the start.
    /// </summary>
    internal static void Init_gShowPeriodicDutRsp()
    {
        gShowPeriodicDutRsp = 1;
    }
    internal static void Init_gDisp_thread_flag()
    {
        gDisp_thread_flag = 0;
    }
    internal static void Init_gPerfPerTestItemIdx()
    {
        gPerfPerTestItemIdx = 0;
    }
    internal static void Init_gPerfTestReportSel()
    {
        gPerfTestReportSel = 0;
    }
    /// <summary>
    /// 16 matches the width of the POW index range set further down: IDX_END_OF_POW 32 minus
    /// IDX_STT_OF_POW 16 gives 16.
    /// </summary>
    internal static void Init_gNum_Perf_TxPow_Test()
    {
        gNum_Perf_TxPow_Test = 16;
    }
    /// <summary>
    /// gPrvMfgState and gCurrMfgState both start at 0, so they compare equal until one of them is
    /// changed.
    /// </summary>
    internal static void Init_gPrvMfgState()
    {
        gPrvMfgState = 0;
    }
    internal static void Init_gCurrMfgState()
    {
        gCurrMfgState = 0;
    }
    /// <summary>
    /// gToggleBlink is a bool, unlike the int flags around it, so its starting value is false
    /// rather than 0.
    /// </summary>
    internal static void Init_gToggleBlink()
    {
         gToggleBlink = false;
    }
    /// <summary>
    /// The sequence counter gMfgSeqNum starts at 0 each time Module1 is loaded, because this method
    /// runs from the static constructor.
    /// </summary>
    internal static void Init_gMfgSeqNum()
    {
        gMfgSeqNum = 0;
    }
    /// <summary>
    /// gRead_gw_auto_data_flag starts at 1, the second flag in this file that begins set rather
    /// than cleared.
    /// </summary>
    internal static void Init_gRead_gw_auto_data_flag()
    {
         gRead_gw_auto_data_flag = 1;
     }
    internal static void Init_gSaving_file_flag()
    {
        gSaving_file_flag = 0;
    }
    /// <summary>
    /// The region channel-group values for Us, Au and Cn, including the Cn Claa and Ica variants,
    /// all start at 0.
    /// </summary>
    internal static void Init_gUsChGrpA()
    {
        gUsChGrpA = 0;
    }
    internal static void Init_gAuChGrpA()
    {
        gAuChGrpA = 0;
    }
    internal static void Init_gCnChGrpA()
    {
        gCnChGrpA = 0;
    }
    internal static void Init_gCnChGrpClaa()
    {
        gCnChGrpClaa = 0;
    }
    internal static void Init_gCnChGrpIca()
    {
        gCnChGrpIca = 0;
    }
    /// <summary>
    /// Convert.ToInt32 with base 16 parses the text as hexadecimal. "7" gives 7, which is binary
    /// 111, so the EU8, EU4, KR and IN default masks have their low three bits set.
    /// </summary>
    internal static void Init_gEU8_CH_MASK()
    {
        gEU8_CH_MASK = Convert.ToInt32("7", 16);
    }
    internal static void Init_gEU4_CH_MASK()
    {
        gEU4_CH_MASK = Convert.ToInt32("7", 16);
    }
    internal static void Init_gKR_CH_MASK()
    {
        gKR_CH_MASK = Convert.ToInt32("7", 16);
    }
    /// <summary>
    /// "3" parses to 3, binary 11, so the AS and RU default masks have only their low two bits set,
    /// one bit fewer than the other regions.
    /// </summary>
    internal static void Init_gAS_CH_MASK()
    {
        gAS_CH_MASK = Convert.ToInt32("3", 16);
    }
    internal static void Init_gIN_CH_MASK()
    {
        gIN_CH_MASK = Convert.ToInt32("7", 16);
    }
    internal static void Init_gRU_CH_MASK()
    {
        gRU_CH_MASK = Convert.ToInt32("3", 16);
    }
    /// <summary>
    /// gEU8_MIN_CH_MASK uses the plain literal 1, while the other minimum masks parse the text "1"
    /// in base 16. Both forms yield 1, so all six minimums have only bit 0 set.
    /// </summary>
    internal static void Init_gEU8_MIN_CH_MASK()
    {
        gEU8_MIN_CH_MASK = 1;
    }
    internal static void Init_gEU4_MIN_CH_MASK()
    {
        gEU4_MIN_CH_MASK = Convert.ToInt32("1", 16);
    }
    internal static void Init_gKR_MIN_CH_MASK()
    {
        gKR_MIN_CH_MASK = Convert.ToInt32("1", 16);
    }
    internal static void Init_gAS_MIN_CH_MASK()
    {
        gAS_MIN_CH_MASK = Convert.ToInt32("1", 16);
    }
    internal static void Init_gIN_MIN_CH_MASK()
    {
        gIN_MIN_CH_MASK = Convert.ToInt32("1", 16);
    }
    internal static void Init_gRU_MIN_CH_MASK()
    {
        gRU_MIN_CH_MASK = Convert.ToInt32("1", 16);
    }
    /// <summary>
    /// "7F" parses to 127, binary 111 1111 (seven low bits), while "FF" parses to 255 (eight low
    /// bits). EU8 and IN take the seven-bit maximum; EU4, KR, AS and RU take the eight-bit one.
    /// </summary>
    internal static void Init_gEU8_MAX_CH_MASK()
    {
        gEU8_MAX_CH_MASK = Convert.ToInt32("7F", 16);
    }
    internal static void Init_gEU4_MAX_CH_MASK()
    {
        // For every region the default mask lies between the region's minimum and maximum. For
        // example, EU4 has minimum 1, default 7 and maximum 255, and AS has minimum 1, default 3
        // and maximum 255.
        gEU4_MAX_CH_MASK = Convert.ToInt32("FF", 16);
    }
    internal static void Init_gKR_MAX_CH_MASK()
    {
        gKR_MAX_CH_MASK = Convert.ToInt32("FF", 16);
    }
    internal static void Init_gAS_MAX_CH_MASK()
    {
        gAS_MAX_CH_MASK = Convert.ToInt32("FF", 16);
    }
    internal static void Init_gIN_MAX_CH_MASK()
    {
        gIN_MAX_CH_MASK = Convert.ToInt32("7F", 16);
    }
    internal static void Init_gRU_MAX_CH_MASK()
    {
        gRU_MAX_CH_MASK = Convert.ToInt32("FF", 16);
    }
    /// <summary>
    /// The PER target masks repeat each region's default mask: 7 for EU8, EU4, KR and IN, and 3 for
    /// AS and RU. A change to a region's default here does not carry over to these fields, so both
    /// must be edited together to stay equal.
    /// </summary>
    internal static void Init_gTARGET_CH_MASK_CK_PER_EU8()
    {
        gTARGET_CH_MASK_CK_PER_EU8 = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_PER_EU4()
    {
        gTARGET_CH_MASK_CK_PER_EU4 = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_PER_KR()
    {
        gTARGET_CH_MASK_CK_PER_KR = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_PER_AS()
    {
        gTARGET_CH_MASK_CK_PER_AS = Convert.ToInt32("3", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_PER_IN()
    {
        gTARGET_CH_MASK_CK_PER_IN = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_PER_RU()
    {
        gTARGET_CH_MASK_CK_PER_RU = Convert.ToInt32("3", 16);
    }
    /// <summary>
    /// The POW target masks use the same per-region values as the PER targets above: 7 for EU8,
    /// EU4, KR and IN, and 3 for AS and RU.
    /// </summary>
    internal static void Init_gTARGET_CH_MASK_CK_POW_EU8()
    {
        gTARGET_CH_MASK_CK_POW_EU8 = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_POW_EU4()
    {
        gTARGET_CH_MASK_CK_POW_EU4 = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_POW_KR()
    {
        gTARGET_CH_MASK_CK_POW_KR = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_POW_AS()
    {
        gTARGET_CH_MASK_CK_POW_AS = Convert.ToInt32("3", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_POW_IN()
    {
        gTARGET_CH_MASK_CK_POW_IN = Convert.ToInt32("7", 16);
    }
    internal static void Init_gTARGET_CH_MASK_CK_POW_RU()
    {
        gTARGET_CH_MASK_CK_POW_RU = Convert.ToInt32("3", 16);
    }
    /// <summary>
    /// The three gCK_GW_SENS_FREQ flags, numbered 0 to 2, are bools and all start false.
    /// </summary>
    internal static void Init_gCK_GW_SENS_FREQ0()
    {
        gCK_GW_SENS_FREQ0 = false;
    }
    internal static void Init_gCK_GW_SENS_FREQ1()
    {
        gCK_GW_SENS_FREQ1 = false;
    }
    internal static void Init_gCK_GW_SENS_FREQ2()
    {
        gCK_GW_SENS_FREQ2 = false;
    }
    /// <summary>
    /// gBusyLBT starts at 0 and is reset independently of the timing fields that follow.
    /// </summary>
    internal static void Init_gBusyLBT()
    {
        gBusyLBT = 0;
    }
    /// <summary>
    /// The total and current-item estimated and elapsed times all start at 0. Any ratio built from
    /// these pairs has a zero denominator until the estimates are set.
    /// </summary>
    internal static void Init_gTotalEstTime()
    {
        gTotalEstTime = 0;
    }
    internal static void Init_gTotalElpsTime()
    {
        gTotalElpsTime = 0;
    }
    internal static void Init_gCurrItemEstTime()
    {
        gCurrItemEstTime = 0;
    }
    internal static void Init_gCurrItemElpsTime()
    {
        gCurrItemElpsTime = 0;
    }
    /// <summary>
    /// gTotalTimeEn and gCurrItemTimeEn start at 0, separately from the time values they sit
    /// beside.
    /// </summary>
    internal static void Init_gTotalTimeEn()
    {
        gTotalTimeEn = 0;
    }
    internal static void Init_gCurrItemTimeEn()
    {
        gCurrItemTimeEn = 0;
    }
    /// <summary>
    /// gStop_resizing starts at 0, alongside gSizeChanging set at the top of this file.
    /// </summary>
    internal static void Init_gStop_resizing()
    {
        gStop_resizing = 0;
    }


    internal static void Init_gDutCmdEolType()
    {
        // gDutCmdEolType starts at 0, the first value of whatever selection it indexes.
        gDutCmdEolType = 0;
    }

    internal static void Init_gDutCmdSeqCmdIntv()
    {
        // The literal 1.5 is a double and is cast to float. 1.5 is exactly representable in
        // binary, so the cast loses nothing.
        gDutCmdSeqCmdIntv = (float)1.5;
    }

    /// <summary>
    /// This connection flag starts at 0, so no instrument connection is recorded until other code
    /// sets it.
    /// </summary>
    internal static void Init_gRWC5020_IsConnected()
    {
        gRWC5020_IsConnected = 0;
    }

    /// <summary>
    /// gLanOpen starts true while port_open further down starts false, so these two open-state
    /// fields begin with opposite values.
    /// </summary>
    internal static void Init_gLanOpen()
    {
        gLanOpen = true;
    }

    /// <summary>
    /// g_RunStatCnt starts at 0 and, like every counter here, is reset only by this method or by
    /// other code.
    /// </summary>
    internal static void Init_g_RunStatCnt()
    {
        g_RunStatCnt = 0;
    }

    /// <summary>
    /// gGenReport and gAtest_flag both start at 0.
    /// </summary>
    internal static void Init_gGenReport()
    {
        gGenReport = 0;
    }

    internal static void Init_gAtest_flag()
    {
        gAtest_flag = 0;
    }
    /// <summary>
    /// gProgRunningFlag and gSkipFlag start at 0, so neither reads as set at load time.
    /// </summary>
    internal static void Init_gProgRunningFlag()
    {
        gProgRunningFlag = 0;
    }

    internal static void Init_gSkipFlag()
    {
        gSkipFlag = 0;
    }
    /// <summary>
    /// gForStartIdx, gForEndIdx, gFOR_ITER and gFOR_RUN_NUM all start at 0, so the start and end
    /// indices are equal at first.
    /// </summary>
    internal static void Init_gForStartIdx()
    {
        gForStartIdx = 0;
    }

    internal static void Init_gForEndIdx()
    {
        gForEndIdx = 0;
    }

    internal static void Init_gFOR_ITER()
    {
        gFOR_ITER = 0;
    }

    internal static void Init_gFOR_RUN_NUM()
    {
        gFOR_RUN_NUM = 0;
    }

    /// <summary>
    /// gRunStopFlag starts at 0, separately from gProgRunningFlag above.
    /// </summary>
    internal static void Init_gRunStopFlag()
    {
        gRunStopFlag = 0;
    }
    /// <summary>
    /// Both performance item counters, selected and testing, start at 0, so the testing count never
    /// starts above the selected count.
    /// </summary>
    internal static void Init_gPerfSelectedImemCnt()
    {
        gPerfSelectedImemCnt = 0;
    }
    internal static void Init_gPerfTestingImemCnt()
    {
        gPerfTestingImemCnt = 0;
    }

    /// <summary>
    /// gEquipId, gTesterMode and gTesterRecog are set to named enum members rather than 0. Their
    /// starting values follow those members' definitions, not the enums' default value.
    /// </summary>
    internal static void Init_gEquipId()
    {
        gEquipId = _equip_id_t.FP5530_TESTER;
    }

    internal static void Init_gTesterMode()
    {
        // The doubled semicolon adds an empty statement and does not change the assignment.
        gTesterMode = _tester_mode_t.SMT_MFG; ;
    }

    internal static void Init_gTesterRecog()
    {
        gTesterRecog = _tester_recog_t.GW; ;
    }

    /// <summary>
    /// gDabInfoSelected and gDrmInfoSelected both start at 0.
    /// </summary>
    internal static void Init_gDabInfoSelected()
    {
        gDabInfoSelected = 0;
    }

    internal static void Init_gDrmInfoSelected()
    {
        gDrmInfoSelected = 0;
    }

    /// <summary>
    /// gDabInfoPopNum starts at 2 and gDrmInfoPopNum at 1, so the two counts differ from the start.
    /// </summary>
    internal static void Init_gDabInfoPopNum()
    {
        gDabInfoPopNum = 2;
    }

    internal static void Init_gDrmInfoPopNum()
    {
        gDrmInfoPopNum = 1;
    }

    /// <summary>
    /// gLoraLinkTOVal starts at 0.
    /// </summary>
    internal static void Init_gLoraLinkTOVal()
    {
        gLoraLinkTOVal = 0;
    }

    /// <summary>
    /// The four gJumpedFrom flags for Eu, Us, Kr and SKT all start at 0, as does gSubIpValid below.
    /// </summary>
    internal static void Init_gJumpedFromEuCerti()
    {
        gJumpedFromEuCerti = 0;
    }

    internal static void Init_gJumpedFromUsCerti()
    {
        gJumpedFromUsCerti = 0;
    }

    internal static void Init_gJumpedFromKrCerti()
    {
        gJumpedFromKrCerti = 0;
    }

    internal static void Init_gJumpedFromSKTCerti()
    {
        gJumpedFromSKTCerti = 0;
    }
    internal static void Init_gSubIpValid()
    {
        gSubIpValid = 0;
    }
    /// <summary>
    /// port_open is a bool that starts false.
    /// </summary>
    internal static void Init_port_open()
    {

        port_open = false;
    }

    /// <summary>
    /// gPerfTestedRegion and gDemoPrjFlag start at 0, the same starting value as gDemoUnit near the
    /// top.
    /// </summary>
    internal static void Init_gPerfTestedRegion()
    {
        gPerfTestedRegion = 0;
    }

    internal static void Init_gDemoPrjFlag()
    {
        gDemoPrjFlag = 0;
    }

    /// <summary>
    /// The error, count and iteration values gPERF_EMU_ERR, gPERF_EMU_CNT and gPERF_EMU_ITR all
    /// start at 0.
    /// </summary>
    internal static void Init_gPERF_EMU_ERR()
    {
        gPERF_EMU_ERR = 0;
    }

    internal static void Init_gPERF_EMU_CNT()
    {
        gPERF_EMU_CNT = 0;
    }

    internal static void Init_gPERF_EMU_ITR()
    {
        gPERF_EMU_ITR = 0;
    }


    /// <summary>
    /// These six fields divide one index space into three adjacent ranges. RX1 runs 0 to 8, RX2
    /// runs 8 to 16 and POW runs 16 to 32, each range ending where the next begins. If the end
    /// index is read as exclusive, the ranges hold 8, 8 and 16 entries, which covers indices 0 to
    /// 31 with no gap or overlap.
    /// </summary>
    internal static void Init_IDX_STT_OF_RX1()
    {
        IDX_STT_OF_RX1 = 0;
    }

    internal static void Init_IDX_END_OF_RX1()
    {
        IDX_END_OF_RX1 = 8;
    }

    /// <summary>
    /// IDX_STT_OF_RX2 must stay equal to IDX_END_OF_RX1 for the ranges to meet, and both are 8.
    /// Changing one without the other opens a gap or an overlap.
    /// </summary>
    internal static void Init_IDX_STT_OF_RX2()
    {
        IDX_STT_OF_RX2 = 8;
    }

    internal static void Init_IDX_END_OF_RX2()
    {
        IDX_END_OF_RX2 = 16;
    }

    /// <summary>
    /// The POW range from 16 to 32 is twice as wide as each RX range. Its width of 16 equals
    /// gNum_Perf_TxPow_Test.
    /// </summary>
    internal static void Init_IDX_STT_OF_POW()
    {
        IDX_STT_OF_POW = 16;
    }

    internal static void Init_IDX_END_OF_POW()
    {
        IDX_END_OF_POW = 32;
    }

    /// <summary>
    /// DUT_INI_Ver is assigned the double literal 1.13, which is stored as the nearest binary
    /// double rather than exactly 1.13.
    /// </summary>
    internal static void Init_DUT_INI_Ver()
    {
        DUT_INI_Ver = 1.13;
    }

    /// <summary>
    /// This copies IDX_END_OF_RX1 at the moment it runs. If Init_IDX_END_OF_RX1 has already run,
    /// the result is 8 (also the start of RX2). If not, it gets the value the field held at that
    /// point, so the result depends on reflection order.
    /// </summary>
    internal static void Init_IDX_GWT_POW()
    {
        IDX_GWT_POW = IDX_END_OF_RX1;
    }
    /// <summary>
    /// LORA_PERF_MEASURING_POW_IDX starts at 0, the first position in whatever sequence it indexes.
    /// </summary>
    internal static void Init_LORA_PERF_MEASURING_POW_IDX()
    {
        LORA_PERF_MEASURING_POW_IDX = 0;
    }

    /// <summary>
    /// Each LoRa performance group (DUT_PING, PING, DUT_RX1, DUT_RX2, RX1, RX2, GW and GW_2) gets
    /// the same four settings: power step 1, 10 power levels, target PER 0.1 and 60 packets.
    /// </summary>
    internal static void Init_LORA_PERF_DUT_PING_POW_STEP()
    {
        LORA_PERF_DUT_PING_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_DUT_PING_NUM_POW()
    {
        LORA_PERF_DUT_PING_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_DUT_PING_TARGET_PER()
    {
        // A target PER of 0.1 with 60 packets works out to 6 packets, since 0.1 × 60 = 6.
        LORA_PERF_DUT_PING_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_DUT_PING_NUM_PACKET()
    {
        LORA_PERF_DUT_PING_NUM_PACKET = 60;
    }

    internal static void Init_LORA_PERF_PING_POW_STEP()
    {
        LORA_PERF_PING_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_PING_NUM_POW()
    {
        LORA_PERF_PING_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_PING_TARGET_PER()
    {
        LORA_PERF_PING_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_PING_NUM_PACKET()
    {
        LORA_PERF_PING_NUM_PACKET = 60;
    }


    /// <summary>
    /// The DUT_RX1 settings repeat the DUT_PING values exactly: step 1, 10 levels, PER 0.1 and 60
    /// packets.
    /// </summary>
    internal static void Init_LORA_PERF_DUT_RX1_POW_STEP()
    {
        LORA_PERF_DUT_RX1_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_DUT_RX1_NUM_POW()
    {
        LORA_PERF_DUT_RX1_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_DUT_RX1_TARGET_PER()
    {
        LORA_PERF_DUT_RX1_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_DUT_RX1_NUM_PACKET()
    {
        LORA_PERF_DUT_RX1_NUM_PACKET = 60;
    }


    internal static void Init_LORA_PERF_DUT_RX2_POW_STEP()
    {
        LORA_PERF_DUT_RX2_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_DUT_RX2_NUM_POW()
    {
        LORA_PERF_DUT_RX2_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_DUT_RX2_TARGET_PER()
    {
        LORA_PERF_DUT_RX2_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_DUT_RX2_NUM_PACKET()
    {
        LORA_PERF_DUT_RX2_NUM_PACKET = 60;
    }


    /// <summary>
    /// The RX1 and RX2 groups without the DUT prefix are separate fields from the DUT_RX1 and
    /// DUT_RX2 ones above, so changing one set leaves the other untouched.
    /// </summary>
    internal static void Init_LORA_PERF_RX1_POW_STEP()
    {
        LORA_PERF_RX1_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_RX1_NUM_POW()
    {
        LORA_PERF_RX1_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_RX1_TARGET_PER()
    {
        LORA_PERF_RX1_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_RX1_NUM_PACKET()
    {
        LORA_PERF_RX1_NUM_PACKET = 60;
    }


    internal static void Init_LORA_PERF_RX2_POW_STEP()
    {
        LORA_PERF_RX2_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_RX2_NUM_POW()
    {
        LORA_PERF_RX2_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_RX2_TARGET_PER()
    {
        LORA_PERF_RX2_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_RX2_NUM_PACKET()
    {
        LORA_PERF_RX2_NUM_PACKET = 60;
    }


    /// <summary>
    /// Each _BACKUP field starts equal to its live counterpart (step 1, 10 levels, PER 0.1, 60
    /// packets), so comparing live values with backups finds no difference right after load.
    /// </summary>
    internal static void Init_LORA_PERF_PING_POW_STEP_BACKUP()
    {
        LORA_PERF_PING_POW_STEP_BACKUP = 1;
    }

    internal static void Init_LORA_PERF_PING_NUM_POW_BACKUP()
    {
        LORA_PERF_PING_NUM_POW_BACKUP = 10;
    }

    internal static void Init_LORA_PERF_PING_TARGET_PER_BACKUP()
    {
        LORA_PERF_PING_TARGET_PER_BACKUP = 0.1;
    }

    internal static void Init_LORA_PERF_PING_NUM_PACKET_BACKUP()
    {
        LORA_PERF_PING_NUM_PACKET_BACKUP = 60;
    }


    /// <summary>
    /// The RX1 backups mirror the RX1 live defaults: step 1, 10 levels, PER 0.1 and 60 packets.
    /// </summary>
    internal static void Init_LORA_PERF_RX1_POW_STEP_BACKUP()
    {
        LORA_PERF_RX1_POW_STEP_BACKUP = 1;
    }

    internal static void Init_LORA_PERF_RX1_NUM_POW_BACKUP()
    {
        LORA_PERF_RX1_NUM_POW_BACKUP = 10;
    }

    internal static void Init_LORA_PERF_RX1_TARGET_PER_BACKUP()
    {
        LORA_PERF_RX1_TARGET_PER_BACKUP = 0.1;
    }

    internal static void Init_LORA_PERF_RX1_NUM_PACKET_BACKUP()
    {
        LORA_PERF_RX1_NUM_PACKET_BACKUP = 60;
    }


    /// <summary>
    /// The RX2 backups likewise mirror the RX2 live defaults with the same four values.
    /// </summary>
    internal static void Init_LORA_PERF_RX2_POW_STEP_BACKUP()
    {
        LORA_PERF_RX2_POW_STEP_BACKUP = 1;
    }

    internal static void Init_LORA_PERF_RX2_NUM_POW_BACKUP()
    {
        LORA_PERF_RX2_NUM_POW_BACKUP = 10;
    }

    internal static void Init_LORA_PERF_RX2_TARGET_PER_BACKUP()
    {
        LORA_PERF_RX2_TARGET_PER_BACKUP = 0.1;
    }

    internal static void Init_LORA_PERF_RX2_NUM_PACKET_BACKUP()
    {
        LORA_PERF_RX2_NUM_PACKET_BACKUP = 60;
    }
    /// <summary>
    /// LORA_PERF_MEASURING_PER_IDX starts at 0, apart from the power index reset earlier.
    /// </summary>
    internal static void Init_LORA_PERF_MEASURING_PER_IDX()
    {
        LORA_PERF_MEASURING_PER_IDX = 0;
    }

    /// <summary>
    /// The measured maximum, average and minimum powers all start at -1000, far below the 29 to 30
    /// window set for the power criteria. Until a measurement overwrites them, all three sit at
    /// that same value.
    /// </summary>
    internal static void Init_LORA_PERF_GW_MEASURED_POW_MX()
    {
        LORA_PERF_GW_MEASURED_POW_MX = -1000;
    }

    internal static void Init_LORA_PERF_GW_MEASURED_POW_AV()
    {
        LORA_PERF_GW_MEASURED_POW_AV = -1000;
    }

    internal static void Init_LORA_PERF_GW_MEASURED_POW_MN()
    {
        LORA_PERF_GW_MEASURED_POW_MN = -1000;
    }


    /// <summary>
    /// The power criteria form a window from 29 to 30, one unit wide. The backups and the GW_2
    /// criteria start with the same two numbers.
    /// </summary>
    internal static void Init_LORA_PERF_GW_POW_CRI_MIN()
    {
        LORA_PERF_GW_POW_CRI_MIN = 29;
    }

    internal static void Init_LORA_PERF_GW_POW_CRI_MAX()
    {
        LORA_PERF_GW_POW_CRI_MAX = 30;
    }

    internal static void Init_LORA_PERF_GW_POW_CRI_MIN_BACKUP()
    {
        LORA_PERF_GW_POW_CRI_MIN_BACKUP = 29;
    }

    internal static void Init_LORA_PERF_GW_POW_CRI_MAX_BACKUP()
    {
        LORA_PERF_GW_POW_CRI_MAX_BACKUP = 30;
    }

    internal static void Init_LORA_PERF_GW_2_POW_CRI_MIN()
    {
        LORA_PERF_GW_2_POW_CRI_MIN = 29;
    }

    internal static void Init_LORA_PERF_GW_2_POW_CRI_MAX()
    {
        LORA_PERF_GW_2_POW_CRI_MAX = 30;
    }
    /// <summary>
    /// GW_2 takes the same step, level count, PER and packet values as every other performance
    /// group, so 0.1 × 60 again gives 6 packets.
    /// </summary>
    internal static void Init_LORA_PERF_GW_2_POW_STEP()
    {
        LORA_PERF_GW_2_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_GW_2_NUM_POW()
    {
        LORA_PERF_GW_2_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_GW_2_TARGET_PER()
    {
        LORA_PERF_GW_2_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_GW_2_NUM_PACKET()
    {
        LORA_PERF_GW_2_NUM_PACKET = 60;
    }

    /// <summary>
    /// The GW settings and their GW backups below start with identical values: step 1, 10 levels,
    /// PER 0.1 and 60 packets.
    /// </summary>
    internal static void Init_LORA_PERF_GW_POW_STEP()
    {
        LORA_PERF_GW_POW_STEP = 1;
    }

    internal static void Init_LORA_PERF_GW_NUM_POW()
    {
        LORA_PERF_GW_NUM_POW = 10;
    }

    internal static void Init_LORA_PERF_GW_TARGET_PER()
    {
        LORA_PERF_GW_TARGET_PER = 0.1;
    }

    internal static void Init_LORA_PERF_GW_NUM_PACKET()
    {
        LORA_PERF_GW_NUM_PACKET = 60;
    }

    internal static void Init_LORA_PERF_GW_POW_STEP_BACKUP()
    {
        LORA_PERF_GW_POW_STEP_BACKUP = 1;
    }

    internal static void Init_LORA_PERF_GW_NUM_POW_BACKUP()
    {
        LORA_PERF_GW_NUM_POW_BACKUP = 10;
    }

    internal static void Init_LORA_PERF_GW_TARGET_PER_BACKUP()
    {
        LORA_PERF_GW_TARGET_PER_BACKUP = 0.1;
    }

    internal static void Init_LORA_PERF_GW_NUM_PACKET_BACKUP()
    {
        LORA_PERF_GW_NUM_PACKET_BACKUP = 60;
    }

    /// <summary>
    /// LORA_PERF_GW_MEASURING_PER_IDX starts at 0, separately from the non-GW measuring index.
    /// </summary>
    internal static void Init_LORA_PERF_GW_MEASURING_PER_IDX()
    {
        LORA_PERF_GW_MEASURING_PER_IDX = 0;
    }

    /// <summary>
    /// LORA_PERF_GW_REGION, LORA_PERF_ED_REGION and LORA_PERF_ED_SCENARIO all start at 0.
    /// </summary>
    internal static void Init_LORA_PERF_GW_REGION()
    {
        LORA_PERF_GW_REGION = 0;
    }
    internal static void Init_LORA_PERF_ED_REGION()
    {
        LORA_PERF_ED_REGION = 0;
    }
    internal static void Init_LORA_PERF_ED_SCENARIO()
    {
        LORA_PERF_ED_SCENARIO = 0;
    }
    /// <summary>
    /// The AS certification state begins here: node level, title index, node index, sub index,
    /// selected count, testing count and done time, all starting at 0.
    /// </summary>
    internal static void Init_gAsCerti_NodeLevel()
    {
        gAsCerti_NodeLevel = 0;
    }
    
    internal static void Init_gAsCerti_Title_idx()
    {
        gAsCerti_Title_idx = 0;
    }
    
    internal static void Init_gAsCerti_NodeIndex()
    {
        gAsCerti_NodeIndex = 0;
    }
    
    internal static void Init_gAsCerti_Sub_idx()
    {
        gAsCerti_Sub_idx = 0;
    }
    
    internal static void Init_gAsCertiSelCnt()
    {
        gAsCertiSelCnt = 0;
    }
    
    internal static void Init_gAsCertiTestingCnt()
    {
        gAsCertiTestingCnt = 0;
    }
    
    /// <summary>
    /// gAsTestDoneTime starts at 0, as do the TT, SKT and KR done times further down.
    /// </summary>
    internal static void Init_gAsTestDoneTime()
    {
        gAsTestDoneTime = 0;
    }
    
    /// <summary>
    /// Every CERTI_AS_*_CK flag is a bool that starts false. The names use a two-part number, such
    /// as 02_02 for the second item under 02.
    /// </summary>
    internal static void Init_CERTI_AS_01_01_CK()
    {
        CERTI_AS_01_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_02_01_CK()
    {
        CERTI_AS_02_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_02_02_CK()
    {
        CERTI_AS_02_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_03_01_CK()
    {
        CERTI_AS_03_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_04_01_CK()
    {
        CERTI_AS_04_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_04_02_CK()
    {
        CERTI_AS_04_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_05_01_CK()
    {
        CERTI_AS_05_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_05_02_CK()
    {
        CERTI_AS_05_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_06_01_CK()
    {
        CERTI_AS_06_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_06_02_CK()
    {
        CERTI_AS_06_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_06_03_CK()
    {
        CERTI_AS_06_03_CK = false;
    }
    
    internal static void Init_CERTI_AS_06_04_CK()
    {
        CERTI_AS_06_04_CK = false;
    }
    
    internal static void Init_CERTI_AS_07_01_CK()
    {
        CERTI_AS_07_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_07_02_CK()
    {
        CERTI_AS_07_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_08_01_CK()
    {
        CERTI_AS_08_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_09_01_CK()
    {
        CERTI_AS_09_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_10_01_CK()
    {
        CERTI_AS_10_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_10_02_CK()
    {
        CERTI_AS_10_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_10_03_CK()
    {
        CERTI_AS_10_03_CK = false;
    }
    
    internal static void Init_CERTI_AS_10_04_CK()
    {
        CERTI_AS_10_04_CK = false;
    }
    
    internal static void Init_CERTI_AS_10_05_CK()
    {
        CERTI_AS_10_05_CK = false;
    }
    
    internal static void Init_CERTI_AS_11_01_CK()
    {
        CERTI_AS_11_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_11_02_CK()
    {
        CERTI_AS_11_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_12_01_CK()
    {
        CERTI_AS_12_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_12_02_CK()
    {
        CERTI_AS_12_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_12_03_CK()
    {
        CERTI_AS_12_03_CK = false;
    }
    
    internal static void Init_CERTI_AS_12_04_CK()
    {
        CERTI_AS_12_04_CK = false;
    }
    
    internal static void Init_CERTI_AS_12_05_CK()
    {
        CERTI_AS_12_05_CK = false;
    }
    
    internal static void Init_CERTI_AS_13_01_CK()
    {
        CERTI_AS_13_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_14_01_CK()
    {
        CERTI_AS_14_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_01_CK()
    {
        CERTI_AS_15_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_02_CK()
    {
        CERTI_AS_15_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_03_CK()
    {
        CERTI_AS_15_03_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_04_CK()
    {
        CERTI_AS_15_04_CK = false;
    }
    
    /// <summary>
    /// The 15_ run continues from 01 through 15 without a gap, each with its own method.
    /// </summary>
    internal static void Init_CERTI_AS_15_05_CK()
    {
        CERTI_AS_15_05_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_06_CK()
    {
        CERTI_AS_15_06_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_07_CK()
    {
        CERTI_AS_15_07_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_08_CK()
    {
        CERTI_AS_15_08_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_09_CK()
    {
        CERTI_AS_15_09_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_10_CK()
    {
        CERTI_AS_15_10_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_11_CK()
    {
        CERTI_AS_15_11_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_12_CK()
    {
        CERTI_AS_15_12_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_13_CK()
    {
        CERTI_AS_15_13_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_14_CK()
    {
        CERTI_AS_15_14_CK = false;
    }
    
    internal static void Init_CERTI_AS_15_15_CK()
    {
        CERTI_AS_15_15_CK = false;
    }
    
    /// <summary>
    /// The 16_, 17_ and 18_ flags follow the same pattern: one Init_ method per flag, each setting
    /// false.
    /// </summary>
    internal static void Init_CERTI_AS_16_01_CK()
    {
        CERTI_AS_16_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_16_02_CK()
    {
        CERTI_AS_16_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_16_03_CK()
    {
        CERTI_AS_16_03_CK = false;
    }
    
    internal static void Init_CERTI_AS_16_04_CK()
    {
        CERTI_AS_16_04_CK = false;
    }
    
    internal static void Init_CERTI_AS_16_05_CK()
    {
        CERTI_AS_16_05_CK = false;
    }
    
    internal static void Init_CERTI_AS_17_01_CK()
    {
        CERTI_AS_17_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_17_02_CK()
    {
        CERTI_AS_17_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_17_03_CK()
    {
        CERTI_AS_17_03_CK = false;
    }
    
    internal static void Init_CERTI_AS_17_04_CK()
    {
        CERTI_AS_17_04_CK = false;
    }
    
    internal static void Init_CERTI_AS_17_05_CK()
    {
        CERTI_AS_17_05_CK = false;
    }
    
    internal static void Init_CERTI_AS_17_06_CK()
    {
        CERTI_AS_17_06_CK = false;
    }
    
    internal static void Init_CERTI_AS_17_07_CK()
    {
        CERTI_AS_17_07_CK = false;
    }
    
    internal static void Init_CERTI_AS_18_01_CK()
    {
        CERTI_AS_18_01_CK = false;
    }
    
    internal static void Init_CERTI_AS_18_02_CK()
    {
        CERTI_AS_18_02_CK = false;
    }
    
    internal static void Init_CERTI_AS_18_03_CK()
    {
        CERTI_AS_18_03_CK = false;
    }

    /// <summary>
    /// 18_04 is the last AS flag; the AS RX12 test settings follow it.
    /// </summary>
    internal static void Init_CERTI_AS_18_04_CK()
    {
        CERTI_AS_18_04_CK = false;
    }

    /// <summary>
    /// AS_CERTI_RX12_TARGET_POW starts at -30. A target PER of 0.05 over 60 packets works out to 3
    /// packets, since 0.05 × 60 = 3, half the 6 used by the LoRa performance groups.
    /// </summary>
    internal static void Init_AS_CERTI_RX12_TARGET_POW()
    {
        AS_CERTI_RX12_TARGET_POW = -30;
    }

    internal static void Init_AS_CERTI_RX12_TARGET_PER()
    {
        AS_CERTI_RX12_TARGET_PER = 0.05;
    }

    internal static void Init_AS_CERTI_RX12_PACKET_NUM()
    {
        AS_CERTI_RX12_PACKET_NUM = 60;
    }

    /// <summary>
    /// The three AS RX12 backups start equal to their live values: -30, 0.05 and 60.
    /// </summary>
    internal static void Init_AS_CERTI_RX12_TARGET_POW_BACKUP()
    {
        AS_CERTI_RX12_TARGET_POW_BACKUP = -30;
    }

    internal static void Init_AS_CERTI_RX12_TARGET_PER_BACKUP()
    {
        AS_CERTI_RX12_TARGET_PER_BACKUP = 0.05;
    }

    internal static void Init_AS_CERTI_RX12_PACKET_NUM_BACKUP()
    {
        AS_CERTI_RX12_PACKET_NUM_BACKUP = 60;
    }
    
    /// <summary>
    /// The TT certification state mirrors the AS set: node level, title index, node index, sub
    /// index, counts and done time, all starting at 0.
    /// </summary>
    internal static void Init_gTtCerti_NodeLevel()
    {
        gTtCerti_NodeLevel = 0;
    }
    
    internal static void Init_gTtCerti_Title_idx()
    {
        gTtCerti_Title_idx = 0;
    }
    
    internal static void Init_gTtCerti_NodeIndex()
    {
        gTtCerti_NodeIndex = 0;
    }
    
    internal static void Init_gTtCerti_Sub_idx()
    {
        gTtCerti_Sub_idx = 0;
    }
    
    internal static void Init_gTtCertiSelCnt()
    {
        gTtCertiSelCnt = 0;
    }
    
    internal static void Init_gTtCertiTestingCnt()
    {
        gTtCertiTestingCnt = 0;
    }
    
    internal static void Init_gTtTestDoneTime()
    {
        gTtTestDoneTime = 0;
    }
    
    /// <summary>
    /// The TT flags have exactly one entry for each number from 01 through 18, every one ending in
    /// _01 and starting false.
    /// </summary>
    internal static void Init_CERTI_TT_01_01_CK()
    {
        CERTI_TT_01_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_02_01_CK()
    {
        CERTI_TT_02_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_03_01_CK()
    {
        CERTI_TT_03_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_04_01_CK()
    {
        CERTI_TT_04_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_05_01_CK()
    {
        CERTI_TT_05_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_06_01_CK()
    {
        CERTI_TT_06_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_07_01_CK()
    {
        CERTI_TT_07_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_08_01_CK()
    {
        CERTI_TT_08_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_09_01_CK()
    {
        CERTI_TT_09_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_10_01_CK()
    {
        CERTI_TT_10_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_11_01_CK()
    {
        CERTI_TT_11_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_12_01_CK()
    {
        CERTI_TT_12_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_13_01_CK()
    {
        CERTI_TT_13_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_14_01_CK()
    {
        CERTI_TT_14_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_15_01_CK()
    {
        CERTI_TT_15_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_16_01_CK()
    {
        CERTI_TT_16_01_CK = false;
    }
    
    internal static void Init_CERTI_TT_17_01_CK()
    {
        CERTI_TT_17_01_CK = false;
    }
    
    /// <summary>
    /// CERTI_TT_18_01_CK is the last TT flag; the SKT state follows.
    /// </summary>
    internal static void Init_CERTI_TT_18_01_CK()
    {
        CERTI_TT_18_01_CK = false;
    }
    
    /// <summary>
    /// The SKT state uses gSktCerti_NodeLevel for its node level but the gSkCerti_ prefix for its
    /// title index, node index and selected count. The names are used as they stand.
    /// </summary>
    internal static void Init_gSktCerti_NodeLevel()
    {
        gSktCerti_NodeLevel = 0;
    }
    
    internal static void Init_gSkCerti_Title_idx()
    {
        gSkCerti_Title_idx = 0;
    }
    
    internal static void Init_gSkCerti_NodeIndex()
    {
        gSkCerti_NodeIndex = 0;
    }
    
    internal static void Init_gSkCertiSelCnt()
    {
        gSkCertiSelCnt = 0;
    }
    
    internal static void Init_gSkCertiTestingCnt()
    {
        gSkCertiTestingCnt = 0;
    }
    
    /// <summary>
    /// gSKT_tm_val sits with the SKT counters and starts at 0, like gSkTestDoneTime after it.
    /// </summary>
    internal static void Init_gSKT_tm_val()
    {
        gSKT_tm_val = 0;
    }
    
    internal static void Init_gSkTestDoneTime()
    {
        gSkTestDoneTime = 0;
    }
    
    /// <summary>
    /// SKT flags use a one-digit suffix, such as 01_1, rather than the two-digit suffix of the AS
    /// and KR flags. All start false.
    /// </summary>
    internal static void Init_CERTI_SKT_01_1_CK()
    {
        CERTI_SKT_01_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_02_1_CK()
    {
        CERTI_SKT_02_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_03_1_CK()
    {
        CERTI_SKT_03_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_04_1_CK()
    {
        CERTI_SKT_04_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_05_1_CK()
    {
        CERTI_SKT_05_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_06_1_CK()
    {
        CERTI_SKT_06_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_07_1_CK()
    {
        CERTI_SKT_07_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_08_1_CK()
    {
        CERTI_SKT_08_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_09_1_CK()
    {
        CERTI_SKT_09_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_10_1_CK()
    {
        CERTI_SKT_10_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_11_1_CK()
    {
        CERTI_SKT_11_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_12_1_CK()
    {
        CERTI_SKT_12_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_13_1_CK()
    {
        CERTI_SKT_13_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_14_1_CK()
    {
        CERTI_SKT_14_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_15_1_CK()
    {
        CERTI_SKT_15_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_16_1_CK()
    {
        CERTI_SKT_16_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_17_1_CK()
    {
        CERTI_SKT_17_1_CK = false;
    }
    
    /// <summary>
    /// Numbers 18 and 19 each run from _1 to _6, and 20 runs from _1 to _8. The other SKT numbers
    /// have only _1.
    /// </summary>
    internal static void Init_CERTI_SKT_18_1_CK()
    {
        CERTI_SKT_18_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_18_2_CK()
    {
        CERTI_SKT_18_2_CK = false;
    }
    
    internal static void Init_CERTI_SKT_18_3_CK()
    {
        CERTI_SKT_18_3_CK = false;
    }
    
    internal static void Init_CERTI_SKT_18_4_CK()
    {
        CERTI_SKT_18_4_CK = false;
    }
    
    internal static void Init_CERTI_SKT_18_5_CK()
    {
        CERTI_SKT_18_5_CK = false;
    }
    
    internal static void Init_CERTI_SKT_18_6_CK()
    {
        CERTI_SKT_18_6_CK = false;
    }
    
    internal static void Init_CERTI_SKT_19_1_CK()
    {
        CERTI_SKT_19_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_19_2_CK()
    {
        CERTI_SKT_19_2_CK = false;
    }
    
    internal static void Init_CERTI_SKT_19_3_CK()
    {
        CERTI_SKT_19_3_CK = false;
    }
    
    internal static void Init_CERTI_SKT_19_4_CK()
    {
        CERTI_SKT_19_4_CK = false;
    }
    
    internal static void Init_CERTI_SKT_19_5_CK()
    {
        CERTI_SKT_19_5_CK = false;
    }
    
    internal static void Init_CERTI_SKT_19_6_CK()
    {
        CERTI_SKT_19_6_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_1_CK()
    {
        CERTI_SKT_20_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_2_CK()
    {
        CERTI_SKT_20_2_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_3_CK()
    {
        CERTI_SKT_20_3_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_4_CK()
    {
        CERTI_SKT_20_4_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_5_CK()
    {
        CERTI_SKT_20_5_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_6_CK()
    {
        CERTI_SKT_20_6_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_7_CK()
    {
        CERTI_SKT_20_7_CK = false;
    }
    
    internal static void Init_CERTI_SKT_20_8_CK()
    {
        CERTI_SKT_20_8_CK = false;
    }
    
    /// <summary>
    /// From 21 through 27 there is one SKT flag per number, each with suffix _1 and starting false.
    /// </summary>
    internal static void Init_CERTI_SKT_21_1_CK()
    {
        CERTI_SKT_21_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_22_1_CK()
    {
        CERTI_SKT_22_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_23_1_CK()
    {
        CERTI_SKT_23_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_24_1_CK()
    {
        CERTI_SKT_24_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_25_1_CK()
    {
        CERTI_SKT_25_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_26_1_CK()
    {
        CERTI_SKT_26_1_CK = false;
    }
    
    internal static void Init_CERTI_SKT_27_1_CK()
    {
        CERTI_SKT_27_1_CK = false;
    }

    /// <summary>
    /// The KR certification state repeats the AS layout: node level, title index, node index, sub
    /// index, selected count, testing count and done time, all 0.
    /// </summary>
    internal static void Init_gKrCerti_NodeLevel()
    {
        gKrCerti_NodeLevel = 0;
    }

    internal static void Init_gKrCerti_Title_idx()
    {
        gKrCerti_Title_idx = 0;
    }

    internal static void Init_gKrCerti_NodeIndex()
    {
        gKrCerti_NodeIndex = 0;
    }

    internal static void Init_gKrCerti_Sub_idx()
    {
        gKrCerti_Sub_idx = 0;
    }

    internal static void Init_gKrCertiSelCnt()
    {
        gKrCertiSelCnt = 0;
    }

    internal static void Init_gKrCertiTestingCnt()
    {
        gKrCertiTestingCnt = 0;
    }

    internal static void Init_gKrTestDoneTime()
    {
        gKrTestDoneTime = 0;
    }

    /// <summary>
    /// Every CERTI_KR_*_CK flag starts false and uses the same two-digit item_subitem naming as the
    /// AS flags.
    /// </summary>
    internal static void Init_CERTI_KR_01_01_CK()
    {
        CERTI_KR_01_01_CK = false;
    }

    internal static void Init_CERTI_KR_02_01_CK()
    {
        CERTI_KR_02_01_CK = false;
    }

    internal static void Init_CERTI_KR_03_01_CK()
    {
        CERTI_KR_03_01_CK = false;
    }

    internal static void Init_CERTI_KR_03_02_CK()
    {
        CERTI_KR_03_02_CK = false;
    }

    internal static void Init_CERTI_KR_04_01_CK()
    {
        CERTI_KR_04_01_CK = false;
    }

    internal static void Init_CERTI_KR_04_02_CK()
    {
        CERTI_KR_04_02_CK = false;
    }

    internal static void Init_CERTI_KR_05_01_CK()
    {
        CERTI_KR_05_01_CK = false;
    }

    internal static void Init_CERTI_KR_05_02_CK()
    {
        CERTI_KR_05_02_CK = false;
    }

    internal static void Init_CERTI_KR_06_01_CK()
    {
        CERTI_KR_06_01_CK = false;
    }

    internal static void Init_CERTI_KR_06_02_CK()
    {
        CERTI_KR_06_02_CK = false;
    }

    internal static void Init_CERTI_KR_06_03_CK()
    {
        CERTI_KR_06_03_CK = false;
    }

    internal static void Init_CERTI_KR_06_04_CK()
    {
        CERTI_KR_06_04_CK = false;
    }

    internal static void Init_CERTI_KR_07_01_CK()
    {
        CERTI_KR_07_01_CK = false;
    }

    internal static void Init_CERTI_KR_07_02_CK()
    {
        CERTI_KR_07_02_CK = false;
    }

    internal static void Init_CERTI_KR_08_01_CK()
    {
        CERTI_KR_08_01_CK = false;
    }

    internal static void Init_CERTI_KR_09_01_CK()
    {
        CERTI_KR_09_01_CK = false;
    }

    internal static void Init_CERTI_KR_10_01_CK()
    {
        CERTI_KR_10_01_CK = false;
    }

    internal static void Init_CERTI_KR_10_02_CK()
    {
        CERTI_KR_10_02_CK = false;
    }

    internal static void Init_CERTI_KR_10_03_CK()
    {
        CERTI_KR_10_03_CK = false;
    }

    internal static void Init_CERTI_KR_10_04_CK()
    {
        CERTI_KR_10_04_CK = false;
    }

    internal static void Init_CERTI_KR_10_05_CK()
    {
        CERTI_KR_10_05_CK = false;
    }

    internal static void Init_CERTI_KR_11_01_CK()
    {
        CERTI_KR_11_01_CK = false;
    }

    internal static void Init_CERTI_KR_11_02_CK()
    {
        CERTI_KR_11_02_CK = false;
    }

    internal static void Init_CERTI_KR_12_01_CK()
    {
        CERTI_KR_12_01_CK = false;
    }

    internal static void Init_CERTI_KR_12_02_CK()
    {
        CERTI_KR_12_02_CK = false;
    }

    internal static void Init_CERTI_KR_12_03_CK()
    {
        CERTI_KR_12_03_CK = false;
    }

    internal static void Init_CERTI_KR_12_04_CK()
    {
        CERTI_KR_12_04_CK = false;
    }

    internal static void Init_CERTI_KR_12_05_CK()
    {
        CERTI_KR_12_05_CK = false;
    }

    internal static void Init_CERTI_KR_13_01_CK()
    {
        CERTI_KR_13_01_CK = false;
    }

    /// <summary>
    /// KR number 14 runs from 01 to 06, one more sub-item than the AS 14 group, which has only 01.
    /// </summary>
    internal static void Init_CERTI_KR_14_01_CK()
    {
        CERTI_KR_14_01_CK = false;
    }

    internal static void Init_CERTI_KR_14_02_CK()
    {
        CERTI_KR_14_02_CK = false;
    }

    internal static void Init_CERTI_KR_14_03_CK()
    {
        CERTI_KR_14_03_CK = false;
    }

    internal static void Init_CERTI_KR_14_04_CK()
    {
        CERTI_KR_14_04_CK = false;
    }

    internal static void Init_CERTI_KR_14_05_CK()
    {
        CERTI_KR_14_05_CK = false;
    }

    internal static void Init_CERTI_KR_14_06_CK()
    {
        CERTI_KR_14_06_CK = false;
    }

    internal static void Init_CERTI_KR_15_01_CK()
    {
        CERTI_KR_15_01_CK = false;
    }

    internal static void Init_CERTI_KR_15_02_CK()
    {
        CERTI_KR_15_02_CK = false;
    }

    internal static void Init_CERTI_KR_15_03_CK()
    {
        CERTI_KR_15_03_CK = false;
    }

    internal static void Init_CERTI_KR_15_04_CK()
    {
        CERTI_KR_15_04_CK = false;
    }

    internal static void Init_CERTI_KR_15_05_CK()
    {
        CERTI_KR_15_05_CK = false;
    }

    internal static void Init_CERTI_KR_16_01_CK()
    {
        CERTI_KR_16_01_CK = false;
    }

    /// <summary>
    /// The KR 17 flags run from 01 to 06.
    /// </summary>
    internal static void Init_CERTI_KR_17_01_CK()
    {
        CERTI_KR_17_01_CK = false;
    }

    internal static void Init_CERTI_KR_17_02_CK()
    {
        CERTI_KR_17_02_CK = false;
    }

    internal static void Init_CERTI_KR_17_03_CK()
    {
        CERTI_KR_17_03_CK = false;
    }

    internal static void Init_CERTI_KR_17_04_CK()
    {
        CERTI_KR_17_04_CK = false;
    }

    internal static void Init_CERTI_KR_17_05_CK()
    {
        CERTI_KR_17_05_CK = false;
    }

    /// <summary>
    /// CERTI_KR_17_06_CK is the last field this file sets.
    /// </summary>
    internal static void Init_CERTI_KR_17_06_CK()
    {
        CERTI_KR_17_06_CK = false;
    }
}
