using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using a;
using b;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using vc_attributes;

internal partial class Module1
{
	/// <summary>
	/// Every static field in this class carries FixedAddressValueType. Each value-type field
	/// therefore keeps one address for the life of the app domain, and native code may hold a
	/// pointer to it. A field without the attribute can be moved by the garbage collector. Any
	/// field whose address is handed out needs the attribute kept.
	/// </summary>
	[FixedAddressValueType]
	internal static int xt;

	[FixedAddressValueType]
	internal static double xw;

	[FixedAddressValueType]
	internal static AccessType xx;

	[FixedAddressValueType]
	internal static b.Progress.State xz;

	[FixedAddressValueType]
	internal static double yb;

	[FixedAddressValueType]
	internal static AccessType yc;

	[FixedAddressValueType]
	internal static AccessType ye;

	[FixedAddressValueType]
	internal static bool yg;

	[FixedAddressValueType]
	internal static YesNoMaybe yi;

	[FixedAddressValueType]
	internal static YesNoMaybe ym;

	[FixedAddressValueType]
	internal static AccessType yo;

	[FixedAddressValueType]
	internal static YesNoMaybe yp;

	[FixedAddressValueType]
	internal static b.Progress.State yq;

	[FixedAddressValueType]
	internal static int ys;

	[FixedAddressValueType]
	internal static b.Progress.State yv;

	[FixedAddressValueType]
	internal static b.Progress.State yz;

	/// <summary>
	/// A uint, so subtracting past zero wraps: 0u - 1 is 4294967295 in unchecked code.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Each entry is a delegate*&lt;void&gt; with the managed calling convention. It may point only
	/// at a static managed method that takes and returns nothing.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static AccessType zd;

	[FixedAddressValueType]
	internal static AccessType ze;

	[FixedAddressValueType]
	internal static AccessType zg;

	[FixedAddressValueType]
	internal static YesNoMaybe zi;

	[FixedAddressValueType]
	internal static YesNoMaybe zl;

	/// <summary>
	/// Paired with __onexitbegin_app_domain. Both are raw pointers that start null, and nothing
	/// here checks that this one lies at or after the other.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static AccessType zm;

	[FixedAddressValueType]
	internal static YesNoMaybe zn;

	[FixedAddressValueType]
	internal static unsafe void* zp;

	[FixedAddressValueType]
	internal static int zq;

	[FixedAddressValueType]
	internal static AccessType zt;

	[FixedAddressValueType]
	internal static AccessType zu;

	[FixedAddressValueType]
	internal static AccessType zw;

	[FixedAddressValueType]
	internal static YesNoMaybe zy;

	[FixedAddressValueType]
	internal static YesNoMaybe aab;

	[FixedAddressValueType]
	internal static AccessType aac;

	[FixedAddressValueType]
	internal static YesNoMaybe aad;

	[FixedAddressValueType]
	internal static m aai;

	[FixedAddressValueType]
	internal static _s__RTTICompleteObjectLocator aak;

	[FixedAddressValueType]
	internal static a.o aam;

	[FixedAddressValueType]
	internal static AccessType aan;

	[FixedAddressValueType]
	internal static _s__RTTIClassHierarchyDescriptor aao;

	[FixedAddressValueType]
	internal static AccessType aap;

	[FixedAddressValueType]
	internal static AccessType aar;

	[FixedAddressValueType]
	internal static YesNoMaybe aat;

	[FixedAddressValueType]
	internal static YesNoMaybe aaw;

	[FixedAddressValueType]
	internal static AccessType aay;

	[FixedAddressValueType]
	internal static YesNoMaybe aaz;

	[FixedAddressValueType]
	internal static p abb;

	[FixedAddressValueType]
	internal static _s__RTTIBaseClassDescriptor2 abg;

	[FixedAddressValueType]
	internal static __type_info_node __type_info_root_node;

	[FixedAddressValueType]
	internal static AccessType abi;

	[FixedAddressValueType]
	internal static int _forceCRTManifestRTM;

	[FixedAddressValueType]
	internal static AccessType abj;

	[FixedAddressValueType]
	internal static AccessType abl;

	[FixedAddressValueType]
	internal static YesNoMaybe abn;

	[FixedAddressValueType]
	internal static YesNoMaybe abq;

	[FixedAddressValueType]
	internal static AccessType abr;

	[FixedAddressValueType]
	internal static YesNoMaybe abt;

	[FixedAddressValueType]
	internal static AccessType aby;

	[FixedAddressValueType]
	internal static AccessType abz;

	[FixedAddressValueType]
	internal static AccessType acb;

	[FixedAddressValueType]
	internal static YesNoMaybe acd;

	[FixedAddressValueType]
	internal static YesNoMaybe acg;

	[FixedAddressValueType]
	internal static AccessType ach;

	[FixedAddressValueType]
	internal static YesNoMaybe aci;

	[FixedAddressValueType]
	internal static AccessType acm;

	[FixedAddressValueType]
	internal static AccessType acn;

	[FixedAddressValueType]
	internal static AccessType acp;

	[FixedAddressValueType]
	internal static YesNoMaybe acr;

	[FixedAddressValueType]
	internal static YesNoMaybe acu;

	[FixedAddressValueType]
	internal static AccessType acv;

	[FixedAddressValueType]
	internal static YesNoMaybe acw;

	[FixedAddressValueType]
	internal static AccessType adb;

	/// <summary>
	/// An _OVERLAPPED must stay at one address from the moment an overlapped call takes it until
	/// the result is collected. The fixed address of this field meets that. The same instance must
	/// not start a second operation before WSAGetOverlappedResult has reported on the first.
	/// </summary>
	[FixedAddressValueType]
	internal static _OVERLAPPED adc;

	[FixedAddressValueType]
	internal static AccessType ade;

	[FixedAddressValueType]
	internal static AccessType adg;

	[FixedAddressValueType]
	internal static YesNoMaybe adi;

	[FixedAddressValueType]
	internal static YesNoMaybe adl;

	[FixedAddressValueType]
	internal static uint adm;

	[FixedAddressValueType]
	internal static AccessType adn;

	[FixedAddressValueType]
	internal static uint ado;

	[FixedAddressValueType]
	internal static YesNoMaybe adp;

	/// <summary>
	/// Like adc, this _OVERLAPPED keeps one address. One instance can track only one pending
	/// operation at a time.
	/// </summary>
	[FixedAddressValueType]
	internal static _OVERLAPPED adr;

	[FixedAddressValueType]
	internal static AccessType adu;

	[FixedAddressValueType]
	internal static AccessType adv;

	[FixedAddressValueType]
	internal static AccessType adx;

	[FixedAddressValueType]
	internal static YesNoMaybe adz;

	[FixedAddressValueType]
	internal static YesNoMaybe aec;

	[FixedAddressValueType]
	internal static AccessType aed;

	[FixedAddressValueType]
	internal static YesNoMaybe aee;

	/// <summary>
	/// Holds only the address of unmanaged bytes and starts null. The garbage collector does not
	/// track that memory, so it must outlive every read through this field.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_sens_status;

	/// <summary>
	/// Static fields start at false, 0 or null, so every CERTI_..._CK flag reads as unchecked until
	/// code assigns it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool CERTI_US_09_06_CK;

	[FixedAddressValueType]
	internal static int gEuCerti_Sub_idx;

	[FixedAddressValueType]
	internal static int LORA_PERF_MEASURING_PER_IDX;

	[FixedAddressValueType]
	internal static int gForStartIdx;

	[FixedAddressValueType]
	internal static int gPerfRx1CheckChanging;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr3;

	[FixedAddressValueType]
	internal static ma LORA_PERF_RX2_MEASURED_SENS_BACKUP;

	[FixedAddressValueType]
	internal static mb PERF_TEST_RU_GW_DR_STR;

	[FixedAddressValueType]
	internal static mc CN_CH_GROUP_MODE_ICA;

	[FixedAddressValueType]
	internal static decimal gMfgFskSwordSize;

	[FixedAddressValueType]
	internal static int gTotalEstTime;

	[FixedAddressValueType]
	internal static md CW_INF_DUR;

	[FixedAddressValueType]
	internal static me CERTI_AL_TEST_ITEM;

	[FixedAddressValueType]
	internal static double AS_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_2_POW_STEP;

	[FixedAddressValueType]
	internal static int gGwCwTestedPkt;

	[FixedAddressValueType]
	internal static mf IN_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static int EU_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_10_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_2_POW_CRI_MIN;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_RX1_NUM_PACKET;

	[FixedAddressValueType]
	internal static _equip_id_t gEquipId;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_class_a;

	[FixedAddressValueType]
	internal static mg AS_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static mh SKT_CERTI_17_TARGET_POW;

	[FixedAddressValueType]
	internal static int y_dir;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_RU;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_1111_1111;

	[FixedAddressValueType]
	internal static mi CERTI_SK_TEST_PURPOSE;

	/// <summary>
	/// A ushort limits the port to 0 to 65535. A socket address needs it in network order, and
	/// htons does that conversion.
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
	internal static mj LORA_PERF_GW_2_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_02_CK;

	[FixedAddressValueType]
	internal static mk SKT_CERTI_17_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_2_NUM_POW;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_04_1_CK;

	[FixedAddressValueType]
	internal static ml PERF_TEST_AU_ED_DR_STR;

	[FixedAddressValueType]
	internal static int gDrmInfoSelected;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_01_CK;

	[FixedAddressValueType]
	internal static mm PERF_TEST_AS_GW_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_05_01_CK;

	/// <summary>
	/// gChMask_US_0 to gChMask_US_4 are five 16-bit words, 80 mask bits in all.
	/// </summary>
	[FixedAddressValueType]
	internal static ushort gChMask_US_1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_eu;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX1_DR_OFS_BACKUP;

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
	internal static mn PERF_ITEM_TESTED_RX1_TIME_ED;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_link_stop;

	[FixedAddressValueType]
	internal static mo SKT_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pl_type;

	[FixedAddressValueType]
	internal static int gFOR_ITER;

	/// <summary>
	/// Starts at 0, the same as the first index, so an unset value looks like a selection of the
	/// first entry.
	/// </summary>
	[FixedAddressValueType]
	internal static int gPrvDutIdx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_rxwin_rx12;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_start_pow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_nst_mfg;

	[FixedAddressValueType]
	internal static mp UL_DR_STR;

	[FixedAddressValueType]
	internal static int gEU8_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static mq KR_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static mr CERTI_SKT_TEST_ITEM;

	/// <summary>
	/// decimal keeps base-10 values exact. Casting to int truncates toward zero, so (int)-3.5m is
	/// -3 and (int)12.7m is 12.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gMfgTxPow;

	[FixedAddressValueType]
	internal static int gIcaChGrpSame;

	[FixedAddressValueType]
	internal static int gPrvDevTypeIdx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_tout;

