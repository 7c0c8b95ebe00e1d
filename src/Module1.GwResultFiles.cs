/*
 * Writes gateway test results from raw float buffers into an INI object, captures panels as images
 * to a file or the clipboard, and fills rich text boxes with debug text and test summaries. Each
 * result kind has a cell writer that takes one frequency index and one SF index, reads the result
 * struct pointer as a flat float array and writes one entry per measurement point. A matching
 * wrapper walks the 3-by-6 grid of those indices. Each cell writer also rewrites the shared FREQ
 * and TEST_COND entries and calls saveINI, so the INI is saved after every cell. Two of the panel
 * helpers resize the panel for the capture and restore its size afterward.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using System.Drawing;

internal partial class Module1
{
    /// <summary>
    /// Writes one frequency/SF cell of CW results: the test conditions, the CW frequency/spec table
    /// taken from tested_cond, and three values per offset point. Each result point is three
    /// floats: tested flag, power and PER.
    /// </summary>
    internal static unsafe void save_gw_cw_inf_result_sfdata_tofile(myini.INI my_ini, int num_pkt, int plsize, int num_cw_fofs, a.se* tested_cond, float* freq, int freq_idx, int sf_idx, a.pm* RESULT)
    {

        int k, jj;

        // Number of frequency fields from the offset count, using integer division. For example,
        // num_cw_fofs = 41 gives (40 / 2) + 1 = 21, and num_cw_fofs = 1 gives 1.
        int num_freqfields = (num_cw_fofs - 1) / 2 + 1;

        // Both struct pointers are read as plain float sequences, so the struct layouts must be
        // contiguous floats in the order the offsets below assume.
        float* cond = (float*)tested_cond;
        float* result = (float*)RESULT;

        try
        {
            // Written before the index guard below, so freq[freq_idx] is read even when freq_idx
            // is 3 or more.
            my_ini.writeINI("FREQ", "FREQ" + freq_idx.ToString(), (*(freq + freq_idx)).ToString());
            my_ini.writeINI("TEST_COND", "NUM_PKT", num_pkt.ToString());
            my_ini.writeINI("TEST_COND", "PL_SIZE", plsize.ToString());
            my_ini.writeINI("TEST_COND", "NUM_FREQ_OFS", num_cw_fofs.ToString());
            my_ini.writeINI("CW_TEST_F_INFO", "NUM_FREQ", num_freqfields.ToString());
            for (k = 0; k < num_freqfields; k++)
            {
                // Reads float pairs (frequency, spec) starting at pair num_freqfields - 1. With 21
                // fields, k = 0 reads floats 40 and 41, and k = 20 reads floats 80 and 81.
                my_ini.writeINI("CW_TEST_F_INFO", "FREQ_" + k, (*(cond + (k + num_freqfields - 1) * 2)).ToString());
                my_ini.writeINI("CW_TEST_F_INFO", "SPEC_" + k, (*(cond + (k + num_freqfields - 1) * 2 + 1)).ToString());
            }
            // Guards the 3-by-6 result grid. The wrappers only pass 0..2 and 0..5, so this matters
            // only for direct callers.
            if (freq_idx < 3)
            {
                my_ini.writeINI("FREQ_INFO", "FREQ_" + freq_idx, (*(freq + freq_idx)).ToString());

                if (sf_idx < 6)
                {
                    for (jj = 0; jj < num_cw_fofs; jj++)
                    {
                        // Offset = freq_idx*738 + sf_idx*123 + 3*jj, with 41 points of 3 floats
                        // per SF and 6 SFs per frequency. For example, freq 1, SF 2, point 4 gives
                        // 738 + 246 + 12 = 996 for TESTED, then 997 for POW and 998 for PER. The
                        // values are formatted with 0, 1 and 2 decimals.
                        my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + jj.ToString(), "TESTED", (*(result + freq_idx * 6 * 41 * 3 + sf_idx * 41 * 3 + 3 * jj)).ToString("F0"));
                        my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + jj.ToString(), "POW", (*(result + freq_idx * 6 * 41 * 3 + sf_idx * 41 * 3 + 3 * jj + 1)).ToString("F1"));
                        my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + jj.ToString(), "PER", (*(result + freq_idx * 6 * 41 * 3 + sf_idx * 41 * 3 + 3 * jj + 2)).ToString("F2"));
                    }
                }
            }

        }
        catch (Exception e)
        {
        }
        // Runs even after a write throws, because the catch swallows the exception, so whatever
        // was written so far is saved.
        my_ini.saveINI();

    }
    /// <summary>
    /// Calls the cell writer for frequencies 0..2 and SFs 0..5, 18 calls in all. There is no
    /// saveINI here because each cell call already saves.
    /// </summary>
    internal static unsafe void save_gw_cw_inf_result_tofile(myini.INI my_ini, int num_pkt, int plsize, int num_cw_fofs, a.se* tested_cond, float* freq, a.pm* RESULT)
    {
        int i, k;
        try
        {
            for (i = 0; i < 3; i++)
            {
                for (k = 0; k < 6; k++)
                {
                    save_gw_cw_inf_result_sfdata_tofile(my_ini, num_pkt, plsize, num_cw_fofs, tested_cond, freq, i, k, RESULT);
                }
            }
        }
        catch (Exception e)
        {
        }


    }

    /// <summary>
    /// Writes one cell of RSSI results: 131 points of ten floats each, in the order TESTED, CH_MIN,
    /// CH_AVG, CH_MAX, CH_ERR, SIG_MIN, SIG_AVG, SIG_MAX, SIG_ERR, SNR.
    /// </summary>
    internal static unsafe void save_gw_rssi_result_sfdata_tofile(myini.INI my_ini, int num_pkt, float* freq, int freq_idx, int sf_idx, a.nh* RESULT)
    {
        int kk;

        // The result struct is treated as a flat float array of 3 × 6 × 131 × 10 values.
        float* result = (float*)RESULT;

        try
        {
            my_ini.writeINI("FREQ", "FREQ" + freq_idx.ToString(), (*(freq + freq_idx)).ToString());
            my_ini.writeINI("TEST_COND", "NUM_PKT", num_pkt.ToString());

            // Only the FREQ_INFO entry and the point data are guarded. The FREQ and TEST_COND
            // entries above are written for any index.
            if (freq_idx < 3 && sf_idx < 6)
            {
                my_ini.writeINI("FREQ_INFO", "FREQ_" + freq_idx, (*(freq + freq_idx)).ToString());

                for (kk = 0; kk < 131; kk++)
                {
                    // Offset = freq_idx*7860 + sf_idx*1310 + kk*10. For example, freq 2, SF 1,
                    // point 5 gives 15720 + 1310 + 50 = 17080 for TESTED, and SNR lands at 17089.
                    // Values are passed as doubles rather than preformatted strings, unlike the CW
                    // writer.
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "TESTED", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "CH_MIN", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 1)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "CH_AVG", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 2)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "CH_MAX", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 3)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "CH_ERR", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 4)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "SIG_MIN", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 5)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "SIG_AVG", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 6)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "SIG_MAX", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 7)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "SIG_ERR", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 8)));
                    my_ini.writeINI((freq_idx).ToString() + "_" + sf_idx.ToString() + "_" + kk.ToString(), "SNR", (double)(*(result + freq_idx * 131 * 10 * 6 + sf_idx * 131 * 10 + kk * 10 + 9)));
                }
            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();

    }
    /// <summary>
    /// Walks all 18 frequency/SF cells and then saves once more after the loop, on top of the save
    /// made by each cell.
    /// </summary>
    internal static unsafe void save_gw_rssi_result_tofile(myini.INI my_ini, int num_pkt, float* freq, a.nh* RESULT)
    {
        int ii, jj;
        try
        {
            for (ii = 0; ii < 3; ii++)
            {
                for (jj = 0; jj < 6; jj++)
                {
                    save_gw_rssi_result_sfdata_tofile(my_ini, num_pkt, freq, ii, jj, RESULT);
                }
            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();
    }
    /// <summary>
    /// Writes one cell of sensitivity results: 41 points of three floats (TESTED, SENS, POW). This
    /// uses the same 738-per-frequency and 123-per-SF strides as the CW layout.
    /// </summary>
    internal static unsafe void save_gw_sens_result_sfdata_tofile(myini.INI my_ini, int num_pkt, float* freq, int freq_idx, int sf_idx, a.pm* RESULT)
    {
        int ii;

        float* result = (float*)RESULT;

        try
        {
            my_ini.writeINI("FREQ", "FREQ" + freq_idx.ToString(), (*(freq + freq_idx)).ToString());
            my_ini.writeINI("TEST_COND", "NUM_PKT", num_pkt.ToString());
            if (freq_idx < 3 && sf_idx < 6)
            {

                // Unlike the CW and RSSI writers, no FREQ_INFO entry is written here.
                for (ii = 0; ii < 41; ii++)
                {
                    // For example, freq 0, SF 5, point 10 gives 0 + 615 + 30 = 645 for TESTED,
                    // then 646 for SENS and 647 for POW.
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "TESTED", (double)(*(result + freq_idx * 41 * 3 * 6 + sf_idx * 41 * 3 + ii * 3)));
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "SENS", (double)(*(result + freq_idx * 41 * 3 * 6 + sf_idx * 41 * 3 + ii * 3 + 1)));
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "POW", (double)(*(result + freq_idx * 41 * 3 * 6 + sf_idx * 41 * 3 + ii * 3 + 2)));
                }

            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();

    }
    /// <summary>
    /// Runs the sensitivity cell writer over the 3-by-6 grid, then saves again.
    /// </summary>
    internal static unsafe void save_gw_sens_result_tofile(myini.INI my_ini, int num_pkt, float* freq, a.pm* RESULT)
    {
        int ii, jj;
        try
        {
            for (ii = 0; ii < 3; ii++)
            {
                for (jj = 0; jj < 6; jj++)
                {
                    save_gw_sens_result_sfdata_tofile(my_ini, num_pkt, freq, ii, jj, RESULT);
                }
            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();

    }
    /// <summary>
    /// Writes one cell of PER results: 131 points of three floats (TESTED, PER, POW), so each SF
    /// spans 393 floats and each frequency spans 2358.
    /// </summary>
    internal static unsafe void save_gw_per_result_sfdata_tofile(myini.INI my_ini, int num_pkt, float* freq, int freq_idx, int sf_idx, a.ww* RESULT)
    {
        int ii;

        float* result = (float*)RESULT;

        try
        {
            my_ini.writeINI("FREQ", "FREQ" + freq_idx.ToString(), (*(freq + freq_idx)).ToString());
            my_ini.writeINI("TEST_COND", "NUM_PKT", num_pkt.ToString());
            if (freq_idx < 3 && sf_idx < 6)
            {

                for (ii = 0; ii < 131; ii++)
                {
                    // For example, freq 1, SF 0, point 100 gives 2358 + 0 + 300 = 2658 for TESTED,
                    // then 2659 for PER and 2660 for POW.
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "TESTED", (double)(*(result + freq_idx * 131 * 3 * 6 + sf_idx * 131 * 3 + ii * 3)));
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "PER", (double)(*(result + freq_idx * 131 * 3 * 6 + sf_idx * 131 * 3 + ii * 3 + 1)));
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "POW", (double)(*(result + freq_idx * 131 * 3 * 6 + sf_idx * 131 * 3 + ii * 3 + 2)));
                }

            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();

    }
    /// <summary>
    /// Runs the PER cell writer over the 3-by-6 grid, then saves again.
    /// </summary>
    internal static unsafe void save_gw_per_result_tofile(myini.INI my_ini, int num_pkt, float* freq, a.ww* RESULT)
    {
        int ii, jj;
        try
        {
            for (ii = 0; ii < 3; ii++)
            {
                for (jj = 0; jj < 6; jj++)
                {
                    save_gw_per_result_sfdata_tofile(my_ini, num_pkt, freq, ii, jj, RESULT);
                }
            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();

    }
    /// <summary>
    /// Writes one cell of frequency-offset results: 81 points of three floats (TESTED, PER, FOFS),
    /// so each SF spans 243 floats and each frequency spans 1458.
    /// </summary>
    internal static unsafe void save_gw_fofs_result_sfdata_tofile(myini.INI my_ini, int num_pkt, float* freq, int freq_idx, int sf_idx, a.rk* RESULT)
    {
        int ii;

        float* result = (float*)RESULT;

        try
        {
            my_ini.writeINI("FREQ", "FREQ" + freq_idx.ToString(), (*(freq + freq_idx)).ToString());
            my_ini.writeINI("TEST_COND", "NUM_PKT", num_pkt.ToString());
            if (freq_idx < 3 && sf_idx < 6)
            {

                for (ii = 0; ii < 81; ii++)
                {
                    // For example, freq 2, SF 3, point 40 gives 2916 + 729 + 120 = 3765 for
                    // TESTED, then 3766 for PER and 3767 for FOFS.
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "TESTED", (double)(*(result + freq_idx * 81 * 3 * 6 + sf_idx * 81 * 3 + ii * 3)));
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "PER", (double)(*(result + freq_idx * 81 * 3 * 6 + sf_idx * 81 * 3 + ii * 3 + 1)));
                    my_ini.writeINI(freq_idx.ToString() + "_" + sf_idx.ToString() + "_" + ii.ToString(), "FOFS", (double)(*(result + freq_idx * 81 * 3 * 6 + sf_idx * 81 * 3 + ii * 3 + 2)));
                }

            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();

    }
    /// <summary>
    /// Runs the frequency-offset cell writer over the 3-by-6 grid, then saves again.
    /// </summary>
    internal static unsafe void save_gw_fofs_result_tofile(myini.INI my_ini, int num_pkt, float* freq, a.rk* RESULT)
    {
        int ii, jj;
        try
        {
            for (ii = 0; ii < 3; ii++)
            {
                for (jj = 0; jj < 6; jj++)
                {
                    save_gw_fofs_result_sfdata_tofile(my_ini, num_pkt, freq, ii, jj, RESULT);
                }
            }
        }
        catch (Exception e)
        {
        }
        my_ini.saveINI();

    }

    /// <summary>
    /// Renders the panel's client area at its current size into a bitmap and saves it to fname.
    /// Failures are swallowed, and the call then waits through Module1.Sleep(100).
    /// </summary>
    internal static void save_pnimg_to_file(Panel PN, string fname)
    {
        Bitmap img = null;
        try
        {
            // The bitmap is one pixel wider and taller than the client area, and the draw
            // rectangle is the client rectangle.
            img = new Bitmap(PN.ClientSize.Width + 1, PN.ClientSize.Height + 1);
            Rectangle crect = PN.ClientRectangle;
            PN.DrawToBitmap(img, crect);
            img.Save(fname);
        }
        catch (Exception ex)
        {
        }
        Module1.Sleep(100);
    }
    /// <summary>
    /// Same capture as save_pnimg_to_file, but the panel is first resized to resize_x × resize_y so
    /// the image has that layout.
    /// </summary>
    internal static void save_pnimg_to_file2(Panel PN, string fname, int resize_x, int resize_y)
    {
        Bitmap img = null;
        int temp_x = PN.Size.Width;
        int temp_y = PN.Size.Height;
        // The resize happens outside the try, and the restore below runs after the catch, so the
        // panel gets its old size back even when drawing or saving fails.
        PN.Size = new Size(resize_x, resize_y);
        try
        {
            img = new Bitmap(PN.ClientSize.Width + 1, PN.ClientSize.Height + 1);
            Rectangle crect = PN.ClientRectangle;
            PN.DrawToBitmap(img, crect);
            img.Save(fname);
        }
        catch (Exception ex)
        {
        }
        PN.Size = new Size(temp_x, temp_y);
        // Invalidate repaints the panel at its restored size.
        PN.Invalidate();
        Module1.Sleep(100);
    }
    /// <summary>
    /// Resizes the panel, draws it into a bitmap of exactly resize_x × resize_y (no extra pixel,
    /// unlike the file savers), puts that bitmap on the clipboard, then restores the size. Each
    /// stage reports its own failure with a message box naming the panel's Text.
    /// </summary>
    internal static void copy_pnimg_to_clipbd(Panel PN, int resize_x, int resize_y)
    {
        Bitmap img = null;

        int temp_x = PN.Size.Width;
        int temp_y = PN.Size.Height;

        try
        {
            PN.Size = new Size(resize_x, resize_y);
            PN.Invalidate();

            // The bitmap size comes from the requested size, while the draw area is the panel's
            // client rectangle after the resize.
            img = new Bitmap(resize_x, resize_y);
            Rectangle crect = PN.ClientRectangle;
            PN.DrawToBitmap(img, crect);

            Module1.Sleep(100);
        }
        catch (Exception ex)
        {
            MessageBox.Show(String.Format("Fail to draw bitmap {0}", PN.Text));
        }

        try
        {
            // A separate try, so a clipboard failure gets its own message and the size is still
            // restored below.
            Clipboard.SetDataObject(img);
        }
        catch (Exception ex)
        {
            MessageBox.Show(String.Format("Fail to copy bitmap {0}", PN.Text));
        }

        // Runs whether or not either stage failed, putting back the size captured before the
        // resize.
        PN.Size = new Size(temp_x, temp_y);
        PN.Invalidate();

        Module1.Sleep(100);
    }
    /// <summary>
    /// Appends debugStr and scrolls to the caret only while the box is visible, so text sent while
    /// it is hidden is dropped.
    /// </summary>
    internal static void myDebugTracer(RichTextBox RTB, String debugStr)
    {
        if (RTB.Visible == true)
        {
            RTB.AppendText(debugStr);
            RTB.ScrollToCaret();
        }
    }
    /// <summary>
    /// Clears the box and writes a fixed-layout TX output power summary: purpose, the frequencies
    /// and data rates taken from flag arrays, pathloss, interval and the power sweep.
    /// </summary>
    unsafe internal static void write_gw_auto_summary_tx_out(RichTextBox RTB, float* Freq, int* freq_tested, int* sf_tested, double pathloss, double interval, double start_p, double step_p, int num_pow, int num_pkt)
    {
        RTB.Clear();

        RTB.AppendText("\t[TEST PURPOSE]\n");
        RTB.AppendText("\t\tTo measure accuracy of output power of DUT(gateway)" + "\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST CONDITION]" + "\n");
        RTB.AppendText("\t\tFrequency\t:\t");


        // Three flags pick which of the three frequencies are listed, each with 4 decimals. The
        // "/" separator goes before entries 2 and 3, so if the first frequency is not tested the
        // list starts with "/".
        if (*freq_tested != 0) RTB.AppendText(Freq[0].ToString("F4"));
        if (*(freq_tested + 1) != 0) RTB.AppendText("/" + Freq[1].ToString("F4"));
        if (*(freq_tested + 2) != 0) RTB.AppendText("/" + Freq[2].ToString("F4"));
        RTB.AppendText(" Mhz\n");

        RTB.AppendText("\t\tDatarate\t:\t");
        // sf_tested holds six flags; index 0..5 maps in order to the SF7..SF12 BW125 labels, with
        // the same leading-separator rule as the frequencies.
        if (*sf_tested != 0) RTB.AppendText("SF7BW125");
        if (*(sf_tested + 1) != 0) RTB.AppendText("/SF8BW125");
        if (*(sf_tested + 2) != 0) RTB.AppendText("/SF9BW125");
        if (*(sf_tested + 3) != 0) RTB.AppendText("/SF10BW125");
        if (*(sf_tested + 4) != 0) RTB.AppendText("/SF11BW125");
        if (*(sf_tested + 5) != 0) RTB.AppendText("/SF12BW125");
        RTB.AppendText("\n");

        RTB.AppendText("\t\tPathloss\t:\t" + pathloss + "\tdB\n");
        RTB.AppendText("\t\tTx Interval\t:\t" + interval + "\tsec\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST PARAMETERS]" + "\n");
        RTB.AppendText("\t\tPower start\t:\t" + start_p.ToString("F1") + "\tdBm\n");
        RTB.AppendText("\t\tPower step\t:\t" + step_p.ToString("F1") + "\tdB\n");
        RTB.AppendText("\t\t# Powers\t:\t" + num_pow.ToString("F1") + "\n");
        // The stop power is start_p + step_p × num_pow. For example, start -120, step 1 and 10
        // powers give -110.0 dBm.
        RTB.AppendText("\t\tPower Stop\t:\t" + (start_p + step_p * num_pow).ToString("F1") + "\tdBm\n");
        RTB.AppendText("\t\t# Packets\t:\t" + num_pkt.ToString("F1") + "\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST RESULT]" + "\n");
        RTB.AppendText("\t\tThe TX Output Power was measured." + "\n" + "\t\tRefer to the following result" + "\n");
        RTB.AppendText("\n");
    }

    /// <summary>
    /// Writes the frequency-offset summary with the same header, frequency and data rate layout.
    /// The parameter section is fixed text for the offset range and packet size instead of a power
    /// sweep.
    /// </summary>
    unsafe internal static void write_gw_auto_summary_fofs(RichTextBox RTB, float* Freq, int* freq_tested, int* sf_tested, double pathloss, double interval, double start_p, double step_p, int num_pow, int num_pkt)
    {
        RTB.Clear();

        RTB.AppendText("\t[TEST PURPOSE]\n");
        RTB.AppendText("\t\tTo measure the immunity of DUT(gateway) against frequency offset\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST CONDITION]" + "\n");
        RTB.AppendText("\t\tFrequency\t:\t");


        if (*freq_tested != 0) RTB.AppendText(Freq[0].ToString("F4"));
        if (*(freq_tested + 1) != 0) RTB.AppendText("/" + Freq[1].ToString("F4"));
        if (*(freq_tested + 2) != 0) RTB.AppendText("/" + Freq[2].ToString("F4"));
        RTB.AppendText(" Mhz\n");

        RTB.AppendText("\t\tDatarate\t:\t");
        if (*sf_tested != 0) RTB.AppendText("SF7BW125");
        if (*(sf_tested + 1) != 0) RTB.AppendText("/SF8BW125");
        if (*(sf_tested + 2) != 0) RTB.AppendText("/SF9BW125");
        if (*(sf_tested + 3) != 0) RTB.AppendText("/SF10BW125");
        if (*(sf_tested + 4) != 0) RTB.AppendText("/SF11BW125");
        if (*(sf_tested + 5) != 0) RTB.AppendText("/SF12BW125");
        RTB.AppendText("\n");

        RTB.AppendText("\t\tPathloss\t:\t" + pathloss + "\tdB\n");
        RTB.AppendText("\t\tTx Interval\t:\t" + interval + "\tsec\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST PARAMETERS]" + "\n");
        // Text is constant and does not come from any argument.
        RTB.AppendText("\t\tOffset Range\t:\t-40 ~ +40 ppm\n");


        RTB.AppendText("\t\t# Packets\t:\t" + num_pkt.ToString("F1") + "\n");
        RTB.AppendText("\t\tPackets Size\t:\t16\n");
        RTB.AppendText("\n");

        RTB.AppendText("\t[TEST RESULT]" + "\n");
        RTB.AppendText("\t\tThe immuinity against frequency offset was tested successfully." + "\n" + "\t\tRefer to the following result and figure(s)" + "\n");
        RTB.AppendText("\n");
    }
    /// <summary>
    /// Writes the sensitivity summary. Its layout matches the TX power summary, including the
    /// computed stop power, and only the purpose and result text differ.
    /// </summary>
    unsafe internal static void write_gw_auto_summary_sens(RichTextBox RTB, float* Freq, int* freq_tested, int* sf_tested, double pathloss, double interval, double start_p, double step_p, int num_pow, int num_pkt)
    {
        RTB.Clear();

        RTB.AppendText("\t[TEST PURPOSE]\n");
        RTB.AppendText("\t\tTo measure sensitivity of DUT(gateway)\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST CONDITION]" + "\n");
        RTB.AppendText("\t\tFrequency\t:\t");


        if (*freq_tested != 0) RTB.AppendText(Freq[0].ToString("F4"));
        if (*(freq_tested + 1) != 0) RTB.AppendText("/" + Freq[1].ToString("F4"));
        if (*(freq_tested + 2) != 0) RTB.AppendText("/" + Freq[2].ToString("F4"));
        RTB.AppendText(" Mhz\n");

        RTB.AppendText("\t\tDatarate\t:\t");
        if (*sf_tested != 0) RTB.AppendText("SF7BW125");
        if (*(sf_tested + 1) != 0) RTB.AppendText("/SF8BW125");
        if (*(sf_tested + 2) != 0) RTB.AppendText("/SF9BW125");
        if (*(sf_tested + 3) != 0) RTB.AppendText("/SF10BW125");
        if (*(sf_tested + 4) != 0) RTB.AppendText("/SF11BW125");
        if (*(sf_tested + 5) != 0) RTB.AppendText("/SF12BW125");
        RTB.AppendText("\n");

        RTB.AppendText("\t\tPathloss\t:\t" + pathloss + "\tdB\n");
        RTB.AppendText("\t\tTx Interval\t:\t" + interval + "\tsec\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST PARAMETERS]" + "\n");
        RTB.AppendText("\t\tPower start\t:\t" + start_p.ToString("F1") + "\tdBm\n");
        RTB.AppendText("\t\tPower step\t:\t" + step_p.ToString("F1") + "\tdB\n");
        RTB.AppendText("\t\t# Powers\t:\t" + num_pow.ToString("F1") + "\n");
        RTB.AppendText("\t\tPower Stop\t:\t" + (start_p + step_p * num_pow).ToString("F1") + "\tdBm\n");
        RTB.AppendText("\t\t# Packets\t:\t" + num_pkt.ToString("F1") + "\n");
        RTB.AppendText("\n");
        RTB.AppendText("\t[TEST RESULT]" + "\n");
        RTB.AppendText("\t\tSensitiviy was measured successfully." + "\n" + "\t\tRefer to the following result and figure(s)" + "\n");
        RTB.AppendText("\n");
    }


}
