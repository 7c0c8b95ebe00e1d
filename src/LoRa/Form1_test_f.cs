using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;



using System.Diagnostics;

using System.Net.Sockets;

using System.IO;
using System.Diagnostics.CodeAnalysis;

using System.Drawing.Imaging;

using System.Security.Cryptography;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Office.Interop.Word;

using OpenTK.Graphics.OpenGL;

namespace LoRa
{
	public partial class Form1 : Form
	{
		#region Form1_TEST_CLICK
		private void LB_PERF_SENS_AND_POW_TEST_Click(object sender, EventArgs e)
		{
			if ((PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))) return;

			if (Module1.gDisp_thread_flag != 0) return;

			if (Module1.gOpeningDutInfoFlag != 0 || Module1.gAtest_flag != 0) return;
			rx1_perf_dr_click(0, 0);

			disp_thread();
		}

		private void LB_PERF_SENS_RX2_Click(object sender, EventArgs e)
		{
			if ((PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))) return;

			if (Module1.gDisp_thread_flag != 0) return;

			if (Module1.gOpeningDutInfoFlag != 0 || Module1.gAtest_flag != 0) return;
			rx2_perf_dr_click(8, 1);

			disp_thread();
		}
		#endregion
#if true
		#region FORM1_BUTTON_CONTROL_FUNC
		private void LST_CAPT_BMP_MouseClick(object sender, MouseEventArgs e)
		{
			capt_bmp_list_update();
		}

		private void LST_CAPT_BMP_SelectedIndexChanged(object sender, EventArgs e)
		{
			capt_bmp_list_update();
		}

		private void capt_bmp_list_update()
		{
			bool bFileExist = true;
			System.IO.Stream fileStream = null;
			System.IO.Stream stream = null;
			bool fileExist;

			fileStream = null;

			if (LST_CAPT_BMP.Items.Count > 0)
			{
				/***************적합하지 않으면 ****************/
				/* 리스트의 item수보다 큰 index 면 맨 마지막 index 로 THEN */
				if (LST_CAPT_BMP.SelectedIndex > (LST_CAPT_BMP.Items.Count - 1))
				{
					LST_CAPT_BMP.SelectedIndex = (LST_CAPT_BMP.Items.Count - 1);
				}
				/***리스트에서 선택된 index 가 0 보다 작으면 맨 0 번 index 로***/
				else if (LST_CAPT_BMP.SelectedIndex < 0)
				{
					LST_CAPT_BMP.SelectedIndex = 0;
				}
				/******************************************/


				TB_CAPTURED_FNAME.Text = PrjData.DutPath + "\\" + LST_CAPT_BMP.Items[LST_CAPT_BMP.SelectedIndex].ToString();
				openFileDialog1.FileName = TB_CAPTURED_FNAME.Text;


				try
				{
					stream = openFileDialog1.OpenFile();
					stream.Close();
					fileExist = true;
				}
				catch (System.Exception)
				{
					fileExist = false;
					return;
				}

				if (fileExist == bFileExist)
				{
					try
					{
						fileStream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
						pictureBox2.Image = Image.FromStream(fileStream);
						fileStream.Close();
					}
					catch (System.Exception)
					{ 
					}
				}
			}
		}

		/// <summary>
		/// Fills the capture list with the names of the BMP files of the folder; a folder that
		/// cannot be read leaves it empty.
		/// </summary>
		private void update_bmp_list(string path)
		{
			string[] files = null;

			LST_CAPT_BMP.Items.Clear();
			try
			{
				files = Directory.GetFiles(path, "*.bmp");
			}
			catch (System.Exception)
			{
				return;
			}
			Array.Sort(files);
			for (int i = 0; i < files.Length; i++)
			{
				LST_CAPT_BMP.Items.Add(Path.GetFileName(files[i]));
			}
		}

		/// <summary>
		/// Saves the window, as far as it is on its screen, as a BMP. With CB_WITHOUT_NAME checked
		/// it goes to the DUT folder under the DUT name and the time, as the spy text is named;
		/// otherwise the save dialog asks for the name. Any failure in saving is ignored, as for
		/// the spy text.
		/// </summary>
		private void BT_SCR_CAPT_Click(object sender, EventArgs e)
		{
			string fname = null;
			Bitmap img = null;

			fname = PrjData.DutPath + "\\" + TB_DUT_NAME.Text + "_" + Module1.remove_colon(DateTime.Now.ToString()) + ".bmp";
			if (!CB_WITHOUT_NAME.Checked)
			{
				SaveFileDialog_ScrCapt.FileName = fname;
				if (SaveFileDialog_ScrCapt.ShowDialog() != DialogResult.OK)
					return;
				fname = SaveFileDialog_ScrCapt.FileName;
				// The dialog's closing is handled and the window painted again where the dialog
				// was before the screen is copied.
				System.Windows.Forms.Application.DoEvents();
				Refresh();
			}
			try
			{
				System.Drawing.Rectangle area = System.Drawing.Rectangle.Intersect(Bounds, Screen.FromControl(this).Bounds);
				img = new Bitmap(area.Width, area.Height);
				using (Graphics g = Graphics.FromImage(img))
				{
					g.CopyFromScreen(area.Location, new System.Drawing.Point(0, 0), area.Size);
				}
				using (FileStream fileStream = new FileStream(fname, FileMode.Create))
				{
					img.Save(fileStream, ImageFormat.Bmp);
				}
				img.Dispose();
			}
			catch (System.Exception) { }
			update_bmp_list(PrjData.DutPath);
		}

		private void TB_NEW_DUT_NAME_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				BT_CREAT_DUT_Click(sender, null);
		}

		private void TB_NEW_DUT_NAME_KeyPress(object sender, KeyPressEventArgs e)
		{
			Module1.check_char_valid(e);
	}


		private void PN_CLOSEBOX_NEW_DUT_MouseClick(object sender, MouseEventArgs e)
		{
			PN_CREATING_DUT.Visible = false;
		}

		private void PN_CLOSEBOX_SET_FAVOR_MouseClick(object sender, MouseEventArgs e)
		{
			PN_CONFIG.Visible = false;
		}

		private void LB_TCASE_LORA_TMOD_ACT_MouseLeave(object sender, EventArgs e)
		{
			LB_TCASE_LORA_TMOD_ACT.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular);
			LB_CERTI_TESTED_DOC_NAME.Text = "";
		}

		private void BT_CLOSE_REPORT_BOX_Click(object sender, EventArgs e)
		{
			PN_REPORT_LIST_BOX.Visible = false;
		}

		private bool Select_n_open_file_in_list(ListBox LST)
		{
			bool bFileExist = true;
			bool fileExist, RetVal;
			System.IO.Stream stream = null;

			fileExist = false;
			if (LST.Items.Count > 0)
			{
				/***************적합하지 않으면 ****************/
				/* 리스트의 item수보다 큰 index 면 맨 마지막 index 로 THEN */
				if (LST.SelectedIndex > (LST.Items.Count - 1))
				{
					LST.SelectedIndex = (LST_REPORT.Items.Count - 1);
				}
				/***리스트에서 선택된 index 가 0 보다 작으면 맨 0 번 index 로***/
				else if (LST.SelectedIndex < 0)
				{
					LST.SelectedIndex = 0;
				}
				/******************************************/
				openFileDialog1.FileName = PrjData.DutPath + "\\" + LST.Items[LST.SelectedIndex].ToString();

				try
				{
					stream = openFileDialog1.OpenFile();
					stream.Close();
					fileExist = true;
				}
				catch (System.Exception)
				{
					fileExist = false;
					return fileExist;
				}

				if (fileExist == bFileExist && LST == LST_REPORT)
				{
					try
					{
						Process.Start(openFileDialog1.FileName);
					}
					catch (System.Exception)
					{
						MessageBox.Show("Cannot open file or find correct executables application");
					}
				}
			}

			RetVal = fileExist;
			return RetVal;
		}

		private void LST_REPORT_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			bool isOpen = true;

			bool RetVal = Select_n_open_file_in_list(LST_REPORT);

			if (RetVal == isOpen)
				PN_REPORT_LIST_BOX.Visible = false;
		}

		private void LST_REPORT_MouseHover(object sender, EventArgs e)
		{
			LB_REPORT_BOX_MSG.Visible = true;
		}

		private void LST_REPORT_MouseLeave(object sender, EventArgs e)
		{
			LB_REPORT_BOX_MSG.Visible = false;
		}


		private void PN_CLOSE_REPORT_BOX_MouseClick(object sender, MouseEventArgs e)
		{
			PN_REPORT_LIST_BOX.Visible = false;
		}

		private void menuStrip1_MouseClick(object sender, MouseEventArgs e)
		{
			if (!Module1.gAtest_flag.Equals(0)) return;

			close_my_popup();
		}

		private void act_certi_works(_Certi_t CERTI_REG, String ElapsedTime, String RegStr, String VerStr)
		{
			LB_ELAPSED_TIME_TOTAL.Text = ElapsedTime;
			TB_CURRENT_WORK.Text = "PRE-CERTIFICATION - " + RegStr + " " + VerStr;
			if (Module1.gAtest_flag.Equals(0))
			{
				try
				{
					create_cert_summary_table(CERTI_REG, richTextBox1);
				}
				catch (System.Exception) { }
			}
		}
		private void invalidate_perf_graphs()
		{
			PN_DRAW_TPOW.Invalidate();
			PN_DRAW_TPOW_CH.Invalidate();
			PN_DRAW_PER.Invalidate();
		}
		private void set_perf_config_btns_true()
		{
			set_test_menu_cfg_enable();
			BT_PERF_CONFIG.Enabled = true;
			BT_UTIL_MFG_CFG.Enabled = true;
			BT_UTIL_LBT_CFG.Enabled = true;
		}
		private void set_perf_config_btns_false()
		{
			set_test_menu_cfg_disable();
			testConfigToolStripMenuItem.Enabled = false;
			BT_PERF_CONFIG.Enabled = false;
			BT_UTIL_MFG_CFG.Enabled = false;
			BT_UTIL_LBT_CFG.Enabled = false;
		}
		private void show_current_work()
		{
			bool my_val;

			if (RTB_MY.Visible)
			{
				DateTime start_time = new DateTime();

				start_time = DateTime.Now;
				RTB_MY.AppendText("start show_current_work() " + start_time.ToString() + "\n");
				RTB_MY.ScrollToCaret();
			}
			LB_ESTI_TIME_TOTAL.Text = "00:00:00";
			LB_ESTI_TIME_CURR_ITEM.Text = "00:00:00";
			LB_ELAPSED_TIME_TOTAL.Text = "00:00:00";
			LB_ELAPSED_TIME_CURR_ITEM.Text = "00:00:00";

			PN_RF_CERT.Visible = false;

			CB_LORAWAN_VER.Enabled = true;
			PN_GRAPH_BACK.Visible = false;
			GRB_DUT_CTRL_CONFIG.Visible = false;


			Module1.Sleep(1);

			if (Module1.gDemoUnit == 0)
			{
				my_val = true;
			}
			else
			{
				my_val = false;
			}
			BT_CREATE_REPORT.Enabled = my_val;

			enable_buttons();
			CB_RWC5020_MODE.Enabled = true;
			CB_LORA_REGION.Enabled = true;

			System.Drawing.Point pt;
			pt = new System.Drawing.Point(5, -1000);
			PN_MFG_WINDOW.Location = pt;
			pt = new System.Drawing.Point(495,  -50);
			PN_CERT_PLOSS.Location = pt;

			if ((TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI))
			{
				GR_GW_AUTO_REPORT_OPT.Visible = false;

				if ((PrjData.DutName.Contains("NONE") && richTextBox1.Text.Length > 0))
				{
					richTextBox1.Clear();
				}
				if ((TAB_CERTI_SUB.SelectedTab != TAB_CERTI_RF))
				{
					var PTpt = Size;
					pt = new System.Drawing.Point(495, PTpt.Height-194);
					PN_CERT_PLOSS.Location = pt;
				}
				else
				{
					pt = new System.Drawing.Point(495,-59);
					PN_CERT_PLOSS.Location = pt;
				}
				CB_RWC5020_MODE.SelectedIndex = 0;
				CB_PERF_TEST_CLASS.SelectedIndex = 0;
				CB_LORAWAN_VER.SelectedIndex = 0;

				CB_RWC5020_MODE.Enabled = false;
				CB_LORA_REGION.Enabled = false;
				CB_LORAWAN_VER.Enabled = true;

				PN_REGION_OP.Visible = false;
				PN_TIME_WIN.Visible = true;
				CB_PERF_TEST_CLASS.Enabled = false;

				PN_MAC_COMMAND.Visible = false;
				PN_GW_AUTO_RESULT.Visible = false;
				PN_SEND_MAC_CMD_TITLE_BAR.Visible = false;

				richTextBox1.Visible = true;
				GRB_CERT_OPT_TEST_CK.Visible = true;
				setup_region_ch_mask();

				if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_EU))
				{
					act_certi_works(_Certi_t.__TEU__,
							 PrjData.EuElapsedTime,
							  "EU_868",
							   CB_EU_SCERTI_VER.SelectedItem.ToString());
				}
				else if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_US))
				{
					act_certi_works(_Certi_t.__TUS__,
							 PrjData.UsElapsedTime,
							  "US_915",
							   CB_US_CERTI_VER.SelectedItem.ToString());
				}
				else if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_SKT))
				{
					act_certi_works(_Certi_t.__TKR__,
							  PrjData.KrElapsedTime,
							   "KR_920",
							   "");
				}
				else if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_KR))
				{
					act_certi_works(_Certi_t.__TSK__,
							PrjData.SkElapsedTime,
							  "KR_920",
							   CB_KR_CERTI_VER.SelectedItem.ToString());
				}
				else if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AS))
				{
					act_certi_works(_Certi_t.__TAS__,
							  PrjData.AsElapsedTime,
							   "AS_923",
							   CB_AS_CERTI_VER.SelectedItem.ToString());
				}
				else if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_IN))
				{
					act_certi_works(_Certi_t.__TIN__,
							  PrjData.InElapsedTime,
							   "IN_865",
							   "");
				}
				else if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_TT))
				{
					act_certi_works(_Certi_t.__TTT__,
							  PrjData.TtElapsedTime,
							  "IN_865",
							   "");
				}
				else if ((TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AL))
				{
					act_certi_works(_Certi_t.__TAL__,
							  PrjData.AlElapsedTime,
							   "CN_470",
							   "");
				}
				else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_RF)
				{
					richTextBox1.Visible = false;
					PN_RF_CERT.Visible = true;
					if (CB_CHAMBER_RS232_COMP.Enabled == true)
						LB_CHMB_CTRL_PORT_INFO.Text = "";
					else
						LB_CHMB_CTRL_PORT_INFO.Text = CB_CHAMBER_RS232_COMP.Text;

					GRB_CERT_OPT_TEST_CK.Visible = false;
					TB_CURRENT_WORK.Text = "CERTIFICATION - RF";
				}
			}
			else if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF))
			{
				PN_MAC_COMMAND.Visible = false;
				setup_region_ch_mask();

				if ((TAB_PERF_SUB.SelectedTab == TAB_PERF_PER))
				{
					Module1.gOpeningDutInfoFlag = 1;

					PN_PERF_SENS_TEST_PARAM.Controls.Add(PN_PERF_PER_PARAM);
					groupBox2.Controls.Add(PN_PERF_PER_RX);
					Module1.gPerfTestedRegion = CB_LORA_REGION.SelectedIndex;

					PN_GRAPH_BACK.Visible = true;
					PN_REGION_OP.Visible = false;
					PN_TIME_WIN.Visible = true;
					richTextBox1.Visible = true;

					CB_PERF_TEST_CLASS.Enabled = true;
					PN_GW_AUTO_RESULT.Visible = false;
					PN_SEND_MAC_CMD_TITLE_BAR.Visible = false;

					if (CK_SEND_CMD_2_DUT_CERTI.Checked)
						GRB_DUT_CTRL_CONFIG.Visible = true;
					else
						GRB_DUT_CTRL_CONFIG.Visible = false;

					TB_CURRENT_WORK.Text = $"PERFORMANCE - PER & TxPow : {CB_LORAWAN_VER.SelectedItem.ToString()}";
					if (PrjData.DutName.Equals("NONE"))
						BT_PERF_CONFIG.Enabled = false;

					update_perf_info_window();
					if (Module1.gAtest_flag.Equals(0) && !PrjData.PrjName.Equals(".\\") && !PrjData.PrjName.Equals("NONE") && PrjData.DutName.Length > 0 && !PrjData.DutName.Equals("NONE"))
					{
						process_show_perf_summary_table();
					}
					invalidate_perf_graphs();
					Module1.gOpeningDutInfoFlag = 0;
				}
				else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_LBT_TEST)
				{
					PN_GRAPH_BACK.Visible = false;
					PN_GW_AUTO_RESULT.Visible = false;
					richTextBox1.Clear();
					richTextBox1.Visible = true;
					PN_TIME_WIN.Visible = true;
					System.Drawing.Point pt1;
					pt1 = new System.Drawing.Point(5, -1000);
					PN_MFG_WINDOW.Location = pt1;
					TB_CURRENT_WORK.Text = "PERFORMANCE - LBT";
					if (Module1.gAtest_flag.Equals(0))
					{
						set_perf_lbt_auto_params(Module1.gCurLbtTestSel);
					}
				}
				else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST)
				{
					PN_GRAPH_BACK.Visible = false;
					TB_CURRENT_WORK.Text = "PERFORMANCE - NON-REGRESSION OF GW";
					PN_GW_AUTO_RESULT.Visible = true;
					PN_TIME_WIN.Visible = true;
					renew_gw_auto_test_graph_and_text();
				}
			}
			else if ((TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG))
			{
				setup_region_ch_mask();

				PN_GRAPH_BACK.Visible = false;
				PN_TIME_WIN.Visible = false;
				CB_PERF_TEST_CLASS.Enabled = true;
				PN_SEND_MAC_CMD_TITLE_BAR.Visible = true;
				PN_GW_AUTO_RESULT.Visible = false;
				PN_MAC_COMMAND.Show();
				PN_MAC_COMMAND.Visible = true;
				PN_MAC_COMMAND.Enabled = true;

				if (Module1.gDemoUnit == 0)
				{
					my_val = true;
				}
				else
				{
					my_val = false;
				}
				BT_CREATE_REPORT.Enabled = my_val;

				if (!CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON"))
				{
					CB_NST_TRX.Visible = false;
					PN_REGION_OP.Visible = false;
				}
				else
				{
					PN_MAC_COMMAND.Enabled = false;
					CB_NST_TRX.Visible = true;
				}
				TB_CURRENT_WORK.Text = "LINK ANALYZER " + CB_LORAWAN_VER.SelectedItem.ToString();
				richTextBox1.Visible = false;
				set_mac_cmd_config_display_status_bar();
				set_mac_cmd_ch_mask_visible();
				setup_link_ana_display();

			}
			else if ((TAB_MAIN_MENU.SelectedTab == TAB_UTIL))
			{
				richTextBox1.Clear();

				CB_PERF_TEST_CLASS.Enabled = false;
				BT_CREATE_REPORT.Enabled = false;
				PN_SEND_MAC_CMD_TITLE_BAR.Visible = false;
				PN_MAC_COMMAND.Visible = false;
				PN_GW_AUTO_RESULT.Visible = false;
				TB_CURRENT_WORK.Text = "UTILITIES";
				CB_PERF_TEST_CLASS.SelectedIndex = 0;

				if ((TAB_UTIL_SUB.SelectedTab == TAB_UTIL_CAPT_SCR))
				{
					richTextBox1.Visible = true;
					PN_TIME_WIN.Visible = false;
					TB_CURRENT_WORK.Text += " - SCREEN CAPTURE";
					System.Drawing.Point pt2;

					pt2 = new System.Drawing.Point(5, -1000);
					PN_MFG_WINDOW.Location = pt2;
				}
				else if ((TAB_UTIL_SUB.SelectedTab == TAB_UTIL_REMOTE))
				{
					richTextBox1.Visible = true;
					PN_TIME_WIN.Visible = false;
					TB_CURRENT_WORK.Text += " - TESTER CONTROL";
					System.Drawing.Point pt3;
					pt3 = new System.Drawing.Point(5, -1000);
					PN_MFG_WINDOW.Location = pt3;

				}
				else if ((TAB_UTIL_SUB.SelectedTab == TAB_UTIL_DUT_CTRL))
				{
					richTextBox1.Visible = true;
					PN_TIME_WIN.Visible = false;
					TB_CURRENT_WORK.Text += " - DUT CONTROL";
					System.Drawing.Point pt4;
					pt = new System.Drawing.Point(5, -1000);
					PN_MFG_WINDOW.Location = pt;
					pt4 = new System.Drawing.Point(450, 195);
					PN_DUT_PORT_CFG.Location = pt4;
				}
				else if ((TAB_UTIL_SUB.SelectedTab == TAB_UTIL_MFG))
				{

					richTextBox1.Visible = false;
					PN_TIME_WIN.Visible = true;
					richTextBox1.Visible = false;
					System.Drawing.Point pt5;
					pt = new System.Drawing.Point(8, 3);
					PN_MFG_WINDOW.Location = pt;
					TB_CURRENT_WORK.Text += " - MFG";
					pt5 = new System.Drawing.Point(450, 195);
					PN_DUT_PORT_CFG.Location = pt5;
				}

			}
			else
			{
				PN_MAC_COMMAND.Visible = false;
				PN_TIME_WIN.Visible = false;
			}

			Module1.gWaitingResize = 1;
		}

		private void set_mac_cmd_config_display_status_bar()
		{
			String my_str = null;
			LB_MAC_CMD_CONFIG.Text = "";

			my_str = "DUT TYPE : " + CB_RWC5020_MODE.Text + " / LoRaWAN : " + CB_LORAWAN_VER.Text + " / REGION : " + CB_LORA_REGION.Text + " / CLASS : " + CB_PERF_TEST_CLASS.Text;

			if ((TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG))
			{
				if ((CB_LORA_REGION.SelectedItem.ToString().Contains("CN")))
				{
					if ((CB_OPERATOR.SelectedItem.ToString().Contains("LoRa")))
					{
						LB_MAC_CMD_CONFIG.Text = my_str + " / OP : " + CB_OPERATOR.SelectedItem.ToString();
					}
					else
					{
						LB_MAC_CMD_CONFIG.Text = my_str + " / OP : " + CB_OPERATOR.SelectedItem.ToString() + " / MODE : " + CB_CLAA_MODE.SelectedItem.ToString();
					}
				}
				else
				{
					LB_MAC_CMD_CONFIG.Text = my_str;
				}
			}
		}



		private void close_my_popup()
		{
			PN_CONFIG.Visible = false;
			PN_CREATING_DUT.Visible = false;
			PN_REPORT_LIST_BOX.Visible = false;
			PN_PERF_CW_INF_FREQ_SET.Visible = false;
			PN_DUT_CMD.Visible = false;
			PN_DUT_PORT_CFG.Visible = false;
			PN_REMOTE_PORT_CFG.Visible = false;
			PN_CHAMBER_PORT_CFG.Visible = false;
			PN_RWC5020A_CONTROL.Visible = false;
			PN_PERF_TEST_CONFIG.Visible = false;
			PN_GW_IP_CFG.Visible = false;
			PN_PC_REMOTE_CMD_LIST.Visible = false;
			PN_PERF_TEST_CONFIG.Visible = false;
			PN_PERF_PER_TARGET_CH_INFO.Visible = false;
		}
		private void LST_CAPT_BMP_KeyDown(object sender, KeyEventArgs e)
		{
			KeyAction_in_list(LST_CAPT_BMP, e);
		}

		private void BT_OPEN_PRJ_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = null;
			popup_wait_win();
			if (!PrjData.PrjName.Equals(".\\") && !PrjData.PrjName.Equals("NONE"))
			{
				save_ini_util("rwc5020.ini");
				save_ini_prj(PrjData.PrjIniName);
				Module1.Sleep(300);
			}
			item = (ToolStripMenuItem)sender;
			open_prj(item.Text);

			if (!PrjData.PrjName.Equals(".\\") && !PrjData.PrjName.Equals("NONE"))
			{
				save_ini_util("rwc5020.ini");
			}
			remov_wait_win();
		}

		private void FavorateEnvToolStripMenuItem_Click(object sender, EventArgs e)
		{

			if (!Module1.gAtest_flag.Equals(0)) return;
			close_my_popup();
			PN_CONFIG.Visible = true;
		}

		private void RTB_SEND_CMD_MouseClick(object sender, MouseEventArgs e)
		{
			close_my_popup();
		}

		private void TAB_PERF_MouseClick(object sender, MouseEventArgs e)
		{
			close_my_popup();
		}

		private void RTB_LOG_MouseClick(object sender, MouseEventArgs e)
		{
			close_my_popup();
		}

		private void TAB_UTIL_MouseClick(object sender, MouseEventArgs e)
		{
			close_my_popup();
		}

		private void KeyAction_in_list(ListBox LST, KeyEventArgs e)
		{
			DialogResult result;
			String fname = null;

			if (e.KeyCode == Keys.Delete)
			{
				if ((LST.Items.Count > 0))
				{

					/***************적합하지 않으면 ****************/
					/* 리스트의 item수보다 큰 index 면 맨 마지막 index 로 THEN */
					if (LST.SelectedIndex > (LST.Items.Count - 1))
					{
						LST.SelectedIndex = (LST.Items.Count - 1);
					}
					/***리스트에서 선택된 index 가 0 보다 작으면 맨 0 번 index 로***/
					else if (LST.SelectedIndex < 0)
					{
						LST.SelectedIndex = 0;
					}
					/******************************************/

					fname = PrjData.DutPath + "\\" + LST.Items[LST.SelectedIndex].ToString();
					result = MessageBox.Show("Delete file?\n" + LST.Items[LST.SelectedIndex].ToString(), "File",
		  MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (result == DialogResult.Yes)
					{
						Module1.del_myfile_by_fname(fname);
						if (LST == LST_REPORT)
							update_report_list(PrjData.DutPath);
						if (LST == LST_CAPT_BMP)
							update_bmp_list(PrjData.DutPath);
					}
				}
			}
		}

		private void LST_REPORT_KeyDown(object sender, KeyEventArgs e)
		{
			KeyAction_in_list(LST_REPORT, e);
		}

		private void timer_lora_link_to_Tick(object sender, EventArgs e)
		{
			if ((Module1.gLoraLinkTOVal > 0))
			{
				Module1.gLoraLinkTOVal -= 1;
			}
			if ((Module1.gLoraLinkTOVal == 0))
			{
				SetText(1001, "TimeOUt");
				timer_lora_link_to.Stop();
			}
			else
			{
				int val = Module1.gLoraLinkTOVal;
				SetText(1001, "Left time : " + val.ToString());
				timer_lora_link_to.Start();
			}
		}

		private void BT_SHOW_DUT_CMD_Click(object sender, EventArgs e)
		{
			close_my_popup();
			PN_DUT_CMD.Visible = true;
		}

		private void BT_CLOSE_DUT_CMD_Click(object sender, EventArgs e)
		{
			PN_DUT_CMD.Visible = false;

		}

		private void CK_SHOW_RMT_SCR_IN_LOGGING_CheckedChanged(object sender, EventArgs e)
		{
			Form_rmon form2 = null;

			if (CK_SHOW_RMT_SCR_IN_LOGGING.Checked == true)
			{
				form2 = new Form_rmon();
				form2.Show();
				SharedData.CK_SHOW_RMON.Checked = true;

				timer_rmon.Interval = (Int32)NUM_RMON_INTVAL.Value;
				timer_rmon.Enabled = true;
				timer_rmon.Start();

			}
			else
			{
				SharedData.CK_SHOW_RMON.Checked = false;
				timer_rmon.Stop();
				timer_rmon.Enabled = false;
			}
		}

		private void set_stop_value_ato_start_step(NumericUpDown START_VAL, TextBox STOP_VAL)
		{
			double my_val = 0, val2 = 0;
			Decimal bak, sensi_steb_val, sm_val;
			Color my_color;
			int step_num = 1;

			sm_val = step_num;
			sensi_steb_val = (NUM_PERF_SENS_STEP_NUMBER.Value - sm_val);
			bak = NUM_PERF_SENS_POW_STEP.Value * sensi_steb_val;
			my_val = (double)(START_VAL.Value - bak);
			val2 = my_val;
			STOP_VAL.Text = val2.ToString("F1");

			if (my_val < -150)
				my_color = Color.Red;
			else
				my_color = Color.Black;
			STOP_VAL.ForeColor = my_color;
		}

		private void check_invalid_sens_cri_range_all()
		{
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR0, NUM_PERF_SENS_POW_START_DR0, TB_NUM_PERF_STOP_POW_DR0);
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR1, NUM_PERF_SENS_POW_START_DR1, TB_NUM_PERF_STOP_POW_DR1);
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR2, NUM_PERF_SENS_POW_START_DR2, TB_NUM_PERF_STOP_POW_DR2);
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR3, NUM_PERF_SENS_POW_START_DR3, TB_NUM_PERF_STOP_POW_DR3);
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR4, NUM_PERF_SENS_POW_START_DR4, TB_NUM_PERF_STOP_POW_DR4);
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR5, NUM_PERF_SENS_POW_START_DR5, TB_NUM_PERF_STOP_POW_DR5);
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR6, NUM_PERF_SENS_POW_START_DR6, TB_NUM_PERF_STOP_POW_DR6);
			Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR7, NUM_PERF_SENS_POW_START_DR7, TB_NUM_PERF_STOP_POW_DR7);
		}
		private void change_sens_pow_stop()
		{
			try
			{
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR0, TB_NUM_PERF_STOP_POW_DR0);
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR1, TB_NUM_PERF_STOP_POW_DR1);
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR2, TB_NUM_PERF_STOP_POW_DR2);
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR3, TB_NUM_PERF_STOP_POW_DR3);
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR4, TB_NUM_PERF_STOP_POW_DR4);
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR5, TB_NUM_PERF_STOP_POW_DR5);
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR6, TB_NUM_PERF_STOP_POW_DR6);
				set_stop_value_ato_start_step(NUM_PERF_SENS_POW_START_DR7, TB_NUM_PERF_STOP_POW_DR7);
			}
			catch (Exception)
			{ }
		}
		private void NUM_PERF_SENS_POW_STEP_ValueChanged(object sender, EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0)
			{

				if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
				{
					if (Module1.gPerfTestReportSel == 0)
					{
						Module1.LORA_PERF_RX1_POW_STEP = (double)NUM_PERF_SENS_POW_STEP.Value;
					}
					else
					{
						Module1.LORA_PERF_RX2_POW_STEP = (double)NUM_PERF_SENS_POW_STEP.Value;
					}
				}
				else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
				{
					Module1.LORA_PERF_GW_POW_STEP = (double)NUM_PERF_SENS_POW_STEP.Value;
				}
				change_sens_pow_stop();
			}
		}

		#endregion
#endif

	}
}