	[FixedAddressValueType]
	internal static ms PERF_TEST_ITEM_TITLE_POW_BACK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_rx2_freq;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_07_CK;

	[FixedAddressValueType]
	internal static mt US_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static int gLoraLinkTOVal;

	[FixedAddressValueType]
	internal static int gCnChGrpIca;

	[FixedAddressValueType]
	internal static int gPERF_POW_ED_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_new_ch_min_dr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pow_dcri;

	[FixedAddressValueType]
	internal static bool CERTI_IN_10_01_CK;

	[FixedAddressValueType]
	internal static int gSkipScripRunFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_0000_0000;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_06_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_06_04_CK;

	[FixedAddressValueType]
	internal static int gInCertiSelCnt;

	[FixedAddressValueType]
	internal static int gSkTestDoneTime;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX2_NUM_POW;

	/// <summary>
	/// float keeps about 7 significant digits. Above 2^24 (16,777,216) not every integer is exact,
	/// and between 2^29 and 2^30 the step is 64.
	/// </summary>
	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_IN;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pl_type;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_11_CK;

	[FixedAddressValueType]
	internal static mu PERF_TEST_RESULT_OLD;

	[FixedAddressValueType]
	internal static int gResizeGwPN;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_nst_tx;

	[FixedAddressValueType]
	internal static mw CERTI_IN_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_04_CK;

	[FixedAddressValueType]
	internal static int gKrCerti_NodeLevel;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_edt;

	[FixedAddressValueType]
	internal static bool CERTI_AS_18_03_CK;

	[FixedAddressValueType]
	internal static mx gPER_TESTED_TARGET_DL_FREQ_LIST;

	[FixedAddressValueType]
	internal static my rwc5020_cmds;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_CN;

	/// <summary>
	/// lora_conf_rf_path_loss and lora_conf_rf_pathloss are two distinct pointer fields. Code
	/// reading one does not see a value stored in the other.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_rf_path_loss;

	[FixedAddressValueType]
	internal static int gZPos;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_01_CK;

	[FixedAddressValueType]
	internal static mz LORA_PERF_PING_POW_START;

	[FixedAddressValueType]
	internal static na IN_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_05_CK;

	[FixedAddressValueType]
	internal static nb gIpAddr;

	[FixedAddressValueType]
	internal static int gDrmInfoPopNum;

	[FixedAddressValueType]
	internal static _rwc_con_stat_t gConnectStat;

	[FixedAddressValueType]
	internal static bool CERTI_IN_03_01_CK;

	[FixedAddressValueType]
	internal static int gGwPERTestedPkt;

	[FixedAddressValueType]
	internal static double EU_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_07_CK;

	[FixedAddressValueType]
	internal static int gAsCerti_NodeIndex;

	[FixedAddressValueType]
	internal static int gCurLbtTestSel;

	[FixedAddressValueType]
	internal static bool CERTI_US_07_01_CK;

	[FixedAddressValueType]
	internal static nc PERF_TEST_ITEM_RX1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_nst;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_4_CK;

	[FixedAddressValueType]
	internal static nd PERF_TEST_ITEM_TITLE_BACK_SIMPLE;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_RX2_TARGET_PER;

	[FixedAddressValueType]
	internal static ne CW_INF_COND_TESTED;

	[FixedAddressValueType]
	internal static int gInCerti_Title_idx;

	[FixedAddressValueType]
	internal static int gProtOtaaAbp;

	[FixedAddressValueType]
	internal static nf EOL_CHAR;

	[FixedAddressValueType]
	internal static int gSetMacCmd_1_Flag;

	[FixedAddressValueType]
	internal static int gTtCerti_NodeLevel;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_03_CK;

	[FixedAddressValueType]
	internal static ng LORA_PERF_POW_CH_CRI_MIN_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_10_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_msg;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_06_CK;

	[FixedAddressValueType]
	internal static int gWaitingResize;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_EU8;

	/// <summary>
	/// lora_read_prot_mac_foramt and lora_read_prot_mac_format are two distinct fields. Setting one
	/// leaves the other null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_mac_foramt;

	[FixedAddressValueType]
	internal static double AS_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_rx2_dr;

	[FixedAddressValueType]
	internal static ni LORA_PERF_POW_CH_CRI_MAX_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_link_mac_send;

	[FixedAddressValueType]
	internal static bool CERTI_IN_09_02_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_RX2_NUM_POW;

	[FixedAddressValueType]
	internal static nj LORA_PERF_DUT_RX2_POW_START;

	[FixedAddressValueType]
	internal static int gMfgPendFlag;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_05_1_CK;

	[FixedAddressValueType]
	internal static nl LORA_PERF_MEASURED_POW_CH_AV;

	[FixedAddressValueType]
	internal static bool CERTI_EU_05_02_CK;

	[FixedAddressValueType]
	internal static int gEuCerti_NodeLevel;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_01_CK;

	[FixedAddressValueType]
	internal static int gProtGwUlPlType;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_RU;

	[FixedAddressValueType]
	internal static int gOutDiameter;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_04_CK;

	/// <summary>
	/// Same double limits as AppVer: trailing zeros vanish and parts after the point compare as
	/// fractions.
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
	internal static nm LORA_EDT_MACS;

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
	internal static nn CERTI_AL_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_EU_11_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_payload_size;

	[FixedAddressValueType]
	internal static int US_CERTI_02_04_RCV_DELAY_BACKUP;

	[FixedAddressValueType]
	internal static int US_CERTI_08_01_RCV_DELAY;

	[FixedAddressValueType]
	internal static no HDD_SERIAL_PELTAVO_TEST5;

	[FixedAddressValueType]
	internal static int gDrawYzDefault;

	[FixedAddressValueType]
	internal static int gNumRfPhi;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_06_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_network;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_03_CK;

	[FixedAddressValueType]
	internal static int gSockLister_run_flag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_adr_ack_req;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_08_CK;

	[FixedAddressValueType]
	internal static np SKT_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static int KR_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_01_01_CK;

	[FixedAddressValueType]
	internal static nq LORA_PERF_GW_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_RU;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_sens_level;

	[FixedAddressValueType]
	internal static int gKR_CH_MASK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_ack;

	[FixedAddressValueType]
	internal static nr CERTI_AL_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static ns LORA_PERF_PING_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_AS;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_16_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_set_test_mode_on;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_nst_rx;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_12_02_CK;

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
	internal static nt PERF_TEST_ITEM_TITLE_BACK_SIMPLE_US;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_packet_num;

	[FixedAddressValueType]
	internal static double KR_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_sens;

	[FixedAddressValueType]
	internal static nu PERF_TEST_RESULT_B;

	[FixedAddressValueType]
	internal static bool CERTI_EU_02_01_CK;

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
	internal static nv LORA_PERF_RX1_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_period_ul_cfm;

	[FixedAddressValueType]
	internal static nw SK_CERTI_POW_MAX;

	[FixedAddressValueType]
	internal static int gGwRssiTestedPlSize;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_09_CK;

	[FixedAddressValueType]
	internal static nx PERF_TEST_IN_ED_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_04_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pre_size;

	[FixedAddressValueType]
	internal static bool CERTI_US_04_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_02_CK;

	[FixedAddressValueType]
	internal static int gTtCerti_Title_idx;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_15_CK;

	[FixedAddressValueType]
	internal static ny LORA_PERF_RX1_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_atcmd_sent;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_IN;

	[FixedAddressValueType]
	internal static int gClassChanging_Flag;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_01_CK;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_DR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_11_02_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_IN_09_01_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX2_NUM_PACKET;

	[FixedAddressValueType]
	internal static bool CERTI_KR_01_01_CK;

	/// <summary>
	/// IDX_STT_OF_POW, IDX_END_OF_POW and the RX1 and RX2 pairs are not constants and all start at
	/// 0. Before they are assigned, a range built from them covers at most index 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int IDX_STT_OF_POW;

	/// <summary>
	/// lora_conf_prot_mac_foramt and lora_conf_prot_mac_format are two distinct fields, each
	/// starting null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_mac_foramt;

	[FixedAddressValueType]
	internal static nz SKT_CERTI_18_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static int gUsChGrpA;

	[FixedAddressValueType]
	internal static double AppVerFamily;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_pow_time;

	[FixedAddressValueType]
	internal static oa GW_TXTBL_TESTING_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_AS_04_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_05_CK;

	[FixedAddressValueType]
	internal static int IDX_END_OF_POW;

	[FixedAddressValueType]
	internal static bool gCK_GW_SENS_FREQ0;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_AS;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_05_CK;

	[FixedAddressValueType]
	internal static ob LORA_PERF_RX2_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_04_01_CK;

	[FixedAddressValueType]
	internal static int gAsCerti_Title_idx;

	[FixedAddressValueType]
	internal static double US_CERTI_RX12_TARGET_PER;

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
	internal static oc XP_DAT;

	[FixedAddressValueType]
	internal static od TT_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static oe PERF_TEST_ITEM;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_pow_ucri;

	[FixedAddressValueType]
	internal static bool CERTI_US_04_04_CK;

	[FixedAddressValueType]
	internal static int gEuTestDoneTime;

	[FixedAddressValueType]
	internal static og LORA_PERF_RX2_MEASURING_PER_POW;

	[FixedAddressValueType]
	internal static oh PERF_TEST_CN_ED_DR_STR;

	[FixedAddressValueType]
	internal static double dgo;

	[FixedAddressValueType]
	internal static oi PERF_TEST_ITEM_TITLE_RX1_US_BACK;

	[FixedAddressValueType]
	internal static int gGwSENSTestingPkt;

	[FixedAddressValueType]
	internal static ok SKT_CERTI_17_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static ol TT_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static int AS_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static decimal gMfgPowUCri;

	[FixedAddressValueType]
	internal static int gTotalTimeEn;

	[FixedAddressValueType]
	internal static int gSkipGWtest_per_item;

	[FixedAddressValueType]
	internal static double gPlayRadius;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_2_NUM_PACKET;

	[FixedAddressValueType]
	internal static om PERF_TEST_IN_GW_DR_STR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_ch_mask0;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_26_1_CK;

	[FixedAddressValueType]
	internal static oo CN_CH_GROUP_CLAA_A;

	[FixedAddressValueType]
	internal static bool CERTI_US_05_01_CK;

	[FixedAddressValueType]
	internal static int gAsCertiTestingCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx1_dr0;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_01_CK;

	[FixedAddressValueType]
	internal static op AU_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static oq LORA_REGION;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_RU;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_POW_STEP;

	[FixedAddressValueType]
	internal static decimal gProtUpdateCnt;

	[FixedAddressValueType]
	internal static short gheight;

	[FixedAddressValueType]
	internal static int EU_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static os CERTI_SK_TEST_RESULT;

	[FixedAddressValueType]
	internal static decimal gProtRx1DrOfs;

	[FixedAddressValueType]
	internal static double gNumPhiStep;

