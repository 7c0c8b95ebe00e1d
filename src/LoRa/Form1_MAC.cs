/*
 * Drives an RWC5020A tester from the window to send end-device MAC commands, either once from the
 * on-screen command slots or as a script of items run on a background thread.
 * get_edt_mac_cmd_params_tree turns one slot's controls into "NAME value" tree nodes. send_mac_cmd
 * and send_mac_cmd_params pass those nodes to the tester as queries, and exec_mac_send sends the
 * command count and then the execute query. The script run, logging and their stop paths share the
 * Module1 flags gAtest_flag, gRunStat, gProgRunningFlag, gLinkMessageLog_Flag and
 * gSkipScripRunFlag, and each stop path ends through timer_stop_mon. Worker threads change
 * controls through Invoke or BeginInvoke.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace LoRa {
	public partial class Form1 : Form {

		/// <summary>
		/// Builds the parameter lines of command mac_cmd for slot idx (0, 1 or 2, read from the
		/// MAC_1_, MAC_2_ or MAC_3_ controls). Each line is "NAME " plus the control's text. It
		/// returns null in several cases: for DEVICE_STATUS, for the test-mode commands other than
		/// ECHO_REQUEST_TM and ENABLE_CW_MODE_TM, for a name no branch matches, and for an idx
		/// outside 0..2. The user-defined fallback at the end may then replace that null. For
		/// example, LINK_ADR_REQ in slot 0 gives four lines, ADR_DR, ADR_TX_POW, ADR_NB_TRANS and
		/// ADR_CH_MASK, in that order.
		/// </summary>
		private TreeNode[]	get_edt_mac_cmd_params_tree(int idx, string mac_cmd)
		{
			// Stays null unless a command branch or the user-defined fallback fills it.
			TreeNode[]	result = null;

			TreeNode[]	link_adr_1 = null; TreeNode[]	link_adr_2 = null; TreeNode[]	link_adr_3 = null;
			TreeNode[]	duty_cycle_1 = null; TreeNode[]	duty_cycle_2 = null; TreeNode[]	duty_cycle_3 = null;
			TreeNode[]	rx_param_1 = null; TreeNode[]	rx_param_2 = null; TreeNode[]	rx_param_3 = null;
			TreeNode[]	tx_param_1 = null; TreeNode[]	tx_param_2 = null; TreeNode[]	tx_param_3 = null;
			TreeNode[]	new_ch_1 = null; TreeNode[]	new_ch_2 = null; TreeNode[]	new_ch_3 = null;
			TreeNode[]	rx_timing_1 = null; TreeNode[]	rx_timing_2 = null; TreeNode[]	rx_timing_3 = null;
			TreeNode[]	dl_ch_1 = null; TreeNode[]	dl_ch_2 = null; TreeNode[]	dl_ch_3 = null;
			TreeNode[]	echo_1 = null; TreeNode[]	echo_2 = null; TreeNode[]	echo_3 = null;
			TreeNode[]	cw_mode_1 = null; TreeNode[]	cw_mode_2 = null; TreeNode[]	cw_mode_3 = null;
			TreeNode[]	beacon_1 = null; TreeNode[]	beacon_2 = null; TreeNode[]	beacon_3 = null;
			TreeNode[]	ping_1 = null; TreeNode[]	ping_2 = null; TreeNode[]	ping_3 = null;
			TreeNode[]	force_rejoin_1 = null; TreeNode[]	force_rejoin_2 = null; TreeNode[]	force_rejoin_3 = null;
			TreeNode[]	rejoin_setup_1 = null; TreeNode[]	rejoin_setup_2 = null; TreeNode[]	rejoin_setup_3 = null;
			TreeNode[]	adr_setup_1 = null; TreeNode[]	adr_setup_2 = null; TreeNode[]	adr_setup_3 = null;

			TreeNode[]	user_fopts = null; TreeNode[]	user_payload = null;

			// Holds the NumericUpDown value for the beacon and ping frequencies. These two are
			// written with ToString("F3") instead of the control's Text, so they always carry
			// three decimals.
			decimal	freq;

			// DEVICE_STATUS has no parameters. It is also kept out of the user-defined fallback
			// below, so it comes back null even in slot 0.
			if(mac_cmd.Equals("DEVICE_STATUS")) {
				result = null;
			} else if(mac_cmd.Equals("LINK_ADR_REQ")) {
				if(idx == 0) {
					link_adr_1 = new TreeNode[4];
					link_adr_1[0] = new TreeNode("ADR_DR " + MAC_1_LINKADR_CB_DR.Text);
					link_adr_1[1] = new TreeNode("ADR_TX_POW " + MAC_1_LINKADR_NUM_TXPOW.Text);
					link_adr_1[2] = new TreeNode("ADR_NB_TRANS " + MAC_1_LINKADR_NUM_NB_TRANS.Text);
					// The mask is sent as the control's text with "0x" put in front. A text of
					// 00FF becomes "ADR_CH_MASK 0x00FF".
					link_adr_1[3] = new TreeNode("ADR_CH_MASK 0x" + MAC_1_LINKADR_NUM_CH_MASK.Text);
					result = link_adr_1;
				}
				else if(idx == 1) {
					link_adr_2 = new TreeNode[4];
					link_adr_2[0] = new TreeNode("ADR_DR " + MAC_2_LINKADR_CB_DR.Text);
					link_adr_2[1] = new TreeNode("ADR_TX_POW " + MAC_2_LINKADR_NUM_TXPOW.Text);
					link_adr_2[2] = new TreeNode("ADR_NB_TRANS " + MAC_2_LINKADR_NUM_NB_TRANS.Text);
					link_adr_2[3] = new TreeNode("ADR_CH_MASK 0x" + MAC_2_LINKADR_NUM_CH_MASK.Text);
					result = link_adr_2;
				}
				else if(idx == 2) {
					link_adr_3 = new TreeNode[4];
					link_adr_3[0] = new TreeNode("ADR_DR " + MAC_3_LINKADR_CB_DR.Text);
					link_adr_3[1] = new TreeNode("ADR_TX_POW " + MAC_3_LINKADR_NUM_TXPOW.Text);
					link_adr_3[2] = new TreeNode("ADR_NB_TRANS " + MAC_3_LINKADR_NUM_NB_TRANS.Text);
					link_adr_3[3] = new TreeNode("ADR_CH_MASK 0x" + MAC_3_LINKADR_NUM_CH_MASK.Text);
					result = link_adr_3;
				}
			} else if(mac_cmd.Equals("DUTY_CYCLE")) {
				if(idx == 0) {
					duty_cycle_1 = new TreeNode[1];
					duty_cycle_1[0] = new TreeNode("DUTY_CYCLE " + MAC_1_DUTY_CYCLE.Text);
					result = duty_cycle_1;
				}
				else if(idx == 1) {
					duty_cycle_2 = new TreeNode[1];
					duty_cycle_2[0] = new TreeNode("DUTY_CYCLE " + MAC_2_DUTY_CYCLE.Text);
					result = duty_cycle_2;
				}
				else if(idx == 2) {
					duty_cycle_3 = new TreeNode[1];
					duty_cycle_3[0] = new TreeNode("DUTY_CYCLE " + MAC_3_DUTY_CYCLE.Text);
					result = duty_cycle_3;
				}
			} else if(mac_cmd.Equals("RX_PARAM_SETUP")) {
				if(idx == 0) {
					rx_param_1 = new TreeNode[3];
					rx_param_1[0] = new TreeNode("RX1_DR_OFFSET " + MAC_1_RXSET_NUM_RX1_DR_OFF.Text);
					rx_param_1[1] = new TreeNode("RX2_FREQUENCY " + MAC_1_RXSET_NUM_RX2_FREQ.Text);
					rx_param_1[2] = new TreeNode("RX2_DR " + MAC_1_RXSET_CB_RX2_DR.Text);
					result = rx_param_1;
				}
				else if(idx == 1) {
					rx_param_2 = new TreeNode[3];
					rx_param_2[0] = new TreeNode("RX1_DR_OFFSET " + MAC_2_RXSET_NUM_RX1_DR_OFF.Text);
					rx_param_2[1] = new TreeNode("RX2_FREQUENCY " + MAC_2_RXSET_NUM_RX2_FREQ.Text);
					rx_param_2[2] = new TreeNode("RX2_DR " + MAC_2_RXSET_CB_RX2_DR.Text);
					result = rx_param_2;
				}
				else if(idx == 2) {
					rx_param_3 = new TreeNode[3];
					rx_param_3[0] = new TreeNode("RX1_DR_OFFSET " + MAC_3_RXSET_NUM_RX1_DR_OFF.Text);
					rx_param_3[1] = new TreeNode("RX2_FREQUENCY " + MAC_3_RXSET_NUM_RX2_FREQ.Text);
					rx_param_3[2] = new TreeNode("RX2_DR " + MAC_3_RXSET_CB_RX2_DR.Text);
					result = rx_param_3;
				}
			} else if(mac_cmd.Equals("TX_PARAM_SETUP")) {
				if(idx == 0) {
					tx_param_1 = new TreeNode[3];
					tx_param_1[0] = new TreeNode("MAX_EIRP " + MAC_1_CB_MAX_EIRP.Text);
					tx_param_1[1] = new TreeNode("UL_TIME " + MAC_1_TXSET_CB_UL_TIME.Text);
					tx_param_1[2] = new TreeNode("DL_TIME " + MAC_1_TXSET_CB_DL_TIME.Text);
					result = tx_param_1;
				}
				else if(idx == 1) {
					tx_param_2 = new TreeNode[3];
					tx_param_2[0] = new TreeNode("MAX_EIRP " + MAC_2_CB_MAX_EIRP.Text);
					tx_param_2[1] = new TreeNode("UL_TIME " + MAC_2_TXSET_CB_UL_TIME.Text);
					tx_param_2[2] = new TreeNode("DL_TIME " + MAC_2_TXSET_CB_DL_TIME.Text);
					result = tx_param_2;
				}
				else if(idx == 2) {
					tx_param_3 = new TreeNode[3];
					tx_param_3[0] = new TreeNode("MAX_EIRP " + MAC_3_CB_MAX_EIRP.Text);
					tx_param_3[1] = new TreeNode("UL_TIME " + MAC_3_TXSET_CB_UL_TIME.Text);
					tx_param_3[2] = new TreeNode("DL_TIME " + MAC_3_TXSET_CB_DL_TIME.Text);
					result = tx_param_3;
				}
			} else if(mac_cmd.Equals("NEW_CHANNEL")) {
				if(idx == 0) {
					new_ch_1 = new TreeNode[3];
					new_ch_1[0] = new TreeNode("NEW_CH_INDEX " + MAC_1_NEWCH_NUM_INDEX.Text);
					new_ch_1[1] = new TreeNode("NEW_CH_MAX_DR " + MAC_1_NEWCH_NUM_MAX_DR.Text);
					new_ch_1[2] = new TreeNode("NEW_CH_MIN_DR " + MAC_1_NEWCH_NUM_MIN_DR.Text);
					result = new_ch_1;
				}
				else if(idx == 1) {
					new_ch_2 = new TreeNode[3];
					new_ch_2[0] = new TreeNode("NEW_CH_INDEX " + MAC_2_NEWCH_NUM_INDEX.Text);
					new_ch_2[1] = new TreeNode("NEW_CH_MAX_DR " + MAC_2_NEWCH_NUM_MAX_DR.Text);
					new_ch_2[2] = new TreeNode("NEW_CH_MIN_DR " + MAC_2_NEWCH_NUM_MIN_DR.Text);
					result = new_ch_2;
				}
				else if(idx == 2) {
					new_ch_3 = new TreeNode[3];
					new_ch_3[0] = new TreeNode("NEW_CH_INDEX " + MAC_3_NEWCH_NUM_INDEX.Text);
					new_ch_3[1] = new TreeNode("NEW_CH_MAX_DR " + MAC_3_NEWCH_NUM_MAX_DR.Text);
					new_ch_3[2] = new TreeNode("NEW_CH_MIN_DR " + MAC_3_NEWCH_NUM_MIN_DR.Text);
					result = new_ch_3;
				}
			} else if(mac_cmd.Equals("RX_TIMING_SETUP")) {
				if(idx == 0) {
					rx_timing_1 = new TreeNode[1];
					rx_timing_1[0] = new TreeNode("RECEIVE_DELAY " + MAC_1_RXTIME_NUM_DELAY.Text);
					result = rx_timing_1;
				}
				else if(idx == 1) {
					rx_timing_2 = new TreeNode[1];
					rx_timing_2[0] = new TreeNode("RECEIVE_DELAY " + MAC_2_RXTIME_NUM_DELAY.Text);
					result = rx_timing_2;
				}
				else if(idx == 2) {
					rx_timing_3 = new TreeNode[1];
					rx_timing_3[0] = new TreeNode("RECEIVE_DELAY " + MAC_3_RXTIME_NUM_DELAY.Text);
					result = rx_timing_3;
				}
			} else if(mac_cmd.Equals("DL_CHANNEL")) {
				if(idx == 0) {
					dl_ch_1 = new TreeNode[2];
					dl_ch_1[0] = new TreeNode("DL_CH_INDEX " + MAC_1_DLCH_NUM_INDEX.Text);
					dl_ch_1[1] = new TreeNode("DL_CH_FREQUENCY " + MAC_1_DLCH_NUM_FREQ.Text);
					result = dl_ch_1;
				}
				else if(idx == 1) {
					dl_ch_2 = new TreeNode[2];
					dl_ch_2[0] = new TreeNode("DL_CH_INDEX " + MAC_2_DLCH_NUM_INDEX.Text);
					dl_ch_2[1] = new TreeNode("DL_CH_FREQUENCY " + MAC_2_DLCH_NUM_FREQ.Text);
					result = dl_ch_2;
				}
				else if(idx == 2) {
					dl_ch_3 = new TreeNode[2];
					dl_ch_3[0] = new TreeNode("DL_CH_INDEX " + MAC_3_DLCH_NUM_INDEX.Text);
					dl_ch_3[1] = new TreeNode("DL_CH_FREQUENCY " + MAC_3_DLCH_NUM_FREQ.Text);
					result = dl_ch_3;
				}
			} else if(mac_cmd.Equals("ACTIVATE_TM") || mac_cmd.Equals("DEACTIVATE_TM")
					   || mac_cmd.Equals("CONFIRMED_TM")
					   || mac_cmd.Equals("UNCONFIRMED_TM")
					   || mac_cmd.Equals("TRIGGER_JOIN_REQ_TM")) {
				
				// do nothing
			} else if(mac_cmd.Equals("ECHO_REQUEST_TM")) {
				// ECHO_REQUEST_TM and ENABLE_CW_MODE_TM are the only test-mode commands with
				// parameter lines. The other test-mode names go through the empty branch above and
				// leave result null.
				if(idx == 0) {
					echo_1 = new TreeNode[1];
					echo_1[0] = new TreeNode("ECHO_LENGTH " + MAC_1_ECHO_LEN.Text);
					result = echo_1;
				}
				else if(idx == 1) {
					echo_2 = new TreeNode[1];
					echo_2[0] = new TreeNode("ECHO_LENGTH " + MAC_2_ECHO_LEN.Text);
					result = echo_2;
				}
				else if(idx == 2) {
					echo_3 = new TreeNode[1];
					echo_3[0] = new TreeNode("ECHO_LENGTH " + MAC_3_ECHO_LEN.Text);
					result = echo_3;
				}
			} else if(mac_cmd.Equals("ENABLE_CW_MODE_TM")) {
				if(idx == 0) {
					cw_mode_1 = new TreeNode[3];
					cw_mode_1[0] = new TreeNode("CW_FREQUENCY " + MAC_1_CW_FREQ_NUM.Text);
					cw_mode_1[1] = new TreeNode("CW_POWER " + MAC_1_CW_POWR_NUM.Text);
					cw_mode_1[2] = new TreeNode("CW_TIMEOUT " + MAC_1_CW_TOUT_NUM.Text);
					result = cw_mode_1;
				}
				else if(idx == 1) {
					cw_mode_2 = new TreeNode[3];
					cw_mode_2[0] = new TreeNode("CW_FREQUENCY " + MAC_2_CW_FREQ_NUM.Text);
					cw_mode_2[1] = new TreeNode("CW_POWER " + MAC_2_CW_POWR_NUM.Text);
					cw_mode_2[2] = new TreeNode("CW_TIMEOUT " + MAC_2_CW_TOUT_NUM.Text);
					result = cw_mode_2;
				}
				else if(idx == 2) {
					cw_mode_3 = new TreeNode[3];
					cw_mode_3[0] = new TreeNode("CW_FREQUENCY " + MAC_3_CW_FREQ_NUM.Text);
					cw_mode_3[1] = new TreeNode("CW_POWER " + MAC_3_CW_POWR_NUM.Text);
					cw_mode_3[2] = new TreeNode("CW_TIMEOUT " + MAC_3_CW_TOUT_NUM.Text);
					result = cw_mode_3;
				}
			} else if(mac_cmd.Equals("BEACON_FREQ")) {
				if(idx == 0) {
					beacon_1 = new TreeNode[1];
					// ToString("F3") pads or rounds to three decimals in the current culture, so a
					// value of 923.2 gives "BEACON_FREQUENCY 923.200".
					freq = MAC_1_BEACON_FREQ_NUM.Value;
					beacon_1[0] = new TreeNode("BEACON_FREQUENCY " + freq.ToString("F3"));
					result = beacon_1;
				}
				else if(idx == 1) {
					beacon_2 = new TreeNode[1];
					freq = MAC_2_BEACON_FREQ_NUM.Value;
					beacon_2[0] = new TreeNode("BEACON_FREQUENCY " + freq.ToString("F3"));
					result = beacon_2;
				}
				else if(idx == 2) {
					beacon_3 = new TreeNode[1];
					freq = MAC_3_BEACON_FREQ_NUM.Value;
					beacon_3[0] = new TreeNode("BEACON_FREQUENCY " + freq.ToString("F3"));
					result = beacon_3;
				}
			} else if(mac_cmd.Equals("PING_SLOT_CH_REQ")) {
				if(idx == 0) {
					ping_1 = new TreeNode[1];
					freq = MAC_1_PING_FREQ_NUM.Value;
					ping_1[0] = new TreeNode("PING_FREQUENCY " + freq.ToString("F3"));
					result = ping_1;
				}
				else if(idx == 1) {
					ping_2 = new TreeNode[1];
					freq = MAC_2_PING_FREQ_NUM.Value;
					ping_2[0] = new TreeNode("PING_FREQUENCY " + freq.ToString("F3"));
					result = ping_2;
				}
				else if(idx == 2) {
					ping_3 = new TreeNode[1];
					freq = MAC_3_PING_FREQ_NUM.Value;
					ping_3[0] = new TreeNode("PING_FREQUENCY " + freq.ToString("F3"));
					result = ping_3;
				}
			} else if(mac_cmd.Equals("FORCE_REJOIN_REQ")) {
				if(idx == 0) {
					force_rejoin_1 = new TreeNode[4];
					force_rejoin_1[0] = new TreeNode("REJOIN_RETRY_NUM " + MAC_1_FORCE_REJOIN_RETRY_NUM.Text);
					force_rejoin_1[1] = new TreeNode("REJOIN_PERIOD " + MAC_1_FORCE_REJOIN_PERIOD_NUM.Text);
					force_rejoin_1[2] = new TreeNode("REJOIN_DR " + MAC_1_FORCE_REJOIN_DR_CB.Text);
					force_rejoin_1[3] = new TreeNode("FORCE_REJOIN_TYPE " + MAC_1_FORCE_REJOIN_TYPE_CB.Text);
					result = force_rejoin_1;
				}
				else if(idx == 1) {
					force_rejoin_2 = new TreeNode[4];
					force_rejoin_2[0] = new TreeNode("REJOIN_RETRY_NUM " + MAC_2_FORCE_REJOIN_RETRY_NUM.Text);
					force_rejoin_2[1] = new TreeNode("REJOIN_PERIOD " + MAC_2_FORCE_REJOIN_PERIOD_NUM.Text);
					force_rejoin_2[2] = new TreeNode("REJOIN_DR " + MAC_2_FORCE_REJOIN_DR_CB.Text);
					force_rejoin_2[3] = new TreeNode("FORCE_REJOIN_TYPE " + MAC_2_FORCE_REJOIN_TYPE_CB.Text);
					result = force_rejoin_2;
				}
				else if(idx == 2) {
					force_rejoin_3 = new TreeNode[4];
					force_rejoin_3[0] = new TreeNode("REJOIN_RETRY_NUM " + MAC_3_FORCE_REJOIN_RETRY_NUM.Text);
					force_rejoin_3[1] = new TreeNode("REJOIN_PERIOD " + MAC_3_FORCE_REJOIN_PERIOD_NUM.Text);
					force_rejoin_3[2] = new TreeNode("REJOIN_DR " + MAC_3_FORCE_REJOIN_DR_CB.Text);
					force_rejoin_3[3] = new TreeNode("FORCE_REJOIN_TYPE " + MAC_3_FORCE_REJOIN_TYPE_CB.Text);
					result = force_rejoin_3;
				}

			} else if(mac_cmd.Equals("REJOIN_SETUP_REQ")) {
				if(idx == 0) {
					rejoin_setup_1 = new TreeNode[2];
					rejoin_setup_1[0] = new TreeNode("REJOIN_MAX_TIME " + MAC_1_REJOIN_MAX_T_NUM.Text);
					rejoin_setup_1[1] = new TreeNode("REJOIN_MAX_CNT " + MAC_1_REJOIN_MAX_CNT_NUM.Text);
					result = rejoin_setup_1;
				}
				else if(idx == 1) {
					rejoin_setup_2 = new TreeNode[2];
					rejoin_setup_2[0] = new TreeNode("REJOIN_MAX_TIME " + MAC_2_REJOIN_MAX_T_NUM.Text);
					rejoin_setup_2[1] = new TreeNode("REJOIN_MAX_CNT " + MAC_2_REJOIN_MAX_CNT_NUM.Text);
					result = rejoin_setup_2;
				}
				else if(idx == 2) {
					rejoin_setup_3 = new TreeNode[2];
					rejoin_setup_3[0] = new TreeNode("REJOIN_MAX_TIME " + MAC_3_REJOIN_MAX_T_NUM.Text);
					rejoin_setup_3[1] = new TreeNode("REJOIN_MAX_CNT " + MAC_3_REJOIN_MAX_CNT_NUM.Text);
					result = rejoin_setup_3;
				}
			} else if(mac_cmd.Equals("ADR_SETUP_REQ")) {
				if(idx == 0) {
					adr_setup_1 = new TreeNode[2];
					adr_setup_1[0] = new TreeNode("ADR_SETUP_LIMIT " + MAC_1_ADR_SETUP_LIMIT_NUM.Text);
					adr_setup_1[1] = new TreeNode("ADR_DELAY_CM " + MAC_1_ADR_DELAY_CM_NUM.Text);
					result = adr_setup_1;
				}
				else if(idx == 1) {
					adr_setup_2 = new TreeNode[2];
					adr_setup_2[0] = new TreeNode("ADR_SETUP_LIMIT " + MAC_2_ADR_SETUP_LIMIT_NUM.Text);
					adr_setup_2[1] = new TreeNode("ADR_DELAY_CM " + MAC_2_ADR_DELAY_CM_NUM.Text);
					result = adr_setup_2;
				}
				else if(idx == 2) {
					adr_setup_3 = new TreeNode[2];
					adr_setup_3[0] = new TreeNode("ADR_SETUP_LIMIT " + MAC_3_ADR_SETUP_LIMIT_NUM.Text);
					adr_setup_3[1] = new TreeNode("ADR_DELAY_CM " + MAC_3_ADR_DELAY_CM_NUM.Text);
					result = adr_setup_3;
				}
			}
			
			
			// This fallback runs only for slot 0 with CK_USER_DEFINED_MAC checked and no lines
			// built above. In that case a test-mode command with no parameters, or any unmatched
			// name, gets the user-defined lines instead.
			if(result == null && !mac_cmd.Equals("DEVICE_STATUS")
			   && CK_USER_DEFINED_MAC.Checked && (idx == 0)) {
				// The FOpts field gives a size and the bytes. The payload field adds FPORT before
				// them. Both read the size and the bytes from the same two MAC_1_USER controls.
				if(RB_CMD_FIEDL_FO.Checked) {
					user_fopts = new TreeNode[2];
					user_fopts[0] = new TreeNode("FOPTS_SIZE " + MAC_1_USER_NUM_PL_SIZE.Text);
					user_fopts[1] = new TreeNode("FOPTS " + MAC_1_USER_TB_PAYLOAD.Text);
					result = user_fopts;
				} else {
					user_payload = new TreeNode[3];
					user_payload[0] = new TreeNode("FPORT " + MAC_1_USER_NUM_FPORT.Text);
					user_payload[1] = new TreeNode("PAYLOAD_SIZE " + MAC_1_USER_NUM_PL_SIZE.Text);
					user_payload[2] = new TreeNode("PAYLOAD " + MAC_1_USER_TB_PAYLOAD.Text);
					result = user_payload;
				} 
			}
			
			return result;
		}


		/// <summary>
		/// The button label flips on each click. When it reads "-" the tree is expanded and the
		/// label becomes "+"; otherwise the tree is collapsed and the label goes back to "-". An
		/// empty tree leaves both the label and the tree as they are.
		/// </summary>
		private void BT_EXT_COL_MAC_SCRIPT_Click(object sender, EventArgs e)
		{
			if(TREE_MAC_CMD_SCRIPT.Nodes.Count != 0) {

				if(BT_EXT_COL_MAC_SCRIPT.Text.Equals("-")) {
					BT_EXT_COL_MAC_SCRIPT.Text = "+";
					TREE_MAC_CMD_SCRIPT.ExpandAll();
				} else {
					BT_EXT_COL_MAC_SCRIPT.Text = "-";
					TREE_MAC_CMD_SCRIPT.CollapseAll();
				}
			}
		}

		/// <summary>
		/// Moves the selected script item with Module1.TreeItem_UpDown. The up handler passes 0 and
		/// the down handler below passes 1.
		/// </summary>
		private void BT_TREE_MAC_ITEM_UP_Click(object sender, EventArgs e)
		{
			Module1.TreeItem_UpDown(0, TREE_MAC_CMD_SCRIPT);
		}
		private void BT_TREE_MAC_ITEM_DN_Click(object sender, EventArgs e)
		{
			Module1.TreeItem_UpDown(1, TREE_MAC_CMD_SCRIPT);
		}

		/// <summary>
		/// The button's text is the run state. RUN starts a script run, STOP asks the running
		/// script to end, and any other text such as "Waiting..." does nothing. The four checks are
		/// made in order and only the first failing one is reported.
		/// </summary>
		private void BT_RUN_MAC_SCRIPT_Click(object sender, EventArgs e)
		{
			if(Module1.gRWC5020_IsConnected == 0) {

				MessageBox.Show("Connect RWC5020A First");

			} else if(PrjData.PrjName.Equals("NONE")) {

				MessageBox.Show("You have to create or open a Project");

			} else if(PrjData.DutName.Equals("NONE")) {

				MessageBox.Show("You have to create a DUT name");

			} else if(TREE_MAC_CMD_SCRIPT.Nodes.Count == 0) {

				MessageBox.Show("No script items");
			} else {

				// Logging is started first if it is not already on, so the run's link messages
				// reach the log file. The one-second Sleep runs on the window's thread and freezes
				// the window for that time.
				if(BT_RUN_MAC_SCRIPT.Text.Equals("RUN")) {
					if(BT_START_LOGGING.Text.Contains("START")) {
						BT_START_LOGGING_Click(sender, e);

					}
					System.Threading.Thread.Sleep(1000);
				}
				
				
				// This is checked again because BT_START_LOGGING_Click leaves this button's text
				// unchanged, so a RUN click still gets here.
				if(BT_RUN_MAC_SCRIPT.Text.Equals("RUN")) {

					Module1.gProgRunningFlag = 1;

					Module1.gRunStat = _run_mode_t.START_SCRIPT_AUTO;
					Module1.gAtest_flag = 1;

					gui_disable_buttons_4_run_script();

					// thr_auto also held the logging thread started just above. This replaces that
					// reference, and the logging thread keeps running on gLinkMessageLog_Flag.
					thr_auto = new Thread(startMacScript);
					BT_MAC_SEND.Enabled = false;
					thr_auto.Start();
					
				} else if(BT_RUN_MAC_SCRIPT.Text.Equals("STOP")) {
					// Clearing gAtest_flag ends lora_mac_script_auto at its next check, between
					// items or inside its 100 ms waits. The button stays disabled as "Waiting..."
					// while timer_stop_mon finishes the stop.
					Module1.gRunStat = _run_mode_t.START_SCRIPT_AUTO;
					BT_RUN_MAC_SCRIPT.Text = "Waiting...";
					BT_RUN_MAC_SCRIPT.Enabled = false;
					Module1.gProgRunningFlag = 0;
					Module1.gAtest_flag = 0;

					timer_stop_mon.Start();
				}
				
			}
		}

		/// <summary>
		/// Runs on thr_auto. Only the LAN path runs the script, with a 30000 ms timeout on each
		/// tester query. On the serial path, a closed port posts ScriptAutoTestComplete to the
		/// window, and an open port does nothing here.
		/// </summary>
		private void startMacScript()
		{
			if(CB_LAN.Checked == true) {

				Module1.gAtest_flag = 1;
				Module1.gRunStat = _run_mode_t.START_SCRIPT_AUTO;

				lora_mac_script_auto(30000);

				this.BeginInvoke(new MethodInvoker(() => PRG_CREATING_DOC.Visible = false));
				
				// The auto-test flag is cleared once the script returns, and then the same stop
				// timer used by the Stop button finishes the run. It is started on the window's
				// thread: a timer started on this one never ticks.
				Module1.gAtest_flag = 0;

				this.BeginInvoke(new MethodInvoker(timer_stop_mon.Start));

			} else {

				if(!serialPort1.IsOpen) {
					this.BeginInvoke(new MyInvokeDelegate(
						ScriptAutoTestComplete));
				}
			}

		}


		/// <summary>
		/// Drains the tester's waiting link messages. Each reply is shown in turn, with 200 ms
		/// between reads, and each read waits up to 5000 ms. The loop stops at the first empty
		/// reply or the first reply containing "NA" anywhere in its text.
		/// </summary>
		private unsafe void get_and_show_logging_msg()
		{
			string res = null;

			res = "";

			while(true) {

				res = "";

				// res is a fresh reply each pass; the lambda below captures this variable, and
				// Invoke waits for the display before the next read.
				res = query_remote_cmd(new string(Module1.lora_read_link_msg), 5000);

				if(res.Length == 0 || res.Contains("NA") == true) {
					break;
				}
				// Shown on the window's thread, which owns the text boxes.
				this.Invoke(new MethodInvoker(() => show_link_msg_while_certi(res)));
				Module1.Sleep(200);
			}
		}

		/// <summary>
		/// START opens a logging run: the link messages go to the log window and the window is
		/// written to the file of TB_LOGGING_FNAME (named as the spy text when empty) on the
		/// logging thread. STOP ends it through the stop monitor. gLinkMessageLog_Flag keeps the
		/// message polls out of the spy window while logging.
		/// </summary>
		private void BT_START_LOGGING_Click(object sender, EventArgs e)
		{
			// The START branch needs a connection. It fills in a default file name under the DUT
			// path from the DUT name and the current time with its colons removed by
			// Module1.remove_colon.
			if(BT_START_LOGGING.Text.Contains("START")) {
				if(Module1.gRWC5020_IsConnected == 0) {
					MessageBox.Show("Connect RWC5020A First");
					return;
				}
				if(TB_LOGGING_FNAME.Text.Length == 0) {
					TB_LOGGING_FNAME.Text = PrjData.DutPath + "\\" + TB_DUT_NAME.Text + "_" + Module1.remove_colon(DateTime.Now.ToString()) + ".txt";
				}
				// Image 106 is the same one gui_disable_buttons_4_run_script uses for the run
				// button's STOP look.
				system_change_bt_img_to(BT_START_LOGGING, 106);
				BT_START_LOGGING.Text = "STOP";
				Module1.gRunStat = _run_mode_t.LOGGING;
				Module1.gAtest_flag = 1;
				Module1.gLinkMessageLog_Flag = 1;
				thr_auto = new Thread(Logging_Link_Msg_thrd_function);
				thr_auto.Start();
			} else {
				// Clearing gLinkMessageLog_Flag ends Logging_Link_Msg_thrd_function after its
				// current pass. Clearing gAtest_flag also stops a script that may be running.
				Module1.gLinkMessageLog_Flag = 0;
				Module1.gAtest_flag = 0;
				// A MAC script run has set its own state since; the stop monitor resets this button for LOGGING.
				Module1.gRunStat = _run_mode_t.LOGGING;
				timer_stop_mon.Start();
			}
		}

		/// <summary>
		/// Runs while logging is on and the window is open: takes the waiting link messages, then
		/// writes the log window to the logging file, every half second. A failed write only ends
		/// that pass; the next one writes again.
		/// </summary>
		private void Logging_Link_Msg_thrd_function()
		{
			// Each pass rewrites the file with the whole contents of RTB_LOG, so the file holds
			// everything logged so far. The loop also ends once the form is disposed, and any
			// Invoke failure at that point falls into the empty catch.
			while(Module1.gLinkMessageLog_Flag == 1 && !IsDisposed) {
				try {
					get_and_show_logging_msg();
					this.Invoke(new MethodInvoker(delegate {
						RTB_LOG.SaveFile(TB_LOGGING_FNAME.Text, RichTextBoxStreamType.PlainText);
					}));
				}
				catch(Exception) {
				}
				Module1.Sleep(500);
			}
		}

		/// <summary>
		/// Checks the gateway control box and then applies the address and port through
		/// set_gw_ip_port.
		/// </summary>
		void enable_gw_ip_port()
		{
			CK_GW_CTRL.Checked = true;

			set_gw_ip_port();
		}

		private void BT_BIND_GW_IP_Click(object sender, EventArgs e)
		{
			// A new binding sends downlinks only after the gateway's next PULL_DATA.
			Module1.gGwPullPort = 0;
			// The binding is applied before the listener thread starts, and the panel is hidden
			// only after both.
			enable_gw_ip_port();
			listen_eth_thread_start();
			PN_GW_IP_CFG.Visible = false;

		}

		/// <summary>
		/// Removes the selected item only when it is top level, meaning a whole script item.
		/// Parameter lines under an item are not removed one by one. Any exception here is
		/// swallowed and the tree stays as it was.
		/// </summary>
		void Del_mac_cmd_in_script()
		{
			try {
				if(TREE_MAC_CMD_SCRIPT.Nodes.Count > 0 &&
					TREE_MAC_CMD_SCRIPT.SelectedNode.Level == 0 &&
					TREE_MAC_CMD_SCRIPT.SelectedNode != null) {

					TREE_MAC_CMD_SCRIPT.Nodes.Remove(
						TREE_MAC_CMD_SCRIPT.SelectedNode);

					TREE_MAC_CMD_SCRIPT.SelectedNode.TreeView.Focus();
				}

			}
			catch (Exception) {

			}
		}

		private void BT_DEL_MAC_CMD_Click(object sender, EventArgs e)
		{
			Del_mac_cmd_in_script();
		}

		private void TREE_MAC_CMD_SCRIPT_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete) {
				Del_mac_cmd_in_script();
			}
		}

		/// <summary>
		/// Asks for confirmation first. A Yes clears the tree and sets Module1.gMacScriptCnt back
		/// to 0 together.
		/// </summary>
		private void BT_CLR_MAC_CMD_Click(object sender, EventArgs e)
		{
			if(TREE_MAC_CMD_SCRIPT.Nodes.Count > 0) {

				DialogResult result;

				result = MessageBox.Show("Remove all Scripts?", "Confirm",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if(result == DialogResult.Yes) {
					try {
						TREE_MAC_CMD_SCRIPT.Nodes.Clear();
						Module1.gMacScriptCnt = 0;
					}
					catch (Exception) {

					}
				}

			}
		}

		// End-device MAC commands as get_edt_mac_cmd_params_tree and find_script_mac name them:
		// those of LoRaWAN 1.0.x, those 1.1 added, and the test-mode ones, which travel in the
		// payload and so are offered only with the PAYLOAD field.
		static readonly string[] EDT_MAC_CMDS_1_0 = { "LINK_ADR_REQ", "DUTY_CYCLE", "RX_PARAM_SETUP", "DEVICE_STATUS",
			"NEW_CHANNEL", "RX_TIMING_SETUP", "TX_PARAM_SETUP", "DL_CHANNEL", "PING_SLOT_CH_REQ", "BEACON_FREQ" };
		static readonly string[] EDT_MAC_CMDS_1_1 = { "FORCE_REJOIN_REQ", "REJOIN_SETUP_REQ", "ADR_SETUP_REQ" };
		static readonly string[] EDT_MAC_CMDS_TM = { "ACTIVATE_TM", "DEACTIVATE_TM", "CONFIRMED_TM", "UNCONFIRMED_TM",
			"ECHO_REQUEST_TM", "TRIGGER_JOIN_REQ_TM", "ENABLE_CW_MODE_TM" };

		/// <summary>
		/// Fills the three end-device MAC command lists for the LoRaWAN version and the MAC field
		/// chosen. Each list keeps its command when the new list holds it, else shows the first.
		/// </summary>
		void refresh_mac_cmd_list()
		{
			// Rebuilds each slot in order: the 1.0 commands, then the 1.1 ones when the version
			// text contains "1.1", then the test-mode ones with the payload field. If a slot
			// showed FORCE_REJOIN_REQ and the version changes to 1.0.x, IndexOf gives -1 and
			// Math.Max turns that into 0, so the slot shows LINK_ADR_REQ.
			foreach(ComboBox cb in new ComboBox[] { CB_UTIL_EDT_MAC_CMD_1, CB_UTIL_EDT_MAC_CMD_2, CB_UTIL_EDT_MAC_CMD_3 }) {
				// The text is read before Clear, which drops the current selection.
				string sel = cb.Text;
				cb.Items.Clear();
				cb.Items.AddRange(EDT_MAC_CMDS_1_0);
				if(CB_LORAWAN_VER.Text.Contains("1.1")) {
					cb.Items.AddRange(EDT_MAC_CMDS_1_1);
				}
				if(RB_CMD_FIEDL_PL.Checked) {
					cb.Items.AddRange(EDT_MAC_CMDS_TM);
				}
				cb.SelectedIndex = Math.Max(0, cb.Items.IndexOf(sel));
			}
		}

		/// <summary>
		/// What enable_buttons_after_script gives back: the run button becomes STOP (which also
		/// lets BT_SKIP_SCRIPT_RUN skip), and the log panel, the script editor, logging and the
		/// single MAC send are locked while the script runs.
		/// </summary>
		void gui_disable_buttons_4_run_script()
		{
			// The STOP text is what sends the next BT_RUN_MAC_SCRIPT_Click into its stop branch.
			BT_RUN_MAC_SCRIPT.Text = "STOP";
			system_change_bt_img_to(BT_RUN_MAC_SCRIPT, 106);
			PN_LINK_MSG.Enabled = false;
			PN_MAC_SCRIPT_EDIT.Enabled = false;
			BT_START_LOGGING.Enabled = false;
			BT_MAC_SEND.Enabled = false;
		}

		/// <summary>
		/// Runs TREE_MAC_CMD_SCRIPT item by item on the script thread. An item, as
		/// BT_ADD_MAC_CMD_Click builds it, holds a summary line "type|field|answer timeout (s)", up
		/// to three MAC commands with their parameter lines, MAC_PAYLOAD with the FOpts payload
		/// lines, and "SLEEP n" (seconds). Its commands go out as one MAC send; timer_mac_cmd_stat
		/// then follows the send status until the tester is IDLE, for at most the answer timeout,
		/// and the SLEEP follows. BT_SKIP_SCRIPT_RUN ends the item under way, STOP the run. Each
		/// query waits up to `to` ms. At the end the stop monitor gets the script's own reset.
		/// </summary>
		unsafe void lora_mac_script_auto(int to)
		{
			// The timeout is narrowed to ushort. 30000 fits, but a value above 65535 would wrap,
			// for example 70000 becomes 4464.
			ushort tout = (ushort)to;
			TreeNode item = null;
			string summary;
			int num_cmd, ans_to, sleep_s, t;

			// Cleared at the start so a skip pressed before the run cannot skip the first item.
			Module1.gSkipScripRunFlag = 0;
			// gAtest_flag is checked before each item, so a STOP lets the current item finish its
			// step and then ends the loop.
			for(int k = 0; k < TREE_MAC_CMD_SCRIPT.Nodes.Count && Module1.gAtest_flag != 0; k++) {
				try {
					// An exception anywhere in an item sends it to the empty catch. The rest of
					// that item is skipped and its "-Testing" mark stays. An item without child
					// nodes fails at Nodes[0].
					item = TREE_MAC_CMD_SCRIPT.Nodes[k];
					this.Invoke(new MethodInvoker(delegate { item.Text += " -Testing"; item.ForeColor = System.Drawing.Color.Red; }));

					// The summary's fields are 0 for the message type, 1 for the field and 2 for
					// the answer timeout in seconds. If the timeout does not parse, TryParse
					// leaves ans_to at 0 and there is no status wait.
					summary = item.Nodes[0].Text;
					query_remote_cmd(new string(Module1.lora_conf_link_mac_type) + " " + Module1.get_info_from_cmd_params(0, summary), tout);
					query_remote_cmd(new string(Module1.lora_conf_link_mac_field) + " " + Module1.get_info_from_cmd_params(1, summary), tout);
					int.TryParse(Module1.get_info_from_cmd_params(2, summary), out ans_to);

					num_cmd = 0;
					sleep_s = 0;
					// Lines are taken in tree order. SLEEP sets the pause, and the last SLEEP
					// wins. MAC_PAYLOAD sends its child lines as they are. Every other line
					// becomes the next numbered command. For example, LINK_ADR_REQ, DUTY_CYCLE,
					// MAC_PAYLOAD and SLEEP 5 send command 1, command 2 and the payload lines,
					// then a count of 2, and then pause 5 s.
					for(int i = 1; i < item.Nodes.Count; i++) {
						string line = item.Nodes[i].Text;
						if(line.StartsWith("SLEEP")) {
							int.TryParse(Module1.split_prm_from_script(line), out sleep_s);
						} else if(line.Equals("MAC_PAYLOAD")) {
							send_mac_cmd_params(item.Nodes[i].Nodes, tout);
						} else {
							send_mac_cmd(++num_cmd, line, item.Nodes[i].Nodes, tout);
						}
					}
					// This is sent even when num_cmd is 0, for instance for an item with only a
					// payload or a SLEEP.
					exec_mac_send(num_cmd, tout);

					// The wait polls every 100 ms for up to ans_to * 10 rounds, so ans_to 3 waits
					// at most about 3 s. It ends early once timer_mac_cmd_stat is no longer
					// Enabled, or on a STOP or a skip.
					this.Invoke(new MethodInvoker(timer_mac_cmd_stat.Start));
					for(t = 0; t < ans_to * 10 && timer_mac_cmd_stat.Enabled && Module1.gAtest_flag != 0 && Module1.gSkipScripRunFlag == 0; t++) {
						Module1.Sleep(100);
					}
					// Stops the timer in case the wait ran out while it was still running.
					this.Invoke(new MethodInvoker(timer_mac_cmd_stat.Stop));
					// The pause is also taken in 100 ms steps so a STOP or a skip cuts it short.
					// SLEEP 5 gives up to 50 steps.
					for(t = 0; t < sleep_s * 10 && Module1.gAtest_flag != 0 && Module1.gSkipScripRunFlag == 0; t++) {
						Module1.Sleep(100);
					}
					// Cleared here so a skip ends only the item it was pressed during.
					Module1.gSkipScripRunFlag = 0;

					this.Invoke(new MethodInvoker(delegate { item.Text = item.Text.Replace(" -Testing", ""); item.ForeColor = System.Drawing.Color.Gray; }));
				}
				catch (Exception) {
				}
			}
			// Set after the last item or after a STOP, so timer_stop_mon sees the script state.
			// gProgRunningFlag is cleared with it.
			Module1.gRunStat = _run_mode_t.MAC_COMMAND_SCRIPT;
			Module1.gProgRunningFlag = 0;
		}

		/// <summary>
		/// Parameter lines "NAME value" (of the script tree or the parameter windows) to the
		/// tester as CONF:LINK:NAME value.
		/// </summary>
		void send_mac_cmd_params(System.Collections.IEnumerable prms, ushort to)
		{
			// A null list, such as DEVICE_STATUS gives, sends nothing. A line "DUTY_CYCLE 3" goes
			// out as "CONF:LINK:DUTY_CYCLE 3".
			if(prms != null) {
				foreach(TreeNode p in prms) {
					query_remote_cmd("CONF:LINK:" + p.Text, to);
				}
			}
		}

		/// <summary>
		/// The n-th MAC command of a MAC send under its tester name (find_script_mac's, the command
		/// itself where that has none), then its parameter lines.
		/// </summary>
		unsafe void send_mac_cmd(int n, string mac_cmd, System.Collections.IEnumerable prms, ushort to)
		{
			// An empty result from find_script_mac means the command's own text is sent. Slot
			// number n goes between the query name and the command.
			string mac = Module1.find_script_mac(mac_cmd);
			query_remote_cmd(new string(Module1.lora_conf_link_inst_mac_cmd) + " " + n + " " + (mac.Length > 0 ? mac : mac_cmd), to);
			send_mac_cmd_params(prms, to);
		}

		unsafe void exec_mac_send(int num_cmd, ushort to)
		{
			// The count goes out before the execute query, and both use the same timeout.
			query_remote_cmd(new string(Module1.lora_conf_link_num_of_cmd) + " " + num_cmd, to);
			query_remote_cmd(new string(Module1.lora_exec_link_mac_send), to);
		}

		/// <summary>
		/// Sends the MAC commands set up on screen as one MAC send, as a script item goes: the
		/// checked command slots with their parameters (slot 1 the user-defined command when that
		/// is checked; a gateway tester sends its one command) and, with FOPTS, the payload.
		/// timer_mac_cmd_stat then shows the send status on this button until the tester is IDLE.
		/// </summary>
		private unsafe void BT_MAC_SEND_Click(object sender, EventArgs e)
		{
			// Each tester query below waits up to 30000 ms.
			ushort to = 30000;
			int n = 0;

			if(Module1.gRWC5020_IsConnected == 0) {
				MessageBox.Show("Connect RWC5020A First");
			} else {
				// The radio buttons' own texts are sent as the values, for both the message type
				// and the field.
				query_remote_cmd(new string(Module1.lora_conf_link_mac_type) + " " + (RB_MAC_UNCONF.Checked ? RB_MAC_UNCONF.Text : RB_MAC_CONF.Text), to);
				query_remote_cmd(new string(Module1.lora_conf_link_mac_field) + " " + (RB_CMD_FIEDL_PL.Checked ? RB_CMD_FIEDL_PL.Text : RB_CMD_FIEDL_FO.Text), to);
				// In gateway mode only CB_UTIL_GWT_MAC_CMD_1 goes out, with no parameter lines,
				// and the three slots are ignored.
				if(CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")) {
					send_mac_cmd(++n, CB_UTIL_GWT_MAC_CMD_1.Text, null, to);
				} else {
					// n counts only checked slots. With slots 1 and 3 checked, they go out as
					// commands 1 and 2.
					if(CK_MAC_CMD_1_SET.Checked) {
						if(CK_USER_DEFINED_MAC.Checked) {
							// When user-defined is checked, it takes slot 1's place and uses its
							// own parameter lines, and CB_UTIL_EDT_MAC_CMD_1 is not read.
							send_mac_cmd(++n, "USER_DEFINED", get_edt_user_defined_params_tree(), to);
						} else {
							send_mac_cmd(++n, CB_UTIL_EDT_MAC_CMD_1.Text, get_edt_mac_cmd_params_tree(0, CB_UTIL_EDT_MAC_CMD_1.Text), to);
						}
					}
					if(CK_MAC_CMD_2_SET.Checked) {
						send_mac_cmd(++n, CB_UTIL_EDT_MAC_CMD_2.Text, get_edt_mac_cmd_params_tree(1, CB_UTIL_EDT_MAC_CMD_2.Text), to);
					}
					if(CK_MAC_CMD_3_SET.Checked) {
						send_mac_cmd(++n, CB_UTIL_EDT_MAC_CMD_3.Text, get_edt_mac_cmd_params_tree(2, CB_UTIL_EDT_MAC_CMD_3.Text), to);
					}
					// With the FOpts field, the payload lines follow all of the commands, whereas
					// a script item sends its MAC_PAYLOAD lines where they sit in the tree.
					if(RB_CMD_FIEDL_FO.Checked) {
						send_mac_cmd_params(get_edt_payload_params_tree(), to);
					}
				}
				exec_mac_send(n, to);
				// The run button is disabled so a script cannot start over the pending send.
				// Nothing in this method enables it again.
				BT_MAC_SEND.Text = "SENDING";
				BT_RUN_MAC_SCRIPT.Enabled = false;
				timer_mac_cmd_stat.Start();
			}
		}
	}

	
	
}
