/*
 * Keeps static state shared across the program: command and response strings for the DUT,
 * connection settings and integer flags for the DUT and chamber, two controls created once, and
 * manual page counters.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows;
using myini;
internal class SharedData
{
    public static string cmd = "";
    public static string CmdFname = "";
    public static string desc = "";
    public static string DUT_EOL = "\r\n";
    public static string DUT_CMD = "";
    public static string DUT_CMD_POP = "";
    public static string DUT_RSP = "";
    public static string DUT_RSP_BACK = "";
    public static int cmd_type = 0;
    public static int SendDutCmd_Flag = 0;
    public static int SendDutCmd_POP_Flag = 0;
    public static int SendDutRsp_Flag = 0;
    public static int ShardEn = 0;
    public static string[] dut_ref_act;

    public static string DUT_COMP = "";
    public static string DUT_BAUD = "";
    public static int DutCtrlConnected_Flag = 0;
    public static int DUTShellPop_Flag = 0;
    public static string CHAMBER_COMP = "";
    public static string CHAMBER_BAUD = "";
    public static int ChmbCtrlConnected_Flag = 0;
    public static int ChmbShellPop_Flag = 0;
    /// <summary>
    /// These controls are created when the class is first used, so every reader shares the same two
    /// instances.
    /// </summary>
    public static PictureBox PB_SCREEN = new PictureBox();
    public static string IND = "NULL";
    public static CheckBox CK_SHOW_RMON = new CheckBox();



    /////////Manual Page Management
    public static int num_dut_ref_act;
    /// <summary>
    /// Manual pages are counted from 1, while MAX_MAN_PAGES starts at 0.
    /// </summary>
    public static int gMyManualPage = 1;
    public static int MAX_MAN_PAGES = 0;

    public static string[] manual_titles;

}/////End