	[FixedAddressValueType]
	internal static ot RX_WINDOW_STR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_sens_progress;

	[FixedAddressValueType]
	internal static bool CERTI_IN_04_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_16_01_CK;

	[FixedAddressValueType]
	internal static int gIcaChGrpInter;

	[FixedAddressValueType]
	internal static bool CERTI_US_04_02_CK;

	[FixedAddressValueType]
	internal static int gCntUpLbtTime;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_network;

	[FixedAddressValueType]
	internal static int gGwTxpowTestingPlSize;

	[FixedAddressValueType]
	internal static int gUsTestDoneTime;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static decimal gProtGwDay;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_1;

	[FixedAddressValueType]
	internal static ou SK_CERTI_POW_MIN_BACKUP;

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
	internal static bool CERTI_EU_17_04_CK;

	[FixedAddressValueType]
	internal static ov SENS_FREQ_CHECKED;

	[FixedAddressValueType]
	internal static int gAlCerti_NodeIndex;

	[FixedAddressValueType]
	internal static ow LORA_PERF_RX1_MEASURED_SENS_BACKUP;

	[FixedAddressValueType]
	internal static ox CN_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static bool CERTI_US_12_03_CK;

	[FixedAddressValueType]
	internal static oy KR_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static int gEU8_CH_MASK;

	[FixedAddressValueType]
	internal static double gSnrMinLin;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_REGION;

	[FixedAddressValueType]
	internal static int LORA_PERF_DUT_PING_NUM_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_cri_max_pow;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_01_CK;

	[FixedAddressValueType]
	internal static oz LORA_PERF_RX2_SENS_CRITERIA_BACKUP;

	[FixedAddressValueType]
	internal static pa PERF_TEST_US_GW_DR_STR;

	[FixedAddressValueType]
	internal static AccessType dhx;

	[FixedAddressValueType]
	internal static double gRadiScale;

	[FixedAddressValueType]
	internal static bool CERTI_EU_03_01_CK;

	[FixedAddressValueType]
	internal static double KR_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_01_CK;

	[FixedAddressValueType]
	internal static int gMfgSeqNum;

	[FixedAddressValueType]
	internal static pb US_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static bool CERTI_US_10_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_max_eirp;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_03_CK;

	[FixedAddressValueType]
	internal static pc NEW_CH_UL_FREQ_TEMP;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_AS;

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
	internal static pd RWC5020_USAGE_1_PERF;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_02_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_max_time_n;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_06_CK;

	[FixedAddressValueType]
	internal static pe PERF_TEST_ITEM_TITLE_RX2_US_BACK;

	[FixedAddressValueType]
	internal static pf AU_UL_DR_STR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_dl_ch_idx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_tester_mode_gwt;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_12_CK;

	[FixedAddressValueType]
	internal static _tester_mode_t gTesterMode;

	[FixedAddressValueType]
	internal static pg IN_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_KR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_mac_type;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_in_865;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_13_CK;

	/// <summary>
	/// gChMask_AU_0 to gChMask_AU_4 are five 16-bit words, 80 mask bits in all.
	/// </summary>
	[FixedAddressValueType]
	internal static ushort gChMask_AU_0;

	[FixedAddressValueType]
	internal static int IDX_END_OF_RX2;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_04_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_edt_cert_stop;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_stop;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_4;

	[FixedAddressValueType]
	internal static int gTrasmitting_cmd;

	[FixedAddressValueType]
	internal static int gInCertCheckChanging;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_IN;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_02_CK;

	[FixedAddressValueType]
	internal static ph PERF_ITEM_TEST_TIME_GW;

	[FixedAddressValueType]
	internal static pi LORA_PERF_DUT_POW_CH_CRI_MAX;

	[FixedAddressValueType]
	internal static ushort PcPortNumber;

	[FixedAddressValueType]
	internal static int gGwCwTestedPlSize;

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
	internal static pj CW_INF_COND_TESTING;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_22_1_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_per_cir;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_beacon_dr;

	[FixedAddressValueType]
	internal static pk LORA_PERF_RX2_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_set_test_mode_off;

	[FixedAddressValueType]
	internal static double IN_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static pl HDD_SERIAL_PELTAVO_TEST;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_01_CK;

	[FixedAddressValueType]
	internal static int gGwFofsTestedPlSize;

	[FixedAddressValueType]
	internal static bool CERTI_KR_05_01_CK;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_US;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_16_1_CK;

	[FixedAddressValueType]
	internal static int gPERF_EMU_CNT;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_05_CK;

	[FixedAddressValueType]
	internal static pn LORA_PERF_PING_MEASURED_PER;

	[FixedAddressValueType]
	internal static po LORA_PERF_DUT_POW_CH_CRI_MIN;

	[FixedAddressValueType]
	internal static int gFOR_RUN_NUM;

	[FixedAddressValueType]
	internal static pp LORA_PERF_RX1_POW_START;

	[FixedAddressValueType]
	internal static bool CERTI_TT_18_01_CK;

	[FixedAddressValueType]
	internal static pq PERF_TEST_ITEM_RX2;

	[FixedAddressValueType]
	internal static decimal gMfgFskFmDev;

	[FixedAddressValueType]
	internal static int gCertTreeInitializingFlag;

	[FixedAddressValueType]
	internal static int gCurGwTestSel;

	[FixedAddressValueType]
	internal static int IN_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_KR_11_01_CK;

	[FixedAddressValueType]
	internal static pr gPERF_EMU_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_check_eui_no;

	[FixedAddressValueType]
	internal static int gInCerti_NodeLevel;

	[FixedAddressValueType]
	internal static ps LORA_PERF_RX1_SENS_CRITERIA_BACKUP;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_DR_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_TT_14_01_CK;

	[FixedAddressValueType]
	internal static decimal gProtGwHour;

	[FixedAddressValueType]
	internal static bool CERTI_TT_07_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_01_CK;

	[FixedAddressValueType]
	internal static int gEuCertCheckChanging;

	[FixedAddressValueType]
	internal static pt PERF_TEST_RU_ED_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_07_01_CK;

	[FixedAddressValueType]
	internal static int gClaaGrpModeA;

	[FixedAddressValueType]
	internal static ushort RwcPortNumber;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_all_min;

	[FixedAddressValueType]
	internal static double gSnrAvgLin;

	[FixedAddressValueType]
	internal static int US_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_16_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_11_CK;

	[FixedAddressValueType]
	internal static int gAS_CH_MASK;

	[FixedAddressValueType]
	internal static pu LORA_PERF_RX2_FREQ_BACKUP;

	[FixedAddressValueType]
	internal static pv AL_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static pw HDD_SERIAL_PELTAVO_TEST2;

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

	[FixedAddressValueType]
	internal static px SKT_CERTI_18_TARGET_POW;

	[FixedAddressValueType]
	internal static py LORA_PERF_RX1_MEASURING_PER_POW;

	/// <summary>
	/// An int, unlike the ushort port fields, so it accepts values above 65535. Casting to ushort
	/// keeps only the low 16 bits: 73616 becomes 8080.
	/// </summary>
	[FixedAddressValueType]
	internal static int gGwPullPort;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_num_ptks;

	[FixedAddressValueType]
	internal static int gGwRssiTestingPkt;

	[FixedAddressValueType]
	internal static int gKrCerti_Sub_idx;

	[FixedAddressValueType]
	internal static pz LORA_PERF_MEASURED_CH_AV;

	[FixedAddressValueType]
	internal static int gPerfTestedRegion;

	[FixedAddressValueType]
	internal static int gPrvMfgState;

	/// <summary>
	/// Holds a native handle and starts null. Releasing the handle does not clear the field, so it
	/// has to be set back to null or it will be reused after release.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* hPort;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_edt_cert_start;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_01_CK;

	[FixedAddressValueType]
	internal static int gProtClaaMode;

	[FixedAddressValueType]
	internal static qa gPER_TESTING_TARGET_DL_FREQ_LIST;

	[FixedAddressValueType]
	internal static int gCurrItemElpsTime;

	[FixedAddressValueType]
	internal static bool CERTI_AS_08_01_CK;

	[FixedAddressValueType]
	internal static qb LORA_EDT_MACS_WO_TM;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_per_cri;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_dr;

	[FixedAddressValueType]
	internal static bool CERTI_AS_02_01_CK;

	[FixedAddressValueType]
	internal static qc LORA_PERF_GW_MEASURED_CH_AV;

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
	internal static qd US_DL_DR_STR;

	[FixedAddressValueType]
	internal static int gGwTxpowTestedPlSize;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_new_ch_idx;

	[FixedAddressValueType]
	internal static double US_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static qe LORA_PERF_RX2_FREQ;

	[FixedAddressValueType]
	internal static qf PERF_TEST_US_ED_DR_STR;

	[FixedAddressValueType]
	internal static int gCnChGrpClaa;

	[FixedAddressValueType]
	internal static int gGwPERTestedPlSize;

	[FixedAddressValueType]
	internal static bool CERTI_KR_11_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_12_CK;

	[FixedAddressValueType]
	internal static qg PERF_ITEM_TEST_RX1_TIME_ED;

	[FixedAddressValueType]
	internal static int gLinkMessageLog_Flag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_tx_status;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_8_CK;

	[FixedAddressValueType]
	internal static int gUsCertiSelCnt;

	[FixedAddressValueType]
	internal static int gExMaxTheta;

	[FixedAddressValueType]
	internal static qh SK_CERTI_POW_MIN;

	[FixedAddressValueType]
	internal static ushort gChMask_AU_4;

	[FixedAddressValueType]
	internal static decimal gProtNetId;

	[FixedAddressValueType]
	internal static int gPERF_PER_ED_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static qi PERF_TEST_ITEM_TITLE_RX2_BACK;

	[FixedAddressValueType]
	internal static bool CERTI_US_01_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_dly_exp;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rx_rcv_delay;

	[FixedAddressValueType]
	internal static qj SKT_CERTI_17_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static int gMfgFnctMode;

	[FixedAddressValueType]
	internal static int gICAMode;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_network;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_run;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_04_CK;

	[FixedAddressValueType]
	internal static ushort gChMask_US_3;

	[FixedAddressValueType]
	internal static double AppVerSubVer;

	[FixedAddressValueType]
	internal static int gGwSENSTestedPkt;

	[FixedAddressValueType]
	internal static qk GW_FOFS_TESTING_VAL;

	[FixedAddressValueType]
	internal static int gYPos;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_RX1_POW_STEP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_04_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_PING_NUM_POW_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_prot_read_act_stat;

	[FixedAddressValueType]
	internal static int gAlCerti_Title_idx;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_24_1_CK;

	[FixedAddressValueType]
	internal static int gGwRssiTestingPlSize;

	/// <summary>
	/// A separate field from hPort; setting either leaves the other unchanged.
	/// </summary>
	[FixedAddressValueType]
	internal static bool port_open;

