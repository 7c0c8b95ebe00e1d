/*
 * Holds state shared across the assembly and the native entry points that act on it. Each static
 * field here can be read and written by any member of Module1, and each method is an extern that
 * forwards to a Windows kernel, Winsock or C runtime DLL. Every field carries
 * FixedAddressValueType, so a pointer to a field, such as one of the _OVERLAPPED fields, can be
 * given to a native call and stay valid after that call returns. The native functions set their
 * own order of calls. Winsock needs WSAStartup before any socket call and a matching WSACleanup.
 * An activation context goes create, activate, deactivate, then release. Memory from malloc goes
 * back through free.
 */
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
	/// FixedAddressValueType keeps this static value-type field at one address for its whole
	/// lifetime, so a pointer taken to it needs no pinning and does not go stale when the garbage
	/// collector moves objects; the same holds for every field below that carries the attribute.
	/// The AccessType and YesNoMaybe fields come from the vc_attributes namespace and, being
	/// statics, start at the enum's zero value until something assigns them.
	/// </summary>
	[FixedAddressValueType]
	internal static AccessType xx;

	/// <summary>
	/// Written with the b. prefix even though both a and b are imported, so the type always
	/// resolves to b.Progress.State whatever other Progress type the imports bring into scope; xz
	/// starts at that type's default value.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State xz;

	[FixedAddressValueType]
	internal static AccessType yc;

	[FixedAddressValueType]
	internal static AccessType ye;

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
	internal static b.Progress.State yv;

	[FixedAddressValueType]
	internal static b.Progress.State yz;

	/// <summary>
	/// Typed as a pointer to parameterless unmanaged function pointers, so it can point at the
	/// first entry of a run of such pointers; on its own it carries no count, and a static pointer
	/// starts as null.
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
	/// The end counterpart of __onexitbegin_app_domain; with both set, the number of entries
	/// between them is the pointer difference, e.g. an end three elements past the begin bounds
	/// three function pointers, and equal pointers bound none.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static AccessType zm;

	[FixedAddressValueType]
	internal static YesNoMaybe zn;

	/// <summary>
	/// An untyped pointer: it carries neither a length nor a type, so any code reading through it
	/// must know both. Like every static pointer here it is null until assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* zp;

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

	/// <summary>
	/// The _s__RTTI... descriptor fields are held by value, not by pointer; the fixed address is
	/// what lets other structures or native code refer to them by address.
	/// </summary>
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

	/// <summary>
	/// Also held by value, so its address, not a copy, is what must be passed wherever a pointer to
	/// it is needed; a copy would not share later changes.
	/// </summary>
	[FixedAddressValueType]
	internal static __type_info_node __type_info_root_node;

	[FixedAddressValueType]
	internal static AccessType abi;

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
	/// An _OVERLAPPED must stay at the same address from the start of an overlapped operation until
	/// it completes, because the system writes its status into that memory; the attribute gives adc
	/// exactly that, where a stack or movable copy could be gone or moved before completion. Its
	/// address is the kind of value WSAGetOverlappedResult below takes.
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
	internal static AccessType adn;

	[FixedAddressValueType]
	internal static YesNoMaybe adp;

	/// <summary>
	/// A second _OVERLAPPED with the same fixed-address rule as adc; two separate structures let
	/// two overlapped operations be in flight at once, since one structure may back only one
	/// pending operation.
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
	/// One of many bool fields named CERTI_&lt;prefix&gt;_&lt;nn&gt;_&lt;nn&gt;_CK, spread through
	/// the class with no grouping by prefix; each starts as false until assigned, so a flag no code
	/// sets reads as false.
	/// </summary>
	[FixedAddressValueType]
	internal static bool CERTI_US_09_06_CK;

	/// <summary>
	/// The int index fields (…_Sub_idx, …_Title_idx, …_NodeIndex, …_NodeLevel) come in sets sharing
	/// the Eu, Us, In and Al prefixes; as statics they start at 0, which is also the first element
	/// of any array they index.
	/// </summary>
	[FixedAddressValueType]
	internal static int gEuCerti_Sub_idx;

	[FixedAddressValueType]
	internal static ma LORA_PERF_RX2_MEASURED_SENS_BACKUP;

	[FixedAddressValueType]
	internal static mb PERF_TEST_RU_GW_DR_STR;

	[FixedAddressValueType]
	internal static mc CN_CH_GROUP_MODE_ICA;

	[FixedAddressValueType]
	internal static md CW_INF_DUR;

	[FixedAddressValueType]
	internal static me CERTI_AL_TEST_ITEM;

	/// <summary>
	/// The Gw counters come in Tested and Testing pairs for Cw, PER, Rssi, SENS, Fofs and Txpow,
	/// each with a Pkt and a PlSize member; all are plain ints starting at 0 with no shared lock,
	/// so updates from more than one thread are not ordered by anything in this class.
	/// </summary>
	[FixedAddressValueType]
	internal static int gGwCwTestedPkt;

	[FixedAddressValueType]
	internal static mf IN_ITEM_TESTED_TIME;

	/// <summary>
	/// Has the same int type as EU_CERTI_RX12_PACKET_NUM, so a value can be saved into this _BACKUP
	/// field and later restored by plain assignment with no conversion or loss.
	/// </summary>
	[FixedAddressValueType]
	internal static int EU_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_10_CK;

	[FixedAddressValueType]
	internal static mg AS_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static mh SKT_CERTI_17_TARGET_POW;

	[FixedAddressValueType]
	internal static mi CERTI_SK_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static mj LORA_PERF_GW_2_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_02_CK;

	[FixedAddressValueType]
	internal static mk SKT_CERTI_17_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static ml PERF_TEST_AU_ED_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_01_CK;

	[FixedAddressValueType]
	internal static mm PERF_TEST_AS_GW_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_05_01_CK;

	/// <summary>
	/// The int pair with US_CERTI_07_01_RX1_DR_OFS; both start at 0, so a restore from this field
	/// before any save writes 0 back.
	/// </summary>
	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX1_DR_OFS_BACKUP;

	[FixedAddressValueType]
	internal static mn PERF_ITEM_TESTED_RX1_TIME_ED;

	[FixedAddressValueType]
	internal static mo SKT_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static mp UL_DR_STR;

	[FixedAddressValueType]
	internal static mq KR_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static mr CERTI_SKT_TEST_ITEM;

	[FixedAddressValueType]
	internal static ms PERF_TEST_ITEM_TITLE_POW_BACK;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_07_CK;

	[FixedAddressValueType]
	internal static mt US_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_IN_10_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_06_CK;

	/// <summary>
	/// The …SelCnt and …TestingCnt ints exist per prefix (In, Us, Eu, Al); they start at 0, which
	/// is also what they hold if nothing has been selected or run.
	/// </summary>
	[FixedAddressValueType]
	internal static int gInCertiSelCnt;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_11_CK;

	[FixedAddressValueType]
	internal static mu PERF_TEST_RESULT_OLD;

	[FixedAddressValueType]
	internal static mw CERTI_IN_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_04_CK;

	[FixedAddressValueType]
	internal static mx gPER_TESTED_TARGET_DL_FREQ_LIST;

	[FixedAddressValueType]
	internal static my rwc5020_cmds;

	/// <summary>
	/// gXPos, gYPos and gZPos are separate ints rather than one struct, so each can be read or
	/// written on its own, and a reader is not guaranteed a matching set if another thread writes
	/// between reads.
	/// </summary>
	[FixedAddressValueType]
	internal static int gZPos;

	[FixedAddressValueType]
	internal static mz LORA_PERF_PING_POW_START;

	[FixedAddressValueType]
	internal static na IN_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_05_CK;

	[FixedAddressValueType]
	internal static nb gIpAddr;

	/// <summary>
	/// gConnectStat is a _rwc_con_stat_t value and gRunStat a _run_mode_t; both hold their type's
	/// default until first assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static _rwc_con_stat_t gConnectStat;

	[FixedAddressValueType]
	internal static bool CERTI_IN_03_01_CK;

	[FixedAddressValueType]
	internal static int gGwPERTestedPkt;

	/// <summary>
	/// The double pair with EU_CERTI_RX12_TARGET_PER; the same layout repeats for the KR, US and IN
	/// prefixes and for their …TARGET_POW fields, each with a _BACKUP twin of the same type.
	/// </summary>
	[FixedAddressValueType]
	internal static double EU_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_US_07_01_CK;

	[FixedAddressValueType]
	internal static nc PERF_TEST_ITEM_RX1;

	[FixedAddressValueType]
	internal static nd PERF_TEST_ITEM_TITLE_BACK_SIMPLE;

	[FixedAddressValueType]
	internal static ne CW_INF_COND_TESTED;

	[FixedAddressValueType]
	internal static int gInCerti_Title_idx;

	[FixedAddressValueType]
	internal static nf EOL_CHAR;

	[FixedAddressValueType]
	internal static ng LORA_PERF_POW_CH_CRI_MIN_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_06_CK;

	[FixedAddressValueType]
	internal static ni LORA_PERF_POW_CH_CRI_MAX_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_IN_09_02_CK;

	[FixedAddressValueType]
	internal static nj LORA_PERF_DUT_RX2_POW_START;

	[FixedAddressValueType]
	internal static nl LORA_PERF_MEASURED_POW_CH_AV;

	[FixedAddressValueType]
	internal static bool CERTI_EU_05_02_CK;

	[FixedAddressValueType]
	internal static int gEuCerti_NodeLevel;

	[FixedAddressValueType]
	internal static int gOutDiameter;

	[FixedAddressValueType]
	internal static nm LORA_EDT_MACS;

	[FixedAddressValueType]
	internal static nn CERTI_AL_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_EU_11_01_CK;

	/// <summary>
	/// The int pair with US_CERTI_02_04_RCV_DELAY; same type on both sides, so save and restore are
	/// plain assignments.
	/// </summary>
	[FixedAddressValueType]
	internal static int US_CERTI_02_04_RCV_DELAY_BACKUP;

	/// <summary>
	/// Its _BACKUP twin, US_CERTI_08_01_RCV_DELAY_BACKUP, has the same int type.
	/// </summary>
	[FixedAddressValueType]
	internal static int US_CERTI_08_01_RCV_DELAY;

	[FixedAddressValueType]
	internal static no HDD_SERIAL_PELTAVO_TEST5;

	[FixedAddressValueType]
	internal static int gDrawYzDefault;

	/// <summary>
	/// gNumRfPhi and gNumRfTheta are ints, while gNumPhiStep and gNumThetaStep are doubles;
	/// arithmetic that mixes them promotes the int to double, so a division such as 360 / 8 with 8
	/// held as a double gives 45.0 rather than integer division.
	/// </summary>
	[FixedAddressValueType]
	internal static int gNumRfPhi;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_08_CK;

	[FixedAddressValueType]
	internal static np SKT_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static int KR_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static nq LORA_PERF_GW_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static nr CERTI_AL_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static ns LORA_PERF_PING_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_12_02_CK;

	[FixedAddressValueType]
	internal static nt PERF_TEST_ITEM_TITLE_BACK_SIMPLE_US;

	/// <summary>
	/// The KR double pair with KR_CERTI_RX12_TARGET_PER_BACKUP; like every double field here it
	/// starts at 0.0.
	/// </summary>
	[FixedAddressValueType]
	internal static double KR_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static nu PERF_TEST_RESULT_B;

	[FixedAddressValueType]
	internal static bool CERTI_EU_02_01_CK;

	[FixedAddressValueType]
	internal static nv LORA_PERF_RX1_SENS_CRITERIA;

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
	internal static bool CERTI_US_04_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_15_CK;

	[FixedAddressValueType]
	internal static ny LORA_PERF_RX1_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_01_CK;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_DR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_09_01_CK;

	[FixedAddressValueType]
	internal static nz SKT_CERTI_18_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static oa GW_TXTBL_TESTING_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_05_CK;

	[FixedAddressValueType]
	internal static ob LORA_PERF_RX2_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_04_01_CK;

	/// <summary>
	/// Pairs with US_CERTI_RX12_TARGET_PER_BACKUP, also a double.
	/// </summary>
	[FixedAddressValueType]
	internal static double US_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static oc XP_DAT;

	[FixedAddressValueType]
	internal static od TT_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static oe PERF_TEST_ITEM;

	[FixedAddressValueType]
	internal static bool CERTI_US_04_04_CK;

	[FixedAddressValueType]
	internal static int gEuTestDoneTime;

	[FixedAddressValueType]
	internal static og LORA_PERF_RX2_MEASURING_PER_POW;

	[FixedAddressValueType]
	internal static oh PERF_TEST_CN_ED_DR_STR;

	[FixedAddressValueType]
	internal static oi PERF_TEST_ITEM_TITLE_RX1_US_BACK;

	[FixedAddressValueType]
	internal static int gGwSENSTestingPkt;

	[FixedAddressValueType]
	internal static ok SKT_CERTI_17_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static ol TT_ITEM_TESTED_TIME;

	/// <summary>
	/// gPlayRadius, gRadius and gRadiScale are doubles that start at 0.0; any division by one of
	/// them before assignment yields infinity or NaN rather than an exception, since double
	/// division does not throw.
	/// </summary>
	[FixedAddressValueType]
	internal static double gPlayRadius;

	[FixedAddressValueType]
	internal static om PERF_TEST_IN_GW_DR_STR;

	[FixedAddressValueType]
	internal static oo CN_CH_GROUP_CLAA_A;

	[FixedAddressValueType]
	internal static bool CERTI_US_05_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_01_CK;

	[FixedAddressValueType]
	internal static op AU_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static oq LORA_REGION;

	[FixedAddressValueType]
	internal static int EU_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static os CERTI_SK_TEST_RESULT;

	[FixedAddressValueType]
	internal static double gNumPhiStep;

	[FixedAddressValueType]
	internal static ot RX_WINDOW_STR;

	[FixedAddressValueType]
	internal static bool CERTI_IN_04_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_16_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_04_02_CK;

	[FixedAddressValueType]
	internal static int gGwTxpowTestingPlSize;

	[FixedAddressValueType]
	internal static int gUsTestDoneTime;

	[FixedAddressValueType]
	internal static ou SK_CERTI_POW_MIN_BACKUP;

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

	/// <summary>
	/// The Snr and Rssi statistics each come as Min, Avg and Max doubles; all start at 0.0, so a
	/// value read before the first assignment is 0.0 rather than a marker for no data.
	/// </summary>
	[FixedAddressValueType]
	internal static double gSnrMinLin;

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
	internal static pb US_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static bool CERTI_US_10_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_03_CK;

	[FixedAddressValueType]
	internal static pc NEW_CH_UL_FREQ_TEMP;

	[FixedAddressValueType]
	internal static pd RWC5020_USAGE_1_PERF;

	[FixedAddressValueType]
	internal static pe PERF_TEST_ITEM_TITLE_RX2_US_BACK;

	[FixedAddressValueType]
	internal static pf AU_UL_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_12_CK;

	[FixedAddressValueType]
	internal static pg IN_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_13_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_04_CK;

	[FixedAddressValueType]
	internal static int gInCertCheckChanging;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_02_CK;

	[FixedAddressValueType]
	internal static ph PERF_ITEM_TEST_TIME_GW;

	[FixedAddressValueType]
	internal static pi LORA_PERF_DUT_POW_CH_CRI_MAX;

	[FixedAddressValueType]
	internal static int gGwCwTestedPlSize;

	[FixedAddressValueType]
	internal static pj CW_INF_COND_TESTING;

	[FixedAddressValueType]
	internal static pk LORA_PERF_RX2_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static double IN_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static pl HDD_SERIAL_PELTAVO_TEST;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_01_CK;

	[FixedAddressValueType]
	internal static int gGwFofsTestedPlSize;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_01_CK;

	[FixedAddressValueType]
	internal static pn LORA_PERF_PING_MEASURED_PER;

	[FixedAddressValueType]
	internal static po LORA_PERF_DUT_POW_CH_CRI_MIN;

	[FixedAddressValueType]
	internal static pp LORA_PERF_RX1_POW_START;

	[FixedAddressValueType]
	internal static pq PERF_TEST_ITEM_RX2;

	[FixedAddressValueType]
	internal static int IN_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static pr gPERF_EMU_POW;

	[FixedAddressValueType]
	internal static int gInCerti_NodeLevel;

	[FixedAddressValueType]
	internal static ps LORA_PERF_RX1_SENS_CRITERIA_BACKUP;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_DR_BACKUP;

	[FixedAddressValueType]
	internal static int gEuCertCheckChanging;

	[FixedAddressValueType]
	internal static pt PERF_TEST_RU_ED_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_07_01_CK;

	[FixedAddressValueType]
	internal static double gSnrAvgLin;

	[FixedAddressValueType]
	internal static int US_CERTI_RX12_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_05_CK;

	[FixedAddressValueType]
	internal static pu LORA_PERF_RX2_FREQ_BACKUP;

	[FixedAddressValueType]
	internal static pv AL_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static pw HDD_SERIAL_PELTAVO_TEST2;

	[FixedAddressValueType]
	internal static px SKT_CERTI_18_TARGET_POW;

	[FixedAddressValueType]
	internal static py LORA_PERF_RX1_MEASURING_PER_POW;

	[FixedAddressValueType]
	internal static int gGwRssiTestingPkt;

	[FixedAddressValueType]
	internal static pz LORA_PERF_MEASURED_CH_AV;

	/// <summary>
	/// Stored as void*, which is the same type CloseHandle below takes, so it can be passed there
	/// directly; a static pointer starts as null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* hPort;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_01_CK;

	[FixedAddressValueType]
	internal static qa gPER_TESTING_TARGET_DL_FREQ_LIST;

	[FixedAddressValueType]
	internal static qb LORA_EDT_MACS_WO_TM;

	[FixedAddressValueType]
	internal static qc LORA_PERF_GW_MEASURED_CH_AV;

	[FixedAddressValueType]
	internal static qd US_DL_DR_STR;

	[FixedAddressValueType]
	internal static int gGwTxpowTestedPlSize;

	[FixedAddressValueType]
	internal static double US_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static qe LORA_PERF_RX2_FREQ;

	[FixedAddressValueType]
	internal static qf PERF_TEST_US_ED_DR_STR;

	[FixedAddressValueType]
	internal static int gGwPERTestedPlSize;

	[FixedAddressValueType]
	internal static qg PERF_ITEM_TEST_RX1_TIME_ED;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_04_CK;

	[FixedAddressValueType]
	internal static int gUsCertiSelCnt;

	[FixedAddressValueType]
	internal static int gExMaxTheta;

	[FixedAddressValueType]
	internal static qh SK_CERTI_POW_MIN;

	[FixedAddressValueType]
	internal static qi PERF_TEST_ITEM_TITLE_RX2_BACK;

	[FixedAddressValueType]
	internal static bool CERTI_US_01_01_CK;

	[FixedAddressValueType]
	internal static qj SKT_CERTI_17_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_04_CK;

	[FixedAddressValueType]
	internal static int gGwSENSTestedPkt;

	[FixedAddressValueType]
	internal static qk GW_FOFS_TESTING_VAL;

	[FixedAddressValueType]
	internal static int gYPos;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_04_CK;

	[FixedAddressValueType]
	internal static int gAlCerti_Title_idx;

	[FixedAddressValueType]
	internal static int gGwRssiTestingPlSize;

	[FixedAddressValueType]
	internal static int gUsCertiTestingCnt;

	[FixedAddressValueType]
	internal static qm RX2_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static qn CERTI_US_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static qo PERF_GW_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_01_CK;

	[FixedAddressValueType]
	internal static qp LORA_PERF_ED_PING_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static qq HDD_SERIAL_PELTAVO_TEST3;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_09_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_04_CK;

	[FixedAddressValueType]
	internal static qr AL_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_FRQ_IDX;

	[FixedAddressValueType]
	internal static qs CERTI_TT_TEST_ITEM;

	[FixedAddressValueType]
	internal static qt GW_TXTBL_TESTED_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_08_CK;

	[FixedAddressValueType]
	internal static qu EU_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static qv CN_CH_GROUP_CLAA_B;

	[FixedAddressValueType]
	internal static qw EU_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static qx CN_CH_GROUP_CLAA_D;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_06_CK;

	[FixedAddressValueType]
	internal static qy PERF_TEST_ITEM_POW;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_02_CK;

	[FixedAddressValueType]
	internal static qz CERTI_KR_TEST_ITEM;

	[FixedAddressValueType]
	internal static ra SK_CERTI_POW_MAX_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_10_CK;

	[FixedAddressValueType]
	internal static rb PERF_TEST_ITEM_B;

	[FixedAddressValueType]
	internal static int gUsCerti_NodeIndex;

	[FixedAddressValueType]
	internal static rc CERTI_EU_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static rd PERF_TEST_ITEM_TITLE_BACK;

	[FixedAddressValueType]
	internal static re LORA_PERF_GW_MEASURED_SENS_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_AL_03_01_CK;

	[FixedAddressValueType]
	internal static rf LORA_PERF_GW_SENS_CRITERIA_BACKUP;

	[FixedAddressValueType]
	internal static rg US_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static rh img_data;

	[FixedAddressValueType]
	internal static int gGwSENSTestingPlSize;

	[FixedAddressValueType]
	internal static ri LORA_PERF_GW_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static rj PERF_TEST_ITEM_TITLE_CLB_US_BACK;

	[FixedAddressValueType]
	internal static rl CW_INF_SPEC;

	[FixedAddressValueType]
	internal static bool CERTI_EU_06_03_CK;

	[FixedAddressValueType]
	internal static rm PERF_ITEM_TEST_POW_TIME_ED;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_13_CK;

	[FixedAddressValueType]
	internal static rn LORA_PERF_POW_CH_CRI_MIN;

	[FixedAddressValueType]
	internal static ro GW_RSSI_TESTING_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_09_01_CK;

	[FixedAddressValueType]
	internal static int KR_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static rp CN_CH_GROUP_ICA;

	[FixedAddressValueType]
	internal static int gExMaxPhi;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_02_CK;

	[FixedAddressValueType]
	internal static int gInCerti_NodeIndex;

	[FixedAddressValueType]
	internal static double gRssiMaxLin;

	[FixedAddressValueType]
	internal static rq CN_CH_GROUP_LORA;

	[FixedAddressValueType]
	internal static int gGwFofsTestingPlSize;

	[FixedAddressValueType]
	internal static bool CERTI_US_11_01_CK;

	[FixedAddressValueType]
	internal static rr PERF_TEST_AS_ED_DR_STR;

	[FixedAddressValueType]
	internal static int gUsCerti_Sub_idx;

	[FixedAddressValueType]
	internal static rs CERTI_IN_TEST_ITEM;

	[FixedAddressValueType]
	internal static int gAlCerti_Sub_idx;

	[FixedAddressValueType]
	internal static rt LORA_PERF_DUT_RX1_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static ru LORA_PERF_RX1_MEASURED_SENS;

	[FixedAddressValueType]
	internal static rv KR_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_07_CK;

	[FixedAddressValueType]
	internal static rw LORA_PERF_PING_MEASURED_SENS_BACKUP;

	[FixedAddressValueType]
	internal static rx Lora_lic_name;

	[FixedAddressValueType]
	internal static AccessType dqs;

	[FixedAddressValueType]
	internal static ry LORA_PERF_RX2_POW_START;

	[FixedAddressValueType]
	internal static AccessType dqw;

	[FixedAddressValueType]
	internal static int US_CERTI_08_01_RCV_DELAY_BACKUP;

	[FixedAddressValueType]
	internal static int gUsCerti_NodeLevel;

	[FixedAddressValueType]
	internal static rz PERF_TEST_GW_ITEM;

	[FixedAddressValueType]
	internal static int gGwCwTestingPkt;

	[FixedAddressValueType]
	internal static sa PERF_GW_TEST_RESULT_OLD;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_02_CK;

	[FixedAddressValueType]
	internal static sb SKT_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static sc LORA_PERF_GW_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static sd LORA_PERF_RX2_MEASURED_PER;

	[FixedAddressValueType]
	internal static YesNoMaybe drj;

	[FixedAddressValueType]
	internal static sg AS_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_08_CK;

	[FixedAddressValueType]
	internal static sh LORA_PERF_PING_MEASURED_SENS;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_06_CK;

	[FixedAddressValueType]
	internal static si PERF_TEST_EU_ED_DR_STR;

	[FixedAddressValueType]
	internal static int gGwPERTestingPkt;

	[FixedAddressValueType]
	internal static sj RF_DATA;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_09_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_02_CK;

	[FixedAddressValueType]
	internal static sk CERTI_US_TEST_ITEM;

	[FixedAddressValueType]
	internal static sl YP_DAT;

	[FixedAddressValueType]
	internal static sm CERTI_AS_TEST_ITEM;

	[FixedAddressValueType]
	internal static sn PERF_TEST_ITEM_TITLE_CLB_BACK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_11_02_CK;

	/// <summary>
	/// A double that starts at 0.0; a comparison against it before assignment is against zero.
	/// </summary>
	[FixedAddressValueType]
	internal static double gMax;

	[FixedAddressValueType]
	internal static int gXPos;

	[FixedAddressValueType]
	internal static bool CERTI_EU_12_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_02_CK;

	[FixedAddressValueType]
	internal static so SK_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_US_12_01_CK;

	[FixedAddressValueType]
	internal static double gRssiAvgLin;

	[FixedAddressValueType]
	internal static sp SKT_CERTI_18_PACKET_NUM;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_14_01_CK;

	[FixedAddressValueType]
	internal static sq LORA_GWT_MACS;

	[FixedAddressValueType]
	internal static sr RWC5020_RMT_CMD_FOR_PC;

	[FixedAddressValueType]
	internal static ss IN_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static int gGwRssiTestedPkt;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX1_DR_OFS;

	[FixedAddressValueType]
	internal static st LORA_PERF_GW_MEASURING_PER_POW;

	[FixedAddressValueType]
	internal static int gUsCerti_Title_idx;

	[FixedAddressValueType]
	internal static su CERTI_EU_TEST_ITEM;

	[FixedAddressValueType]
	internal static sv LORA_PERF_GW_MEASURED_PER;

	[FixedAddressValueType]
	internal static sw LORA_PERF_GW_POW_START;

	[FixedAddressValueType]
	internal static bool CERTI_EU_02_02_CK;

	[FixedAddressValueType]
	internal static sx CERTI_IN_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static sy US_CH_GROUP;

	[FixedAddressValueType]
	internal static sz PERF_TEST_CN_GW_DR_STR;

	[FixedAddressValueType]
	internal static ta key_err_str;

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
	internal static double US_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static te CERTI_KR_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_IN_15_02_CK;

	[FixedAddressValueType]
	internal static tf gSubIpAddr;

	[FixedAddressValueType]
	internal static double EU_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static tg GW_RSSI_TESTED_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_03_CK;

	[FixedAddressValueType]
	internal static th LORA_PERF_GW_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static ti LORA_PERF_DUT_RX2_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static bool CERTI_EU_13_01_CK;

	[FixedAddressValueType]
	internal static double IN_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static tj SKT_CERTI_17_TARGET_PER;

	[FixedAddressValueType]
	internal static tk Lora_lic_val;

	[FixedAddressValueType]
	internal static tl LORA_PERF_RX2_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_06_CK;

	[FixedAddressValueType]
	internal static tn ex_sh_data;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_06_CK;

	[FixedAddressValueType]
	internal static tp US_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static int gDrawXzDefault;

	[FixedAddressValueType]
	internal static tq EU_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static double gNumThetaStep;

	[FixedAddressValueType]
	internal static int gCircleGrid;

	[FixedAddressValueType]
	internal static tr PERF_ITEM_TEST_RX2_TIME_ED;

	[FixedAddressValueType]
	internal static ts LORA_PERF_TEST_DONE_FLAG;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_01_CK;

	[FixedAddressValueType]
	internal static tt PERF_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_02_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_04_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_06_01_CK;

	[FixedAddressValueType]
	internal static int US_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static int US_CERTI_02_04_RCV_DELAY;

	[FixedAddressValueType]
	internal static tv EU433_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static bool CERTI_AL_04_01_CK;

	[FixedAddressValueType]
	internal static tw EU_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static int gDrawXyDefault;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_15_CK;

	[FixedAddressValueType]
	internal static int gInCertiTestingCnt;

	[FixedAddressValueType]
	internal static double EU_CERTI_RX12_TARGET_PER;

	[FixedAddressValueType]
	internal static tx HDD_SERIAL_PELTAVO_TEST7;

	[FixedAddressValueType]
	internal static ty AL_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static tz LORA_PERF_MEASURED_POW_CH_MX;

	[FixedAddressValueType]
	internal static ua RWC5020_USAGE_2_NST_LORA;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_10_CK;

	[FixedAddressValueType]
	internal static ub AS_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static bool CERTI_IN_11_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_13_01_CK;

	/// <summary>
	/// Declared as int rather than bool, so it can hold values other than 0 and 1; a test such as
	/// != 0 treats any nonzero value alike.
	/// </summary>
	[FixedAddressValueType]
	internal static int gChangingMainMenuFlag;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_03_CK;

	[FixedAddressValueType]
	internal static uc PERF_TEST_EU_GW_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_AL_01_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_06_CK;

	[FixedAddressValueType]
	internal static _run_mode_t gRunStat;

	[FixedAddressValueType]
	internal static AccessType dza;

	[FixedAddressValueType]
	internal static ue CW_INF_COND_DFT;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_08_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_09_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_10_05_CK;

	[FixedAddressValueType]
	internal static uf LORA_PERF_ED_RX2_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_07_CK;

	[FixedAddressValueType]
	internal static ug LORA_PERF_DUT_PING_POW_START;

	[FixedAddressValueType]
	internal static int gEuCertiSelCnt;

	[FixedAddressValueType]
	internal static uh LORA_PERF_PING_MEASURING_PER_POW;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_07_CK;

	[FixedAddressValueType]
	internal static ui LORA_PERF_DUT_PING_SENS_CRITERIA;

	[FixedAddressValueType]
	internal static uj RU_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static int gAlCertiTestingCnt;

	[FixedAddressValueType]
	internal static uk lora_dut_ref_cmd;

	[FixedAddressValueType]
	internal static double US_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static ul LORA_PERF_GW_2_POW_START;

	[FixedAddressValueType]
	internal static um LORA_PERF_RX1_MEASURED_PER_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_08_CK;

	[FixedAddressValueType]
	internal static int gEuCerti_NodeIndex;

	[FixedAddressValueType]
	internal static un CERTI_AS_TEST_RESULT;

	[FixedAddressValueType]
	internal static uo LORA_PERF_DUT_RX1_POW_START;

	[FixedAddressValueType]
	internal static up GW_PER_TESTED_VAL;

	[FixedAddressValueType]
	internal static int gNumRfTheta;

	[FixedAddressValueType]
	internal static int gGwFofsTestingPkt;

	[FixedAddressValueType]
	internal static int US_CERTI_07_01_RX2_FRQ_IDX_BACKUP;

	[FixedAddressValueType]
	internal static ur AS_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static us GW_SENS_TESTING_VAL;

	[FixedAddressValueType]
	internal static int gGwSENSTestedPlSize;

	[FixedAddressValueType]
	internal static int gAlCerti_NodeLevel;

	[FixedAddressValueType]
	internal static YesNoMaybe ebw;

	[FixedAddressValueType]
	internal static ut PERF_TEST_AU_GW_DR_STR;

	[FixedAddressValueType]
	internal static double gRssiMinLin;

	[FixedAddressValueType]
	internal static uu CERTI_AS_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static uv PERF_TEST_GW_ITEM_OLD;

	[FixedAddressValueType]
	internal static bool CERTI_EU_14_01_CK;

	[FixedAddressValueType]
	internal static uw gGwRsp;

	[FixedAddressValueType]
	internal static int gInTestDoneTime;

	[FixedAddressValueType]
	internal static ux CN_CH_GROUP_CLAA_C;

	[FixedAddressValueType]
	internal static uy CERTI_US_TEST_RESULT;

	[FixedAddressValueType]
	internal static double IN_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static uz PERF_TEST_KR_GW_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_14_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_14_CK;

	[FixedAddressValueType]
	internal static ve ZP_DAT;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_03_CK;

	[FixedAddressValueType]
	internal static int gEuCerti_Title_idx;

	[FixedAddressValueType]
	internal static vf eds;

	[FixedAddressValueType]
	internal static vg PERF_TEST_KR_ED_DR_STR;

	[FixedAddressValueType]
	internal static bool CERTI_EU_16_03_CK;

	[FixedAddressValueType]
	internal static vh SKT_CERTI_17_PACKET_NUM;

	[FixedAddressValueType]
	internal static vi CERTI_TT_TEST_RESULT;

	[FixedAddressValueType]
	internal static bool CERTI_US_04_03_CK;

	[FixedAddressValueType]
	internal static vj LORA_PERF_DUT_RX2_FREQ;

	[FixedAddressValueType]
	internal static int gAlCertiSelCnt;

	[FixedAddressValueType]
	internal static bool CERTI_IN_15_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_AL_02_01_CK;

	[FixedAddressValueType]
	internal static vk LORA_PERF_MEASURED_POW_CH_MN;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_03_CK;

	[FixedAddressValueType]
	internal static double KR_CERTI_RX12_TARGET_POW;

	[FixedAddressValueType]
	internal static vl LORA_CERT_TEST_DONE_FLAG;

	[FixedAddressValueType]
	internal static int gGwFofsTestedPkt;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_04_CK;

	[FixedAddressValueType]
	internal static vm PERF_ITEM_TESTED_RX2_TIME_ED;

	[FixedAddressValueType]
	internal static bool CERTI_IN_07_01_CK;

	[FixedAddressValueType]
	internal static vn SKT_CERTI_18_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_EU_08_01_CK;

	[FixedAddressValueType]
	internal static vo SKT_CERTI_18_TARGET_PER;

	[FixedAddressValueType]
	internal static int gGwPERTestingPlSize;

	[FixedAddressValueType]
	internal static vp CERTI_TT_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static int IN_CERTI_RX12_PACKET_NUM;

	[FixedAddressValueType]
	internal static double KR_CERTI_RX12_TARGET_POW_BACKUP;

	[FixedAddressValueType]
	internal static vq US_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static vr PERF_ITEM_TESTED_TIME_GW;

	[FixedAddressValueType]
	internal static vs EU_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static vt CN_CH_GROUP_CLAA_E;

	[FixedAddressValueType]
	internal static vu dut_cmd_name;

	[FixedAddressValueType]
	internal static vv CN_CH_GROUP_MODE_CLAA;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_11_CK;

	[FixedAddressValueType]
	internal static int gGwTxpowTestingPkt;

	[FixedAddressValueType]
	internal static bool CERTI_IN_08_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_KR_17_07_CK;

	[FixedAddressValueType]
	internal static int gInCerti_Sub_idx;

	[FixedAddressValueType]
	internal static int gGwTxpowTestedPkt;

	[FixedAddressValueType]
	internal static vw LORA_PERF_GW_MEASURED_SENS;

	[FixedAddressValueType]
	internal static vx AS_DEFAULT_FREQ;

	[FixedAddressValueType]
	internal static vy TT_CERTI_SUB_ITEMS_NUM;

	[FixedAddressValueType]
	internal static vz PERF_ITEM_TESTED_POW_TIME_ED;

	[FixedAddressValueType]
	internal static wa PERF_TEST_ITEM_OLD;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_15_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_08_CK;

	[FixedAddressValueType]
	internal static wb LORA_PERF_PING_POW_START_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_US_03_01_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_02_03_CK;

	[FixedAddressValueType]
	internal static wc LORA_PERF_PING_SENS_CRITERIA_BACKUP;

	[FixedAddressValueType]
	internal static int gGwCwTestingPlSize;

	[FixedAddressValueType]
	internal static wd CERTI_KR_TEST_PURPOSE;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_03_CK;

	[FixedAddressValueType]
	internal static double IN_CERTI_RX12_TARGET_PER_BACKUP;

	[FixedAddressValueType]
	internal static we LORA_PERF_POW_CH_CRI_MAX;

	[FixedAddressValueType]
	internal static int gAlTestDoneTime;

	[FixedAddressValueType]
	internal static wf CW_INF_FREQ_CHECKED;

	[FixedAddressValueType]
	internal static wg CW_INF_TESTING_VAL;

	[FixedAddressValueType]
	internal static wh KR_CERT_ITEM_SUB_IDX;

	[FixedAddressValueType]
	internal static wi SKT_CERTI_18_PACKET_NUM_BACKUP;

	[FixedAddressValueType]
	internal static bool CERTI_IN_06_03_CK;

	[FixedAddressValueType]
	internal static wj GW_PER_TESTING_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_EU_15_12_CK;

	[FixedAddressValueType]
	internal static wk PERF_TEST_ITEM_TITLE_RX1_BACK;

	[FixedAddressValueType]
	internal static double gSnrMaxLin;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_05_CK;

	[FixedAddressValueType]
	internal static int gEuCertiTestingCnt;

	[FixedAddressValueType]
	internal static wm LORA_PERF_ED_RX1_MEASURING_PER_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_IN_12_02_CK;

	[FixedAddressValueType]
	internal static wn KR_ITEM_TESTED_TIME;

	[FixedAddressValueType]
	internal static wo US_UL_DR_STR;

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
	/// A static field, not a const, so it reads as 0.0 until code assigns it; any formula using it
	/// before that, e.g. an angle times _PI_ / 180, evaluates to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static double _PI_;

	[FixedAddressValueType]
	internal static wv LORA_PERF_RX1_MEASURED_PER;

	[FixedAddressValueType]
	internal static wx GW_FOFS_TESTED_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_05_CK;

	[FixedAddressValueType]
	internal static bool CERTI_US_08_01_CK;

	[FixedAddressValueType]
	internal static wy AL_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static wz remote_buff;

	[FixedAddressValueType]
	internal static xa TT_ITEM_TEST_TIME;

	[FixedAddressValueType]
	internal static xb LORA_PERF_RX2_MEASURED_SENS;

	[FixedAddressValueType]
	internal static xc CW_INF_TESTED_VAL;

	[FixedAddressValueType]
	internal static bool CERTI_IN_05_03_CK;

	[FixedAddressValueType]
	internal static bool CERTI_EU_17_07_CK;

	[FixedAddressValueType]
	internal static bool CERTI_IN_13_01_CK;

	[FixedAddressValueType]
	internal static xd SENS_SF_CHECKED;

	[FixedAddressValueType]
	internal static xe GW_SENS_TESTED_VAL;

	/// <summary>
	/// Another radius-like double; see gPlayRadius for the 0.0 start and the division behaviour.
	/// </summary>
	[FixedAddressValueType]
	internal static double gRadius;

	/// <summary>
	/// Further AccessType and YesNoMaybe fields with the same fixed-address storage and zero-value
	/// start as those at the top of the class.
	/// </summary>
	[FixedAddressValueType]
	internal static AccessType exz;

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

	/// <summary>
	/// Releases a C runtime lock taken by _lock with the same index; each _lock must be matched by
	/// exactly one _unlock on the same thread. The ReliabilityContract marks it as callable inside
	/// a constrained execution region without corrupting state, so a release placed in a finally
	/// block is not cut short by runtime-injected failures. Unlike the declarations below it does
	/// not set SetLastError, so no Win32 error is captured after the call.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_unlock")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _unlock(int _File);

	/// <summary>
	/// Takes the C runtime lock numbered _File and blocks until it is free; it carries the same
	/// reliability contract as _unlock so the two can form a balanced pair in a try/finally.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_lock")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _lock(int _File);

	/// <summary>
	/// The last step of an activation context's life: after DeactivateActCtx has popped it,
	/// ReleaseActCtx drops the reference that CreateActCtxW returned; releasing it while still
	/// active leaves the stack pointing at a freed context.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="ReleaseActCtx", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseActCtx(void* p0);

	/// <summary>
	/// p0 is a flags value and p1 the cookie that ActivateActCtx wrote out; deactivation must use
	/// the cookie of the most recent activation on the same thread, in reverse order of activation.
	/// Returns nonzero on success, with the error captured via SetLastError.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="DeactivateActCtx", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int DeactivateActCtx(uint p0, uint p1);

	/// <summary>
	/// Returns processor time used by the process in C runtime clock ticks, or -1 if unavailable;
	/// elapsed time is the difference of two calls divided by CLOCKS_PER_SEC, e.g. 2500 ticks at
	/// 1000 per second is 2.5 seconds.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="clock", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int clock();

	/// <summary>
	/// Pushes the context handle p0 onto the calling thread's activation stack and writes a cookie
	/// through p1; that cookie is what DeactivateActCtx later needs, so p1 must point at writable
	/// storage. Returns nonzero on success.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="ActivateActCtx", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int ActivateActCtx(void* p0, uint* p1);

	/// <summary>
	/// Creates an activation context from the tagACTCTXW description and returns its handle; on
	/// failure it returns INVALID_HANDLE_VALUE, not null, so the result must be compared with that
	/// value before being activated.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="CreateActCtxW", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* CreateActCtxW(tagACTCTXW* p0);

	/// <summary>
	/// Takes a UTF-16 module name, which C# char* matches for the W entry; passing null returns the
	/// handle of the module that created the process. It does not add a reference, so the handle
	/// must not be freed.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetModuleHandleW", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

	/// <summary>
	/// Binds to the msvcm90.dll export whose symbol contains ThrowModuleLoadException and takes a
	/// string plus an inner Exception; the managed arguments are marshalled as objects because the
	/// export itself takes managed types.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@P$AAVException@3@@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void hac(string p0, Exception p1);

	/// <summary>
	/// The overload of hac without the Exception argument, bound to a different export symbol;
	/// overload resolution picks the right export from the argument count.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void hac(string p0);

	/// <summary>
	/// Bound to the export named DoDllLanguageSupportValidation; it takes no arguments and returns
	/// nothing, so any failure can only surface as an exception.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?DoDllLanguageSupportValidation@<CrtImplementationDetails>@@YAXXZ", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void had();

	/// <summary>
	/// Bound to ThrowNestedModuleLoadException and takes two Exception objects; the order of p0 and
	/// p1 is fixed by the export's signature.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVException@System@@0@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void hae(Exception p0, Exception p1);

	/// <summary>
	/// Bound to RegisterModuleUninitializer and takes an EventHandler; the delegate is passed as a
	/// managed object, so it stays reachable as long as the native side holds it.
	/// </summary>
	[DllImport("msvcm90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?RegisterModuleUninitializer@<CrtImplementationDetails>@@YAXP$AAVEventHandler@System@@@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void haf(EventHandler p0);

	/// <summary>
	/// Encodes a pointer value so that it can be stored and later turned back with _decode_pointer;
	/// _decode_pointer(_encode_pointer(p)) yields p, and the encoded value must not be called or
	/// dereferenced directly.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_encode_pointer", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	/// <summary>
	/// Reverses _encode_pointer; decoding a value that was never encoded produces an unrelated
	/// pointer, so only stored encoded values should pass through here.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_decode_pointer", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	/// <summary>
	/// Returns the encoded form of null; because encoding changes the value, an encoded pointer is
	/// tested for emptiness against this result, not against zero.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_encoded_null", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Returns p0 shifted by the member displacement that the PMD record p1 describes, turning a
	/// pointer to one class layout into a pointer to the wanted base subobject.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="__AdjustPointer", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* __AdjustPointer(void* p0, PMD* p1);

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?_inconsistency@@YAXXZ", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _inconsistency();

	/// <summary>
	/// Takes an exception object pointer and returns an int used as a yes/no answer about that
	/// object.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_IsExceptionObjectToBeDestroyed", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _IsExceptionObjectToBeDestroyed(void* p0);

	/// <summary>
	/// Ends the process through the C runtime's terminate handler; it does not return, so no code
	/// after a call to it runs.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?terminate@@YAXXZ", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// Takes a start pointer and a byte count and returns an int; _ValidateWrite below has the same
	/// shape for writable memory.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?_ValidateRead@@YAHPBXI@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _ValidateRead(void* p0, uint p1);

	/// <summary>
	/// Returns the C runtime's per-thread data block for the calling thread; the pointer belongs to
	/// that thread and must not be handed to or read from another.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_getptd", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern _tiddata* _getptd();

	/// <summary>
	/// Fills the caller-supplied FrameInfo p0 for the object p1 and returns a FrameInfo pointer;
	/// the same type is what _FindAndUnlinkFrame takes, so the record must stay alive until it has
	/// been unlinked.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_CreateFrameInfo", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern FrameInfo* _CreateFrameInfo(FrameInfo* p0, void* p1);

	/// <summary>
	/// Compares two null-terminated byte strings and returns a negative, zero or positive int; e.g.
	/// "abc" against "abd" is negative because 'c' sorts before 'd'. Both pointers must be
	/// non-null.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strcmp", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcmp(sbyte* p0, sbyte* p1);

	/// <summary>
	/// Takes a start pointer and a byte count like _ValidateRead, for memory that is to be written.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="?_ValidateWrite@@YAHPAXI@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _ValidateWrite(void* p0, uint p1);

	/// <summary>
	/// Takes the FrameInfo record that _CreateFrameInfo set up, so the two calls bracket the region
	/// where that record is linked.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_FindAndUnlinkFrame", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _FindAndUnlinkFrame(FrameInfo* p0);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0; unlike memcpy it gives the right result when
	/// the ranges overlap, e.g. shifting a 10-byte buffer one byte right in place.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="memmove", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Takes the exception pointers of an exception in flight and returns an int filter verdict.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="__FrameUnwindFilter", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Frees memory through the C++ delete operator; memory obtained from malloc must go to free
	/// instead, since the two allocators are not interchangeable.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="??3@YAXPAX@Z", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	/// <summary>
	/// Copies the string p2 into p0, whose capacity p1 counts bytes including the terminator;
	/// copying "abc" needs p1 of at least 4. If it does not fit, it returns nonzero, sets p0 to an
	/// empty string and calls the invalid-parameter handler.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strcpy_s", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcpy_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// Takes an output buffer, a name string, an int length and a ushort flags value, and returns a
	/// pointer.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="__unDNameHelper", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* __unDNameHelper(sbyte* p0, sbyte* p1, int p2, ushort p3);

	/// <summary>
	/// Returns the byte count before the terminator, so "abc" gives 3; a buffer to hold a copy
	/// needs strlen + 1 bytes.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strlen", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* p0);

	/// <summary>
	/// Allocates p0 bytes and returns null on failure, so the result needs a null check before use;
	/// the block is uninitialized and must be released with free.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="malloc", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* malloc(uint p0);

	/// <summary>
	/// Releases a block from malloc; passing null does nothing, and freeing the same block twice
	/// corrupts the heap.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="free", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* p0);

	/// <summary>
	/// Takes expression, function and file names as UTF-16 strings plus a line number and a
	/// reserved value; any of the strings may be null.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_invoke_watson", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _invoke_watson(char* p0, char* p1, char* p2, uint p3, uint p4);

	/// <summary>
	/// Closes an event from WSACreateEvent; it must not be closed while an overlapped operation
	/// still uses it. Returns nonzero on success.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSACloseEvent", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WSACloseEvent(void* p0);

	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#12", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* inet_ntoa(in_addr p0);

	/// <summary>
	/// Must succeed before any other Winsock call in the process. p0 packs the requested major
	/// number in its low byte and the minor in its high byte, and p1 receives details of the
	/// implementation. A zero return means success, and each success must be matched by one
	/// WSACleanup.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#115", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WSAStartup(ushort p0, WSAData* p1);

	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#11", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint inet_addr(sbyte* p0);

	/// <summary>
	/// Returns the calling thread's last Winsock error after a call reports failure; it must be
	/// read before any other Winsock call on the thread replaces it.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#111", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WSAGetLastError();

	/// <summary>
	/// Swaps a port from host to network byte order; on a little-endian host 5000 (0x1388) becomes
	/// 0x8813, i.e. 34835. A sockaddr needs the swapped value, or the socket binds to the wrong
	/// port.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#9", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern ushort htons(ushort p0);

	/// <summary>
	/// Balances one successful WSAStartup; after the last matching call, sockets still open in the
	/// process stop working.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#116", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WSACleanup();

	/// <summary>
	/// Associates socket p0 with the address p1 whose byte length is p2; p2 must match the
	/// structure actually passed. Returns 0 on success and -1 (SOCKET_ERROR) on failure, with the
	/// reason from WSAGetLastError.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#2", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int bind(uint p0, sockaddr* p1, int p2);

	/// <summary>
	/// Reads the outcome of an overlapped operation on socket p0 whose _OVERLAPPED is p1; bytes
	/// moved go to p2 and flags to p4. With p3 nonzero it waits for completion, otherwise a
	/// still-pending operation returns 0 with WSA_IO_INCOMPLETE as the error.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSAGetOverlappedResult", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int WSAGetOverlappedResult(uint p0, _OVERLAPPED* p1, uint* p2, int p3, uint* p4);

	/// <summary>
	/// Creates a manual-reset event in the non-signalled state, returning null on failure; being
	/// manual-reset, it stays signalled after a wait until reset, and it is closed with
	/// WSACloseEvent.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSACreateEvent", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* WSACreateEvent();

	/// <summary>
	/// Resolves a host name; the returned hostent belongs to Winsock, is per thread and is
	/// overwritten by the next such call, so the addresses must be copied out first. Returns null
	/// on failure.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="#52", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern hostent* gethostbyname(sbyte* p0);

	/// <summary>
	/// Parses text into binary address p2 for family p0; p2 must hold 4 bytes for IPv4 and 16 for
	/// IPv6. Returns 1 on success, 0 when the text is not a valid address, and -1 on other errors.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="inet_pton", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int inet_pton(int p0, sbyte* p1, void* p2);

	/// <summary>
	/// Creates a socket and returns it as a uint; failure returns INVALID_SOCKET, 0xFFFFFFFF
	/// (4294967295 as uint), not 0. The flags in p5 must include the overlapped flag for the socket
	/// to be used with _OVERLAPPED calls.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSASocketA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WSASocketA(int p0, int p1, int p2, _WSAPROTOCOL_INFOA* p3, uint p4, uint p5);

	/// <summary>
	/// Waits on p0 events from the array p1, for all of them when p2 is nonzero or any of them
	/// otherwise, for up to p3 milliseconds. The result minus WSA_WAIT_EVENT_0 is the index of the
	/// signalled event, e.g. the second event gives 1; WSA_WAIT_TIMEOUT means none fired in time.
	/// </summary>
	[DllImport("WS2_32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="WSAWaitForMultipleEvents", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WSAWaitForMultipleEvents(uint p0, void** p1, int p2, uint p3, int p4);

	/// <summary>
	/// Returns the absolute value of a double; -2.5 gives 2.5 and NaN stays NaN.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="fabs", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double fabs(double p0);

	/// <summary>
	/// Closes a kernel handle such as an event or file handle; the handle must not be used
	/// afterwards, and closing it twice can close an unrelated handle that reused the value.
	/// Returns nonzero on success.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="CloseHandle", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int CloseHandle(void* p0);

	/// <summary>
	/// Writes p2 bytes from p1 to the C runtime file descriptor p0 and returns the count written or
	/// -1; a count below p2 means only part was written and the rest must be sent again.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_write", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int write(int p0, void* p1, uint p2);

	/// <summary>
	/// Fills p2 bytes at p0 with the low byte of p1, so 0x1FF writes 0xFF into each byte; it sets
	/// bytes, not ints, so filling an int array with 1 makes each element 0x01010101.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="memset", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memset(void* p0, int p1, uint p2);

	/// <summary>
	/// Creates or opens an event: p1 nonzero makes it manual-reset, p2 sets the initial state, and
	/// p3 is an optional name. If a named event already exists it returns that one and sets
	/// ERROR_ALREADY_EXISTS, ignoring p1 and p2. Null means failure.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="CreateEventA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);

	/// <summary>
	/// Milliseconds since system start as a uint, wrapping to 0 about every 49.7 days; an elapsed
	/// time taken by unsigned subtraction survives one wrap, e.g. from 4294967000 to 300 gives 596
	/// ms.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetTickCount", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetTickCount();

	/// <summary>
	/// Closes a C runtime file descriptor, returning 0 on success and -1 on failure; the descriptor
	/// number may be reused by the next open.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_close", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int close(int p0);

	/// <summary>
	/// Returns the square root; a negative argument gives NaN rather than an error, so sqrt(-4) is
	/// NaN.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="sqrt", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double sqrt(double p0);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0; if the ranges overlap the result is undefined,
	/// so overlapping moves go through memmove.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="memcpy", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// Splits the path p0 into drive, directory, file name and extension, each with its buffer and
	/// size; "C:\data\log.txt" gives "C:", "\data\", "log" and ".txt". A part not wanted is skipped
	/// by passing a null buffer with size 0, and a part too long for its buffer makes the call
	/// fail.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="_splitpath_s", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int _splitpath_s(sbyte* p0, sbyte* p1, uint p2, sbyte* p3, uint p4, sbyte* p5, uint p6, sbyte* p7, uint p8);

	/// <summary>
	/// Appends p2 to the string already in p0, with p1 being the whole buffer size; "ab" plus "cd"
	/// needs p1 of at least 5. If the result would not fit, it returns nonzero and empties p0.
	/// </summary>
	[DllImport("MSVCR90.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="strcat_s", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int strcat_s(sbyte* p0, uint p1, sbyte* p2);

	/// <summary>
	/// Reads volume details for the root path p0, which must end in a backslash such as "C:\"; the
	/// volume name, serial number, maximum component length, flags and file system name go to the
	/// given buffers, and any output not wanted may be null. Returns nonzero on success.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetVolumeInformationA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int GetVolumeInformationA(sbyte* p0, sbyte* p1, uint p2, uint* p3, uint* p4, uint* p5, sbyte* p6, uint p7);

	/// <summary>
	/// Writes the Windows directory into p0 with capacity p1. It returns the length without the
	/// terminator on success, the required size including the terminator when p1 is too small, and
	/// 0 on failure, so a result of at least p1 means nothing usable was written.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="GetWindowsDirectoryA", ExactSpelling=false, PreserveSig=true, SetLastError=true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetWindowsDirectoryA(sbyte* p0, uint p1);
}
