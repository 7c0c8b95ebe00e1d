/*
 * Static helpers on Module1 that work on WinForms controls and plain strings: they recolor fixed
 * positions of a TreeView to black, filter key presses to hex input, decode hex text to an int,
 * pad or trim a TextBox to its MaxLength, turn a time string into an underscore-separated one, and
 * map a (title, sub) tree position to a flat 1-based item number. The methods share no state and
 * need no call order. The hex helpers do interlock, though: check_only_hex lets lowercase a to f
 * through, add_zero_in_TB ends by uppercasing the box, and hexstr2int counts only uppercase
 * digits, so lowercase text decodes to 0 for those places unless it has been uppercased first.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

partial class Module1
{
	/// <summary>
	/// Sets ForeColor to black on a fixed set of nodes under the first root: children 0 to 16, then
	/// a hard-coded list of grandchildren per child. The tree must have at least that shape. A
	/// missing index makes the TreeNodeCollection indexer throw ArgumentOutOfRangeException, and
	/// nodes already recolored before the throw stay black. Other roots, deeper levels and any
	/// children beyond the listed indexes keep their color.
	/// </summary>
	internal static void set_kr_cert_item_black(TreeView TREE_CERTI)
	{
        // First pass covers the 17 direct children of root 0; the grandchildren follow in separate
        // groups below.
        TREE_CERTI.Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].ForeColor = Color.Black;


        // Grandchild counts per child, as listed here: 1,1,2,2,2,4,2,1,1,5,2,5,1,6,5,1,13. Adding
        // a node to the tree does not recolor it unless a line is added here.
        TREE_CERTI.Nodes[0].Nodes[0].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[1].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].Nodes[1].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].Nodes[1].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[4].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].Nodes[1].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[5].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].Nodes[3].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[6].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].Nodes[1].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[7].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[8].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[9].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].Nodes[4].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[10].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].Nodes[1].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[11].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].Nodes[4].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[12].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[13].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].Nodes[5].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[14].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].Nodes[4].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[15].Nodes[0].ForeColor = Color.Black;


        // Child 16 has the longest list, with grandchildren 0 to 12.
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[10].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[11].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].Nodes[12].ForeColor = Color.Black;
    }

    /// <summary>
    /// Same recoloring as set_kr_cert_item_black but for a differently shaped tree: 20 children
    /// under root 0, then grandchildren per child. The same ArgumentOutOfRangeException rule
    /// applies if the tree is smaller.
    /// </summary>
    internal static void set_sk_cert_item_black(TreeView TREE_CERTI)
    {
        TREE_CERTI.Nodes[0].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[7].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[8].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[9].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[10].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[11].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[12].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[13].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[14].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[15].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[16].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[18].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].ForeColor = Color.Black;


        // Children 0 to 16 each get only their first grandchild recolored; any further
        // grandchildren they have are left as they are.
        TREE_CERTI.Nodes[0].Nodes[0].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[1].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[2].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[3].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[4].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[5].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[6].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[7].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[8].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[9].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[10].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[11].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[12].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[13].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[14].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[15].Nodes[0].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[16].Nodes[0].ForeColor = Color.Black;


        // The last three children carry the longer lists: 6 grandchildren for child 17, 6 for
        // child 18 and 8 for child 19.
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[17].Nodes[5].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[18].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[18].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[18].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[18].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[18].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[18].Nodes[5].ForeColor = Color.Black;


        TREE_CERTI.Nodes[0].Nodes[19].Nodes[0].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].Nodes[1].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].Nodes[2].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].Nodes[3].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].Nodes[4].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].Nodes[5].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].Nodes[6].ForeColor = Color.Black;
        TREE_CERTI.Nodes[0].Nodes[19].Nodes[7].ForeColor = Color.Black;

    }


    /// <summary>
    /// KeyPress filter: a character that matches none of the ranges below is swallowed by setting
    /// e.Handled, so it never reaches the control. Characters that match are left alone by the
    /// empty branch.
    /// </summary>
    internal static void check_only_hex(KeyPressEventArgs e)
    {
        char chr = e.KeyChar;
        
        // Accepted: 65-70 ('A'-'F'), 97-102 ('a'-'f'), 48-57 ('0'-'9'), codes 37 to 40, 8
        // (backspace), and 3 and 22, the control characters that Ctrl+C and Ctrl+V produce.
        // Without 8, 3 and 22, backspace, copy and paste would be blocked in the box.
        if (((chr >= 65) && (chr <= 70))||((chr >= 97) && (chr <= 102)) ||((chr >= 37) && (chr <= 40))|| ((chr >= 48) && (chr <= 57)) || chr == 8 || chr == 3 || chr == 22)
        {
        }
        else
        {
            // Marking the event handled suppresses the key's character; the text is not changed.
            e.Handled = true;
        }


    }


    /// <summary>
    /// Decodes hex text into an int. Every character is read, and an empty string gives 0
    /// because the loop does not run. A null string throws on
    /// hex.Length.
    /// </summary>
    internal static int hexstr2int(string hex)
    {
        // Accumulates in a double and converts to int only at the end.
        double dec = 0;
        // Reads from the last character back to the first. i counts places from that
        // character, so it weights each digit through pow(16, i). For "12AB", 'B' (i = 0) is read
        // first and '1' (i = 3) last.
        for (int i = 0; i < hex.Length; i++)
        {
            int index = hex.Length - i - 1;
            if (index < 0)
                break;

            // Only '0'-'9' and uppercase 'A'-'F' match a branch. Any other character, lowercase
            // hex included, adds nothing, but it still takes its place, so "1a" gives 16 (only the
            // '1' counts, at i = 1). "1A" gives 10 + 1*16 = 26.
            if (hex[index].ToString().Equals("0"))
            {
                dec += 0 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("1"))
            {
                dec += 1 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("2"))
            {
                dec += 2 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("3"))
            {
                dec += 3 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("4"))
            {
                dec += 4 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("5"))
            {
                dec += 5 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("6"))
            {
                dec += 6 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("7"))
            {
                dec += 7 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("8"))
            {
                dec += 8 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("9"))
            {
                dec += 9 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("A"))
            {
                dec += 10 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("B"))
            {
                dec += 11 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("C"))
            {
                dec += 12 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("D"))
            {
                dec += 13 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("E"))
            {
                dec += 14 * pow(16, i);
            }
            else if (hex[index].ToString().Equals("F"))
            {
                dec += 15 * pow(16, i);
            }
        }

        // The cast truncates the double toward zero. Inputs of up to seven hex digits stay within
        // the positive int range; eight digits can exceed int.MaxValue.
        int num = (int)dec;
        return num;
    }


    /// <summary>
    /// Normalises a TextBox to exactly MaxLength characters. Short text is left-padded with '0' and
    /// long text loses characters from the front, keeping the rightmost MaxLength. The result is
    /// uppercased. With MaxLength 4, "1f" becomes "001F" and "12345" becomes "2345".
    /// </summary>
    internal static void add_zero_in_TB(TextBox TB)
    {
        // str keeps the text as it was on entry. The trim branch cuts from this saved copy.
        string str =null;
        str = TB.Text;

        // Positive means the text is short by that many characters, zero means it already fits,
        // and negative means it is that many characters too long. The field width comes entirely
        // from MaxLength, so the box's MaxLength must be set to the intended width.
        int pad_zero_con_num = TB.MaxLength - TB.Text.Length;

        if (pad_zero_con_num >= 0)
        {
            for (int i = 0; i < pad_zero_con_num; i++)
            {
                // Each pass prepends one '0' and writes TB.Text, so a TextChanged handler on the
                // box runs once per added zero.
                TB.Text = "0" + TB.Text;
            }
        }
        else
        {
           // -pad_zero_con_num is the positive overflow count. For MaxLength 4 and "12345" it is
           // 1, so Remove(0, 1) leaves "2345". The caret is then moved to the start.
           TB.Text = str.Remove(0, -pad_zero_con_num);
           TB.SelectionStart = 0;
        }
        
        
        // Runs on every path, so the stored text uses uppercase hex letters, which is the only
        // case hexstr2int reads.
        TB.Text = TB.Text.ToUpper();


    }

	/// <summary>
	/// Rewrites a time string so that '/', ':' and ' ' all become '_', and swaps the two non-ASCII
	/// markers for "AM" and "PM". For example, "a/b c:d" becomes "a_b_c_d". The output never
	/// contains '/' or ':'.
	/// </summary>
	internal static string remove_colon(string TimeStr)
	{
		Regex colon_regex = null;
		Regex regex = null;
		Regex regex2 = null;
		Regex regex3 = null;
		Regex regex4 = null;

		// None of these patterns holds a regex metacharacter, so each Replace acts as a plain
		// literal replacement of every occurrence. Fresh Regex objects are built on every call.
		colon_regex = new Regex(":");
		regex = new Regex(" ");
		regex2 = new Regex("/");
		regex3 = new Regex("오전");
		regex4 = new Regex("오후");

		// The separators are replaced before the markers. A space in front of a marker has
		// therefore already become '_', and the result reads "_AM" or "_PM".
		string input = regex2.Replace(TimeStr, "_");

		string input2 = colon_regex.Replace(input, "_");

		string input3 = regex.Replace(input2, "_");

		// Only these two exact marker strings are translated; other text passes through unchanged
		// apart from the separators.
		string input4 = regex3.Replace(input3, "AM");

		string input5 = regex4.Replace(input4, "PM");

		return input5;

	}



    /// <summary>
    /// Flattens a (title_index, sub_index) pair into a 1-based running number. Sub-items are
    /// numbered in order across titles 0 to 17, which hold 1,2,1,2,2,4,2,1,1,5,2,5,1,1,15,5,7,4
    /// items, 61 in all. Any pair outside this table, negative or past a title's last sub-item,
    /// returns 0.
    /// </summary>
    internal static int get_tested_item_index_as_certi_test(int title_index, int sub_index)
    {
        int tested_item_index;
        // Each title's first item is 1 plus the number of items in all earlier titles. For (5, 2):
        // titles 0 to 4 hold 1+2+1+2+2 = 8 items, so (5, 0) is 9 and (5, 2) is 11.
        if (title_index == 0 && sub_index == 0)
        {
            tested_item_index = 1;
        }
        else if (title_index == 1 && sub_index == 0)
        {
            tested_item_index = 2;
        }
        else if (title_index == 1 && sub_index == 1)
        {
            tested_item_index = 3;
        }
        else if (title_index == 2 && sub_index == 0)
        {
            tested_item_index = 4;
        }
        else if (title_index == 3 && sub_index == 0)
        {
            tested_item_index = 5;
        }
        else if (title_index == 3 && sub_index == 1)
        {
            tested_item_index = 6;
        }
        else if (title_index == 4 && sub_index == 0)
        {
            tested_item_index = 7;
        }
        else if (title_index == 4 && sub_index == 1)
        {
            tested_item_index = 8;
        }
        else if (title_index == 5 && sub_index == 0)
        {
            tested_item_index = 9;
        }
        else if (title_index == 5 && sub_index == 1)
        {
            tested_item_index = 10;
        }
        else if (title_index == 5 && sub_index == 2)
        {
            tested_item_index = 11;
        }
        else if (title_index == 5 && sub_index == 3)
        {
            tested_item_index = 12;
        }
        else if (title_index == 6 && sub_index == 0)
        {
            tested_item_index = 13;
        }
        else if (title_index == 6 && sub_index == 1)
        {
            tested_item_index = 14;
        }
        else if (title_index == 7 && sub_index == 0)
        {
            tested_item_index = 15;
        }
        else if (title_index == 8 && sub_index == 0)
        {
            tested_item_index = 16;
        }
        else if (title_index == 9 && sub_index == 0)
        {
            tested_item_index = 17;
        }
        else if (title_index == 9 && sub_index == 1)
        {
            tested_item_index = 18;
        }
        else if (title_index == 9 && sub_index == 2)
        {
            tested_item_index = 19;
        }
        else if (title_index == 9 && sub_index == 3)
        {
            tested_item_index = 20;
        }
        else if (title_index == 9 && sub_index == 4)
        {
            tested_item_index = 21;
        }
        else if (title_index == 10 && sub_index == 0)
        {
            tested_item_index = 22;
        }
        else if (title_index == 10 && sub_index == 1)
        {
            tested_item_index = 23;
        }
        else if (title_index == 11 && sub_index == 0)
        {
            tested_item_index = 24;
        }
        else if (title_index == 11 && sub_index == 1)
        {
            tested_item_index = 25;
        }
        else if (title_index == 11 && sub_index == 2)
        {
            tested_item_index = 26;
        }
        else if (title_index == 11 && sub_index == 3)
        {
            tested_item_index = 27;
        }
        else if (title_index == 11 && sub_index == 4)
        {
            tested_item_index = 28;
        }
        else if (title_index == 12 && sub_index == 0)
        {
            tested_item_index = 29;
        }
        else if (title_index == 13 && sub_index == 0)
        {
            tested_item_index = 30;
        }
        else if (title_index == 14 && sub_index == 0)
        {
            // Title 14 is the largest block: sub 0 to 14 map to 31 to 45.
            tested_item_index = 31;
        }
        else if (title_index == 14 && sub_index == 1)
        {
            tested_item_index = 32;
        }
        else if (title_index == 14 && sub_index == 2)
        {
            tested_item_index = 33;
        }
        else if (title_index == 14 && sub_index == 3)
        {
            tested_item_index = 34;
        }
        else if (title_index == 14 && sub_index == 4)
        {
            tested_item_index = 35;
        }
        else if (title_index == 14 && sub_index == 5)
        {
            tested_item_index = 36;
        }
        else if (title_index == 14 && sub_index == 6)
        {
            tested_item_index = 37;
        }
        else if (title_index == 14 && sub_index == 7)
        {
            tested_item_index = 38;
        }
        else if (title_index == 14 && sub_index == 8)
        {
            tested_item_index = 39;
        }
        else if (title_index == 14 && sub_index == 9)
        {
            tested_item_index = 40;
        }
        else if (title_index == 14 && sub_index == 10)
        {
            tested_item_index = 41;
        }
        else if (title_index == 14 && sub_index == 11)
        {
            tested_item_index = 42;
        }
        else if (title_index == 14 && sub_index == 12)
        {
            tested_item_index = 43;
        }
        else if (title_index == 14 && sub_index == 13)
        {
            tested_item_index = 44;
        }
        else if (title_index == 14 && sub_index == 14)
        {
            tested_item_index = 45;
        }
        else if (title_index == 15 && sub_index == 0)
        {
            tested_item_index = 46;
        }
        else if (title_index == 15 && sub_index == 1)
        {
            tested_item_index = 47;
        }
        else if (title_index == 15 && sub_index == 2)
        {
            tested_item_index = 48;
        }
        else if (title_index == 15 && sub_index == 3)
        {
            tested_item_index = 49;
        }
        else if (title_index == 15 && sub_index == 4)
        {
            tested_item_index = 50;
        }
        else if (title_index == 16 && sub_index == 0)
        {
            tested_item_index = 51;
        }
        else if (title_index == 16 && sub_index == 1)
        {
            tested_item_index = 52;
        }
        else if (title_index == 16 && sub_index == 2)
        {
            tested_item_index = 53;
        }
        else if (title_index == 16 && sub_index == 3)
        {
            tested_item_index = 54;
        }
        else if (title_index == 16 && sub_index == 4)
        {
            tested_item_index = 55;
        }
        else if (title_index == 16 && sub_index == 5)
        {
            tested_item_index = 56;
        }
        else if (title_index == 16 && sub_index == 6)
        {
            tested_item_index = 57;
        }
        else if (title_index == 17 && sub_index == 0)
        {
            // Title 17 closes the table at 61. A new sub-item added in the middle of the table
            // shifts every later number.
            tested_item_index = 58;
        }
        else if (title_index == 17 && sub_index == 1)
        {
            tested_item_index = 59;
        }
        else if (title_index == 17 && sub_index == 2)
        {
            tested_item_index = 60;
        }
        else if (title_index == 17 && sub_index == 3)
        {
            tested_item_index = 61;
        }

        else
        {
            // 0 is the "no match" result and is never a valid item number, since valid ones start
            // at 1.
            tested_item_index = 0;
        }
        return tested_item_index;
    }

    /// <summary>
    /// Table for titles 0 to 17 that accepts only sub_index 0, returning title_index + 1 (1 to 18).
    /// For example, (4, 0) gives 5, while (4, 1) or title 18 gives 0.
    /// </summary>
    internal static int get_tested_item_index_tt_certi_test(int title_index, int sub_index)
    {
        int tested_item_index;
        if (title_index == 0 && sub_index == 0)
        {
            tested_item_index = 1;
        }
        else if (title_index == 1 && sub_index == 0)
        {
            tested_item_index = 2;
        }
        else if (title_index == 2 && sub_index == 0)
        {
            tested_item_index = 3;
        }
        else if (title_index == 3 && sub_index == 0)
        {
            tested_item_index = 4;
        }
        else if (title_index == 4 && sub_index == 0)
        {
            tested_item_index = 5;
        }
        else if (title_index == 5 && sub_index == 0)
        {
            tested_item_index = 6;
        }
        else if (title_index == 6 && sub_index == 0)
        {
            tested_item_index = 7;
        }
        else if (title_index == 7 && sub_index == 0)
        {
            tested_item_index = 8;
        }
        else if (title_index == 8 && sub_index == 0)
        {
            tested_item_index = 9;
        }
        else if (title_index == 9 && sub_index == 0)
        {
            tested_item_index = 10;
        }
        else if (title_index == 10 && sub_index == 0)
        {
            tested_item_index = 11;
        }
        else if (title_index == 11 && sub_index == 0)
        {
            tested_item_index = 12;
        }
        else if (title_index == 12 && sub_index == 0)
        {
            tested_item_index = 13;
        }
        else if (title_index == 13 && sub_index == 0)
        {
            tested_item_index = 14;
        }
        else if (title_index == 14 && sub_index == 0)
        {
            tested_item_index = 15;
        }
        else if (title_index == 15 && sub_index == 0)
        {
            tested_item_index = 16;
        }
        else if (title_index == 16 && sub_index == 0)
        {
            tested_item_index = 17;
        }
        else if (title_index == 17 && sub_index == 0)
        {
            tested_item_index = 18;
        }
        else
        {
            // Any non-zero sub_index reaches here, whatever the title.
            tested_item_index = 0;
        }
        return tested_item_index;
    }


    /// <summary>
    /// Smallest mapping: titles 0 to 3 with sub_index 0 give 1 to 4. For example, (2, 0) gives 3.
    /// </summary>
    internal static int get_tested_item_index_al_certi_test(int title_index, int sub_index)
    {
        int tested_item_index;

        if (title_index == 0 && sub_index == 0)
        {
            tested_item_index = 1;
        }
        else if (title_index == 1 && sub_index == 0)
        {
            tested_item_index = 2;
        }
        else if (title_index == 2 && sub_index == 0)
        {
            tested_item_index = 3;
        }
        else if (title_index == 3 && sub_index == 0)
        {
            tested_item_index = 4;
        }

        else
        {
            // Covers every other pair, including any sub_index other than 0, and returns 0 as in
            // the other two mappings.
            tested_item_index = 0;
        }
        return tested_item_index;
    }
}