	[FixedAddressValueType]
	internal static int gUsCertiTestingCnt;

	[FixedAddressValueType]
	internal static bool CERTI_KR_13_01_CK;

	[FixedAddressValueType]
	internal static qm RX2_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static bool CERTI_TT_05_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_11_1_CK;

	[FixedAddressValueType]
	internal static qn CERTI_US_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static qo PERF_GW_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_01_CK;

	[FixedAddressValueType]
	internal static qp LORA_PERF_ED_PING_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static int gDabInfoPopNum;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_stop;

	[FixedAddressValueType]
	internal static bool CERTI_AS_10_02_CK;

	/// <summary>
	/// An explicit cast from decimal to uint throws OverflowException outside 0 to 4294967295.
	/// (uint)4294967296m throws rather than wrapping.
	/// </summary>
	[FixedAddressValueType]
	internal static decimal gProtDevAddr;

	[FixedAddressValueType]
	internal static int gIN_CH_MASK;

	[FixedAddressValueType]
	internal static qq HDD_SERIAL_PELTAVO_TEST3;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_03_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_09_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_02_CK;

	[FixedAddressValueType]
	internal static int gPrvSelectedList;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_05_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_num_ptks;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_04_CK;

	[FixedAddressValueType]
	internal static qr AL_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_FRQ_IDX;

	[FixedAddressValueType]
	internal static qs CERTI_TT_TEST_ITEM;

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
	internal static qt GW_TXTBL_TESTED_VAL;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_KR_04_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_08_CK;

	[FixedAddressValueType]
	internal static int gAsCertiSelCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rcv_delay;

	[FixedAddressValueType]
	internal static qu EU_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static qv CN_CH_GROUP_CLAA_B;

	[FixedAddressValueType]
	internal static qw EU_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static int LORA_PERF_ED_REGION;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_cri_min_pow;

	[FixedAddressValueType]
	internal static qx CN_CH_GROUP_CLAA_D;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_link_run;

	[FixedAddressValueType]
	internal static int gPERF_POW_GW_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static int LORA_PERF_ED_SCENARIO;

	[FixedAddressValueType]
	internal static int RWC5020_CMD_MAX;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_06_CK;

	[FixedAddressValueType]
	internal static int gPERF_PER_GW_TARGET_MASK_VAL;

	[FixedAddressValueType]
	internal static qy PERF_TEST_ITEM_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_interval;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ul_dwell_time;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_cn_470;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_02_CK;

	[FixedAddressValueType]
	internal static qz CERTI_KR_TEST_ITEM;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX1_NUM_POW;

	[FixedAddressValueType]
	internal static ushort gChMask_AU_3;

	[FixedAddressValueType]
	internal static ra SK_CERTI_POW_MAX_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_ptype;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_10_CK;

	[FixedAddressValueType]
	internal static rb PERF_TEST_ITEM_B;

	[FixedAddressValueType]
	internal static int gRU_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static int gUsCerti_NodeIndex;

	[FixedAddressValueType]
	internal static bool CERTI_AS_07_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_payload_type;

	[FixedAddressValueType]
	internal static rc CERTI_EU_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static rd PERF_TEST_ITEM_TITLE_BACK;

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
	internal static re LORA_PERF_GW_MEASURED_SENS_BACKUP;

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
	internal static bool CERTI_AL_03_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_03_CK;

	[FixedAddressValueType]
	internal static rf LORA_PERF_GW_SENS_CRITERIA_BACKUP;

	[FixedAddressValueType]
	internal static double dol;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_sens_stop;

	[FixedAddressValueType]
	internal static rg US_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static bool CERTI_KR_03_01_CK;

	[FixedAddressValueType]
	internal static rh img_data;

	[FixedAddressValueType]
	internal static int gEU4_CH_MASK;

	[FixedAddressValueType]
	internal static int gGwSENSTestingPlSize;

	[FixedAddressValueType]
	internal static int gPrvRegionIdx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_stop;

	[FixedAddressValueType]
	internal static bool CERTI_TT_11_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_pow_ch_mask0;

	[FixedAddressValueType]
	internal static ri LORA_PERF_GW_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static int gUplinkDrIdx_IN;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_04_CK;

	[FixedAddressValueType]
	internal static rj PERF_TEST_ITEM_TITLE_CLB_US_BACK;

	[FixedAddressValueType]
	internal static rl CW_INF_SPEC;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_03_CK;

	[FixedAddressValueType]
	internal static int gTtCerti_Sub_idx;

	[FixedAddressValueType]
	internal static rm PERF_ITEM_TEST_POW_TIME_ED;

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
	internal static bool CERTI_EU_16_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_13_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_sf;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_02_CK;

	/// <summary>
	/// Double fractions such as 0.1 are not exact, and 0.1 + 0.2 != 0.3. Comparing a measured rate
	/// with this target needs a tolerance or a &lt;= test.
	/// </summary>
	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_TARGET_PER;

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
	internal static rn LORA_PERF_POW_CH_CRI_MIN;

	[FixedAddressValueType]
	internal static ro GW_RSSI_TESTING_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_04_CK;

	[FixedAddressValueType]
	internal static int gAsCerti_Sub_idx;

	[FixedAddressValueType]
	internal static int gIN_MIN_CH_MASK;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_2;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_dr;

	[FixedAddressValueType]
	internal static bool CERTI_EU_09_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_08_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_03_01_CK;

	[FixedAddressValueType]
	internal static int KR_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static rp CN_CH_GROUP_ICA;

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
	internal static int gExMaxPhi;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_02_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_ch_0_min;

	[FixedAddressValueType]
	internal static int gInCerti_NodeIndex;

	[FixedAddressValueType]
	internal static double gRssiMaxLin;

	[FixedAddressValueType]
	internal static decimal gProtLinkMargin;

	[FixedAddressValueType]
	internal static rq CN_CH_GROUP_LORA;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pow_dcri;

	[FixedAddressValueType]
	internal static int gGwFofsTestingPlSize;

	[FixedAddressValueType]
	internal static bool CERTI_US_11_01_CK;

	[FixedAddressValueType]
	internal static decimal gProtRfTxPow;

	[FixedAddressValueType]
	internal static rr PERF_TEST_AS_ED_DR_STR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_link_stop;

	[FixedAddressValueType]
	internal static int gUsCerti_Sub_idx;

	[FixedAddressValueType]
	internal static rs CERTI_IN_TEST_ITEM;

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
	internal static int gAlCerti_Sub_idx;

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
	internal static rt LORA_PERF_DUT_RX1_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static ru LORA_PERF_RX1_MEASURED_SENS;

	[FixedAddressValueType]
	internal static rv KR_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static int gSetMacCmd_4_Flag;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_06_03_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_rxwin_rx2;

	[FixedAddressValueType]
	internal static bool CERTI_KR_02_01_CK;

	[FixedAddressValueType]
	internal static rw LORA_PERF_PING_MEASURED_SENS_BACKUP;

	[FixedAddressValueType]
	internal static rx Lora_lic_name;

	[FixedAddressValueType]
	internal static int gJumpedFromSKTCerti;

	[FixedAddressValueType]
	internal static AccessType dqs;

	[FixedAddressValueType]
	internal static bool CERTI_TT_09_01_CK;

	[FixedAddressValueType]
	internal static ry LORA_PERF_RX2_POW_START;

	[FixedAddressValueType]
	internal static int gdir;

	[FixedAddressValueType]
	internal static AccessType dqw;

	[FixedAddressValueType]
	internal static int US_CERTI_08_01_RCV_DELAY_BACKUP;

	[FixedAddressValueType]
	internal static int gUsCerti_NodeLevel;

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
	internal static rz PERF_TEST_GW_ITEM;

	[FixedAddressValueType]
	internal static int gLbtTestIdx;

	[FixedAddressValueType]
	internal static int gGwCwTestingPkt;

	[FixedAddressValueType]
	internal static sa PERF_GW_TEST_RESULT_OLD;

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
	internal static bool CERTI_EU_10_02_CK;

	[FixedAddressValueType]
	internal static sb SKT_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static int gTtCerti_NodeIndex;

	[FixedAddressValueType]
	internal static sc LORA_PERF_GW_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static int gPERF_EMU_ERR;

	[FixedAddressValueType]
	internal static int gSetting_Ch_Group;

	[FixedAddressValueType]
	internal static bool CERTI_AS_14_01_CK;

	[FixedAddressValueType]
	internal static sd LORA_PERF_RX2_MEASURED_PER;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_EU8;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_05_CK;

	[FixedAddressValueType]
	internal static YesNoMaybe drj;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_PING_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_fcnt_mode;

	[FixedAddressValueType]
	internal static sg AS_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static int IDX_END_OF_RX1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_lora;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_08_CK;

	[FixedAddressValueType]
	internal static sh LORA_PERF_PING_MEASURED_SENS;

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
	internal static bool CERTI_US_02_01_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static int gProtPerfTestClass;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_fcnt_mode;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_06_CK;

	[FixedAddressValueType]
	internal static int gSkCerti_NodeIndex;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_01_CK;

	[FixedAddressValueType]
	internal static si PERF_TEST_EU_ED_DR_STR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_rf_pow;

	[FixedAddressValueType]
	internal static int gGwPERTestingPkt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_max_cnt_n;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_edt_cert_item_none;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_act_status;

	[FixedAddressValueType]
	internal static int gSubIpValid;

	[FixedAddressValueType]
	internal static sj RF_DATA;

	[FixedAddressValueType]
	internal static int gMfgMsgRead_Busy_Flag;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_PACKET;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_tx_psize;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_09_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_5_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX1_NUM_PACKET;

	/// <summary>
	/// gRWC5020_IsConnected, Rwc2020ConStat, gConnectStat and gLanOpen are independent fields.
	/// Updating one leaves the others as they were.
	/// </summary>
	[FixedAddressValueType]
	internal static int gRWC5020_IsConnected;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_02_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_mac_format;

	[FixedAddressValueType]
	internal static sk CERTI_US_TEST_ITEM;

	[FixedAddressValueType]
	internal static sl YP_DAT;

	[FixedAddressValueType]
	internal static decimal gProtMacRspBat;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_fcnt;

	[FixedAddressValueType]
	internal static sm CERTI_AS_TEST_ITEM;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_op_skt;

	[FixedAddressValueType]
	internal static sn PERF_TEST_ITEM_TITLE_CLB_BACK;

	[FixedAddressValueType]
	internal static int gShowPeriodicDutRsp;

	[FixedAddressValueType]
	internal static bool CERTI_EU_11_02_CK;

	[FixedAddressValueType]
	internal static double gMax;

	[FixedAddressValueType]
	internal static int gXPos;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_01_CK;

	[FixedAddressValueType]
	internal static int gSkCertiSelCnt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_num_to;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_02_CK;

