/*
 * Holds project-wide state as static fields that any part of the program reads and writes without
 * an instance. The fields cover project and DUT paths and names, INI file names, the DUT count and
 * region, start and finish stamps for each test group, elapsed times, and region label strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Windows;
using myini;
internal class PrjData
{
    //Folder and File
    public static String MotherPath = "";

    /// <summary>
    /// Names and INI file names start as NONE, and paths start as empty strings.
    /// </summary>
    public static String PrjPath = "";
    public static String PrjName = "NONE";
    public static String DutPath = "";
    public static String DutName = "NONE";
    public static String PrjIniName = "NONE";
    public static String DutIniName = "NONE";
    public static String DutParmIniName = "NONE";
    public static String mfgParmIniName = "NONE";
    public static int num_dut = 0;
    public static int region = 0;

    //Tested Date-Time
    public static String EuTestBeginDate = "";

    /// <summary>
    /// Begin and finish stamps come in pairs, one pair per test group, and all start empty.
    /// </summary>
    public static String EuTestFinishDate = "";
    public static String UsTestBeginDate = "";
    public static String UsTestFinishDate = "";
    public static String AsTestBeginDate = "";
    public static String AsTestFinishDate = "";
    public static String KrTestBeginDate = "";
    public static String KrTestFinishDate = "";
    public static String SkTestBeginDate = "";
    public static String SkTestFinishDate = "";
    public static String TtTestBeginDate = "";
    public static String TtTestFinishDate = "";
    public static String InTestBeginDate = "";
    public static String InTestFinishDate = "";
    public static String AlTestBeginDate = "";
    public static String AlTestFinishDate = "";
    public static String RfTestBeginDate = "";
    public static String RfTestFinishDate = "";
    public static String PerfTestBeginDate = "";
    public static String PerfTestFinishDate = "";
    public static String PerfLbtBeginDate = "";
    public static String PerfLbtFinishDate = "";
    public static String PerfNonRegBeginDate = "";
    public static String PerfNonRegFinishDate = "";
    public static String MfgTestBeginDate = "";
    public static String MfgTestFinishDate = "";

    /// <summary>
    /// Elapsed times start as 00:00:00 in hours:minutes:seconds form.
    /// </summary>
    public static String EuElapsedTime = "00:00:00";
    public static String InElapsedTime = "00:00:00";

    public static String UsElapsedTime = "00:00:00";
    public static String AsElapsedTime = "00:00:00";
    public static String KrElapsedTime = "00:00:00";
    public static String SkElapsedTime = "00:00:00";
    public static String TtElapsedTime = "00:00:00";
    public static String AlElapsedTime = "00:00:00";
    public static String PerfPerElasedTime = "00:00:00";
    public static String PerfNonRegElasedTime = "00:00:00";
    public static String PerfLbtElasedTime = "00:00:00";
    //Dut control

    public static String DutCtrlFname = "";
    public static String RfCertiTestBeginDate = "";
    public static String RfCertiTestFinishDate = "";

    public static int NumTestedItem = 0;

    /// <summary>
    /// Region and region are separate fields because C# names are case-sensitive, so setting one
    /// does not change the other.
    /// </summary>
    public static int Region = 0;

    /// <summary>
    /// Each label pairs a region code with a version in parentheses.
    /// </summary>
    public static String EU_VER_STR = "(EU V1.5)";
    public static String US_VER_STR = "(US V1.3)";
    public static String AS_VER_STR = "(AS V1.1)";
    public static String KR_VER_STR = "(KR V1.2)";
    public static String SK_VER_STR = "(SK V0.7)";
    public static String TT_VER_STR = "(TT V0.1)";
    public static String IN_VER_STR = "(IN V1.0)";
    public static String AL_VER_STR = "(ICA V0.1)";
}////
