/*
 * Handles Form1 events for the certification and performance tabs, the DUT serial console, the
 * remote tester screen and mode buttons, and the MAC command panels. Most handlers read or write
 * static state in Module1, PrjData and SharedData rather than form fields, so flags such as
 * Module1.gAtest_flag decide what the user may open or send. Remote tester buttons pass a Module1
 * command to send_remote_cmd only when the LAN box is checked and the tester is marked connected.
 * The DUT console works by a handshake: a caller fills SharedData.DUT_CMD_POP and sets
 * SendDutCmd_POP_Flag, and the logging timer here writes the command, stores the reply in
 * SharedData.DUT_RSP and lowers the flag. MAC command setup picks end device or gateway controls
 * from the tester mode combo, then reruns the per-command handlers so their parameter controls
 * match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets the one Module1 SKT certification flag whose code appears in item to the checked
        /// state. Matching uses Contains, so the item text may carry extra words around the code,
        /// and the first matching branch wins; an item with no known code leaves every flag
        /// unchanged. For example, "SKT_CERTI_18_3 test" with checked true sets only
        /// CERTI_SKT_18_3_CK to true.
        /// </summary>
        private void Check_SkCerti_Test_Item(String item, bool @checked)
        {
            // Codes 18, 19 and 20 have several sub-items (_1 to _6 or _1 to _8), while the others
            // have only _1. No code string here contains another, so no earlier branch swallows a
            // later one.
            if (item.Contains("SKT_CERTI_01_1")) { Module1.CERTI_SKT_01_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_02_1")) { Module1.CERTI_SKT_02_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_03_1")) { Module1.CERTI_SKT_03_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_04_1")) { Module1.CERTI_SKT_04_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_05_1")) { Module1.CERTI_SKT_05_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_06_1")) { Module1.CERTI_SKT_06_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_07_1")) { Module1.CERTI_SKT_07_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_08_1")) { Module1.CERTI_SKT_08_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_09_1")) { Module1.CERTI_SKT_09_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_10_1")) { Module1.CERTI_SKT_10_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_11_1")) { Module1.CERTI_SKT_11_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_12_1")) { Module1.CERTI_SKT_12_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_13_1")) { Module1.CERTI_SKT_13_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_14_1")) { Module1.CERTI_SKT_14_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_15_1")) { Module1.CERTI_SKT_15_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_16_1")) { Module1.CERTI_SKT_16_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_17_1")) { Module1.CERTI_SKT_17_1_CK = @checked; }

            else if (item.Contains("SKT_CERTI_18_1")) { Module1.CERTI_SKT_18_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_18_2")) { Module1.CERTI_SKT_18_2_CK = @checked; }
            else if (item.Contains("SKT_CERTI_18_3")) { Module1.CERTI_SKT_18_3_CK = @checked; }
            else if (item.Contains("SKT_CERTI_18_4")) { Module1.CERTI_SKT_18_4_CK = @checked; }
            else if (item.Contains("SKT_CERTI_18_5")) { Module1.CERTI_SKT_18_5_CK = @checked; }
            else if (item.Contains("SKT_CERTI_18_6")) { Module1.CERTI_SKT_18_6_CK = @checked; }

            else if (item.Contains("SKT_CERTI_19_1")) { Module1.CERTI_SKT_19_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_19_2")) { Module1.CERTI_SKT_19_2_CK = @checked; }
            else if (item.Contains("SKT_CERTI_19_3")) { Module1.CERTI_SKT_19_3_CK = @checked; }
            else if (item.Contains("SKT_CERTI_19_4")) { Module1.CERTI_SKT_19_4_CK = @checked; }
            else if (item.Contains("SKT_CERTI_19_5")) { Module1.CERTI_SKT_19_5_CK = @checked; }
            else if (item.Contains("SKT_CERTI_19_6")) { Module1.CERTI_SKT_19_6_CK = @checked; }

            else if (item.Contains("SKT_CERTI_20_1")) { Module1.CERTI_SKT_20_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_20_2")) { Module1.CERTI_SKT_20_2_CK = @checked; }
            else if (item.Contains("SKT_CERTI_20_3")) { Module1.CERTI_SKT_20_3_CK = @checked; }
            else if (item.Contains("SKT_CERTI_20_4")) { Module1.CERTI_SKT_20_4_CK = @checked; }
            else if (item.Contains("SKT_CERTI_20_5")) { Module1.CERTI_SKT_20_5_CK = @checked; }
            else if (item.Contains("SKT_CERTI_20_6")) { Module1.CERTI_SKT_20_6_CK = @checked; }
            else if (item.Contains("SKT_CERTI_20_7")) { Module1.CERTI_SKT_20_7_CK = @checked; }
            else if (item.Contains("SKT_CERTI_20_8")) { Module1.CERTI_SKT_20_8_CK = @checked; }

            else if (item.Contains("SKT_CERTI_21_1")) { Module1.CERTI_SKT_21_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_22_1")) { Module1.CERTI_SKT_22_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_23_1")) { Module1.CERTI_SKT_23_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_24_1")) { Module1.CERTI_SKT_24_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_25_1")) { Module1.CERTI_SKT_25_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_26_1")) { Module1.CERTI_SKT_26_1_CK = @checked; }
            else if (item.Contains("SKT_CERTI_27_1")) { Module1.CERTI_SKT_27_1_CK = @checked; }
        }
        /// <summary>
        /// Previews the report file name in TB_REPORT_FNAME while the pointer moves over the
        /// create-report button. The name is built from PrjData.DutName plus a suffix chosen by the
        /// main tab, the sub-tab and, for PER, the tester mode; MouseLeave clears it again.
        /// </summary>
        private void BT_CREATE_REPORT_MouseMove(object sender, MouseEventArgs e)
        {
            // With DutName "NONE" the text box is left untouched, so no name is ever built from
            // that placeholder.
            if (PrjData.DutName.Equals("NONE"))
            {
                // Do nothing for error situation
                return;
            }

            if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
            {
                // Certi
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_EU)
                {
                    // For example, DutName "ABC" on the EU sub-tab gives
                    // "ABC_CERTIFICATION_EU_TEST_RESULT.doc".
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_EU_TEST_RESULT.doc";
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_US)
                {
                    // The US tab writes the tag USCA rather than the bare tab suffix.
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_USCA_TEST_RESULT.doc";
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AS)
                {
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_AS_TEST_RESULT.doc";
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_KR)
                {
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_KR_TEST_RESULT.doc";
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_IN)
                {
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_IN_TEST_RESULT.doc";
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AL)
                {
                    // The AL sub-tab produces the tag ICA, so here the file suffix does not follow
                    // the tab name.
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_ICA_TEST_RESULT.doc";
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_SKT)
                {
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_SKT_TEST_RESULT.doc";
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_TT)
                {
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_CERTIFICATION_TT_TEST_RESULT.doc";
                }
                else
                {
                    // Do Nothing
                    TB_REPORT_FNAME.Text = "";
                }

            }
            else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                // Perf
                if (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER)
                {
                    // Requires CB_RWC5020_MODE to have a selected item. The mode text picks ED, GW
                    // or NS, and a mode that matches none of the three leaves the previous text in
                    // place.
                    if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
                    {
                        TB_REPORT_FNAME.Text = PrjData.DutName + "_ED_PERFORMANCE_TEST_RESULT.doc";
                    }
                    else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
                    {
                        TB_REPORT_FNAME.Text = PrjData.DutName + "_GW_PERFORMANCE_TEST_RESULT.doc";
                    }
                    else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON-SIGNAL"))
                    {
                        TB_REPORT_FNAME.Text = PrjData.DutName + "_NS_PERFORMANCE_TEST_RESULT.doc";
                    }
                }
                else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST)
                {
                    // The gateway auto test sub-tab uses the non-regression name whatever the
                    // tester mode is; any other performance sub-tab leaves the text as it was.
                    TB_REPORT_FNAME.Text = PrjData.DutName + "_GW_NON_REGRESSION_TEST_RESULT.doc";
                }
            }
            else
            {
                // Do Nothing
                TB_REPORT_FNAME.Text = "";
            }
        }
        private void BT_CREATE_REPORT_MouseLeave(object sender, EventArgs e)
        {
            // Because it is cleared on leave, the preview is visible only while the pointer is
            // over the button.
            TB_REPORT_FNAME.Text = "";
        }
        private void BT_SKIP_CUR_ITEM_Click(object sender, EventArgs e)
        {
            // Only raises the shared skip flag to 1; nothing in this handler lowers it again.
            Module1.gSkipFlag = 1;
        }
        private void timer_skt_certi_Tick(object sender, EventArgs e)
        {
            // Counts Module1.gSKT_tm_val down by one per tick, only while gAtest_flag is 1, and
            // never below zero. For example, 3 becomes 2, 1 and then 0 over three ticks, and stays
            // 0 after that.
            if (1 == Module1.gAtest_flag &&
                Module1.gSKT_tm_val > 0)
            {
                Module1.gSKT_tm_val = Module1.gSKT_tm_val - 1;
            }
        }
        private void RTB_RSP_FROM_DUT_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click empties the whole DUT response box.
            RTB_RSP_FROM_DUT.Clear();
        }
        private void BT_CLOSE_DUT_CTRL_PORT_WIN_Click(object sender, EventArgs e)
        {
            PN_DUT_PORT_CFG.Visible = false;
        }
        private void openPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The port panel opens only while gAtest_flag is 0, and close_my_popup runs before the
            // panel is shown.
            if (Module1.gAtest_flag == 0)
            {
                close_my_popup();
                PN_DUT_PORT_CFG.Visible = true;
            }
        }
        private void showCmdsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                close_my_popup();

                // Both branches below give x = 450 whenever PN_PERF_TEST_CONFIG is visible. In
                // effect the panel sits at 450 when the config panel is shown and at 380 when it
                // is not, whatever tab is selected.
                if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG &&
                    PN_PERF_TEST_CONFIG.Visible == true)
                {
                    PN_DUT_CMD.Location = new System.Drawing.Point(450, 230);
                }
                else
                {
                    if (PN_PERF_TEST_CONFIG.Visible == true)
                    {
                        PN_DUT_CMD.Location = new System.Drawing.Point(450, 230);
                    }
                    else
                    {
                        PN_DUT_CMD.Location = new System.Drawing.Point(380, 230);
                    }
                }

                PN_DUT_CMD.Visible = true;
            }
        }
        private void BT_SHOW_DUT_CTRL_CMDS2_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                close_my_popup();
                // Unlike the menu item handler, this button uses 450 only on TAB_LINK_LOG with the
                // config panel visible. On any other tab it uses 380, even if the config panel is
                // shown.
                if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG &&
                    PN_PERF_TEST_CONFIG.Visible == true)
                {
                    PN_DUT_CMD.Location = new System.Drawing.Point(450, 230);
                }
                else
                {
                    PN_DUT_CMD.Location = new System.Drawing.Point(380, 230);
                }

                PN_DUT_CMD.Visible = true;
            }
        }
        private void BT_SHOW_DUT_CTRL_PORT2_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                close_my_popup();
                // Unlike openPortToolStripMenuItem_Click, this path runs
                // Module1.init_rs232_port_list on the DUT port controls before showing the panel.
                Module1.init_rs232_port_list(1, this.serialPort_dut, this.BT_CON_DUT_RS232, this.CB_DUT_RS232_COMP, CB_DUT_RS232_BAUD);
                PN_DUT_PORT_CFG.Visible = true;
            }
        }
        private unsafe void BT_MOVE_TO_LINK_Click(object sender, EventArgs e)
        {
            // Each remote button sends its Module1 command only when CB_LAN is checked and
            // gRWC5020_IsConnected is 1; otherwise the click does nothing. Every such handler here
            // passes 30000 as the second argument to send_remote_cmd.
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                send_remote_cmd(Module1.lora_conf_move_scr_link, 30000);
            }
        }
        private unsafe void BT_MOVE_TO_POW_TIME_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                send_remote_cmd(Module1.lora_conf_move_scr_pow_time, 30000);
            }
        }
        private unsafe void BT_MOVE_TO_POW_CH_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                send_remote_cmd(Module1.lora_conf_move_scr_pow_ch, 30000);
            }
        }
        private unsafe void BT_MOVE_TO_SENS_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                send_remote_cmd(Module1.lora_conf_move_scr_sens, 30000);
            }
        }
        private unsafe void BT_RUN_LINK_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                // After the run command this handler also calls Module1.Sleep(5000), whereas the
                // screen and mode buttons return right after sending.
                send_remote_cmd(Module1.lora_link_run, 30000);
                Module1.Sleep(5000);
            }
        }
        private unsafe void BT_RUN_SENS_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                // Follows the same send-then-wait pattern as BT_RUN_LINK_Click.
                send_remote_cmd(Module1.lora_exec_sens_run, 30000);
                Module1.Sleep(5000);
            }
        }
        private unsafe void BT_MODE_SEL_EDT_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                send_remote_cmd(Module1.lora_conf_tester_mode_edt, 30000);
            }
        }
        private unsafe void BT_MODE_SEL_GWT_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                send_remote_cmd(Module1.lora_conf_tester_mode_gwt, 30000);
            }
        }
        private unsafe void BT_MODE_SEL_NST_Click(object sender, EventArgs e)
        {
            if (CB_LAN.Checked == true &&
                Module1.gRWC5020_IsConnected == 1)
            {
                send_remote_cmd(Module1.lora_conf_tester_mode_nst_tx, 30000);
            }
        }
        /// <summary>
        /// Shows the MAC command controls for the selected tester mode, then refreshes them. Mode
        /// text containing "END" shows all three end device combos and groups. "GATEWAY" shows only
        /// the first gateway combo and hides groups 2 and 3. Any other mode only disables
        /// PN_MAC_SCRIPT and leaves visibility as it was. setup_link_ana_display runs in every
        /// case.
        /// </summary>
        private void setup_mac_cmd_send_opt()
        {
            // Null sender and args are enough because the SelectedIndexChanged handlers called
            // below ignore both arguments.
            EventArgs e = null;
            object sender = null;
            // The user payload panel starts hidden here; the gateway refresh below can show it
            // again when a user-defined MAC with a USER payload is chosen.
            PN_USER_PAYLOAD_1.Visible = false;

            // The END test runs first, so a mode such as "END DEVICE" takes this branch.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                PN_MAC_SCRIPT.Enabled = true;
                CB_UTIL_GWT_MAC_CMD_1.Visible = false;
                CB_UTIL_EDT_MAC_CMD_1.Visible = true;
                CB_UTIL_GWT_MAC_CMD_2.Visible = false;
                CB_UTIL_EDT_MAC_CMD_2.Visible = true;
                CB_UTIL_GWT_MAC_CMD_3.Visible = false;
                CB_UTIL_EDT_MAC_CMD_3.Visible = true;

                GRB_MAC_CMD_1.Visible = true;
                GRB_MAC_CMD_2.Visible = true;
                GRB_MAC_CMD_3.Visible = true;

                // Update parameters
                CB_UTIL_EDT_MAC_CMD_1_SelectedIndexChanged(sender, e);
                CB_UTIL_EDT_MAC_CMD_2_SelectedIndexChanged(sender, e);
                CB_UTIL_EDT_MAC_CMD_3_SelectedIndexChanged(sender, e);
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                PN_MAC_SCRIPT.Enabled = false;
                // GW does not support multi MAC commands.
                GRB_MAC_CMD_2.Visible = false;
                // Groups 2 and 3 and all end device combos are hidden so that only one gateway
                // command can be set up.
                GRB_MAC_CMD_3.Visible = false;
                CB_UTIL_EDT_MAC_CMD_1.Visible = false;
                CB_UTIL_GWT_MAC_CMD_1.Visible = true;
                CB_UTIL_EDT_MAC_CMD_2.Visible = false;
                CB_UTIL_GWT_MAC_CMD_2.Visible = false;
                CB_UTIL_EDT_MAC_CMD_3.Visible = false;
                CB_UTIL_GWT_MAC_CMD_3.Visible = false;

                // Update parameters
                CB_UTIL_GWT_MAC_CMD_1_SelectedIndexChanged(sender, e);
            }
            else
            {
                // Neither combo set is touched here, so their visibility stays as the last END or
                // GATEWAY pass left it.
                PN_MAC_SCRIPT.Enabled = false;
            }

            setup_link_ana_display();
        }
        private void CB_UTIL_DEVICE_TYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any device type change reruns the whole mode-based setup.
            setup_mac_cmd_send_opt();
        }
        private void MAC_1_USER_NUM_PL_SIZE_ValueChanged(object sender, EventArgs e)
        {
            /*
             * 2 hexa data size = 1 byte(max 255)
             **/
            int k = 2;
            decimal new_value;

            // Two hex characters make one byte, so a size of 16 gives MaxLength 32.
            new_value = MAC_1_USER_NUM_PL_SIZE.Value * ((decimal)k);
            MAC_1_USER_TB_PAYLOAD.MaxLength = (int)new_value;
            // After the limit changes, add_zero_in_TB is applied to the box and the position label
            // is refreshed.
            Module1.add_zero_in_TB(MAC_1_USER_TB_PAYLOAD);
            Module1.disp_pos_ato_TEXT(MAC_1_USER_TB_PAYLOAD, MAC_1_LB_PL_POS);
        }
        private void set_user_payload_visible()
        {
            bool val = false;

            // Requires a selected item. Any type text containing "USER" shows the payload panel,
            // and anything else hides it.
            if (MAC_1_USER_CB_PL_TYPE.SelectedItem.ToString().Contains("USER"))
            {
                val = true;
            }
            else
            {
                val = false;
            }

            PN_USER_PAYLOAD_1.Visible = val;
        }
        private void CB_MAC_CMD_USER_PL_TYPE_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_user_payload_visible();
        }
        private void set_gwt_mac_cmd_1_params()
        {
            // Hides the user payload panel and, through hide_gr_mac_1_cmd, the MAC 1 groups first;
            // the steps below reveal only what the current choice needs.
            PN_USER_PAYLOAD_1.Visible = false;

            hide_gr_mac_1_cmd();

            if (CK_USER_DEFINED_MAC.Checked == true)
            {
                // A user-defined MAC moves the parameter group to (211, 8) and makes GRB_MAC_CMD_1
                // 30 pixels taller (120 against 90) to fit it. The payload panel reappears only if
                // the payload type is USER.
                GRB_USER_DEFINED_MAC_PARAM_1.Location = new System.Drawing.Point(211, 8);
                set_user_payload_visible();
                GRB_MAC_CMD_1.Size = new System.Drawing.Size(644, 120);
            }
            else
            {
                GRB_MAC_CMD_1.Size = new System.Drawing.Size(644, 90);

                // None of these branches changes any control, so every predefined gateway command
                // leaves the group at height 90.
                if (CB_UTIL_GWT_MAC_CMD_1.SelectedItem.ToString().Equals("LINK_CHECK_REQ"))
                {
                    // No parameter
                }
                else if (CB_UTIL_GWT_MAC_CMD_1.SelectedItem.ToString().Equals("DEVICE_TIME"))
                {
                    // No parameter. Request with time = 0 to DUT.
                    // DUT returns the correct time with DeviceTimeAns to GWT.
                }
                else if (CB_UTIL_GWT_MAC_CMD_1.SelectedItem.ToString().Equals("DEVICE_MODE"))
                {
                }
                else if (CB_UTIL_GWT_MAC_CMD_1.SelectedItem.ToString().Equals("RESET_IND"))
                {
                    // Do nothing
                }
                else
                {
                    // Do nothing
                }
            }
        }
        /// <summary>
        /// Selects the first item of myCB whose text contains dr_str, falls back to index 0 when
        /// none does, and copies that item's text into myCB.Text. The combo must hold at least one
        /// item, because index 0 is set first. Matching is by substring, so with items "DR1" and
        /// "DR10", dr_str "DR1" picks whichever of them comes first.
        /// </summary>
        private void maccmd_adr_dr_idx_from_str(System.Windows.Forms.ComboBox myCB, String dr_str)
        {
            int k;

            myCB.SelectedIndex = 0;

            for (k = 0; k < myCB.Items.Count; k++)
            {
                if (myCB.Items[k].ToString().Contains(dr_str))
                {
                    myCB.SelectedIndex = k;
                    break;
                }
            }

            myCB.Text = myCB.Items[myCB.SelectedIndex].ToString();
        }
        private void CB_UTIL_GWT_MAC_CMD_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hide most visual objects.
            set_gwt_mac_cmd_1_params();
        }
        private void CB_UTIL_EDT_MAC_CMD_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each end device combo has its own set_edt_mac_cmd_N_params call, so changing one
            // command does not refresh the other two.
            set_edt_mac_cmd_1_params();
        }

        private void CB_UTIL_EDT_MAC_CMD_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_edt_mac_cmd_2_params();
        }
        private void CB_UTIL_EDT_MAC_CMD_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_edt_mac_cmd_3_params();
        }
        private void MAC_1_USER_TB_PAYLOAD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every keystroke goes through Module1.check_only_hex before it reaches the payload
            // box.
            Module1.check_only_hex(e);
        }
        private void MAC_1_USER_TB_PAYLOAD_KeyUp(object sender, KeyEventArgs e)
        {
            // The position label is refreshed on both key release and mouse click, so it follows
            // caret moves made with the keyboard or the mouse.
            Module1.disp_pos_ato_TEXT(MAC_1_USER_TB_PAYLOAD, MAC_1_LB_PL_POS);
        }
        private void MAC_1_USER_TB_PAYLOAD_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(MAC_1_USER_TB_PAYLOAD, MAC_1_LB_PL_POS);
        }
        private void MAC_1_USER_TB_PAYLOAD_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies add_zero_in_TB to the payload, the same step that runs when the size
            // limit changes.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(MAC_1_USER_TB_PAYLOAD);
            }
        }
        private void BT_POPUP_SHELL_Click(object sender, EventArgs e)
        {
            Form_dut_ctrl fdutPop = null;
            
            // DUTShellPop_Flag allows one popup at a time. It is set to 1 before Show, and both
            // this handler and the DUT monitor menu item check it, so neither opens a second
            // window while it stays 1; the form reference is not kept.
            if (SharedData.DUTShellPop_Flag == 0)
            {
                fdutPop = new Form_dut_ctrl();
                SharedData.DUTShellPop_Flag = 1;
                fdutPop.Show();
            }
        }
        private void dUTMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_dut_ctrl fdutPop = null;

            // Uses the same guard and flag as BT_POPUP_SHELL_Click.
            if (SharedData.DUTShellPop_Flag == 0)
            {
                fdutPop = new Form_dut_ctrl();
                SharedData.DUTShellPop_Flag = 1;
                fdutPop.Show();
            }
        }
        private void timer_logging_dut_rsp_Tick(object sender, EventArgs e)
        {
            string Rsp = null;

            // Polls the DUT serial port on each tick. When the port is closed it resets the
            // connect button and combos and clears the stored COM and baud. When it is open and
            // SendDutCmd_POP_Flag is 1, it writes any pending command, reads what has arrived into
            // SharedData.DUT_RSP and lowers the flag.
            if (!serialPort_dut.IsOpen)
            {
                this.BT_CON_DUT_RS232.Text = "OPEN PORT";
                CB_DUT_RS232_BAUD.Enabled = true;
                CB_DUT_RS232_COMP.Enabled = true;

                SharedData.DUT_COMP = "";
                SharedData.DUT_BAUD = "";
            }
            else
            {
                if (SharedData.SendDutCmd_POP_Flag == 1)
                {
                    if (!SharedData.DUT_CMD_POP.Length.Equals(0))
                    {
                        // The echo goes to richTextBox1 only while the DUT control utility tab is
                        // shown; the command is written to the port either way.
                        if (TAB_MAIN_MENU.SelectedTab == TAB_UTIL &&
                            TAB_UTIL_SUB.SelectedTab == TAB_UTIL_DUT_CTRL)
                        {
                            richTextBox1.SelectionColor = System.Drawing.Color.Blue;
                            richTextBox1.AppendText(SharedData.DUT_CMD_POP);
                            richTextBox1.ScrollToCaret();

                            // The colour is reset after the append so that later text in the box
                            // is not blue.
                            richTextBox1.SelectionColor = System.Drawing.Color.Black;
                        }
                        if (serialPort_dut.IsOpen)
                        {
                            serialPort_dut.WriteLine(SharedData.DUT_CMD_POP);
                            // The command is cleared right after writing, so a retry on a later
                            // tick only reads and does not resend.
                            SharedData.DUT_CMD_POP = "";
                        }
                    }

                    Rsp = "";

                    /* Response */
                    try
                    {
                        // ReadExisting returns only what is already buffered, so DUT_RSP may be
                        // empty or partial at this point.
                        Rsp = serialPort_dut.ReadExisting();
                        SharedData.DUT_RSP = Rsp;
                    }
                    catch (Exception)
                    {
                        // On a read error the flag stays 1, so the next tick reads again; the
                        // command was already cleared above, so it is not sent twice.
                        return;
                    }

                    // Lowering the flag ends this exchange; the next command needs the flag set to
                    // 1 again.
                    SharedData.SendDutCmd_POP_Flag = 0;
                }   // --- END OF if (SharedData.SendDutCmd_POP_Flag == 1) ---
            }   // --- END OF else (serialPort_dut.IsOpen) ---
        }
        private void TB_DUT_CTRL_CMD_KeyDown(object sender, KeyEventArgs e)
        {
            EventArgs x = null;

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Enter in the command box acts like the send button, with null event args.
                BT_SEND_DUT_CTRL_CMD_Click(sender, x);
            }
        }
        private void set_perf_per_test_item_unsel(Label myLB)
        {
            // Unselected items are white with regular Consolas 8.25, and selected ones get
            // LightSteelBlue and bold; both styles create a new Font on each call.
            myLB.BackColor = System.Drawing.Color.White;
            myLB.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Regular);
        }
        private void set_perf_per_test_item_sel(Label myLB)
        {
            myLB.BackColor = System.Drawing.Color.LightSteelBlue;
            myLB.Font = new System.Drawing.Font("Consolas", 8.25f, System.Drawing.FontStyle.Bold);
        }
        private void save_perf_curr_GWt_pow_test_params()
        {
            // The gateway power limits are copied from the numeric boxes only while gAtest_flag is
            // 0 and the mode is GATEWAY; otherwise Module1 keeps its earlier values.
            if (Module1.gAtest_flag == 0 &&
                CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                Module1.LORA_PERF_GW_POW_CRI_MAX = (double)NUM_PERF_SENS_POW_CRI_POW_MAX_0.Value;
                Module1.LORA_PERF_GW_POW_CRI_MIN = (double)NUM_PERF_SENS_POW_CRI_POW_MIN_0.Value;
            }
        }
        private void LB_PERF_RX1_DR0_Click(object sender, EventArgs e)
        {
            // Every data-rate label uses these guards. The click is ignored when no project or DUT
            // is set (project name ".\" or "NONE", DUT "NONE"), while gDisp_thread_flag is
            // non-zero, while gOpeningDutInfoFlag is set, or while gAtest_flag is non-zero.
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    rx1_perf_dr_click(0, 0);
                    // The result shown is the one at Module1.gPerfPerTestItemIdx as it stands
                    // after rx1_perf_dr_click(0, 0) returns.
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX1_DR1_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    // Uses the same guards as LB_PERF_RX1_DR0_Click; only the first argument
                    // changes, to 1 here.
                    rx1_perf_dr_click(1, 0);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX1_DR2_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                     Module1.gAtest_flag == 0)
                {
                    rx1_perf_dr_click(2, 0);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX1_DR3_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    // The RX1 labels pass their data rate number, 0 to 7, as the first argument
                    // and always 0 as the second.
                    rx1_perf_dr_click(3, 0);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX1_DR4_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    rx1_perf_dr_click(4, 0);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX1_DR5_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    rx1_perf_dr_click(5, 0);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX1_DR6_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    rx1_perf_dr_click(6, 0);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX1_DR7_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    rx1_perf_dr_click(7, 0);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX2_DR0_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    // RX2 labels call rx2_perf_dr_click with a first argument that continues after
                    // the RX1 values 0 to 7, so RX2 DR0 passes 8. The second argument is 1, where
                    // RX1 passes 0.
                    rx2_perf_dr_click(8, 1);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
        private void LB_PERF_RX2_DR1_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") ||
                PrjData.PrjName.Equals("NONE") ||
                PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            else
            {
                if (Module1.gDisp_thread_flag != 0) return;
                if (Module1.gOpeningDutInfoFlag == 0 &&
                    Module1.gAtest_flag == 0)
                {
                    // RX2 DR1 passes 9 and 1, following the same numbering.
                    rx2_perf_dr_click(9, 1);
                    perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                }
            }
        }
    }
}