	[FixedAddressValueType]
	internal static so SK_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static int gPerfTestingImemCnt;

	[FixedAddressValueType]
	internal static bool CERTI_US_12_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_certi_item;

	/// <summary>
	/// Starts at 0.0. log10 of that is negative infinity, which then spreads through any dB sum.
	/// </summary>
	[FixedAddressValueType]
	internal static double gRssiAvgLin;

	[FixedAddressValueType]
	internal static int gTtCertiSelCnt;

	[FixedAddressValueType]
	internal static sp SKT_CERTI_18_PACKET_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_02_CK;

	[FixedAddressValueType]
	internal static int gProtGwUlPeriod;

	[FixedAddressValueType]
	internal static bool CERTI_KR_03_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_14_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_2_CK;

	[FixedAddressValueType]
	internal static sq LORA_GWT_MACS;

	[FixedAddressValueType]
	internal static sr RWC5020_RMT_CMD_FOR_PC;

	[FixedAddressValueType]
	internal static ss IN_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static int gGwRssiTestedPkt;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_18_3_CK;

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
	internal static int US_CERTI_07_01_RX1_DR_OFS;

	[FixedAddressValueType]
	internal static st LORA_PERF_GW_MEASURING_PER_POW;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_POW_KR;

	[FixedAddressValueType]
	internal static int gUsCerti_Title_idx;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_dut_type;

	[FixedAddressValueType]
	internal static su CERTI_EU_TEST_ITEM;

	[FixedAddressValueType]
	internal static sv LORA_PERF_GW_MEASURED_PER;

	[FixedAddressValueType]
	internal static int gPerfPerTestItemIdx;

	[FixedAddressValueType]
	internal static ushort gChMask_US_4;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_limit_exp;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_edt_cert_status;

	[FixedAddressValueType]
	internal static sw LORA_PERF_GW_POW_START;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_MEASURED_POW_MX;

	[FixedAddressValueType]
	internal static int gAuChGrpA;

	[FixedAddressValueType]
	internal static bool CERTI_EU_02_02_CK;

	[FixedAddressValueType]
	internal static int gMfgCr;

	[FixedAddressValueType]
	internal static bool CERTI_KR_08_01_CK;

	[FixedAddressValueType]
	internal static sx CERTI_IN_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static sy US_CH_GROUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_prot_fpending;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_2_CK;

	[FixedAddressValueType]
	internal static sz PERF_TEST_CN_GW_DR_STR;

	[FixedAddressValueType]
	internal static ta key_err_str;

	[FixedAddressValueType]
	internal static bool gTimerPlayFlag;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_adr_tx_pow;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask2;

	[FixedAddressValueType]
	internal static bool CERTI_EU_01_01_CK;

	[FixedAddressValueType]
	internal static tb HDD_SERIAL_PELTAVO_TEST4;

	[FixedAddressValueType]
	internal static YesNoMaybe duu;

	[FixedAddressValueType]
	internal static td IN_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static double EU_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_01_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_04_CK;

	[FixedAddressValueType]
	internal static int gAsOp;

	[FixedAddressValueType]
	internal static double US_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static te CERTI_KR_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_IN_15_02_CK;

	[FixedAddressValueType]
	internal static int gProtAdrOnOff;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_15_01_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_TARGET_PER;

	[FixedAddressValueType]
	internal static tf gSubIpAddr;

	[FixedAddressValueType]
	internal static double EU_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static bool CERTI_AS_02_02_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_bw;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_link_msg_clr;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_class_b;

	[FixedAddressValueType]
	internal static tg GW_RSSI_TESTED_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_03_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_CRI_MIN;

	[FixedAddressValueType]
	internal static int gGwAutoSelIndx;

	[FixedAddressValueType]
	internal static int gSKT_tm_val;

	[FixedAddressValueType]
	internal static th LORA_PERF_GW_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static int gJumpedFromEuCerti;

	[FixedAddressValueType]
	internal static ti LORA_PERF_DUT_RX2_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static bool CERTI_EU_13_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_au_915;

	[FixedAddressValueType]
	internal static double IN_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static int gSkCerti_Title_idx;

	[FixedAddressValueType]
	internal static bool CERTI_KR_07_01_CK;

	[FixedAddressValueType]
	internal static tj SKT_CERTI_17_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_status;

	[FixedAddressValueType]
	internal static int gMfgAckFlag;

	[FixedAddressValueType]
	internal static tk Lora_lic_val;

	[FixedAddressValueType]
	internal static tl LORA_PERF_RX2_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static int gChangingRegionMask;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx1_dr_ofs;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_06_CK;

	[FixedAddressValueType]
	internal static int gForEndIdx;

	/// <summary>
	/// A short holds -32768 to 32767. Casting the int 40000 gives -25536.
	/// </summary>
	[FixedAddressValueType]
	internal static short gwidth;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_skt;

	[FixedAddressValueType]
	internal static tn ex_sh_data;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_06_CK;

	[FixedAddressValueType]
	internal static tp US_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_06_1_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_freq_idx;

	[FixedAddressValueType]
	internal static int gDrawXzDefault;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_num_packet;

	[FixedAddressValueType]
	internal static tq EU_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static int gBusyLBT;

	[FixedAddressValueType]
	internal static int gTestWoEquip;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_certi_verdict;

	[FixedAddressValueType]
	internal static double gNumThetaStep;

	[FixedAddressValueType]
	internal static int gCircleGrid;

	[FixedAddressValueType]
	internal static bool CERTI_AS_09_01_CK;

	[FixedAddressValueType]
	internal static tr PERF_ITEM_TEST_RX2_TIME_ED;

	[FixedAddressValueType]
	internal static int gAsCerti_NodeLevel;

	[FixedAddressValueType]
	internal static ts LORA_PERF_TEST_DONE_FLAG;

	[FixedAddressValueType]
	internal static ushort gChMask_AU_1;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_rejoin_type;

	[FixedAddressValueType]
	internal static tt PERF_TEST_RESULT;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr5;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_02_CK;

	[FixedAddressValueType]
	internal static decimal gProtBeaconTo;

	[FixedAddressValueType]
	internal static bool gLanOpen;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_04_CK;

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
	internal static bool CERTI_US_06_01_CK;

	[FixedAddressValueType]
	internal static int US_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_05_CK;

	[FixedAddressValueType]
	internal static decimal gMfgFskDatarate;

	[FixedAddressValueType]
	internal static int US_CERTI_02_04_RCV_DELAY;

	[FixedAddressValueType]
	internal static int gSktCerti_NodeLevel;

	[FixedAddressValueType]
	internal static bool CERTI_AS_17_04_CK;

	[FixedAddressValueType]
	internal static tv EU433_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_item;

	[FixedAddressValueType]
	internal static bool CERTI_AL_04_01_CK;

	[FixedAddressValueType]
	internal static tw EU_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static int gPERF_POW_ED_TARGET_MASK_VAL_2;

	[FixedAddressValueType]
	internal static int gDrawXyDefault;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_15_CK;

	[FixedAddressValueType]
	internal static int gPERF_EMU_ITR;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_10_1_CK;

	[FixedAddressValueType]
	internal static int x_dir;

	[FixedAddressValueType]
	internal static int gSetMacCmd_3_Flag;

	[FixedAddressValueType]
	internal static int gInCertiTestingCnt;

	[FixedAddressValueType]
	internal static double EU_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_POW_BACKUP;

	[FixedAddressValueType]
	internal static tx HDD_SERIAL_PELTAVO_TEST7;

	[FixedAddressValueType]
	internal static ty AL_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static tz LORA_PERF_MEASURED_POW_CH_MX;

	[FixedAddressValueType]
	internal static ua RWC5020_USAGE_2_NST_LORA;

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
	internal static bool CERTI_IN_12_10_CK;

	[FixedAddressValueType]
	internal static ub AS_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static bool CERTI_IN_11_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_13_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_10_04_CK;

	[FixedAddressValueType]
	internal static int gChangingMainMenuFlag;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_03_CK;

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
	internal static uc PERF_TEST_EU_GW_DR_STR;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_tx_pow;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_pow_ch;

	[FixedAddressValueType]
	internal static int gLinkMsgCnt;

	[FixedAddressValueType]
	internal static int gProgRunningFlag;

	[FixedAddressValueType]
	internal static bool CERTI_AL_01_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_4_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_01_01_CK;

	[FixedAddressValueType]
	internal static decimal gProtRfTimeOff;

	[FixedAddressValueType]
	internal static int LORA_PERF_PING_NUM_POW;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_05_CK;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_MEASURING_PER_IDX;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_06_CK;

	[FixedAddressValueType]
	internal static ushort gChMask_CN_3;

	[FixedAddressValueType]
	internal static int gTtCertiTestingCnt;

	[FixedAddressValueType]
	internal static decimal gMfgPerCri;

	[FixedAddressValueType]
	internal static int gDisplay_Perf_Table;

	[FixedAddressValueType]
	internal static float gFadeCnt;

	/// <summary>
	/// Starts false; nothing in this class sets it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool gLoaded;

	[FixedAddressValueType]
	internal static short g_sy;

	[FixedAddressValueType]
	internal static _run_mode_t gRunStat;

	[FixedAddressValueType]
	internal static AccessType dza;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_14_1_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_TARGET_PER;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_2_TARGET_PER;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_max_duty_cycle;

	[FixedAddressValueType]
	internal static ue CW_INF_COND_DFT;

	[FixedAddressValueType]
	internal static int gEthErrCnt;

	[FixedAddressValueType]
	internal static int gSkCertiTestingCnt;

	[FixedAddressValueType]
	internal static decimal gProtBeaconLat;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_beacon_freq;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_08_CK;

	[FixedAddressValueType]
	internal static decimal gProtGwMin;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_05_CK;

	[FixedAddressValueType]
	internal static int gIN_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static double LORA_PERF_DUT_PING_POW_STEP;

	[FixedAddressValueType]
	internal static int gMfgSf;

	[FixedAddressValueType]
	internal static float gCH_VERI_FREQ_EU8;

	[FixedAddressValueType]
	internal static uf LORA_PERF_ED_RX2_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static int gDisp_thread_flag;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_07_CK;

	[FixedAddressValueType]
	internal static ug LORA_PERF_DUT_PING_POW_START;

	[FixedAddressValueType]
	internal static int gEuCertiSelCnt;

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
	internal static uh LORA_PERF_PING_MEASURING_PER_POW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_move_scr_link;

	[FixedAddressValueType]
	internal static bool CERTI_AS_18_02_CK;

	[FixedAddressValueType]
	internal static int gDelDutFlag;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_05_CK;

	[FixedAddressValueType]
	internal static int gRU_CH_MASK;

	[FixedAddressValueType]
	internal static int gSizeChanging;

	[FixedAddressValueType]
	internal static ui LORA_PERF_DUT_PING_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static uj RU_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static int gAlCertiTestingCnt;

