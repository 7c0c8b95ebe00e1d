/*
 * Routes text from any thread into the form's rich text boxes and status field, picking the target
 * control by a numeric flag code and colouring command lines by keyword. It wraps remote command
 * queries so callers can send with an integer or float argument, or read back an int or float that
 * falls back to 0. It echoes selected traffic to the spy log depending on the active tab, and
 * queries the serial port with a fixed wait. It also rebuilds the instrument and gateway network
 * endpoints from the address controls, tracks connection state in Module1 globals, saves the link
 * log, checks that required key fields are filled for the chosen join mode and version, starts
 * region certification runs, and polls MAC send status on a timer.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using Microsoft.Office.Interop.Word;
using Type = System.Type;
using System.Drawing;
using Application = System.Windows.Forms.Application;


using System.Drawing.Imaging;
using System.Linq;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;



namespace LoRa
{
	public partial class Form1 : Form
	{

		/// <summary>
		/// Appends the text, then moves the caret to the end before scrolling, so the box always
		/// shows the newest text; without the SelectionStart step, ScrollToCaret would scroll to
		/// wherever the caret last was.
		/// </summary>
		void add_rtb_text_and_scroldown(RichTextBox RTB, string text)
		{
			RTB.AppendText(text);
			RTB.SelectionStart = RTB.Text.Length;
			RTB.ScrollToCaret();
		}


		/// <summary>
		/// Single entry point for writing text to the form's controls. When called from a non-UI
		/// thread it re-invokes itself on the UI thread with the same arguments through the
		/// synchronous Invoke, so the caller waits until the text is written. A flag that matches
		/// no case writes nothing.
		/// </summary>
		void SetText(int flag, string str)
		{
			string newStr;
			newStr = null;
			if (richTextBox1.InvokeRequired)
			{
				SetTextDelegate stdlg = new SetTextDelegate(SetText);
				object[] paramarray = { flag, str };
				this.Invoke(stdlg, paramarray);
			}
			else
			{
				newStr = str;
				switch (flag)
				{
					case 1000:
						{
							add_rtb_text_and_scroldown(richTextBox1, newStr);
							break;
						}

					case 1001:
						{
							TB_STATUS.Text = str;
							break;
						}
					case 1103:
						{
							add_rtb_text_and_scroldown(RTB_GW_CW_INF_TEST_LOG, newStr);
							break;
						}
					case 1022:
						{
							add_rtb_text_and_scroldown(RTB_RSP_FROM_DUT, newStr);
							break;
						}
					case 1016:
						{
							add_rtb_text_and_scroldown(RTB_LOG, newStr);
							break;
						}
					case 1101:
						{
							add_rtb_text_and_scroldown(RTB_GW_SENS_LOG, newStr);
							break;
						}

					case 1012:
						{
							// Spy text is appended only while gLinkMessageLog_Flag is 0, so every
							// SetText(1012, ...) caller, including the serial echo in
							// query_rwc_uart, is muted when that flag is set.
							if (Module1.gLinkMessageLog_Flag == 0)
							{
								add_rtb_text_and_scroldown(RTB_SPY, newStr);
							}
							break;
						}
					case 1023:
						{
							add_rtb_text_and_scroldown(RTB_TX_POW_TBL, newStr);

							break;
						}



					case 1024:
						{
							add_rtb_text_and_scroldown(RTB_RMT_CMD_LIST, newStr);
							break;
						}
					case 1025:
						{

							add_rtb_text_and_scroldown(RTB_MFG, newStr);

							break;
						}
					case 1104:
						{

							add_rtb_text_and_scroldown(RTB_MY, newStr);
							break;
						}
					case 1020:
						{
							// SelectionColor is set at the caret before appending, so the appended
							// text takes that colour. The first matching keyword wins: a line
							// holding both "CONF:" and "#" is blue, not lavender. START_FOR and
							// END_FOR share orange, and a line with no keyword is black.
							if (newStr.Contains("CONF:"))
							{
								RTB_SEND_CMD.SelectionColor = Color.Blue;
							}
							else if (newStr.Contains("EXEC:"))
							{
								RTB_SEND_CMD.SelectionColor = Color.Purple;
							}
							else if (newStr.Contains("READ:"))
							{
								RTB_SEND_CMD.SelectionColor = Color.Green;
							}
							else if (newStr.Contains("#"))
							{
								RTB_SEND_CMD.SelectionColor = Color.Lavender;
							}
							else if (newStr.Contains("START_FOR"))
							{
								RTB_SEND_CMD.SelectionColor = Color.Orange;
							}
							else if (newStr.Contains("END_FOR"))
							{
								RTB_SEND_CMD.SelectionColor = Color.Orange;
							}
							else if (newStr.Contains("SLEEP"))
							{
								RTB_SEND_CMD.SelectionColor = Color.Gray;
							}
							else
							{
								RTB_SEND_CMD.SelectionColor = Color.Black;
							}
							add_rtb_text_and_scroldown(RTB_SEND_CMD, newStr);
							break;
						}

					case 1019:
						{
							// This window checks START_FOR before "#" and falls back to blue
							// rather than black, so the same line can be coloured differently here
							// than in RTB_SEND_CMD.
							if (newStr.Contains("START_FOR"))
							{
								RTB_DUT_CMD_WIN.SelectionColor = Color.Orange;
							}
							else if (newStr.Contains("#"))
							{
								RTB_DUT_CMD_WIN.SelectionColor = Color.Lavender;
							}
							else if (newStr.Contains("END_FOR"))
							{
								RTB_DUT_CMD_WIN.SelectionColor = Color.Orange;
							}
							else if (newStr.Contains("SLEEP"))
							{
								RTB_DUT_CMD_WIN.SelectionColor = Color.Gray;
							}
							else
							{
								RTB_DUT_CMD_WIN.SelectionColor = Color.Blue;
							}
							add_rtb_text_and_scroldown(RTB_DUT_CMD_WIN, newStr);
							break;
						}

					case 1021:
						{
							try
							{
								try
								{
									// For this flag, str is treated as the path of an RTF file.
									// Load errors are ignored, and the copy runs only when RTB_TMP
									// holds text.
									RTB_TMP.LoadFile(str, RichTextBoxStreamType.RichText);
								}
								catch (Exception e7)
								{

								}
								if (RTB_TMP.Text.Length > 0)
								{
									RTB_TMP.SelectAll();
									RTB_TMP.Copy();
								}

							}
							catch (Exception e6)
							{

							}
							try
							{
								// The RTB_TMP contents travel to richTextBox1 through the
								// clipboard (Copy, a 50 ms pause, then Paste), so the rich
								// formatting is kept; any paste failure is swallowed.
								if (RTB_TMP.Text.Length > 0)
								{
									Module1.Sleep(50);
									richTextBox1.Paste();
								}

							}
							catch (Exception e5)
							{

							}

							break;
						}

					case 1015:
						{
							// Flag 1015 writes the same text to both RTB_TMP and the main box,
							// while flag 2000 writes to RTB_TMP alone.
							add_rtb_text_and_scroldown(RTB_TMP, newStr);
							add_rtb_text_and_scroldown(richTextBox1, newStr);
							break;
						}

					case 2000:
						{
							add_rtb_text_and_scroldown(RTB_TMP, newStr);
							break;
						}

					case 2001:
						{
							add_rtb_text_and_scroldown(RTB_SUMMARY, newStr);
							break;
						}

				}// switch
			}

		}

		///////////////////////////////////////////////////////////

		unsafe void send_remote_cmd(sbyte* cmd, ushort hci_timeout)
		{
			string tmp1;
			// new string(sbyte*) reads a null-terminated byte string; the reply from
			// query_remote_cmd is discarded.
			tmp1 = query_remote_cmd(new string(cmd), hci_timeout);
			return;
		}

		unsafe void send_remote_cmd_with_integer(sbyte* cmd, int value, ushort hci_timeout)
		{

			
			string tmp1;
			// The value follows the command after one space, e.g. command "CONF:X" with 5 sends
			// "CONF:X 5".
			tmp1 = query_remote_cmd(new string(cmd) + " " + value, hci_timeout);
			return;
		}

		unsafe void send_remote_cmd_with_float(sbyte* cmd, double value, ushort hci_timeout)
		{

			string tmp1;
			// F4 always gives four decimals, e.g. 2.5 becomes "2.5000"; the decimal separator
			// follows the current culture.
			tmp1 = query_remote_cmd(new string(cmd) + " " + value.ToString("F4"), hci_timeout);
			return;
		}

		/// <summary>
		/// Returns the remote reply parsed as an int, or 0 when the query throws, the reply is
		/// empty, or parsing fails. For example "12" gives 12, while "12.5" throws inside int.Parse
		/// and the still-zero fRetValue is returned.
		/// </summary>
		unsafe int get_rsp_int_remote_cmd(sbyte* cmd, ushort hci_timeout)
		{
			string strCliCmd = null;
			int fRetValue = 0;
			strCliCmd = "";
			try
			{
				strCliCmd = query_remote_cmd(new string(cmd), hci_timeout);
			}
			catch (Exception e666)
			{

			}
			try
			{
				// A null reply makes Length throw here; the catch below then returns the initial
				// 0.
				if (strCliCmd.Length > 0)
				{
					fRetValue = int.Parse(strCliCmd);
				}
				else
				{
					fRetValue = 0;
				}
			}
			catch (Exception e77)
			{

			}

			return fRetValue;
		}

		unsafe float get_rsp_float_remote_cmd(sbyte* cmd, ushort hci_timeout)
		{
			string strCliCmd = null;
			float fRetValue = 0.0F;
			strCliCmd = "";
			try
			{
				strCliCmd = query_remote_cmd(new string(cmd), hci_timeout);
			}
			catch (Exception e888)
			{

			}
			try
			{
				if (strCliCmd.Length > 0)
				{
					// Parsed as a double with the current culture and then narrowed to float; a
					// failure leaves fRetValue at 0.0.
					fRetValue = (float)double.Parse(strCliCmd);
				}
				else
				{
					fRetValue = 0.0F;
				}
			}
			catch (Exception e8)
			{

			}

			return fRetValue;
		}

		/// <summary>
		/// CmdStr decides whether myStr is echoed to the spy log, and the filter depends on the
		/// selected tab. On TAB_LORA_CERTI any ":DEBUG_MSG" or "SYSTEM:OPTION" command is hidden.
		/// On TAB_PERF only "READ:SYSTEM:OPTION" and ":DEBUG_MSG" are hidden. On other tabs
		/// LINK_MSG?, LINK_CMD? and DEBUG_MSG traffic is still logged. INFO:SYS_TIME is hidden on
		/// every tab.
		/// </summary>
		void set_spy_text(string CmdStr, string myStr)
		{
			if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
			{
				if (CmdStr.Contains(":DEBUG_MSG") || CmdStr.Contains("SYSTEM:OPTION"))
				{
					// un-needed, ... debug-msg  DEBUG_MSG:ON	
				}
				else if (CmdStr.Contains("LINK_MSG?") || CmdStr.Contains("LINK_CMD?"))
				{
					// skip ......
				}
				else if (CmdStr.Contains("INFO:SYS_TIME"))
				{
					// skip ......
				}
				else
				{
					SetText(1012, myStr);
				}
			}
			else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
			{

				if (CmdStr.Contains("LINK_MSG?") || CmdStr.Contains("LINK_CMD?"))
				{
					// skip ......
				}
				else if (CmdStr.Contains(":DEBUG_MSG") || CmdStr.Contains("READ:SYSTEM:OPTION"))
				{
					// un-needed, ... debug-msg  DEBUG_MSG:ON	
				}
				else if (CmdStr.Contains("INFO:SYS_TIME"))
				{
					// skip ......
				}
				else
				{
					SetText(1012, myStr);
				}

			}
			else
			{

				if (CmdStr.Contains("SYSTEM:OPTION"))
				{
					// un-needed, ... debug-msg  DEBUG_MSG:ON	
				}
				else if (CmdStr.Contains("INFO:SYS_TIME"))
				{
					// skip ......
				}
				else
				{
					SetText(1012, myStr);
				}



			} /// end if

		}

		/// <summary>
		/// Sends cmd as one line, waits a fixed delay, then takes whatever bytes have arrived; this
		/// is not a line-based read, so a reply that arrives later than delay is cut off or
		/// missing. Returns "" when the port is closed or the read throws.
		/// </summary>
		string query_rwc_uart(string cmd, int delay)
		{
			bool logging_input_string = true;
			string temp_string = null;
			temp_string = "";
			if (serialPort1.IsOpen)
			{
				// logging_input_string is always true, so this condition is simply whether the spy
				// checkbox is ticked. Sent commands are echoed in brown and replies in orange.
				if (CK_SHOW_SPY.Checked == logging_input_string)
				{
					RTB_SPY.SelectionColor = Color.Brown;
					SetText(1012, cmd);
				}
				serialPort1.WriteLine(cmd);
				Module1.Sleep((uint)delay);
				try
				{
					temp_string = serialPort1.ReadExisting();
				}
				catch (Exception e1)
				{
					temp_string = "";
				}

				if (CK_SHOW_SPY.Checked == logging_input_string)
				{
					RTB_SPY.SelectionColor = Color.Orange;
					SetText(1012, temp_string);
				}
			}
			return temp_string;
		}

		/// <summary>
		/// Disables all eight region run buttons; gui_set_cert_run_btns_true below re-enables the
		/// same eight.
		/// </summary>
		void set_cert_run_btns_false()
		{
			BT_RUN_EU_CERTI_TEST.Enabled = false;
			BT_RUN_US_CERTI_TEST.Enabled = false;
			BT_RUN_AS_CERTI_TEST.Enabled = false;
			BT_RUN_IN_CERTI_TEST.Enabled = false;
			BT_RUN_TT_CERTI_TEST.Enabled = false;
			BT_RUN_AL_CERTI_TEST.Enabled = false;
			BT_RUN_KR_CERTI_TEST.Enabled = false;
			BT_RUN_SK_CERTI_TEST.Enabled = false;
		}

		void gui_set_cert_run_btns_true()
		{
			BT_RUN_EU_CERTI_TEST.Enabled = true;
			BT_RUN_US_CERTI_TEST.Enabled = true;
			BT_RUN_AS_CERTI_TEST.Enabled = true;
			BT_RUN_IN_CERTI_TEST.Enabled = true;
			BT_RUN_TT_CERTI_TEST.Enabled = true;
			BT_RUN_AL_CERTI_TEST.Enabled = true;
			BT_RUN_KR_CERTI_TEST.Enabled = true;
			BT_RUN_SK_CERTI_TEST.Enabled = true;
		}






		/// <summary>
		/// Marks the instrument as not connected. gRWC5020_IsConnected, gLanOpen and gConnectStat
		/// are set together here and in system_setup_rwc5020_stat_con, so those globals stay
		/// consistent with each other.
		/// </summary>
		void system_setup_rwc5020_stat_uncon()
		{

			Module1.gRWC5020_IsConnected = 0;
			BT_CON_STATUS_TXT.Text = "CONNECT";
			BT_CON_STATUS_TXT.BackColor = Color.White;
			Module1.gLanOpen = false;
			Module1.gConnectStat = _rwc_con_stat_t.RWC_NOT_TRY;

		}


		void system_setup_rwc5020_stat_con()
		{
			Module1.gRWC5020_IsConnected = 1;
			BT_CON_STATUS_TXT.Text = "CONNECTED";
			Module1.gLanOpen = true;
			BT_CON_STATUS_TXT.ForeColor = Color.Black;
			BT_CON_STATUS_TXT.BackColor = Color.Lavender;
			Module1.gConnectStat = _rwc_con_stat_t.RWC_CONNECTED;

			// Only the connected path hides this panel; the disconnected path leaves its
			// visibility and the button ForeColor as they were.
			PN_RWC5020A_CONTROL.Visible = false;

		}



		void BT_IDN_Click(object sender, EventArgs e)
		{
			system_con_rwc_idn();
		}

		/// <summary>
		/// Value changes and every key up or key down on each of the four address parts all rebuild
		/// the address, so a single keystroke can run system_set_ip several times and recreate the
		/// endpoint each time.
		/// </summary>
		void NUM_IPA_1_ValueChanged(object sender, EventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_2_ValueChanged(object sender, EventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_3_ValueChanged(object sender, EventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_4_ValueChanged(object sender, EventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_1_KeyUp(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_2_KeyUp(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_3_KeyUp(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_4_KeyUp(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_1_KeyDown(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_2_KeyDown(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_3_KeyDown(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		void NUM_IPA_4_KeyDown(object sender, KeyEventArgs e)
		{
			system_set_ip();
		}

		/// <summary>
		/// Runs only when TB_DUT_GW_IP passes validate_ip. It parses the gateway address into an
		/// endpoint with port 0, creates the gateway JSON holder and its nested objects once, and
		/// disposes the previous UdpClient before binding a new one, so the old socket no longer
		/// holds the port. The button turns GreenYellow when the bind succeeds and white when it
		/// fails, for example when the port is already in use.
		/// </summary>
		void set_gw_ip_port()
		{
			Exception e5 =null, e4 = null, e3 = null, e2 = null;
			bool ret1;
			ret1 = Module1.validate_ip(TB_DUT_GW_IP.Text);

			if (ret1)
			{
				try
				{

					GwAddress = IPAddress.Parse(TB_DUT_GW_IP.Text);

				}
				catch (Exception e1)
				{
					e2 = e1;
					MessageBox.Show(e2.ToString());
				}
				try
				{
					GwIpEndPoint = new IPEndPoint(GwAddress, 0);
				}
				catch (Exception ex2)
				{
					e3 = ex2;
					MessageBox.Show(e3.ToString());
				}

				try
				{

					if (myGwData == null)
					{
						myGwData = new myJsonCtrl.GwCtrl();
						myGwData.DnStrData = new myJsonCtrl.GwCtrl.LoraDnStr();
						myGwData.DnStrData.txpk = new myJsonCtrl.GwCtrl.LoraDnStr.TxPk();
						myGwData.UpStrData = new myJsonCtrl.GwCtrl.LoraUpStr();

					}

					try
					{
						if (myListener != null)
						{
							((IDisposable)myListener).Dispose();
						}
						if (GwAnyIpEndPoint is IDisposable)
						{
							(GwAnyIpEndPoint as IDisposable).Dispose();
						}
												
					}
					catch (Exception ex3)
					{
						e4 = ex3;
						MessageBox.Show(e4.ToString());
					}

					try
					{

						try
						{
							// An unparsable port text falls back to 1700 and writes that value
							// back into the text box.
							Module1.SvrPortNumber = (ushort)int.Parse(TB_GW_HOST_PORT.Text);
						}
						catch (Exception e4555)
						{
							Module1.SvrPortNumber = 1700;
							TB_GW_HOST_PORT.Text = Module1.SvrPortNumber.ToString();
						}
						myListener = new UdpClient(Module1.SvrPortNumber);
						GwAnyIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
						BT_GW_IP_CONFIG.BackColor = Color.GreenYellow;
					}
					catch (Exception)
					{
						BT_GW_IP_CONFIG.BackColor = Color.White;
					}
				}


				catch (Exception ee1)
				{
					e5 = ee1;
					MessageBox.Show(e5.ToString());
				}

			}// end if
		}

		/// <summary>
		/// Rebuilds RemoteIpEndPoint from TB_IPADR and RwcPortNumber; an address that fails
		/// validate_ip leaves the previous endpoint in place.
		/// </summary>
		void set_rwc_ip_port()
		{
			bool ret1;

			ret1 = Module1.validate_ip(TB_IPADR.Text);
			if (ret1)
			{

				try
				{
					if (RemoteIpEndPoint is IDisposable)
					{
						(RemoteIpEndPoint as IDisposable).Dispose();
					}
				}
				catch(Exception e4555)
				{

				}

				destAddress = IPAddress.Parse(TB_IPADR.Text);
				RemoteIpEndPoint = new IPEndPoint(destAddress, Module1.RwcPortNumber);

			}
		}

		void system_set_ip()
		{
			TB_IPADR.Text = NUM_IPA_1.Value.ToString() + "." + 
				NUM_IPA_2.Value.ToString() + "." +
				NUM_IPA_3.Value.ToString() + "." +
				NUM_IPA_4.Value.ToString();

			init_eth_addr();

			set_rwc_ip_port();

			LB_CON_STAT_TEXT.Text = "LAN:" + TB_IPADR.Text;

		}






		/// <summary>
		/// Clears the link log when the link-log tab is selected; otherwise it clears the main box.
		/// </summary>
		void BT_CLR_MON_2_Click(object sender, EventArgs e)
		{
			close_my_popup();
			if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
			{
				RTB_LOG.Clear();
			}
			else
			{
				richTextBox1.Clear();
			}

		}


		/// <summary>
		/// Saving is refused for a demo project or an empty link log. The log is saved as plain
		/// text, so its colours are lost, and the saved file is then opened with the shell's
		/// default handler.
		/// </summary>
		void BT_SAVE_LOG_AS_FILE_Click(object sender, EventArgs e)
		{
			string logging_file_name = null;
			close_my_popup();
			if (Module1.gDemoPrjFlag != 0)
			{
				MessageBox.Show("Cannot save with demo project\n");
				return;
			}
			else if (RTB_LOG.TextLength == 0)
			{
				MessageBox.Show("NO link message");
				return;
			}

			// With CB_WITHOUT_NAME checked, the log is written straight to TB_LOGGING_FNAME
			// without a dialog; an empty name aborts.
			if (CB_WITHOUT_NAME.Checked)
			{
				if (TB_LOGGING_FNAME.Text.Length > 0)
				{
					MessageBox.Show(TB_LOGGING_FNAME.Text);
					RTB_LOG.SaveFile(TB_LOGGING_FNAME.Text, RichTextBoxStreamType.PlainText);
					System.Diagnostics.Process.Start(TB_LOGGING_FNAME.Text);
				}
				else
				{
					MessageBox.Show("no file name");
				}

				return;
			}

			DialogResult dialogResult;

			saveFileDialog_logfile.FileName = TB_LOGGING_FNAME.Text;

			dialogResult = saveFileDialog_logfile.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				logging_file_name = saveFileDialog_logfile.FileName;

				// The chosen path is also copied into TB_REPORT_FNAME.
				TB_REPORT_FNAME.Text = saveFileDialog_logfile.FileName;
				RTB_LOG.SaveFile(saveFileDialog_logfile.FileName, RichTextBoxStreamType.PlainText);
				System.Diagnostics.Process.Start(saveFileDialog_logfile.FileName);
			}
			else
			{
				MessageBox.Show("saving file cancelled");
			}


		}


		/// <summary>
		/// Returns -1 when every key field required by the selected mode and version is filled, or
		/// else a code for a missing field: 0 TB_KEY_VALUE_APP, 1 DEV_ADDR, 2 DEV_EUI, 3 APP_EUI, 4
		/// APPS, 5 NWKS, 6 NWK, 7 JOIN_EUI, 8 FNWKS, 9 SNWKS, 10 NWKSE. Each check overwrites
		/// warn_flag, so the last empty field in check order wins. For example, OTAA 1.0 with
		/// CK_EUI_YES ticked and both APP and DEV_EUI empty returns 2. A mode or version that
		/// matches no branch returns -1.
		/// </summary>
		int verify_keys()
		{
			int warn_flag = -1;

			if (CB_OTAA_ABP.SelectedItem.ToString().Contains("OTAA"))
			{ // OTAA Mode

				if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.0."))
				{ // Version 1.0

					if (TB_KEY_VALUE_APP.Text.Length == 0)
					{
						warn_flag = 0;
					}

					// In OTAA 1.0 the two EUI fields are required only while CK_EUI_YES is ticked;
					// in 1.1 DEV_EUI and JOIN_EUI are always required.
					if (CK_EUI_YES.Checked == true)
					{
						if (TB_KEY_VALUE_DEV_EUI.Text.Length == 0)
						{
							warn_flag = 2;
						}

						if (TB_KEY_VALUE_APP_EUI.Text.Length == 0)
						{
							warn_flag = 3;
						}
					}

				}// version 1.0

				else if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.1"))
				{  // Version 1.1
					if (TB_KEY_VALUE_NWK.Text.Length == 0)
					{
						warn_flag = 6;
					}

					if (TB_KEY_VALUE_APP.Text.Length == 0)
					{
						warn_flag = 0;
					}

					if (TB_KEY_VALUE_DEV_EUI.Text.Length == 0)
					{
						warn_flag = 2;
					}
					if (TB_KEY_VALUE_JOIN_EUI.Text.Length == 0)
					{
						warn_flag = 7;
					}
				}// version 1.1

			} // OTAA Mode


			else if (CB_OTAA_ABP.SelectedItem.ToString().Contains("ABP"))
			{// ABP Mode
				if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.0."))
				{// 1.0 version

					if (TB_KEY_VALUE_APPS.Text.Length == 0)
					{
						warn_flag = 4;
					}

					if (TB_KEY_VALUE_NWKS.Text.Length == 0)
					{
						warn_flag = 5;
					}

					if (TB_KEY_VALUE_DEV_ADDR.Text.Length == 0)
					{
						warn_flag = 1;
					}

				}// 1.0 version

				else if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.1"))
				{ // 1.1 version

					if (TB_KEY_VALUE_DEV_ADDR.Text.Length == 0)
					{
						warn_flag = 1;
					}

					if (TB_KEY_VALUE_FNWKS.Text.Length == 0)
					{
						warn_flag = 8;
					}

					if (TB_KEY_VALUE_SNWKS.Text.Length == 0)
					{
						warn_flag = 9;
					}

					if (TB_KEY_VALUE_NWKSE.Text.Length == 0)
					{
						warn_flag = 10;
					}

					if (TB_KEY_VALUE_APPS.Text.Length == 0)
					{
						warn_flag = 4;
					}
				}// 1.1 version
			}// ABP Mode

			return warn_flag;
		}
		/// <summary>
		/// Each region handler passes 0 and its own button to prepare_and_run_cert_test; the SKT
		/// handler passes BT_RUN_SK_CERTI_TEST.
		/// </summary>
		void BT_RUN_EU_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_EU_CERTI_TEST);
		}
		void BT_RUN_US_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_US_CERTI_TEST);
		}
		void BT_RUN_AS_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_AS_CERTI_TEST);

		}
		void BT_RUN_KR_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_KR_CERTI_TEST);

		}
		void BT_RUN_TT_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_TT_CERTI_TEST);

		}
		void BT_RUN_IN_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_IN_CERTI_TEST);

		}
		void BT_RUN_SKT_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_SK_CERTI_TEST);

		}

		void BT_RUN_AL_CERTI_TEST_Click(object sender, EventArgs e)
		{
			prepare_and_run_cert_test(0, BT_RUN_AL_CERTI_TEST);
		}

		/// <summary>
		/// Toggles six region parameter groups; there are no TT or AL groups among them, unlike the
		/// eight run buttons.
		/// </summary>
		void cert_enable_param_grp()
		{
			GRB_EU_CERTI_PARAMS.Enabled = true;
			GRB_US_CERTI_PARAMS.Enabled = true;
			GRB_AS_CERTI_PARAMS.Enabled = true;
			GRB_KR_CERTI_PARAMS.Enabled = true;
			GRB_IN_CERTI_PARAMS.Enabled = true;
			GRB_SKT_CERTI_PARAMS.Enabled = true;
		}
		void cert_disable_param_grp()
		{
			GRB_EU_CERTI_PARAMS.Enabled = false;
			GRB_US_CERTI_PARAMS.Enabled = false;
			GRB_AS_CERTI_PARAMS.Enabled = false;
			GRB_KR_CERTI_PARAMS.Enabled = false;
			GRB_IN_CERTI_PARAMS.Enabled = false;
			GRB_SKT_CERTI_PARAMS.Enabled = false;
		}


		/// <summary>
		/// Polls the MAC send status, with gSetMacCmd_1_Flag set to 1 for the duration of the
		/// query. An IDLE reply resets the SEND button, re-enables the script button and stops the
		/// timer. BUSY only highlights the button. An empty or other reply changes nothing, so the
		/// next tick polls again.
		/// </summary>
		void timer_mac_cmd_stat_Tick(object sender, EventArgs e)
		{
			string temp_string1;

			Module1.gSetMacCmd_1_Flag = 1;

			temp_string1 = "";

			temp_string1 = query_remote_cmd("READ:LINK:MAC_SEND_STATUS?", 30000);

			if (temp_string1.Length > 0)
			{
				if (temp_string1.Contains("IDLE"))
				{
					BT_MAC_SEND.Text = "SEND";
					BT_MAC_SEND.BackColor = System.Drawing.Color.White;
					BT_RUN_MAC_SCRIPT.Enabled = true;
					timer_mac_cmd_stat.Stop();

				}
				else if (temp_string1.Contains("BUSY"))
				{
					BT_MAC_SEND.BackColor = System.Drawing.Color.GreenYellow;
				}
			} // end most outer if


			Module1.gSetMacCmd_1_Flag = 0;


		}


	} //end class
} //end namespace
