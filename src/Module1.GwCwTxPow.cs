/*
 * Draws a CW interferer immunity chart and a matching legend box with GDI+, pads short link
 * message strings to fixed column widths, and writes power test results and test timing to INI
 * files. draw_cw_inf_result lays out a 32-column by 12-row grid sized from the panel. It can
 * overlay a mirrored step mask built from the duration and level arrays. It then plots one series
 * per enabled frequency and SF pair, reading a flat result buffer. The frequency index picks the
 * marker shape and the SF index picks the colour, and the legend box here uses the same mapping.
 * save_gw_txpow_result_tofile walks all 3 frequency by 6 SF slots, handing each slot to the
 * per-slot writer, which saves the INI after every slot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


internal partial class Module1
{
    /// <summary>
    /// Draws a white legend box whose bottom-right corner sits 10 px in from (x_stop, y_stop). Each
    /// enabled frequency and SF pair gets one row with its label, a 20 px line in the SF colour,
    /// and the frequency's marker at both ends of the line. The box height counts only the set
    /// flags among freq_check[0..3], so it grows 14 px per frequency, not per row. With
    /// freq_check[0] and [1] set, the box is 28 px tall and its top is at y_stop - 38.
    /// </summary>
    internal static unsafe void draw_gw_cw_inf_legend_box(
        Graphics g,
        int x_stop,
        int y_stop,
        bool* freq_check,
        bool* sf_check
    )
    {
        int num = 0;
        // Row pitch in pixels, also the height added per set frequency flag.
        int num2 = 14;
        if (freq_check[0])
        {
            num += num2;
        }
        if (freq_check[1])
        {
            num += num2;
        }
        if (freq_check[2])
        {
            num += num2;
        }
        if (freq_check[3])
        {
            num += num2;
        }
        int num3 = ((num <= 0) ? 0 : num);
        num = num3;
        // With no frequency flag set, nothing is drawn, not even an empty box.
        if (num <= 0)
        {
            return;
        }
        // Fixed box width, so x_stop - num4 - 10 is the box's left edge throughout.
        int num4 = 90;

        g.FillRectangle(Brushes.White, new Rectangle(x_stop - num4 - 10, y_stop - num - 10, num4, num));
        g.DrawRectangle(Pens.LightGray, new Rectangle(x_stop - num4 - 10, y_stop - num - 10, num4, num));
        // Row counter that advances only for rows actually drawn, so disabled pairs leave no gaps.
        int num5 = 0;
        Pen pen = default(Pen);
        Brush brush = null;
        // Length in pixels of the sample line in each row.
        int num6 = 20;
        for (int i = 0; i < 3; i++)
        {
            if (!freq_check[i])
            {
                continue;
            }
            for (int j = 0; j < 6; j++)
            {
                if (!sf_check[j])
                {
                    continue;
                }
                // SF index 0..5 picks the colour, using the same mapping draw_cw_inf_result uses
                // for its series.
                switch (j)
                {
                    case 0:
                        pen = Pens.YellowGreen;
                        brush = Brushes.YellowGreen;
                        break;
                    case 1:
                        pen = Pens.Violet;
                        brush = Brushes.Violet;
                        break;
                    case 2:
                        pen = Pens.DarkGreen;
                        brush = Brushes.DarkGreen;
                        break;
                    case 3:
                        pen = Pens.SkyBlue;
                        brush = Brushes.SkyBlue;
                        break;
                    case 4:
                        pen = Pens.DarkRed;
                        brush = Brushes.DarkRed;
                        break;
                    case 5:
                        pen = Pens.DarkBlue;
                        brush = Brushes.DarkBlue;
                        break;
                }
                // The line runs from 5 px to 25 px right of the box centre. Its y is the middle of
                // row num5, so row 2 sits at top + 7 + 28.
                float num7 = x_stop - num4 - 10 + num4 / 2 + 5;
                float num8 = y_stop - num - 10 + num2 / 2 + num2 * num5;
                float num9 = x_stop - num4 - 10 + num4 / 2 + num6 + 5;
                float num10 = y_stop - num - 10 + num2 / 2 + num2 * num5;
                g.DrawLine(pen, num7, num8, num9, num10);
                // Frequency 0 gets circles, 1 gets squares and 2 gets crosses, each 4 px, at both
                // ends of the sample line.
                if (i == 0)
                {
                    draw_circ_dot(g, pen, (int)unchecked((double)num7), (int)unchecked((double)num8), 4);
                    draw_circ_dot(g, pen, (int)unchecked((double)num9), (int)unchecked((double)num10), 4);
                }
                if (i == 1)
                {
                    draw_rect_dot(g, pen, (int)unchecked((double)num7), (int)unchecked((double)num8), 4);
                    draw_rect_dot(g, pen, (int)unchecked((double)num9), (int)unchecked((double)num10), 4);
                }
                if (i == 2)
                {
                    draw_cros_dot(g, pen, (int)unchecked((double)num7), (int)unchecked((double)num8), 4);
                    draw_cros_dot(g, pen, (int)unchecked((double)num9), (int)unchecked((double)num10), 4);
                }
                if (i == 0)
                {
                    // j + 7 turns SF index 0..5 into the label numbers 7..12, so index 0 under
                    // frequency 0 reads "F1_SF7".
                    int num11 = checked(j + 7);
                    // The label starts 5 px inside the box's left edge and is raised 5 px to sit
                    // on the row's centre line.
                    g.DrawString("F1_SF" + num11.ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, x_stop - num4 - 10 + 5, num8 - 5f);
                }
                if (i == 1)
                {
                    int num12 = checked(j + 7);
                    g.DrawString("F2_SF" + num12.ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, x_stop - num4 - 10 + 5, num8 - 5f);
                }
                if (i == 2)
                {
                    int num13 = checked(j + 7);
                    g.DrawString("F3_SF" + num13.ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, x_stop - num4 - 10 + 5, num8 - 5f);
                }
                num5++;
            }
        }
    }

    /// <summary>
    /// Renders the chart on the panel surface in this order: frame, grid with axis labels, optional
    /// spec mask, optional legend, then result markers joined by lines. x is relative frequency in
    /// MHz, with 0 at the plot centre and -16 to 16 at the edges. y is power in dBc, from 0 at the
    /// bottom to 120 at the top edge, with labels up to 110. All sizes come from PN.Size.
    /// </summary>
    internal static unsafe void draw_cw_inf_result(bool show_spec,
        Graphics g,
        int NUM_ITEMS,
        Panel PN,
        float* CW_INF_DUR, float* CW_INF_SPEC, STRU_CW_INF_X_VAL* CW_INF_X_VAL, STRU_CW_INF_RESULT_VAL* CW_INF_RESULT_VAL,
        bool* freq_check,
        bool* sf_check,
        bool show_legend,
        string title_str
     )
    {
        // Holds the previous spec step's y for the vertical risers. It starts at 0 but is only
        // read when l > 0.
        float num = default(float);
        var white_pen = Pens.LightGray;
        Pen pen = null;
        Brush brush = null;
        // Both result structs are read as flat float arrays; the index formula further down gives
        // their layout.
        float* x_val = (float*)CW_INF_X_VAL;
        float* result_val = (float*)CW_INF_RESULT_VAL;

        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        int left_margin;
        Size wh;
        // The margins are 30 px left and top, 25 px right and 30 px bottom. num3 and num4 are the
        // frame's width and height.
        left_margin = 30;
        int num2 = 30;
        wh = PN.Size;
        float num3 = (float)wh.Width - (float)left_margin - 25f;
        wh = PN.Size;
        float num4 = (float)wh.Height - (float)num2 - 30f;
        float num5 = left_margin;
        float top_margin2 = num2;
        wh = PN.Size;
        float num6 = (float)wh.Width - 25f;
        wh = PN.Size;
        float num7 = (float)wh.Height - 30f;
        // num8 is one 1 MHz column and num9 is one 10 dBc row. With a 700 x 400 panel the plot
        // spans x 30..675 and y 30..370, so a column is 20.16 px and a row is 28.33 px.
        float num8 = (num6 - num5) / 32f;
        float num9 = (num7 - top_margin2) / 12f;
        string str = "RELATIVE CW INTERFERER FREQUENCY(MHz)";
        string str3 = "CW INTERFERER POWER(dBc)";


        g.DrawString("CW INTERFERER IMMUNITY", new System.Drawing.Font("Calibri", 8f, FontStyle.Bold), Brushes.Black, 3f, 3f);
        // The x-axis caption is roughly centred: half the plot width minus about 2 px per
        // character. At 700 px wide that is 322.5 - 74 = 248.5.
        g.DrawString(str, new System.Drawing.Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (num6 - num5) / 2f - (float)(str.Length * 4 / 2), num7 + 14f);
        g.DrawString(title_str, new System.Drawing.Font("consolas", 7f, FontStyle.Regular), Brushes.Black, num5 + 150f + 150f, 3f);

        g.DrawRectangle(white_pen, num5, top_margin2, num3, num4);
        // i runs 0..32 inclusive, giving 33 labels from -16 to 16. Only 32 lines are drawn because
        // the right edge comes from the frame rectangle.
        for (int i = 0; (float)i < 32f + 1f; i = checked(i + 1))
        {
            if ((float)i < 32f)
            {
                g.DrawLine(white_pen, num5 + (float)i * num8, top_margin2, num5 + (float)i * num8, num7);
            }

            // i starts at 0, so every x label is shifted 7 px left of its grid line.
            int num13;
            if (i < 0)
            {
                num13 = -10;
            }
            else
            {
                num13 = -7;
            }
            g.DrawString((i - 16).ToString(), new System.Drawing.Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, num5 + (float)i * num8 + (float)num13, num7 + 2f);
        }

        // Grid lines sit at top + j rows, but each label goes at row 12 - j. So 0 lands on the
        // bottom edge and 110 on the first line below the top, and the top edge itself gets no
        // label.
        for (int j = 0; (float)j < 12f; j = checked(j + 1))
        {
            g.DrawLine(white_pen, num5, top_margin2 + (float)j * num9, num6, top_margin2 + (float)j * num9);

            // The left shift grows by 6 px per digit, which right-aligns the numbers against the
            // axis. With j at most 11 the values are 0..110, so only the 1 to 3 digit branches are
            // taken.
            if (checked(j * 10).ToString().Length == 4)
            {
                g.DrawString(checked(j * 10).ToString(), new System.Drawing.Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, num5 - 25f, top_margin2 - 7f + ((float)12 - (float)j) * num9);
            }
            else if (checked(j * 10).ToString().Length == 3)
            {
                g.DrawString(checked(j * 10).ToString(), new System.Drawing.Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, num5 - 19f, top_margin2 - 7f + ((float)12 - (float)j) * num9);
            }
            else if (checked(j * 10).ToString().Length == 2)
            {
                g.DrawString(checked(j * 10).ToString(), new System.Drawing.Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, num5 - 13f, top_margin2 - 7f + ((float)12 - (float)j) * num9);
            }
            else if (checked(j * 10).ToString().Length == 1)
            {
                g.DrawString(checked(j * 10).ToString(), new System.Drawing.Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, num5 - 7f, top_margin2 - 7f + ((float)12 - (float)j) * num9);
            }
        }


        // num20 is pixels per MHz (1 MHz per column) and num21 is pixels per dBc (10 dBc per row).
        // num17 walks right from the left edge while num15 walks left from the right edge.
        float num14 = 0f;
        float num15 = num6;
        float num16;
        float num17 = (num16 = num5);
        float num18 = 1f;
        float num19 = 10f;
        float num20 = num8 / num18;
        float num21 = num9 / num19;

        if (show_spec)
        {
            // Each of the 17 steps is CW_INF_DUR[l] columns wide at level CW_INF_SPEC[l] dBc,
            // drawn from both edges at once so the mask is symmetric about 0 MHz. For example,
            // DUR[0] = 2 and SPEC[0] = 60 draws segments over the outer 2 columns on each side, 6
            // rows above the bottom.
            for (int l = 0; l < 17; l = checked(l + 1))
            {
                num14 = num8 * CW_INF_DUR[l];
                num16 = num17;
                num17 = num16 + num14;
                float num22;
                g.DrawLine(Pens.LightGreen, num16, num22 = num7 - CW_INF_SPEC[l] / 10f * num9, num17, num22);
                // Risers join the previous step's level to this one. The first step has no
                // previous level, so it gets none.
                if (l > 0)
                {
                    g.DrawLine(Pens.LightGreen, num16, num22, num16, num);
                }
                num15 -= num14;
                g.DrawLine(Pens.LightGreen, num15, num22, num15 + num14, num22);
                if (l > 0)
                {
                    g.DrawLine(Pens.LightGreen, num15 + num14, num22, num15 + num14, num);
                }
                num = num22;
            }
        }

        if (show_legend)
        {
            // The legend is anchored 110 px right of and 220 px below the plot's top-left corner;
            // note that sf_check is passed before freq_check.
            draw_gw_gen_legend_box(g, (int)(num5 + 110f), (int)(top_margin2 + 220f), sf_check, freq_check);

        }

        bool flag3;
        int num23 = 0;
        int num24;
        int num25 = 0;

        float prv_y;
        // 10000 marks "no previous point", which suppresses the connecting line.
        float prv_x = (prv_y = 10000f);
        float num30;
        float num31;
        float num28;
        float num29;
        int num32;
        string text;
        checked
        {
            num28 = (num29 = 0f);
            text = "";
            num30 = (num31 = 0f);
            num32 = 0;
            num24 = 0;
        }
        while (num24 < 3)
        {
            flag3 = freq_check[num24];

            num23 = ((!flag3) ? 1 : 0);
            if (num23 == 0)
            {
                num25 = 0;
                while (num25 < 6)
                {
                    if (sf_check[num25])
                    {
                        switch (num25)
                        {
                            case 0:
                                pen = Pens.YellowGreen;
                                brush = Brushes.YellowGreen;
                                break;
                            case 1:
                                pen = Pens.Violet;
                                brush = Brushes.Violet;
                                break;
                            case 2:
                                pen = Pens.DarkGreen;
                                brush = Brushes.DarkGreen;
                                break;
                            case 3:
                                pen = Pens.SkyBlue;
                                brush = Brushes.SkyBlue;
                                break;
                            case 4:
                                pen = Pens.DarkRed;
                                brush = Brushes.DarkRed;
                                break;
                            case 5:
                                pen = Pens.DarkBlue;
                                brush = Brushes.DarkBlue;
                                break;
                        }

                        num32 = 0;
                        // The sentinel is reset for each series, so lines never join points from
                        // different frequency and SF pairs.
                        prv_x = (prv_y = 10000f);
                        while (num32 < NUM_ITEMS)
                        {
                            // The buffer holds 3 floats per item, 123 floats (41 items) per SF
                            // block and 738 floats (6 blocks) per frequency. Slot 0 is the status
                            // and slot 1 the power in dBc. For example, frequency 1, SF 2, item 4
                            // gives 738 + 246 + 12 = 996. NUM_ITEMS must stay at or below 41 to
                            // stay inside one SF block.
                            int num33 = num24 * 738 + num25 * 123 + num32 * 3;
                            // Status 0 skips the item without resetting the previous point, so the
                            // line bridges straight to the next plotted item.
                            if ((double)result_val[num33] != 0.0)
                            {
                                num30 = result_val[num33 + 1];
                                // A power outside 0..110 is not drawn, and resetting the sentinel
                                // breaks the line there.
                                if ((double)num30 <= 110.0 && (double)num30 >= 0.0)
                                {
                                    // x_val holds 2 floats per item, and the first is the offset
                                    // in MHz from centre. On a 700 x 400 panel, -3 MHz maps to 30
                                    // - 60.5 + 322.5 = 292. A power of 50 dBc maps to y = 370 -
                                    // 141.7 = 228.3.
                                    num31 = num20 * x_val[num32 * 2];
                                    num28 = num5 + num31 + (num6 - num5) / 2f;
                                    num29 = num7 - num30 * num21;
                                    // Status 1 gives filled 4 px markers: a circle, square or
                                    // circle for frequencies 0, 1 and 2. Any other nonzero status
                                    // gives outline markers: a circle, square or cross.
                                    if ((double)result_val[num33] == 1.0)
                                    {
                                        if (num24 == 0)
                                        {
                                            g.FillEllipse(brush, num28 - 2f, num29 - 2f, 4f, 4f);
                                        }
                                        if (num24 == 1)
                                        {
                                            g.FillRectangle(brush, num28 - 2f, num29 - 2f, 4f, 4f);
                                        }
                                        if (num24 == 2)
                                        {
                                            g.FillEllipse(brush, num28 - 2f, num29 - 2f, 4f, 4f);
                                        }
                                    }
                                    else
                                    {
                                        if (num24 == 0)
                                        {
                                            draw_circ_dot(g, pen, (int)unchecked((double)num28), (int)unchecked((double)num29), 4);
                                        }
                                        if (num24 == 1)
                                        {
                                            draw_rect_dot(g, pen, (int)unchecked((double)num28), (int)unchecked((double)num29), 4);
                                        }
                                        if (num24 == 2)
                                        {
                                            draw_cros_dot(g, pen, (int)unchecked((double)num28), (int)unchecked((double)num29), 4);
                                        }
                                    }
                                    // The line is drawn only when this series already has a valid
                                    // earlier point.
                                    if (num32 > 0 && (double)prv_x != 10000.0)
                                    {
                                        g.DrawLine(pen, prv_x, prv_y, num28, num29);
                                    }
                                    prv_x = num28;
                                    prv_y = num29;
                                }
                                else
                                {
                                    prv_x = 10000f;
                                    prv_y = 10000f;
                                }
                            }

                            num32++;
                        }
                    }

                    num25 = checked(num25 + 1);
                }
            }

            num24 = checked(num24 + 1);
        }
    }

    /// <summary>
    /// Left-pads MSG_STR with spaces to a width set by msg_idx, then appends one space. Indices 1,
    /// 4, 6 and 7 pad to 5 characters, 2 pads to 2, 3 to 3 and 5 to 6, while 8 only appends the
    /// space. Index 0 and any index outside 0..8 return the input unchanged. Strings already at or
    /// beyond the width, including empty ones, just get the trailing space. For indices 1 to 7 the
    /// string must be non-null because Length is read.
    /// </summary>
    internal static string nst_link_msg_reform(int msg_idx, string MSG_STR)
    {
        if (msg_idx == 0)
        {
        }

        else if (msg_idx == 1)
        {
            // Lengths 1 to 4 get 4 down to 1 leading spaces, so "42" becomes "   42 ", which is 6
            // characters in all.
            if (MSG_STR.Length == 1)
            {
                object left = "    ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 2)
        {
            // Only a single character is padded, so "7" becomes " 7 ".
            if (MSG_STR.Length == 1)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 3)
        {
            // Pads to 3 characters: "7" becomes "  7 " and "12" becomes " 12 ".
            if (MSG_STR.Length == 1)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
               
            }
            else if (MSG_STR.Length == 2)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 4)
        {

            if (MSG_STR.Length == 1)
            {
                object left = "    ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 5)
        {
            // Pads to 6 characters before the trailing space: "1" gets 5 leading spaces and a
            // 5-character string gets 1.
            if (MSG_STR.Length == 1)
            {
                object left = "     ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = "    ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 5)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 6)
        {
            if (MSG_STR.Length == 1)
            {
                object left = "    ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 7)
        {
            if (MSG_STR.Length == 1)
            {
                object left = "    ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }
        else if (msg_idx == 8)
        {
            MSG_STR = MSG_STR + " ";
        }
        return MSG_STR;
    }

    /// <summary>
    /// Fits MSG_STR into a column chosen by msg_idx. Index 0 blanks the string. Index 14 always
    /// wraps it in single spaces. The other indices up to 17 pad short values with leading spaces,
    /// and for some lengths extra trailing ones, and end with at least one space. Indices above 17
    /// or below 0 return the string unchanged. Lengths with no case of their own fall through to a
    /// single trailing space.
    /// </summary>
    internal static string link_msg_reform(int msg_idx, string MSG_STR)
    {
        if (msg_idx == 0)
        {
            MSG_STR = "";
        }

        else if (msg_idx == 1)
        {
            MSG_STR = MSG_STR + " ";
        }

        else if (msg_idx == 2)
        {
            // Single characters become 3 wide: "5" becomes " 5 ".
            if (MSG_STR.Length == 1)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 3)
        {

            if (MSG_STR.Length == 1)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 4)
        {

            // Pads to 3 characters before the trailing space: "5" becomes "  5 " and "12" becomes
            // " 12 ".
            if (MSG_STR.Length == 1)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 5)
        {
            // Lengths 1 to 3 all come out 5 wide: "5" becomes "  5  ", "12" becomes "  12 " and
            // "123" becomes " 123 ".
            if (MSG_STR.Length == 1)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 6)
        {
            // Length 2 becomes 8 characters and lengths 3 to 5 become 7. A single character has no
            // case, so it only gets the trailing space.
            if (MSG_STR.Length == 2)
            {
                object left = "    ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 5)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 7)
        {

            // Lengths 3 to 5 all come out 7 wide, while 1 or 2 characters only get a trailing
            // space.
            if (MSG_STR.Length == 3)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 5)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }
        else if (msg_idx == 8)
        {
            MSG_STR = MSG_STR + " ";
        }

        else if (msg_idx == 9)
        {

            // Length 2 becomes 7 characters ("   12  ") and lengths 3 and 4 become 6.
            if (MSG_STR.Length == 2)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 10)
        {
            if (MSG_STR.Length == 1)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 11)
        {
            if (MSG_STR.Length == 1)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 12)
        {
            // Pads to 3 characters before the trailing space, as with index 4.
            if (MSG_STR.Length == 1)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 13)
        {
            // Lengths 1 and 2 both come out 4 wide: " 5  " and " 12 ".
            if (MSG_STR.Length == 1)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 14)
        {
            // Applies to every length, including empty, which gives two spaces.
            MSG_STR = " " + MSG_STR + " ";
        }

        else if (msg_idx == 15)
        {
            // Length 2 becomes 5 characters (" 12  "), while length 3 and everything else only get
            // a trailing space.
            if (MSG_STR.Length == 2)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 3)
            {
                MSG_STR = MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 16)
        {
            if (MSG_STR.Length == 1)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        else if (msg_idx == 17)
        {

            // Lengths 1 to 5 all come out 7 wide and roughly centred: "1" becomes "   1   " and
            // "12345" becomes " 12345 ".
            if (MSG_STR.Length == 1)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + "   ";
            }
            else if (MSG_STR.Length == 2)
            {
                object left = "   ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 3)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + "  ";
            }
            else if (MSG_STR.Length == 4)
            {
                object left = "  ";

                MSG_STR = left + MSG_STR + " ";
            }
            else if (MSG_STR.Length == 5)
            {
                object left = " ";

                MSG_STR = left + MSG_STR + " ";
            }
            else
            {
                MSG_STR = MSG_STR + " ";
            }
        }

        return MSG_STR;
    }
    
     /// <summary>
     /// Writes one frequency and SF slot to the INI. It first writes the frequency and the shared
     /// test conditions. Then, for each power step i, it writes a section named "freq_sf_i" holding
     /// TESTED, TGT_POW, AVG_POW, MIN_POW and MAX_POW, and finally saves.
     /// </summary>
     internal static unsafe void save_gw_txpow_result_sfdata_tofile(myini.INI my_ini, float pow_start, float pow_step, float pow_stop, int pow_num, int pkt_num, float* freq, int freq_idx, int sf_idx, STRU_TX_POW_GS* RESULT)
    {
        checked
        {
            try
            {
                // freq[freq_idx] is read before the range check below, so freq must have an entry
                // at freq_idx. The frequency uses default float formatting.
                float num = freq[freq_idx];
                my_ini.writeINI("FREQ", "FREQ" + freq_idx.ToString(), num.ToString());
                float num2 = pow_start;
                // Power settings are written with one decimal; POW_NUM and PKT_NUM are written as
                // plain integers.
                my_ini.writeINI("TEST_COND", "POW_START", num2.ToString("F1"));
                float num3 = pow_step;
                my_ini.writeINI("TEST_COND", "POW_STEP", num3.ToString("F1"));
                float num4 = pow_stop;
                my_ini.writeINI("TEST_COND", "POW_STOP", num4.ToString("F1"));
                int num5 = pow_num;
                my_ini.writeINI("TEST_COND", "POW_NUM", num5.ToString());
                int num6 = pkt_num;
                my_ini.writeINI("TEST_COND", "PKT_NUM", num6.ToString());
                // Indices outside the 3 by 6 slot grid skip the results and save only the header
                // keys written above.
                if (freq_idx >= 3 || sf_idx >= 6)
                {
                    my_ini.saveINI();
                    return;
                }

                // Loops over steps 0 to pow_num - 1, so pow_num <= 0 writes no sections.
                // RESULT[freq_idx].sf[sf_idx].pow must hold at least pow_num entries.
                int num7 = pow_num - 1;
                for (int i = 0; i <= num7; i++)
                {
                    float num8 = RESULT[freq_idx].sf[sf_idx].pow[i].Tested;
                    int num9 = i;
                    int num10 = sf_idx;
                    int num11 = freq_idx;
                    // The section name joins the indices, so frequency 1, SF 4, step 2 writes to
                    // "1_4_2". TESTED is rounded to a whole number.
                    my_ini.writeINI(num11.ToString() + "_" + num10.ToString() + "_" + num9.ToString(), "TESTED", num8.ToString("F0"));
                    float tgt_pow = RESULT[freq_idx].sf[sf_idx].pow[i].tgt_pow;
                    int num12 = i;
                    int num13 = sf_idx;
                    int num14 = freq_idx;
                    my_ini.writeINI(num14.ToString() + "_" + num13.ToString() + "_" + num12.ToString(), "TGT_POW", tgt_pow.ToString("F1"));
                    float avg_pow = RESULT[freq_idx].sf[sf_idx].pow[i].avg_pow;
                    int num15 = i;
                    int num16 = sf_idx;
                    int num17 = freq_idx;
                    my_ini.writeINI(num17.ToString() + "_" + num16.ToString() + "_" + num15.ToString(), "AVG_POW", avg_pow.ToString("F1"));
                    float min_pow = RESULT[freq_idx].sf[sf_idx].pow[i].min_pow;
                    int num18 = i;
                    int num19 = sf_idx;
                    int num20 = freq_idx;
                    my_ini.writeINI(num20.ToString() + "_" + num19.ToString() + "_" + num18.ToString(), "MIN_POW", min_pow.ToString("F1"));
                    float max_pow = RESULT[freq_idx].sf[sf_idx].pow[i].max_pow;
                    int num21 = i;
                    int num22 = sf_idx;
                    int num23 = freq_idx;
                    my_ini.writeINI(num23.ToString() + "_" + num22.ToString() + "_" + num21.ToString(), "MAX_POW", max_pow.ToString("F1"));
                }
            }
            catch (Exception)
            {
            }
            // The save sits outside the try, so it still runs after a read or write above throws;
            // the exception itself is discarded.
            my_ini.saveINI();
        }
    }

    /// <summary>
    /// Writes every slot: 3 frequencies by 6 SFs gives 18 calls. Each call rewrites the TEST_COND
    /// keys and its FREQ key and saves the file, so the file is saved 18 times.
    /// </summary>
    internal static unsafe void save_gw_txpow_result_tofile(myini.INI my_ini, float pow_start, float pow_step, float pow_stop, int pow_num, int pkt_num, float* freq, STRU_TX_POW_GS* RESULT)
    {
        checked
        {
            try
            {
                int num = 2;
                for (int i = 0; i <= num; i++)
                {
                    int num2 = 5;
                    for (int j = 0; j <= num2; j++)
                    {
                        // The same result buffer pointer is passed on every call; the callee
                        // indexes into it by i and j.
                        STRU_TX_POW_GS* RESULT2 = RESULT;
                        save_gw_txpow_result_sfdata_tofile(my_ini, pow_start, pow_step, pow_stop, pow_num, pkt_num, freq, i, j, RESULT2);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Opens the INI at fname, stores elapsed under TIME_INFO/ELAPSED and saves. A failed write is
    /// discarded and the save still runs, but an error from the constructor reaches the caller.
    /// </summary>
    internal static void save_gw_autotest_elapsed(string fname, string elapsed)
    {
        myini.INI iNI = null;
        iNI = new myini.INI(fname);
        checked
        {
            try
            {
                iNI.writeINI("TIME_INFO", "ELAPSED", elapsed);
            }
            catch (Exception)
            {
            }
            iNI.saveINI();
        }
    }

    /// <summary>
    /// Same pattern as the elapsed writer, storing the start time under TIME_INFO/TEST_TIME
    /// instead.
    /// </summary>
    internal static void save_gw_autotest_test_begin_time(string fname, string beging_time)
    {
        myini.INI iNI = null;
        iNI = new myini.INI(fname);
        checked
        {
            try
            {
                iNI.writeINI("TIME_INFO", "TEST_TIME", beging_time);
            }
            catch (Exception)
            {
            }
            iNI.saveINI();
        }
    }
}