	[FixedAddressValueType]
	internal static bool CERTI_KR_05_02_CK;

	[FixedAddressValueType]
	internal static uk lora_dut_ref_cmd;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_fport;

	[FixedAddressValueType]
	internal static double US_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static int gPerfTestReportSel;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_STEP;

	[FixedAddressValueType]
	internal static ul LORA_PERF_GW_2_POW_START;

	[FixedAddressValueType]
	internal static um LORA_PERF_RX1_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_08_CK;

	[FixedAddressValueType]
	internal static int gEuCerti_NodeIndex;

	[FixedAddressValueType]
	internal static int gKrCerti_Title_idx;

	[FixedAddressValueType]
	internal static un CERTI_AS_TEST_RESULT;

	[FixedAddressValueType]
	internal static uo LORA_PERF_DUT_RX1_POW_START;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask0;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_user;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_15_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_link_cw_freq;

	[FixedAddressValueType]
	internal static up GW_PER_TESTED_VAL;

	[FixedAddressValueType]
	internal static int gNumRfTheta;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_certi_status;

	[FixedAddressValueType]
	internal static int gGwFofsTestingPkt;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_FRQ_IDX_BACKUP;

	[FixedAddressValueType]
	internal static ur AS_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static decimal gProtBeaconLon;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_adr_pow;

	/// <summary>
	/// Stored as a double, so 1.10 and 1.1 are the same value, and 1.9 compares greater than 1.10.
	/// Equality tests can also fail on values that print alike.
	/// </summary>
	[FixedAddressValueType]
	internal static double AppVer;

	[FixedAddressValueType]
	internal static us GW_SENS_TESTING_VAL;

	[FixedAddressValueType]
	internal static int gGwSENSTestedPlSize;

	[FixedAddressValueType]
	internal static int Form_running_flag;

	[FixedAddressValueType]
	internal static int gAlCerti_NodeLevel;

	[FixedAddressValueType]
	internal static int gDemoPrjFlag;

	[FixedAddressValueType]
	internal static YesNoMaybe ebw;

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
	internal static ut PERF_TEST_AU_GW_DR_STR;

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
	internal static double gRssiMinLin;

	[FixedAddressValueType]
	internal static uu CERTI_AS_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_cf;

	[FixedAddressValueType]
	internal static uv PERF_TEST_GW_ITEM_OLD;

	[FixedAddressValueType]
	internal static bool CERTI_EU_14_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_01_CK;

	[FixedAddressValueType]
	internal static uw gGwRsp;

	[FixedAddressValueType]
	internal static int gInTestDoneTime;

	[FixedAddressValueType]
	internal static ux CN_CH_GROUP_CLAA_C;

	/// <summary>
	/// Subtracting past zero wraps, so 0u - 1 is 4294967295 in unchecked code.
	/// </summary>
	[FixedAddressValueType]
	internal static uint gDownPercent;

	[FixedAddressValueType]
	internal static uy CERTI_US_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_03_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_POW_STEP_BACKUP;

	[FixedAddressValueType]
	internal static decimal gProtRfPathloss;

	[FixedAddressValueType]
	internal static double IN_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static uz PERF_TEST_KR_GW_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_14_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_5_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_pow_ucri;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_14_CK;

	[FixedAddressValueType]
	internal static ve ZP_DAT;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_20_6_CK;

	[FixedAddressValueType]
	internal static int gEuCerti_Title_idx;

	[FixedAddressValueType]
	internal static int gTargetMask_ck_en;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_rx1_dr_offset;

	[FixedAddressValueType]
	internal static vf eds;

	[FixedAddressValueType]
	internal static bool CERTI_AS_12_03_CK;

	[FixedAddressValueType]
	internal static vg PERF_TEST_KR_ED_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_03_CK;

	[FixedAddressValueType]
	internal static vh SKT_CERTI_17_PACKET_NUM;

	[FixedAddressValueType]
	internal static vi CERTI_TT_TEST_RESULT;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX2_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_per;

	[FixedAddressValueType]
	internal static bool CERTI_US_04_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_19_5_CK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_13_01_CK;

	[FixedAddressValueType]
	internal static vj LORA_PERF_DUT_RX2_FREQ;

	[FixedAddressValueType]
	internal static int gProtGwUlDr;

	[FixedAddressValueType]
	internal static int gAlCertiSelCnt;

	[FixedAddressValueType]
	internal static bool CERTI_IN_15_01_CK;

	[FixedAddressValueType]
	internal static int gPnLarge_isThere;

	[FixedAddressValueType]
	internal static bool CERTI_AL_02_01_CK;

	[FixedAddressValueType]
	internal static int gStop_resizing;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_17_1_CK;

	[FixedAddressValueType]
	internal static vk LORA_PERF_MEASURED_POW_CH_MN;

	[FixedAddressValueType]
	internal static decimal gMfgFreq;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_03_CK;

	[FixedAddressValueType]
	internal static double KR_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static int gProtEuiYes;

	[FixedAddressValueType]
	internal static vl LORA_CERT_TEST_DONE_FLAG;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_us;

	[FixedAddressValueType]
	internal static int gGwFofsTestedPkt;

	[FixedAddressValueType]
	internal static int gPrevFormSizeX;

	[FixedAddressValueType]
	internal static bool gCK_GW_SENS_FREQ2;

	[FixedAddressValueType]
	internal static decimal gProtBeaconFreq;

	[FixedAddressValueType]
	internal static double gScrFlag;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_04_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_publ;

	[FixedAddressValueType]
	internal static bool CERTI_TT_04_01_CK;

	[FixedAddressValueType]
	internal static bool gToggleBlink;

	[FixedAddressValueType]
	internal static vm PERF_ITEM_TESTED_RX2_TIME_ED;

	[FixedAddressValueType]
	internal static bool CERTI_IN_07_01_CK;

	[FixedAddressValueType]
	internal static vn SKT_CERTI_18_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static bool Rwc2020ConStat;

	[FixedAddressValueType]
	internal static bool CERTI_EU_08_01_CK;

	[FixedAddressValueType]
	internal static vo SKT_CERTI_18_TARGET_PER;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_04_CK;

	[FixedAddressValueType]
	internal static int gProtBeaconDr;

	[FixedAddressValueType]
	internal static int gGwPERTestingPlSize;

	[FixedAddressValueType]
	internal static vp CERTI_TT_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_step_pow;

	[FixedAddressValueType]
	internal static int IN_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_14_CK;

	[FixedAddressValueType]
	internal static int gClaaGrpModeD;

	[FixedAddressValueType]
	internal static double KR_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static vq US_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_mac_field;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_nst_mfg_mode;

	[FixedAddressValueType]
	internal static int gKrCertiSelCnt;

	[FixedAddressValueType]
	internal static vr PERF_ITEM_TESTED_TIME_GW;

	[FixedAddressValueType]
	internal static int gMfgNetwork;

	[FixedAddressValueType]
	internal static int gAS_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static int g_face_image_cnt;

	[FixedAddressValueType]
	internal static vs EU_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_region_us_915;

	[FixedAddressValueType]
	internal static decimal gProtGwSec;

	[FixedAddressValueType]
	internal static vt CN_CH_GROUP_CLAA_E;

	[FixedAddressValueType]
	internal static vu dut_cmd_name;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_remote_unlock;

	[FixedAddressValueType]
	internal static bool CERTI_KR_12_03_CK;

	[FixedAddressValueType]
	internal static vv CN_CH_GROUP_MODE_CLAA;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_07_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_payload;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_11_CK;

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
	internal static int gGwTxpowTestingPkt;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_pow_all_max;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_05_CK;

	[FixedAddressValueType]
	internal static short g_sx;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_05_01_CK;

	[FixedAddressValueType]
	internal static int gInCerti_Sub_idx;

	[FixedAddressValueType]
	internal static int gGwTxpowTestedPkt;

	[FixedAddressValueType]
	internal static int LORA_PERF_GW_NUM_PACKET_BACKUP;

	[FixedAddressValueType]
	internal static vw LORA_PERF_GW_MEASURED_SENS;

	[FixedAddressValueType]
	internal static vx AS_DEFAULT_FREQ;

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
	internal static vy TT_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_KR_06_03_CK;

	[FixedAddressValueType]
	internal static vz PERF_ITEM_TESTED_POW_TIME_ED;

	[FixedAddressValueType]
	internal static wa PERF_TEST_ITEM_OLD;

	[FixedAddressValueType]
	internal static int gDutCmdEolType;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_ptype_1010_1010;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_23_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_03_CK;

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
	internal static bool CERTI_IN_15_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_08_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_edt_cert_item_tm_act;

	[FixedAddressValueType]
	internal static wb LORA_PERF_PING_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_01_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_echo_tm_len;

	[FixedAddressValueType]
	internal static int gMfgAdrFlag;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_03_CK;

	[FixedAddressValueType]
	internal static wc LORA_PERF_PING_SENS_CRITERIA_BACKUP;

	[FixedAddressValueType]
	internal static int LORA_PERF_RX1_NUM_POW_BACKUP;

	[FixedAddressValueType]
	internal static int gDemoUnit;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_class_c;

	[FixedAddressValueType]
	internal static int gGwCwTestingPlSize;

	[FixedAddressValueType]
	internal static wd CERTI_KR_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_period_ul_uncfm;

	[FixedAddressValueType]
	internal static decimal gMfgFcnt;

	[FixedAddressValueType]
	internal static bool CERTI_KR_15_03_CK;

	[FixedAddressValueType]
	internal static decimal gMfgPacketNum;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_03_CK;

	[FixedAddressValueType]
	internal static int gTARGET_CH_MASK_CK_PER_EU4;

	/// <summary>
	/// Point is a struct. Changing X on a copy read from this field leaves the field unchanged, so
	/// the whole Point must be assigned back.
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
	internal static double IN_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_SKT_07_1_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_03_CK;

	[FixedAddressValueType]
	internal static we LORA_PERF_POW_CH_CRI_MAX;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_dl_ch_freq;

	[FixedAddressValueType]
	internal static int gAlTestDoneTime;

	[FixedAddressValueType]
	internal static bool CERTI_AS_06_01_CK;

	[FixedAddressValueType]
	internal static bool gCK_GW_SENS_FREQ1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_sens_target_per;

	[FixedAddressValueType]
	internal static int gClaaGrpModeE;

	[FixedAddressValueType]
	internal static wf CW_INF_FREQ_CHECKED;

	[FixedAddressValueType]
	internal static int gCurrItemTimeEn;

	[FixedAddressValueType]
	internal static wg CW_INF_TESTING_VAL;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask4;

	[FixedAddressValueType]
	internal static wh KR_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static wi SKT_CERTI_18_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_AS_15_06_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_read_lic_edt;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_03_CK;

