/*
 * Event handlers and helpers on the main form that configure performance and certification tests
 * and keep the related controls in step. Most handlers first check the same shared state: the
 * loaded project and DUT names in PrjData, and the flags gAtest_flag, gDisp_thread_flag and
 * gOpeningDutInfoFlag, which block actions while one of those activities is in progress. A change
 * of test mode is the main control path: it may ask to clear earlier results, and then rebuilds
 * the region, class, downlink-slot and MAC command options in a fixed order. The certification
 * helpers copy values between numeric controls and parameter fields, choosing by test-case index.
 * Three path-loss spinners mirror one another through their change events.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using static Module1;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs the RX2 DR2 performance item when its label is clicked. Three guards come first. A
        /// project name of ".\\" or "NONE", or a DUT name of "NONE", means there is nothing to act
        /// on. A nonzero gDisp_thread_flag means display work is still under way. A nonzero
        /// gOpeningDutInfoFlag or gAtest_flag blocks the click while a DUT is being opened or an
        /// automatic test runs. The handlers that follow differ only in the first argument, which
        /// rises by one per data rate: DR2 passes 10 and DR7 passes 15.
        /// </summary>
        private void LB_PERF_RX2_DR2_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")|| PrjData.DutName.Equals("NONE"))
                return;

            if (gDisp_thread_flag != 0)
                return;

            if ((gOpeningDutInfoFlag == 0) &&
                (gAtest_flag == 0))
            {
                rx2_perf_dr_click(10, 1);
                // The result shown is whichever one gPerfPerTestItemIdx points to after
                // rx2_perf_dr_click returns, so the click routine has to run first.
                perf_show_per_tested_single_result_to_rtb(gPerfPerTestItemIdx);
            }
        }
        private void LB_PERF_RX2_DR3_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            if (gDisp_thread_flag != 0)
                return;

            if ((gOpeningDutInfoFlag == 0) &&
                (gAtest_flag == 0))
            {
                // DR3 passes 11 and keeps the second argument at 1, as every RX2 item here does.
                rx2_perf_dr_click(11, 1);
                perf_show_per_tested_single_result_to_rtb(gPerfPerTestItemIdx);
            }
        }
        private void LB_PERF_RX2_DR4_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            if (gDisp_thread_flag != 0)
                return;

            if ((gOpeningDutInfoFlag == 0) &&
                (gAtest_flag == 0))
            {
                rx2_perf_dr_click(12, 1);
                perf_show_per_tested_single_result_to_rtb(gPerfPerTestItemIdx);
            }
        }

        private void LB_PERF_RX2_DR5_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            if (gDisp_thread_flag != 0)
                return;

            if ((gOpeningDutInfoFlag == 0) &&
                (gAtest_flag == 0))
            {
                rx2_perf_dr_click(13, 1);
                perf_show_per_tested_single_result_to_rtb(gPerfPerTestItemIdx);
            }
        }
        /// <summary>
        /// DR6 passes 14. The guard order matches the DR2 handler, so a busy display thread still
        /// wins over everything else.
        /// </summary>
        private void LB_PERF_RX2_DR6_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            if (gDisp_thread_flag != 0)
                return;

            if ((gOpeningDutInfoFlag == 0) &&
                (gAtest_flag == 0))
            {
                rx2_perf_dr_click(14, 1);
                perf_show_per_tested_single_result_to_rtb(gPerfPerTestItemIdx);
            }

        }
        private void LB_PERF_RX2_DR7_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            if (gDisp_thread_flag != 0)
                return;

            if ((gOpeningDutInfoFlag == 0) &&
                (gAtest_flag == 0))
            {
                rx2_perf_dr_click(15, 1);
                perf_show_per_tested_single_result_to_rtb(gPerfPerTestItemIdx);
            }

        }

        /// <summary>
        /// Only makes the port configuration panel visible. There is no guard, so the panel also
        /// opens during an automatic test.
        /// </summary>
        private void LB_DUT_PORT_NAME_Click(object sender, EventArgs e)
        {
            PN_DUT_PORT_CFG.Visible = true;
        }

        /// <summary>
        /// Switches the performance view to report selector 2 and refreshes it. The outgoing
        /// report's parameters are saved only when the selector actually changes, so clicking while
        /// report 2 is already shown skips the save. disp_thread runs last, after the channel mask
        /// and the info window have been updated.
        /// </summary>
        private void setup_perf_tx_pow_meas_show_result()
        {
            if (gDisp_thread_flag != 0)
                return;

            if (gPerfTestReportSel != 2)
            {
                save_prv_perf_params();
            }
            gPerfTestReportSel = 2;
            perf_sel_test_graph(gPerfTestReportSel);
            perf_setup_txpow_params(16);

            set_target_ch_mask_pos();

            update_perf_info_window();

            disp_thread();
        }

        /// <summary>
        /// Unlike the setup routine, this handler does not check gDisp_thread_flag.
        /// target_mask_ck_value_set therefore still runs when setup_perf_tx_pow_meas_show_result
        /// then returns early because the display thread is busy.
        /// </summary>
        private void LB_PERF_T_POW_TEST_TITLE_Click(object sender, EventArgs e)
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;
                  
            if (gAtest_flag != 0)
                return;

            target_mask_ck_value_set();
            setup_perf_tx_pow_meas_show_result();
        }

        /// <summary>
        /// Lets the user pick a command text file, starting from the name in TB_UTIL_RMT_FNAME, and
        /// loads it as the DUT control file.
        /// </summary>
        private void loadUserCmdsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = null;
            Exception exeptionMsg = null;

            if (gAtest_flag != 0)
                return;

            close_my_popup();
            try
            {

                openFileDialog1 = new OpenFileDialog();
                openFileDialog1.DefaultExt = "txt";
                openFileDialog1.Filter
                    = "Command file|*.txt";
                openFileDialog1.Title = "select a Commands File";
                openFileDialog1.FileName = TB_UTIL_RMT_FNAME.Text;

                DialogResult ret = openFileDialog1.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    // The file is loaded before its name is stored in PrjData.DutCtrlFname. If
                    // loading throws, the stored name and the command panel's visibility stay as
                    // they were.
                    load_dut_ctrl_file(openFileDialog1.FileName);
                    PrjData.DutCtrlFname = openFileDialog1.FileName;
                    PN_DUT_CMD.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the dialog or from the load, is shown in full in a message
                // box, and the handler ends without further change.
                exeptionMsg = ex;
                MessageBox.Show(exeptionMsg.ToString());
                return;
            }
        }

        /// <summary>
        /// Reacts to a change in the transmit-power test selections. Nothing happens while a DUT is
        /// being opened. During an automatic test the report switch is skipped, but the item count
        /// is still updated. Outside an automatic test, a busy display thread makes it return
        /// before counting.
        /// </summary>
        private void perf_txpow_check_change()
        {

            if (gOpeningDutInfoFlag != 0)
                return;

            if (gAtest_flag == 0)
            {
                if (gDisp_thread_flag != 0)
                    return;

                save_prv_perf_params();
                gPerfTestReportSel = 2;
                perf_sel_test_graph(gPerfTestReportSel);
            }

            count_Perf_test_items();
        }

        /// <summary>
        /// Writes the performance summary table into richTextBox1 and then clears the clipboard. It
        /// does nothing during an automatic test or while gDisp_thread_flag is nonzero.
        /// </summary>
        private void process_show_perf_summary_table()
        {
            if (gAtest_flag != 0)
                return;

            if (gDisp_thread_flag != 0)
                return;

            create_perf_summary_table(richTextBox1);

            Sleep(100);

            // Clipboard.Clear throws an ExternalException when the clipboard cannot be opened.
            // Such failures are ignored, so the summary stays shown whatever the clipboard state.
            try
            {
                Clipboard.Clear();
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// This guard also treats an empty DUT name as nothing to act on, in addition to "NONE".
        /// </summary>
        private void LB_PERF_SENS_TITLE_Click(object sender, EventArgs e)
        {
            if (gAtest_flag != 0)
                return;
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Length <= 0)
                return;
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            process_show_perf_summary_table();

            return;
        }

        /// <summary>
        /// Shows the instrument control panel from the menu, except during an automatic test.
        /// </summary>
        private void cONNECTRWC5020AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gAtest_flag != 0)
                return;

            PN_RWC5020A_CONTROL.Visible = true;
        }

        /// <summary>
        /// The close icon and the close button both hide the panel, and both are ignored during an
        /// automatic test.
        /// </summary>
        private void ICO_CLOSE_RWC5020A_CONCTROL_Click(object sender, EventArgs e)
        {
            if (gAtest_flag != 0)
                return;

            PN_RWC5020A_CONTROL.Visible = false;
        }

        private void BT_CLOSE_RWC5020_PN_Click(object sender, EventArgs e)
        {
            if (gAtest_flag != 0)
                return;

            PN_RWC5020A_CONTROL.Visible = false;
        }

        /// <summary>
        /// Opens the instrument panel after closing any popup through close_my_popup. Unlike the
        /// menu item, it does not check gAtest_flag.
        /// </summary>
        private void label_serial_Click(object sender, EventArgs e)
        {
            close_my_popup();
            PN_RWC5020A_CONTROL.Visible = true;
        }

        /// <summary>
        /// Acts only when the panel is hidden, and never during an automatic test.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (gAtest_flag != 0)
                return;
            if (PN_RWC5020A_CONTROL.Visible != false)
                return;

            close_my_popup();
            // Places the panel's left edge 260 pixels inside the form's outer width and keeps its
            // current Y. For a form 1200 pixels wide, X becomes 940.
            PN_RWC5020A_CONTROL.Location = new Point(this.Size.Width - 260, PN_RWC5020A_CONTROL.Location.Y);
            PN_RWC5020A_CONTROL.Visible = true;
        }

        /// <summary>
        /// Sets which LinkADR mask controls and the channel-mask panel are available, based on the
        /// mode and region combo texts.
        /// </summary>
        private void set_mac_cmd_ch_mask_visible()
        {
            try
            {
                // The matches use Contains on the display text, so any region text holding "US",
                // "AU" or "CN" anywhere takes the first branch.
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
                {
                    if (CB_LORA_REGION.SelectedItem.ToString().Contains("US") ||
                        CB_LORA_REGION.SelectedItem.ToString().Contains("AU") ||
                        CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                    {
                        // For these regions the channel-mask panel is hidden, and both the
                        // mask-control and channel-mask inputs are enabled for all three LinkADR
                        // slots.
                        PN_PERF_TXPOW_CHMASK.Visible = false;
                        MAC_1_LINKADR_NUM_MASK_CTRL.Enabled = true;
                        MAC_1_LINKADR_NUM_CH_MASK.Enabled = true;
                        MAC_2_LINKADR_NUM_MASK_CTRL.Enabled = true;
                        MAC_2_LINKADR_NUM_CH_MASK.Enabled = true;
                        MAC_3_LINKADR_NUM_MASK_CTRL.Enabled = true;
                        MAC_3_LINKADR_NUM_CH_MASK.Enabled = true;
                    }
                    else
                    {
                        // For other regions in END mode the panel is shown and the channel-group
                        // item is hidden. Only the channel-mask inputs stay enabled; the
                        // mask-control inputs are disabled.
                        PN_PERF_TXPOW_CHMASK.Visible = true;

                        PN_CH_GRP_ITEM.Visible = false;

                        MAC_1_LINKADR_NUM_MASK_CTRL.Enabled = false;
                        MAC_1_LINKADR_NUM_CH_MASK.Enabled = true;
                        MAC_2_LINKADR_NUM_MASK_CTRL.Enabled = false;
                        MAC_2_LINKADR_NUM_CH_MASK.Enabled = true;
                        MAC_3_LINKADR_NUM_MASK_CTRL.Enabled = false;
                        MAC_3_LINKADR_NUM_CH_MASK.Enabled = true;
                    }
                }
                else
                {
                    // Modes other than END disable all six LinkADR inputs.
                    PN_CH_GRP_ITEM.Visible = false;
                    MAC_1_LINKADR_NUM_CH_MASK.Enabled = false;
                    MAC_1_LINKADR_NUM_MASK_CTRL.Enabled = false;
                    MAC_2_LINKADR_NUM_CH_MASK.Enabled = false;
                    MAC_2_LINKADR_NUM_MASK_CTRL.Enabled = false;
                    MAC_3_LINKADR_NUM_CH_MASK.Enabled = false;
                    MAC_3_LINKADR_NUM_MASK_CTRL.Enabled = false;
                }
                // setup_class_option runs inside the try block, so its failures reach the same
                // message box.
                setup_class_option();
            }
            catch (Exception e)
            {
                // A null SelectedItem on any of the combos ends here, because ToString on null
                // throws.
                MessageBox.Show("set_mac_cmd_ch_mask_visible() error");
            }
        }
        /// <summary>
        /// Rebuilds the downlink-slot choices from the mode and class combos. Class B always adds
        /// PING and selects it at index 2. Classes A and C select RX1 at index 0.
        /// </summary>
        private void setup_class_option()
        {
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                // The list is cleared first, so repeated calls do not pile up items.
                CB_PROT_DL_SLOT.Items.Clear();
                if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class A"))
                {
                    CB_PROT_DL_SLOT.Items.Add("RX1");
                    CB_PROT_DL_SLOT.Items.Add("RX2");
                    CB_PROT_DL_SLOT.SelectedIndex = 0;
                    CB_PROT_DL_SLOT.Text = "RX1";
                }
                else if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class B"))
                {
                    CB_PROT_DL_SLOT.Items.Add("RX1");
                    CB_PROT_DL_SLOT.Items.Add("RX2");
                    CB_PROT_DL_SLOT.Items.Add("PING");
                    CB_PROT_DL_SLOT.SelectedIndex = 2;
                    CB_PROT_DL_SLOT.Text = "PING";
                }
                else if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class C"))
                {
                    CB_PROT_DL_SLOT.Items.Add("RX1");
                    CB_PROT_DL_SLOT.Items.Add("RX2");
                    CB_PROT_DL_SLOT.SelectedIndex = 0;
                    CB_PROT_DL_SLOT.Text = "RX1";
                }
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                // In gateway mode, classes A and C get a third RX1&RX2 choice that END mode does
                // not offer.
                CB_PROT_DL_SLOT.Items.Clear();
                if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class A"))
                {
                    CB_PROT_DL_SLOT.Items.Add("RX1");
                    CB_PROT_DL_SLOT.Items.Add("RX2");
                    CB_PROT_DL_SLOT.Items.Add("RX1&RX2");
                    CB_PROT_DL_SLOT.SelectedIndex = 0;
                    CB_PROT_DL_SLOT.Text = "RX1";
                }
                else if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class B"))
                {
                    CB_PROT_DL_SLOT.Items.Add("RX1");
                    CB_PROT_DL_SLOT.Items.Add("RX2");
                    CB_PROT_DL_SLOT.Items.Add("PING");
                    CB_PROT_DL_SLOT.SelectedIndex = 2;
                    CB_PROT_DL_SLOT.Text = "PING";
                }
                else if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class C"))
                {
                    CB_PROT_DL_SLOT.Items.Add("RX1");
                    CB_PROT_DL_SLOT.Items.Add("RX2");
                    CB_PROT_DL_SLOT.Items.Add("RX1&RX2");
                    CB_PROT_DL_SLOT.SelectedIndex = 0;
                    CB_PROT_DL_SLOT.Text = "RX1";
                }
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON-SIGNAL"))
            {
            }

            // This runs for every mode, including NON-SIGNAL and unmatched texts, which leave the
            // slot list untouched. There is no try block here, so exceptions go to the caller.
            system_set_key_enable_ato_eui();
        }
        /// <summary>
        /// Enables the nine certification and utility config buttons, but only when a project and
        /// DUT are loaded. The matching disable method below has no such guard.
        /// </summary>
        private void gui_set_cert_config_btns_true()
        {
            if (PrjData.PrjName.Equals(".\\")  || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            BT_EU_CERTI_CONFIG.Enabled = true;
            BT_US_CERTI_CONFIG.Enabled = true;
            BT_AS_CERTI_CONFIG.Enabled = true;
            BT_KR_CERTI_CONFIG.Enabled = true;
            BT_SK_CERTI_CONFIG.Enabled = true;
            BT_IN_CERTI_CONFIG.Enabled = true;
            BT_AL_CERTI_CONFIG.Enabled = true;
            BT_UTIL_MFG_CFG.Enabled = true;
            BT_UTIL_LBT_CFG.Enabled = true;
        }
        private void gui_set_cert_config_btns_false()
        {
            BT_EU_CERTI_CONFIG.Enabled = false;
            BT_US_CERTI_CONFIG.Enabled = false;
            BT_AS_CERTI_CONFIG.Enabled = false;
            BT_KR_CERTI_CONFIG.Enabled = false;
            BT_SK_CERTI_CONFIG.Enabled = false;
            BT_IN_CERTI_CONFIG.Enabled = false;
            BT_AL_CERTI_CONFIG.Enabled = false;
            BT_UTIL_MFG_CFG.Enabled = false;
            BT_UTIL_LBT_CFG.Enabled = false;
        }

        /// <summary>
        /// The enable and disable methods both require a project, plus a DUT name that is neither
        /// empty nor "NONE". Otherwise the menu item keeps its current state.
        /// </summary>
        private void set_test_menu_cfg_enable()
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Length <= 0)
                return;
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            testConfigToolStripMenuItem.Enabled = true;
        }

        private void set_test_menu_cfg_disable()
        {
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Length <= 0)
                return;
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                return;

            testConfigToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Handles a change of test mode. gPrvDevTypeIdx holds the index from before the change,
        /// and the handler uses it to look up the previous mode's text.
        /// </summary>
        private void CB_RWC5020_MODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((gOpeningDutInfoFlag == 0) &&
                (!PrjData.DutIniName.Equals("NONE")))
            {
                if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF) &&
                    (gPrvDevTypeIdx != CB_RWC5020_MODE.SelectedIndex))
                {
                    // A nonzero return from check_perf_result for the previous mode triggers the
                    // confirmation. A zero return lets the change through without asking.
                    int ret = check_perf_result(CB_RWC5020_MODE.Items[gPrvDevTypeIdx].ToString());
                    if (ret != 0)
                    {
                        DialogResult ask1 = MessageBox.Show("You selected different Test mode" +
                                "\n[YES] All test result will be cleared." +
                                "\n[NO] TEST MODE will be not changed.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (ask1 == DialogResult.Yes)
                        {
                            try
                            {
                                // Setting the flag to 1 makes the other handlers in this form
                                // return early while the results are reset. The reset uses the
                                // window's controls, so it runs on the window's thread.
                                gOpeningDutInfoFlag = 1;
                                init_perf_per_result_gui_status();

                                if (gOpeningDutInfoFlag == 0)
                                    process_show_perf_summary_table();
                                // After clearing, the DUT ini is saved, and both the previous-mode
                                // index and gPerfTestedRegion are set to the current selections,
                                // so the next change is compared against the new mode.
                                save_ini_dut(PrjData.DutIniName);
                                gPrvDevTypeIdx = CB_RWC5020_MODE.SelectedIndex;
                                gPerfTestedRegion = CB_LORA_REGION.SelectedIndex;
                                gOpeningDutInfoFlag = 0;
                                update_perf_info_window();
                            }
                            catch (Exception e2)
                            {
                                // The flag is reset in the catch as well, so a failed reset does
                                // not leave the other handlers blocked.
                                gOpeningDutInfoFlag = 0;
                                MessageBox.Show("Clearing failed");
                            }
                        }
                        else
                        {
                            // Setting SelectedIndex back raises this event again. In that nested
                            // call the index equals gPrvDevTypeIdx, so there is no prompt; the
                            // setup steps run for the old mode and record the index. The outer
                            // call then returns.
                            CB_RWC5020_MODE.SelectedIndex = gPrvDevTypeIdx;
                            return;
                        }
                    }
                }
                // These setup steps run in this order for every accepted change, whether or not
                // results were cleared.
                system_set_rx2_freq_and_ch_mask();
                perf_setup_test_item_ato_class_n_mode();
                setup_class_option();
                PN_USER_PAYLOAD_1.Visible = false;
                setup_mac_cmd_send_opt();
                setup_region_params();

                // The views are refreshed only when a project and DUT are loaded, and only for the
                // tab that is currently selected.
                if (!(PrjData.PrjName.Equals(".\\") || 
                    PrjData.PrjName.Equals("NONE") || 
                    PrjData.DutName.Length <= 0 || 
                    PrjData.DutName.Equals("NONE"))
                    )
                {
                    if ((TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG))
                        show_current_work();
                    
                    if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF))
                        perf_renew_per_tested_graph_and_text();
                }

                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON-SIGNAL"))
                {
                    perf_set_per_chart_enable();
                }
                
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
                {
                    // Calls the gateway uplink-periodic handler directly, with this event's
                    // arguments, so its settings are applied again for gateway mode.
                    CB_GWT_UL_PERIODIC_SelectedIndexChanged(sender, e);
                }

            }
            // This runs even when the body was skipped because a DUT is opening or the ini name is
            // "NONE", so the stored index follows the combo during loading too.
            gPrvDevTypeIdx = CB_RWC5020_MODE.SelectedIndex;
        }

        /// <summary>
        /// Titles the EU parameter panel with the selected test-case node's text in brackets.
        /// Nodes[idx] throws when idx is out of range. For indexes 3, 15 and 16 it loads the three
        /// RX values and moves the panel to (20, 22). Any other index moves it to Y = -300, above
        /// the visible area.
        /// </summary>
        private void setup_eu_certi_test_params(int idx)
        {
            LB_EU_CERTI_PARAM_TITLE.Text = "[" + TREE_CERTI_EU_TC.Nodes[0].Nodes[idx].Text + "]";
            if ((idx == 3) ||
                (idx == 15 || idx == 16))
            {
                // Assigning a NumericUpDown value outside its Minimum to Maximum range throws
                // ArgumentOutOfRangeException, so the stored values must fit the controls.
                NUM_EU_PARAM_RX_TARGET_PER.Value = (decimal)EU_CERTI_RX12_TARGET_PER;
                NUM_EU_PARAM_RX_TARGET_POW.Value = (decimal)EU_CERTI_RX12_TARGET_POW;
                NUM_EU_PARAM_RX_PACKET_NUM.Value = (decimal)EU_CERTI_RX12_PACKET_NUM;

                PN_EU_CERTI_PARAM.Location = new Point(20, 22);
            }
            else
            {
                PN_EU_CERTI_PARAM.Location = new Point(20, -300);
            }
        }
        /// <summary>
        /// The IN panel uses indexes 2, 10 and 11, shows at X = 4, and is moved before its values
        /// are filled.
        /// </summary>
        private void setup_in_certi_test_params(int idx)
        {
            LB_IN_CERTI_PARAM_TITLE.Text = "[" + TREE_CERTI_IN_TC.Nodes[0].Nodes[idx].Text + "]";
            if ((idx == 2) ||
                 (idx == 10 || idx == 11))
            {
                PN_IN_CERTI_PARAM.Location = new Point(4, 22);

                NUM_IN_PARAM_RX_TARGET_PER.Value = (decimal)IN_CERTI_RX12_TARGET_PER;
                NUM_IN_PARAM_RX_TARGET_POW.Value = (decimal)IN_CERTI_RX12_TARGET_POW;
                NUM_IN_PARAM_RX_PACKET_NUM.Value = (decimal)IN_CERTI_RX12_PACKET_NUM;
            }
            else
            {
                PN_IN_CERTI_PARAM.Location = new Point(20, -300);
            }
        }
        private void setup_al_certi_test_params(int idx)
        {

        }
        /// <summary>
        /// The AS panel uses the same indexes as EU (3, 15 and 16), but shows at X = 4.
        /// </summary>
        private void setup_as_certi_test_params(int idx)
        {
            LB_AS_CERTI_PARAM_TITLE.Text = "[" + TREE_CERTI_AS_TC.Nodes[0].Nodes[idx].Text + "]";
            if ((idx == 3) ||
                (idx == 15 || idx == 16))
            {
                PN_AS_CERTI_PARAM.Location = new Point(4, 22);

                NUM_AS_PARAM_RX_TARGET_PER.Value = (decimal)AS_CERTI_RX12_TARGET_PER;
                NUM_AS_PARAM_RX_TARGET_POW.Value = (decimal)AS_CERTI_RX12_TARGET_POW;
                NUM_AS_PARAM_RX_PACKET_NUM.Value = (decimal)AS_CERTI_RX12_PACKET_NUM;
            }
            else
            {
                PN_AS_CERTI_PARAM.Location = new Point(20, -300);
            }
        }

        /// <summary>
        /// The KR panel uses indexes 4, 13 and 14.
        /// </summary>
        private void setup_kr_certi_test_params(int idx)
        {

            LB_KR_CERTI_PARAM_TITLE.Text = "[" + TREE_CERTI_KR_TC.Nodes[0].Nodes[idx].Text + "]";
            if ((idx == 4) ||
                (idx == 13 || idx == 14))
            {
                PN_KR_CERTI_PARAM.Location = new Point(4, 22);

                NUM_KR_PARAM_RX_TARGET_PER.Value = (decimal)KR_CERTI_RX12_TARGET_PER;
                NUM_KR_PARAM_RX_TARGET_POW.Value = (decimal)KR_CERTI_RX12_TARGET_POW;
                NUM_KR_PARAM_RX_PACKET_NUM.Value = (decimal)KR_CERTI_RX12_PACKET_NUM;
            }
            else
            {
                PN_KR_CERTI_PARAM.Location = new Point(20, -300);
            }

        }

        private void setup_tt_certi_test_params(int idx)
        {
            
        }

        private void cert_save_tt_test_params(int idx)
        {
        }
        private void cert_save_al_test_params(int idx)
        {
        }
        /// <summary>
        /// Stores US certification parameters from the controls for the given test-case index, then
        /// writes each value back. Index 1 is handled by its own if, apart from the else-if chain
        /// for 2/9/10, 6 and 7. Unlike the EU, AS and KR savers, this one has no gAtest_flag guard.
        /// </summary>
        private void cert_save_us_test_params(int idx)
        {

            if (1 == idx)
            {
                US_CERTI_02_04_RCV_DELAY = (int)NUM_US_CERTI_PARAM_02_04_RCV_DELAY.Value;
                NUM_US_CERTI_PARAM_02_04_RCV_DELAY.Value = (decimal)US_CERTI_02_04_RCV_DELAY;
            }

            if ((2 == idx) ||
                (9 == idx) ||
                (10 == idx))
            {

                // The int casts truncate decimals, and writing back shows the stored value. For
                // example, 2.7 is stored as 2, and the control then shows 2.
                US_CERTI_RX12_TARGET_POW = (int)NUM_US_CERTI_PARAM_RX_TARGET_POW.Value;
                US_CERTI_RX12_TARGET_PER = (double)NUM_US_CERTI_PARAM_RX_TARGET_PER.Value;
                US_CERTI_RX12_PACKET_NUM = (int)NUM_US_CERTI_PARAM_RX_PACKET_NUM.Value;

                NUM_US_CERTI_PARAM_RX_TARGET_POW.Value = (decimal)US_CERTI_RX12_TARGET_POW;
                NUM_US_CERTI_PARAM_RX_TARGET_PER.Value = (decimal)US_CERTI_RX12_TARGET_PER;
                NUM_US_CERTI_PARAM_RX_PACKET_NUM.Value = (decimal)US_CERTI_RX12_PACKET_NUM;
            }

            else if (6 == idx)
            {

                US_CERTI_07_01_RX1_DR_OFS = (int)NUM_US_CERTI_PARAM_07_01_RX1_DR_OFS.Value;
                // SelectedIndex is -1 when nothing is selected. Writing -1 back leaves the combo
                // with no selection.
                US_CERTI_07_01_RX2_DR = CB_US_CERTI_PARAM_07_01_RX2_DR.SelectedIndex;
                US_CERTI_07_01_RX2_FRQ_IDX = (int)NUM_US_CERTI_PARAM_07_01_RX2_FRQ_IDX.Value;

                NUM_US_CERTI_PARAM_07_01_RX1_DR_OFS.Value = (decimal)US_CERTI_07_01_RX1_DR_OFS;
                CB_US_CERTI_PARAM_07_01_RX2_DR.SelectedIndex = US_CERTI_07_01_RX2_DR;
                NUM_US_CERTI_PARAM_07_01_RX2_FRQ_IDX.Value = (decimal)US_CERTI_07_01_RX2_FRQ_IDX;

            }
            else if (7 == idx)
            {
                US_CERTI_08_01_RCV_DELAY = (int)NUM_US_CERTI_PARAM_08_01_RCV_DELAY.Value;
                NUM_US_CERTI_PARAM_08_01_RCV_DELAY.Value = (decimal)US_CERTI_08_01_RCV_DELAY;
            }
        }
        /// <summary>
        /// Mirrors setup_eu_certi_test_params: it copies the three RX values only for indexes 3, 15
        /// and 16, and is skipped during an automatic test.
        /// </summary>
        private void cert_save_eu_test_params(int idx)
        {
            if (gAtest_flag != 0)
                return;

            if ((idx == 3) ||
                (idx == 15 || idx == 16))
            {
                EU_CERTI_RX12_TARGET_PER = (double)NUM_EU_PARAM_RX_TARGET_PER.Value;
                EU_CERTI_RX12_TARGET_POW = (double)NUM_EU_PARAM_RX_TARGET_POW.Value;
                EU_CERTI_RX12_PACKET_NUM = (int)NUM_EU_PARAM_RX_PACKET_NUM.Value;
            }
        }
        private void cert_save_in_test_params(int idx)
        {
        }
        /// <summary>
        /// Uses the same index set as EU; other indexes leave the AS fields unchanged.
        /// </summary>
        private void cert_save_as_test_params(int idx)
        {
            if (gAtest_flag != 0)
                return;
            if ((idx == 3) ||
                (idx == 15 || idx == 16))
            {
                AS_CERTI_RX12_TARGET_PER = (double)NUM_AS_PARAM_RX_TARGET_PER.Value;
                AS_CERTI_RX12_TARGET_POW = (double)NUM_AS_PARAM_RX_TARGET_POW.Value;
                AS_CERTI_RX12_PACKET_NUM = (int)NUM_AS_PARAM_RX_PACKET_NUM.Value;
            }
        }
        /// <summary>
        /// Copies the KR values for 4, 13 and 14, the same indexes the KR setup shows its panel
        /// for.
        /// </summary>
        private void cert_save_kr_test_params(int idx)
        {

            if (gAtest_flag != 0)
                return;
            if ((idx == 4) ||
                (idx == 13 || idx == 14))
            {
                KR_CERTI_RX12_TARGET_PER = (double)NUM_KR_PARAM_RX_TARGET_PER.Value;
                KR_CERTI_RX12_TARGET_POW = (double)NUM_KR_PARAM_RX_TARGET_POW.Value;
                KR_CERTI_RX12_PACKET_NUM = (int)NUM_KR_PARAM_RX_PACKET_NUM.Value;
            }
        }

        /// <summary>
        /// Maps a region index to a fixed offset. For example, index 4 returns -11.0. Indexes 2, 3,
        /// 7 and 8, and any value outside 0 to 8 including negatives, fall through to 0.0.
        /// </summary>
        private double get_power_offset_ato_region(int REGION)
        {
            double offset = 0.0;
            if (REGION == 0)
            {
                offset = -14.0;
            }
            else if (REGION == 1)
            {
                offset = -18.0;
            }
            else if (REGION == 2)
            {
                offset = 0.0;
            }
            else if (REGION == 3)
            {
                offset = 0.0;
            }
            else if (REGION == 4)
            {
                offset = -11.0;
            }
            else if (REGION == 5)
            {
                offset = -14.0;
            }
            else if (REGION == 6)
            {
                offset = -16.0;
            }
            else if (REGION == 7)
            {
                offset = 0.0;
            }
            else if (REGION == 8)
            {
                offset = 0.0;
            }

            return offset;
        }

        /// <summary>
        /// The three path-loss spinners copy each other's value. NumericUpDown raises ValueChanged
        /// only when the value really changes, so the chain stops once all three are equal. Setting
        /// this spinner to 3 updates the certification spinner, whose handler sets the tx-power
        /// spinner and saves. Control then returns here and saves a second time. All three spinners
        /// must accept the same range.
        /// </summary>
        private void NUM_PERF_USER_PATH_LOSS_ValueChanged(object sender, EventArgs e)
        {
            NUM_CERTI_PATHLOSS.Value = NUM_PERF_USER_PATH_LOSS.Value;
            NUM_PERF_TXPOW_PATH_LOSS.Value = NUM_PERF_USER_PATH_LOSS.Value;

            save_prv_perf_params();
        }

        /// <summary>
        /// This handler does not save by itself. The save happens in the other two handlers, which
        /// fire when their values change.
        /// </summary>
        private void NUM_SKT_CERTI_PATHLOSS_ValueChanged(object sender, EventArgs e)
        {
            NUM_PERF_USER_PATH_LOSS.Value = NUM_CERTI_PATHLOSS.Value;
            NUM_PERF_TXPOW_PATH_LOSS.Value = NUM_CERTI_PATHLOSS.Value;
        }

        private void NUM_PERF_TXPOW_PATH_LOSS_ValueChanged(object sender, EventArgs e)
        {

            NUM_CERTI_PATHLOSS.Value = NUM_PERF_TXPOW_PATH_LOSS.Value;
            NUM_PERF_USER_PATH_LOSS.Value = NUM_PERF_TXPOW_PATH_LOSS.Value;

            save_prv_perf_params();
        }

        /// <summary>
        /// Each click creates and shows a new, non-modal manual window.
        /// </summary>
        private void fullManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form_manual().Show();
        }
    }
}
