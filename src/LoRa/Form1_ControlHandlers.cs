/*
 * Event handlers for one part of a WinForms form that drives LoRa device testing. They show or
 * hide panels, flip "+"/"-" toggle buttons, send motion commands over the chamber serial link,
 * keep the CW frequency grid and its spec file in step, limit and pad the hex payload editor, and
 * switch the RF cert and LBT parameter views. State shared with other code is kept in Module1
 * globals such as gResizeGwPN, gAtest_flag, gCurRfTestSel, gCurLbtTestSel and the RX
 * check-changing flags, which handlers set before calling helpers or around bulk checkbox updates.
 * Some handlers depend on order: save before reopening, sort before saving, and restore a checkbox
 * after a delegated click.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using OpenTK.Graphics.OpenGL;
using System.Diagnostics;

namespace LoRa
{
public partial class Form1 : Form
	{
	private void BT_GW_RSSICH_MEAN_PN_ENLARGE_Click(System.Object sender, System.EventArgs e)
	{
		 // The button's text is toggled before the panel helper receives that same button, so the
		 // helper is handed the updated text. The other two enlarge handlers follow the same
		 // order.
		 change_bt_text_p_m(BT_GW_RSSICH_MEAN_PN_ENLARGE);
		 set_gw_test_pn_enlarge(PN_RSSI_CH_MEAN_VS_POW,BT_GW_RSSICH_MEAN_PN_ENLARGE);
	}
	
	private void BT_GW_RSSICH_ERR_PN_ENLARGE_Click(System.Object sender, System.EventArgs e)
	{
		change_bt_text_p_m(BT_GW_RSSICH_ERR_PN_ENLARGE);
		set_gw_test_pn_enlarge(PN_RSSI_CH_ERR_VS_POW,BT_GW_RSSICH_ERR_PN_ENLARGE);
	}
	
	private void BT_GW_PER_PN_ENLARGE_Click(System.Object sender, System.EventArgs e)
	{
		change_bt_text_p_m(BT_GW_PER_PN_ENLARGE);
		set_gw_test_pn_enlarge(PN_PER_VS_POW,BT_GW_PER_PN_ENLARGE);
	}
	
	private void CK_GW_AUTO_SHOW_RESULT_F1_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		// gResizeGwPN is set to 1 before renew_gw_auto_test_graph_and_text runs, so the redraw
		// sees the flag already raised. The SF7 and legend handlers below do the same.
		Module1.gResizeGwPN = 1;
		renew_gw_auto_test_graph_and_text();
	}
	
	private void CK_GW_AUTO_SHOW_RESULT_SF7_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		Module1.gResizeGwPN = 1;
		renew_gw_auto_test_graph_and_text();
	}
	
	private void CK_SHOW_GW_LEGEND_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		Module1.gResizeGwPN = 1;
		renew_gw_auto_test_graph_and_text();
	}
	
	private void label532_Click(System.Object sender, System.EventArgs e)
	{
		// Each assignment that changes a box's state raises that box's CheckedChanged, such as the
		// F1 handler above that redraws. Boxes that are already checked raise nothing.
		CK_GW_AUTO_SHOW_RESULT_F1.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_F2.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_F3.Checked = true;
	}
	
	private void label243_Click(System.Object sender, System.EventArgs e)
	{
		// Checks every SF7 to SF12 result box. Only boxes whose state actually changes fire their
		// CheckedChanged handlers.
		CK_GW_AUTO_SHOW_RESULT_SF7.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF8.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF9.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF10.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF11.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF12.Checked = true;
	}
	
	private void CK_RF_CERT_SHOW_F1_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		if (CK_RF_CERT_SHOW_F1.Checked)
			{
			// Only checking the box reads results; unchecking does nothing. The first argument, 0,
			// 1 or 2, matches F1, F2 or F3. With DutPath "D:\dut" and DUT name "A1", the file read
			// is "D:\dut\A1_CERT_RF_RESULT.dat".
			read_rf_data_result_tofile(0,(PrjData.DutPath + "\\" + this.TB_DUT_NAME.Text + "_CERT_RF_RESULT.dat"));
			}
	}
	
	private void CK_RF_CERT_SHOW_F2_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		if (CK_RF_CERT_SHOW_F2.Checked)
			{
			read_rf_data_result_tofile(1,(PrjData.DutPath + "\\" + this.TB_DUT_NAME.Text + "_CERT_RF_RESULT.dat"));
			}
	}
	
	private void CK_RF_CERT_SHOW_F3_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		if (CK_RF_CERT_SHOW_F3.Checked)
			{
			read_rf_data_result_tofile(2,(PrjData.DutPath + "\\" + this.TB_DUT_NAME.Text + "_CERT_RF_RESULT.dat"));
			}
	}
	
	private void CK_DRAW_XY_CIRCLE_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		// Invalidate only queues a repaint, so the circle setting takes effect on glControl1's
		// next paint.
		glControl1.Invalidate();
	}
	
	private void BT_SET_PH_MOT_0_Click(System.Object sender, System.EventArgs e)
	{
		// Origin commands are fixed strings with an empty argument. All three use the same
		// trailing 1 as the move commands below.
		send_seiral_dut_cmd(Serial_Chamber_Ctrl,"set_phi_as_org","",1);
	}
	
	private void BT_MOV_TH_MOT_ORG_Click(System.Object sender, System.EventArgs e)
	{
		send_seiral_dut_cmd(Serial_Chamber_Ctrl,"move_theta_org","",1);
	}
	
	private void BT_MOV_PH_MOT_ORG_Click(System.Object sender, System.EventArgs e)
	{
		send_seiral_dut_cmd(Serial_Chamber_Ctrl,"move_phi_org","",1);
	}
	
	private void BT_GO_THETA_RIGHT_Click(System.Object sender, System.EventArgs e)
	{
		decimal x = NUM_THETA_TRIM_DIST.Value;
		decimal y = NUM_CERT_RF_MOT0_UNIT_CLK.Value;
		// The motor step count is trim distance times unit clock, rounded to a whole number by F0.
		// For example, 2.5 × 400 gives "1000".
		double p = (double)x * (double)y;
		send_seiral_dut_cmd(Serial_Chamber_Ctrl,"move_theta",p.ToString("F0"),1);
	}
	
	private void BT_GO_THETA_LEFT_Click(System.Object sender, System.EventArgs e)
	{
		decimal x = NUM_THETA_TRIM_DIST.Value;
		decimal y = NUM_CERT_RF_MOT0_UNIT_CLK.Value;
		// The left direction negates the unit clock, so 2.5 × 400 is sent as "-1000".
		double p = (double)x * -(double)y;
		send_seiral_dut_cmd(Serial_Chamber_Ctrl,"move_theta",p.ToString("F0"),1);
	}
	
	private void BT_GO_PHI_RIGHT_Click(System.Object sender, System.EventArgs e)
	{
		decimal x = NUM_PHI_TRIM_DIST.Value;
		decimal y = NUM_CERT_RF_MOT0_UNIT_CLK.Value;
		double p = (double)x * (double)y;
		send_seiral_dut_cmd(Serial_Chamber_Ctrl,"move_phi",p.ToString("F0"),1);
	}
	
	private void BT_GO_PHI_LEFT_Click(System.Object sender, System.EventArgs e)
	{
		decimal x = NUM_PHI_TRIM_DIST.Value;
		decimal y = NUM_CERT_RF_MOT0_UNIT_CLK.Value;
		// Same as phi right but negated, so the sign alone picks the direction of travel.
		double p = (double)x * -(double)y;
		send_seiral_dut_cmd(Serial_Chamber_Ctrl,"move_phi",p.ToString("F0"),1);
	}
	
	private void button2_Click(System.Object sender, System.EventArgs e)
	{
		// Does the same select-all on the SF boxes as label243_Click.
		CK_GW_AUTO_SHOW_RESULT_SF7.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF8.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF9.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF10.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF11.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_SF12.Checked = true;
	}
	
	private void button1_Click(System.Object sender, System.EventArgs e)
	{
		// Does the same select-all on the F1 to F3 boxes as label532_Click.
		CK_GW_AUTO_SHOW_RESULT_F1.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_F2.Checked = true;
		CK_GW_AUTO_SHOW_RESULT_F3.Checked = true;
	}
	
	private void configPositionerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		PN_CHAMBER_PORT_CFG.Visible = true;
	}
	
	private void configCommandsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		DGRID_CHMB_CMD.Visible = true;
		BT_SAVE_CHMB_CMD.Visible = true;
		// "-" matches the text the toggle buttons show while their section is open.
		BT_EXT_CHMB_CMD_EDITOR.Text = "-";
	}
	
	private void configOriginToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		PN_CHMB_JOYPANEL.Visible = true;
		BT_SHOW_RF_CERT_CTRL_PANEL.Text = "-";
	}
	
	private void configRemotePortToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		PN_REMOTE_PORT_CFG.Visible = true;
	}
	
	private void showCmdListToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		System.Drawing.Point postemp;
		// Sets the panel's top-left corner 225 px left of and 300 px above the form's centre. A
		// 1200×900 form gives (375, 150).
		postemp = new System.Drawing.Point((this.Size.Width / 2 - 225),(this.Size.Height / 2 - 300));
		PN_PC_REMOTE_CMD_LIST.Location = postemp;
		PN_PC_REMOTE_CMD_LIST.Visible = true;
	}
	
	private void PN_CLOSE_RMT_CMD_LIST_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		PN_PC_REMOTE_CMD_LIST.Visible = false;
	}
	
	private void BT_PERF_PER_Click(System.Object sender, System.EventArgs e)
	{
		// The check skips set_perf_sub_tab when the PER tab is already selected. The two handlers
		// below guard their tabs the same way.
		if (TAB_PERF_SUB.SelectedTab != TAB_PERF_PER)
			{
			set_perf_sub_tab(TAB_PERF_PER);
			}
	}
	
	private void BT_PERF_LBT_TEST_Click(System.Object sender, System.EventArgs e)
	{
		if (TAB_PERF_SUB.SelectedTab != TAB_PERF_LBT_TEST)
			{
			set_perf_sub_tab(TAB_PERF_LBT_TEST);
			}
	}
	
	private void BT_PERF_GW_AUTO_TEST_Click(System.Object sender, System.EventArgs e)
	{
		if (TAB_PERF_SUB.SelectedTab != TAB_PERF_GW_AUTO_TEST)
			{
			set_perf_sub_tab(TAB_PERF_GW_AUTO_TEST);
			}
	}
	
	/// <summary>
	/// Resets all three sub-tab buttons to white on black, then paints only the selected tab's
	/// button in the theme colour with white text.
	/// </summary>
	private void set_perf_sel_sub_color()
	{
		System.Drawing.Color bkcolor;
		System.Drawing.Color fgcolor;
		BT_PERF_PER.BackColor = System.Drawing.Color.White;
		BT_PERF_PER.ForeColor = System.Drawing.Color.Black;
		BT_PERF_LBT_TEST.BackColor = System.Drawing.Color.White;
		BT_PERF_LBT_TEST.ForeColor = System.Drawing.Color.Black;
		BT_PERF_GW_AUTO_TEST.BackColor = System.Drawing.Color.White;
		BT_PERF_GW_AUTO_TEST.ForeColor = System.Drawing.Color.Black;
		// If no theme radio button is checked, the highlight back colour stays default(Color),
		// which is Color.Empty.
		bkcolor = default(System.Drawing.Color);
		fgcolor = System.Drawing.Color.White;
		if (RB_BLUE.Checked == true)
			{
			bkcolor = System.Drawing.Color.Blue;
			}
		else if (RB_GRAY.Checked == true)
			{
			bkcolor = System.Drawing.Color.DimGray;
			}
		else if (RB_GREEN.Checked == true)
			{
			bkcolor = System.Drawing.Color.DarkGreen;
			}
		if (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER)
			{
			BT_PERF_PER.BackColor = bkcolor;
			BT_PERF_PER.ForeColor = fgcolor;
			}
		else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_LBT_TEST)
			{
			BT_PERF_LBT_TEST.BackColor = bkcolor;
			BT_PERF_LBT_TEST.ForeColor = fgcolor;
			}
		else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST)
			{
			BT_PERF_GW_AUTO_TEST.BackColor = bkcolor;
			BT_PERF_GW_AUTO_TEST.ForeColor = fgcolor;
			}
	}
	
	private void sort_dgrid_cw_freq()
	{
		Module1.sort_dgrid(DGRID_CW_FREQ);
		// After sorting, the count spinner is set to one less than RowCount, capped at its
		// Maximum. For example, 11 rows with Maximum 8 gives 8. A changed value raises
		// NUM_CW_INF_FREQ_NUMBER_ValueChanged, which saves and reopens the spec.
		NUM_CW_INF_FREQ_NUMBER.Value =  (DGRID_CW_FREQ.RowCount - 1) <= NUM_CW_INF_FREQ_NUMBER.Maximum ? (DGRID_CW_FREQ.RowCount - 1) : NUM_CW_INF_FREQ_NUMBER.Maximum;
	}
	
	private void BT_SORT_CW_FREQ_Click(System.Object sender, System.EventArgs e)
	{
		sort_dgrid_cw_freq();
	}
	
	private void BT_SET_FRERQ_CW_INF_Click(System.Object sender, System.EventArgs e)
	{
		open_cw_freq_spec();
		PN_PERF_CW_INF_FREQ_SET.Visible = true;
	}
	
	private void PN_CLOSE_INF_FRQ_SET_Click(System.Object sender, System.EventArgs e)
	{
		// Sorting runs before saving so the saved spec is in sorted order. The spinner update made
		// by the sort can trigger its own save and reopen first.
		sort_dgrid_cw_freq();
		save_cw_freq_spec();
		PN_PERF_CW_INF_FREQ_SET.Visible = false;
	}
	
	private void NUM_CW_INF_FREQ_NUMBER_ValueChanged(System.Object sender, System.EventArgs e)
	{
		// Saving first persists the grid's current entries before open_cw_freq_spec reloads it for
		// the new count.
		save_cw_freq_spec();
		open_cw_freq_spec();
	}
	
	private void BT_RESET_CW_FREQ_SPEC_Click(System.Object sender, System.EventArgs e)
	{
		// Saving right after resetting writes the default spec to disk.
		init_cw_inf_freq_spec();
		save_cw_freq_spec();
	}
	
	private void BT_SHOW_RWC_RMT_TEMPLATE_Click(System.Object sender, System.EventArgs e)
	{
		bool cur_visible;
		string curtext;
		// "+" means collapsed. The template combo is shown and the text becomes "-". Any other
		// text hides the combo and sets "+".
		if (BT_SHOW_RWC_RMT_TEMPLATE.Text.Equals("+") == true)
			{
			cur_visible = true;
			}
		else
			{
			cur_visible = false;
			}
		CB_RWC5020A_USAGE_TEMPLATE.Visible = cur_visible;
		if (BT_SHOW_RWC_RMT_TEMPLATE.Text.Equals("+") == true)
			{
			curtext = "-";
			}
		else
			{
			curtext = "+";
			}
		BT_SHOW_RWC_RMT_TEMPLATE.Text = curtext;
	}
	
	private void sel_num_all_text(System.Windows.Forms.NumericUpDown myNum)
	{
		// Selects the spinner's whole text so typing replaces the value instead of appending to
		// it.
		myNum.Select(0, myNum.Text.Length);
	}
	
	private void NUM_IPA_1_Enter(System.Object sender, System.EventArgs e)
	{
		sel_num_all_text(NUM_IPA_1);
	}
	
	private void NUM_IPA_2_Enter(System.Object sender, System.EventArgs e)
	{
		sel_num_all_text(NUM_IPA_2);
	}
	
	private void NUM_IPA_3_Enter(System.Object sender, System.EventArgs e)
	{
		sel_num_all_text(NUM_IPA_3);
	}
	
	private void NUM_IPA_4_Enter(System.Object sender, System.EventArgs e)
	{
		sel_num_all_text(NUM_IPA_4);
	}
	
	private void BT_FOPT_PAYLOAD_EDIT_Click(System.Object sender, System.EventArgs e)
	{
		if (GR_FOPT_PAYLOAD.Visible == false)
			{
			// close_my_popup runs before the payload group is shown. Clicking while the group is
			// already visible does nothing.
			close_my_popup();
			GR_FOPT_PAYLOAD.Visible = true;
			}
	}
	
	private void CB_USER_PAYLOAD_TYPE_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		string selstr;
		bool gb_temp;
		selstr = CB_USER_PAYLOAD_TYPE.SelectedItem.ToString();
		// Only the exact item text "USER" shows the user payload panel. Every other payload type
		// hides it.
		if (selstr.Equals("USER") == true)
			{
			gb_temp = true;
			}
		else
			{
			gb_temp = false;
			}
		PN_USER_PAYLOAD.Visible = gb_temp;
	}
	
	private void TB_USER_PAYLOAD_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Every key typed into the payload box is handed to Module1.check_only_hex before the text
		// changes.
		Module1.check_only_hex(e);
	}
	
	private void TB_USER_PAYLOAD_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// The position label is refreshed on both KeyUp and MouseClick, so caret moves made by
		// keyboard or by mouse both update it.
		Module1.disp_pos_ato_TEXT(TB_USER_PAYLOAD,LB_USER_PAYLOAD_POS);
	}
	
	private void TB_USER_PAYLOAD_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
	{
		Module1.disp_pos_ato_TEXT(TB_USER_PAYLOAD,LB_USER_PAYLOAD_POS);
	}
	
	private void TB_USER_PAYLOAD_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Enter is the only key that triggers add_zero_in_TB on the payload text.
		if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
			Module1.add_zero_in_TB(TB_USER_PAYLOAD);
			}
	}
	
	private void NUM_USER_PAYLOAD_SIZE_ValueChanged(System.Object sender, System.EventArgs e)
	{
		int m = 2;
		decimal maxv;
		// Two hex characters per byte, so a 16-byte size allows 32 characters. Lowering MaxLength
		// does not cut text already in the box, so add_zero_in_TB and the position refresh run on
		// the existing text.
		maxv = NUM_USER_PAYLOAD_SIZE.Value * (decimal)m;
		TB_USER_PAYLOAD.MaxLength = (int)maxv;
		Module1.add_zero_in_TB(TB_USER_PAYLOAD);
		Module1.disp_pos_ato_TEXT(TB_USER_PAYLOAD,LB_USER_PAYLOAD_POS);
	}
	
	private void BT_SHOW_UPDATE_FCNT_Click(System.Object sender, System.EventArgs e)
	{
		PN_UPDATE_FCNT.Visible = true;
	}
	
	private void BT_SAVE_SCR_IN_LINK_Click(System.Object sender, System.EventArgs e)
	{
		bool btemp;
		// BT_SCR_CAPT_Click can change CB_WITHOUT_NAME. Its value is saved here and restored
		// afterwards, so capturing from this button leaves the checkbox as it was.
		btemp = CB_WITHOUT_NAME.Checked;
		BT_SCR_CAPT_Click(sender,e);
		CB_WITHOUT_NAME.Checked = btemp;
	}
	
	private void openDemoProjectToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{
		int i_cur;
		int i;
		string[] filenames = null;
		string demoPrjFile = null;
		int isItemEx;
		int cur_idx;
		filenames = null;
		// The version is scaled by 100, truncated to int, then multiplied by 10. AppVer 2.5 gives
		// 250, then 2500, and the file name "lora_demo_v2500.prj".
		cur_idx = (int)((double)Module1.AppVer * 100);
		cur_idx *= 10;
		demoPrjFile = "lora_demo_v" + string.Format("{0,1:D}",cur_idx) + ".prj";
		// The relative path resolves against the process's current directory, not necessarily the
		// executable's folder.
		openPrj.FileName = ".\\DEMO\\" + demoPrjFile;
		isItemEx = 0;
		i_cur = 0;
		if (Directory.Exists(".\\DEMO"))
			{
			filenames = Directory.GetFiles(".\\DEMO");
			}
		else
			{
			// An empty array makes the search loop skip, so a missing folder ends up at the
			// message box.
			filenames = new string[0];
			}
		i = 0;
		while (i < filenames.Length)
			{
			// The file name is compared exactly and case-sensitively; the folder part is left out
			// because GetFiles joins it with '/' under Mono.
			if ((Path.GetFileName(filenames[i].ToString()).Equals(demoPrjFile)) == true)
				{
				isItemEx = 1;
				break;
				}
			i = i + 1;
			}
		if (isItemEx != 0)
			{
			// The project is opened only when a file with exactly that name exists in DEMO.
			save_prvprj_open_newprj(openPrj);
			}
		else
			{
			MessageBox.Show(("There is no demo project in your disk" + "\n" + "Download demo project and copy project files " + "\n" + "into the DEMO directory sub of application installed dirctory"));
			// Starting the browser is attempted once. Any exception is swallowed, so a failed
			// launch leaves only the message box shown.
			try
				{
				System.Diagnostics.Process.Start("C:\\Program Files\\Internet Explorer\\iexplore.exe","http://www.instrument-vendor.example/");
				}
			catch (System.Exception)
				{
				}
			}
	}
	
	private void CK_USER_DEFINED_MAC_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		bool checkv;
		// The mode text is tested for "END" first and then "GATEWAY". A mode containing neither
		// changes nothing. In both branches the preset MAC command combo is hidden while the
		// user-defined box is checked.
		if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END") == true)
			{
			set_edt_mac_cmd_1_params();
			if (CK_USER_DEFINED_MAC.Checked == true)
				{
				checkv = false;
				}
			else
				{
				checkv = true;
				}
			CB_UTIL_EDT_MAC_CMD_1.Visible = checkv;
			}
		else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY") == true)
			{
			// The gateway command handler is called directly to refresh its parameters before the
			// combo's visibility is set.
			CB_UTIL_GWT_MAC_CMD_1_SelectedIndexChanged(sender,e);
			if (CK_USER_DEFINED_MAC.Checked == true)
				{
				checkv = false;
				}
			else
				{
				checkv = true;
				}
			CB_UTIL_GWT_MAC_CMD_1.Visible = checkv;
			}
	}
	
	private void BT_SCRIPT_EDIT_ENLARGE_Click(System.Object sender, System.EventArgs e)
	{
		string scrtext;
		if (BT_SCRIPT_EDIT_ENLARGE.Text.Equals("-") == true)
			{
			scrtext = "+";
			}
		else
			{
			scrtext = "-";
			}
		BT_SCRIPT_EDIT_ENLARGE.Text = scrtext;
		// The text is flipped first, then setup_link_ana_display lays out the link view.
		setup_link_ana_display();
	}
	
	private void PN_PROT_UPDATE_FCNT_Click(System.Object sender, System.EventArgs e)
	{
		// The FCNT panel is hidden by a click here, by a click on PN_LINK_MSG, or when the mouse
		// leaves the panel itself.
		PN_UPDATE_FCNT.Visible = false;
	}
	
	private void PN_LINK_MSG_Click(System.Object sender, System.EventArgs e)
	{
		PN_UPDATE_FCNT.Visible = false;
	}
	
	private void PN_UPDATE_FCNT_MouseLeave(System.Object sender, System.EventArgs e)
	{
		PN_UPDATE_FCNT.Visible = false;
	}
	
	private void NUM_LBT_NORMAL_POW_ValueChanged(System.Object sender, System.EventArgs e)
	{
		decimal burstv;
		burstv = NUM_LBT_BURST_POW.Value;
		// Normal power strictly above burst power selects image 152. Equal or lower selects 151.
		if (NUM_LBT_NORMAL_POW.Value > burstv)
			{
			change_pn_img_to(PN_LBT_BURST_PIC,152);
			}
		else
			{
			change_pn_img_to(PN_LBT_BURST_PIC,151);
			}
	}
	
	private void LB_LBT_CH_MODE_TITLE_Click(System.Object sender, System.EventArgs e)
	{
		// The LBT mode switches only when gAtest_flag is 0 and the clicked mode is not already the
		// current one.
		if ((Module1.gAtest_flag == 0) && ((Module1.gCurLbtTestSel != 0)))
			{
			set_perf_lbt_auto_params(0);
			}
	}
	
	private void LB_LBT_BURST_MODE_TITLE_Click(System.Object sender, System.EventArgs e)
	{
		if ((Module1.gAtest_flag == 0) && ((Module1.gCurLbtTestSel != 1)))
			{
			set_perf_lbt_auto_params(1);
			}
	}
	
	private void BT_SKIP_SCRIPT_RUN_Click(System.Object sender, System.EventArgs e)
	{
		// The skip flag is raised only while the run button's text contains "STOP". Otherwise the
		// click is ignored.
		if (BT_RUN_MAC_SCRIPT.Text.Contains("STOP") == true)
			{
			Module1.gSkipScripRunFlag = 1;
			}
	}
	
	private void MAC_1_NEWCH_NUM_INDEX_ValueChanged(System.Object sender, System.EventArgs e)
	{
		decimal aindex;
		aindex = MAC_1_NEWCH_NUM_INDEX.Value;
		// The spinner's decimal value is truncated to int and used as a line index into the uplink
		// channel list.
		set_newch_freq_value((int)aindex,LB_MAC_1_NEW_CH_FREQ);
	}
	
	private void MAC_2_NEWCH_NUM_INDEX_ValueChanged(System.Object sender, System.EventArgs e)
	{
		decimal aindex;
		aindex = MAC_2_NEWCH_NUM_INDEX.Value;
		set_newch_freq_value((int)aindex,LB_MAC_2_NEW_CH_FREQ);
	}
	
	private void MAC_3_NEWCH_NUM_INDEX_ValueChanged(System.Object sender, System.EventArgs e)
	{
		decimal aindex;
		aindex = MAC_3_NEWCH_NUM_INDEX.Value;
		set_newch_freq_value((int)aindex,LB_MAC_3_NEW_CH_FREQ);
	}
	
	/// <summary>
	/// Shows the third space-separated field of the channel-list line at the given index. For
	/// example, line "3 ON 923.3" shows "FREQUENCY : 923.3". An index past the last line, or a line
	/// with fewer than three fields, leaves just "FREQUENCY : ". Consecutive spaces produce empty
	/// fields that shift the count.
	/// </summary>
	private void set_newch_freq_value(int index, System.Windows.Forms.Label LB)
	{
		string[] chlines;
		string[] myitem;
		string templine = null;
		myitem = null;
		chlines = null;
		if (RTB_UL_CH_LISTUP.Text.Length == 0)
			{
			// When the list is empty, setup_region_ch_mask is called before the text is read.
			setup_region_ch_mask();
			}
		templine = RTB_UL_CH_LISTUP.Text;
		chlines = templine.Split(Module1.myStr2CharArr("\n"));
		if (index < chlines.Length)
			{
			myitem = chlines[index].Split(Module1.myStr2CharArr(" "));
			if (myitem.Length > 2)
				{
				LB.Text = "FREQUENCY : " + myitem[2];
				}
			else
				{
				LB.Text = "FREQUENCY : ";
				}
			}
		else 
			{
			LB.Text = "FREQUENCY : ";
			}
	}
	
	private void CB_GWT_UL_PERIODIC_SelectedIndexChanged(System.Object sender, System.EventArgs e)
	{
		// "NONE" hides both sub-panels at height 52. Text containing "CONFIRMED" shows both at
		// height 135. Anything else shows only the interval at height 74. setup_params_and_pos
		// runs after the resize.
		if (CB_GWT_UL_PERIODIC.Text.Contains("NONE") == true)
			{
			PN_GW_PARM_UPLNK_INTV.Visible = false;
			PN_GW_PARM_UPLNK_PAYLOARD.Visible = false;
			PN_PROT_GWT_UL_DR.Size = new System.Drawing.Size(293,52);
			}
		else if (CB_GWT_UL_PERIODIC.Text.Contains("CONFIRMED") == true)
			{
			PN_GW_PARM_UPLNK_INTV.Visible = true;
			PN_GW_PARM_UPLNK_PAYLOARD.Visible = true;
			PN_PROT_GWT_UL_DR.Size = new System.Drawing.Size(293,135);
			}
		else 
			{
			PN_GW_PARM_UPLNK_INTV.Visible = true;
			PN_GW_PARM_UPLNK_PAYLOARD.Visible = false;
			PN_PROT_GWT_UL_DR.Size = new System.Drawing.Size(293,74);
			}
		setup_params_and_pos();
	}
	
	private void NUM_RF_CERT_FREQ_1_ValueChanged(System.Object sender, System.EventArgs e)
	{
		// The label copies the spinner's displayed Text, including its formatting, rather than its
		// Value, and adds "@" in front.
		LB_RF_CERT_RX_FREQ_1.Text = "@" + NUM_RF_CERT_FREQ_1.Text;
	}
	
	private void NUM_RF_CERT_FREQ_2_ValueChanged(System.Object sender, System.EventArgs e)
	{
		LB_RF_CERT_RX_FREQ_2.Text = "@" + NUM_RF_CERT_FREQ_2.Text;
	}
	
	private void NUM_RF_CERT_FREQ_3_ValueChanged(System.Object sender, System.EventArgs e)
	{
		LB_RF_CERT_RX_FREQ_3.Text = "@" + NUM_RF_CERT_FREQ_3.Text;
	}
	
	private void NUM_RF_CERT_FREQ_4_ValueChanged(System.Object sender, System.EventArgs e)
	{
		LB_RF_CERT_RX_FREQ_4.Text = "@" + NUM_RF_CERT_FREQ_4.Text;
	}
	
	private void LB_RF_CERT_TX_TITLE_Click(System.Object sender, System.EventArgs e)
	{
		// The TX view is switched only when gAtest_flag is 0 and TX is not already selected. The
		// RX handler below mirrors this.
		if ((Module1.gAtest_flag == 0) && ((Module1.gCurRfTestSel != 0)))
			{
			set_cert_rf_params(0);
			}
	}
	
	private void LB_RF_CERT_RX_TITLE_Click(System.Object sender, System.EventArgs e)
	{
		if ((Module1.gAtest_flag == 0) && ((Module1.gCurRfTestSel != 1)))
			{
			set_cert_rf_params(1);
			}
	}
	
	/// <summary>
	/// Stores idx in gCurRfTestSel, moves the active group to (1,57) and the other to y -500, and
	/// tints the active title LightSteelBlue and the other AliceBlue. An idx other than 0 or 1
	/// moves neither group and tints both titles AliceBlue.
	/// </summary>
	private void set_cert_rf_params(int idx)
	{
		System.Drawing.Point postemp;
		System.Drawing.Color bkcolor;
		System.Drawing.Point postemp2;
		System.Drawing.Color bkcolor2;
		Module1.gCurRfTestSel = idx;
		if (idx == 0)
			{
			postemp = new System.Drawing.Point(1,57);
			GR_RF_CERT_TX_PARAM.Location = postemp;
			postemp2 = new System.Drawing.Point(1,- 500);
			GR_RF_CERT_RX_PARAM.Location = postemp2;
			}
		if (idx == 1)
			{
			postemp = new System.Drawing.Point(1,- 500);
			GR_RF_CERT_TX_PARAM.Location = postemp;
			postemp2 = new System.Drawing.Point(1,57);
			GR_RF_CERT_RX_PARAM.Location = postemp2;
			}
		if (idx == 0)
			{
			bkcolor = System.Drawing.Color.LightSteelBlue;
			}
		else 
			{
			bkcolor = System.Drawing.Color.AliceBlue;
			}
		LB_RF_CERT_TX_TITLE.BackColor = bkcolor;
		if (idx == 1)
			{
			bkcolor2 = System.Drawing.Color.LightSteelBlue;
			}
		else 
			{
			bkcolor2 = System.Drawing.Color.AliceBlue;
			}
		LB_RF_CERT_RX_TITLE.BackColor = bkcolor2;
	}
	
	private void PN_PERF_PER_RX1_CK_TOP_Click(System.Object sender, System.EventArgs e)
	{
		bool btemp;
		bool b6;
		bool b7;
		// gPerfRx1CheckChanging stays 1 while the Checked assignments below raise CheckedChanged,
		// then returns to 0. A Black panel means all rates are selected. Otherwise DR0 to DR4 are
		// checked, DR5 to DR7 are checked only if visible, and the panel turns Black. A second
		// click clears all eight and sets White.
		Module1.gPerfRx1CheckChanging = 1;
		if ((!(this.PN_PERF_PER_RX1_CK_TOP.BackColor == System.Drawing.Color.Black)))
			{
			this.CK_PERF_RX1_DR0.Checked = true;
			this.CK_PERF_RX1_DR1.Checked = true;
			this.CK_PERF_RX1_DR2.Checked = true;
			this.CK_PERF_RX1_DR3.Checked = true;
			this.CK_PERF_RX1_DR4.Checked = true;
			if (this.CK_PERF_RX1_DR5.Visible == true)
				{
				btemp = true;
				}
			else
				{
				btemp = false;
				}
			this.CK_PERF_RX1_DR5.Checked = btemp;
			if (this.CK_PERF_RX1_DR6.Visible == true)
				{
				b6 = true;
				}
			else
				{
				b6 = false;
				}
			this.CK_PERF_RX1_DR6.Checked = b6;
			if (this.CK_PERF_RX1_DR7.Visible == true)
				{
				b7 = true;
				}
			else
				{
				b7 = false;
				}
			this.CK_PERF_RX1_DR7.Checked = b7;
			this.PN_PERF_PER_RX1_CK_TOP.BackColor = System.Drawing.Color.Black;
			}
		else
			{
			this.CK_PERF_RX1_DR0.Checked = false;
			this.CK_PERF_RX1_DR1.Checked = false;
			this.CK_PERF_RX1_DR2.Checked = false;
			this.CK_PERF_RX1_DR3.Checked = false;
			this.CK_PERF_RX1_DR4.Checked = false;
			this.CK_PERF_RX1_DR5.Checked = false;
			this.CK_PERF_RX1_DR6.Checked = false;
			this.CK_PERF_RX1_DR7.Checked = false;
			this.PN_PERF_PER_RX1_CK_TOP.BackColor = System.Drawing.Color.White;
			}
		Module1.gPerfRx1CheckChanging = 0;
	}
	
	private void PN_PERF_PER_RX2_CK_TOP_Click(System.Object sender, System.EventArgs e)
	{
		bool btemp;
		bool b6;
		bool b7;
		// Same all-or-nothing toggle as the RX1 panel, applied to the RX2 data-rate boxes under
		// gPerfRx2CheckChanging.
		Module1.gPerfRx2CheckChanging = 1;
		if ((!(this.PN_PERF_PER_RX2_CK_TOP.BackColor == System.Drawing.Color.Black)))
			{
			this.CK_PERF_RX2_DR0.Checked = true;
			this.CK_PERF_RX2_DR1.Checked = true;
			this.CK_PERF_RX2_DR2.Checked = true;
			this.CK_PERF_RX2_DR3.Checked = true;
			this.CK_PERF_RX2_DR4.Checked = true;
			if (this.CK_PERF_RX2_DR5.Visible == true)
				{
				btemp = true;
				}
			else
				{
				btemp = false;
				}
			this.CK_PERF_RX2_DR5.Checked = btemp;
			if (this.CK_PERF_RX2_DR6.Visible == true)
				{
				b6 = true;
				}
			else
				{
				b6 = false;
				}
			this.CK_PERF_RX2_DR6.Checked = b6;
			if (this.CK_PERF_RX2_DR7.Visible == true)
				{
				b7 = true;
				}
			else
				{
				b7 = false;
				}
			this.CK_PERF_RX2_DR7.Checked = b7;
			this.PN_PERF_PER_RX2_CK_TOP.BackColor = System.Drawing.Color.Black;
			}
		else
			{
			this.CK_PERF_RX2_DR0.Checked = false;
			this.CK_PERF_RX2_DR1.Checked = false;
			this.CK_PERF_RX2_DR2.Checked = false;
			this.CK_PERF_RX2_DR3.Checked = false;
			this.CK_PERF_RX2_DR4.Checked = false;
			this.CK_PERF_RX2_DR5.Checked = false;
			this.CK_PERF_RX2_DR6.Checked = false;
			this.CK_PERF_RX2_DR7.Checked = false;
			this.PN_PERF_PER_RX2_CK_TOP.BackColor = System.Drawing.Color.White;
			}
		Module1.gPerfRx2CheckChanging = 0;
	}
}
}