	[FixedAddressValueType]
	internal static wj GW_PER_TESTING_VAL;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_link_dl_dwell_time;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_12_CK;

	[FixedAddressValueType]
	internal static int gResizeRefW;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_certi_rx2_dr2;

	[FixedAddressValueType]
	internal static wk PERF_TEST_ITEM_TITLE_RX1_BACK;

	[FixedAddressValueType]
	internal static bool CERTI_TT_12_01_CK;

	[FixedAddressValueType]
	internal static decimal gProtRfChMask1;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_prot_priv;

	[FixedAddressValueType]
	internal static double gSnrMaxLin;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AS_10_04_CK;

	[FixedAddressValueType]
	internal static double LORA_PERF_PING_POW_STEP;

	[FixedAddressValueType]
	internal static int gProtDlSlot;

	[FixedAddressValueType]
	internal static int gEuCertiTestingCnt;

	[FixedAddressValueType]
	internal static wm LORA_PERF_ED_RX1_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_AS_04_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_14_06_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_04_02_CK;

	[FixedAddressValueType]
	internal static wn KR_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static wo US_UL_DR_STR;

	[FixedAddressValueType]
	internal static int gMfgPlType;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_08_CK;

	[FixedAddressValueType]
	internal static ws CERTI_EU_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_05_CK;

	[FixedAddressValueType]
	internal static wt Chamber_ref_cmd;

	[FixedAddressValueType]
	internal static bool CERTI_EU_07_02_CK;

	[FixedAddressValueType]
	internal static wu LORA_PERF_PING_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static int gNum_cw_inf_fofs;

	/// <summary>
	/// A static field, not a constant, so it reads 0.0 until assigned. Until then sin(_PI_ / 2)
	/// gives 0 instead of 1.
	/// </summary>
	[FixedAddressValueType]
	internal static double _PI_;

	[FixedAddressValueType]
	internal static wv LORA_PERF_RX1_MEASURED_PER;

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
	internal static wx GW_FOFS_TESTED_VAL;

	[FixedAddressValueType]
	internal static decimal gProtRxDly;

	[FixedAddressValueType]
	internal static int gUpdatePerfTestResultFlag;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_08_01_CK;

	[FixedAddressValueType]
	internal static int gLbtTimeElapsed;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_exec_sens_run;

	[FixedAddressValueType]
	internal static decimal gMfgTxIntv;

	[FixedAddressValueType]
	internal static wy AL_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static wz remote_buff;

	[FixedAddressValueType]
	internal static decimal gMfgto;

	[FixedAddressValueType]
	internal static xa TT_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static int gEU4_MAX_CH_MASK;

	[FixedAddressValueType]
	internal static int gKoreaOp;

	[FixedAddressValueType]
	internal static decimal gProtRfFreqOff;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_MEASURED_POW_AV;

	[FixedAddressValueType]
	internal static xb LORA_PERF_RX2_MEASURED_SENS;

	[FixedAddressValueType]
	internal static int gProtOp;

	[FixedAddressValueType]
	internal static xc CW_INF_TESTED_VAL;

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

	[FixedAddressValueType]
	internal static int gClaaMode;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_03_CK;

	[FixedAddressValueType]
	internal static unsafe sbyte* lora_conf_nst_mfg_sf;

	[FixedAddressValueType]
	internal static double LORA_PERF_GW_POW_CRI_MAX;

	[FixedAddressValueType]
	internal static int gMfgSigMode;

	[FixedAddressValueType]
	internal static double LORA_PERF_RX1_POW_STEP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_13_01_CK;

	[FixedAddressValueType]
	internal static xd SENS_SF_CHECKED;

	[FixedAddressValueType]
	internal static xe GW_SENS_TESTED_VAL;

	[FixedAddressValueType]
	internal static decimal gMfgPahtloss;

	/// <summary>
	/// gChMask_CN_0 to gChMask_CN_5 are six 16-bit words, 96 mask bits in all.
	/// </summary>
	[FixedAddressValueType]
	internal static ushort gChMask_CN_0;

	[FixedAddressValueType]
	internal static decimal gProtGwUlPlSize;

	[FixedAddressValueType]
	internal static double gRadius;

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
	internal static AccessType exz;

	[FixedAddressValueType]
	internal static double eyb;

	[FixedAddressValueType]
	internal static AccessType eyc;

	[FixedAddressValueType]
	internal static AccessType eye;

	[FixedAddressValueType]
	internal static YesNoMaybe eyg;

	[FixedAddressValueType]
	internal static YesNoMaybe eyk;

	[FixedAddressValueType]
	internal static AccessType eyl;

	[FixedAddressValueType]
	internal static YesNoMaybe eym;

	[FixedAddressValueType]
	internal static int eyq;

	/// <summary>
	/// Releases the CRT lock numbered p0. Every _lock must be matched by an _unlock of the same
	/// number on the same thread. The ReliabilityContract lets the call sit in a constrained region
	/// such as a finally block, so the release runs even during thread abort. Cdecl must match the
	/// export; a mismatched calling convention corrupts the stack on x86.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_unlock")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _unlock(int _File);

	/// <summary>
	/// Blocks until the CRT lock numbered p0 is free. Taking the same lock again on the same thread
	/// before _unlock, or taking two locks in opposite orders on two threads, can deadlock.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_lock")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _lock(int _File);

	/// <summary>
	/// Drops one reference to the handle from CreateActCtxW. The handle must not be activated after
	/// its last reference is released.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="ReleaseActCtx", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseActCtx(void* p0);

	/// <summary>
	/// p1 is the cookie from ActivateActCtx, and deactivation has to run on the same thread in
	/// reverse order of activation. With p0 = 0, deactivating out of order raises an error. Flag 1
	/// forces early deactivation of the contexts above it.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="DeactivateActCtx", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DeactivateActCtx(uint p0, uint p1);

	/// <summary>
	/// Counts in CLOCKS_PER_SEC units, 1000 for this runtime, and returns -1 when no time is
	/// available. As an int it turns negative after 2^31 ms, about 24.8 days.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="clock", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int clock();

	/// <summary>
	/// p1 receives the cookie that DeactivateActCtx needs. Returns nonzero on success. The context
	/// applies only to the calling thread.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="ActivateActCtx", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ActivateActCtx(void* p0, uint* p1);

	/// <summary>
	/// A failure returns INVALID_HANDLE_VALUE, which is -1 as a pointer, not null, so a null check
	/// does not catch it. Each handle that succeeds must be released once with ReleaseActCtx.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="CreateActCtxW", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* CreateActCtxW(tagACTCTXW* p0);

	/// <summary>
	/// A null p0 gives the handle of the running executable. The module must already be loaded, and
	/// the reference count is not raised, so the handle must never be passed to FreeLibrary. A
	/// missing module returns null.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetModuleHandleW", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

	/// <summary>
	/// hac has two overloads bound to two different decorated exports. Passing an inner Exception
	/// selects this one, and passing only the message selects the next. The entry point must match
	/// the decorated export exactly.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@P$AAVException@3@@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void hac(string p0, Exception p1);

	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void hac(string p0);

	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?DoDllLanguageSupportValidation@<CrtImplementationDetails>@@YAXXZ", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void had();

	/// <summary>
	/// The entry point is a decorated C++ name and must match the msvcm90.dll export character for
	/// character.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVException@System@@0@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void hae(Exception p0, Exception p1);

	/// <summary>
	/// Bound to a decorated export of msvcm90.dll. The EventHandler passed in is a managed
	/// delegate, so it must stay reachable as long as native code may invoke it.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?RegisterModuleUninitializer@<CrtImplementationDetails>@@YAXP$AAVEventHandler@System@@@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void haf(EventHandler p0);

	/// <summary>
	/// The result is meaningful only to _decode_pointer in this process. Storing an encoded pointer
	/// and calling through it without decoding jumps to a scrambled address.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_encode_pointer", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	/// <summary>
	/// Reverses _encode_pointer. Passing a value that was never encoded returns a scrambled
	/// pointer.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_decode_pointer", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	/// <summary>
	/// Encoding null does not give null. A stored encoded pointer that means "none" has to be
	/// compared with this value, not with null.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_encoded_null", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Returns an adjusted pointer and leaves p0 itself untouched, so callers must use the return
	/// value.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="__AdjustPointer", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* __AdjustPointer(void* p0, PMD* p1);

	/// <summary>
	/// Treat as not returning. Nothing placed after this call should be relied on.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?_inconsistency@@YAXXZ", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _inconsistency();

	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_IsExceptionObjectToBeDestroyed", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _IsExceptionObjectToBeDestroyed(void* p0);

	/// <summary>
	/// Does not return. It ends the process unless a terminate handler intervenes, so no code after
	/// the call runs.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?terminate@@YAXXZ", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?_ValidateRead@@YAHPBXI@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _ValidateRead(void* p0, uint p1);

	/// <summary>
	/// The pointer refers to data of the calling thread only. Passing it to another thread reads
	/// the wrong thread's state.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_getptd", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _tiddata* _getptd();

	/// <summary>
	/// Links p0 into a per-thread list. It must be unlinked with _FindAndUnlinkFrame on the same
	/// thread before the storage behind p0 goes out of scope.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_CreateFrameInfo", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern FrameInfo* _CreateFrameInfo(FrameInfo* p0, void* p1);

	/// <summary>
	/// Only the sign of the result is defined. Callers must test &lt; 0, == 0 or &gt; 0, not -1 or
	/// 1. Both arguments must be non-null and zero-terminated, and bytes are compared up to the
	/// first terminator.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strcmp", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?_ValidateWrite@@YAHPAXI@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _ValidateWrite(void* p0, uint p1);

	/// <summary>
	/// Must run on the thread that created p0, and only for a frame created by _CreateFrameInfo.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_FindAndUnlinkFrame", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _FindAndUnlinkFrame(FrameInfo* p0);

	/// <summary>
	/// Copies correctly even when the ranges overlap, as if through a temporary buffer. Returns p0.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="memmove", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="__FrameUnwindFilter", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Releases memory from operator new of this same runtime. A null p0 is ignored.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="??3@YAXPAX@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	/// <summary>
	/// p1 is the full size of the destination in bytes, terminator included, so copying "ABC" needs
	/// p1 &gt;= 4. When p1 is too small, the destination is set to an empty string, the
	/// invalid-parameter handler runs and ERANGE (34) is returned. The default handler ends the
	/// process.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strcpy_s", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="__unDNameHelper", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* __unDNameHelper(sbyte* p0, sbyte* p1, int p2, ushort p3);

	/// <summary>
	/// The length excludes the terminator, so a copy needs strlen + 1 bytes. A pointer without a
	/// terminator makes the scan run past the buffer.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strlen", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	/// <summary>
	/// Memory comes from the MSVCR90 heap and starts uninitialized. It must be released with the
	/// free below, not with Marshal.FreeHGlobal or another runtime's free. A failure returns null.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="malloc", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* malloc(uint p0);

