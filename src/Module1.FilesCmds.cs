/*
 * Static helpers of the Module1 partial class: Word automation that turns FnameStr.rtf into a .pdf
 * or a Word 97 .doc and then deletes the .rtf; path helpers that split Windows paths on '\' and
 * '.' to pick out a file name, an extension, a project path or the parent folder; command-line
 * checks that return 0 when a line is accepted and a nonzero code that depends on the command
 * kind; and a routine that resets a fixed set of certificate tree nodes to black. Every split goes
 * through myStr2CharArr, which turns a string of separator characters into the char array that
 * String.Split takes. The DUT checks scan column 1 of a caller-supplied grid when a line is not a
 * built-in keyword.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
internal partial class Module1
{
    /// <summary>
    /// FnameStr is a path without extension. Opens FnameStr.rtf in Word, saves it as FnameStr.pdf,
    /// then deletes the .rtf. A failure inside Word is passed to the caller and the .rtf is kept.
    /// </summary>
    internal static unsafe void CreatePdf(string FnameStr)
    {
        // Both references start out null so that the finally block can tell whether Word was
        // started before something threw.
        Microsoft.Office.Interop.Word.Application objApplication = null;
        Microsoft.Office.Interop.Word.Document objDocument = null;
        // Word's interop methods take every argument by ref, so each value is boxed into an object
        // local. Missing.Value leaves that optional parameter at Word's default.
        object oMissing = System.Reflection.Missing.Value;
        object oPDFFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
        object oRTFFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatRTF;
        object oDOCFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument97;
        // In Documents.Open the third argument is ReadOnly, so the .rtf opens writable. In SaveAs
        // the third is LockComments. In Quit the first is SaveChanges, so Word exits without
        // saving.
        object oInputFalse = false;
        object oInputTrue = true;

        object oFilePdf = null;
        object oFileRtf = null;
        object oFileDoc = null;

        // All three names come from the same base: "C:\r\rep" gives "C:\r\rep.pdf", "C:\r\rep.rtf"
        // and "C:\r\rep.doc".
        oFilePdf = FnameStr + ".pdf";
        oFileRtf = FnameStr + ".rtf";
        oFileDoc = FnameStr + ".doc";

        try
        {
            // Create a new Microsoft Word application object
            objApplication = new Microsoft.Office.Interop.Word.ApplicationClass();

            // Open a document from file
            objDocument = objApplication.Documents.Open(ref oFileRtf, ref oMissing, ref oInputFalse, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // Activating the opened document makes it Word's active one, so ActiveWindow in the
            // close step below refers to this document's window.
            objDocument.Activate();
            // Save document into PDF Format
            objDocument.SaveAs(ref oFilePdf, ref oPDFFormat,
                                  ref oInputFalse, ref oMissing, ref oMissing, ref oMissing,
                                  ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                  ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // To close the active window of the activer document
            objDocument.ActiveWindow.Close(ref oMissing, ref oMissing);

            // The document is disposed only when its runtime wrapper implements IDisposable;
            // otherwise this step does nothing.
            IDisposable disposable = objDocument as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        finally
        {
            // This runs even when Open or SaveAs threw, so a Word instance started above is told
            // to quit before the exception reaches the caller. ReleaseComObject then drops this
            // code's reference to it.
            if (objApplication != null)
            {
                ((Microsoft.Office.Interop.Word._Application)objApplication).Quit(ref oInputFalse, ref oMissing, ref oMissing);
                Marshal.ReleaseComObject(objApplication);
            }
        }
        try
        {
            // The ANSI copy is handed over as a raw sbyte pointer because the A-suffixed call
            // takes a narrow char string. This delete runs in its own try, reached only when the
            // PDF conversion above succeeded.
            IntPtr p = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(FnameStr + ".rtf");
            // The pointer addresses the unmanaged ANSI copy, so it stays valid for both Win32
            // calls below.
            sbyte* a = (sbyte*)p.ToPointer();
            // The attributes are overwritten with 0x20 and then the file is deleted, both through
            // the same buffer. Any exception here is caught and ignored, so the caller is not told
            // whether the .rtf was removed.
            SetFileAttributesA(a, 0x20);
            DeleteFileA(a);
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Like CreatePdf, but saves FnameStr.doc in Word 97 format before deleting the .rtf. A failure
    /// inside Word is passed to the caller and the .rtf is kept.
    /// </summary>
    internal static unsafe void CreateDoc(string FnameStr)
    {
        // The setup matches CreatePdf. Here the .doc name and the Word 97 format are the values
        // handed to SaveAs.
        Microsoft.Office.Interop.Word.Application objApplication = null;
        Microsoft.Office.Interop.Word.Document objDocument = null;
        object oMissing = System.Reflection.Missing.Value;
        object oPDFFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
        object oRTFFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatRTF;
        object oDOCFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument97;
        object oInputFalse = false;
        object oInputTrue = true;

        object oFilePdf = null;
        object oFileRtf = null;
        object oFileDoc = null;

        oFilePdf = FnameStr + ".pdf";
        oFileRtf = FnameStr + ".rtf";
        oFileDoc = FnameStr + ".doc";

        try
        {
            // Create a new Microsoft Word application object
            objApplication = new Microsoft.Office.Interop.Word.ApplicationClass();

            // Open a document from file
            objDocument = objApplication.Documents.Open(ref oFileRtf, ref oMissing, ref oInputFalse, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // As in CreatePdf, activation makes ActiveWindow below refer to this document.
            objDocument.Activate();
            // Save document into doc Format
            objDocument.SaveAs(ref oFileDoc, ref oDOCFormat,
                                  ref oInputFalse, ref oMissing, ref oMissing, ref oMissing,
                                  ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                  ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
            // To close the active window of the activer document
            objDocument.ActiveWindow.Close(ref oMissing, ref oMissing);
            // Sleep is called with 1000 between closing the window and disposing the document.
            // Apart from the target format, this is the only step CreatePdf does not have.
            Sleep(1000);
            IDisposable disposable = objDocument as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        finally
        {
            // Word is quit without saving and its reference released, whether or not the
            // conversion above threw.
            if (objApplication != null)
            {
                ((Microsoft.Office.Interop.Word._Application)objApplication).Quit(ref oInputFalse, ref oMissing, ref oMissing);
                Marshal.ReleaseComObject(objApplication);
            }
        }
        try
        {

            // The .rtf is deleted only after the .doc was written. An exception here is caught and
            // ignored, as in CreatePdf.
            IntPtr p = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(FnameStr + ".rtf");
            sbyte* a = (sbyte*)p.ToPointer();
            SetFileAttributesA(a, 0x20);
            DeleteFileA(a);
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Integer division truncates: a 1,500-byte file gives 1, and any file under 1,024 bytes gives
    /// 0. FileInfo.Length throws FileNotFoundException for a missing file, and the cast to int is
    /// unchecked.
    /// </summary>
    internal static int get_file_size_kb(string fname)
    {
        System.IO.FileInfo fi = null;
        fi = new System.IO.FileInfo(fname);
        int filesize = (int)(fi.Length / 1024);
        return filesize;
    }

    // strings   find fname
    internal static string find_fname_in_list(string @string)
    {
        string functionReturnValue = null;
        string[] split = null;
        String temp = null;
        try
        {
            // Split string on tabs.
            split = @string.Split(myStr2CharArr("\t"));

            // The result is the text after the last tab. "1\tC:\a.prj" gives "C:\a.prj", a line
            // with no tab comes back whole, and "abc\t" gives "". Split always returns at least
            // one element, and a null input lands in the catch and returns "".
            temp = split[split.Length - 1];
            functionReturnValue = temp;

        }
        catch (Exception e)
        {
            return "";
        }
        return functionReturnValue;
    }
    // string find_name
    internal static string find_name(string @string, string ext)
    {
        string functionReturnValue = null;
        string[] fn = null;
        String temp = null;
        string[] split = null;
        // The splits run before the try, so a null path throws instead of returning "".
        fn = @string.Split(myStr2CharArr("\\"));
        temp = fn[fn.Length - 1];
        split = temp.Split(myStr2CharArr("."));
        try
        {
            // Only the part after the last '\' is checked, and Equals is case-sensitive. For
            // "C:\d\x.ini", ext "ini" returns "x.ini" and ext "INI" returns "". A name with no dot
            // is compared whole against ext.
            if (split[split.Length - 1].Equals(ext))
            {
                functionReturnValue = temp;
            }
            else
            {
                functionReturnValue = "";
            }


        }
        catch (Exception e)
        {
            return "";
        }
        return functionReturnValue;
    }

    internal static string find_ext(string @string)
    {
        string functionReturnValue = null;
        string[] fn = null;
        String temp = null;
        string[] split = null;
        fn = @string.Split(myStr2CharArr("\\"));
        temp = fn[fn.Length - 1];
        split = temp.Split(myStr2CharArr("."));

        // The result is the last dot-separated piece of the final path segment. "C:\d\x.tar.gz"
        // gives "gz", "C:\d\readme" gives "readme", and a path ending in '\' gives "".
        functionReturnValue = split[split.Length - 1];

        return functionReturnValue;
    }

    /// <summary>
    /// Strips only a final ".prj" or ".ini" (case-sensitive) and keeps any other extension.
    /// "C:\p\a.b.prj" gives "a.b", and "C:\p\a.txt" gives "a.txt". A name with no dot is returned
    /// as is. Both '\' and '/' end a folder name: '/' is what Directory.GetFiles lists under Mono.
    /// </summary>
    internal static string get_only_filename(string full_path_file_name)
    {
        string functionReturnValue = null;
        string[] fn = null;
        String buf = null;
        String temp = null;
        int k = 0;
        int i;
        string[] split = null;

        fn = full_path_file_name.Split(myStr2CharArr("\\/"));
        buf = fn[fn.Length - 1];
        split = buf.Split(myStr2CharArr("."));
        k = 0;
        // k is the number of trailing dot segments to drop. It is 1 only when the last segment
        // equals "prj" or "ini" exactly, so "x.PRJ" keeps its extension.
        if (split[split.Length - 1].Equals("prj") || split[split.Length - 1].Equals("ini"))
        {
            k = 1;
        }
        else
        {
            k = 0;
        }

        if (split.Length > 1)
        {
            temp = "";
            // Segments 0 to Length-1-k are joined, with a dot only between kept segments.
            // "v1.2.ini" splits into ["v1","2","ini"] with k=1: i=0 gives "v1.", i=1 gives "v1.2".
            // ".prj" splits into ["","prj"] and gives "".
            for (i = 0; i < split.Length - k; i++)
            {
                temp = temp + split[i];
                if (i < split.Length - 1 - k)
                {
                    temp = temp + ".";
                }

            }
            functionReturnValue = temp;
        }
        else
        {
            functionReturnValue = buf;
        }
        return functionReturnValue;
    }

    internal static string find_prj_path(string full_path_file_name)
    {
        string functionReturnValue = null;
        string[] fn = null;
        String temp = null;
        String path = null;
        int i = 0;
        path = "";
        temp = "";
        int k;
        string[] split = null;
        // Only '\' separates folders here, unlike get_only_filename. Each folder piece is put back
        // with a trailing '\', so "C:\p\a.prj" builds the path "C:\p\", and an input with no '\'
        // builds "".
        fn = full_path_file_name.Split(myStr2CharArr("\\"));
        for (i = 0; i < fn.Length - 1; i++)
        {
            path = path + fn[i] + "\\";
        }

        k = 0;
        split = fn[fn.Length - 1].Split(myStr2CharArr("."));
        // Only "prj" is stripped, not "ini". "C:\p\a.b.prj" gives "C:\p\a.b", while "C:\p\a.ini"
        // gives "C:\p\a.ini" unchanged.
        if (split[split.Length - 1].Equals("prj"))
        {
            k = 1;
        }
        else
        {
            k = 0;
        }

        if (split.Length > 1)
        {
            for (i = 0; i < split.Length - k; i++)
            {
                temp = temp + split[i];
                if (i < split.Length - 1 - k)
                {
                    temp = temp + ".";
                }
            }

            functionReturnValue = path + temp;
        }
        else
        {


            // With no dot, the split holds only the file name, so the result is the rebuilt folder
            // path followed by that name.
            functionReturnValue = path + split[split.Length - 1];
        }
        return functionReturnValue;
    }

    internal static string mother_path(string full_path_prj_ini)
    {
        int i = 0;
        String temp = null;
        temp = "";
        string[] split = null;
        i = 0;
        // All segments except the last are joined with '\', with no trailing separator.
        // "C:\p\a.prj" gives "C:\p", "C:\a.prj" gives "C:", "C:\p\" gives "C:\p", and a string
        // with no '\' gives "".
        split = full_path_prj_ini.Split(myStr2CharArr("\\"));
        if (split.Length > 1)
        {

            for (i = 0; i < split.Length - 1; i++)
            {
                if (i == 0)
                {
                    temp = temp + split[i];
                }
                else
                {
                    temp = temp + "\\" + split[i];
                }
            }
        }

        string functionReturnValue = temp;
        return functionReturnValue;
    }

    internal static int find_valid_ini(string fname)
    {
        int functionReturnValue = 0;
        // Only the exact spellings "ini" and "INI" of the last extension return 0. "x.Ini" and "x"
        // both return -1.
        if (find_ext(fname).Equals("ini") || find_ext(fname).Equals("INI"))
        {
            functionReturnValue = 0;
        }
        else
        {
            functionReturnValue = -1;
        }
        return functionReturnValue;
    }

    internal static int verify_rwc_cmd(string cmd)
    {
        int functionReturnValue = 0;

        string[] split = null;
        // An empty line is accepted with 0.
        if (cmd.Length == 0)
        {
            functionReturnValue = 0;
        }
        else
        {
            // Words are split on single spaces, so a trailing space leaves an empty last token:
            // "SLEEP 100" gives ["SLEEP","100"], while "SLEEP " gives ["SLEEP",""].
            split = cmd.Split(myStr2CharArr(" "));
            if (cmd.Contains("CONF:") || cmd.Contains("*SAVE") || cmd.Contains("START_FOR"))
            {
                // This group needs at least two words and a non-empty last one. "CONF:X" alone is
                // one word and gives 3, as does "CONF:X ".
                if (split.Length >= 2)
                {
                    if (split[split.Length - 1].Equals(""))
                    {
                        functionReturnValue = 3;
                    }
                    else
                    {
                        functionReturnValue = 0;
                    }
                }
                else
                {
                    functionReturnValue = 3; // error cmd
                }
            }
            else if (cmd.Contains("READ:") || cmd.Contains("END_FOR") || cmd.Contains("#"))
            {
                if (split.Length >= 1)
                {
                    if (split[split.Length - 1].Equals(""))
                    {
                        functionReturnValue = 5;
                    }
                    else
                    {
                        functionReturnValue = 0;
                    }
                }
                else
                {
                    functionReturnValue = 8; // error cmd
                }
            }
            else if (cmd.Contains("EXEC:") || cmd.Contains("*IDN?") || cmd.Contains("*SERIAL?"))
            {
                if (split.Length >= 1)
                {
                    if (split[split.Length - 1].Equals(""))
                    {
                        functionReturnValue = 10;
                    }
                    else
                    {
                        functionReturnValue = 0;
                    }
                }
                else
                {
                    functionReturnValue = 10; // error cmd
                }
            }
            else if (cmd.Contains("SLEEP"))
            {
                // "SLEEP" alone and "SLEEP " both give 1, while "SLEEP 5" gives 0.
                if (split.Length >= 2)
                {
                    if (split[split.Length - 1].Equals(""))
                    {
                        functionReturnValue = 1;
                    }
                    else
                    {
                        functionReturnValue = 0;
                    }

                }
                else
                {
                    functionReturnValue = 1; // error cmd
                }
            }
            else
            {
                // A line that contains none of the keywords gives -1.
                functionReturnValue = -1; // error cmd
            }
        }
        return functionReturnValue;
    }

    // parsing the cmd from node
    internal static int verify_rwc_cmd_2(string RmtCmd)
    {
        string cmd = null;
        int functionReturnValue = 0;
        string[] split_pattern;
        cmd = "";
        // Only the text between the first and second '<' is checked, so "n<SLEEP 5" checks "SLEEP
        // 5" and "a<b<c" checks "b". Input with no '<' is checked whole. After that, the codes
        // match verify_rwc_cmd.
        string[] split_rmt = RmtCmd.Split(myStr2CharArr("<"));
        if (split_rmt.Length > 1)
        {
            cmd = split_rmt[1];
        }
        else
        {
            cmd = RmtCmd;
        }
        split_pattern = cmd.Split(myStr2CharArr(" "));
        // Emptiness is tested on the extracted part, so "n<" also returns 0.
        if (cmd.Length == 0)
        {
            functionReturnValue = 0;  // Empty
        }
        else if (cmd.Contains("CONF:") || cmd.Contains("*SAVE") || cmd.Contains("START_FOR"))
        {
            if (split_pattern.Length >= 2)
            {
                if (split_pattern[split_pattern.Length - 1].Equals(""))
                {
                    functionReturnValue = 3;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 3; // error cmd
            }
        }
        else if (cmd.Contains("READ:") || cmd.Contains("END_FOR") || cmd.Contains("#"))
        {
            if (split_pattern.Length >= 1)
            {
                if (split_pattern[split_pattern.Length - 1].Equals(""))
                {
                    functionReturnValue = 5;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 8; // error cmd
            }
        }
        else if (cmd.Contains("EXEC:") || cmd.Contains("*IDN?") || cmd.Contains("*SERIAL?"))
        {
            if (split_pattern.Length >= 1)
            {
                if (split_pattern[split_pattern.Length - 1].Equals(""))
                {
                    functionReturnValue = 10;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 10; // error cmd
            }
        }
        else if (cmd.Contains("SLEEP"))
        {
            if (split_pattern.Length >= 2)
            {
                if (split_pattern[split_pattern.Length - 1].Equals(""))
                {
                    functionReturnValue = 1;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 1; // error cmd
            }
        }
        else
        {
            functionReturnValue = -1; // error cmd
        }
        return functionReturnValue;
    }

    // check if the dut command is OK
    internal static int verify_dut_cmd(string cmd, DataGridView DGRID_DUT_CMD)
    {
        int functionReturnValue = 0;

        String[] split = null;
        int k = 0;
        String buf = null;
        k = 0;
        // The codes differ from the RWC checks. SLEEP gives 6 with a trailing empty word and 1
        // with a single word. START_FOR gives 7 and 6 in the same cases. END_FOR or # with a
        // trailing space gives 8. SLEEP is tested first, so a line containing both words counts as
        // SLEEP.
        split = cmd.Split(myStr2CharArr(" "));
        if (cmd.Contains("SLEEP"))
        {
            if (split.Length >= 2)
            {
                if (split[split.Length - 1].Equals(""))
                {
                    functionReturnValue = 6;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 1; // error cmd
            }
        }
        else if (cmd.Contains("START_FOR"))
        {
            if (split.Length >= 2)
            {
                if (split[split.Length - 1].Equals(""))
                {
                    functionReturnValue = 7;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 6; // error cmd
            }
        }
        else if (cmd.Contains("END_FOR") || cmd.Contains("#"))
        {
            if (split.Length >= 1)
            {
                if (split[split.Length - 1].Equals(""))
                {
                    functionReturnValue = 8;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 8; // error cmd
            }
        }
        else
        {
            k = 0;
            // For any other line, rows are scanned in order and the first one whose column-1 text
            // contains cmd returns 0. If no row matches, the result is 11. Each row's column-1
            // Value must be non-null, because ToString is called on it. An empty cmd is contained
            // in every string, so it returns 0 whenever the grid has a row.
            while (k < DGRID_DUT_CMD.Rows.Count)
            {
                buf = DGRID_DUT_CMD.Rows[k].Cells[1].Value.ToString();
                if (buf.Contains(cmd))
                {
                    functionReturnValue = 0;

                    // found
                    return functionReturnValue;
                }
                k = k + 1;
            }

            functionReturnValue = 11; // error cmd
        }
        return functionReturnValue;
    }

    internal static char[] myStr2CharArr(string Str)
    {
        char[] functionReturnValue = null;
        char[] Str2 = null;
        // Each character of Str becomes one separator, so "\\/" splits on either '\' or '/'. An
        // empty Str gives an empty array, and String.Split then splits on white space instead.
        Str2 = Str.ToCharArray();
        char[] new_str = Str2;

        functionReturnValue = new_str;

        return functionReturnValue;
    }

    // parsing the dut cmd from node

    internal static int verify_dut_cmd_2(string DUT_CMD, DataGridView DGRID_DUT_CMD)
    {
        int functionReturnValue = 0;

        string[] split = null;
        string buf = null;
        string[] split1 = null;
        string buf1 = null;

        int k = 0;
        int i = 0;
        k = 0;
        split1 = DUT_CMD.Split(myStr2CharArr("<"));
        // Index 1 requires a '<' in DUT_CMD; without one this line throws IndexOutOfRangeException
        // instead of falling back to the whole text as verify_rwc_cmd_2 does. Only the text up to
        // any second '<' is checked.
        buf1 = split1[1];
        split = buf1.Split(myStr2CharArr(" "));
        // The keyword rules and codes are those of verify_dut_cmd, applied to the text after '<'.
        if (buf1.Contains("SLEEP"))
        {
            if (split.Length >= 2)
            {
                if (split[split.Length - 1].Equals(""))
                {
                    functionReturnValue = 6;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 1; // error cmd
            }
        }
        else if (buf1.Contains("START_FOR"))
        {
            if (split.Length >= 2)
            {
                if (split[split.Length - 1].Equals(""))
                {
                    functionReturnValue = 7;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 6; // error cmd
            }
        }
        else if (buf1.Contains("END_FOR") || buf1.Contains("#"))
        {
            if (split.Length >= 1)
            {
                if (split[split.Length - 1].Equals(""))
                {
                    functionReturnValue = 8;
                }
                else
                {
                    functionReturnValue = 0;
                }
            }
            else
            {
                functionReturnValue = 8; // error cmd
            }
        }
        else
        {

            i = 0;
            // The grid lookup uses the text after '<': "n<MEAS" returns 0 if some row's column-1
            // text contains "MEAS", and 11 otherwise.
            while (i < DGRID_DUT_CMD.Rows.Count)
            {
                buf = DGRID_DUT_CMD.Rows[i].Cells[1].Value.ToString();
                if (buf.Contains(buf1))
                {
                    functionReturnValue = 0;

                    // found
                    return functionReturnValue;
                }
                i = i + 1;
            }

            functionReturnValue = 11; // error cmd
        }
        return functionReturnValue;
    }

    internal static string parsing_dut_cmd(string Cmd)
    {
        string functionReturnValue = null;

        string[] split = null;

        // The result is the text before the first ';'. "MEAS;OK" gives "MEAS" and a line with no
        // ';' comes back whole. Empty input and a leading ';' both give a single space " ", not
        // "".
        if (Cmd.Length > 0)
        {
            //  remove the acceptable part
            split = Cmd.Split(myStr2CharArr(";"));
            if (split[0].Length > 0)
            {
                functionReturnValue = split[0];
            }
            else
            {
                functionReturnValue = " ";
            }
        }
        else
        {
            functionReturnValue = " ";
        }
        return functionReturnValue;
    }

    internal static void set_as_cert_item_black(TreeView TREE_CERTI)
    {
        // The tree needs a first root node with at least 18 children. A missing node makes the
        // TreeNodeCollection indexer throw ArgumentOutOfRangeException, and any nodes already set
        // stay black.
        TREE_CERTI.Nodes[0].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].ForeColor = System.Drawing.Color.Black;
        // The grandchildren reset per child index are: 0:1, 1:2, 2:1, 3:2, 4:2, 5:4, 6:2, 7:1,
        // 8:1, 9:5, 10:2, 11:5, 12:1, 13:1, 14:13, 15:5, 16:5, 17:4. Further children and deeper
        // nodes keep their color.
        TREE_CERTI.Nodes[0].Nodes[0].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[3].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[3].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[4].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[3].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[4].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[3].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[4].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[5].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[6].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[7].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[8].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[9].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[10].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[11].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[12].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[3].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].Nodes[4].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[3].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[4].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[0].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[1].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[2].ForeColor = System.Drawing.Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[3].ForeColor = System.Drawing.Color.Black;
    }
}
