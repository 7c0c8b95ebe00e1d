/*
 * Restores the form's controls when a background run ends and pastes chart and picture images into
 * the report rich-text boxes. A timer tick polls shared Module1 flags. Once gAtest_flag and
 * gProgRunningFlag both read zero, it runs the enable_buttons_after_* resets that fit gRunStat,
 * stops itself and sets gRunStat back to IDLE. Images reach a box through the clipboard: a bitmap
 * is loaded from a temporary file or a module resource, put on the clipboard, pasted at the caret,
 * and then the clipboard is cleared and the image disposed. The target box is picked by a code: 0
 * for richTextBox1, 2000 for RTB_TMP, 2001 for RTB_SUMMARY, and 2002 for both richTextBox1 and
 * RTB_TMP.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
namespace LoRa
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Re-enables every control and clears gAtest_flag. It then returns all eight regional
		/// certification start buttons, plus the manufacturing and LBT run buttons, to their idle
		/// caption and image 105.
		/// </summary>
		private void enable_buttons_after_certi_test()
		{
			this.gui_enable_all_buttons();
			Module1.gAtest_flag = 0;
			this.BT_RUN_EU_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_EU_CERTI_TEST, 105);
			this.BT_RUN_US_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_US_CERTI_TEST, 105);
			this.BT_RUN_AS_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_AS_CERTI_TEST, 105);
			this.BT_RUN_KR_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_KR_CERTI_TEST, 105);
			this.BT_RUN_SK_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_SK_CERTI_TEST, 105);
			this.BT_RUN_IN_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_IN_CERTI_TEST, 105);
			this.BT_RUN_TT_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_TT_CERTI_TEST, 105);
			this.BT_RUN_AL_CERTI_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_AL_CERTI_TEST, 105);
			this.BT_RUN_MFG.Text = "       RUN";
			this.system_change_bt_img_to(this.BT_RUN_MFG, 105);
			this.BT_RUN_LBT.Text = "       RUN";
			this.system_change_bt_img_to(this.BT_RUN_LBT, 105);
		}

		/// <summary>
		/// Resets only the LBT button. It sets Enabled again after gui_enable_all_buttons so this
		/// button ends enabled.
		/// </summary>
		private void enable_buttons_after_lbt_test()
		{
			this.gui_enable_all_buttons();
			Module1.gAtest_flag = 0;
			this.BT_RUN_LBT.Text = "       RUN";
			this.system_change_bt_img_to(this.BT_RUN_LBT, 105);
			this.BT_RUN_LBT.Enabled = true;
		}

		/// <summary>
		/// Resets the RF certification button to image 105, the "START TEST" caption and enabled,
		/// after re-enabling all controls.
		/// </summary>
		private void enable_buttons_after_certrf_test()
		{
			this.gui_enable_all_buttons();
			Module1.gAtest_flag = 0;
			this.system_change_bt_img_to(this.BT_RUN_RF_CERT, 105);
			this.BT_RUN_RF_CERT.Text = "START TEST";
			this.BT_RUN_RF_CERT.Enabled = true;
		}

		/// <summary>
		/// Unlike the other resets, this does not call gui_enable_all_buttons. It re-enables only
		/// the script button, its panels, logging and MAC send.
		/// </summary>
		private void enable_buttons_after_script()
		{
			Module1.gAtest_flag = 0;
			this.system_change_bt_img_to(this.BT_RUN_MAC_SCRIPT, 105);
			this.BT_RUN_MAC_SCRIPT.Text = "RUN";
			// An empty script tree skips the node loop; the buttons below are still re-enabled.
			bool flag = this.TREE_MAC_CMD_SCRIPT.Nodes.Count > 0;
			if (flag)
			{
				int num = 0;
				num = 0;
				bool flag2 = num < this.TREE_MAC_CMD_SCRIPT.Nodes.Count;
				while (flag2)
				{
					// Each node edit has its own try, so a failed caption edit still lets the
					// color reset run, and one bad node does not stop the loop over the rest.
					try
					{
						// Strips the " -Testing" marker, with one space before the dash, that
						// marks a node as running.
						this.TREE_MAC_CMD_SCRIPT.Nodes[num].Text = this.TREE_MAC_CMD_SCRIPT.Nodes[num].Text.Replace(" -Testing", "");
					}
					catch (Exception)
					{
					}
					try
					{
						Color color = Color.DarkSlateBlue;
						this.TREE_MAC_CMD_SCRIPT.Nodes[num].ForeColor = color;
					}
					catch (Exception)
					{
					}
					num++;
					flag2 = (num < this.TREE_MAC_CMD_SCRIPT.Nodes.Count);
				}
			}
			this.BT_RUN_MAC_SCRIPT.Enabled = true;
			this.PN_LINK_MSG.Enabled = true;
			this.PN_MAC_SCRIPT_EDIT.Enabled = true;
			this.BT_START_LOGGING.Enabled = true;
			this.BT_MAC_SEND.Enabled = true;
		}

		/// <summary>
		/// BT is the run button to reset, so one routine serves any gateway auto-test button. It is
		/// the only reset here that sets gRunStat to IDLE itself.
		/// </summary>
		private void enable_buttons_after_gw_auto(Button BT)
		{
			this.gui_enable_all_buttons();
			Module1.gAtest_flag = 0;
			// Turns JSON mode off only when all three hold: the instrument is connected, the
			// performance tab is shown, and its gateway auto-test sub-tab is selected. The query
			// is given a 30000 timeout argument.
			bool flag = Module1.gRWC5020_IsConnected != 0 && this.TAB_MAIN_MENU.SelectedTab == this.TAB_PERF && this.TAB_PERF_SUB.SelectedTab == this.TAB_PERF_GW_AUTO_TEST;
			if (flag)
			{
				this.query_remote_cmd("CONF:PROTOCOL:JSON_MODE OFF", 30000);
			}
			this.system_change_bt_img_to(BT, 105);
			this.PN_GW_NORM_TEST.Enabled = true;
			this.PN_GW_CW_INF_TEST.Enabled = true;
			BT.Enabled = true;
			BT.Text = "RUN";
			// Here the marker is " - Testing", with a space on each side of the dash, unlike the
			// script tree's " -Testing".
			this.LB_GW_AUTO_TX_TABLE.Text = this.LB_GW_AUTO_TX_TABLE.Text.Replace(" - Testing", "");
			this.LB_GW_AUTO_RSSI.Text = this.LB_GW_AUTO_RSSI.Text.Replace(" - Testing", "");
			this.LB_GW_AUTO_SENS.Text = this.LB_GW_AUTO_SENS.Text.Replace(" - Testing", "");
			this.LB_GW_AUTO_FOFS.Text = this.LB_GW_AUTO_FOFS.Text.Replace(" - Testing", "");
			this.LB_GW_AUTO_CW_INF.Text = this.LB_GW_AUTO_CW_INF.Text.Replace(" - Testing", "");
			Module1.gRunStat = _run_mode_t.IDLE;
		}

		/// <summary>
		/// Redraws the performance graph chosen by gPerfTestReportSel, clears the PER status text
		/// and resets the start button.
		/// </summary>
		private void enable_buttons_after_perf_test()
		{
			this.gui_enable_all_buttons();
			Module1.gAtest_flag = 0;
			this.perf_sel_test_graph(Module1.gPerfTestReportSel);
			this.LB_PER_STAT.Text = "";
			this.BT_RUN_PERF_TEST.Text = "START TEST";
			this.system_change_bt_img_to(this.BT_RUN_PERF_TEST, 105);
		}

		/// <summary>
		/// Appends str, moves the caret to the end, pastes the clipboard there and ends with a
		/// newline. The caller must put the image on the clipboard first, and str lands just before
		/// it. For example, "\n\t\t" puts the image on a new line indented two tabs.
		/// </summary>
		private void add_text_to_myrtb(RichTextBox RTB, string str)
		{
			RTB.AppendText(str);
			RTB.SelectionStart = RTB.Text.Length;
			RTB.ScrollToCaret();
			RTB.Paste();
			RTB.AppendText("\n");
		}

		/// <summary>
		/// Loads file_name, resizes it, and pastes it into the box chosen by rtb_idx through
		/// add_text_to_myrtb. A width_t or height_t of 0 keeps the image's own size for that side;
		/// add_chart_data passes 413 by 240 for the tmp0 to tmp2 charts.
		/// </summary>
		private void paste_img_to_rtb(int rtb_idx, string file_name, int width_t, int height_t, string linefeed)
		{
			bool flag = true;
			Stream stream2 = null;
			Stream stream = null;
			Image image = null;
			Bitmap bitmap = null;
			bool flag2;
			// Probes by opening and closing the file openFileDialog1 currently names. If that
			// throws, nothing is pasted. Callers in add_chart_data set that name to file_name
			// first.
			try
			{
				stream2 = this.openFileDialog1.OpenFile();
				stream2.Close();
				flag2 = true;
			}
			catch (Exception)
			{
				flag2 = false;
			}
			// flag is always true, so this passes only when the probe succeeded.
			bool flag3 = flag2 == flag;
			if (flag3)
			{
				try
				{
					stream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
					image = Image.FromStream(stream);
					// Example: with width_t 0 and height_t 240, a 600 by 400 image becomes a 600
					// by 240 bitmap.
					int width = (width_t == 0) ? image.Size.Width : width_t;
					int height = (height_t == 0) ? image.Size.Height : height_t;
					bitmap = new Bitmap(image, width, height);
					Clipboard.SetDataObject(bitmap);
					int num = rtb_idx;
					// An rtb_idx other than 0, 2000, 2001 or 2002 pastes nothing, but the image is
					// still disposed and the clipboard cleared.
					switch (num)
					{
					case 0:
						try
						{
							this.add_text_to_myrtb(this.richTextBox1, linefeed);
							Module1.Sleep(200u);
						}
						catch (Exception)
						{
						}
						break;
					// Code 2002 pastes the same clipboard image twice, first into richTextBox1 and
					// then into RTB_TMP.
					case 2000:
						try
						{
							this.add_text_to_myrtb(this.RTB_TMP, linefeed);
							Module1.Sleep(200u);
						}
						catch (Exception)
						{
						}
						break;
					case 2001:
						try
						{
							this.add_text_to_myrtb(this.RTB_SUMMARY, linefeed);
							Module1.Sleep(200u);
						}
						catch (Exception)
						{
						}
						break;
					case 2002:
						try
						{
							this.add_text_to_myrtb(this.richTextBox1, linefeed);
							Module1.Sleep(200u);
						}
						catch (Exception)
						{
						}
						try
						{
							this.add_text_to_myrtb(this.RTB_TMP, linefeed);
							Module1.Sleep(200u);
						}
						catch (Exception)
						{
						}
						break;
					}
					if (image != null)
					{
						image.Dispose();
					}
					// Clears the clipboard so the chart bitmap does not remain there after the
					// paste.
					try
					{
						Clipboard.Clear();
					}
					catch (Exception)
					{
					}
					// Any exception in this block is swallowed by the outer catch, and the target
					// box may be left without the image.
					stream.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Pastes a GDI bitmap handle into the box chosen by flag, using the same codes as
		/// paste_img_to_rtb, then frees the handle. A null handle throws Win32Exception. The
		/// callers in add_chart_data catch it, and in that case nothing is pasted or freed.
		/// </summary>
		private unsafe void paste_img_to_rtb_with_handle(int flag, void* handle)
		{
			Image image = null;
			bool flag2 = handle == null;
			if (flag2)
			{
				throw new Win32Exception();
			}
			IntPtr intPtr = new IntPtr(handle);
			// Image.FromHbitmap makes its own copy of the bitmap, which is why the handle can be
			// deleted at the end.
			image = Image.FromHbitmap(intPtr);
			Clipboard.SetDataObject(image);
			int num = flag;
			// Pastes with an empty prefix, except that code 2001 puts a "\n" in front in
			// RTB_SUMMARY.
			switch (num)
			{
			case 0:
				try
				{
					this.add_text_to_myrtb(this.richTextBox1, "");
					Module1.Sleep(200u);
				}
				catch (Exception)
				{
				}
				break;
			case 2000:
				try
				{
					this.add_text_to_myrtb(this.RTB_TMP, "");
					Module1.Sleep(200u);
				}
				catch (Exception)
				{
				}
				break;
			case 2001:
				try
				{
					this.add_text_to_myrtb(this.RTB_SUMMARY, "\n");
					Module1.Sleep(200u);
				}
				catch (Exception)
				{
				}
				break;
			case 2002:
				try
				{
					this.add_text_to_myrtb(this.richTextBox1, "");
					Module1.Sleep(200u);
				}
				catch (Exception)
				{
				}
				try
				{
					this.add_text_to_myrtb(this.RTB_TMP, "");
					Module1.Sleep(200u);
				}
				catch (Exception)
				{
				}
				break;
			}
			if (image != null)
			{
				image.Dispose();
			}
			try
			{
				Clipboard.Clear();
			}
			catch (Exception)
			{
			}
			// Reached only when nothing above throws. An exception from FromHbitmap or the
			// clipboard leaves the handle undeleted.
			Module1.DeleteObject(handle);
		}

		/// <summary>
		/// Pastes the image chosen by idx into the box chosen by flag. For flag below 10000, flag
		/// is the box code passed on to the paste helpers. A flag of exactly 10000 pastes one of
		/// tmp0.bmp to tmp12.bmp into both richTextBox1 and RTB_TMP. A flag above 10000 does
		/// nothing.
		/// </summary>
		private unsafe void add_chart_data(int idx, int flag)
		{
			bool flag2 = true;
			Stream stream = null;
			Stream stream2 = null;
			Image image = null;
			Image image2 = null;
			Form1.AddChartDelegate addChartDelegate = null;
			object[] args = null;
			// Calls from another thread are sent to the UI thread, re-entering this method with
			// the same arguments. Invoke blocks the caller until the paste is done.
			bool invokeRequired = this.richTextBox1.InvokeRequired;
			if (invokeRequired)
			{
				addChartDelegate = new Form1.AddChartDelegate(this.add_chart_data);
				args = new object[]
				{
					idx,
					flag
				};
				this.Invoke(addChartDelegate, args);
			}
			else
			{
				bool flag3 = flag < 10000;
				if (flag3)
				{
					// idx 0 to 2 paste tmpN.bmp scaled to 413 by 240. idx 26 to 29 paste a named
					// file at its own size, each with its own prefix. idx 20, 30, 7, 8, 15 and 17
					// paste a bitmap resource of this module. Any other idx does nothing.
					bool flag4 = idx == 2;
					if (flag4)
					{
						// The name goes into openFileDialog1 because paste_img_to_rtb checks that
						// the file exists through the dialog.
						this.openFileDialog1.FileName = "tmp2.bmp";
						this.paste_img_to_rtb(flag, this.openFileDialog1.FileName, 413, 240, "\n\t\t");
					}
					else
					{
						bool flag5 = idx == 1;
						if (flag5)
						{
							this.openFileDialog1.FileName = "tmp1.bmp";
							this.paste_img_to_rtb(flag, this.openFileDialog1.FileName, 413, 240, "\n\t\t");
						}
						else
						{
							bool flag6 = idx == 0;
							if (flag6)
							{
								this.openFileDialog1.FileName = "tmp0.bmp";
								this.paste_img_to_rtb(flag, this.openFileDialog1.FileName, 413, 240, "\n\t\t");
							}
							else
							{
								bool flag7 = idx == 29;
								if (flag7)
								{
									this.openFileDialog1.FileName = "gw.bmp";
									this.paste_img_to_rtb(flag, this.openFileDialog1.FileName, 0, 0, " ");
								}
								else
								{
									bool flag8 = idx == 26;
									if (flag8)
									{
										this.openFileDialog1.FileName = "per.bmp";
										this.paste_img_to_rtb(flag, this.openFileDialog1.FileName, 0, 0, "\n ");
									}
									else
									{
										bool flag9 = idx == 27;
										if (flag9)
										{
											this.openFileDialog1.FileName = "pow.bmp";
											this.paste_img_to_rtb(flag, this.openFileDialog1.FileName, 0, 0, "\t ");
										}
										else
										{
											bool flag10 = idx == 28;
											if (flag10)
											{
												this.openFileDialog1.FileName = "pow2.bmp";
												this.paste_img_to_rtb(flag, this.openFileDialog1.FileName, 0, 0, "\n ");
											}
											else
											{
												bool flag11 = idx == 20;
												if (flag11)
												{
													// idx 20 is handled inline, not through
													// paste_img_to_rtb_with_handle. It pastes with
													// Module1.cpy_clipbd_paste_to_rtb and tab prefixes.
													try
													{
														// LoadImageA gets the running module's handle, from
														// GetModuleHandleA(null), and a numeric resource id.
														// The returned handle is owned here until
														// DeleteObject.
														void* ptr = Module1.LoadImageA(Module1.GetModuleHandleA(null), 127, 0u, 0, 0, 0u);
														bool flag12 = ptr == null;
														if (flag12)
														{
															// The throw goes to the catch below, so a resource
															// that fails to load pastes nothing.
															throw new Win32Exception();
														}
														IntPtr intPtr = new IntPtr(ptr);
														image2 = Image.FromHbitmap(intPtr);
														Clipboard.SetDataObject(image2);
														int num = flag;
														// For 2000 and 2001 the image goes on a new line
														// indented four tabs. Code 2002 pastes into RTB_TMP
														// before richTextBox1, the reverse of the order used
														// by the paste helpers.
														switch (num)
														{
														case 0:
															Module1.cpy_clipbd_paste_to_rtb(this.richTextBox1, "\n\n");
															Module1.Sleep(200u);
															break;
														case 2000:
															this.RTB_TMP.AppendText("\n\t\t\t\t");
															Module1.cpy_clipbd_paste_to_rtb(this.RTB_TMP, "\n");
															Module1.Sleep(200u);
															break;
														case 2001:
															this.RTB_SUMMARY.AppendText("\n\t\t\t\t");
															Module1.cpy_clipbd_paste_to_rtb(this.RTB_SUMMARY, "\n");
															Module1.Sleep(200u);
															break;
														case 2002:
															this.RTB_TMP.AppendText("\n\t\t\t\t");
															Module1.cpy_clipbd_paste_to_rtb(this.RTB_TMP, "\n\n");
															Module1.Sleep(200u);
															this.richTextBox1.AppendText("\n\t\t\t\t");
															Module1.cpy_clipbd_paste_to_rtb(this.richTextBox1, "\n\n");
															Module1.Sleep(200u);
															break;
														}
														if (image2 != null)
														{
															image2.Dispose();
														}
														try
														{
															Clipboard.Clear();
														}
														catch (Exception)
														{
														}
														// Frees the GDI bitmap; the pasted image is the
														// separate copy made by FromHbitmap.
														Module1.DeleteObject(ptr);
													}
													catch (Exception)
													{
													}
												}
												else
												{
													bool flag15 = idx == 30;
													if (flag15)
													{
														try
														{
															void* ptr2 = Module1.LoadImageA(Module1.GetModuleHandleA(null), 143, 0u, 0, 0, 0u);
															// paste_img_to_rtb_with_handle throws on a null
															// handle and frees a valid one, and this catch
															// swallows the throw.
															this.paste_img_to_rtb_with_handle(flag, ptr2);
														}
														catch (Exception)
														{
														}
													}
													else
													{
														bool flag16 = idx == 7;
														if (flag16)
														{
															try
															{
																void* ptr3 = Module1.LoadImageA(Module1.GetModuleHandleA(null), 124, 0u, 0, 0, 0u);
																this.paste_img_to_rtb_with_handle(flag, ptr3);
															}
															catch (Exception)
															{
															}
														}
														else
														{
															bool flag17 = idx == 8;
															if (flag17)
															{
																try
																{
																	void* ptr4 = Module1.LoadImageA(Module1.GetModuleHandleA(null), 125, 0u, 0, 0, 0u);
																	this.paste_img_to_rtb_with_handle(flag, ptr4);
																}
																catch (Exception)
																{
																}
															}
															else
															{
																bool flag18 = idx == 15;
																if (flag18)
																{
																	try
																	{
																		void* ptr5 = Module1.LoadImageA(Module1.GetModuleHandleA(null), 129, 0u, 0, 0, 0u);
																		this.paste_img_to_rtb_with_handle(flag, ptr5);
																	}
																	catch (Exception)
																	{
																	}
																}
																else
																{
																	bool flag19 = idx == 17;
																	if (flag19)
																	{
																		try
																		{
																			void* ptr6 = Module1.LoadImageA(Module1.GetModuleHandleA(null), 126, 0u, 0, 0, 0u);
																			this.paste_img_to_rtb_with_handle(flag, ptr6);
																		}
																		catch (Exception)
																		{
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					// Code 10000 pastes one chart into both the main box and RTB_TMP at its own
					// size, with no scaling.
					bool flag20 = flag == 10000;
					if (flag20)
					{
						// Maps idx 0 to 12 to tmpN.bmp. Example: idx 7 gives "tmp7.bmp".
						bool flag21 = idx == 0;
						if (flag21)
						{
							this.openFileDialog1.FileName = "tmp0.bmp";
						}
						else
						{
							bool flag22 = idx == 1;
							if (flag22)
							{
								this.openFileDialog1.FileName = "tmp1.bmp";
							}
							else
							{
								bool flag23 = idx == 2;
								if (flag23)
								{
									this.openFileDialog1.FileName = "tmp2.bmp";
								}
								else
								{
									bool flag24 = idx == 3;
									if (flag24)
									{
										this.openFileDialog1.FileName = "tmp3.bmp";
									}
									else
									{
										bool flag25 = idx == 4;
										if (flag25)
										{
											this.openFileDialog1.FileName = "tmp4.bmp";
										}
										else
										{
											bool flag26 = idx == 5;
											if (flag26)
											{
												this.openFileDialog1.FileName = "tmp5.bmp";
											}
											else
											{
												bool flag27 = idx == 6;
												if (flag27)
												{
													this.openFileDialog1.FileName = "tmp6.bmp";
												}
												else
												{
													bool flag28 = idx == 7;
													if (flag28)
													{
														this.openFileDialog1.FileName = "tmp7.bmp";
													}
													else
													{
														bool flag29 = idx == 8;
														if (flag29)
														{
															this.openFileDialog1.FileName = "tmp8.bmp";
														}
														else
														{
															bool flag30 = idx == 9;
															if (flag30)
															{
																this.openFileDialog1.FileName = "tmp9.bmp";
															}
															else
															{
																bool flag31 = idx == 10;
																if (flag31)
																{
																	this.openFileDialog1.FileName = "tmp10.bmp";
																}
																else
																{
																	bool flag32 = idx == 11;
																	if (flag32)
																	{
																		this.openFileDialog1.FileName = "tmp11.bmp";
																	}
																	else
																	{
																		bool flag33 = idx == 12;
																		if (flag33)
																		{
																			// For idx outside 0 to 12 no name is set, and the
																			// file already named by openFileDialog1 is the one
																			// probed and pasted.
																			this.openFileDialog1.FileName = "tmp12.bmp";
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						bool flag34;
						try
						{
							stream2 = this.openFileDialog1.OpenFile();
							stream2.Close();
							flag34 = true;
						}
						catch (Exception)
						{
							flag34 = false;
						}
						// flag2 is always true, so the paste runs only when the probe open
						// succeeded.
						bool flag35 = flag34 == flag2;
						if (flag35)
						{
							try
							{
								stream = new FileStream(this.openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
								image = Image.FromStream(stream);
								// The image goes on the clipboard unscaled. The same clipboard
								// content is then pasted into richTextBox1 and then RTB_TMP, each
								// after "\n\t\t".
								Clipboard.SetDataObject(image);
								try
								{
									this.add_text_to_myrtb(this.richTextBox1, "\n\t\t");
									Module1.Sleep(200u);
								}
								catch (Exception)
								{
								}
								try
								{
									this.add_text_to_myrtb(this.RTB_TMP, "\n\t\t");
									Module1.Sleep(200u);
								}
								catch (Exception)
								{
								}
								if (image != null)
								{
									image.Dispose();
								}
								try
								{
									Clipboard.Clear();
								}
								catch (Exception)
								{
								}
								stream.Close();
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs on every timer tick and does nothing until gAtest_flag and gProgRunningFlag are
		/// both zero. The timer keeps firing until then.
		/// </summary>
		private unsafe void timer_stop_mon_Tick(object sender, EventArgs e)
		{
			bool flag = Module1.gAtest_flag == 0 && Module1.gProgRunningFlag == 0;
			if (flag)
			{
				// First runs the reset for the current mode. MAC_COMMAND_SCRIPT and any mode not
				// listed do nothing in this switch.
				switch (Module1.gRunStat)
				{
				case _run_mode_t.LOGGING:
					this.enable_buttons_after_logging();
					break;
				case _run_mode_t.RUN_CERTI:
					this.enable_buttons_after_certi_test();
					break;
				case _run_mode_t.RUN_CERTI_RF:
					this.enable_buttons_after_certrf_test();
					break;
				case _run_mode_t.RUN_PERF:
					this.enable_buttons_after_perf_test();
					break;
				case _run_mode_t.RUN_RMT:
					this.enable_buttons_after_rmt();
					break;
				case _run_mode_t.RUN_DUT_CTRL:
					this.enable_buttons_after_dut_ctrl();
					break;
				case _run_mode_t.RUN_GEN_DOC:
					this.enable_buttons_after_gen_doc();
					break;
				case _run_mode_t.RUN_LBT:
				{
					// For an LBT run, the link stop command is sent to a connected instrument
					// before the buttons are re-enabled. The command text comes from the character
					// array Module1.lora_link_stop.
					bool flag2 = Module1.gRWC5020_IsConnected != 0;
					if (flag2)
					{
						this.query_remote_cmd(new string(Module1.lora_link_stop), 30000);
					}
					this.enable_buttons_after_lbt_test();
					break;
				}
				case _run_mode_t.MAC_COMMAND_SCRIPT:
					break;
				case _run_mode_t.RUN_GW_AUTO_TEST:
					this.enable_buttons_after_gw_auto(this.BT_RUN_GW_AUTO_TEST);
					break;
				}
				// A script run gets only the script reset. Every other mode, IDLE included, also
				// runs every general reset, hides the progress bar and refreshes the eight
				// selection counters.
				bool flag3 = Module1.gRunStat == _run_mode_t.MAC_COMMAND_SCRIPT;
				if (flag3)
				{
					this.enable_buttons_after_script();
				}
				else
				{
					this.enable_buttons_after_certi_test();
					this.enable_buttons_after_perf_test();
					this.enable_buttons_after_rmt();
					this.enable_buttons_after_dut_ctrl();
					this.enable_buttons_after_gen_doc();
					this.enable_buttons_after_mfg();
					this.enable_buttons_after_lbt_test();
					// This call can send the JSON-mode-off command even after non-gateway runs,
					// when the instrument is connected and the gateway auto-test tab is shown.
					this.enable_buttons_after_gw_auto(this.BT_RUN_GW_AUTO_TEST);
					this.gui_enable_all_buttons();
					this.PB_RUN_STAT.Visible = false;
					int num = Module1.gEuCertiSelCnt;
					// Example: with gEuCertiSelCnt at 5 the label shows "Selected:5".
					this.LB_EU_CERTI_SEL_NUM.Text = "Selected:" + num.ToString();
					int num2 = Module1.gUsCertiSelCnt;
					this.LB_US_CERTI_SEL_NUM.Text = "Selected:" + num2.ToString();
					int num3 = Module1.gAsCertiSelCnt;
					this.LB_AS_CERTI_SEL_NUM.Text = "Selected:" + num3.ToString();
					int num4 = Module1.gKrCertiSelCnt;
					this.LB_KR_CERTI_SEL_NUM.Text = "Selected:" + num4.ToString();
					int num5 = Module1.gInCertiSelCnt;
					this.LB_IN_CERTI_SEL_NUM.Text = "Selected:" + num5.ToString();
					int num6 = Module1.gSkCertiSelCnt;
					this.LB_SK_CERTI_SEL_NUM.Text = "Selected:" + num6.ToString();
					int num7 = Module1.gTtCertiSelCnt;
					this.LB_TT_CERTI_SEL_NUM.Text = "Selected:" + num7.ToString();
					int num8 = Module1.gAlCertiSelCnt;
					this.LB_AL_CERTI_SEL_NUM.Text = "Selected:" + num8.ToString();
				}
				// Stopping the timer and setting IDLE make the resets run once per finished run.
				// Code that starts a run must start the timer again for the next one.
				this.timer_stop_mon.Stop();
				Module1.gRunStat = _run_mode_t.IDLE;
			}
		}

		/// <summary>
		/// Opens a web page by starting a browser program at a fixed install path. If that program
		/// is missing or fails to start, the error is swallowed and nothing happens.
		/// </summary>
		private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("C:\\Program Files\\Internet Explorer\\iexplore.exe", "http://www.vendor.example/");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Moves the whole content of myRtb_a, formatting included, to myRtb_b's caret, then
		/// empties myRtb_a. It goes as rich text, not through the clipboard, which does not carry
		/// rich text between the boxes under Mono. Any failure is swallowed and leaves the target
		/// unchanged.
		/// </summary>
		private void copy_rtf_to_rtf(RichTextBox myRtb_a, RichTextBox myRtb_b)
		{
			try
			{
				myRtb_b.SelectedRtf = myRtb_a.Rtf;
				myRtb_a.Clear();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Loads an RTF file into RTB_TMP, which replaces what RTB_TMP held, then moves it into
		/// myRtb at its caret and leaves RTB_TMP empty. If LoadFile fails, the error is swallowed
		/// and myRtb is unchanged.
		/// </summary>
		private void read_file_copy_rtb(string fname, RichTextBox myRtb)
		{
			try
			{
				this.RTB_TMP.LoadFile(fname, RichTextBoxStreamType.RichText);
				this.copy_rtf_to_rtf(this.RTB_TMP, myRtb);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes a "Not Tested" entry to the main report for one performance item. perf_idx 0 to 7
		/// map to the RX1 DR0 to DR7 labels, 8 to 15 to RX2 DR0 to DR7, and 16 to 31 to TX power
		/// index perf_idx minus 16. Example: 21 selects LB_PER_TX_POW_IDX_5_TITLE.
		/// </summary>
		private void show_per_not_tested_item_notice(int perf_idx)
		{
			bool visible = false;
			switch (perf_idx)
			{
			case 0:
				bool visible2 = this.LB_PERF_RX1_DR0.Visible;
				if (visible2)
				{
					visible = true;
					// Only a visible label produces output. Its caption, without the " -Testing"
					// marker, becomes a title box built in RTB_TMP.
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR0.Text.Replace(" -Testing", ""));
				}
				break;
			case 1:
				bool visible3 = this.LB_PERF_RX1_DR1.Visible;
				if (visible3)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR1.Text.Replace(" -Testing", ""));
				}
				break;
			case 2:
				bool visible4 = this.LB_PERF_RX1_DR2.Visible;
				if (visible4)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR2.Text.Replace(" -Testing", ""));
				}
				break;
			case 3:
				bool visible5 = this.LB_PERF_RX1_DR3.Visible;
				if (visible5)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR3.Text.Replace(" -Testing", ""));
				}
				break;
			case 4:
				bool visible6 = this.LB_PERF_RX1_DR4.Visible;
				if (visible6)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR4.Text.Replace(" -Testing", ""));
				}
				break;
			case 5:
				bool visible7 = this.LB_PERF_RX1_DR5.Visible;
				if (visible7)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR5.Text.Replace(" -Testing", ""));
				}
				break;
			case 6:
				bool visible8 = this.LB_PERF_RX1_DR6.Visible;
				if (visible8)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR6.Text.Replace(" -Testing", ""));
				}
				break;
			case 7:
				bool visible9 = this.LB_PERF_RX1_DR7.Visible;
				if (visible9)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX1_DR7.Text.Replace(" -Testing", ""));
				}
				break;
			case 8:
				bool visible10 = this.LB_PERF_RX2_DR0.Visible;
				if (visible10)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR0.Text.Replace(" -Testing", ""));
				}
				break;
			case 9:
				bool visible11 = this.LB_PERF_RX2_DR1.Visible;
				if (visible11)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR1.Text.Replace(" -Testing", ""));
				}
				break;
			case 10:
				bool visible12 = this.LB_PERF_RX2_DR2.Visible;
				if (visible12)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR2.Text.Replace(" -Testing", ""));
				}
				break;
			case 11:
				bool visible13 = this.LB_PERF_RX2_DR3.Visible;
				if (visible13)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR3.Text.Replace(" -Testing", ""));
				}
				break;
			case 12:
				bool visible14 = this.LB_PERF_RX2_DR4.Visible;
				if (visible14)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR4.Text.Replace(" -Testing", ""));
				}
				break;
			case 13:
				bool visible15 = this.LB_PERF_RX2_DR5.Visible;
				if (visible15)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR5.Text.Replace(" -Testing", ""));
				}
				break;
			case 14:
				bool visible16 = this.LB_PERF_RX2_DR6.Visible;
				if (visible16)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR6.Text.Replace(" -Testing", ""));
				}
				break;
			case 15:
				bool visible17 = this.LB_PERF_RX2_DR7.Visible;
				if (visible17)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PERF_RX2_DR7.Text.Replace(" -Testing", ""));
				}
				break;
			case 16:
				bool visible18 = this.LB_PER_TX_POW_IDX_0_TITLE.Visible;
				if (visible18)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_0_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 17:
				bool visible19 = this.LB_PER_TX_POW_IDX_1_TITLE.Visible;
				if (visible19)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_1_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 18:
				bool visible20 = this.LB_PER_TX_POW_IDX_2_TITLE.Visible;
				if (visible20)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_2_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 19:
				bool visible21 = this.LB_PER_TX_POW_IDX_3_TITLE.Visible;
				if (visible21)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_3_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 20:
				bool visible22 = this.LB_PER_TX_POW_IDX_4_TITLE.Visible;
				if (visible22)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_4_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 21:
				bool visible23 = this.LB_PER_TX_POW_IDX_5_TITLE.Visible;
				if (visible23)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_5_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 22:
				bool visible24 = this.LB_PER_TX_POW_IDX_6_TITLE.Visible;
				if (visible24)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_6_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 23:
				bool visible25 = this.LB_PER_TX_POW_IDX_7_TITLE.Visible;
				if (visible25)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_7_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 24:
				bool visible26 = this.LB_PER_TX_POW_IDX_8_TITLE.Visible;
				if (visible26)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_8_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 25:
				bool visible27 = this.LB_PER_TX_POW_IDX_9_TITLE.Visible;
				if (visible27)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_9_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 26:
				bool visible28 = this.LB_PER_TX_POW_IDX_10_TITLE.Visible;
				if (visible28)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_10_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 27:
				bool visible29 = this.LB_PER_TX_POW_IDX_11_TITLE.Visible;
				if (visible29)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_11_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 28:
				bool visible30 = this.LB_PER_TX_POW_IDX_12_TITLE.Visible;
				if (visible30)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_12_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 29:
				bool visible31 = this.LB_PER_TX_POW_IDX_13_TITLE.Visible;
				if (visible31)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_13_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 30:
				bool visible32 = this.LB_PER_TX_POW_IDX_14_TITLE.Visible;
				if (visible32)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_14_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			case 31:
				bool visible33 = this.LB_PER_TX_POW_IDX_15_TITLE.Visible;
				if (visible33)
				{
					visible = true;
					Module1.make_title_box(this.RTB_TMP, this.LB_PER_TX_POW_IDX_15_TITLE.Text.Replace(" -Testing", ""));
				}
				break;
			}
			// A hidden label, or a perf_idx outside 0 to 31, leaves visible false and writes
			// nothing.
			bool flag = visible;
			if (flag)
			{
				// The title is moved into richTextBox1 first, so the " : Not Tested" line that
				// SetText adds with code 1000 follows it.
				this.copy_rtf_to_rtf(this.RTB_TMP, this.richTextBox1);
				this.SetText(1000, "\t" + " : Not Tested\n\n\n");
			}
		}
	}
}