	/// <summary>
	/// A null p0 is ignored. Freeing the same block twice, or a block not from this runtime's
	/// malloc, corrupts the heap.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="free", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* p0);

	/// <summary>
	/// Does not return and ends the process. p0 to p2 may be null.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_invoke_watson", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, uint p4);

	/// <summary>
	/// Returns nonzero on success. The handle is invalid afterwards, so it must be removed from any
	/// array later passed to WSAWaitForMultipleEvents.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSACloseEvent", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WSACloseEvent(void* p0);

	/// <summary>
	/// The returned text lives in a buffer owned by Winsock. The next inet_ntoa on the same thread
	/// reuses that buffer, so copy the string out before calling again, and never free it.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#12", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* inet_ntoa(in_addr p0);

	/// <summary>
	/// Bound by export number rather than by name, so the C# name is only a label and the number
	/// must match WS2_32.dll. p0 packs the requested version, major in the low byte and minor in
	/// the high byte, so 2.2 is 0x0202. The error code comes back as the return value, not through
	/// WSAGetLastError. Each successful call must be matched by exactly one WSACleanup.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#115", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WSAStartup(ushort p0, WSAData* p1);

	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#11", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint inet_addr(sbyte* p0);

	/// <summary>
	/// Read this straight after the failing Winsock call and on the same thread. Any later Winsock
	/// call on that thread may overwrite the value.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#111", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WSAGetLastError();

	/// <summary>
	/// Converts host order to network order, which on little-endian Windows swaps the two bytes.
	/// Port 8080 (0x1F90) becomes 0x901F (36895). Applying it twice gives back the original, so a
	/// port must pass through it exactly once.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#9", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ushort htons(ushort p0);

	/// <summary>
	/// Each call lowers the count raised by WSAStartup. When the count reaches zero, sockets still
	/// open are reset and pending overlapped operations end. Threads still using sockets must
	/// therefore finish before the last balancing call.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#116", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WSACleanup();

	/// <summary>
	/// p2 must be the byte size of the structure p1 points to, which is 16 for an IPv4 sockaddr_in.
	/// The call returns 0 on success and SOCKET_ERROR (-1) on failure. A port already held by
	/// another socket fails with WSAEADDRINUSE.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#2", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int bind(uint p0, sockaddr* p1, int p2);

	/// <summary>
	/// p1 must be the same _OVERLAPPED that started the operation. p2 receives the bytes
	/// transferred and p4 receives the completion flags. With p3 zero, an operation that has not
	/// finished returns 0 and WSAGetLastError reports 996 (WSA_IO_INCOMPLETE). With p3 nonzero, the
	/// call blocks until the operation completes.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSAGetOverlappedResult", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WSAGetOverlappedResult(uint p0, _OVERLAPPED* p1, uint* p2, int p3, uint* p4);

	/// <summary>
	/// The new event is manual-reset and starts unsignaled. Once signaled it stays signaled until
	/// it is reset, so every later wait on it returns at once. A failure returns null
	/// (WSA_INVALID_EVENT). Release it with WSACloseEvent.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSACreateEvent", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* WSACreateEvent();

	/// <summary>
	/// Returns null on failure, with the reason in WSAGetLastError. The hostent belongs to Winsock
	/// and is overwritten by the next call of this kind on the same thread. The call only works
	/// after a successful WSAStartup.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#52", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern hostent* gethostbyname(sbyte* p0);

	/// <summary>
	/// Returns 1 on success and 0 when p1 is not a valid address for family p0. It returns -1, with
	/// WSAGetLastError set, when the family is not supported. p2 must hold at least 4 bytes for
	/// IPv4 and 16 for IPv6.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="inet_pton", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int inet_pton(int p0, sbyte* p1, void* p2);

	/// <summary>
	/// p0 is the address family, p1 the socket type and p2 the protocol. p3 may be null, and p4 is
	/// the group, normally 0. p5 needs WSA_FLAG_OVERLAPPED (0x01) for the socket to accept
	/// overlapped calls with events. A failure returns INVALID_SOCKET, which in this uint is
	/// 0xFFFFFFFF, and WSAGetLastError gives the reason.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSASocketA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WSASocketA(int p0, int p1, int p2, _WSAPROTOCOL_INFOA* p3, uint p4, uint p5);

	/// <summary>
	/// Waits on p0 handles from the array p1; p0 may not exceed 64 (WSA_MAXIMUM_WAIT_EVENTS). p2
	/// nonzero waits for all of them. p3 is a timeout in milliseconds, and 0xFFFFFFFF waits
	/// forever. p4 nonzero makes the wait alertable. The return value is the index of the signaled
	/// event, counted from WSA_WAIT_EVENT_0 (0). A return of 2 therefore means p1[2] fired. When p2
	/// is zero and several events are signaled, the lowest index is reported. A timeout returns 258
	/// (WSA_WAIT_TIMEOUT) and a failure returns 0xFFFFFFFF.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSAWaitForMultipleEvents", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WSAWaitForMultipleEvents(uint p0, void** p1, int p2, uint p3, int p4);

	/// <summary>
	/// Returns 0 for a read-only file (ERROR_ACCESS_DENIED). Clearing the attribute with
	/// SetFileAttributesA first lets the delete go through.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="DeleteFileA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteFileA(sbyte* p0);

	/// <summary>
	/// The argument is in radians, so 90 degrees is _PI_ / 2, about 1.5708. Precision drops for
	/// very large arguments.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sin", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sin(double p0);

	/// <summary>
	/// Returns the magnitude, so fabs(-3.5) is 3.5. A NaN argument stays NaN.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="fabs", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double fabs(double p0);

	/// <summary>
	/// Returns nonzero on success. Closing a handle twice can close an unrelated handle that has
	/// since received the same value.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="CloseHandle", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseHandle(void* p0);

	/// <summary>
	/// The ANSI form of GetModuleHandleW, with the same rules: no reference is taken, and an
	/// unloaded module gives null.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetModuleHandleA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern HINSTANCE__* GetModuleHandleA(sbyte* p0);

	/// <summary>
	/// p0 is a CRT file descriptor, not a Win32 handle. The return value is the number of bytes
	/// written, which can be less than p2, or -1 on error.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_write", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int write(int p0, void* p1, uint p2);

	/// <summary>
	/// log10(0) is negative infinity and a negative argument gives NaN. A ratio of 0.001 gives 10 *
	/// log10(0.001) = -30.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="log10", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double log10(double p0);

	/// <summary>
	/// p1 replaces every settable attribute at once. FILE_ATTRIBUTE_NORMAL (0x80) is valid only on
	/// its own, and it clears read-only. Returns nonzero on success.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="SetFileAttributesA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetFileAttributesA(sbyte* p0, uint p1);

	/// <summary>
	/// Fails while the object is still selected into a device context. The handle is invalid after
	/// a successful call.
	/// </summary>
	[DllImport("GDI32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="DeleteObject", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int DeleteObject(void* p0);

	/// <summary>
	/// Only the low byte of p1 is written, so memset(p, 0x1234, 4) fills four bytes with 0x34.
	/// Returns p0.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="memset", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* p0, int p1, uint p2);

	/// <summary>
	/// p1 nonzero makes a manual-reset event, and p2 nonzero starts it signaled. p3 null makes the
	/// event unnamed. If the name is already in use, the existing event is returned,
	/// ERROR_ALREADY_EXISTS is set, and p1 and p2 are ignored. Release it with CloseHandle.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="CreateEventA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);

	/// <summary>
	/// p0 is in milliseconds. 0 gives up the rest of the time slice, and 0xFFFFFFFF never returns.
	/// On the UI thread the window stops painting and answering for the whole wait.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="Sleep", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	/// <summary>
	/// Wraps every 2^32 ms, about 49.7 days. Elapsed time must use unsigned subtraction: start
	/// 0xFFFFFF00 and now 0x00000100 give 0x200, which is 512 ms. Resolution is usually 10 to 16
	/// ms.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetTickCount", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetTickCount();

	/// <summary>
	/// Reverses a log10 conversion: pow(10, -30 / 10.0) is 0.001. A zero base with a negative
	/// exponent gives infinity. A negative base with a non-integer exponent gives NaN.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="pow", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double pow(double p0, double p1);

	/// <summary>
	/// Returns 0 on success and -1 on error. The descriptor number may be reused by the next open,
	/// so it must not be used again after this call.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_close", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int close(int p0);

	/// <summary>
	/// p2 selects the kind of image: 0 bitmap, 1 icon, 2 cursor. With LR_LOADFROMFILE (0x10) in p5
	/// and a null p0, p1 is read as a file path. A bitmap is released with DeleteObject, an icon
	/// with DestroyIcon. A failure returns null.
	/// </summary>
	[DllImport("USER32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="LoadImageA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* LoadImageA(HINSTANCE__* p0, sbyte* p1, uint p2, int p3, int p4, uint p5);

	/// <summary>
	/// The argument is in radians, like sin.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="cos", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double cos(double p0);

	/// <summary>
	/// A negative argument gives NaN rather than an exception, so the NaN spreads silently through
	/// later arithmetic.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sqrt", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sqrt(double p0);

	/// <summary>
	/// Source and destination must not overlap; overlapping copies go through memmove. Returns p0.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="memcpy", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// Each output buffer (p1, p3, p5, p7) is paired with the size that follows it, terminator
	/// included. Pass a null buffer with size 0 to skip a component. A non-null buffer that is too
	/// small is an error (EINVAL or ERANGE) and calls the invalid-parameter handler.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_splitpath_s", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _splitpath_s(sbyte* p0, sbyte* p1, uint p2, sbyte* p3, uint p4, sbyte* p5, uint p6, sbyte* p7, uint p8);

	/// <summary>
	/// p1 is the total size of the destination, not the space left. A 10-byte buffer already
	/// holding "ABCD" can take at most 5 more characters (4 + 5 + 1 terminator = 10). Overflow
	/// follows the same path as strcpy_s.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strcat_s", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcat_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// p0 is a root path with a trailing backslash, such as "C:\"; null means the root of the
	/// current directory. p3 receives the 32-bit volume serial number, which changes when the
	/// volume is formatted. Outputs that are not needed may be null, with size 0 for the string
	/// ones. Returns nonzero on success.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetVolumeInformationA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetVolumeInformationA(sbyte* p0, sbyte* p1, uint p2, uint* p3, uint* p4, uint* p5, sbyte* p6, uint p7);

	/// <summary>
	/// Returns the characters copied, excluding the terminator. When p1 is too small, it returns
	/// the size needed including the terminator. For "C:\Windows" it returns 10 when p1 &gt;= 11,
	/// and 11 when p1 is 5. A result &gt;= p1 means the buffer must grow, and 0 means failure.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetWindowsDirectoryA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetWindowsDirectoryA(sbyte* p0, uint p1);
}
