/*
 * Keeps the program's shared state as static fields of Module1 and declares P/Invoke entry points
 * for a few Win32 and C runtime functions. Every field carries FixedAddressValueType, so the
 * runtime keeps each one at a single address for the field's lifetime. A pointer to such a field
 * that is handed to native code therefore stays valid across garbage collections. No field has an
 * initializer, so each starts at its type's default: 0 for numbers, false for bools, null for
 * pointers and (0, 0) for the Point. Any code with internal access reads and writes these fields
 * directly, with no locking, and each extern method is bound the first time it is called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using a;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
internal partial class Module1
{
	[FixedAddressValueType]
	internal static int xt;

	[FixedAddressValueType]
	internal static double xw;

	[FixedAddressValueType]
	internal static double yb;

	[FixedAddressValueType]
	internal static bool yg;

	[FixedAddressValueType]
	internal static int ys;

	/// <summary>
	/// uint spans 0 to 4294967295 and cannot go negative. In an unchecked context 0u - 1 wraps to
	/// 4294967295. In a checked context the same subtraction throws OverflowException.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static int zq;

	[FixedAddressValueType]
	internal static int _forceCRTManifestRTM;

	[FixedAddressValueType]
	internal static uint adm;

	[FixedAddressValueType]
	internal static uint ado;

	/// <summary>
	/// A raw sbyte pointer that starts as null. FixedAddressValueType pins only the pointer
	/// variable itself, four or eight bytes depending on process bitness, not the bytes it is later
	/// made to point at. That memory has to stay allocated and unmoved by other means for as long
	/// as the pointer is read. Reading through it while it is still null faults. On a valid
	/// pointer, new string(ptr) copies bytes up to the first zero byte.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_sens_status;

	[FixedAddressValueType]
	internal static int LORA_PERF_MEASURING_PER_IDX;

	[FixedAddressValueType]
	internal static int gForStartIdx;

	[FixedAddressValueType]
	internal static int gPerfRx1CheckChanging;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr3;

	/// <summary>
	/// decimal stores base-10 digits exactly, up to 28 or 29 significant digits, so a value like
	/// 0.1m carries no binary rounding error. Arithmetic that exceeds its range throws
	/// OverflowException instead of wrapping. An explicit cast to an integer type truncates toward
	/// zero: (int)3.7m is 3 and (int)-3.7m is -3.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gMfgFskSwordSize;

	/// <summary>
	/// int holds -2147483648 to 2147483647. In the default unchecked context, adding past the
	/// maximum wraps to a negative number: 2147483647 + 1 becomes -2147483648. Any running total
	/// kept here stays correct only while it stays under that limit.
	/// </summary>
	[FixedAddressValueType]
	internal static int gTotalEstTime;

	/// <summary>
	/// Has the same double type as AS_CERTI_RX12_TARGET_PER, so a value copies between the two with
	/// a plain assignment and no conversion. That copy is exact, while a round trip through float
	/// or decimal would not always be.
	/// </summary>
	[FixedAddressValueType]
	internal static double AS_CERTI_RX12_TARGET_PER_BACKUP;

	/// <summary>
	/// A double step added repeatedly does not land exactly on decimal targets: adding 0.1 ten
	/// times to 0.0 gives 0.9999999999999999, not 1.0. A sweep that advances by this step and stops
	/// on an equality test can overshoot or stop one pass early. Counting passes with an int and
	/// computing start + i * step keeps each value within one rounding of its target.
	/// </summary>
	[FixedAddressValueType]
	internal static double LORA_PERF_GW_2_POW_STEP;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_2_POW_CRI_MIN;

	/// <summary>
	/// Dividing one int by another truncates: 3 / 4 evaluates to 0, while 3 / (double)4 gives 0.75.
	/// An int divided by an int zero throws DivideByZeroException, whereas a double divided by zero
	/// yields infinity or NaN. A ratio built from this count therefore behaves differently
	/// depending on which side is converted.
	/// </summary>
	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_RX1_NUM_PACKET;

	[FixedAddressValueType]
	internal static _equip_id_t gEquipId;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_class_a;

	[FixedAddressValueType]
	internal static int y_dir;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_RU;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_1111_1111;

	/// <summary>
	/// ushort spans 0 to 65535, matching the 16-bit port field of TCP and UDP, so the type alone
	/// rules out negative or oversized values. It widens to int without loss, which is the type
	/// System.Net.IPEndPoint takes for its port.
	/// </summary>
	[FixedAddressValueType]
	internal static ushort SvrPortNumber;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_inst_mac_cmd;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_link_msg;

	[FixedAddressValueType]
	internal static double AS_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_2_NUM_POW;

	/// <summary>
	/// CERTI_KR_17_01_CK and every other CERTI_..._CK bool here is a separate field rather than an
	/// element of an array. Selecting one by a computed index, or counting how many are set, means
	/// naming each field explicitly. All start false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool CERTI_KR_17_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_04_1_CK;

	[FixedAddressValueType]
	internal static int gDrmInfoSelected;

	/// <summary>
	/// A 16-bit value. C# promotes ushort to int for |, &amp; and &lt;&lt;, so results must be cast
	/// back. (ushort)(m | (1 &lt;&lt; 15)) sets the top bit, value 32768, but 1 &lt;&lt; 16 is
	/// 65536 and casting it to ushort leaves 0. Bit n, for n from 0 to 15, is read as (m &gt;&gt;
	/// n) &amp; 1. The five US masks, 0 through 4, give 80 bit positions in all.
	/// </summary>
	[FixedAddressValueType]
	internal static ushort gChMask_US_1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_eu;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_publ;

	[FixedAddressValueType]
	internal static int gKrCerti_NodeIndex;

	[FixedAddressValueType]
	internal static int gDutCmdLoaded;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_cw_pow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_interval;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_link_stop;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pl_type;

	[FixedAddressValueType]
	internal static int gFOR_ITER;

	[FixedAddressValueType]
	internal static int gPrvDutIdx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_rxwin_rx12;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_start_pow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_nst_mfg;

	[FixedAddressValueType]
	internal static int gEU8_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static decimal gMfgTxPow;

	[FixedAddressValueType]
	internal static int gIcaChGrpSame;

	[FixedAddressValueType]
	internal static int gPrvDevTypeIdx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_tout;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_rx2_freq;

	[FixedAddressValueType]
	internal static int gLoraLinkTOVal;

	[FixedAddressValueType]
	internal static int gCnChGrpIca;

	/// <summary>
	/// Shifts on an int mask use only the low five bits of the shift count. 1 &lt;&lt; 31 gives
	/// -2147483648, the sign bit, and 1 &lt;&lt; 32 gives 1 again rather than 0. A mask held in an
	/// int therefore covers exactly 32 positions, 0 to 31, and a set bit 31 makes the whole value
	/// negative.
	/// </summary>
	[FixedAddressValueType]
	internal static int gPERF_POW_ED_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_new_ch_min_dr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pow_dcri;

	[FixedAddressValueType]
	internal static int gSkipScripRunFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_0000_0000;

	[FixedAddressValueType]
	internal static bool CERTI_KR_06_04_CK;

	[FixedAddressValueType]
	internal static int gSkTestDoneTime;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX2_NUM_POW;

	/// <summary>
	/// float keeps about seven significant digits, so 868.1 stored as float becomes
	/// 868.0999755859375. Comparing this field with the double literal 868.1 using == is therefore
	/// false. Compare against 868.1f or within a tolerance. Widening to double keeps the float's
	/// stored value, not the decimal text it came from.
	/// </summary>
	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_IN;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pl_type;

	[FixedAddressValueType]
	internal static int gResizeGwPN;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_nst_tx;

	[FixedAddressValueType]
	internal static int gKrCerti_NodeLevel;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_edt;

	[FixedAddressValueType]
	internal static bool CERTI_AS_18_03_CK;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_CN;

	/// <summary>
	/// lora_conf_rf_path_loss and lora_conf_rf_pathloss further down are two distinct pointer
	/// fields. Assigning one leaves the other untouched, so a reader must use the same name the
	/// writer used.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_rf_path_loss;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_01_CK;

	[FixedAddressValueType]
	internal static int gDrmInfoPopNum;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_07_CK;

	[FixedAddressValueType]
	internal static int gAsCerti_NodeIndex;

	[FixedAddressValueType]
	internal static int gCurLbtTestSel;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_nst;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_4_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_RX2_TARGET_PER;

	[FixedAddressValueType]
	internal static int gProtOtaaAbp;

	[FixedAddressValueType]
	internal static int gSetMacCmd_1_Flag;

	[FixedAddressValueType]
	internal static int gTtCerti_NodeLevel;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_10_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_msg;

	[FixedAddressValueType]
	internal static int gWaitingResize;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_EU8;

	/// <summary>
	/// Distinct from lora_read_prot_mac_format further down. lora_conf_prot_mac_foramt and
	/// lora_conf_prot_mac_format are likewise two separate pointers. Each starts null on its own,
	/// and a value stored under one spelling is not visible under the other.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_mac_foramt;

	[FixedAddressValueType]
	internal static double AS_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_rx2_dr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_link_mac_send;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_RX2_NUM_POW;

	[FixedAddressValueType]
	internal static int gMfgPendFlag;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_05_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_01_CK;

	[FixedAddressValueType]
	internal static int gProtGwUlPlType;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_RU;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_04_CK;

	/// <summary>
	/// As a double, 1.10 and 1.1 are the same value, so a two-part number kept here cannot keep a
	/// trailing zero. Numbers such as 1.10 and 1.9 order as 1.1 &lt; 1.9, not by their second part
	/// read as an integer.
	/// </summary>
	[FixedAddressValueType]
	internal static double DUT_INI_Ver;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_tester_mode;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_6_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_TARGET_PER;

	[FixedAddressValueType]
	internal static int gJumpedFromKrCerti;

	[FixedAddressValueType]
	internal static int gStopListenProc;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr4;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_2_CK;

	[FixedAddressValueType]
	internal static int gMacScriptCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_mac_format;

	[FixedAddressValueType]
	internal static int gCurrMfgState;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_network;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_payload_size;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_06_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_network;

	/// <summary>
	/// int reads and writes are atomic, but the field is not volatile. A loop on one thread that
	/// polls it may keep using a value it already read after another thread changes it.
	/// Volatile.Read and Volatile.Write, or a lock, make the change visible.
	/// </summary>
	[FixedAddressValueType]
	internal static int gSockLister_run_flag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_adr_ack_req;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_01_01_CK;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_RU;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_sens_level;

	[FixedAddressValueType]
	internal static int gKR_CH_MASK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_ack;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_AS;

	[FixedAddressValueType]
	internal static bool CERTI_KR_16_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_set_test_mode_on;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_nst_rx;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_09_CK;

	[FixedAddressValueType]
	internal static int gClaaGrpModeB;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pl_size;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_ru_864;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_cr;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_1_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_packet_num;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_sens;

	[FixedAddressValueType]
	internal static int gCurrItemEstTime;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_atcmd_status;

	[FixedAddressValueType]
	internal static ushort gChMask_AU_2;

	[FixedAddressValueType]
	internal static bool CERTI_TT_03_01_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX2_NUM_POW_BACKUP;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_5;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ping_freq;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_priv;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_period_ul_cfm;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pre_size;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_02_CK;

	[FixedAddressValueType]
	internal static int gTtCerti_Title_idx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_atcmd_sent;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_IN;

	[FixedAddressValueType]
	internal static int gClassChanging_Flag;

	[FixedAddressValueType]
	internal static bool CERTI_AS_11_02_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX2_NUM_PACKET;

	[FixedAddressValueType]
	internal static bool CERTI_KR_01_01_CK;

	[FixedAddressValueType]
	internal static int IDX_STT_OF_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_mac_foramt;

	[FixedAddressValueType]
	internal static int gUsChGrpA;

	/// <summary>
	/// AppVerFamily, AppVerSubVer and AppVer are three independent doubles, each defaulting to 0.0.
	/// Nothing in their declarations keeps them consistent with one another.
	/// </summary>
	[FixedAddressValueType]
	internal static double AppVerFamily;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_pow_time;

	[FixedAddressValueType]
	internal static bool CERTI_AS_04_02_CK;

	[FixedAddressValueType]
	internal static int IDX_END_OF_POW;

	[FixedAddressValueType]
	internal static bool gCK_GW_SENS_FREQ0;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_AS;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_05_CK;

	[FixedAddressValueType]
	internal static int gAsCerti_Title_idx;

	[FixedAddressValueType]
	internal static bool CERTI_TT_17_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_06_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_13_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_18_01_CK;

	[FixedAddressValueType]
	internal static int gNum_Perf_TxPow_Test;

	[FixedAddressValueType]
	internal static int gClaaGrpModeC;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pow_ucri;

	[FixedAddressValueType]
	internal static double dgo;

	[FixedAddressValueType]
	internal static int AS_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static decimal gMfgPowUCri;

	[FixedAddressValueType]
	internal static int gTotalTimeEn;

	[FixedAddressValueType]
	internal static int gSkipGWtest_per_item;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_2_NUM_PACKET;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_ch_mask0;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_26_1_CK;

	[FixedAddressValueType]
	internal static int gAsCertiTestingCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx1_dr0;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_RU;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_POW_STEP;

	[FixedAddressValueType]
	internal static decimal gProtUpdateCnt;

	/// <summary>
	/// short spans -32768 to 32767. Arithmetic on shorts is done in int, so assigning a sum back
	/// needs a cast: (short)(gheight + 1) compiles, while gheight + 1 alone does not. In an
	/// unchecked context, casting 40000 to short wraps to -25536.
	/// </summary>
	[FixedAddressValueType]
	internal static short gheight;

	[FixedAddressValueType]
	internal static decimal gProtRx1DrOfs;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_sens_progress;

	[FixedAddressValueType]
	internal static int gIcaChGrpInter;

	[FixedAddressValueType]
	internal static int gCntUpLbtTime;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_network;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static decimal gProtGwDay;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_1;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_1_CK;

	[FixedAddressValueType]
	internal static double AS_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_KR;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_EU4;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_cw_timeout;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_rf_freq;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_mode;

	[FixedAddressValueType]
	internal static int IDX_STT_OF_RX1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_kr_920;

	[FixedAddressValueType]
	internal static int gEU8_CH_MASK;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_REGION;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_PING_NUM_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_cri_max_pow;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_01_CK;

	[FixedAddressValueType]
	internal static int gMfgSeqNum;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_max_eirp;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_AS;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_US;

	[FixedAddressValueType]
	internal static int gTtTestDoneTime;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_AU;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_04_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_dut_type;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_02_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_max_time_n;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_06_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_dl_ch_idx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_gwt;

	[FixedAddressValueType]
	internal static _tester_mode_t gTesterMode;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_KR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_mac_type;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_in_865;

	/// <summary>
	/// gChMask_AU_0 through gChMask_AU_4 are five separate ushort fields, 80 bit positions
	/// together. Bit k of the combined set lives in field k / 16 at position k % 16. For example, k
	/// = 37 falls in gChMask_AU_2 at bit 5.
	/// </summary>
	[FixedAddressValueType]
	internal static ushort gChMask_AU_0;

	[FixedAddressValueType]
	internal static int IDX_END_OF_RX2;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_edt_cert_stop;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_stop;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_4;

	[FixedAddressValueType]
	internal static int gTrasmitting_cmd;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_IN;

	[FixedAddressValueType]
	internal static ushort PcPortNumber;

	[FixedAddressValueType]
	internal static bool CERTI_AS_07_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_06_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_3_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_10_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_09_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_22_1_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_per_cir;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_beacon_dr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_set_test_mode_off;

	[FixedAddressValueType]
	internal static bool CERTI_KR_05_01_CK;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_US;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_16_1_CK;

	[FixedAddressValueType]
	internal static int gPERF_EMU_CNT;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_05_CK;

	[FixedAddressValueType]
	internal static int gFOR_RUN_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_TT_18_01_CK;

	[FixedAddressValueType]
	internal static decimal gMfgFskFmDev;

	[FixedAddressValueType]
	internal static int gCertTreeInitializingFlag;

	[FixedAddressValueType]
	internal static int gCurGwTestSel;

	[FixedAddressValueType]
	internal static bool CERTI_KR_11_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_check_eui_no;

	[FixedAddressValueType]
	internal static bool CERTI_TT_14_01_CK;

	[FixedAddressValueType]
	internal static decimal gProtGwHour;

	[FixedAddressValueType]
	internal static bool CERTI_TT_07_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_01_CK;

	/// <summary>
	/// gClaaGrpModeA through gClaaGrpModeE are five independent ints, each defaulting to 0. Code
	/// that needs them as a set has to read all five by name.
	/// </summary>
	[FixedAddressValueType]
	internal static int gClaaGrpModeA;

	[FixedAddressValueType]
	internal static ushort RwcPortNumber;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_all_min;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_11_CK;

	[FixedAddressValueType]
	internal static int gAS_CH_MASK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_option_demo;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_pow_dr;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_02_CK;

	[FixedAddressValueType]
	internal static int AS_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static int IDX_GWT_POW;

	[FixedAddressValueType]
	internal static int IDX_STT_OF_RX2;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_EU4;

	/// <summary>
	/// Unlike the ushort port fields, this is an int, so it can hold negative values or values
	/// above 65535. System.Net.IPEndPoint throws ArgumentOutOfRangeException for a port outside 0
	/// to 65535, so such a value fails only when used.
	/// </summary>
	[FixedAddressValueType]
	internal static int gGwPullPort;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_num_ptks;

	[FixedAddressValueType]
	internal static int gKrCerti_Sub_idx;

	[FixedAddressValueType]
	internal static int gPerfTestedRegion;

	[FixedAddressValueType]
	internal static int gPrvMfgState;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_edt_cert_start;

	[FixedAddressValueType]
	internal static int gProtClaaMode;

	[FixedAddressValueType]
	internal static int gCurrItemElpsTime;

	[FixedAddressValueType]
	internal static bool CERTI_AS_08_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_per_cri;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_dr;

	[FixedAddressValueType]
	internal static bool CERTI_AS_02_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_per;

	[FixedAddressValueType]
	internal static bool CERTI_AS_06_02_CK;

	[FixedAddressValueType]
	internal static int gRunStopFlag;

	[FixedAddressValueType]
	internal static int gDrawingCwInf_flag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_fpending;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_rf_pathloss;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_new_ch_idx;

	[FixedAddressValueType]
	internal static int gCnChGrpClaa;

	[FixedAddressValueType]
	internal static bool CERTI_KR_11_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_12_CK;

	[FixedAddressValueType]
	internal static int gLinkMessageLog_Flag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_tx_status;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_8_CK;

	[FixedAddressValueType]
	internal static ushort gChMask_AU_4;

	/// <summary>
	/// decimal has no bitwise operators, so bit fields must be extracted after converting to an
	/// integer type. An explicit conversion such as (uint)gProtNetId drops any fraction. It throws
	/// OverflowException when the truncated value falls outside 0 to 4294967295, rather than
	/// wrapping.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gProtNetId;

	[FixedAddressValueType]
	internal static int gPERF_PER_ED_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_dly_exp;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rx_rcv_delay;

	[FixedAddressValueType]
	internal static int gMfgFnctMode;

	[FixedAddressValueType]
	internal static int gICAMode;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_network;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_run;

	[FixedAddressValueType]
	internal static ushort gChMask_US_3;

	[FixedAddressValueType]
	internal static double AppVerSubVer;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_RX1_POW_STEP;

	[FixedAddressValueType]
	internal static int LORA_PERF_PING_NUM_POW_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_prot_read_act_stat;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_24_1_CK;

	[FixedAddressValueType]
	internal static bool port_open;

	[FixedAddressValueType]
	internal static bool CERTI_KR_13_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_05_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_11_1_CK;

	[FixedAddressValueType]
	internal static int gDabInfoPopNum;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_stop;

	[FixedAddressValueType]
	internal static bool CERTI_AS_10_02_CK;

	/// <summary>
	/// decimal holds every 32-bit and 64-bit integer exactly, so 4294967295m is stored without
	/// loss. The hexadecimal format specifier "X" works only on integral types, so
	/// decimal.ToString("X") throws FormatException. Hex display needs a conversion to an integer
	/// type first.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gProtDevAddr;

	[FixedAddressValueType]
	internal static int gIN_CH_MASK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_03_1_CK;

	[FixedAddressValueType]
	internal static int gPrvSelectedList;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_num_ptks;

	[FixedAddressValueType]
	internal static int gDabInfoSelected;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ping_dr;

	[FixedAddressValueType]
	internal static int LORA_PERF_PING_NUM_PACKET_BACKUP;

	[FixedAddressValueType]
	internal static int LORA_PERF_PING_NUM_PACKET;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_nb_trans;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_KR_04_01_CK;

	[FixedAddressValueType]
	internal static int gAsCertiSelCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rcv_delay;

	[FixedAddressValueType]
	internal static int LORA_PERF_ED_REGION;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_cri_min_pow;

	/// <summary>
	/// A pointer like this can be passed straight to an sbyte* parameter such as DeleteFileA's p0.
	/// The callee reads from it until a zero byte, so the bytes it points at must end in one.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_link_run;

	[FixedAddressValueType]
	internal static int gPERF_POW_GW_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static int LORA_PERF_ED_SCENARIO;

	[FixedAddressValueType]
	internal static int RWC5020_CMD_MAX;

	[FixedAddressValueType]
	internal static int gPERF_PER_GW_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_interval;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ul_dwell_time;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_cn_470;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX1_NUM_POW;

	[FixedAddressValueType]
	internal static ushort gChMask_AU_3;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_ptype;

	[FixedAddressValueType]
	internal static int gRU_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_07_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_payload_type;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_EU4;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_02_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX2_NUM_PACKET_BACKUP;

	[FixedAddressValueType]
	internal static int gProtUsgGroup;

	[FixedAddressValueType]
	internal static int gRead_gw_auto_data_flag;

	[FixedAddressValueType]
	internal static int gOpeningDutInfoFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_cw_pow;

	[FixedAddressValueType]
	internal static int gKR_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static unsafe sbyte* conf_prot_activate_abp;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_idn;

	[FixedAddressValueType]
	internal static double gStartValue;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_edt_cert_item;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_03_CK;

	[FixedAddressValueType]
	internal static double dol;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_sens_stop;

	[FixedAddressValueType]
	internal static bool CERTI_KR_03_01_CK;

	[FixedAddressValueType]
	internal static int gEU4_CH_MASK;

	[FixedAddressValueType]
	internal static int gPrvRegionIdx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_stop;

	[FixedAddressValueType]
	internal static bool CERTI_TT_11_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_pow_ch_mask0;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_IN;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_04_CK;

	[FixedAddressValueType]
	internal static int gTtCerti_Sub_idx;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_21_1_CK;

	[FixedAddressValueType]
	internal static int gOpeningPrjIniFlag;

	[FixedAddressValueType]
	internal static decimal gProtBeaconPingPeri;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_num_of_cmd;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_num_pack;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_sf;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_02_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_TARGET_PER;

	/// <summary>
	/// gProtGwYear, gProtGwMonth, gProtGwDay, gProtGwHour, gProtGwMin and gProtGwSec are six
	/// separate decimals. Building a DateTime from them needs an (int) conversion of each. With all
	/// six still at their default 0, new DateTime(0, 0, 0, 0, 0, 0) throws
	/// ArgumentOutOfRangeException, because year, month and day must each be at least 1.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gProtGwYear;

	[FixedAddressValueType]
	internal static int gCnChGrpA;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_retry;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_op_tata;

	[FixedAddressValueType]
	internal static int LORA_PERF_MEASURING_POW_IDX;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_rx2_freq;

	[FixedAddressValueType]
	internal static int gAsCerti_Sub_idx;

	[FixedAddressValueType]
	internal static int gIN_MIN_CH_MASK;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_2;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_dr;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_08_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_03_01_CK;

	[FixedAddressValueType]
	internal static ushort gChMask_US_2;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_new_ch_max_dr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_new_ch_mode;

	[FixedAddressValueType]
	internal static unsafe sbyte* conf_prot_activate_otaa;

	[FixedAddressValueType]
	internal static int gSetMacCmd_2_Flag;

	[FixedAddressValueType]
	internal static bool CERTI_TT_02_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_ch_0_min;

	[FixedAddressValueType]
	internal static decimal gProtLinkMargin;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pow_dcri;

	[FixedAddressValueType]
	internal static decimal gProtRfTxPow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_link_stop;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_4_CK;

	[FixedAddressValueType]
	internal static int gUpdating_dut_list_flag;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_12_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_06_04_CK;

	[FixedAddressValueType]
	internal static int gSkipFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_gwt;

	[FixedAddressValueType]
	internal static int gProtNwType;

	[FixedAddressValueType]
	internal static int gMfgBw;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_adr_ack_req;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_RX2_POW_STEP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_tout;

	[FixedAddressValueType]
	internal static int gSetMacCmd_4_Flag;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_06_03_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_rxwin_rx2;

	[FixedAddressValueType]
	internal static bool CERTI_KR_02_01_CK;

	[FixedAddressValueType]
	internal static int gJumpedFromSKTCerti;

	[FixedAddressValueType]
	internal static bool CERTI_TT_09_01_CK;

	[FixedAddressValueType]
	internal static int gdir;

	[FixedAddressValueType]
	internal static int gMfgRxPol;

	[FixedAddressValueType]
	internal static int g_RunStatCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_eu_868;

	[FixedAddressValueType]
	internal static int gRemoteCmdBnum;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_05_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_ch_0_max;

	[FixedAddressValueType]
	internal static bool CERTI_AS_10_01_CK;

	[FixedAddressValueType]
	internal static int gLbtTestIdx;

	[FixedAddressValueType]
	internal static int gRU_MIN_CH_MASK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_ack;

	[FixedAddressValueType]
	internal static decimal gMfgPlSize;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_t_intv;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_eu_433;

	[FixedAddressValueType]
	internal static decimal gMfgPerSize;

	[FixedAddressValueType]
	internal static int gTtCerti_NodeIndex;

	[FixedAddressValueType]
	internal static int gPERF_EMU_ERR;

	[FixedAddressValueType]
	internal static int gSetting_Ch_Group;

	[FixedAddressValueType]
	internal static bool CERTI_AS_14_01_CK;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_EU8;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_05_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_PING_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_fcnt_mode;

	[FixedAddressValueType]
	internal static int IDX_END_OF_RX1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_lora;

	[FixedAddressValueType]
	internal static int gPerfRx2CheckChanging;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pl_size;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_period;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_PING_NUM_PACKET;

	[FixedAddressValueType]
	internal static int gOpeningPrjFlag;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static int gProtPerfTestClass;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_fcnt_mode;

	[FixedAddressValueType]
	internal static int gSkCerti_NodeIndex;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_rf_pow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_max_cnt_n;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_edt_cert_item_none;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_act_status;

	[FixedAddressValueType]
	internal static int gSubIpValid;

	[FixedAddressValueType]
	internal static int gMfgMsgRead_Busy_Flag;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_PACKET;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_psize;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_5_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX1_NUM_PACKET;

	/// <summary>
	/// An int, not a bool. A test written as == 1 and a test written as != 0 disagree whenever it
	/// holds another nonzero value such as 2. It is independent of the bool Rwc2020ConStat.
	/// </summary>
	[FixedAddressValueType]
	internal static int gRWC5020_IsConnected;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_mac_format;

	[FixedAddressValueType]
	internal static decimal gProtMacRspBat;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_fcnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_op_skt;

	[FixedAddressValueType]
	internal static int gShowPeriodicDutRsp;

	[FixedAddressValueType]
	internal static int gSkCertiSelCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_num_to;

	[FixedAddressValueType]
	internal static int gPerfTestingImemCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_certi_item;

	[FixedAddressValueType]
	internal static int gTtCertiSelCnt;

	[FixedAddressValueType]
	internal static int gProtGwUlPeriod;

	[FixedAddressValueType]
	internal static bool CERTI_KR_03_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_2_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_3_CK;

	/// <summary>
	/// If converted to the uint that Sleep takes, the fraction is dropped toward zero: (uint)1.9f
	/// is 1 and (uint)0.5f is 0. Sleep(0) then only yields the rest of the time slice.
	/// </summary>
	[FixedAddressValueType]
	internal static float gDutCmdSeqCmdIntv;

	[FixedAddressValueType]
	internal static int gRmtProcFlag;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_02_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_05_CK;

	[FixedAddressValueType]
	internal static int gShow_slide_adj_flag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pre_size;

	[FixedAddressValueType]
	internal static bool CERTI_AS_18_04_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_MEASURED_POW_MN;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_KR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_dut_type;

	[FixedAddressValueType]
	internal static int gPerfPerTestItemIdx;

	[FixedAddressValueType]
	internal static ushort gChMask_US_4;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_limit_exp;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_edt_cert_status;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_MEASURED_POW_MX;

	[FixedAddressValueType]
	internal static int gAuChGrpA;

	[FixedAddressValueType]
	internal static int gMfgCr;

	[FixedAddressValueType]
	internal static bool CERTI_KR_08_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_fpending;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_2_CK;

	[FixedAddressValueType]
	internal static bool gTimerPlayFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_tx_pow;

	/// <summary>
	/// One of five decimal fields, gProtRfChMask0 to gProtRfChMask4, separate from the ushort
	/// gChMask_ fields. Converting with (ushort)value throws OverflowException for 70000m instead
	/// of keeping the low 16 bits. A value has to be within 0 to 65535 before that cast.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gProtRfChMask2;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_01_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_04_CK;

	[FixedAddressValueType]
	internal static int gAsOp;

	[FixedAddressValueType]
	internal static int gProtAdrOnOff;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_15_01_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_TARGET_PER;

	[FixedAddressValueType]
	internal static bool CERTI_AS_02_02_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_bw;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_link_msg_clr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_class_b;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_CRI_MIN;

	[FixedAddressValueType]
	internal static int gGwAutoSelIndx;

	[FixedAddressValueType]
	internal static int gSKT_tm_val;

	[FixedAddressValueType]
	internal static int gJumpedFromEuCerti;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_au_915;

	[FixedAddressValueType]
	internal static int gSkCerti_Title_idx;

	[FixedAddressValueType]
	internal static bool CERTI_KR_07_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_status;

	[FixedAddressValueType]
	internal static int gMfgAckFlag;

	[FixedAddressValueType]
	internal static int gChangingRegionMask;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx1_dr_ofs;

	[FixedAddressValueType]
	internal static int gForEndIdx;

	[FixedAddressValueType]
	internal static short gwidth;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_skt;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_06_1_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_freq_idx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_num_packet;

	[FixedAddressValueType]
	internal static int gBusyLBT;

	[FixedAddressValueType]
	internal static int gTestWoEquip;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_certi_verdict;

	[FixedAddressValueType]
	internal static bool CERTI_AS_09_01_CK;

	[FixedAddressValueType]
	internal static int gAsCerti_NodeLevel;

	[FixedAddressValueType]
	internal static ushort gChMask_AU_1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_type;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr5;

	[FixedAddressValueType]
	internal static decimal gProtBeaconTo;

	[FixedAddressValueType]
	internal static bool gLanOpen;

	[FixedAddressValueType]
	internal static int gProtRx2Dr;

	[FixedAddressValueType]
	internal static bool CERTI_KR_06_02_CK;

	[FixedAddressValueType]
	internal static int gGenReport;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr0;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_15_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_16_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_rxwin_rx1;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_05_CK;

	[FixedAddressValueType]
	internal static decimal gMfgFskDatarate;

	[FixedAddressValueType]
	internal static int gSktCerti_NodeLevel;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_04_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_item;

	[FixedAddressValueType]
	internal static int gPERF_POW_ED_TARGET_MASK_VAL_2;

	[FixedAddressValueType]
	internal static int gPERF_EMU_ITR;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_10_1_CK;

	[FixedAddressValueType]
	internal static int x_dir;

	[FixedAddressValueType]
	internal static int gSetMacCmd_3_Flag;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_POW_BACKUP;

	[FixedAddressValueType]
	internal static int gAS_MIN_CH_MASK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_cw_timeout;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_ch_0_avg;

	[FixedAddressValueType]
	internal static int gKrTestDoneTime;

	[FixedAddressValueType]
	internal static decimal gProtGwUlInterval;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_certi_reason;

	[FixedAddressValueType]
	internal static int gLinkMsgRead_Busy_Flag;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_04_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_2_POW_CRI_MAX;

	[FixedAddressValueType]
	internal static int gKR_MIN_CH_MASK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_3_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_fcnt;

	[FixedAddressValueType]
	internal static int gKrCertiTestingCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_tx_pow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_pow_ch;

	[FixedAddressValueType]
	internal static int gLinkMsgCnt;

	[FixedAddressValueType]
	internal static int gProgRunningFlag;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_4_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_01_01_CK;

	[FixedAddressValueType]
	internal static decimal gProtRfTimeOff;

	[FixedAddressValueType]
	internal static int LORA_PERF_PING_NUM_POW;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_MEASURING_PER_IDX;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_3;

	[FixedAddressValueType]
	internal static int gTtCertiTestingCnt;

	[FixedAddressValueType]
	internal static decimal gMfgPerCri;

	[FixedAddressValueType]
	internal static int gDisplay_Perf_Table;

	/// <summary>
	/// float represents whole numbers exactly only up to 16777216. At that point 16777216f + 1f
	/// still equals 16777216f, so a float used as a counter stops advancing there.
	/// </summary>
	[FixedAddressValueType]
	internal static float gFadeCnt;

	[FixedAddressValueType]
	internal static bool gLoaded;

	[FixedAddressValueType]
	internal static short g_sy;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_14_1_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_TARGET_PER;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_2_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_max_duty_cycle;

	[FixedAddressValueType]
	internal static int gEthErrCnt;

	[FixedAddressValueType]
	internal static int gSkCertiTestingCnt;

	/// <summary>
	/// Math functions and the sin and cos imports take double radians. A value held here in degrees
	/// needs conversion to double and multiplication by Math.PI / 180 first; 90m becomes
	/// 1.5707963267948966.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gProtBeaconLat;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_beacon_freq;

	[FixedAddressValueType]
	internal static decimal gProtGwMin;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_05_CK;

	[FixedAddressValueType]
	internal static int gIN_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_PING_POW_STEP;

	[FixedAddressValueType]
	internal static int gMfgSf;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_EU8;

	[FixedAddressValueType]
	internal static int gDisp_thread_flag;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_01_CK;

	[FixedAddressValueType]
	internal static int gProtBeaconPingDr;

	[FixedAddressValueType]
	internal static int gAsTestDoneTime;

	[FixedAddressValueType]
	internal static int gResizeRefH;

	[FixedAddressValueType]
	internal static int gPerfSelectedImemCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pl;

	[FixedAddressValueType]
	internal static int gTesterRecog;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_link;

	[FixedAddressValueType]
	internal static bool CERTI_AS_18_02_CK;

	[FixedAddressValueType]
	internal static int gDelDutFlag;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_05_CK;

	[FixedAddressValueType]
	internal static int gRU_CH_MASK;

	[FixedAddressValueType]
	internal static int gSizeChanging;

	[FixedAddressValueType]
	internal static bool CERTI_KR_05_02_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_fport;

	[FixedAddressValueType]
	internal static int gPerfTestReportSel;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_STEP;

	[FixedAddressValueType]
	internal static int gKrCerti_Title_idx;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask0;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_user;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_15_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_cw_freq;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_certi_status;

	[FixedAddressValueType]
	internal static decimal gProtBeaconLon;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_adr_pow;

	[FixedAddressValueType]
	internal static double AppVer;

	[FixedAddressValueType]
	internal static int Form_running_flag;

	[FixedAddressValueType]
	internal static int gDemoPrjFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_as_923;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_echo_tm_len;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_AS;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_mask_ctrl;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_1111_0000;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_7_CK;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask3;

	[FixedAddressValueType]
	internal static int gCreatingDocFlag;

	[FixedAddressValueType]
	internal static bool CERTI_AS_10_05_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_CRI_MIN_BACKUP;

	[FixedAddressValueType]
	internal static ushort GwPortNo;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_04_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_adr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_link_msg_start;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_num_pow;

	[FixedAddressValueType]
	internal static int gPrevFormSizeY;

	[FixedAddressValueType]
	internal static bool CERTI_KR_09_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_6_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_02_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_cf;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_01_CK;

	/// <summary>
	/// Mixing this uint with an int variable promotes both to long, so the result needs a cast
	/// back. With an int literal such as 1, the literal converts to uint instead, and 0u - 1 wraps
	/// to 4294967295 in an unchecked context.
	/// </summary>
	[FixedAddressValueType]
	internal static uint gDownPercent;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_03_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static decimal gProtRfPathloss;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_5_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pow_ucri;

	/// <summary>
	/// lora_conf_certi_rx2_dr and its numbered siblings dr0 through dr5 are seven separate
	/// pointers, not an array. Picking one by a data-rate index needs a switch or similar explicit
	/// mapping.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_6_CK;

	[FixedAddressValueType]
	internal static int gTargetMask_ck_en;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_rx1_dr_offset;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_03_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_per;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_5_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_13_01_CK;

	[FixedAddressValueType]
	internal static int gProtGwUlDr;

	[FixedAddressValueType]
	internal static int gPnLarge_isThere;

	[FixedAddressValueType]
	internal static int gStop_resizing;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_17_1_CK;

	/// <summary>
	/// 868.1m is held exactly here, unlike a float, where it becomes 868.0999755859375. Converting
	/// this field to float or double brings that binary rounding back.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gMfgFreq;

	[FixedAddressValueType]
	internal static int gProtEuiYes;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_us;

	[FixedAddressValueType]
	internal static int gPrevFormSizeX;

	[FixedAddressValueType]
	internal static bool gCK_GW_SENS_FREQ2;

	[FixedAddressValueType]
	internal static decimal gProtBeaconFreq;

	/// <summary>
	/// Whole-number doubles up to 2^53, such as 0.0 and 1.0, compare exactly with ==. The field
	/// therefore tests reliably by equality while only such values are stored in it. A computed
	/// fraction generally would not.
	/// </summary>
	[FixedAddressValueType]
	internal static double gScrFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_publ;

	[FixedAddressValueType]
	internal static bool CERTI_TT_04_01_CK;

	[FixedAddressValueType]
	internal static bool gToggleBlink;

	[FixedAddressValueType]
	internal static bool Rwc2020ConStat;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_04_CK;

	[FixedAddressValueType]
	internal static int gProtBeaconDr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_step_pow;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_14_CK;

	[FixedAddressValueType]
	internal static int gClaaGrpModeD;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_mac_field;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_mode;

	[FixedAddressValueType]
	internal static int gKrCertiSelCnt;

	[FixedAddressValueType]
	internal static int gMfgNetwork;

	[FixedAddressValueType]
	internal static int gAS_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static int g_face_image_cnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_us_915;

	[FixedAddressValueType]
	internal static decimal gProtGwSec;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_remote_unlock;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_03_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_payload;

	[FixedAddressValueType]
	internal static int gEU8_MIN_CH_MASK;

	[FixedAddressValueType]
	internal static int gChinaOp;

	[FixedAddressValueType]
	internal static bool CERTI_AS_11_01_CK;

	[FixedAddressValueType]
	internal static int gCurRfTestSel;

	[FixedAddressValueType]
	internal static bool CERTI_AS_13_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_all_max;

	[FixedAddressValueType]
	internal static short g_sx;

	[FixedAddressValueType]
	internal static bool CERTI_AS_05_01_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_PACKET_BACKUP;

	[FixedAddressValueType]
	internal static int gTotalElpsTime;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_KR;

	[FixedAddressValueType]
	internal static bool CERTI_TT_08_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_prbs;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_ch_mask;

	[FixedAddressValueType]
	internal static bool CERTI_KR_06_03_CK;

	[FixedAddressValueType]
	internal static int gDutCmdEolType;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_1010_1010;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_23_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_10_CK;

	[FixedAddressValueType]
	internal static ushort gChMask_US_0;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_08_1_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_bw;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_05_CK;

	[FixedAddressValueType]
	internal static decimal gMfgFport;

	[FixedAddressValueType]
	internal static unsafe sbyte* conf_conf_rf_ch_grp_a;

	/// <summary>
	/// ++ on a static int is a read, an add and a write. If two threads increment the field at
	/// once, one update can be lost. Interlocked.Increment(ref gRxpkCnt) makes each increment
	/// count.
	/// </summary>
	[FixedAddressValueType]
	internal static int gRxpkCnt;

	[FixedAddressValueType]
	internal static int gEU4_MIN_CH_MASK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_05_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_07_02_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_CRI_MAX_BACKUP;

	[FixedAddressValueType]
	internal static int gAtest_flag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_remote_lock;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_edt_cert_item_tm_act;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_echo_tm_len;

	[FixedAddressValueType]
	internal static int gMfgAdrFlag;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX1_NUM_POW_BACKUP;

	[FixedAddressValueType]
	internal static int gDemoUnit;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_class_c;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_period_ul_uncfm;

	[FixedAddressValueType]
	internal static decimal gMfgFcnt;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_03_CK;

	/// <summary>
	/// Comparing this decimal with an int loop variable converts the int to decimal, which is
	/// always exact. A loop such as i &lt; gMfgPacketNum with a value of 10.5m runs 11 times, for i
	/// from 0 to 10.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gMfgPacketNum;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_EU4;

	/// <summary>
	/// System.Drawing.Point is a struct of two ints. Its default (0, 0) equals Point.Empty, so a
	/// stored location at the top-left corner cannot be told apart from an unset one. Offsets are
	/// plain subtraction: going from (10, 20) to (35, 18) is a move of (25, -2).
	/// </summary>
	[FixedAddressValueType]
	internal static System.Drawing.Point myPanelMouseDownLocation;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_check_eui_yes;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_cw_freq;

	[FixedAddressValueType]
	internal static decimal gProtGwCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_sf;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_07_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_03_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_dl_ch_freq;

	[FixedAddressValueType]
	internal static bool CERTI_AS_06_01_CK;

	/// <summary>
	/// gCK_GW_SENS_FREQ0, gCK_GW_SENS_FREQ1 and gCK_GW_SENS_FREQ2 are three independent bools, all
	/// false until set. Testing whether any is set means checking all three.
	/// </summary>
	[FixedAddressValueType]
	internal static bool gCK_GW_SENS_FREQ1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_target_per;

	[FixedAddressValueType]
	internal static int gClaaGrpModeE;

	[FixedAddressValueType]
	internal static int gCurrItemTimeEn;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask4;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_06_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_edt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_dl_dwell_time;

	[FixedAddressValueType]
	internal static int gResizeRefW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr2;

	[FixedAddressValueType]
	internal static bool CERTI_TT_12_01_CK;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_priv;

	[FixedAddressValueType]
	internal static bool CERTI_AS_10_04_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_POW_STEP;

	[FixedAddressValueType]
	internal static int gProtDlSlot;

	[FixedAddressValueType]
	internal static bool CERTI_AS_04_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_06_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_04_02_CK;

	[FixedAddressValueType]
	internal static int gMfgPlType;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_27_1_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX1_NUM_PACKET_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_serial;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_RX1_TARGET_PER;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_EU8;

	[FixedAddressValueType]
	internal static decimal gMfgPowDCri;

	[FixedAddressValueType]
	internal static int gJumpedFromUsCerti;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_run;

	[FixedAddressValueType]
	internal static decimal gProtRxDly;

	[FixedAddressValueType]
	internal static int gUpdatePerfTestResultFlag;

	[FixedAddressValueType]
	internal static int gLbtTimeElapsed;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_sens_run;

	[FixedAddressValueType]
	internal static decimal gMfgTxIntv;

	[FixedAddressValueType]
	internal static decimal gMfgto;

	[FixedAddressValueType]
	internal static int gEU4_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static int gKoreaOp;

	[FixedAddressValueType]
	internal static decimal gProtRfFreqOff;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_MEASURED_POW_AV;

	[FixedAddressValueType]
	internal static int gProtOp;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_13_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_RX1_NUM_POW;

	[FixedAddressValueType]
	internal static int gMfgMacOn;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_25_1_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_RX2_NUM_PACKET;

	/// <summary>
	/// gClaaMode and gProtClaaMode are separate int fields. Writing one does not change the other,
	/// and both start at 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int gClaaMode;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_sf;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_CRI_MAX;

	[FixedAddressValueType]
	internal static int gMfgSigMode;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_POW_STEP;

	/// <summary>
	/// Separate from the decimal gProtRfPathloss. The two can hold different values at the same
	/// time, and each starts at 0m.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gMfgPahtloss;

	/// <summary>
	/// gChMask_CN_0 through gChMask_CN_5 are six ushort fields, 96 bit positions in all. Bit k of
	/// the combined set lives in field k / 16 at position k % 16; k = 95 is the top bit of
	/// gChMask_CN_5.
	/// </summary>
	[FixedAddressValueType]
	internal static ushort gChMask_CN_0;

	[FixedAddressValueType]
	internal static decimal gProtGwUlPlSize;

	[FixedAddressValueType]
	internal static int gMfgTxPol;

	[FixedAddressValueType]
	internal static int gSaving_file_flag;

	[FixedAddressValueType]
	internal static decimal gProtGwMonth;

	[FixedAddressValueType]
	internal static decimal gProtGwUlFport;

	[FixedAddressValueType]
	internal static int gMfgDutType;

	[FixedAddressValueType]
	internal static double exy;

	[FixedAddressValueType]
	internal static double eyb;

	[FixedAddressValueType]
	internal static int eyq;

	/// <summary>
	/// Binds to the Win32 DeleteFileA export. p0 must point to a zero-terminated path in the system
	/// ANSI code page. A nonzero return means success and zero means failure. Because SetLastError
	/// is true, the cause can be read with Marshal.GetLastWin32Error right after the call. Deleting
	/// a read-only file fails with access denied, so that attribute has to be cleared first with
	/// SetFileAttributesA. SuppressUnmanagedCodeSecurity, here and on the other imports, skips the
	/// per-call permission check under .NET Framework and has no effect on .NET Core.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="DeleteFileA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteFileA(sbyte* p0);

	/// <summary>
	/// Binds to sin in MSVCR90.dll with the cdecl convention, where the caller pops the arguments;
	/// the Win32 imports use stdcall, where the callee does. Input is in radians, so sin(Math.PI)
	/// returns about 1.2246e-16, not 0. If MSVCR90.dll cannot be found, the first call throws
	/// DllNotFoundException rather than the program failing at startup.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sin", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sin(double p0);

	/// <summary>
	/// Passing null returns the handle of the executable that started the process. Passing a
	/// zero-terminated ANSI name returns that module if it is already loaded, otherwise null. The
	/// handle adds no reference, so it must not be passed to FreeLibrary. It is the value
	/// LoadImageA's first argument expects when loading from that module's resources, so it has to
	/// be obtained before that call.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetModuleHandleA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* GetModuleHandleA(void* p0);

	/// <summary>
	/// log10(1000.0) returns 3. log10(0.0) returns negative infinity and a negative argument
	/// returns NaN, both without throwing, so these values propagate silently through later
	/// arithmetic. For a ratio of 0.001, 10 * log10(0.001) gives -30.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="log10", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double log10(double p0);

	/// <summary>
	/// p0 is a zero-terminated ANSI path and p1 is a set of FILE_ATTRIBUTE_ flags that replaces the
	/// file's current attributes. FILE_ATTRIBUTE_NORMAL is valid only on its own. The return is
	/// nonzero on success and zero on failure, for example when the file does not exist. The cause
	/// is available through Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="SetFileAttributesA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetFileAttributesA(sbyte* p0, uint p1);

	/// <summary>
	/// Releases a GDI object such as a bitmap, pen or brush and returns nonzero on success. It
	/// returns zero when the handle is invalid or the object is still selected into a device
	/// context, so the object has to be deselected first. A bitmap obtained from LoadImageA without
	/// LR_SHARED is freed this way. Until it is freed, the bitmap holds its GDI slot for the life
	/// of the process.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="DeleteObject", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteObject(void* p0);

	/// <summary>
	/// Blocks the calling thread for p0 milliseconds. A value of 0 only gives up the rest of the
	/// current time slice, and INFINITE, 0xFFFFFFFF, never returns. Called on a UI thread, it stops
	/// message processing for the whole wait, so the window stays unresponsive until the call
	/// returns.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="Sleep", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	/// <summary>
	/// pow(10.0, -30 / 10.0) evaluates the exponent as -3.0 and returns about 0.001, and pow(2.0,
	/// 10.0) returns 1024. A negative base with a non-integer exponent returns NaN, and pow(0.0,
	/// -1.0) returns positive infinity. Neither throws, so bad input shows up only as an unusual
	/// result.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="pow", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double pow(double p0, double p1);

	/// <summary>
	/// p0 is the module whose resources are searched. p1 is either a pointer to a zero-terminated
	/// ANSI name or a small integer resource identifier. p2 is the image kind (bitmap, icon or
	/// cursor), p3 and p4 are the wanted width and height, and p5 holds the LR_ load flags. With
	/// LR_LOADFROMFILE, p0 is null and p1 points at a file path. A width and height of 0 without
	/// LR_DEFAULTSIZE keep the image's own size. A null return means failure, with the cause
	/// readable through Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="LoadImageA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* LoadImageA(void* p0, nint p1, uint p2, int p3, int p4, uint p5);

	/// <summary>
	/// Takes radians, like sin: cos(0) is 1, and cos(Math.PI / 2) returns about 6.123e-17 rather
	/// than 0. Results that should be zero need a tolerance when compared. A value d in degrees
	/// converts as d * Math.PI / 180 before the call.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="cos", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double cos(double p0);
}
