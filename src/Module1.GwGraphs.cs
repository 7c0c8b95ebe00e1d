/*
 * Draws three test-result charts onto a panel's Graphics: frequency-offset tolerance, sensitivity
 * against signal level, and PER against signal level. Each method sizes a grid from the panel's
 * size and fixed margins, labels the axes, optionally draws a legend, and then walks a native
 * result block by raw byte offsets. The block is indexed by card (0–2), series j (0–5) and point
 * i, and a point is plotted only when its first float is 1. Series colour comes from j and marker
 * shape from card, and consecutive plotted points are joined by lines. sf_check must point to at
 * least 6 bools and freq_check to at least 3.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

static partial class Module1
{

	/// <summary>
	/// Plots 81 points per series. The 16 divisions of 5 units give x labels -40..40, and pointstep
	/// is xstep/5, so point i falls at -40+i. Each entry is 12 bytes, of which only the first two
	/// floats are read; a series spans 81*12=972 bytes and a card spans 6*972=5832 bytes.
	/// </summary>
	internal unsafe static void draw_fofs_result(Panel PN, Graphics g, NativeSTORAGE.FOFS_STATS_ALL* FOFS_TEST_RESULT, bool* sf_check, bool* freq_check, [MarshalAs(UnmanagedType.U1)] bool show_legend, string title_str)
	{
		Pen mypen = null;
		g.SmoothingMode = SmoothingMode.AntiAlias;
		float leftMargin = 30f;
		float topMargin = 30f;
		float rightMargin = 25f;
		float bottomMargin = 30f;
		float xdivs = 16f;
		float ydivs = 10f;
		// plotWidth and plotHeight equal x2-x1 and y2-y1; a panel smaller than its margins yields
		// negative sizes.
		float plotWidth = PN.Size.Width - leftMargin - rightMargin;
		float plotHeight = PN.Size.Height - topMargin - bottomMargin;
		float x1 = leftMargin;
		float y1 = topMargin;
		float x2 = PN.Size.Width - rightMargin;
		float y2 = PN.Size.Height - bottomMargin;
		float xstep = (x2 - x1) / xdivs;
		float ystep = (y2 - y1) / ydivs;
		float xlabelstep = 5f;
		float ylabelstep = 10f;
		float pointstep = xstep / xlabelstep;
		string ystr = "Frequency Offset (ppm)";
		g.DrawString("FREQUENCY ERROR TOLERANCE", new Font("Calibri", 8f, FontStyle.Bold), Brushes.Black, 3f, 3f);
		// Centres the axis title by assuming about 4 px per character; the 22-character string
		// here shifts it left by 88 px.
		g.DrawString(ystr, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (x2 - x1 - ystr.Length * 4) / 2f, y2 + 14f);
		g.DrawString(title_str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, x1 + 150f + 80f, 3f);
		g.DrawRectangle(Pens.LightGray, x1, y1, plotWidth, plotHeight);
		// Runs xdivs+1 times so the last label sits on the right edge; the last vertical line is
		// skipped because the border rectangle already draws it.
		for (int numse = 0; numse < xdivs + 1f; numse++)
		{
			if (numse < xdivs)
			{
				g.DrawLine(Pens.LightGray, x1 + numse * xstep, y1, x1 + numse * xstep, y2);
			}
			float xlabel = -40f + numse * xlabelstep;
			g.DrawString(xlabel.ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, x1 + numse * xstep - 7f, y2 + 2f);
		}
		for (int numse = 0; numse < ydivs + 1f; numse++)
		{
			float ypos = y1 + numse * ystep;
			g.DrawLine(Pens.LightGray, x1, ypos, x2, ypos);
			// Labels run 100, 90, ... 0 from the top. The string length picks a left offset so
			// that shorter numbers sit closer to the axis: "100" gets -19 and "0" gets -7. Any
			// other length skips only the label, since the grid line is already drawn.
			string ylabel = (100.0 - numse * ylabelstep).ToString("F0");
			float ylabelOffset;
			switch (ylabel.Length)
			{
				case 4:
					ylabelOffset = -25f;
					break;
				case 3:
					ylabelOffset = -19f;
					break;
				case 2:
					ylabelOffset = -13f;
					break;
				case 1:
					ylabelOffset = -7f;
					break;
				default:
					continue;
			}
			g.DrawString(ylabel, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, x1 + ylabelOffset, y1 - 7f + numse * ystep);
		}
		if (show_legend)
		{
			draw_gw_gen_legend_box(g, (int)((x2 - x1) / 2.0 + 65.0), (int)((y2 - y1) / 2.0 - 30.0), sf_check, freq_check);
		}
		byte* resultBase = (byte*)FOFS_TEST_RESULT;
		// 10000 marks "no previous point". It is set once here, but a series cannot join onto the
		// previous one: at i=0 no line is drawn, and prevX is then either replaced or reset.
		float prevX = 10000f;
		float prevY = 10000f;
		for (int card = 0; card < 3; card++)
		{
			if (!freq_check[card])
			{
				continue;
			}
			for (int j = 0; j < 6; j++)
			{
				if (!sf_check[j])
				{
					continue;
				}
				// j always lies in 0..5 here, so mypen is always assigned before use; card later
				// selects a circle, square or cross marker.
				switch (j)
				{
					case 0:
						mypen = Pens.YellowGreen;
						break;
					case 1:
						mypen = Pens.Violet;
						break;
					case 2:
						mypen = Pens.DarkGreen;
						break;
					case 3:
						mypen = Pens.SkyBlue;
						break;
					case 4:
						mypen = Pens.DarkRed;
						break;
					case 5:
						mypen = Pens.DarkBlue;
						break;
				}
				for (int i = 0; i < 81; i++)
				{
					// Byte offset of the entry for (card, j, i). For example, card 1, j 2, i 10
					// gives 5832+1944+120 = 7896.
					float* entry = (float*)(resultBase + card * 5832 + j * 972 + i * 12);
					// Any first float other than exactly 1 counts as no result; the else branch
					// resets the sentinel so the line breaks at that point.
					if (entry[0] == 1f)
					{
						float per = entry[1];
						float px = x1 + i * pointstep;
						// Maps per from 0..1 onto bottom..top. With y1=30 and y2=230, per 0.5
						// gives py=130.
						float py = y2 - per * (y2 - y1);
						// inRange decides only whether a marker is drawn; prevX and prevY are
						// updated either way.
						bool inRange = per >= 0f && per <= 1f;
						if (card == 0 && inRange)
						{
							draw_circ_dot(g, mypen, (int)px, (int)py, 4);
						}
						if (card == 1 && inRange)
						{
							draw_rect_dot(g, mypen, (int)px, (int)py, 4);
						}
						if (card == 2 && inRange)
						{
							draw_cros_dot(g, mypen, (int)px, (int)py, 4);
						}
						if (i > 0 && prevX != 10000f)
						{
							g.DrawLine(mypen, prevX, prevY, px, py);
						}
						prevX = px;
						prevY = py;
					}
					else
					{
						prevX = 10000f;
						prevY = 10000f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Plots 41 points per series. The 8 divisions of 5 units label x from -140 to -100, and
	/// pointstep is xstep/5, so point i falls at -140+i. Entries are 12 bytes, series stride
	/// 41*12=492 and card stride 6*492=2952.
	/// </summary>
	internal unsafe static void draw_sens_result(Panel PN, Graphics g, NativeSTORAGE.SENS_STATS_ALL* SENS_TEST_RESULT, bool* sf_check, bool* freq_check, [MarshalAs(UnmanagedType.U1)] bool show_legend, string title_str)
	{
		Pen mypen = null;
		g.SmoothingMode = SmoothingMode.AntiAlias;
		float leftMargin = 30f;
		float topMargin = 30f;
		float rightMargin = 25f;
		float bottomMargin = 30f;
		float xdivs = 8f;
		float ydivs = 10f;
		float plotWidth = PN.Size.Width - leftMargin - rightMargin;
		float plotHeight = PN.Size.Height - topMargin - bottomMargin;
		float x1 = leftMargin;
		float y1 = topMargin;
		float x2 = PN.Size.Width - rightMargin;
		float y2 = PN.Size.Height - bottomMargin;
		float xstep = (x2 - x1) / xdivs;
		float ystep = (y2 - y1) / ydivs;
		float xlabelstep = 5f;
		float ylabelstep = 10f;
		float pointstep = xstep / xlabelstep;
		string ystr = "SIGNAL LEVEL (dBm)";
		g.DrawString("SENSITIVITY vs. POWER", new Font("Calibri", 8f, FontStyle.Bold), Brushes.Black, 3f, 3f);
		g.DrawString(ystr, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (x2 - x1 - ystr.Length * 4) / 2f, y2 + 14f);
		g.DrawString(title_str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, x1 + 150f + 50f, 3f);
		g.DrawRectangle(Pens.LightGray, x1, y1, plotWidth, plotHeight);
		for (int numse = 0; numse < xdivs + 1f; numse++)
		{
			if (numse < xdivs)
			{
				g.DrawLine(Pens.LightGray, x1 + numse * xstep, y1, x1 + numse * xstep, y2);
			}
			float xlabel = -140f + numse * xlabelstep;
			g.DrawString(xlabel.ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, x1 + numse * xstep - 7f, y2 + 2f);
		}
		for (int numse = 0; numse < ydivs + 1f; numse++)
		{
			float ypos = y1 + numse * ystep;
			g.DrawLine(Pens.LightGray, x1, ypos, x2, ypos);
			string ylabel = (100.0 - numse * ylabelstep).ToString("F0");
			float ylabelOffset;
			switch (ylabel.Length)
			{
				case 4:
					ylabelOffset = -25f;
					break;
				case 3:
					ylabelOffset = -19f;
					break;
				case 2:
					ylabelOffset = -13f;
					break;
				case 1:
					ylabelOffset = -7f;
					break;
				default:
					continue;
			}
			g.DrawString(ylabel, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, x1 + ylabelOffset, y1 - 7f + numse * ystep);
		}
		if (show_legend)
		{
			// The legend is anchored at the right plot edge x2, 60 px above the vertical middle of
			// the plot.
			draw_gw_gen_legend_box(g, (int)x2, (int)((y2 - y1) / 2.0 - 60.0), sf_check, freq_check);
		}
		byte* resultBase = (byte*)SENS_TEST_RESULT;
		float prevX;
		float prevY;
		for (int card = 0; card < 3; card++)
		{
			if (!freq_check[card])
			{
				continue;
			}
			for (int j = 0; j < 6; j++)
			{
				if (!sf_check[j])
				{
					continue;
				}
				switch (j)
				{
					case 0:
						mypen = Pens.YellowGreen;
						break;
					case 1:
						mypen = Pens.Violet;
						break;
					case 2:
						mypen = Pens.DarkGreen;
						break;
					case 3:
						mypen = Pens.SkyBlue;
						break;
					case 4:
						mypen = Pens.DarkRed;
						break;
					case 5:
						mypen = Pens.DarkBlue;
						break;
				}
				// The sentinel is reset for each series, so no line ever joins two series.
				prevX = 10000f;
				prevY = 10000f;
				for (int i = 0; i < 41; i++)
				{
					float* entry = (float*)(resultBase + card * 2952 + j * 492 + i * 12);
					// Entries without the valid flag are skipped without touching prevX, so the
					// line bridges across them to the next valid point. A per outside 0..1 instead
					// resets the sentinel and breaks the line.
					if (entry[0] != 1f)
					{
						continue;
					}
					float per = entry[1];
					if (per <= 1f && per >= 0f)
					{
						float px = x1 + i * pointstep;
						float py = y2 - per * (y2 - y1);
						if (card == 0)
						{
							// Exceptions from drawing a marker are discarded, so one failing point
							// does not stop the rest of the chart.
							try
							{
								draw_circ_dot(g, mypen, (int)px, (int)py, 4);
							}
							catch (Exception)
							{
							}
						}
						if (card == 1)
						{
							try
							{
								draw_rect_dot(g, mypen, (int)px, (int)py, 4);
							}
							catch (Exception)
							{
							}
						}
						if (card == 2)
						{
							try
							{
								draw_cros_dot(g, mypen, (int)px, (int)py, 4);
							}
							catch (Exception)
							{
							}
						}
						if (i > 0 && prevX != 10000f)
						{
							try
							{
								// Line drawing is guarded the same way as the markers; prevX and
								// prevY are still updated afterwards.
								g.DrawLine(mypen, prevX, prevY, px, py);
							}
							catch (Exception)
							{
							}
						}
						prevX = px;
						prevY = py;
					}
					else
					{
						prevX = 10000f;
						prevY = 10000f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Plots 131 points per series. The 13 divisions of 10 units label x from -140 to -10, and
	/// pointstep is xstep/10, so point i falls at -140+i. Entries are 12 bytes, series stride
	/// 131*12=1572 and card stride 6*1572=9432.
	/// </summary>
	internal unsafe static void draw_per_result(Panel PN, Graphics g, NativeSTORAGE.PER_STATS_ALL* PER_TEST_RESULT, bool* sf_check, bool* freq_check, [MarshalAs(UnmanagedType.U1)] bool show_legend, string title_str)
	{
		Pen mypen = null;
		g.SmoothingMode = SmoothingMode.AntiAlias;
		float leftMargin = 30f;
		float topMargin = 30f;
		float rightMargin = 25f;
		float bottomMargin = 30f;
		float xdivs = 13f;
		float ydivs = 10f;
		float plotWidth = PN.Size.Width - leftMargin - rightMargin;
		float plotHeight = PN.Size.Height - topMargin - bottomMargin;
		float x1 = leftMargin;
		float y1 = topMargin;
		float x2 = PN.Size.Width - rightMargin;
		float y2 = PN.Size.Height - bottomMargin;
		float xstep = (x2 - x1) / xdivs;
		float ystep = (y2 - y1) / ydivs;
		float xlabelstep = 10f;
		float ylabelstep = 10f;
		float pointstep = (float)(xstep / 10.0);
		string ystr = "SIGNAL LEVEL (dBm)";
		// This title starts at x=21 rather than at 3 as in the other two charts.
		g.DrawString("PER vs. POWER", new Font("Calibri", 8f, FontStyle.Bold), Brushes.Black, 21f, 3f);
		g.DrawString(ystr, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, (x2 - x1 - ystr.Length * 4) / 2f, y2 + 14f);
		g.DrawString(title_str, new Font("consolas", 7f, FontStyle.Regular), Brushes.Black, x1 + 150f, 3f);
		g.DrawRectangle(Pens.LightGray, x1, y1, plotWidth, plotHeight);
		for (int numse = 0; numse < xdivs + 1f; numse++)
		{
			if (numse < xdivs)
			{
				g.DrawLine(Pens.LightGray, x1 + numse * xstep, y1, x1 + numse * xstep, y2);
			}
			float xlabel = -140f + numse * xlabelstep;
			g.DrawString(xlabel.ToString(), new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, x1 + numse * xstep - 7f, y2 + 2f);
		}
		for (int numse = 0; numse < ydivs + 1f; numse++)
		{
			float ypos = y1 + numse * ystep;
			g.DrawLine(Pens.LightGray, x1, ypos, x2, ypos);
			string ylabel = (100.0 - numse * ylabelstep).ToString("F0");
			float ylabelOffset;
			switch (ylabel.Length)
			{
				case 4:
					ylabelOffset = -25f;
					break;
				case 3:
					ylabelOffset = -19f;
					break;
				case 2:
					ylabelOffset = -13f;
					break;
				case 1:
					ylabelOffset = -7f;
					break;
				default:
					continue;
			}
			g.DrawString(ylabel, new Font("consolas", 7f, FontStyle.Regular), Brushes.DarkGray, x1 + ylabelOffset, y1 - 7f + numse * ystep);
		}
		// Counts the enabled cards so the legend can be moved left by 70 px per card.
		int checkedCards = 0;
		for (int card = 0; card < 3; card++)
		{
			if (freq_check[card])
			{
				checkedCards++;
			}
		}
		if (show_legend)
		{
			// With two cards checked, the legend starts at x2-140, 10 px below the top of the
			// plot; it uses draw_gw_gen_legend_box_s instead of draw_gw_gen_legend_box.
			draw_gw_gen_legend_box_s(g, (int)(x2 - checkedCards * 70), (int)(y1 + 10.0), sf_check, freq_check);
		}
		byte* resultBase = (byte*)PER_TEST_RESULT;
		float prevX;
		float prevY;
		for (int card = 0; card < 3; card++)
		{
			if (!freq_check[card])
			{
				continue;
			}
			for (int j = 0; j < 6; j++)
			{
				if (!sf_check[j])
				{
					continue;
				}
				switch (j)
				{
					case 0:
						mypen = Pens.YellowGreen;
						break;
					case 1:
						mypen = Pens.Violet;
						break;
					case 2:
						mypen = Pens.DarkGreen;
						break;
					case 3:
						mypen = Pens.SkyBlue;
						break;
					case 4:
						mypen = Pens.DarkRed;
						break;
					case 5:
						mypen = Pens.DarkBlue;
						break;
				}
				// The reset per series keeps lines from joining separate series, as in
				// draw_sens_result.
				prevX = 10000f;
				prevY = 10000f;
				for (int i = 0; i < 131; i++)
				{
					float* entry = (float*)(resultBase + card * 9432 + j * 1572 + i * 12);
					// Invalid entries are skipped without clearing prevX, so gaps are bridged;
					// only an out-of-range per breaks the line.
					if (entry[0] != 1f)
					{
						continue;
					}
					float per = entry[1];
					if (per <= 1f && per >= 0f)
					{
						// Both axes use the same mapping as in the other charts: x moves one
						// pointstep per index, and y scales per from y2 (0) up to y1 (1).
						float px = x1 + i * pointstep;
						float py = y2 - per * (y2 - y1);
						if (card == 0)
						{
							try
							{
								draw_circ_dot(g, mypen, (int)px, (int)py, 4);
							}
							catch (Exception)
							{
							}
						}
						if (card == 1)
						{
							try
							{
								draw_rect_dot(g, mypen, (int)px, (int)py, 4);
							}
							catch (Exception)
							{
							}
						}
						if (card == 2)
						{
							try
							{
								draw_cros_dot(g, mypen, (int)px, (int)py, 4);
							}
							catch (Exception)
							{
							}
						}
						// Because of i > 0, a valid first point never draws a line, even if the
						// sentinel were not set.
						if (i > 0 && prevX != 10000f)
						{
							try
							{
								g.DrawLine(mypen, prevX, prevY, px, py);
							}
							catch (Exception)
							{
							}
						}
						prevX = px;
						prevY = py;
					}
					else
					{
						prevX = 10000f;
						prevY = 10000f;
					}
				}
			}
		}
	}
}
