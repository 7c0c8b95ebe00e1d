/*
 * Holds the program's shared static state and its entry point. Main starts a
 * single-threaded-apartment thread that runs the LoRa.Form1 window loop, and Create_pdf_doc drives
 * Word through COM interop to turn an RTF file into Word and/or PDF output. The fields have
 * initial values only and are grouped by the prefixes KR, EU, US, IN and AL. The groups hold check
 * flags, and some also hold node, index and count fields and RX12 settings paired with _BACKUP
 * copies. All fields are internal statics with no locking, so any code in the assembly reads and
 * writes them directly while the UI runs on its own thread.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Word = Microsoft.Office.Interop.Word;

internal partial class Module1
{
	/// <summary>
	/// The KR group has only check flags, for items 17_07 to 17_15 with gaps at 17_09 and 17_10,
	/// and no node, index or count fields.
	/// </summary>
	internal static bool CERTI_KR_17_07_CK = false;
	internal static bool CERTI_KR_17_08_CK = false;
	internal static bool CERTI_KR_17_11_CK = false;
	internal static bool CERTI_KR_17_12_CK = false;
	internal static bool CERTI_KR_17_13_CK = false;
	internal static bool CERTI_KR_17_14_CK = false;
	internal static bool CERTI_KR_17_15_CK = false;

	/// <summary>
	/// The same three defaults (-30, 0.05 and 60) recur in the EU, US and IN groups.
	/// </summary>
	internal static double KR_CERTI_RX12_TARGET_POW = -30d;
	internal static double KR_CERTI_RX12_TARGET_PER = 0.05;
	internal static int KR_CERTI_RX12_PACKET_NUM = 60;
	/// <summary>
	/// Each _BACKUP field starts equal to its live counterpart, so the two sets match until one of
	/// them is assigned.
	/// </summary>
	internal static double KR_CERTI_RX12_TARGET_POW_BACKUP = -30d;
	internal static double KR_CERTI_RX12_TARGET_PER_BACKUP = 0.05;
	internal static int KR_CERTI_RX12_PACKET_NUM_BACKUP = 60;

	/// <summary>
	/// Only the EU and IN groups have a CertCheckChanging counter; the US and AL groups below have
	/// the other node, index and count fields but not this one.
	/// </summary>
	internal static int gEuCertCheckChanging = 0;
	internal static int gEuCerti_NodeLevel = 0;
	internal static int gEuCerti_Title_idx = 0;
	internal static int gEuCerti_NodeIndex = 0;
	internal static int gEuCerti_Sub_idx = 0;
	internal static int gEuCertiSelCnt = 0;
	internal static int gEuCertiTestingCnt = 0;
	internal static int gEuTestDoneTime = 0;

	internal static bool CERTI_EU_01_01_CK = false;
	internal static bool CERTI_EU_02_01_CK = false;
	internal static bool CERTI_EU_02_02_CK = false;
	internal static bool CERTI_EU_03_01_CK = false;
	internal static bool CERTI_EU_04_01_CK = false;
	internal static bool CERTI_EU_05_01_CK = false;
	internal static bool CERTI_EU_05_02_CK = false;
	internal static bool CERTI_EU_06_01_CK = false;
	internal static bool CERTI_EU_06_02_CK = false;
	internal static bool CERTI_EU_06_03_CK = false;
	internal static bool CERTI_EU_06_04_CK = false;
	internal static bool CERTI_EU_07_01_CK = false;
	internal static bool CERTI_EU_07_02_CK = false;
	internal static bool CERTI_EU_08_01_CK = false;
	internal static bool CERTI_EU_09_01_CK = false;
	internal static bool CERTI_EU_10_01_CK = false;
	internal static bool CERTI_EU_10_02_CK = false;
	internal static bool CERTI_EU_10_03_CK = false;
	internal static bool CERTI_EU_10_04_CK = false;
	internal static bool CERTI_EU_10_05_CK = false;
	internal static bool CERTI_EU_11_01_CK = false;
	internal static bool CERTI_EU_11_02_CK = false;
	internal static bool CERTI_EU_12_01_CK = false;
	internal static bool CERTI_EU_12_02_CK = false;
	internal static bool CERTI_EU_12_03_CK = false;
	internal static bool CERTI_EU_12_04_CK = false;
	internal static bool CERTI_EU_12_05_CK = false;
	internal static bool CERTI_EU_13_01_CK = false;
	internal static bool CERTI_EU_14_01_CK = false;
	internal static bool CERTI_EU_15_01_CK = false;
	internal static bool CERTI_EU_15_02_CK = false;
	internal static bool CERTI_EU_15_03_CK = false;
	internal static bool CERTI_EU_15_04_CK = false;
	internal static bool CERTI_EU_15_05_CK = false;
	internal static bool CERTI_EU_15_06_CK = false;
	internal static bool CERTI_EU_15_07_CK = false;
	internal static bool CERTI_EU_15_08_CK = false;
	internal static bool CERTI_EU_15_09_CK = false;
	internal static bool CERTI_EU_15_10_CK = false;
	internal static bool CERTI_EU_15_11_CK = false;
	internal static bool CERTI_EU_15_12_CK = false;
	internal static bool CERTI_EU_15_13_CK = false;
	internal static bool CERTI_EU_15_14_CK = false;
	internal static bool CERTI_EU_15_15_CK = false;
	internal static bool CERTI_EU_16_01_CK = false;
	internal static bool CERTI_EU_16_02_CK = false;
	internal static bool CERTI_EU_16_03_CK = false;
	internal static bool CERTI_EU_16_04_CK = false;
	internal static bool CERTI_EU_16_05_CK = false;
	internal static bool CERTI_EU_16_06_CK = false;
	internal static bool CERTI_EU_16_07_CK = false;
	internal static bool CERTI_EU_16_08_CK = false;
	internal static bool CERTI_EU_17_01_CK = false;
	internal static bool CERTI_EU_17_02_CK = false;
	internal static bool CERTI_EU_17_03_CK = false;
	internal static bool CERTI_EU_17_04_CK = false;
	internal static bool CERTI_EU_17_05_CK = false;
	internal static bool CERTI_EU_17_06_CK = false;
	internal static bool CERTI_EU_17_07_CK = false;

	internal static double EU_CERTI_RX12_TARGET_POW = -30d;
	internal static double EU_CERTI_RX12_TARGET_PER = 0.05;
	internal static int EU_CERTI_RX12_PACKET_NUM = 60;
	internal static double EU_CERTI_RX12_TARGET_POW_BACKUP = -30d;
	internal static double EU_CERTI_RX12_TARGET_PER_BACKUP = 0.05;
	internal static int EU_CERTI_RX12_PACKET_NUM_BACKUP = 60;

	/// <summary>
	/// The US group has no CertCheckChanging field, unlike the EU and IN groups.
	/// </summary>
	internal static int gUsCerti_NodeLevel = 0;
	internal static int gUsCerti_Title_idx = 0;
	internal static int gUsCerti_NodeIndex = 0;
	internal static int gUsCerti_Sub_idx = 0;
	internal static int gUsCertiSelCnt = 0;
	internal static int gUsCertiTestingCnt = 0;
	internal static int gUsTestDoneTime = 0;

	/// <summary>
	/// Alongside the RX12 values, the US group has per-item integer settings, each paired with a
	/// _BACKUP copy declared just below with the same starting value.
	/// </summary>
	internal static int US_CERTI_02_04_RCV_DELAY = 2;
	internal static int US_CERTI_07_01_RX1_DR_OFS = 1;
	internal static int US_CERTI_07_01_RX2_DR = 0;
	internal static int US_CERTI_07_01_RX2_FRQ_IDX = 1;
	internal static int US_CERTI_08_01_RCV_DELAY = 2;
	internal static int US_CERTI_02_04_RCV_DELAY_BACKUP = 2;
	internal static int US_CERTI_07_01_RX1_DR_OFS_BACKUP = 1;
	internal static int US_CERTI_07_01_RX2_DR_BACKUP = 0;
	internal static int US_CERTI_07_01_RX2_FRQ_IDX_BACKUP = 1;
	internal static int US_CERTI_08_01_RCV_DELAY_BACKUP = 2;

	internal static double US_CERTI_RX12_TARGET_PER = 0.05;
	internal static double US_CERTI_RX12_TARGET_POW = -30d;
	internal static int US_CERTI_RX12_PACKET_NUM = 60;
	internal static double US_CERTI_RX12_TARGET_PER_BACKUP = 0.05;
	internal static double US_CERTI_RX12_TARGET_POW_BACKUP = -30d;
	internal static int US_CERTI_RX12_PACKET_NUM_BACKUP = 60;

	internal static bool CERTI_US_01_01_CK = false;
	internal static bool CERTI_US_02_01_CK = false;
	internal static bool CERTI_US_02_02_CK = false;
	internal static bool CERTI_US_02_03_CK = false;
	internal static bool CERTI_US_02_04_CK = false;
	internal static bool CERTI_US_02_05_CK = false;
	internal static bool CERTI_US_03_01_CK = false;
	internal static bool CERTI_US_03_02_CK = false;
	internal static bool CERTI_US_03_03_CK = false;
	internal static bool CERTI_US_03_04_CK = false;
	internal static bool CERTI_US_03_05_CK = false;
	internal static bool CERTI_US_03_06_CK = false;
	internal static bool CERTI_US_03_07_CK = false;
	internal static bool CERTI_US_03_08_CK = false;
	internal static bool CERTI_US_04_01_CK = false;
	internal static bool CERTI_US_04_02_CK = false;
	internal static bool CERTI_US_04_03_CK = false;
	internal static bool CERTI_US_04_04_CK = false;
	internal static bool CERTI_US_05_01_CK = false;
	internal static bool CERTI_US_06_01_CK = false;
	internal static bool CERTI_US_07_01_CK = false;
	internal static bool CERTI_US_08_01_CK = false;
	internal static bool CERTI_US_09_01_CK = false;
	internal static bool CERTI_US_09_02_CK = false;
	internal static bool CERTI_US_09_03_CK = false;
	internal static bool CERTI_US_09_04_CK = false;
	internal static bool CERTI_US_09_05_CK = false;
	internal static bool CERTI_US_09_06_CK = false;
	internal static bool CERTI_US_09_07_CK = false;
	internal static bool CERTI_US_09_08_CK = false;
	internal static bool CERTI_US_09_09_CK = false;
	internal static bool CERTI_US_09_10_CK = false;
	internal static bool CERTI_US_10_01_CK = false;
	internal static bool CERTI_US_11_01_CK = false;
	internal static bool CERTI_US_12_01_CK = false;
	internal static bool CERTI_US_12_02_CK = false;
	internal static bool CERTI_US_12_03_CK = false;
	internal static bool CERTI_US_13_01_CK = false;

	/// <summary>
	/// The IN group mirrors the EU group, with CertCheckChanging, node, index, count and time
	/// fields.
	/// </summary>
	internal static int gInCertCheckChanging = 0;
	internal static int gInCerti_NodeLevel = 0;
	internal static int gInCerti_Title_idx = 0;
	internal static int gInCerti_NodeIndex = 0;
	internal static int gInCerti_Sub_idx = 0;
	internal static int gInCertiSelCnt = 0;
	internal static int gInCertiTestingCnt = 0;
	internal static int gInTestDoneTime = 0;

	internal static bool CERTI_IN_03_01_CK = false;
	internal static bool CERTI_IN_04_01_CK = false;
	internal static bool CERTI_IN_05_01_CK = false;
	internal static bool CERTI_IN_05_02_CK = false;
	internal static bool CERTI_IN_05_03_CK = false;
	internal static bool CERTI_IN_05_04_CK = false;
	internal static bool CERTI_IN_05_05_CK = false;
	internal static bool CERTI_IN_05_06_CK = false;
	internal static bool CERTI_IN_05_07_CK = false;
	internal static bool CERTI_IN_05_08_CK = false;
	internal static bool CERTI_IN_06_01_CK = false;
	internal static bool CERTI_IN_06_02_CK = false;
	internal static bool CERTI_IN_06_03_CK = false;
	internal static bool CERTI_IN_06_04_CK = false;
	internal static bool CERTI_IN_07_01_CK = false;
	internal static bool CERTI_IN_08_01_CK = false;
	internal static bool CERTI_IN_08_02_CK = false;
	internal static bool CERTI_IN_08_03_CK = false;
	internal static bool CERTI_IN_08_04_CK = false;
	internal static bool CERTI_IN_08_05_CK = false;
	internal static bool CERTI_IN_08_06_CK = false;
	internal static bool CERTI_IN_09_01_CK = false;
	internal static bool CERTI_IN_09_02_CK = false;
	internal static bool CERTI_IN_10_01_CK = false;
	internal static bool CERTI_IN_11_01_CK = false;
	internal static bool CERTI_IN_12_01_CK = false;
	internal static bool CERTI_IN_12_02_CK = false;
	internal static bool CERTI_IN_12_03_CK = false;
	internal static bool CERTI_IN_12_04_CK = false;
	internal static bool CERTI_IN_12_05_CK = false;
	internal static bool CERTI_IN_12_06_CK = false;
	internal static bool CERTI_IN_12_07_CK = false;
	internal static bool CERTI_IN_12_08_CK = false;
	internal static bool CERTI_IN_12_09_CK = false;
	internal static bool CERTI_IN_12_10_CK = false;
	internal static bool CERTI_IN_13_01_CK = false;
	internal static bool CERTI_IN_14_01_CK = false;
	internal static bool CERTI_IN_15_01_CK = false;
	internal static bool CERTI_IN_15_02_CK = false;
	internal static bool CERTI_IN_15_03_CK = false;
	internal static bool CERTI_IN_16_01_CK = false;

	internal static double IN_CERTI_RX12_TARGET_POW = -30d;
	internal static double IN_CERTI_RX12_TARGET_PER = 0.05;
	internal static int IN_CERTI_RX12_PACKET_NUM = 60;
	internal static double IN_CERTI_RX12_TARGET_POW_BACKUP = -30d;
	internal static double IN_CERTI_RX12_TARGET_PER_BACKUP = 0.05;
	internal static int IN_CERTI_RX12_PACKET_NUM_BACKUP = 60;

	/// <summary>
	/// The AL group has the node, index and count fields but only four check flags.
	/// </summary>
	internal static int gAlCerti_NodeLevel = 0;
	internal static int gAlCerti_Title_idx = 0;
	internal static int gAlCerti_NodeIndex = 0;
	internal static int gAlCerti_Sub_idx = 0;
	internal static int gAlCertiSelCnt = 0;
	internal static int gAlCertiTestingCnt = 0;
	internal static int gAlTestDoneTime = 0;

	internal static bool CERTI_AL_01_01_CK = false;
	internal static bool CERTI_AL_02_01_CK = false;
	internal static bool CERTI_AL_03_01_CK = false;
	internal static bool CERTI_AL_04_01_CK = false;

	internal static int gNumRfTheta = 13;
	internal static int gNumRfPhi = 73;
	internal static int gExMaxTheta = 2;
	internal static int gExMaxPhi = 2;
	internal static int gOutDiameter = 200;
	/// <summary>
	/// Static field initializers run in textual order within a file, and gOutDiameter is declared
	/// first, so this yields 200 / 2 = 100. It is computed once, and a later change to gOutDiameter
	/// does not update gRadius.
	/// </summary>
	internal static int gRadius = gOutDiameter / 2;
	internal static double gPlayRadius = 1d;
	internal static int gCircleGrid = 20;
	internal static double gRadiScale = 5d;
	internal static int gDrawXyDefault = 1;
	internal static int gDrawYzDefault = 1;
	internal static int gDrawXzDefault = 1;
	internal static int gChangingMainMenuFlag = 0;
	/// <summary>
	/// This differs from Math.PI (3.14159265…) by about 6.5e-7, so anything computed with it is
	/// slightly off from results based on Math.PI.
	/// </summary>
	internal static double _PI_ = 3.141592;
	internal static int gXPos = 0;
	internal static int gYPos = 0;
	internal static int gZPos = 0;
	internal static double gMax = 0d;
	internal static double gNumThetaStep = 1d;
	internal static double gNumPhiStep = 1d;

	/// <summary>
	/// Six measurement kinds (Txpow, Rssi, PER, SENS, Cw, Fofs) each get a Tested and a Testing
	/// counter for Pkt and for PlSize, which makes 24 fields, all starting at 0.
	/// </summary>
	internal static int gGwTxpowTestedPkt = 0;
	internal static int gGwRssiTestedPkt = 0;
	internal static int gGwPERTestedPkt = 0;
	internal static int gGwSENSTestedPkt = 0;
	internal static int gGwCwTestedPkt = 0;
	internal static int gGwFofsTestedPkt = 0;
	internal static int gGwTxpowTestingPkt = 0;
	internal static int gGwRssiTestingPkt = 0;
	internal static int gGwPERTestingPkt = 0;
	internal static int gGwSENSTestingPkt = 0;
	internal static int gGwCwTestingPkt = 0;
	internal static int gGwFofsTestingPkt = 0;
	internal static int gGwTxpowTestedPlSize = 0;
	internal static int gGwRssiTestedPlSize = 0;
	internal static int gGwPERTestedPlSize = 0;
	internal static int gGwSENSTestedPlSize = 0;
	internal static int gGwCwTestedPlSize = 0;
	internal static int gGwFofsTestedPlSize = 0;
	internal static int gGwTxpowTestingPlSize = 0;
	internal static int gGwRssiTestingPlSize = 0;
	internal static int gGwPERTestingPlSize = 0;
	internal static int gGwSENSTestingPlSize = 0;
	internal static int gGwCwTestingPlSize = 0;
	internal static int gGwFofsTestingPlSize = 0;

	/// <summary>
	/// The minimums start at 10000 and the maximums at -10000, so until values are stored each
	/// minimum is above its maximum.
	/// </summary>
	internal static double gRssiMinLin = 10000d;
	internal static double gRssiMaxLin = -10000d;
	internal static double gRssiAvgLin = 0d;
	internal static double gSnrMinLin = 10000d;
	internal static double gSnrMaxLin = -10000d;
	internal static double gSnrAvgLin = 0d;
	internal static int gNum_cw_inf_fofs = 33;

	/// <summary>
	/// The run state starts idle and the connection state disconnected.
	/// </summary>
	internal static _run_mode_t gRunStat = _run_mode_t.RUN_MODE_IDLE;
	internal static _rwc_con_stat_t gConnectStat = _rwc_con_stat_t.RWC_DISCONNECTED;
	internal static int hPort = -1;

	/// <summary>
	/// Runs on the thread created in Main and blocks inside Application.Run until the form's
	/// message loop ends.
	/// </summary>
	internal static void StartNewStaThread()
	{
		// Both settings must be applied before the thread creates its first window, and
		// SetCompatibleTextRenderingDefault throws if a window already exists, so they come before
		// the form is constructed.
		System.Windows.Forms.Application.EnableVisualStyles();
		System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
		System.Windows.Forms.Application.Run(new LoRa.Form1());
	}

	/// <summary>
	/// Main returns 0 right after starting the UI thread. The process keeps running because a new
	/// Thread is a foreground thread by default, so the runtime waits for the form's loop to
	/// finish.
	/// </summary>
	internal static int Main(string[] args)
	{
		Thread uiThread = new Thread(new ThreadStart(StartNewStaThread));
		// The apartment state must be set before Start. WinForms needs STA for COM-based features
		// such as common dialogs, the clipboard and drag and drop.
		uiThread.SetApartmentState(ApartmentState.STA);
		uiThread.Start();
		return 0;
	}

	/// <summary>
	/// Converts "&lt;FnameStr&gt;.rtf" into a Word document and/or PDF with a centred footer and
	/// "PAGE n of m" numbering, then deletes the source RTF. type 0 writes a PDF, 1 a Word
	/// document, 2 both; any other value saves nothing but still closes the document and deletes
	/// the RTF. Every step swallows its exceptions, so the caller gets no sign of failure; when
	/// Word cannot open, save or close the document, the RTF is kept.
	/// </summary>
	internal static unsafe void Create_pdf_doc(string FnameStr, int type)
	{
		// Word interop passes its arguments as ref object, so every value handed to Open, SaveAs
		// and Quit is held in an object local.
		object rtfName = null;
		object pdfName = null;
		object docName = null;
		object docFormat = null;
		object pdfFormat = null;
		object missing = null;
		object readOnly = null;
		object pageField = null;
		object numPagesField = null;
		Word.Document document = null;
		Word.Application wordApp = null;
		bool converted = false;
		try
		{
			rtfName = FnameStr + ".rtf";
			pdfName = FnameStr;
			docName = FnameStr;
			docFormat = Word.WdSaveFormat.wdFormatDocument;
			pdfFormat = Word.WdSaveFormat.wdFormatPDF;
			// Missing.Value fills each optional COM parameter, so Word uses its own default for
			// it.
			missing = Missing.Value;
			readOnly = false;
			// The old .doc is removed before Word starts, and this happens even when the
			// conversion later fails.
			del_myfile_by_fname(FnameStr + ".doc");
			// Once this succeeds, wordApp is non-null and the Quit block below runs whatever
			// happens afterwards.
			wordApp = new Word.ApplicationClass();
			try
			{
				// If Open throws, document stays null. Each later step then throws and is
				// swallowed, and the first SaveAs or the window Close jumps to the outer catch, so
				// converted stays false.
				document = wordApp.Documents.Open(ref rtfName, ref missing, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
			}
			catch (Exception)
			{
			}
			// Each step has its own try, so a failure while formatting the footer or inserting the
			// numbering does not stop the save that follows.
			try
			{
				document.Activate();
			}
			catch (Exception)
			{
			}
			try
			{
				// The view switches to the main document first and then to the current page
				// footer, which leaves the selection inside the footer for the typing below.
				document.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekMainDocument;
				document.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageFooter;
				// The single 0.75 pt bottom border and the centred bold 10-point Calibri font
				// apply to the footer paragraph at the selection, so the text typed next takes
				// this format.
				document.ActiveWindow.Selection.Borders[Word.WdBorderType.wdBorderBottom].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
				document.ActiveWindow.Selection.Borders[Word.WdBorderType.wdBorderBottom].LineWidth = Word.WdLineWidth.wdLineWidth075pt;
				document.ActiveWindow.Selection.Paragraphs.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
				document.ActiveWindow.Selection.Font.Name = "Calibri";
				document.ActiveWindow.Selection.Font.Size = 10f;
				document.ActiveWindow.Selection.Font.Bold = 1;
				document.ActiveWindow.Selection.TypeText("FOR OFFICIAL USE ONLY");
			}
			catch (Exception)
			{
			}
			// The same alignment and font are applied again before the numbering, so the numbering
			// keeps this format even if the label block above failed partway.
			try
			{
				document.ActiveWindow.Selection.Paragraphs.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
				document.ActiveWindow.Selection.Font.Name = "Calibri";
				document.ActiveWindow.Selection.Font.Size = 10f;
				document.ActiveWindow.Selection.Font.Bold = 1;
				// The text is typed at the selection, right after the footer label, and the two
				// fields are inserted at the insertion point with " of " between them.
				document.ActiveWindow.Selection.TypeText("PAGE");
				pageField = Word.WdFieldType.wdFieldPage;
				// A PAGE field shows each page's own number. The NUMPAGES field added below shows
				// the total, so Word fills both in per page.
				document.ActiveWindow.Selection.Fields.Add(document.ActiveWindow.Selection.Range, ref pageField, ref missing, ref missing);
				document.ActiveWindow.Selection.TypeText(" of ");
				numPagesField = Word.WdFieldType.wdFieldNumPages;
				document.ActiveWindow.Selection.Fields.Add(document.ActiveWindow.Selection.Range, ref numPagesField, ref missing, ref missing);
			}
			catch (Exception)
			{
			}
			// Both names are FnameStr with no extension; the format argument picks PDF or Word
			// document output.
			if (type == 0)
			{
				document.SaveAs(ref pdfName, ref pdfFormat, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
			}
			else if (type == 1)
			{
				document.SaveAs(ref docName, ref docFormat, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
			}
			else if (type == 2)
			{
				document.SaveAs(ref docName, ref docFormat, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
				// The run waits before the second SaveAs, which writes a PDF from the same
				// document under the same base name.
				Sleep(2000u);
				document.SaveAs(ref pdfName, ref pdfFormat, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
			}
			// Only the document window is closed here. The Word application object created above
			// is told to quit after this block.
			document.ActiveWindow.Close(ref missing, ref missing);
			// The as-cast yields null when the document object does not implement IDisposable, and
			// then nothing is released here.
			IDisposable disposable = document as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			// This is set only after the save, the window close and the dispose have all finished
			// without throwing, so it gates the deletion of the RTF at the end.
			converted = true;
		}
		catch (Exception)
		{
		}
		// Quit runs whether or not the conversion succeeded, as long as the Word application was
		// created.
		try
		{
			if (wordApp != null)
			{
				// Passing wdDoNotSaveChanges discards any unsaved edits, so the footer added to
				// the open document is not written back into the RTF.
				object noSave = Word.WdSaveOptions.wdDoNotSaveChanges;
				((Word._Application)wordApp).Quit(ref noSave, ref missing, ref missing);
			}
		}
		catch (Exception)
		{
		}
		try
		{
			// The RTF path is marshalled to an unmanaged ANSI string because SetFileAttributesA
			// and DeleteFile take an sbyte pointer. A failed conversion keeps the source RTF.
			if (!converted)
			{
				return;
			}
			IntPtr namePtr = Marshal.StringToHGlobalAnsi(FnameStr + ".rtf");
			sbyte* fileName = (sbyte*)namePtr.ToPointer();
			// The attributes are set to 32 before DeleteFileA is called on the same unmanaged
			// path, so the delete sees the file with its attributes already replaced.
			SetFileAttributesA(fileName, 32u);
			DeleteFileA(fileName);
		}
		catch (Exception)
		{
		}
	}
}
