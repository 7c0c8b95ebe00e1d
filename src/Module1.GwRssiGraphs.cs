/*
 * Draws two RSSI charts, one of channel mean and one of channel error, onto a panel's Graphics,
 * along with the marker and legend helpers they share. Each chart draws a grid and, if asked, a
 * legend in its top-left corner. It then plots one polyline per checked frequency (up to 3) and
 * spreading factor (6): color comes from the SF index and marker shape from the frequency index.
 * Last, it covers the strip below the plot and writes the axis labels. The legend helpers use the
 * same color and marker mapping, and the pointer overloads copy native flag memory into arrays
 * before delegating. Callers must pass RSSI_TEST_RESULT with at least 3×6×131 points and sf_check
 * with 6 flags; freq_check needs 3 flags, or 4 when a legend is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Plots RSSI_Mean against point index for every valid point of each checked frequency/SF
    /// series. Index 0..130 spans the plot's width, and the y axis runs from 0 dBm at the top down
    /// to -120 dBm at the bottom. Consecutive drawable points are joined by line segments, so each
    /// series is a polyline with a marker at every point.
    /// </summary>
    internal static void draw_rssi_ch_mean_result(Panel PN, Graphics g, ref RssiTestPoint[][][] RSSI_TEST_RESULT, ref bool[] sf_check, ref bool[] freq_check, [MarshalAs(UnmanagedType.U1)] bool show_legend, string title_str)
    {
        Pen mypen = null;
        Brush brush1 = null;
        int i = 0;
        string @string = null;
        string str = null;
        float num16;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        // Margins in pixels, in order: left, top, right, bottom. The plot rectangle sits inside
        // them and every later coordinate is measured from its corners.
        float num23 = 30f;
        float num22 = 30f;
        float num15 = 25f;
        float num17 = 30f;
        float num14 = 13f;
        float num13 = 6f;
        i = 0;
        // num3/num4 are the plot's top-left corner and num5/num6 its bottom-right. num7 and num20
        // are the width of one of 13 columns and the height of one of 6 rows.
        float num = (float) (PN.Size.Width - num23 - num15);
        float num2 = (float) (PN.Size.Height - num22 - num17);
        float num3 = num23;
        float num4 = num22;
        float num5 = (float) (PN.Size.Width - num15);
        float num6 = (float) (PN.Size.Height - num17);
        float num7 = (float) ((num5 - num3) / num14);
        float num20 = (float) ((num6 - num4) / num13);
        // Each column holds 10 point steps and each row 20 dB. So num11 is pixels per point index
        // and num19 pixels per dB.
        float num12 = 10f;
        float num18 = 20f;
        float num11 = (float) (num7 / num12);
        float num19 = (float) (num20 / num18);
        @string = "SIGNAL LEVEL (dBm)";
        str = "RSSI Ch. Mean (dBm)";
        g.DrawString("RSSI CH MEAN", new Font("Calibri", 8f, FontStyle.Bold), Brushes.Black, (float) 21f, (float) 3f);
        g.DrawRectangle(Pens.LightGray, num3, num4, num, num2);
        // The loop reaches i = 13 but draws only columns 0..12; the right edge comes from the
        // border rectangle already drawn.
        for (i = 0; (float) i < (num14 + 1.0); i++)
        {
            if ((float) i < num14)
            {
                g.DrawLine(Pens.LightGray, (float) (num3 + (i * num7)), num4, (float) (num3 + (i * num7)), num6);
            }
        }
        // Draws 7 horizontal lines, from the top edge (0 dBm) down to the bottom edge (-120 dBm).
        for (i = 0; (float) i < (num13 + 1.0); i++)
        {
            g.DrawLine(Pens.LightGray, num3, (float) (num4 + (i * num20)), num5, (float) (num4 + (i * num20)));
        }
        // The legend is drawn before the data, so series lines and markers can overdraw it.
        if (show_legend)
        {
            draw_gw_gen_legend_box_s(g, (int) (num3 + 10.0), (int) (num4 + 10.0), ref sf_check, ref freq_check);
        }
        int num24 = 0;
        int num25 = 0;
        int num26 = 0;
        int num27 = 0;
        float num28 = 0f;
        float num29 = 1000f;
        float num30 = 0f;
        float num31 = 0f;
        float prv_x = 10000f;
        float prv_y = 10000f;
        int index = 0;
        int num34 = 0;
        // Frequency index 0..2 selects the marker shape and SF index 0..5 selects the color;
        // unchecked entries are skipped completely.
        for (num24 = 0; num24 < 3; num24++)
        {
            if (freq_check[num24])
            {
                for (num25 = 0; num25 < 6; num25++)
                {
                    if (sf_check[num25])
                    {
                        // SF index maps to a fixed color; the legend helpers use the same mapping,
                        // so the two must be changed together.
                        switch (num25)
                        {
                            case 0:
                                mypen = Pens.YellowGreen;
                                brush1 = Brushes.YellowGreen;
                                break;

                            case 1:
                                mypen = Pens.Violet;
                                brush1 = Brushes.Violet;
                                break;

                            case 2:
                                mypen = Pens.DarkGreen;
                                brush1 = Brushes.DarkGreen;
                                break;

                            case 3:
                                mypen = Pens.SkyBlue;
                                brush1 = Brushes.SkyBlue;
                                break;

                            case 4:
                                mypen = Pens.DarkRed;
                                brush1 = Brushes.DarkRed;
                                break;

                            case 5:
                                mypen = Pens.DarkBlue;
                                brush1 = Brushes.DarkBlue;
                                break;
                        }
                        // 1000 is the "no previous point" sentinel; resetting it here keeps one
                        // series' last point from joining the next series' first point.
                        prv_x = 1000f;
                        prv_y = 1000f;
                        // 0x83 = 131 points per series, so index 130 lands exactly on the right
                        // edge (13 columns × 10 steps).
                        for (num26 = 0; num26 < 0x83; num26++)
                        {
                            // Points not flagged valid are skipped without clearing the previous
                            // point, so the line bridges straight across them.
                            if (RSSI_TEST_RESULT[num24][num25][num26].is_Valid == 1.0)
                            {
                                num28 = RSSI_TEST_RESULT[num24][num25][num26].frequency;
                                num29 = RSSI_TEST_RESULT[num24][num25][num26].RSSI_Mean;
                                num30 = RSSI_TEST_RESULT[num24][num25][num26].RSSI_Target;
                                num31 = RSSI_TEST_RESULT[num24][num25][num26].RSSI_Error;
                                // A mean of 1000 or more marks an unusable reading; the else
                                // branch clears the previous point so the polyline breaks there.
                                if (num29 < 1000.0)
                                {
                                    // Example: with a 445-px-wide panel, num7 = 30 and num11 = 3,
                                    // so index 50 gives x = 30 + 150 = 180, the column-5 grid line
                                    // labelled -90.
                                    num16 = (float) (num3 + (num26 * num11));
                                    // Negative dBm moves the point down from the top edge.
                                    // Example: with a 210-px-high panel, num19 = 1.25, so -60 dBm
                                    // gives y = 30 + 75 = 105, the third row line, labelled -60.
                                    float num10 = (float) (num4 - (num29 * num19));
                                    // Marker shape: circle for frequency 0, square for 1, cross
                                    // for 2, each 4 px across at the truncated integer position.
                                    if (num24 == 0)
                                    {
                                        try
                                        {
                                            draw_circ_dot(g, mypen, (int) num16, (int) num10, 4);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    if (num24 == 1)
                                    {
                                        try
                                        {
                                            draw_rect_dot(g, mypen, (int) num16, (int) num10, 4);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    if (num24 == 2)
                                    {
                                        try
                                        {
                                            draw_cros_dot(g, mypen, (int) num16, (int) num10, 4);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    // A segment needs an earlier drawable point in the same
                                    // series, which the sentinel check enforces after a reset or a
                                    // gap.
                                    if ((num26 > 0) && (prv_x != 1000.0))
                                    {
                                        try
                                        {
                                            g.DrawLine(mypen, prv_x, prv_y, num16, num10);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    prv_x = num16;
                                    prv_y = num10;
                                }
                                else
                                {
                                    prv_x = 1000f;
                                    prv_y = 1000f;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Filled after plotting so that markers and lines below the plot bottom are covered, which
        // leaves a clean band for the x-axis labels.
        brush1 = Brushes.Ivory;
        g.FillRectangle(brush1, (float) 1f, (float) num6, (float) PN.Width, (float) ((PN.Height - num6) - 1.0));
        // Centres the axis title roughly; Length / 2 is integer division, so an 18-character title
        // shifts 9 px left of the plot's half-width.
        g.DrawString(@string, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (((num5 - num3) / 2.0) - (@string.Length / 2)), (float) (num6 + 14f));
        g.DrawString(title_str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, (float) (num3 + 150f), (float) 3f);
        // X labels run from -140 to -10 in steps of 10, one per grid line. Each is shifted 7 px
        // left so it sits roughly centred under its line.
        for (i = 0; (float) i < (num14 + 1.0); i++)
        {
            int num35;
            if (i >= 0)
            {
                num35 = -7;
            }
            else
            {
                num35 = -10;
            }
            g.DrawString(((float) (-140.0 + (i * num12))).ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 + (i * num7) + num35), (float) (num6 + 2f));
        }
        // Y labels are 0, -20 … -120, one per row line and raised 7 px to centre on it. The left
        // offset is 6 px per character plus 1 (len 4 → 25, 3 → 19, 1 → 7), so the text ends just
        // left of the plot.
        for (i = 0; (float) i < (num13 + 1.0); i++)
        {
            if (((float) (-((float) i) * num18)).ToString("F0").Length == 4)
            {
                g.DrawString(((float) (-((float) i) * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 25f), (float) ((num4 - 7.0) + (i * num20)));
                continue;
            }
            if (((float) (-((float) i) * num18)).ToString("F0").Length == 3)
            {
                g.DrawString(((float) (-((float) i) * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 19f), (float) ((num4 - 7.0) + (i * num20)));
                continue;
            }
            if (((float) (-((float) i) * num18)).ToString("F0").Length == 2)
            {
                g.DrawString(((float) (-((float) i) * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 13f), (float) ((num4 - 7.0) + (i * num20)));
                continue;
            }
            if (((float) (-((float) i) * num18)).ToString("F0").Length == 1)
            {
                g.DrawString(((float) (-((float) i) * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 7f), (float) ((num4 - 7.0) + (i * num20)));
            }
        }
    }

    /// <summary>
    /// Same layout and series loop as the mean chart, but it plots RSSI_Error on a ±20 dB axis
    /// centred on the plot's middle line. Positive errors appear above the middle and negative ones
    /// below it.
    /// </summary>
    internal static void draw_rssi_ch_err_result(Panel PN, Graphics g, ref RssiTestPoint[][][] RSSI_TEST_RESULT, ref bool[] sf_check, ref bool[] freq_check, [MarshalAs(UnmanagedType.U1)] bool show_legend, string title_str)
    {
        Pen mypen = null;
        Brush brush1 = null;
        int i = 0;
        string @string = null;
        string str = null;
        float num16;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        float num23 = 30f;
        float num22 = 30f;
        float num15 = 25f;
        float num17 = 30f;
        float num14 = 13f;
        // 8 rows of 5 dB each give the 40 dB span from +20 at the top to -20 at the bottom.
        float num13 = 8f;
        i = 0;
        float num = (float) (PN.Size.Width - num23 - num15);
        float num2 = (float) (PN.Size.Height - num22 - num17);
        float num3 = num23;
        float num4 = num22;
        float num5 = (float) (PN.Size.Width - num15);
        float num6 = (float) (PN.Size.Height - num17);
        float num7 = (float) ((num5 - num3) / num14);
        float num20 = (float) ((num6 - num4) / num13);
        float num12 = 10f;
        float num18 = 5f;
        float num11 = (float) (num7 / num12);
        float num19 = (float) (num20 / num18);
        @string = "SIGNAL LEVEL (dBm)";
        str = "RSSI Ch. Error (dB)";
        g.DrawString("RSSI CH ERROR", new Font("Calibri", 8f, FontStyle.Bold), Brushes.Black, (float) 21f, (float) 3f);
        g.DrawRectangle(Pens.LightGray, num3, num4, num, num2);
        for (i = 0; (float) i < (num14 + 1.0); i++)
        {
            if ((float) i < num14)
            {
                g.DrawLine(Pens.LightGray, (float) (num3 + (i * num7)), num4, (float) (num3 + (i * num7)), num6);
            }
        }
        for (i = 0; (float) i < (num13 + 1.0); i++)
        {
            g.DrawLine(Pens.LightGray, num3, (float) (num4 + (i * num20)), num5, (float) (num4 + (i * num20)));
        }
        if (show_legend)
        {
            draw_gw_gen_legend_box_s(g, (int) (num3 + 10.0), (int) (num4 + 10.0), ref sf_check, ref freq_check);
        }
        int num24 = 0;
        int num25 = 0;
        int num26 = 0;
        int num27 = 0;
        float num28 = 1000f;
        // The previous point is kept in integers here, so each segment starts from truncated
        // coordinates while its end uses the exact float position.
        int prv_y = 1000;
        int prv_x = 0x3e8;
        float num30 = 1000f;
        // Value of the top row label; each row below subtracts num18 (5 dB).
        float num21 = 20f;
        for (num24 = 0; num24 < 3; num24++)
        {
            if (freq_check[num24])
            {
                for (num25 = 0; num25 < 6; num25++)
                {
                    if (sf_check[num25])
                    {
                        switch (num25)
                        {
                            case 0:
                                mypen = Pens.YellowGreen;
                                brush1 = Brushes.YellowGreen;
                                break;

                            case 1:
                                mypen = Pens.Violet;
                                brush1 = Brushes.Violet;
                                break;

                            case 2:
                                mypen = Pens.DarkGreen;
                                brush1 = Brushes.DarkGreen;
                                break;

                            case 3:
                                mypen = Pens.SkyBlue;
                                brush1 = Brushes.SkyBlue;
                                break;

                            case 4:
                                mypen = Pens.DarkRed;
                                brush1 = Brushes.DarkRed;
                                break;

                            case 5:
                                mypen = Pens.DarkBlue;
                                brush1 = Brushes.DarkBlue;
                                break;
                        }
                        // Resets to the 1000 sentinel for each series so its first point starts a
                        // new polyline.
                        prv_x = 0x3e8;
                        prv_y = 0x3e8;
                        for (num26 = 0; num26 < 0x83; num26++)
                        {
                            // Invalid points are skipped without breaking the line; an error of
                            // 1000 or more breaks it through the else branch.
                            if (RSSI_TEST_RESULT[num24][num25][num26].is_Valid == 1.0)
                            {
                                num28 = RSSI_TEST_RESULT[num24][num25][num26].RSSI_Error;
                                if (num28 < 1000.0)
                                {
                                    num16 = (float) (num3 + (num26 * num11));
                                    // Zero error sits at the vertical middle. Example: at 210 px
                                    // height, num20 = 18.75 and num19 = 3.75, so +5 dB gives y =
                                    // 105 - 18.75 = 86.25, the row-3 line labelled 5.
                                    float num10 = (float) (((num6 + num4) / 2.0) - (num28 * num19));
                                    if ((num24 == 0) && (num28 < 1000.0))
                                    {
                                        try
                                        {
                                            draw_circ_dot(g, mypen, (int) num16, (int) num10, 4);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    if ((num24 == 1) && (num28 < 1000.0))
                                    {
                                        try
                                        {
                                            draw_rect_dot(g, mypen, (int) num16, (int) num10, 4);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    if ((num24 == 2) && (num28 < 1000.0))
                                    {
                                        try
                                        {
                                            draw_cros_dot(g, mypen, (int) num16, (int) num10, 4);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    if ((num26 > 0) && (prv_x != 0x3e8))
                                    {
                                        try
                                        {
                                            g.DrawLine(mypen, (float) prv_x, (float) prv_y, num16, num10);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    prv_x = (int) num16;
                                    prv_y = (int) num10;
                                    num30 = num28;
                                }
                                else
                                {
                                    prv_x = 0x3e8;
                                    prv_y = 0x3e8;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Covers whatever was plotted below the bottom edge before the axis labels are written, as
        // in the mean chart.
        brush1 = Brushes.Ivory;
        g.FillRectangle(brush1, (float) 1f, (float) num6, (float) PN.Width, (float) ((PN.Height - num6) - 1.0));
        g.DrawString(@string, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (((num5 - num3) / 2.0) - (@string.Length / 2)), (float) (num6 + 14f));
        g.DrawString(title_str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, (float) (num3 + 150f), (float) 3f);
        for (i = 0; (float) i < (num14 + 1.0); i++)
        {
            int num31;
            if (i >= 0)
            {
                num31 = -7;
            }
            else
            {
                num31 = -10;
            }
            g.DrawString(((float) (-140.0 + (i * num12))).ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 + (i * num7) + num31), (float) (num6 + 2f));
        }
        // Labels 20, 15 … -20; the same width-based offsets right-align them, for example "20"
        // (len 2) at 13 px and "-10" (len 3) at 19 px left of the plot.
        for (i = 0; (float) i < (num13 + 1.0); i++)
        {
            if ((num21 - (i * num18)).ToString("F0").Length == 4)
            {
                g.DrawString((num21 - (i * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 25f), (float) ((num4 - 7.0) + (i * num20)));
                continue;
            }
            if ((num21 - (i * num18)).ToString("F0").Length == 3)
            {
                g.DrawString((num21 - (i * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 19f), (float) ((num4 - 7.0) + (i * num20)));
                continue;
            }
            if ((num21 - (i * num18)).ToString("F0").Length == 2)
            {
                g.DrawString((num21 - (i * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 13f), (float) ((num4 - 7.0) + (i * num20)));
                continue;
            }
            if ((num21 - (i * num18)).ToString("F0").Length == 1)
            {
                g.DrawString((num21 - (i * num18)).ToString("F0"), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (float) (num3 - 7f), (float) ((num4 - 7.0) + (i * num20)));
            }
        }
    }
    
    /// <summary>
    /// Outline circle whose size×size bounding box is centred on (x, y); size / 2 is integer
    /// division, so an odd size puts the centre half a pixel off.
    /// </summary>
    internal static void draw_circ_dot(Graphics g, Pen mypen, int x, int y, int size)
    {
        g.DrawEllipse(mypen, x - (size / 2), y - (size / 2), size, size);
    }

    /// <summary>
    /// Outline square of size×size, centred the same way as the circle dot.
    /// </summary>
    internal static void draw_rect_dot(Graphics g, Pen mypen, int x, int y, int size)
    {
        g.DrawRectangle(mypen, x - (size / 2), y - (size / 2), size, size);
    }

    /// <summary>
    /// Draws an X from two diagonals, each reaching size / 2 pixels from (x, y) in both directions.
    /// </summary>
    internal static void draw_cros_dot(Graphics g, Pen mypen, int x, int y, int size)
    {
        g.DrawLine(mypen, x - (size / 2), y - (size / 2), x + (size / 2), y + (size / 2));
        g.DrawLine(mypen, x - (size / 2), y + (size / 2), x + (size / 2), y - (size / 2));
    }

    /// <summary>
    /// Draws a legend box anchored up and left of (x_stop, y_stop): one row per checked SF,
    /// repeated for each checked frequency group, with a 5 px gap between groups. Each row shows a
    /// 20 px sample line with a marker at each end and a label such as "F1_SF7".
    /// </summary>
    internal static void draw_gw_gen_legend_box(Graphics g, int x_stop, int y_stop, ref bool[] sf_check, ref bool[] freq_check)
    {
        Pen mypen = null;
        int num2 = 0;
        int num3 = 0;
        int num4 = 0;
        int num5 = 0;
        int num6 = 0;
        int x = 0;
        int num10 = 0;
        int num11 = 0;
        int num12 = 0;
        int num13 = 0;
        int num14 = 0;
        Brush brush1 = null;
        // Layout constants: box width 90, row height 14, sample-line length 20 and a group gap of
        // 5.
        int num15 = 90;
        int num16 = 0;
        int num17 = 14;
        int num18 = 20;
        int num19 = 0;
        int num20 = 5;
        // num19 counts the checked frequency groups among 4 flags; num16 is the height of one
        // group, 14 px per checked SF.
        for (num5 = 0; num5 < 4; num5++)
        {
            if (freq_check[num5])
            {
                num19++;
            }
        }
        for (num4 = 0; num4 < 6; num4++)
        {
            if (sf_check[num4])
            {
                num16 += num17;
            }
        }
        if (num16 > 0)
        {
            num16 = num16;
        }
        else
        {
            num16 = 0;
        }
        // With no SF checked, nothing is drawn at all.
        if ((num16 > 0) && (num15 > 0))
        {
            // Example: 2 SFs and 1 frequency checked give num16 = 28, so the box is 90 × 28 at
            // (x_stop - 100, y_stop - 38).
            num6 = (x_stop - num15) - 10;
            x = (y_stop - num16) - 10;
            g.FillRectangle(Brushes.White, (float) num6, (float) x, (float) num15, (float) ((num16 * num19) + (num20 * (num19 - 1))));
            g.DrawRectangle(Pens.LightGray, (float) num6, (float) x, (float) num15, (float) ((num16 * num19) + (num20 * (num19 - 1))));
            num3 = 0;
            num2 = 0;
            num5 = 0;
            // From here on num20 is the accumulated gap offset: 0 for the first drawn group, then
            // 5 more after each one. num3 counts drawn rows across all groups and is never reset.
            num20 = 0;
            for (num5 = 0; num5 < 4; num5++)
            {
                if (freq_check[num5])
                {
                    num2 = 0;
                    for (; num2 < 6; num2++)
                    {
                        switch (num2)
                        {
                            case 0:
                                mypen = Pens.YellowGreen;
                                brush1 = Brushes.YellowGreen;
                                break;
                            case 1:
                                mypen = Pens.Violet;
                                brush1 = Brushes.Violet;
                                break;

                            case 2:
                                mypen = Pens.DarkGreen;
                                brush1 = Brushes.DarkGreen;
                                break;

                            case 3:
                                mypen = Pens.SkyBlue;
                                brush1 = Brushes.SkyBlue;
                                break;
                            case 4:
                                mypen = Pens.DarkRed;
                                brush1 = Brushes.DarkRed;
                                break;
                            case 5:
                                mypen = Pens.DarkBlue;
                                brush1 = Brushes.DarkBlue;
                                break;
                        }
                        // The sample line runs from 50 to 70 px right of the box's left edge. Its
                        // y is the centre of row num3 plus the group gap.
                        num10 = (num6 + (num15 / 2)) + 5;
                        num12 = (x + (num17 / 2)) + (num17 * num3) + num20;
                        num11 = ((num6 + (num15 / 2)) + num18) + 5;
                        num13 = (x + (num17 / 2)) + (num17 * num3) + num20;
                        // Only frequency groups 0..2 have a marker style and a label prefix, so
                        // only they draw rows. SF index 0..5 is shown as SF7..SF12.
                        if ((num5 == 0) && sf_check[num2])
                        {
                            g.DrawLine(mypen, num10, num12, num11, num13);
                            draw_circ_dot(g, mypen, num10, num12, 4);
                            draw_circ_dot(g, mypen, num11, num13, 4);
                            String str;
                            str = "F1_SF" + (num2 + 7).ToString();
                            g.DrawString(str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, (float) (num6 + 5), (float) (((x + (num17 / 2)) + (num17 * num3)) - 5 + num20));
                            num3++;
                        }
                        if ((num5 == 1) && sf_check[num2])
                        {
                            g.DrawLine(mypen, num10, num12, num11, num13);
                            draw_rect_dot(g, mypen, num10, num12, 4);
                            draw_rect_dot(g, mypen, num11, num13, 4);
                            String str;
                            str = "F2_SF" + (num2 + 7).ToString();
                            g.DrawString(str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, (float) (num6 + 5), (float) (((x + (num17 / 2)) + (num17 * num3)) - 5 + num20));
                            num3++;
                        }
                        if ((num5 == 2) && sf_check[num2])
                        {
                            g.DrawLine(mypen, num10, num12, num11, num13);
                            draw_cros_dot(g, mypen, num10, num12, 4);
                            draw_cros_dot(g, mypen, num11, num13, 4);
                            String str;
                            str = "F3_SF" + (num2 + 7).ToString();
                            g.DrawString(str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, (float) (num6 + 5), (float) (((x + (num17 / 2)) + (num17 * num3)) - 5 + num20));
                            num3++;
                        }
                    }
                    num20 += 5;
                }
            }
        }
    }

    /// <summary>
    /// The legends for callers that keep the flags in native memory: 6 SF flags, 4 frequency
    /// flags.
    /// </summary>
    internal static unsafe void draw_gw_gen_legend_box(Graphics g, int x_stop, int y_stop, bool* sf_check, bool* freq_check)
    {
        bool[] sf = legend_flags(sf_check, 6), freq = legend_flags(freq_check, 4);
        draw_gw_gen_legend_box(g, x_stop, y_stop, ref sf, ref freq);
    }

    /// <summary>
    /// Pointer overload of the compact legend; it converts the flags the same way and then
    /// delegates.
    /// </summary>
    internal static unsafe void draw_gw_gen_legend_box_s(Graphics g, int l_x_start, int l_y_start, bool* sf_check, bool* freq_check)
    {
        bool[] sf = legend_flags(sf_check, 6), freq = legend_flags(freq_check, 4);
        draw_gw_gen_legend_box_s(g, l_x_start, l_y_start, ref sf, ref freq);
    }

    /// <summary>
    /// Reads exactly n bools from native memory into a fresh managed array; nothing is written back
    /// through the pointer.
    /// </summary>
    static unsafe bool[] legend_flags(bool* flags, int n)
    {
        bool[] a = new bool[n];
        for (int i = 0; i < n; i++) a[i] = flags[i];
        return a;
    }

    /// <summary>
    /// Compact legend anchored at its top-left corner (l_x_start, l_y_start), as used inside the
    /// charts. Each checked frequency gets its own 60 px column of rows, 10 px per checked SF, with
    /// a 10 px sample line and a 6-pt label.
    /// </summary>
    internal static void draw_gw_gen_legend_box_s(Graphics g, int l_x_start, int l_y_start, ref bool[] sf_check, ref bool[] freq_check)
    {
        int num2 = 0;
        Pen mypen = null;
        int num4 = 0;
        int num5 = 0;
        int num6 = 0;
        int num7 = 0;
        int num8 = 0;
        int num9 = 0;
        int num10 = 0;
        int num11 = 0;
        int index = 0;
        int num13 = 0;
        Brush brush1 = null;
        // num2 is the column width, num8 the row height and num7 the box content height; index
        // counts checked frequency groups and so sets the number of columns.
        num2 = 60;
        num7 = 0;
        num8 = 10;
        index = 0;
        int num15 = 3;
        for (num11 = 0; num11 < 4; num11++)
        {
            if (freq_check[num11])
            {
                index++;
            }
        }
        for (num10 = 0; num10 < 6; num10++)
        {
            if (sf_check[num10])
            {
                num7 += num8;
            }
        }
        if (num7 > 0)
        {
            num7 = num7;
        }
        else
        {
            num7 = 0;
        }
        if ((num7 > 0) && (num2 > 0))
        {
            num4 = l_x_start;
            num5 = l_y_start;
            // Example: 2 frequencies and 3 SFs checked give a 120 × 35 box (content height 30 plus
            // 5 px padding).
            g.FillRectangle(Brushes.White, (float) num4, (float) num5, (float) (num2 * index), (float) (num7 + 5));
            g.DrawRectangle(Pens.LightGray, (float) num4, (float) num5, (float) (num2 * index), (float) (num7 + 5));
            num9 = 0;
            num6 = 0;
            num11 = 0;
            num13 = 0;
            // Padding of 7 px; it replaces the earlier value of 3 before any drawing uses it.
            num15 = 7;
            for (num11 = 0; num11 < 4; num11++)
            {
                // num9 counts rows within the current column and restarts at 0 for every
                // frequency, so each column's rows begin at the top.
                num9 = 0;
                if (freq_check[num11])
                {
                    num6 = 0;
                    while (num6 < 6)
                    {
                        switch (num6)
                        {
                            case 0:
                                mypen = Pens.YellowGreen;
                                brush1 = Brushes.YellowGreen;
                                break;

                            case 1:
                                mypen = Pens.Violet;
                                brush1 = Brushes.Violet;
                                break;

                            case 2:
                                mypen = Pens.DarkGreen;
                                brush1 = Brushes.DarkGreen;
                                break;

                            case 3:
                                mypen = Pens.SkyBlue;
                                brush1 = Brushes.SkyBlue;
                                break;

                            case 4:
                                mypen = Pens.DarkRed;
                                brush1 = Brushes.DarkRed;
                                break;

                            case 5:
                                mypen = Pens.DarkBlue;
                                brush1 = Brushes.DarkBlue;
                                break;
                        }
                        int num12;
                        if ((num11 == 0) && sf_check[num6])
                        {
                            // Sample line from 44 to 54 px right of the column's left edge, at row
                            // centre y = top + 7 + 10 × row. The label starts 6 px inside the
                            // column.
                            num12 = (((num4 + (num2 / 2)) + 5) + (num2 * num13)) + num15 + 2;
                            int num3 = (num5 + (num8 * num9)) + num15;
                            int num1 = ((((num4 + (num2 / 2)) + 5) + (num2 * num13)) + num8) + num15 + 2;
                            int y = (num5 + (num8 * num9)) + num15;
                            g.DrawLine(mypen, num12, num3, num1, y);
                            // Inline 4-px markers that match draw_circ_dot, draw_rect_dot and
                            // draw_cros_dot with size 4, so the legend looks like the plotted
                            // points.
                            g.DrawEllipse(mypen, num12 - 2, num3 - 2, 4f, 4f);
                            g.DrawEllipse(mypen, num1 - 2, y - 2, 4f, 4f);
                            String str;
                            str = "F1_SF" + (num6 + 7).ToString();
                            g.DrawString(str, new Font("consolas", 6f, FontStyle.Regular), Brushes.Black, (float) ((num12 - (num2 / 2)) - 8), (float) (num3 - 4));
                            num9++;
                        }
                        if ((num11 == 1) && sf_check[num6])
                        {
                            num12 = (((num4 + (num2 / 2)) + 5) + (num2 * num13)) + num15 + 2;
                            int num3 = (num5 + (num8 * num9)) + num15;
                            int num1 = ((((num4 + (num2 / 2)) + 5) + (num2 * num13)) + num8) + num15 + 2;
                            int y = (num5 + (num8 * num9)) + num15;
                            g.DrawLine(mypen, num12, num3, num1, y);
                            g.DrawRectangle(mypen, num12 - 2, num3 - 2, 4, 4);
                            g.DrawRectangle(mypen, num1 - 2, y - 2, 4, 4);
                            String str;
                            str = "F2_SF" + (num6 + 7).ToString();
                            g.DrawString(str, new Font("consolas", 6f, FontStyle.Regular), Brushes.Black, (float) ((num12 - (num2 / 2)) - 8), (float) (num3 - 4));
                            num9++;
                        }
                        if ((num11 == 2) && sf_check[num6])
                        {
                            num12 = (((num4 + (num2 / 2)) + 5) + (num2 * num13)) + num15 + 2;
                            int num3 = (num5 + (num8 * num9)) + num15;
                            int num1 = ((((num4 + (num2 / 2)) + 5) + (num2 * num13)) + num8) + num15 + 2;
                            int y = (num5 + (num8 * num9)) + num15;
                            g.DrawLine(mypen, num12, num3, num1, y);
                            g.DrawLine(mypen, num12 - 2, num3 - 2, num12 + 2, num3 + 2);
                            g.DrawLine(mypen, num12 - 2, num3 + 2, num12 + 2, num3 - 2);
                            g.DrawLine(mypen, num1 - 2, y - 2, num1 + 2, y + 2);
                            g.DrawLine(mypen, num1 - 2, y + 2, num1 + 2, y - 2);
                            String str;
                            str = "F3_SF" + (num6 + 7).ToString();
                            g.DrawString(str, new Font("consolas", 6f, FontStyle.Regular), Brushes.Black, (float) ((num12 - (num2 / 2)) - 8), (float) (num3 - 4));
                            num9++;
                        }
                        num6++;
                    }
                    // The column index advances only for checked frequencies, so unchecked ones
                    // leave no empty column.
                    num13++;
                }
            }
        }
    }
}
