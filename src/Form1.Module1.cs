/*
 * Fills report text boxes with test summaries, sorts a two-column grid by its first column, tracks
 * which lines of a rich text box are on screen, and raises a number to an integer power. The two
 * summary writers share one layout: they clear the box, then append purpose, condition, parameter
 * and result blocks built from flag arrays and value arrays passed as pointers, which the caller
 * must keep fixed and large enough. The line helpers work as a pair: get_first_last_line_nums
 * finds the visible line range, and ctrl_cmd_indexing_showing uses it to clamp a line selector and
 * show that line's text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows;
using myini;
internal partial class Module1
{
    /// <summary>
    /// Reads indices 0 to 2 of Freq and freq_tested and 0 to 5 of sf_tested, so each pointer must
    /// cover at least that many elements; a nonzero flag selects its entry.
    /// </summary>
    internal unsafe static void write_gw_auto_summary_rssi(RichTextBox RTB, float* Freq, int* freq_tested, int* sf_tested, double pathloss, double interval, double step_p, int num_pkt)
    {
        // Clearing first means each call replaces the whole report instead of adding to it.
        RTB.Clear();
        RTB.AppendText("\t[TEST PURPOSE]\n");
        RTB.AppendText("\t\tTo measure accuracy of RSSI/SNR and PER of DUT(gateway)\n\n");

        RTB.AppendText("\t[TEST CONDITION]\n");
        RTB.AppendText("\t\tFrequency\t:\t");
        // Each flagged frequency is printed with four decimals, and every one after the first gets
        // a slash; for example, flags 1,1,0 with 868.1 and 868.3 give 868.1000/868.3000.
        if (freq_tested[0] != 0)
        {
            RTB.AppendText(Freq[0].ToString("F4"));
        }
        if (freq_tested[1] != 0)
        {
            RTB.AppendText("/" + Freq[1].ToString("F4"));
        }
        if (freq_tested[2] != 0)
        {
            RTB.AppendText("/" + Freq[2].ToString("F4"));
        }
        RTB.AppendText(" Mhz\n");

        RTB.AppendText("\t\tDatarate\t:\t");
        // Index n of sf_tested stands for SF(7+n) at 125 kHz, so index 0 is SF7BW125 and index 5
        // is SF12BW125.
        if (sf_tested[0] != 0) RTB.AppendText("SF7BW125");
        if (sf_tested[1] != 0) RTB.AppendText("/SF8BW125");
        if (sf_tested[2] != 0) RTB.AppendText("/SF9BW125");
        if (sf_tested[3] != 0) RTB.AppendText("/SF10BW125");
        if (sf_tested[4] != 0) RTB.AppendText("/SF11BW125");
        if (sf_tested[5] != 0) RTB.AppendText("/SF12BW125");
        RTB.AppendText("\n");

        // pathloss and interval use default double formatting under the current culture, unlike
        // step_p, which is fixed to one decimal.
        RTB.AppendText("\t\tPathloss\t:\t" + pathloss + "\tdB\n");
        RTB.AppendText("\t\tTx Interval\t:\t" + interval + "\tsec\n\n");

        RTB.AppendText("\t[TEST PARAMETERS]\n");
        RTB.AppendText("\t\tPower step\t:\t" + step_p.ToString("F1") + "\tdB\n");
        // F1 on an int adds a decimal place, so 100 packets shows as 100.0.
        RTB.AppendText("\t\t# Packets\t:\t" + num_pkt.ToString("F1") + "\n\n");
        RTB.AppendText("\t[TEST RESULT]\n");
        RTB.AppendText("\t\tThe PER/RSSI/SNR was measured successfully.\n\t\tRefer to the following result and figure(s).\n\n");


    }//////////////////////////////////////



    /// <summary>
    /// sf_pow holds one power per data rate at the same index as sf_tested and is read only where
    /// that flag is set.
    /// </summary>
    internal unsafe static void write_gw_auto_summary_cw(RichTextBox RTB, float* Freq, int* freq_tested, int* sf_tested,
                                                         double* sf_pow, double pathloss, double target_per, double size_pkt, int num_pkt)
    {
        RTB.Clear();
        RTB.AppendText("\t[TEST PURPOSE]\n");
        RTB.AppendText("\t\tTo measure immunity of DUT(gateway) against interferer\n\n");

        RTB.AppendText("\t[TEST CONDITION]\n");
        RTB.AppendText("\t\tFrequency\t:\t");
        if (freq_tested[0] != 0)
        {
            RTB.AppendText(Freq[0].ToString("F4"));
        }
        if (freq_tested[1] != 0)
        {
            RTB.AppendText("/" + Freq[1].ToString("F4"));
        }
        if (freq_tested[2] != 0)
        {
            RTB.AppendText("/" + Freq[2].ToString("F4"));
        }
        RTB.AppendText(" Mhz\n");

        RTB.AppendText("\t\tDatarate\t:\t");
        if (sf_tested[0] != 0)
        {
            RTB.AppendText("SF7BW125");
            RTB.AppendText("\t( @POW=" + sf_pow[0].ToString("F1") + " dBm )\n");
        }
        // Later data rates start with five tabs so they line up under the first one, which follows
        // the Datarate label; each row ends its own line, so no newline follows the block.
        if (sf_tested[1] != 0)
        {
            RTB.AppendText("\t\t\t\t\tSF8BW125");
            RTB.AppendText("\t( @POW=" + sf_pow[1].ToString("F1") + " dBm )\n");
        }
        if (sf_tested[2] != 0)
        {
            RTB.AppendText("\t\t\t\t\tSF9BW125");
            RTB.AppendText("\t( @POW=" + sf_pow[2].ToString("F1") + " dBm )\n");
        }
        if (sf_tested[3] != 0)
        {
            RTB.AppendText("\t\t\t\t\tSF10BW125");
            RTB.AppendText("\t( @POW=" + sf_pow[3].ToString("F1") + " dBm )\n");
        }
        if (sf_tested[4] != 0)
        {
            RTB.AppendText("\t\t\t\t\tSF11BW125");
            RTB.AppendText("\t( @POW=" + sf_pow[4].ToString("F1") + " dBm )\n");
        }
        if (sf_tested[5] != 0)
        {
            RTB.AppendText("\t\t\t\t\tSF12BW125");
            RTB.AppendText("\t( @POW=" + sf_pow[5].ToString("F1") + " dBm )\n");
        }
        RTB.AppendText("\t\tPathloss\t:\t" + pathloss + "\tdB\n");
        RTB.AppendText("\n");

        RTB.AppendText("\t[TEST PARAMETERS]\n");
        RTB.AppendText("\t\tTarget PER\t:\t" + target_per.ToString("F1") + "\n");
        RTB.AppendText("\t\t# Packets\t:\t" + num_pkt.ToString() + "\n");
        // Default formatting drops trailing zeros here, so a packet size of 20.0 prints as 20.
        RTB.AppendText("\t\tPacket Size\t:\t" + size_pkt.ToString() + "\n\n");
        RTB.AppendText("\t[TEST RESULT]\n");
        RTB.AppendText("\t\tThe Immunity against interferer was measured successfully.\n\t\tRefer to the following result and figure(s).\n\n");
    }//////////////////////////////////////




    /// <summary>
    /// Bubble-sorts rows in ascending order of the numeric value in column 0 and moves column 1
    /// with it. Only RowCount - 1 rows take part, so the grid's last row is left out, and columns
    /// beyond the second are not moved. Swapped cells are written back as strings made from the
    /// parsed doubles, so text such as 1.50 becomes 1.5.
    /// </summary>
    internal static void sort_dgrid(DataGridView DGRID)
    {
        int num_rows = 0, i, j;
        double x0 = 0.0, x1 = 0.0;
        double y0 = 0.0, y1 = 0.0;

        if (DGRID.RowCount > 0)
        {
            num_rows = DGRID.RowCount - 1;

            // Pass i pushes the largest remaining x to position num_rows - i - 1; with 4 rows
            // taking part, the passes compare pairs 0-1, 1-2 and 2-3, then 0-1 and 1-2, then 0-1.
            for (i = 0; i < num_rows - 1; i++)
            {
                for (j = 0; j < num_rows - i - 1; j++)
                {
                    // If a cell is empty or not numeric, that pair is skipped and left in place.
                    try
                    {
                        x0 = System.Convert.ToDouble(DGRID.Rows[j].Cells[0].Value.ToString());
                        y0 = System.Convert.ToDouble(DGRID.Rows[j].Cells[1].Value.ToString());
                    }
                    catch
                    {
                        continue;
                    }
                    try
                    {
                        x1 = System.Convert.ToDouble(DGRID.Rows[j + 1].Cells[0].Value.ToString());
                        y1 = System.Convert.ToDouble(DGRID.Rows[j + 1].Cells[1].Value.ToString());
                    }
                    catch
                    {
                        continue;
                    }

                    // The strict comparison leaves rows with equal x in their existing order.
                    if (x0 > x1)
                    {
                        DGRID.Rows[j].Cells[0].Value = x1.ToString();
                        DGRID.Rows[j].Cells[1].Value = y1.ToString();
                        DGRID.Rows[j + 1].Cells[0].Value = x0.ToString();
                        DGRID.Rows[j + 1].Cells[1].Value = y0.ToString();
                    }

                }/////j
            }
        }
    }


    /// <summary>
    /// Returns the visible line range packed into a Point: X is the zero-based line at the top-left
    /// corner of the client area, and Y is the line at its bottom-right corner.
    /// </summary>
    internal static System.Drawing.Point get_first_last_line_nums(RichTextBox myRTB)
    {
        System.Drawing.Point pos = new System.Drawing.Point(0, 0);
        System.Drawing.Point _last_point = pos, _first_point;

        int _last_index, _first_index, _last_line, _first_line;

        // Get the location of the first character
        _first_point = pos;
        _first_index = myRTB.GetCharIndexFromPosition(_first_point);
        _first_line = myRTB.GetLineFromCharIndex(_first_index);


        // Get the location of the last character
        _last_point.X = myRTB.ClientRectangle.Width;
        _last_point.Y = myRTB.ClientRectangle.Height;
        // GetCharIndexFromPosition maps the bottom-right corner to the nearest character, which
        // gives the last line on screen.
        _last_index = myRTB.GetCharIndexFromPosition(_last_point);
        _last_line = myRTB.GetLineFromCharIndex(_last_index);

        // The same Point is reused to carry the two line numbers back instead of a screen
        // position.
        _last_point.X = _first_line;
        _last_point.Y = _last_line;

        return _last_point;
    }/////////////


    /// <summary>
    /// myNUM holds a one-based line number. If it points past the last visible line, it is pulled
    /// back to that line, and myTXT then shows the text of the selected line.
    /// </summary>
    internal static void ctrl_cmd_indexing_showing(RichTextBox myRTB, NumericUpDown myNUM, TextBox myTXT)
    {

        int cmd_line, first_line_num;
        int ctrl_and_cmd_line_offset = 1;
        string[] line_str = null;
        Point my_point;


        // Nothing changes for an empty box.
        if (myRTB.Text.Length > 0)
        {
            line_str = myRTB.Lines;
            my_point = get_first_last_line_nums(myRTB);

            first_line_num = my_point.X;
            cmd_line = my_point.Y;

            // With the last visible line at index 20 and myNUM at 30, 20 < 29 holds, so myNUM
            // becomes 21 and Lines[20] is shown; a value within the view is kept.
            if (System.Convert.ToDecimal(cmd_line) < (myNUM.Value - System.Convert.ToDecimal(ctrl_and_cmd_line_offset)))
            {
                myNUM.Value = System.Convert.ToDecimal(cmd_line) + System.Convert.ToDecimal(ctrl_and_cmd_line_offset);
            }
            myTXT.Text = line_str[System.Convert.ToInt32(myNUM.Value) - 1];
        }

    }/////////////////////////

    /// <summary>
    /// Computes _X to the power _Y by squaring, using the magnitude of _Y and taking the reciprocal
    /// for negative exponents; _Y of 0 gives 1.
    /// </summary>
    internal static double int_pow(double _X, int _Y)
    {
        double result;
        uint exp;
        if (_Y >= 0)
        {
            exp = System.Convert.ToUInt32(_Y);
        }
        else
        {
            exp = System.Convert.ToUInt32(-_Y);
        }

        result = 1;
        // Each set bit of exp multiplies in the current square; for _X = 3 and _Y = 5 (binary
        // 101), result takes 3 and then 81, giving 243.
        while (exp != 0)
        {
            if ((exp & 1) != 0)
            {
                result = result * _X;
            }
            _X = (_X * _X);
            exp = exp >> 1;
        }

        if (_Y < 0)
        {
            return 1 / result;
        }
        else
        {
            return result;
        }
    }/////////




}/////////////
