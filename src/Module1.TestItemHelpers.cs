/*
 * Static helpers for Windows Forms code. Five lookup tables turn a (title, sub) pair into a flat
 * item number, one for each certification suite. Four parsers pull a title index out of a node
 * string. Small routines recolor controls or rich text, format seconds as a clock string, split a
 * command string, delete a file and probe serial ports. The methods share no state and each works
 * only on its arguments and the controls passed in. The EU and KR parsers return 0 to 16 and the
 * US parser 0 to 12, the same title ranges the matching tables accept; a parser also returns 0
 * when no tag matches, while a table returns 0 only for an unknown pair.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;


	internal partial class Module1
	{
		//-------------------- us_certi

		internal static int get_tested_item_index_us_certi_test(int title_index, int sub_index)
		{
			// Turns a (title, sub) pair into a 1-based running item number: the count of sub items
			// in all earlier titles plus sub_index + 1. The US table has 13 titles, 0 to 12,
			// holding 1, 5, 8, 4, 1, 1, 1, 1, 10, 1, 1, 3 and 1 items, 38 in total. Example: title
			// 2, sub 3 follows 1 + 5 = 6 earlier items, so it gives 6 + 3 + 1 = 10.
			int result;
			if (title_index == 0 && sub_index == 0)
			{
				result = 1;
			}
			else if (title_index == 1 && sub_index == 0)
			{
				result = 2;
			}
			else if (title_index == 1 && sub_index == 1)
			{
				result = 3;
			}
			else if (title_index == 1 && sub_index == 2)
			{
				result = 4;
			}
			else if (title_index == 1 && sub_index == 3)
			{
				result = 5;
			}
			else if (title_index == 1 && sub_index == 4)
			{
				result = 6;
			}
			else if (title_index == 2 && sub_index == 0)
			{
				// Title 2 holds sub items 0 to 7, numbered 7 to 14. Inserting a sub item anywhere
				// shifts every later number by one, so the whole rest of the chain would need
				// renumbering.
				result = 7;
			}
			else if (title_index == 2 && sub_index == 1)
			{
				result = 8;
			}
			else if (title_index == 2 && sub_index == 2)
			{
				result = 9;
			}
			else if (title_index == 2 && sub_index == 3)
			{
				result = 10;
			}
			else if (title_index == 2 && sub_index == 4)
			{
				result = 11;
			}
			else if (title_index == 2 && sub_index == 5)
			{
				result = 12;
			}
			else if (title_index == 2 && sub_index == 6)
			{
				result = 13;
			}
			else if (title_index == 2 && sub_index == 7)
			{
				result = 14;
			}
			else if (title_index == 3 && sub_index == 0)
			{
				result = 15;
			}
			else if (title_index == 3 && sub_index == 1)
			{
				result = 16;
			}
			else if (title_index == 3 && sub_index == 2)
			{
				result = 17;
			}
			else if (title_index == 3 && sub_index == 3)
			{
				result = 18;
			}
			else if (title_index == 4 && sub_index == 0)
			{
				// Titles 4 to 7 each have only sub item 0, so each accepts just one pair.
				result = 19;
			}
			else if (title_index == 5 && sub_index == 0)
			{
				result = 20;
			}
			else if (title_index == 6 && sub_index == 0)
			{
				result = 21;
			}
			else if (title_index == 7 && sub_index == 0)
			{
				result = 22;
			}
			else if (title_index == 8 && sub_index == 0)
			{
				// Title 8 is the largest US group: ten sub items numbered 23 to 32.
				result = 23;
			}
			else if (title_index == 8 && sub_index == 1)
			{
				result = 24;
			}
			else if (title_index == 8 && sub_index == 2)
			{
				result = 25;
			}
			else if (title_index == 8 && sub_index == 3)
			{
				result = 26;
			}
			else if (title_index == 8 && sub_index == 4)
			{
				result = 27;
			}
			else if (title_index == 8 && sub_index == 5)
			{
				result = 28;
			}
			else if (title_index == 8 && sub_index == 6)
			{
				result = 29;
			}
			else if (title_index == 8 && sub_index == 7)
			{
				result = 30;
			}
			else if (title_index == 8 && sub_index == 8)
			{
				result = 31;
			}
			else if (title_index == 8 && sub_index == 9)
			{
				result = 32;
			}
			else if (title_index == 9 && sub_index == 0)
			{
				result = 33;
			}
			else if (title_index == 10 && sub_index == 0)
			{
				result = 34;
			}
			else if (title_index == 11 && sub_index == 0)
			{
				result = 35;
			}
			else if (title_index == 11 && sub_index == 1)
			{
				result = 36;
			}
			else if (title_index == 11 && sub_index == 2)
			{
				result = 37;
			}
			else if (title_index == 12 && sub_index == 0)
			{
				result = 38;
			}
			else
			{
				// Any pair outside the table falls through to 0. This includes negative indexes
				// and a sub_index past a title's last item, such as (0, 1). Real numbers start at
				// 1, so 0 never collides with an item.
				result = 0;
			}
			return result;
		}

		//-------------------- eu_certi
		internal static int get_tested_item_index_eu_certi_test(int title_index, int sub_index)
		{
			// Same numbering rule as the US table. The EU table has 17 titles, 0 to 16, with 1, 2,
			// 1, 1, 2, 4, 2, 1, 1, 5, 2, 5, 1, 1, 15, 8 and 7 items, 59 in total. Example: title
			// 5, sub 2 follows 1 + 2 + 1 + 1 + 2 = 7 earlier items, giving 7 + 2 + 1 = 10.
			int result;
			if (title_index == 0 && sub_index == 0)
			{
				result = 1;
			}
			else if (title_index == 1 && sub_index == 0)
			{
				result = 2;
			}
			else if (title_index == 1 && sub_index == 1)
			{
				result = 3;
			}
			else if (title_index == 2 && sub_index == 0)
			{
				result = 4;
			}
			else if (title_index == 3 && sub_index == 0)
			{
				result = 5;
			}
			else if (title_index == 4 && sub_index == 0)
			{
				result = 6;
			}
			else if (title_index == 4 && sub_index == 1)
			{
				result = 7;
			}
			else if (title_index == 5 && sub_index == 0)
			{
				result = 8;
			}
			else if (title_index == 5 && sub_index == 1)
			{
				result = 9;
			}
			else if (title_index == 5 && sub_index == 2)
			{
				result = 10;
			}
			else if (title_index == 5 && sub_index == 3)
			{
				result = 11;
			}
			else if (title_index == 6 && sub_index == 0)
			{
				result = 12;
			}
			else if (title_index == 6 && sub_index == 1)
			{
				result = 13;
			}
			else if (title_index == 7 && sub_index == 0)
			{
				result = 14;
			}
			else if (title_index == 8 && sub_index == 0)
			{
				result = 15;
			}
			else if (title_index == 9 && sub_index == 0)
			{
				result = 16;
			}
			else if (title_index == 9 && sub_index == 1)
			{
				result = 17;
			}
			else if (title_index == 9 && sub_index == 2)
			{
				result = 18;
			}
			else if (title_index == 9 && sub_index == 3)
			{
				result = 19;
			}
			else if (title_index == 9 && sub_index == 4)
			{
				result = 20;
			}
			else if (title_index == 10 && sub_index == 0)
			{
				result = 21;
			}
			else if (title_index == 10 && sub_index == 1)
			{
				result = 22;
			}
			else if (title_index == 11 && sub_index == 0)
			{
				result = 23;
			}
			else if (title_index == 11 && sub_index == 1)
			{
				result = 24;
			}
			else if (title_index == 11 && sub_index == 2)
			{
				result = 25;
			}
			else if (title_index == 11 && sub_index == 3)
			{
				result = 26;
			}
			else if (title_index == 11 && sub_index == 4)
			{
				result = 27;
			}
			else if (title_index == 12 && sub_index == 0)
			{
				result = 28;
			}
			else if (title_index == 13 && sub_index == 0)
			{
				result = 29;
			}
			else if (title_index == 14 && sub_index == 0)
			{
				// Title 14 is the largest EU group: fifteen sub items, 0 to 14, numbered 30 to 44.
				result = 30;
			}
			else if (title_index == 14 && sub_index == 1)
			{
				result = 31;
			}
			else if (title_index == 14 && sub_index == 2)
			{
				result = 32;
			}
			else if (title_index == 14 && sub_index == 3)
			{
				result = 33;
			}
			else if (title_index == 14 && sub_index == 4)
			{
				result = 34;
			}
			else if (title_index == 14 && sub_index == 5)
			{
				result = 35;
			}
			else if (title_index == 14 && sub_index == 6)
			{
				result = 36;
			}
			else if (title_index == 14 && sub_index == 7)
			{
				result = 37;
			}
			else if (title_index == 14 && sub_index == 8)
			{
				result = 38;
			}
			else if (title_index == 14 && sub_index == 9)
			{
				result = 39;
			}
			else if (title_index == 14 && sub_index == 10)
			{
				result = 40;
			}
			else if (title_index == 14 && sub_index == 11)
			{
				result = 41;
			}
			else if (title_index == 14 && sub_index == 12)
			{
				result = 42;
			}
			else if (title_index == 14 && sub_index == 13)
			{
				result = 43;
			}
			else if (title_index == 14 && sub_index == 14)
			{
				result = 44;
			}
			else if (title_index == 15 && sub_index == 0)
			{
				result = 45;
			}
			else if (title_index == 15 && sub_index == 1)
			{
				result = 46;
			}
			else if (title_index == 15 && sub_index == 2)
			{
				result = 47;
			}
			else if (title_index == 15 && sub_index == 3)
			{
				result = 48;
			}
			else if (title_index == 15 && sub_index == 4)
			{
				result = 49;
			}
			else if (title_index == 15 && sub_index == 5)
			{
				result = 50;
			}
			else if (title_index == 15 && sub_index == 6)
			{
				result = 51;
			}
			else if (title_index == 15 && sub_index == 7)
			{
				result = 52;
			}
			else if (title_index == 16 && sub_index == 0)
			{
				// Title 16 is the last EU title, so its seven items end the range at 59.
				result = 53;
			}
			else if (title_index == 16 && sub_index == 1)
			{
				result = 54;
			}
			else if (title_index == 16 && sub_index == 2)
			{
				result = 55;
			}
			else if (title_index == 16 && sub_index == 3)
			{
				result = 56;
			}
			else if (title_index == 16 && sub_index == 4)
			{
				result = 57;
			}
			else if (title_index == 16 && sub_index == 5)
			{
				result = 58;
			}
			else if (title_index == 16 && sub_index == 6)
			{
				result = 59;
			}
			else
			{
				// Unknown pairs, including title 17 and above, return 0.
				result = 0;
			}


			return result;
		}

		//-------------------

		internal static int get_tested_item_index_in_certi_test(int title_index, int sub_index)
		{
			// Same numbering rule again. This table has 14 titles, 0 to 13, with 1, 1, 8, 4, 1, 6,
			// 2, 1, 1, 10, 1, 1, 3 and 1 items, 41 in total. Example: title 9, sub 0 follows 1 + 1
			// + 8 + 4 + 1 + 6 + 2 + 1 + 1 = 25 earlier items, giving 26.
			int result;
			if (title_index == 0 && sub_index == 0)
			{
				result = 1;
			}
			else if (title_index == 1 && sub_index == 0)
			{
				result = 2;
			}
			else if (title_index == 2 && sub_index == 0)
			{
				result = 3;
			}
			else if (title_index == 2 && sub_index == 1)
			{
				result = 4;
			}
			else if (title_index == 2 && sub_index == 2)
			{
				result = 5;
			}
			else if (title_index == 2 && sub_index == 3)
			{
				result = 6;
			}
			else if (title_index == 2 && sub_index == 4)
			{
				result = 7;
			}
			else if (title_index == 2 && sub_index == 5)
			{
				result = 8;
			}
			else if (title_index == 2 && sub_index == 6)
			{
				result = 9;
			}
			else if (title_index == 2 && sub_index == 7)
			{
				result = 10;
			}
			else if (title_index == 3 && sub_index == 0)
			{
				result = 11;
			}
			else if (title_index == 3 && sub_index == 1)
			{
				result = 12;
			}
			else if (title_index == 3 && sub_index == 2)
			{
				result = 13;
			}
			else if (title_index == 3 && sub_index == 3)
			{
				result = 14;
			}
			else if (title_index == 4 && sub_index == 0)
			{
				result = 15;
			}
			else if (title_index == 5 && sub_index == 0)
			{
				result = 16;
			}
			else if (title_index == 5 && sub_index == 1)
			{
				result = 17;
			}
			else if (title_index == 5 && sub_index == 2)
			{
				result = 18;
			}
			else if (title_index == 5 && sub_index == 3)
			{
				result = 19;
			}
			else if (title_index == 5 && sub_index == 4)
			{
				result = 20;
			}
			else if (title_index == 5 && sub_index == 5)
			{
				result = 21;
			}
			else if (title_index == 6 && sub_index == 0)
			{
				result = 22;
			}
			else if (title_index == 6 && sub_index == 1)
			{
				result = 23;
			}
			else if (title_index == 7 && sub_index == 0)
			{
				result = 24;
			}
			else if (title_index == 8 && sub_index == 0)
			{
				result = 25;
			}
			else if (title_index == 9 && sub_index == 0)
			{
				result = 26;
			}
			else if (title_index == 9 && sub_index == 1)
			{
				result = 27;
			}
			else if (title_index == 9 && sub_index == 2)
			{
				result = 28;
			}
			else if (title_index == 9 && sub_index == 3)
			{
				result = 29;
			}
			else if (title_index == 9 && sub_index == 4)
			{
				result = 30;
			}
			else if (title_index == 9 && sub_index == 5)
			{
				result = 31;
			}
			else if (title_index == 9 && sub_index == 6)
			{
				result = 32;
			}
			else if (title_index == 9 && sub_index == 7)
			{
				result = 33;
			}
			else if (title_index == 9 && sub_index == 8)
			{
				result = 34;
			}
			else if (title_index == 9 && sub_index == 9)
			{
				// Title 9 is the largest group here: ten sub items numbered 26 to 35.
				result = 35;
			}
			else if (title_index == 10 && sub_index == 0)
			{
				result = 36;
			}
			else if (title_index == 11 && sub_index == 0)
			{
				result = 37;
			}
			else if (title_index == 12 && sub_index == 0)
			{
				result = 38;
			}
			else if (title_index == 12 && sub_index == 1)
			{
				result = 39;
			}
			else if (title_index == 12 && sub_index == 2)
			{
				result = 40;
			}
			else if (title_index == 13 && sub_index == 0)
			{
				result = 41;
			}
			else
			{
				// Unknown pairs return 0.
				result = 0;
			}
			return result;


		}
        

        //-------------------- kr_certi
        internal static int get_tested_item_index_kr_certi_test(int title_index, int sub_index)
        {
            // The KR table has 17 titles, 0 to 16, with 1, 1, 2, 2, 2, 4, 2, 1, 1, 5, 2, 5, 1, 6,
            // 5, 1 and 13 items, 54 in total. Example: title 13, sub 5 follows 29 earlier items,
            // giving 29 + 5 + 1 = 35.
            int result;
            if (title_index == 0 && sub_index == 0)
            {
                result = 1;
            }
            else if (title_index == 1 && sub_index == 0)
            {
                result = 2;
            }
            else if (title_index == 2 && sub_index == 0)
            {
                result = 3;
            }
            else if (title_index == 2 && sub_index == 1)
            {
                result = 4;
            }
            else if (title_index == 3 && sub_index == 0)
            {
                result = 5;
            }
            else if (title_index == 3 && sub_index == 1)
            {
                result = 6;
            }
            else if (title_index == 4 && sub_index == 0)
            {
                result = 7;
            }
            else if (title_index == 4 && sub_index == 1)
            {
                result = 8;
            }
            else if (title_index == 5 && sub_index == 0)
            {
                result = 9;
            }
            else if (title_index == 5 && sub_index == 1)
            {
                result = 10;
            }
            else if (title_index == 5 && sub_index == 2)
            {
                result = 11;
            }
            else if (title_index == 5 && sub_index == 3)
            {
                result = 12;
            }
            else if (title_index == 6 && sub_index == 0)
            {
                result = 13;
            }
            else if (title_index == 6 && sub_index == 1)
            {
                result = 14;
            }
            else if (title_index == 7 && sub_index == 0)
            {
                result = 15;
            }
            else if (title_index == 8 && sub_index == 0)
            {
                result = 16;
            }
            else if (title_index == 9 && sub_index == 0)
            {
                result = 17;
            }
            else if (title_index == 9 && sub_index == 1)
            {
                result = 18;
            }
            else if (title_index == 9 && sub_index == 2)
            {
                result = 19;
            }
            else if (title_index == 9 && sub_index == 3)
            {
                result = 20;
            }
            else if (title_index == 9 && sub_index == 4)
            {
                result = 21;
            }
            else if (title_index == 10 && sub_index == 0)
            {
                result = 22;
            }
            else if (title_index == 10 && sub_index == 1)
            {
                result = 23;
            }
            else if (title_index == 11 && sub_index == 0)
            {
                result = 24;
            }
            else if (title_index == 11 && sub_index == 1)
            {
                result = 25;
            }
            else if (title_index == 11 && sub_index == 2)
            {
                result = 26;
            }
            else if (title_index == 11 && sub_index == 3)
            {
                result = 27;
            }
            else if (title_index == 11 && sub_index == 4)
            {
                result = 28;
            }
            else if (title_index == 12 && sub_index == 0)
            {
                result = 29;
            }
            else if (title_index == 13 && sub_index == 0)
            {
                result = 30;
            }
            else if (title_index == 13 && sub_index == 1)
            {
                result = 31;
            }
            else if (title_index == 13 && sub_index == 2)
            {
                result = 32;
            }
            else if (title_index == 13 && sub_index == 3)
            {
                result = 33;
            }
            else if (title_index == 13 && sub_index == 4)
            {
                result = 34;
            }
            else if (title_index == 13 && sub_index == 5)
            {
                result = 35;
            }
            else if (title_index == 14 && sub_index == 0)
            {
                result = 36;
            }
            else if (title_index == 14 && sub_index == 1)
            {
                result = 37;
            }
            else if (title_index == 14 && sub_index == 2)
            {
                result = 38;
            }
            else if (title_index == 14 && sub_index == 3)
            {
                result = 39;
            }
            else if (title_index == 14 && sub_index == 4)
            {
                result = 40;
            }
            else if (title_index == 15 && sub_index == 0)
            {
                result = 41;
            }
            else if (title_index == 16 && sub_index == 0)
            {
                // Title 16 holds thirteen sub items, 0 to 12, numbered 42 to 54.
                result = 42;
            }
            else if (title_index == 16 && sub_index == 1)
            {
                result = 43;
            }
            else if (title_index == 16 && sub_index == 2)
            {
                result = 44;
            }
            else if (title_index == 16 && sub_index == 3)
            {
                result = 45;
            }
            else if (title_index == 16 && sub_index == 4)
            {
                result = 46;
            }
            else if (title_index == 16 && sub_index == 5)
            {
                result = 47;
            }
            else if (title_index == 16 && sub_index == 6)
            {
                result = 48;
            }
            else if (title_index == 16 && sub_index == 7)
            {
                result = 49;
            }
            else if (title_index == 16 && sub_index == 8)
            {
                result = 50;
            }
            else if (title_index == 16 && sub_index == 9)
            {
                result = 51;
            }
            else if (title_index == 16 && sub_index == 10)
            {
                result = 52;
            }
            else if (title_index == 16 && sub_index == 11)
            {
                result = 53;
            }
            else if (title_index == 16 && sub_index == 12)
            {
                result = 54;
            }
            else
            {
                // Unknown pairs return 0.
                result = 0;
            }
            return result;
        }

		//-------------------

		internal static int get_tested_item_index_sk_certi_test(int title_index, int sub_index)
		{
			// The SK table has 27 titles, 0 to 26. Titles 0 to 16 and 20 to 26 hold one item each,
			// titles 17 and 18 hold six and title 19 holds eight, 44 in total. Example: title 18,
			// sub 0 follows 17 + 6 = 23 earlier items, giving 24.
			int result;
			if (title_index == 0 && sub_index == 0)
			{
				result = 1;
			}
			else if (title_index == 1 && sub_index == 0)
			{
				result = 2;
			}
			else if (title_index == 2 && sub_index == 0)
			{
				result = 3;
			}
			else if (title_index == 3 && sub_index == 0)
			{
				result = 4;
			}
			else if (title_index == 4 && sub_index == 0)
			{
				result = 5;
			}
			else if (title_index == 5 && sub_index == 0)
			{
				result = 6;
			}
			else if (title_index == 6 && sub_index == 0)
			{
				result = 7;
			}
			else if (title_index == 7 && sub_index == 0)
			{
				result = 8;
			}
			else if (title_index == 8 && sub_index == 0)
			{
				result = 9;
			}
			else if (title_index == 9 && sub_index == 0)
			{
				result = 10;
			}
			else if (title_index == 10 && sub_index == 0)
			{
				result = 11;
			}
			else if (title_index == 11 && sub_index == 0)
			{
				result = 12;
			}
			else if (title_index == 12 && sub_index == 0)
			{
				result = 13;
			}
			else if (title_index == 13 && sub_index == 0)
			{
				result = 14;
			}
			else if (title_index == 14 && sub_index == 0)
			{
				result = 15;
			}
			else if (title_index == 15 && sub_index == 0)
			{
				result = 16;
			}
			else if (title_index == 16 && sub_index == 0)
			{
				result = 17;
			}
			else if (title_index == 17 && sub_index == 0)
			{
				result = 18;
			}
			else if (title_index == 17 && sub_index == 1)
			{
				result = 19;
			}
			else if (title_index == 17 && sub_index == 2)
			{
				result = 20;
			}
			else if (title_index == 17 && sub_index == 3)
			{
				result = 21;
			}
			else if (title_index == 17 && sub_index == 4)
			{
				result = 22;
			}
			else if (title_index == 17 && sub_index == 5)
			{
				result = 23;
			}
			else if (title_index == 18 && sub_index == 0)
			{
				result = 24;
			}
			else if (title_index == 18 && sub_index == 1)
			{
				result = 25;
			}
			else if (title_index == 18 && sub_index == 2)
			{
				result = 26;
			}
			else if (title_index == 18 && sub_index == 3)
			{
				result = 27;
			}
			else if (title_index == 18 && sub_index == 4)
			{
				result = 28;
			}
			else if (title_index == 18 && sub_index == 5)
			{
				result = 29;
			}
			else if (title_index == 19 && sub_index == 0)
			{
				result = 30;
			}
			else if (title_index == 19 && sub_index == 1)
			{
				result = 31;
			}
			else if (title_index == 19 && sub_index == 2)
			{
				result = 32;
			}
			else if (title_index == 19 && sub_index == 3)
			{
				result = 33;
			}
			else if (title_index == 19 && sub_index == 4)
			{
				result = 34;
			}
			else if (title_index == 19 && sub_index == 5)
			{
				result = 35;
			}
			else if (title_index == 19 && sub_index == 6)
			{
				result = 36;
			}
			else if (title_index == 19 && sub_index == 7)
			{
				result = 37;
			}
			else if (title_index == 20 && sub_index == 0)
			{
				// From title 20 on, every title is a single item again, so the number is
				// title_index + 18.
				result = 38;
			}
			else if (title_index == 21 && sub_index == 0)
			{
				result = 39;
			}
			else if (title_index == 22 && sub_index == 0)
			{
				result = 40;
			}
			else if (title_index == 23 && sub_index == 0)
			{
				result = 41;
			}
			else if (title_index == 24 && sub_index == 0)
			{
				result = 42;
			}
			else if (title_index == 25 && sub_index == 0)
			{
				result = 43;
			}
			else if (title_index == 26 && sub_index == 0)
			{
				result = 44;
			}
			else
			{
				// Unknown pairs return 0.
				result = 0;
			}
			return result;
		}

		//--------------------

		internal static void check_invalid_sens_cri_range(NumericUpDown criteria, NumericUpDown start, TextBox stop)
		{
			// Paints criteria black only when its value lies in the closed range from the stop
			// value up to the start value, and red otherwise. Start must therefore be the larger
			// bound; with start below stop no value passes and criteria always turns red. Example:
			// start -30 and stop text "-90" leave -50 black, while -20 or -95 turn red. Only
			// criteria's color changes.
			Color foreColor;
			// stop is a TextBox, so its text is parsed here with the current culture.
			// decimal.Parse throws on empty or non-numeric text, and the exception leaves the
			// method before any color is set.
			if (criteria.Value <= start.Value && criteria.Value >= decimal.Parse(stop.Text))
			{
				foreColor = Color.Black;
				criteria.ForeColor = foreColor;
			}
			else
			{
				foreColor = Color.Red;
				criteria.ForeColor = foreColor;
			}
		}

		//-------------------- change_sec2str

		internal static string change_sec2str(int sec)
		{
			// Formats a second count as two-digit hours, minutes and seconds. Hours wrap at 24, so
			// whole days are dropped: 3725 gives 01:02:05 and 90000 gives 01:00:00. Negative input
			// is not converted and yields 00:00:00.
			checked
			{
				string result;
				if (sec >= 0)
				{
					string text = "";
					int num = 0;
					int num2 = 0;
					int num3 = 0;
					num3 = sec % 60;
					num2 = sec / 60 % 60;
					num = sec / 3600 % 24;
					// D2 pads each part to two digits. Each part has been reduced modulo 60 or 24,
					// so none ever needs more than two.
					text = num.ToString("D2") + ":" + num2.ToString("D2") + ":" + num3.ToString("D2");
					result = text;
				}
				else
				{
					result = "00:00:00";
				}
				return result;
			}
		}

		//-------------------- check_invalid_perf_pow_range

		internal static void check_invalid_perf_pow_range(NumericUpDown target, NumericUpDown min, NumericUpDown max)
		{
			// Colors the bound controls, not target. min turns red when target is below it, max
			// turns red when target is above it, and each turns black otherwise; a value equal to
			// a bound counts as inside. The two checks are independent, so if min exceeds max both
			// can be red at once. Example: target 5, min 10, max 20 gives a red min and a black
			// max.
			Color foreColor;
			if (target.Value < min.Value)
			{
				foreColor = Color.Red;
			}
			else
			{
				foreColor = Color.Black;
			}
			min.ForeColor = foreColor;
			if (target.Value > max.Value)
			{
				foreColor = Color.Red;
			}
			else
			{
				foreColor = Color.Black;
			}
			max.ForeColor = foreColor;
		}

		//-------------------- make_title_box

		internal static void make_title_box(RichTextBox rtb, string str)
		{
			// Replaces the box's content with an RTF document. It holds one bordered table with
			// one row and one cell whose right edge is at 9000 twips. The cell shows str in bold
			// at 10 point, since \fs20 counts half-points. Empty paragraphs follow the table to
			// add spacing below it.
			rtb.Clear();
			// str is spliced into the RTF as-is, so backslashes and braces inside it are read as
			// RTF syntax rather than shown as text.
			rtb.Rtf = "{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fswiss\\fprq2\\fcharset0 Calibri;}{\\f1\\fnil\\fcharset0 Microsoft Calibri;}}{\\colortbl ;\\red0\\green0\\blue0;}\\viewkind4\\uc1\\trowd\\trgaph208\\trleft-108\\trbrdrt\\brdrs\\brdrw10\\brdrcf1 \\trbrdrl\\brdrs\\brdrw10\\brdrcf1 \\trbrdrb\\brdrs\\brdrw10\\brdrcf1 \\trbrdrr\\brdrs\\brdrw10\\brdrcf1 \\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs\\clbrdrb\\brdrw15\\brdrs\\clbrdrr\\brdrw15\\brdrs \\cellx9000\\pard\\intbl\\ltrpar\\sl276\\slmult1\\f0\\fs20 " + "\\b " + str + "\\b0" + "\\cell" + "\\row" + "\\pard\\ltrpar\\sa200\\sl276\\slmult1\\par" + "\\pard\\ltrpar\\f1\\fs17\\par}";
		}

		//-------------------- set_pass_fail_text_change

		internal static void set_pass_fail_text_change(RichTextBox rtb)
		{
			// Recolors every occurrence of three verdict words already in the box: PASS blue, FAIL
			// red and NOT TESTED gray. Each pattern is a plain, case-sensitive literal. Lowercase
			// verdicts are left alone, and the words are also matched inside longer words. Each
			// match is colored by selecting it and setting SelectionColor, so the last match found
			// stays selected when the method returns.
			string pattern = null;
			string pattern2 = null;
			string pattern3 = null;
			Regex regex = null;
			Regex regex2 = null;
			Regex regex3 = null;
			Match match = null;
			Match match2 = null;
			Match match3 = null;
			pattern = "PASS";
			pattern2 = "FAIL";
			pattern3 = "NOT TESTED";
			Color color;
			regex = new Regex(pattern);
			regex2 = new Regex(pattern2);
			regex3 = new Regex(pattern3);
			// Each loop reads rtb.Text afresh and uses the match indexes directly in Select.
			// Recoloring never changes the text, so the indexes from one pass stay valid while the
			// pass runs.
			for (match = regex.Match(rtb.Text); match.Success; match = match.NextMatch())
			{
				rtb.Select(match.Index, match.Length);
				color = Color.Blue;
				rtb.SelectionColor = color;
			}
			for (match2 = regex2.Match(rtb.Text); match2.Success; match2 = match2.NextMatch())
			{
				rtb.Select(match2.Index, match2.Length);
				color = Color.Red;
				rtb.SelectionColor = color;
			}
			for (match3 = regex3.Match(rtb.Text); match3.Success; match3 = match3.NextMatch())
			{
				rtb.Select(match3.Index, match3.Length);
				color = Color.Gray;
				rtb.SelectionColor = color;
			}
		}

		//-------------------- get_param_from_rcmd

		internal static string get_param_from_rcmd(string cmd, int pos)
		{
			// Returns field number pos, counted from 0, of cmd split on the separators from
			// myStr2CharArr(" "). Returns an empty string when pos is past the last field. If
			// those separators are just the space character, "SET 3 ON" gives "3" for pos 1 and ""
			// for pos 3. Adjacent separators produce empty fields that count toward pos.
			string[] array = null;
			array = cmd.Split(myStr2CharArr(" "));
			string result;
			// A negative pos also passes this test, because Length is never negative, and indexing
			// the array with it then throws.
			if (array.Length > pos)
			{
				result = array[pos];
			}
			else
			{
				result = "";
			}
			return result;
		}

		//-------------------- get_verdic_value

		internal static int get_verdic_value(string CERTI_VERDICT)
		{
			// Gives 1 when the text contains PASS anywhere and -1 otherwise. The FAIL branch and
			// the fallback both give -1, so FAIL, NOT TESTED and empty text all read the same.
			// PASS is tested first, so text holding both words gives 1. The check is
			// case-sensitive, and a null argument throws.
			int result;
			if (CERTI_VERDICT.Contains("PASS"))
			{
				result = 1;
			}
			else if (CERTI_VERDICT.Contains("FAIL"))
			{
				result = -1;
			}
			else
			{
				result = -1;
			}
			return result;
		}


		//-------------------- get_current_time_mystr
		internal static string get_current_time_mystr(string DateStr)
		{
			// Rewrites DateStr by replacing every occurrence of the first fixed pattern with AM,
			// then every occurrence of the second with PM. All other text passes through
			// unchanged. Neither pattern holds a regex metacharacter, so each Regex acts as a
			// plain find-and-replace. A null DateStr throws from Replace.
			string result = null;
			Regex regex = null;
			Regex regex2 = null;
			string input = null;
			regex = new Regex("\uc624\uc804");
			regex2 = new Regex("\uc624\ud6c4");
			input = regex.Replace(DateStr, "AM");
			result = regex2.Replace(input, "PM");
			return result;
		}

		//-------------------- del_myfile_by_fname

		internal static void del_myfile_by_fname(string fname)
		{
			// Sets the file's attributes to Archive alone before deleting it. This clears the
			// read-only flag, which would otherwise make FileInfo.Delete throw. Every exception is
			// swallowed, including one for a missing file or denied access. The caller gets no
			// sign of failure and must check for the file itself if that matters.
			try
			{
				System.IO.FileInfo fileInfo = null;
				fileInfo = new System.IO.FileInfo(fname);
				fileInfo.Attributes = System.IO.FileAttributes.Archive;
				fileInfo.Delete();
			}
			catch (System.Exception)
			{
			}
		}

		//-------------------- init_rs232_port_list

		internal static void init_rs232_port_list(int sel, System.IO.Ports.SerialPort mySerial, Button BT_CON, ComboBox CB_COMP, ComboBox CB_BAUD)
		{
			// Rebuilds CB_COMP with the names of the COM ports that can be opened right now. It
			// first closes mySerial if it is open and returns the button and both combo boxes to
			// their disconnected state. It then clears the list and tries COM1 to COM70 in turn
			// with the same SerialPort object.
			int num = 0;
			num = 0;
			int num3 = 0;
			// The port must be closed before the probing loop because PortName cannot be changed
			// while it is open. If Close throws, the error is ignored and the UI reset in the same
			// try block is skipped.
			if (mySerial.IsOpen)
			{
				try
				{
					mySerial.Close();
					BT_CON.Text = "OPEN PORT";
					CB_BAUD.Enabled = true;
					CB_COMP.Enabled = true;
				}
				catch (System.Exception)
				{
				}
			}
			if (CB_COMP.Items.Count > 0)
			{
				try
				{
					CB_COMP.Items.Clear();
				}
				catch (System.Exception)
				{
				}
			}
			checked
			{
				// A port is listed only if Open succeeds, so ports numbered above 70 are never
				// listed. Ports that exist but are already open elsewhere are left out too. Each
				// successful probe is closed before the next name is set. mySerial keeps the last
				// probed name, COM70, and every probe uses the port's current settings, such as
				// its baud rate.
				for (num = 0; num < 70; num++)
				{
					num3 = num + 1;
					mySerial.PortName = "COM" + num3.ToString();
					try
					{
						mySerial.Open();
					}
					catch (System.Exception)
					{
					}
					if (mySerial.IsOpen)
					{
						CB_COMP.Items.Add(mySerial.PortName);
						mySerial.Close();
					}
				}
			}
			// Selects the first port found and copies its name into the text. With no port found
			// the text is emptied, so the box shows nothing.
			if (CB_COMP.Items.Count > 0)
			{
				CB_COMP.SelectedIndex = 0;
				CB_COMP.Text = CB_COMP.Items[CB_COMP.SelectedIndex].ToString();
			}
			else
			{
				CB_COMP.Text = "";
			}
		}

		// --------------------
		internal static int get_eu_title_idx(string node_str)
		{
			// Returns nn - 1 for a CERTI_EU_nn tag in node_str, for nn from 01 to 17. The checks
			// are separate ifs, not an else chain, so when several tags appear the highest number
			// wins. A string with no tag returns 0, the same as CERTI_EU_01. Example: "x
			// CERTI_EU_10 y" gives 9. Contains is ordinal and case-sensitive, and a null node_str
			// throws.
			int result = 0;

			if (node_str.Contains("CERTI_EU_01"))
				result = 0;
			if (node_str.Contains("CERTI_EU_02"))
				result = 1;
			if (node_str.Contains("CERTI_EU_03"))
				result = 2;
			if (node_str.Contains("CERTI_EU_04"))
				result = 3;
			if (node_str.Contains("CERTI_EU_05"))
				result = 4;
			if (node_str.Contains("CERTI_EU_06"))
				result = 5;
			if (node_str.Contains("CERTI_EU_07"))
				result = 6;
			if (node_str.Contains("CERTI_EU_08"))
				result = 7;
			if (node_str.Contains("CERTI_EU_09"))
				result = 8;
			if (node_str.Contains("CERTI_EU_10"))
				result = 9;
			if (node_str.Contains("CERTI_EU_11"))
				result = 10;
			if (node_str.Contains("CERTI_EU_12"))
				result = 11;
			if (node_str.Contains("CERTI_EU_13"))
				result = 12;
			if (node_str.Contains("CERTI_EU_14"))
				result = 13;
			if (node_str.Contains("CERTI_EU_15"))
				result = 14;
			if (node_str.Contains("CERTI_EU_16"))
				result = 15;
			if (node_str.Contains("CERTI_EU_17"))
				result = 16;

			return result;

		}
		internal static int get_us_title_idx(string node_str)
		{
			// Same rules for CERTI_US_01 to CERTI_US_13, giving 0 to 12. That is exactly the title
			// range of the US item table. No tag gives 0, and the highest tag present wins.
			int result = 0;

			if (node_str.Contains("CERTI_US_01"))
				result = 0;
			if (node_str.Contains("CERTI_US_02"))
				result = 1;
			if (node_str.Contains("CERTI_US_03"))
				result = 2;
			if (node_str.Contains("CERTI_US_04"))
				result = 3;
			if (node_str.Contains("CERTI_US_05"))
				result = 4;
			if (node_str.Contains("CERTI_US_06"))
				result = 5;
			if (node_str.Contains("CERTI_US_07"))
				result = 6;
			if (node_str.Contains("CERTI_US_08"))
				result = 7;
			if (node_str.Contains("CERTI_US_09"))
				result = 8;
			if (node_str.Contains("CERTI_US_10"))
				result = 9;
			if (node_str.Contains("CERTI_US_11"))
				result = 10;
			if (node_str.Contains("CERTI_US_12"))
				result = 11;
			if (node_str.Contains("CERTI_US_13"))
				result = 12;

			return result;

		}
		internal static int get_as_title_idx(string node_str)
		{
			// Same rules for CERTI_AS_01 to CERTI_AS_18, giving 0 to 17. No tag gives 0, and the
			// highest tag present wins.
			int result = 0;

			if (node_str.Contains("CERTI_AS_01"))
				result = 0;
			if (node_str.Contains("CERTI_AS_02"))
				result = 1;
			if (node_str.Contains("CERTI_AS_03"))
				result = 2;
			if (node_str.Contains("CERTI_AS_04"))
				result = 3;
			if (node_str.Contains("CERTI_AS_05"))
				result = 4;
			if (node_str.Contains("CERTI_AS_06"))
				result = 5;
			if (node_str.Contains("CERTI_AS_07"))
				result = 6;
			if (node_str.Contains("CERTI_AS_08"))
				result = 7;
			if (node_str.Contains("CERTI_AS_09"))
				result = 8;
			if (node_str.Contains("CERTI_AS_10"))
				result = 9;
			if (node_str.Contains("CERTI_AS_11"))
				result = 10;
			if (node_str.Contains("CERTI_AS_12"))
				result = 11;
			if (node_str.Contains("CERTI_AS_13"))
				result = 12;
			if (node_str.Contains("CERTI_AS_14"))
				result = 13;
			if (node_str.Contains("CERTI_AS_15"))
				result = 14;
			if (node_str.Contains("CERTI_AS_16"))
				result = 15;
			if (node_str.Contains("CERTI_AS_17"))
				result = 16;
			if (node_str.Contains("CERTI_AS_18"))
				result = 17;

			return result;

		}
		internal static int get_kr_title_idx(string node_str)
		{
			// Same rules for CERTI_KR_01 to CERTI_KR_17, giving 0 to 16, the title range of the KR
			// item table. For example, "CERTI_KR_14" gives 13, and a string without a tag gives 0.
			int result = 0;

			if (node_str.Contains("CERTI_KR_01"))
				result = 0;
			if (node_str.Contains("CERTI_KR_02"))
				result = 1;
			if (node_str.Contains("CERTI_KR_03"))
				result = 2;
			if (node_str.Contains("CERTI_KR_04"))
				result = 3;
			if (node_str.Contains("CERTI_KR_05"))
				result = 4;
			if (node_str.Contains("CERTI_KR_06"))
				result = 5;
			if (node_str.Contains("CERTI_KR_07"))
				result = 6;
			if (node_str.Contains("CERTI_KR_08"))
				result = 7;
			if (node_str.Contains("CERTI_KR_09"))
				result = 8;
			if (node_str.Contains("CERTI_KR_10"))
				result = 9;
			if (node_str.Contains("CERTI_KR_11"))
				result = 10;
			if (node_str.Contains("CERTI_KR_12"))
				result = 11;
			if (node_str.Contains("CERTI_KR_13"))
				result = 12;
			if (node_str.Contains("CERTI_KR_14"))
				result = 13;
			if (node_str.Contains("CERTI_KR_15"))
				result = 14;
			if (node_str.Contains("CERTI_KR_16"))
				result = 15;
			if (node_str.Contains("CERTI_KR_17"))
				result = 16;


			return result;

		}
    }
