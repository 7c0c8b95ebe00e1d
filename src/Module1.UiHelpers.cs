/*
 * Static WinForms helpers for a test tool: they map numbered tokens in a node string to zero-based
 * title indexes, and turn an integer result code (1 pass, -1 fail, 0 not tested, anything else
 * blank) into label colors, plain text and RTF table cells. The input helpers filter KeyPress
 * characters, keep a single "USER_DEFINED" entry in combo boxes, and snap NumericUpDown steps to
 * divisors of 180 or 360. Script helpers split a command line on spaces or '|' and map command
 * text to a short keyword. The drawing helpers outline a rounded rectangle and plot SNR against
 * signal level from a flat result array, and a tree helper moves a root node up or down. None of
 * the methods keeps state of its own; each works only through its arguments and the controls
 * passed in.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;


internal partial class Module1
{
    /// <summary>
    /// Every token check runs with no else, so if the string holds several tokens the last one
    /// checked wins; the result is the token number minus one, e.g. "CERTI_TT_05" gives 4.
    /// </summary>
    internal static int get_tt_title_idx(string node_str) // 저장된 인트로메어에서 페이지 찾아서 화면 변경할 시 필요함(지금은 전부 같지만 추후 달라질 수 있지 않을까 싶음)
    {
        // A string with no known token returns 0, the same index as CERTI_TT_01, so callers cannot
        // tell the two apart.
        int title_idx = 0;
        if (node_str.Contains("CERTI_TT_01"))
        {
            title_idx = 0;
        }
        if (node_str.Contains("CERTI_TT_02"))
        {
            title_idx = 1;
        }
        if (node_str.Contains("CERTI_TT_03"))
        {
            title_idx = 2;
        }
        if (node_str.Contains("CERTI_TT_04"))
        {
            title_idx = 3;
        }
        if (node_str.Contains("CERTI_TT_05"))
        {
            title_idx = 4;
        }
        if (node_str.Contains("CERTI_TT_06"))
        {
            title_idx = 5;
        }
        if (node_str.Contains("CERTI_TT_07"))
        {
            title_idx = 6;
        }
        if (node_str.Contains("CERTI_TT_08"))
        {
            title_idx = 7;
        }
        if (node_str.Contains("CERTI_TT_09"))
        {
            title_idx = 8;
        }
        if (node_str.Contains("CERTI_TT_10"))
        {
            title_idx = 9;
        }
        if (node_str.Contains("CERTI_TT_11"))
        {
            title_idx = 10;
        }
        if (node_str.Contains("CERTI_TT_12"))
        {
            title_idx = 11;
        }
        if (node_str.Contains("CERTI_TT_13"))
        {
            title_idx = 12;
        }
        if (node_str.Contains("CERTI_TT_14"))
        {
            title_idx = 13;
        }
        if (node_str.Contains("CERTI_TT_15"))
        {
            title_idx = 14;
        }
        if (node_str.Contains("CERTI_TT_16"))
        {
            title_idx = 15;
        }
        if (node_str.Contains("CERTI_TT_17"))
        {
            title_idx = 16;
        }
        return title_idx;
    }
    /// <summary>
    /// Same scheme as get_tt_title_idx for tokens numbered 01 to 27, giving indexes 0 to 26; no
    /// match also yields 0.
    /// </summary>
    internal static int get_sk_title_idx(string node_str)
    {
        int title_idx = 0;
        if (node_str.Contains("SKT_CERTI_01"))
        {
            title_idx = 0;
        }
        if (node_str.Contains("SKT_CERTI_02"))
        {
            title_idx = 1;
        }
        if (node_str.Contains("SKT_CERTI_03"))
        {
            title_idx = 2;
        }
        if (node_str.Contains("SKT_CERTI_04"))
        {
            title_idx = 3;
        }
        if (node_str.Contains("SKT_CERTI_05"))
        {
            title_idx = 4;
        }
        if (node_str.Contains("SKT_CERTI_06"))
        {
            title_idx = 5;
        }
        if (node_str.Contains("SKT_CERTI_07"))
        {
            title_idx = 6;
        }
        if (node_str.Contains("SKT_CERTI_08"))
        {
            title_idx = 7;
        }
        if (node_str.Contains("SKT_CERTI_09"))
        {
            title_idx = 8;
        }
        if (node_str.Contains("SKT_CERTI_10"))
        {
            title_idx = 9;
        }
        if (node_str.Contains("SKT_CERTI_11"))
        {
            title_idx = 10;
        }
        if (node_str.Contains("SKT_CERTI_12"))
        {
            title_idx = 11;
        }
        if (node_str.Contains("SKT_CERTI_13"))
        {
            title_idx = 12;
        }
        if (node_str.Contains("SKT_CERTI_14"))
        {
            title_idx = 13;
        }
        if (node_str.Contains("SKT_CERTI_15"))
        {
            title_idx = 14;
        }
        if (node_str.Contains("SKT_CERTI_16"))
        {
            title_idx = 15;
        }
        if (node_str.Contains("SKT_CERTI_17"))
        {
            title_idx = 16;
        }
        if (node_str.Contains("SKT_CERTI_18"))
        {
            title_idx = 17;
        }
        if (node_str.Contains("SKT_CERTI_19"))
        {
            title_idx = 18;
        }
        if (node_str.Contains("SKT_CERTI_20"))
        {
            title_idx = 19;
        }
        if (node_str.Contains("SKT_CERTI_21"))
        {
            title_idx = 20;
        }
        if (node_str.Contains("SKT_CERTI_22"))
        {
            title_idx = 21;
        }
        if (node_str.Contains("SKT_CERTI_23"))
        {
            title_idx = 22;
        }
        if (node_str.Contains("SKT_CERTI_24"))
        {
            title_idx = 23;
        }
        if (node_str.Contains("SKT_CERTI_25"))
        {
            title_idx = 24;
        }
        if (node_str.Contains("SKT_CERTI_26"))
        {
            title_idx = 25;
        }
        if (node_str.Contains("SKT_CERTI_27"))
        {
            title_idx = 26;
        }
        return title_idx;
    }
    /// <summary>
    /// Numbering starts at token 03, so the index is the token number minus three: "CERTI_IN_10"
    /// gives 7, and tokens 01 and 02 fall through to the default 0.
    /// </summary>
    internal static int get_in_title_idx(string node_str)
    {
        int title_idx = 0;
        if (node_str.Contains("CERTI_IN_03"))
        {
            title_idx = 0;
        }
        if (node_str.Contains("CERTI_IN_04"))
        {
            title_idx = 1;
        }
        if (node_str.Contains("CERTI_IN_05"))
        {
            title_idx = 2;
        }
        if (node_str.Contains("CERTI_IN_06"))
        {
            title_idx = 3;
        }
        if (node_str.Contains("CERTI_IN_07"))
        {
            title_idx = 4;
        }
        if (node_str.Contains("CERTI_IN_08"))
        {
            title_idx = 5;
        }
        if (node_str.Contains("CERTI_IN_09"))
        {
            title_idx = 6;
        }
        if (node_str.Contains("CERTI_IN_10"))
        {
            title_idx = 7;
        }
        if (node_str.Contains("CERTI_IN_11"))
        {
            title_idx = 8;
        }
        if (node_str.Contains("CERTI_IN_12"))
        {
            title_idx = 9;
        }
        if (node_str.Contains("CERTI_IN_13"))
        {
            title_idx = 10;
        }
        if (node_str.Contains("CERTI_IN_14"))
        {
            title_idx = 11;
        }
        if (node_str.Contains("CERTI_IN_15"))
        {
            title_idx = 12;
        }
        if (node_str.Contains("CERTI_IN_16"))
        {
            title_idx = 13;
        }

        return title_idx;
    }
    /// <summary>
    /// Maps tokens 01 to 04 onto 0 to 3, with 0 also returned when nothing matches.
    /// </summary>
    internal static int get_al_title_idx(string node_str)
    {
        int title_idx = 0;
        if (node_str.Contains("CERTI_AL_01"))
        {
            title_idx = 0;
        }
        if (node_str.Contains("CERTI_AL_02"))
        {
            title_idx = 1;
        }
        if (node_str.Contains("CERTI_AL_03"))
        {
            title_idx = 2;
        }
        if (node_str.Contains("CERTI_AL_04"))
        {
            title_idx = 3;
        }
        return title_idx;
    }
    /// <summary>
    /// Uses the same code-to-color mapping as get_color_ato_result: -1 red, 1 blue, 0 black, and
    /// any other value sky blue.
    /// </summary>
    internal static void set_result_text_color(int result, Label label)  // int result(측정결과)에 따른 색깔 변화
    {
        Color cr;
        Color cb;
        Color cbl;
        Color c;
        if (result == -1) //fail
        {
            cr = Color.Red;
            label.ForeColor = cr;
        }
        else if (result == 1) //pass
        {
            cb = Color.Blue;
            label.ForeColor = cb;
        }
        else if (result == 0) //not tested
        {
            cbl = Color.Black;
            label.ForeColor = cbl;
        }
        else
        {
            c = Color.SkyBlue;
            label.ForeColor = c;
        }
    }
    /// <summary>
    /// Checks run in order and are case-sensitive, so "FAIL" beats "PASS" if both appear, and "NO"
    /// is only tested after both fail; text with none of the three turns sky blue.
    /// </summary>
    internal static void set_result_text_color_ato_str(string str, Label label)  // 지시서 읽을때만 필요함(RESULT_xx_TEST_FAIL, RESULT_xx_TEST_PASS, RESULT_xx_TEST_NOT_TESTED)
    {
        Color cr;
        Color cb;
        Color cbl;
        Color c;
        if (str.Contains("FAIL")) //fail
        {
            cr = Color.Red;
            label.ForeColor = cr;
        }
        else if (str.Contains("PASS")) //pass
        {
            cb = Color.Blue;
            label.ForeColor = cb;
        }
        else if (str.Contains("NO")) //not tested
        {
            cbl = Color.Black;
            label.ForeColor = cbl;
        }
        else
        {
            c = Color.SkyBlue;
            label.ForeColor = c;
        }
    }
    /// <summary>
    /// Builds a raw RTF fragment: each "\cell " control word closes a table cell and "\row " ends
    /// the row, so the caller must already have an open row whose current cell this first "\cell "
    /// closes. The fragment then adds a cell with one space and a cell holding the result text.
    /// </summary>
    internal static string get_result_text_for_table(int result) // word로 보고서 만들때 사용함
    {
        string result_txt;
        if (result == 1) // PASS
        {
            result_txt = "\\cell " + " " + "\\cell " + "   PASS" + "\\cell " + "\\row ";
        }
        else if (result == -1) // FAIL
        {
            result_txt = "\\cell " + " " + "\\cell " + "   FAIL" + "\\cell " + "\\row ";
        }
        else if (result == 0) // NOT TESTED
        {
            result_txt = "\\cell " + " " + "\\cell " + "NOT TESTED" + "\\cell " + "\\row ";
        }
        else
        {
            // The ten spaces match the width of "NOT TESTED", keeping the column filled for codes
            // other than -1, 0 and 1.
            result_txt = "\\cell " + " " + "\\cell " + "          " + "\\cell " + "\\row ";
        }
        return result_txt;
    }
    /// <summary>
    /// Plain-text counterpart of get_result_text_for_table; an unknown code becomes a single space
    /// rather than an empty string.
    /// </summary>
    internal static string get_result_text_ato_value(int result)
    {
        string result_txt;
        if (result == 0) // NOT TESTED
        {
            result_txt = "NOT TESTED";
        }
        else if (result == 1) // PASS
        {
            result_txt = "PASS";
        }
        else if (result == -1) // FAIL
        {
            result_txt = "FAIL";
        }
        else
        {
            result_txt = " ";
        }
        return result_txt;
    }
    /// <summary>
    /// Returns the color instead of setting it, for callers that paint the result themselves rather
    /// than through a Label.
    /// </summary>
    internal static Color get_color_ato_result(int result)
    {
        Color color_text;
        if (result == 0) // NOT TESTED
        {
            color_text = Color.Black;
        }
        else if (result == 1) // PASS
        {
            color_text = Color.Blue;
        }
        else if (result == -1) // FAIL
        {
            color_text = Color.Red;
        }
        else
        {
            color_text = Color.SkyBlue;
        }
        return color_text;
    }

    /// <summary>
    /// The selected index is captured before removal so the selection can be pulled back into range
    /// if the removed entry was last.
    /// </summary>
    internal static void remove_user_define_item_from_cb(ComboBox CB)
    {
        int k;
        int curidx = CB.SelectedIndex;

        for (k = 0; k < CB.Items.Count; k++)
        {
            if (CB.Items[k].ToString().Contains("USER_DEFINED") == true)
            {
                // Items.Remove finds the item equal to "USER_DEFINED"; because the loop bound
                // rereads Items.Count, the shrinking list never causes an out-of-range index.
                CB.Items.Remove("USER_DEFINED");
            }
        }

        // With four items and the last one (index 3) selected and removed, Count becomes 3, 3 > 2,
        // so index 2 is selected; no selection (-1) is left alone.
        if (curidx > CB.Items.Count - 1)
        {
            CB.SelectedIndex = curidx - 1;
        }
    }
    /// <summary>
    /// The entry is appended only when no item text contains "USER_DEFINED", so repeated calls
    /// never add a second copy.
    /// </summary>
    internal static void add_user_define_item_to_cb(ComboBox CB)
    {
        int k;
        int detect = 0;

        for (k = 0; k < CB.Items.Count; k++)
        {
            if (CB.Items[k].ToString().Contains("USER_DEFINED") == true)
            {
                detect = 1;
                break;
            }
        }
        if (detect == 0)
        {
            CB.Items.Add("USER_DEFINED");
        }
    }

    /// <summary>
    /// Draws only the outline, with a fresh red pen of width 2: four straight edges inset by r and
    /// four quarter arcs whose 2r-square bounding boxes sit in the corners. For the edges not to
    /// overlap, r should not exceed half the width or height.
    /// </summary>
    internal static void draw_round_rect(Graphics g, int x, int y, int width, int height, int r)
    {
        Pen p = null;
        p = new Pen(Color.Red);
        p.Width = 2;

        // GDI+ angles run clockwise from the positive x-axis, so the 180 to 270 sweep is the
        // top-left corner, 270 to 360 the top-right, 0 to 90 the bottom-right and 90 to 180 the
        // bottom-left.
        g.DrawLine(p, x + r, y, x - r + width, y);
        g.DrawArc(p, x, y, r * 2, r * 2, 180, 90);

        g.DrawLine(p, x + r, y + height, x - r + width, y + height);
        g.DrawArc(p, x + width - r - r, y, r * 2, r * 2, 270, 90);

        g.DrawLine(p, x, y + r, x, y + height - r);
        g.DrawArc(p, x + width - r - r, y + height - r - r, r * 2, r * 2, 0, 90);

        g.DrawLine(p, x + width, y + r, x + width, y + height - r);
        g.DrawArc(p, x, y + height - r - r, r * 2, r * 2, 90, 90);
    }

    /// <summary>
    /// Meant to be called from a KeyPress handler; setting e.Handled to true stops the character
    /// from reaching the control.
    /// </summary>
    internal static void check_num_valid(KeyPressEventArgs e)
    {
        char c = e.KeyChar;
        // Every character except 0 to 9 and Backspace is rejected.
        if (((c < '0') || (c > '9')) && (c != '\u0008'))
        {
            e.Handled = true;
        }
    }
    /// <summary>
    /// Only ASCII letters and digits pass the range test, so accented or other non-Latin letters
    /// are rejected unless they appear in the switch below.
    /// </summary>
    internal static void check_char_valid(KeyPressEventArgs e)
    {
        char c = e.KeyChar;
        if (!((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9')))
        {
            switch (c)
            {
                case '\u0003': // Ctrl+C
                case '\u0008':
                case '\u001A': // Ctrl+Z
                case '\u001B':
                case ' ':
                case '(':
                case ')':
                case '+':
                case '-':
                case '.':
                case '=':
                case '@':
                case '[':
                case ']':
                case '_':
                case '{':
                case '}':
                case '\u007F':
                    break;
                default:
                    e.Handled = true;
                    return;
            }
        }
    }


    /// <summary>
    /// Text must equal one of the labels exactly, running from warm colors for "+5" down to cold
    /// ones for "-5" and gray for "OFF"; any other text leaves the current BackColor unchanged.
    /// </summary>
    internal static void set_lbt_ch_color(ComboBox CB)
    {
        if (CB.Text.Equals("+5"))
        { CB.BackColor = Color.OrangeRed; }
        if (CB.Text.Equals("+4"))
        { CB.BackColor = Color.Tomato; }
        if (CB.Text.Equals("+3"))
        { CB.BackColor = Color.Salmon; }
        if (CB.Text.Equals("+2"))
        { CB.BackColor = Color.Orange; }
        if (CB.Text.Equals("+1"))
        { CB.BackColor = Color.NavajoWhite; }
        if (CB.Text.Equals("0"))
        { CB.BackColor = Color.Linen; }
        if (CB.Text.Equals("-1"))
        { CB.BackColor = Color.LightCyan; }
        if (CB.Text.Equals("-2"))
        { CB.BackColor = Color.PowderBlue; }
        if (CB.Text.Equals("-3"))
        { CB.BackColor = Color.LightSkyBlue; }
        if (CB.Text.Equals("-4"))
        { CB.BackColor = Color.SkyBlue; }
        if (CB.Text.Equals("-5"))
        { CB.BackColor = Color.DeepSkyBlue; }
        if (CB.Text.Equals("OFF"))
        { CB.BackColor = Color.Gray; }
    }
    /// <summary>
    /// dir 0 moves the selected node up one place and dir 1 moves it down; any other dir leaves
    /// UD_OK at 0, so nothing happens.
    /// </summary>
    internal static void TreeItem_UpDown(int dir, TreeView myTREE)
    {
        TreeView myTV = null;
        TreeNode myNode = null;
        int newindex = 0;
        int UD_OK = 0;
        TreeNode tn;

        myTV = null;
        // With fewer than two root nodes there is nothing to reorder, so the method returns
        // without touching the tree.
        if (myTREE.Nodes.Count < 2)
        {

        }
        else
        {
            UD_OK = 0;
            newindex = 0;
            if (dir == 0)  // up
            {
                // A SelectedNode of null leaves UD_OK at 0, so nothing is moved.
                UD_OK = (myTREE.SelectedNode != null && myTREE.SelectedNode.Index > 0) ? 1 : 0;
            }
            else if (dir == 1)  // down
            {
                UD_OK = (myTREE.SelectedNode != null && myTREE.SelectedNode.Index < myTREE.Nodes.Count - 1) ? 1 : 0;
            }
            if ((UD_OK != 0) && (myTREE.Nodes.Count > 1))
            {
                // Any exception inside this block is caught and ignored, so a failure partway
                // through leaves the tree in whatever state it had reached.
                try
                {
                    myNode = myTREE.SelectedNode;
                    tn = myNode.Parent as TreeNode;
                    myTV = myNode.TreeView;
                    // Only root-level nodes are moved; a node with a parent just gets its TreeView
                    // focused.
                    if (tn != null)
                    {
                        myTREE.SelectedNode.TreeView.Focus();
                        return;
                    }
                    if (myNode.TreeView.Nodes.Contains(myNode))
                    {
                        int index = myTV.Nodes.IndexOf(myNode);
                        if (dir == 0)  // up
                        {
                            // Despite its name, newindex is a 0/1 flag that rechecks the bound
                            // against the node's real position in the collection.
                            newindex = (index > 0) ? 1 : 0;
                        }
                        else if (dir == 1)  // down
                        {
                            newindex = (index < myTREE.Nodes.Count - 1) ? 1 : 0;
                        }

                        if (newindex != 0)
                        {
                            // The move is a remove followed by an insert one place away: a node at
                            // index 2 moved up is removed and reinserted at index 1.
                            myTV.Nodes.RemoveAt(index);
                            if (dir == 0)  // up
                            {
                                myTV.Nodes.Insert(index - 1, myNode);
                                // The new selection is stepped from whatever the TreeView reports
                                // as selected after the reinsert, so a null PrevNode here ends in
                                // the catch block.
                                myTREE.SelectedNode = myTV.SelectedNode.PrevNode;
                                if (index < myTREE.Nodes.Count - 1)
                                {
                                    myTREE.SelectedNode = myTV.SelectedNode.PrevNode;
                                }
                            }
                            else if (dir == 1)  // down
                            {
                                myTV.Nodes.Insert(index + 1, myNode);
                                myTREE.SelectedNode = myTV.SelectedNode.NextNode;
                            }

                            // Focusing on the TreeView.
                            myTREE.SelectedNode.TreeView.Focus();
                        }
                    }
                }
                catch (Exception _ex)
                {

                }
            }
        }
    }

    /// <summary>
    /// With a space separator, "SET 5" returns "5" and "SET" returns "". Tokens after the second
    /// are dropped, and a double space makes the second token empty, so "SET  5" also returns "".
    /// </summary>
    internal static string split_prm_from_script(string CMD_PARAMS)
    {
        string[] myLineSplit;
        string myParam = null;

        myLineSplit = null;
        myParam = "";
        myLineSplit = CMD_PARAMS.Split(myStr2CharArr(" "));
        if (myLineSplit.Length > 1)
        {
            if (myLineSplit[1].Length > 0)
            {
                myParam = myLineSplit[1];
            }
            else
            {
                myParam = "";
            }
        }
        return myParam;
    }
    /// <summary>
    /// Returns the first token only when the line has at least two, so a bare "RUN" with no
    /// parameter yields "", as does a line that starts with a space.
    /// </summary>
    internal static string split_cmd_from_script(string CMD_PARAMS)
    {
        string[] myLineSplit;
        string myParam = null;

        myLineSplit = null;
        myParam = "";
        myLineSplit = CMD_PARAMS.Split(myStr2CharArr(" "));
        if (myLineSplit.Length > 1)
        {
            if (myLineSplit[0].Length > 0)
            {
                myParam = myLineSplit[0];
            }
            else
            {
                myParam = "";
            }
        }
        return myParam;
    }
    /// <summary>
    /// The first matching branch wins and its keyword is returned, which is not always the text
    /// that was matched (e.g. "DEVICE_STATUS" gives "DEV_STATUS"); no match returns "".
    /// </summary>
    internal static string find_script_mac(string myCMD)
    {
        string retStr = null;

        retStr = "";
        // Order matters: DEACTIVATE_TM is tested before ACTIVATE_TM and UNCONFIRMED_TM before
        // CONFIRMED_TM, since each longer name contains the shorter one and would otherwise be
        // taken for it.
        if (myCMD.Contains("DEVICE_STATUS")) { retStr = "DEV_STATUS"; }
        else if (myCMD.Contains("LINK_ADR_REQ")) { retStr = "LINK_ADR"; }
        else if (myCMD.Contains("DUTY_CYCLE")) { retStr = "DUTY_CYCLE"; }
        else if (myCMD.Contains("RX_PARAM_SETUP")) { retStr = "RX_PARAM_SETUP"; }
        else if (myCMD.Contains("TX_PARAM_SETUP")) { retStr = "TX_PARAM_SETUP"; }
        else if (myCMD.Contains("NEW_CHANNEL")) { retStr = "NEW_CHANNEL"; }
        else if (myCMD.Contains("RX_TIMING_SETUP")) { retStr = "RX_TIMING_SETUP"; }
        else if (myCMD.Contains("DL_CHANNEL")) { retStr = "DL_CHANNEL"; }
        else if (myCMD.Contains("DEACTIVATE_TM")) { retStr = "DEACTIVATE_TM"; }
        else if (myCMD.Contains("ACTIVATE_TM")) { retStr = "ACTIVATE_TM"; }
        else if (myCMD.Contains("UNCONFIRMED_TM")) { retStr = "UNCONFIRMED_TM"; }
        else if (myCMD.Contains("CONFIRMED_TM")) { retStr = "CONFIRMED_TM"; }
        else if (myCMD.Contains("ECHO_REQUEST_TM")) { retStr = "ECHO_REQUEST_TM"; }
        else if (myCMD.Contains("TRIGGER_JOIN_REQ_TM")) { retStr = "TRIGGER_JOIN_REQ_TM"; }
        else if (myCMD.Contains("ENABLE_CW_MODE_TM")) { retStr = "ENABLE_CW_MODE_TM"; }
        else if (myCMD.Contains("BEACON_FREQ")) { retStr = "BEACON_FREQ"; }
        else if (myCMD.Contains("PING_SLOT_CH_REQ")) { retStr = "PING_SLOT_CH"; }
        else if (myCMD.Contains("FORCE_REJOIN_REQ")) { retStr = "FORCE_REJOIN"; }
        else if (myCMD.Contains("REJOIN_SETUP_REQ")) { retStr = "REJOIN_SETUP"; }
        else if (myCMD.Contains("ADR_SETUP_REQ")) { retStr = "ADR_SETUP"; }
        else if (myCMD.Contains("USER_DEFINE")) { retStr = "USER_DEFINED"; }
        return retStr;
    }

    /// <summary>
    /// Snaps the control to a divisor of 180, searching in the direction the user moved. From a
    /// previous 10, typing 11 steps up to 12; from a previous 12, typing 11 steps down to 10. A
    /// value equal to prv_val searches downward, and any fraction is truncated by the int cast.
    /// </summary>
    internal static void validate_theta_step_value(NumericUpDown NUM, int prv_val)
    {
        int i;
        int dir = 0;

        if ((int)NUM.Value > prv_val)
        {
            dir = 1;
        }
        else
        {
            dir = -1;
        }

        i = (int)NUM.Value;
        // NUM.Value must be non-zero, since 180 % 0 throws DivideByZeroException; upward searches
        // stop at 180 at the latest and downward ones at 1 for positive values.
        while (180 % i != 0)
        {
            i += dir;
        }
        NUM.Value = (decimal)i;
    }
    /// <summary>
    /// Same search as validate_theta_step_value but against 360: from a previous 8, typing 7 steps
    /// down to 6, and from a previous 10, typing 11 steps up to 12.
    /// </summary>
    internal static void validate_phi_step_value(NumericUpDown NUM, int prv_val)
    {
        int i;
        int dir = 0;

        if ((int)NUM.Value > prv_val)
        {
            dir = 1;
        }
        else
        {
            dir = -1;
        }

        i = (int)NUM.Value;
        while (360 % i != 0)
        {
            i += dir;
        }
        NUM.Value = (decimal)i;
    }
    /// <summary>
    /// Splits on '|' and returns one field. The index is clamped into range, so for "A|B|C" an
    /// index of 5 returns "C" and -1 returns "A".
    /// </summary>
    internal static string get_info_from_cmd_params(int idx, string myCMD)
    {
        string[] cmdLen;
        string retResult = null;

        cmdLen = null;
        retResult = "";
        cmdLen = myCMD.Split(myStr2CharArr("|"));
        try
        {
            // Split always returns at least one element, so the clamped index is valid even for an
            // empty string, which yields "".
            idx = (idx >= cmdLen.Length) ? Math.Min(cmdLen.Length - 1, idx) : Math.Max(0, idx);
            retResult = cmdLen[idx];
        }
        catch (Exception _ex)
        {

        }

        return retResult;
    }

    /// <summary>
    /// Moving the caret to the end first makes Paste insert the clipboard text there instead of
    /// over any selection; the line feed is then appended and the view scrolled to the new end.
    /// </summary>
    internal static void cpy_clipbd_paste_to_rtb(RichTextBox RTB, string linefeed)
    {
        RTB.SelectionStart = RTB.Text.Length;
        RTB.ScrollToCaret();
        RTB.Paste();
        RTB.AppendText(linefeed);
        RTB.ScrollToCaret();
    }//복사된 텍스트 rtb에 붙여넣기

    /// <summary>
    /// Shows the text length followed by how many characters lie after the caret: "ABCD" with the
    /// caret after "AB" shows "4(pos2)".
    /// </summary>
    internal static void disp_pos_ato_TEXT(TextBox TB, Label LB)
    {
        int i;
        int n;

        if (TB.Text.Length < 2)
        {
            n = TB.Text.Length - TB.SelectionStart;
            i = TB.Text.Length;
            LB.Text = i.ToString() + "(pos" + n.ToString() + ")";
        }
        else
        {
            n = TB.Text.Length - TB.SelectionStart;
            i = TB.Text.Length;
            LB.Text = i.ToString() + "(pos" + n.ToString() + ")";
        }
    }

    /// <summary>
    /// A regex with no leading zeros rejects octets such as 01, and any octet of 256 or more; the
    /// first octet also cannot be 0.
    /// </summary>
    internal static bool validate_ip(string IPADDR)
    {
        bool retVal = false;
        Regex Regex;
        string regexStr = null;

        Regex = null;
        retVal = false;
        // The first octet must be 1 to 255, and the other three 0 to 255 with no leading zeros.
        // The separator between octets must be a literal dot.
        regexStr = "^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";

        Regex = new Regex(regexStr);
        // An empty string is rejected before the regex is run.
        if (IPADDR == "")
        {
            retVal = false;
        }
        else
        {
            retVal = Regex.IsMatch(IPADDR, 0);
        }
        return retVal;
    }

    /// <summary>
    /// Plots SNR against signal level on the panel's surface. The result array is flat: for each of
    /// 3 devices it holds 6 SF rows of 131 points (786 entries per device), so the caller must
    /// supply at least 2358 entries, 6 sf_check flags and 3 freq_check flags.
    /// </summary>
    internal static unsafe void draw_snr_result(Panel PN, Graphics g, rfPwrProtocol.ANALYSIS_RSSI_TEST_RESULT* RSSI_TEST_RESULT, bool* sf_check, bool* freq_check, bool show_legend, string title_str)
    {
        int i = 0;
        float myx, myy;
        int f = 0;
        Pen p;
        float gw, gh;
        float tsize;
        Brush b;
        float x1, y1;
        float x2, y2;
        float x3, y3, x4;
        string msg = null;
        int mn;
        float cx, cy;
        float pdx, pdy;
        string ylabel = null;
        int f0 = 0;

        p = null;
        b = null;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        // Margins are 30 px left and top, 25 px right (x3) and 30 px bottom (x4). From here x2,y2
        // is the plot's top-left, x3,y3 its bottom-right, and x1,y1 its width and height.
        cx = 30;
        cy = 30;
        x3 = 25;
        x4 = 30;
        myx = 13;
        myy = 9;
        i = 0;
        x1 = (PN.Size.Width - cx - x3);
        y1 = (PN.Size.Height - cy - x4);
        x2 = cx;
        y2 = cy;
        x3 = (PN.Size.Width - x3);
        y3 = (PN.Size.Height - x4);
        // The grid is 13 columns by 9 rows; gw and gh are one cell's width and height.
        gw = (x3 - x2) / myx;
        gh = (y3 - y2) / myy;

        // One data point is a tenth of a column and one dB is a fifth of a row, so 131 points span
        // the 13 columns and each row covers 5 dB.
        pdx = (float)gw / 10;
        pdy = (float)gh / 5;

        msg = "SIGNAL LEVEL (dBm)";
        ylabel = "SNR (dB)";

        g.DrawString("SNR vs. POWER", new Font("Calibri", 8, FontStyle.Bold), Brushes.Black, 21, 3);
        g.DrawRectangle(Pens.LightGray, x2, y2, x1, y1);
        // Only i below 13 is drawn, giving the left edge plus 12 inner lines; the right edge comes
        // from the DrawRectangle call.
        for (i = 0; i < myx + 1; i++)
        {
            if (i < myx)
            {
                g.DrawLine(Pens.LightGray, (float)(x2 + i * gw), y2, (float)(x2 + i * gw), y3);
            }
        }

        for (i = 0; i < myy + 1; i++)
        {
            g.DrawLine(Pens.LightGray, x2, (float)(y2 + i * gh), x3, (float)(y2 + i * gh));
        }

        // The legend is drawn before the data, so plotted points and lines may cover it.
        if (show_legend) { draw_gw_gen_legend_box_s(g, (int)(x2 + 10), (int)(y2 + 10), sf_check, freq_check); }


        mn = 0;
        f = 0;
        f0 = 0;
        i = 0;

        int rfdev = 0;
        int sfs = 0;
        int npd = 0;
        float f_p = 1000, f_x, f_y;
        float f_xp = 1000, f_yp = 1000;


        // Markers tell devices apart (device 0 uses draw_circ_dot, 1 draw_rect_dot, 2
        // draw_cros_dot), and the switch below tells SF rows apart by color.
        for (rfdev = 0; rfdev < 3; rfdev++) // rf : 0 : sx / 1 : rmz / 2 : vsg
        {
            if (freq_check[rfdev])
            {
                for (sfs = 0; sfs < 6; sfs++) // sf7 ~ 12
                {
                    if (sf_check[sfs])
                    {
                        switch (sfs)
                        {
                            case 0:
                                p = Pens.YellowGreen;
                                b = Brushes.YellowGreen;
                                break;
                            case 1:
                                p = Pens.Violet;
                                b = Brushes.Violet;
                                break;
                            case 2:
                                p = Pens.DarkGreen;
                                b = Brushes.DarkGreen;
                                break;
                            case 3:
                                p = Pens.SkyBlue;
                                b = Brushes.SkyBlue;
                                break;
                            case 4:
                                p = Pens.DarkRed;
                                b = Brushes.DarkRed;
                                break;
                            case 5:
                                p = Pens.DarkBlue;
                                b = Brushes.DarkBlue;
                                break;
                        }

                        f_xp = 1000;
                        f_yp = 1000;
                        for (npd = 0; npd < 131; npd++)
                        {
                            // Entries whose validity is not 1 are skipped without resetting the
                            // previous point, so the line bridges across them.
                            if (RSSI_TEST_RESULT[rfdev * 786 + sfs * 131 + npd].validity == 1)
                            {
                                f_p = RSSI_TEST_RESULT[rfdev * 786 + sfs * 131 + npd].snr;
                                // An SNR of 1000 or more counts as a gap: no marker is drawn and
                                // the previous point is reset, breaking the line.
                                if (f_p < 1000)
                                {
                                    // Point npd lands at -140 + npd dBm on the x labels: npd 40 is
                                    // x2 + 4·gw, under the "-100" label.
                                    f_x = (float)(x2 + npd * pdx);
                                    f_y = (float)(y2 + (4 * gh) - f_p * pdy);
                                    // Each marker call is wrapped on its own, so a drawing error
                                    // skips that one marker and plotting continues.
                                    if (rfdev == 0) { try { draw_circ_dot(g, p, (int)f_x, (int)f_y, 4); } catch (Exception ex) { } }
                                    if (rfdev == 1) { try { draw_rect_dot(g, p, (int)f_x, (int)f_y, 4); } catch (Exception ex) { } }
                                    if (rfdev == 2) { try { draw_cros_dot(g, p, (int)f_x, (int)f_y, 4); } catch (Exception ex) { } }

                                    if (npd > 0)
                                    {
                                        // f_xp still holds 1000 right after a gap or at the start,
                                        // and that value suppresses the connecting line. The
                                        // previous point is reset at the start of each SF row,
                                        // so a row's first point never joins the last point of
                                        // the row drawn before it.
                                        if (f_xp != 1000) { try { g.DrawLine(p, f_xp, f_yp, f_x, f_y); } catch (Exception ex) { } }
                                    }
                                    f_xp = f_x;
                                    f_yp = f_y;
                                }
                                else
                                {
                                    f_xp = 1000;
                                    f_yp = 1000;
                                }
                            }
                        }
                    }

                }

            }
        }

        // The fill runs after plotting, so points with SNR below -25 dB, which fall below y3, are
        // painted over before the x-axis labels go on top.
        b = Brushes.Ivory;
        g.FillRectangle(b, 1, y3, PN.Width, PN.Height - y3 - 1);
        // The axis title is centered by half the plot width minus half the message length.
        g.DrawString(msg, new Font("consolas", 7), Brushes.DarkGray, (x3 - x2) / 2 - (msg.Length / 2), y3 + 14);
        g.DrawString(title_str, new Font("consolas", 7), Brushes.Black, x2 + 150, 3);

        for (i = 0; i < myx + 1; i++)
        {
            // Since i starts at 0 this is always -7, shifting each label left of its grid line.
            int ix = (i >= 0) ? -7 : -10;
            // Labels run from -140 at i = 0 to -10 at i = 13, 10 dBm per column.
            tsize = -140.0f + i * 10;
            g.DrawString(tsize.ToString(), new Font("consolas", 7), Brushes.DarkGray, x2 + i * gw + ix, y3 + 2);
        }

        for (i = 0; i < myy + 1; i++)
        {
            // Labels run from 20 down to -25 in steps of 5; the x offset grows 6 px per character
            // ("0" at x2-7, "20" at x2-13, "-25" at x2-19) so labels end near the axis, and y2-7
            // centers each on its line.
            tsize = 20 - i * 5;
            if (tsize.ToString("F0").Length == 4)
            {
                tsize = 20 - i * 5;
                g.DrawString(tsize.ToString("F0"), new Font("consolas", 7), Brushes.DarkGray, x2 - 25, y2 - 7 + i * gh);
            }
            else if (tsize.ToString("F0").Length == 3)
            {
                tsize = 20 - i * 5;
                g.DrawString(tsize.ToString("F0"), new Font("consolas", 7), Brushes.DarkGray, x2 - 19, y2 - 7 + i * gh);
            }
            else if (tsize.ToString("F0").Length == 2)
            {
                tsize = 20 - i * 5;
                g.DrawString(tsize.ToString("F0"), new Font("consolas", 7), Brushes.DarkGray, x2 - 13, y2 - 7 + i * gh);
            }
            else if (tsize.ToString("F0").Length == 1)
            {
                tsize = 20 - i * 5;
                g.DrawString(tsize.ToString("F0"), new Font("consolas", 7), Brushes.DarkGray, x2 - 7, y2 - 7 + i * gh);
            }
        }
    }
}
