/*
 * Handles the main form's sub-tab switching and the DUT command window, keeping the mode list,
 * region list and selector-button colours in step with whichever certification, performance or
 * utility sub-tab is shown. Tab handlers and selector buttons lead into set_perf_sub_tab,
 * set_util_sub_tab or set_cert_sel_sub_color, which rebuild CB_RWC5020_MODE, set CB_LORA_REGION
 * through set_cb_lora_region and end in show_current_work. State is shared through Module1 flags:
 * a nonzero gAtest_flag or gOpeningDutInfoFlag blocks most changes, and gDisp_thread_flag stops a
 * second result-display thread. PrjData names decide whether a project is loaded.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.IO;
using System.IO.Ports;
using Microsoft.Win32;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Does nothing while gOpeningDutInfoFlag or gAtest_flag is nonzero. A step count above 1
        /// shows the DR0 to DR7 criteria fields, and 1 or less hides all eight. The count is then
        /// stored for the current mode. For example, value 3 in END DEVICE TEST with
        /// gPerfTestReportSel 1 sets LORA_PERF_RX2_NUM_POW to 3. After that, change_sens_pow_stop
        /// runs.
        /// </summary>
        private void NUM_PERF_SENS_STEP_NUMBER_ValueChanged(object sender, EventArgs e)
        {
            int sm_on = 1;
            if ((Module1.gOpeningDutInfoFlag == 0) && (Module1.gAtest_flag == 0))  
            {
                // The threshold 1 becomes decimal so it can be compared with NumericUpDown.Value,
                // which is decimal.
                decimal my_sm_on = (decimal)sm_on;
                if (NUM_PERF_SENS_STEP_NUMBER.Value > my_sm_on)
                {
                    set_num_perf_perf_pow_cri_dr0_dr5_true();
                    //add dr6,dr7
                    NUM_PERF_SENS_POW_CRITERIA_DR6.Visible = true;
                    NUM_PERF_SENS_POW_CRITERIA_DR7.Visible = true;

                }
                else
                {
                    set_num_perf_perf_pow_cri_dr0_dr7_false();
                }
                
                // Needs an item selected in CB_RWC5020_MODE, because SelectedItem is converted to
                // a string. With the NON-SIGNAL TEST list neither branch matches, so no Module1
                // count is stored, but change_sens_pow_stop still runs.
                if (CB_RWC5020_MODE.SelectedItem.ToString ().Contains("END DEVICE"))
                {
                    // gPerfTestReportSel 0 selects the RX1 count; any other value selects RX2.
                    if (Module1.gPerfTestReportSel == 0)
                    {
                        Module1.LORA_PERF_RX1_NUM_POW = (int)NUM_PERF_SENS_STEP_NUMBER.Value;
                    }
                    else
                    {
                        Module1.LORA_PERF_RX2_NUM_POW = (int)NUM_PERF_SENS_STEP_NUMBER.Value;
                    }
                }
                else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
                {
                    Module1.LORA_PERF_GW_NUM_POW = (int)NUM_PERF_SENS_STEP_NUMBER.Value;
                }
                change_sens_pow_stop();
            }
        }

        /// <summary>
        /// Hides five panels and asks for a command file, with the dialog prefilled from
        /// TB_UTIL_RMT_FNAME. On OK, load_dut_ctrl_file is called, and PN_DUT_CMD is shown whether
        /// or not the load worked. On Cancel the panels stay hidden. Any exception is caught and
        /// dropped, leaving the panels in whatever state they had reached.
        /// </summary>
        private void BT_LOAD_DUT_CMD_Click(object sender, EventArgs e)
        {
            int bFlag_my;
            OpenFileDialog fileDlg_my = null;

            PN_CONFIG.Visible = false;
            PN_CREATING_DUT.Visible = false;
            PN_REPORT_LIST_BOX.Visible = false;
            PN_DUT_PORT_CFG.Visible = false;
            PN_RWC5020A_CONTROL.Visible = false;
            try
            {
                fileDlg_my = new OpenFileDialog();

                fileDlg_my.DefaultExt = "txt"; // Default file extension 
                fileDlg_my.Filter = "Command file|*.txt"; // Filter files by extension 
                fileDlg_my.Title = "select a Commands File";
                fileDlg_my.FileName = TB_UTIL_RMT_FNAME.Text;
                DialogResult result = fileDlg_my.ShowDialog();

                if (result == DialogResult.OK)
                {
                    bFlag_my = load_dut_ctrl_file(fileDlg_my.FileName);
                    // A return of 0 from load_dut_ctrl_file counts as success, and only then is
                    // the path kept in PrjData.DutCtrlFname.
                    if (bFlag_my == 0)
                    {
                        PrjData.DutCtrlFname = fileDlg_my.FileName;
                    }
                    else
                    {
                        // On a nonzero result the loader is called again with an empty name and
                        // the stored name is cleared, so PrjData never keeps a path whose load
                        // failed.
                        load_dut_ctrl_file("");
                        PrjData.DutCtrlFname = "";
                    }

                    PN_DUT_CMD.Visible = true;
                }


            }
            catch (Exception ex)
            {

            }
        }

        private void PN_DUT_CMD_LIST_CLOSE_MouseClick(object sender, MouseEventArgs e)
        {
            PN_DUT_CMD.Visible = false;
        }

        /// <summary>
        /// Any click inside the command window also closes the form's popup.
        /// </summary>
        private void RTB_DUT_CMD_WIN_MouseClick(object sender, MouseEventArgs e)
        {
            close_my_popup();
        }


        /// <summary>
        /// Clears both the command window and the single-command box, so neither keeps text from
        /// the previous session.
        /// </summary>
        private void BT_CLEAR_DUT_CMD_SCR_Click(object sender, EventArgs e)
        {
            RTB_DUT_CMD_WIN.Clear();
            TB_DUT_CTRL_CMD.Text = "";
        }

        /// <summary>
        /// Only the Return key acts. It hands the window, the line counter NUM_DUT_CTRL_CMD and the
        /// command box to Module1.ctrl_cmd_indexing_showing together.
        /// </summary>
        private void RTB_DUT_CMD_WIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.ctrl_cmd_indexing_showing(RTB_DUT_CMD_WIN, NUM_DUT_CTRL_CMD, TB_DUT_CTRL_CMD);
            }
        }


        /// <summary>
        /// Sends the box text as it is. Unlike the line button below, this handler checks neither
        /// the port state nor the text length itself.
        /// </summary>
        private void BT_SEND_DUT_CTRL_CMD_Click(object sender, EventArgs e)
        {
            send_dut_ctrl_cmd(TB_DUT_CTRL_CMD.Text);

        }
        
        /// <summary>
        /// Steps NUM_DUT_CTRL_CMD forward by one for each non-empty line, then sends the line only
        /// if it is not a script line. For example, with the counter at 4, "AT+X" moves it to 5 and
        /// is sent, while "SLEEP 100" moves it to 5 and is not sent. The new Value must not exceed
        /// the control's Maximum, because NumericUpDown rejects larger values with
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void BT_SEND_DUT_CTRL_CMD_LINE_Click(object sender, EventArgs e)
        {
            int x = 1;

            if (serialPort_dut.IsOpen == true)
            {
                if (TB_DUT_CTRL_CMD.Text.Length > 0)
                {
                    decimal my_x = (decimal)x;
                    decimal my_rtn0;
                    my_rtn0 = NUM_DUT_CTRL_CMD.Value + my_x;
                    NUM_DUT_CTRL_CMD.Value = my_rtn0;
                    // The empty statement after the condition leaves the else branch as the only
                    // action. Lines containing "#", SLEEP, START_FOR or END_FOR, or a box holding
                    // exactly one space, are counted but not sent.
                    if (TB_DUT_CTRL_CMD.Text.Contains("#") || TB_DUT_CTRL_CMD.Text.Contains("SLEEP") || TB_DUT_CTRL_CMD.Text.Contains("START_FOR") || TB_DUT_CTRL_CMD.Text.Contains("END_FOR") || TB_DUT_CTRL_CMD.Text.Equals(" "));
                    else send_dut_ctrl_cmd(TB_DUT_CTRL_CMD.Text);


                }
            }
            else
            {
                MessageBox.Show("Connect DUT first");
            }
        }
      
        /// <summary>
        /// Rebuilds the mode list with two entries and keeps the earlier choice when it was 0 or 1.
        /// Any other index, such as -1 for no selection, falls back to 0 (END DEVICE TEST).
        /// </summary>
        private void set_log_menu_ato_sub()
        {
            // The index is read before Items.Clear, because clearing the list resets SelectedIndex
            // to -1.
            int CB_RWC5020_MODE_sel_idx = CB_RWC5020_MODE.SelectedIndex;

            CB_RWC5020_MODE.Items.Clear();
            CB_RWC5020_MODE.Items.Add("END DEVICE TEST");
            CB_RWC5020_MODE.Items.Add("GATEWAY TEST");
            if ((CB_RWC5020_MODE_sel_idx < 2) && (CB_RWC5020_MODE_sel_idx >= 0))
            {
                CB_RWC5020_MODE.SelectedIndex = CB_RWC5020_MODE_sel_idx;
            }
            else CB_RWC5020_MODE.SelectedIndex = 0;

            set_cb_lora_region();
            show_current_work();
        }

        /// <summary>
        /// Applies the same two-entry rebuild and index restore as set_log_menu_ato_sub, then sets
        /// the region and refreshes the current work display.
        /// </summary>
        private void set_cert_menu_ato_sub()
        {
            int CB_RWC5020_MODE_sel_idx = CB_RWC5020_MODE.SelectedIndex;

            CB_RWC5020_MODE.Items.Clear();
            CB_RWC5020_MODE.Items.Add("END DEVICE TEST");
            CB_RWC5020_MODE.Items.Add("GATEWAY TEST");
            if ((CB_RWC5020_MODE_sel_idx < 2) && (CB_RWC5020_MODE_sel_idx >= 0))
            {
                CB_RWC5020_MODE.SelectedIndex = CB_RWC5020_MODE_sel_idx;
            }
            else CB_RWC5020_MODE.SelectedIndex = 0;

            set_cb_lora_region();
            show_current_work();
            
        }


        /// <summary>
        /// Replaces the mode list with the single NON-SIGNAL TEST entry only when the MFG sub-tab
        /// is shown. Otherwise the list is left as it was, while set_nst_trx and show_current_work
        /// run in every case.
        /// </summary>
        private void set_util_menu_ato_sub()
        {
            int CB_RWC5020_MODE_sel_idx = CB_RWC5020_MODE.SelectedIndex;
           
            if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_MFG)   
            {
                CB_RWC5020_MODE.Items.Clear();
                CB_RWC5020_MODE.Items.Add("NON-SIGNAL TEST");

                CB_RWC5020_MODE.SelectedIndex = 0;
            }
            set_nst_trx();
            show_current_work();
        }

        /// <summary>
        /// Selects subTab and adapts the mode list and the result panels to it, but only while
        /// gAtest_flag is 0. show_current_work runs even when that flag blocks the rest. The
        /// previous mode index is saved before the list is cleared so PER and LBT can restore it.
        /// </summary>
        private void set_perf_sub_tab(TabPage subTab)
        {
            
            if (Module1.gAtest_flag == 0)
            {
                close_my_popup();
                int CB_RWC5020_MODE_sel_idx = CB_RWC5020_MODE.SelectedIndex;
                TAB_PERF_SUB.SelectedTab = subTab;

                set_cb_lora_region();

                
                // PER and LBT both offer END DEVICE TEST and GATEWAY TEST. Only PER shows the PER
                // summary group and redraws the graph for gPerfTestReportSel.
                if (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER)
                {
                    CB_RWC5020_MODE.Items.Clear();
                    CB_RWC5020_MODE.Items.Add("END DEVICE TEST");
                    CB_RWC5020_MODE.Items.Add("GATEWAY TEST");
                    if ((CB_RWC5020_MODE_sel_idx < 2) && (CB_RWC5020_MODE_sel_idx >= 0))
                    {
                        CB_RWC5020_MODE.SelectedIndex = CB_RWC5020_MODE_sel_idx;
                    }
                    else CB_RWC5020_MODE.SelectedIndex = 0;

                    GR_GW_AUTO_REPORT_OPT.Visible = false;
                    GRB_PERF_PER_TEST_SUM_INFO.Visible = true;


                    perf_sel_test_graph(Module1.gPerfTestReportSel);
                    
                }
                else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_LBT_TEST)
                {
                    CB_RWC5020_MODE.Items.Clear();
                    CB_RWC5020_MODE.Items.Add("END DEVICE TEST");
                    CB_RWC5020_MODE.Items.Add("GATEWAY TEST");
                    if ((CB_RWC5020_MODE_sel_idx < 2) && (CB_RWC5020_MODE_sel_idx >= 0))
                    {
                        CB_RWC5020_MODE.SelectedIndex = CB_RWC5020_MODE_sel_idx;
                    }
                    else CB_RWC5020_MODE.SelectedIndex = 0;
                    GR_GW_AUTO_REPORT_OPT.Visible = false;

                    GRB_PERF_PER_TEST_SUM_INFO.Visible = false;
                 }
                else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST)
                {
                    CB_RWC5020_MODE.Items.Clear();
                    CB_RWC5020_MODE.Items.Add("GATEWAY TEST");
                    // gPrvDevTypeIdx indexes the PER/LBT list, not this one: the one item counts as
                    // the mode shown before, as it did from END DEVICE TEST (index 0) already.
                    Module1.gPrvDevTypeIdx = 0;
                    CB_RWC5020_MODE.SelectedIndex = 0;
                    GR_GW_AUTO_REPORT_OPT.Visible = true;
                    GRB_PERF_PER_TEST_SUM_INFO.Visible = false;
                }
                
                
                set_perf_sel_sub_color();
                
                // A project name of ".\" or "NONE", or a DUT name of "NONE", counts as no project
                // loaded. In that case the result box is cleared instead of restoring the tested
                // region.
                if (PrjData.PrjName.Equals(@".\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                {
                    richTextBox1.Clear();
                }
                else
                {
                    // When TAB_PERF is the main tab, set_cb_lora_region has already chosen this
                    // same index, so this line repeats it after the mode list change.
                    CB_LORA_REGION.SelectedIndex = Module1.gPerfTestedRegion;
                }
            }

            show_current_work();
        }

        /// <summary>
        /// Re-applies the sub-tab that is already selected, so the mode list and panels are rebuilt
        /// for it.
        /// </summary>
        private void set_perf_menu_ato_sub()
        {
            set_perf_sub_tab(TAB_PERF_SUB.SelectedTab);
        }

        /// <summary>
        /// Maps the certification sub-tab to a CB_LORA_REGION index: EU 0, US 2, SKT and KR 5, AS
        /// 6, IN and TT 7, AL 4. The RF sub-tab matches none of these, so the region stays
        /// unchanged. In the performance menu the index comes from Module1.gPerfTestedRegion, and
        /// on any other main tab nothing changes.
        /// </summary>
        private void set_cb_lora_region()
        {
            
            if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
            {
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_EU) CB_LORA_REGION.SelectedIndex = 0;
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_US) CB_LORA_REGION.SelectedIndex = 2;
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_SKT)CB_LORA_REGION.SelectedIndex = 5;
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_KR) CB_LORA_REGION.SelectedIndex = 5;
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AS) CB_LORA_REGION.SelectedIndex = 6;
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_IN) CB_LORA_REGION.SelectedIndex = 7;
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_TT) CB_LORA_REGION.SelectedIndex = 7;
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AL) CB_LORA_REGION.SelectedIndex = 4;
                


            }
            else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                CB_LORA_REGION.SelectedIndex = Module1.gPerfTestedRegion;
            }


        }

        /// <summary>
        /// Recolours the selector buttons, closes the popup and sets the region for the new
        /// certification sub-tab. Only the RF sub-tab also refreshes the current work display here.
        /// </summary>
        private void TAB_CERTI_SUB_SelectedIndexChanged(object sender, EventArgs e)
        {

            set_cert_sel_sub_color();
            close_my_popup();
            set_cb_lora_region();

            if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_RF)
            {
                show_current_work();
            }
        }

        /// <summary>
        /// Passes the tab that is already selected, so set_util_sub_tab assigns the same page again
        /// and then rebuilds lists and colours for it.
        /// </summary>
        private void TAB_UTIL_SUB_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_util_sub_tab(TAB_UTIL_SUB.SelectedTab);
        }

        private void BT_UTIL_VERIFY_DUT_CMD_Click(object sender, EventArgs e)
        {
            verify_cmd_and_show_result(RTB_DUT_CMD_WIN);
        }

        /// <summary>
        /// A double-click in any column of a data row appends that row's column-1 command to the
        /// command window. Header clicks, whose RowIndex is -1, are ignored. Column 1 must hold a
        /// value, since it is converted with ToString.
        /// </summary>
        private void DGRID_DUT_CMD_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            string myCmd = null;
            EventArgs x = null;
            DataGridViewImageCell imgCell = null;

            if (e.RowIndex >= 0)
            {
                imgCell = DGRID_DUT_CMD.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewImageCell;

                // The text gets a trailing newline before parsing_dut_cmd and another after it.
                // For a cell "AT", parsing_dut_cmd receives "AT\n" and its result is appended
                // followed by "\n".
                myCmd = DGRID_DUT_CMD.Rows[e.RowIndex].Cells[1].Value.ToString() + "\n";
                RTB_DUT_CMD_WIN.Text = RTB_DUT_CMD_WIN.Text + Module1.parsing_dut_cmd(myCmd) + "\n";
                // The counter's change handler is called directly with a null EventArgs, because
                // appending text does not change NUM_DUT_CTRL_CMD.Value and would not raise it.
                NUM_DUT_CTRL_CMD_ValueChanged(sender, x);
                
            }
        }

        /// <summary>
        /// Each certification selector button only selects its page. TabControl raises
        /// SelectedIndexChanged when the page differs from the current one, and no other state
        /// changes in these handlers.
        /// </summary>
        private void BT_CERTI_EU_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_EU;
        }

        private void BT_CERTI_US_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_US;
        }

        private void BT_CERTI_KR_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_KR;
        }

        private void BT_CERTI_AS_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_AS;
        }

        private void BT_CERTI_SKT_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_SKT;
        }

        private void BT_CERTI_TT_SEL_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_TT;
        }

        private void BT_CERTI_IN_SEL_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_IN;
        }

        private void BT_CERTI_AL_SEL_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_AL;
        }

        private void BT_CERTI_RF_SEL_Click(object sender, EventArgs e)
        {
            TAB_CERTI_SUB.SelectedTab = TAB_CERTI_RF;
        }

        /// <summary>
        /// Disables all nine selector buttons, resets them to black on white, highlights the button
        /// of the selected sub-tab and sets two check boxes. CK_SEND_CMD_2_DUT_CERTI is shown only
        /// for SKT, and CK_CERT_OPT_DR only for EU, US and AS. Re-enabling sits inside the try, so
        /// it runs only when every step before it completes.
        /// </summary>
        private void set_cert_sel_sub_color()
        {
            try
            {
                gui_set_certi_sel_btns_false();
                set_btns_unsel(BT_CERTI_SKT_SEL);
                set_btns_unsel(BT_CERTI_EU_SEL);
                set_btns_unsel(BT_CERTI_US_SEL);
                set_btns_unsel(BT_CERTI_KR_SEL);
                set_btns_unsel(BT_CERTI_IN_SEL);
                set_btns_unsel(BT_CERTI_AS_SEL);
                set_btns_unsel(BT_CERTI_TT_SEL);
                set_btns_unsel(BT_CERTI_AL_SEL);
                set_btns_unsel(BT_CERTI_RF_SEL);

                // new Color() is Color.Empty, and that value is kept as the highlight colour when
                // none of the three theme radio buttons is checked.
                Color color_my = new Color();

                Color color_my2 = Color.White;

				if (RB_BLUE.Checked) color_my = Color.Blue;
                else if (RB_GRAY.Checked) color_my = Color.DimGray;
                else if (RB_GREEN.Checked) color_my = Color.DarkGreen;
                

                if (TAB_CERTI_EU == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_EU_SEL.BackColor = color_my;
                    BT_CERTI_EU_SEL.ForeColor = color_my2;

                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;
                    CK_CERT_OPT_DR.Visible = true;

                }
                else if (TAB_CERTI_US == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_US_SEL.BackColor = color_my;
                    BT_CERTI_US_SEL.ForeColor = color_my2;
                    
                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;
                    CK_CERT_OPT_DR.Visible = true;
                }
                else if (TAB_CERTI_KR == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_KR_SEL.BackColor = color_my;
                    BT_CERTI_KR_SEL.ForeColor = color_my2;

                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;

                    CK_CERT_OPT_DR.Visible = false;

                }
                else if (TAB_CERTI_IN == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_IN_SEL.BackColor = color_my;
                    BT_CERTI_IN_SEL.ForeColor = color_my2;

                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;

                    CK_CERT_OPT_DR.Visible = false;

                }
                else if (TAB_CERTI_AS == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_AS_SEL.BackColor = color_my;
                    BT_CERTI_AS_SEL.ForeColor = color_my2;

                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;

                    CK_CERT_OPT_DR.Visible = true;

                }
                else if (TAB_CERTI_TT == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_TT_SEL.BackColor = color_my;
                    BT_CERTI_TT_SEL.ForeColor = color_my2;

                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;

                    CK_CERT_OPT_DR.Visible = false;

                }
                else if (TAB_CERTI_RF == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_RF_SEL.BackColor = color_my;
                    BT_CERTI_RF_SEL.ForeColor = color_my2;

                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;

                    CK_CERT_OPT_DR.Visible = false;

                }
                else if (TAB_CERTI_AL == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_AL_SEL.BackColor = color_my;
                    BT_CERTI_AL_SEL.ForeColor = color_my2;

                    CK_SEND_CMD_2_DUT_CERTI.Visible = false;

                    CK_CERT_OPT_DR.Visible = false;
                }
                else if (TAB_CERTI_SKT == TAB_CERTI_SUB.SelectedTab)
                {
                    BT_CERTI_SKT_SEL.BackColor = color_my;
                    BT_CERTI_SKT_SEL.ForeColor = color_my2;
                    
                    CK_SEND_CMD_2_DUT_CERTI.Visible = true;

                    CK_CERT_OPT_DR.Visible = false;
                }

                gui_set_certi_sel_btns_true();
                
            }
            catch (Exception ex5)
            {
            }
        }

        /// <summary>
        /// Restores the unselected look, black text on a white background, used by both
        /// selector-button groups.
        /// </summary>
        private void set_btns_unsel(Button myBtn)
        {
            Color color_my, color_my2;
            color_my2 = Color.Black;
            myBtn.ForeColor = color_my2;

            color_my = Color.White;

            myBtn.BackColor = color_my;
        }

        /// <summary>
        /// Re-enables the nine certification selector buttons that gui_set_certi_sel_btns_false
        /// disabled during recolouring.
        /// </summary>
        private void gui_set_certi_sel_btns_true()
        {
            BT_CERTI_EU_SEL.Enabled = true;
            BT_CERTI_US_SEL.Enabled = true;
            BT_CERTI_KR_SEL.Enabled = true;
            BT_CERTI_IN_SEL.Enabled = true;
            BT_CERTI_AS_SEL.Enabled = true;
            BT_CERTI_TT_SEL.Enabled = true;
            BT_CERTI_RF_SEL.Enabled = true;
            BT_CERTI_AL_SEL.Enabled = true;
            BT_CERTI_SKT_SEL.Enabled = true;
        }
        private void gui_set_certi_sel_btns_false()
        {
            BT_CERTI_EU_SEL.Enabled = false;
            BT_CERTI_US_SEL.Enabled = false;
            BT_CERTI_KR_SEL.Enabled = false;
            BT_CERTI_IN_SEL.Enabled = false;
            BT_CERTI_AS_SEL.Enabled = false;
            BT_CERTI_TT_SEL.Enabled = false;
            BT_CERTI_RF_SEL.Enabled = false;
            BT_CERTI_AL_SEL.Enabled = false;
            BT_CERTI_SKT_SEL.Enabled = false;
        }


        /// <summary>
        /// Uses the same highlight scheme for the four utility buttons: theme colour background,
        /// white text, and the others reset. The REMOTE sub-tab is shown by BT_UTIL_5020_CTRL.
        /// Unlike the certification version, it neither disables buttons nor catches exceptions.
        /// </summary>
        private void set_util_sel_sub_color()
        {
            set_btns_unsel(BT_UTIL_CAPT_SCR);
            set_btns_unsel(BT_UTIL_5020_CTRL);
            set_btns_unsel(BT_UTIL_DUT_CTRL);
            set_btns_unsel(BT_UTIL_MFG);

            Color color_my = new Color();

            Color color_my2 = Color.White;

            if (RB_BLUE.Checked) color_my = Color.Blue;
            else if (RB_GRAY.Checked) color_my = Color.DimGray;
            else if (RB_GREEN.Checked) color_my = Color.DarkGreen;


            if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_CAPT_SCR)
            {
                BT_UTIL_CAPT_SCR.BackColor = color_my;
                BT_UTIL_CAPT_SCR.ForeColor = color_my2;
            }
            else if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_REMOTE)
            {
                BT_UTIL_5020_CTRL.BackColor = color_my;
                BT_UTIL_5020_CTRL.ForeColor = color_my2;
            }
            else if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_DUT_CTRL)
            {
                BT_UTIL_DUT_CTRL.BackColor = color_my;
                BT_UTIL_DUT_CTRL.ForeColor = color_my2;
            }
            else if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_MFG)
            {
                BT_UTIL_MFG.BackColor = color_my;
                BT_UTIL_MFG.ForeColor = color_my2;
            }

        }

        /// <summary>
        /// Acts only while gAtest_flag is 0. Here, unlike set_perf_sub_tab, show_current_work is
        /// also skipped when the flag is set. Capture refreshes the bitmap list from
        /// PrjData.DutPath. MFG rebuilds both mode and DUT-type lists and resets both selections to
        /// index 0 on every visit.
        /// </summary>
        private void set_util_sub_tab(TabPage subTab)
        {
            if (Module1.gAtest_flag == 0)
            {
                TAB_UTIL_SUB.SelectedTab = subTab;

                if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_CAPT_SCR)
                {
                    update_bmp_list(PrjData.DutPath);
                }
                else if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_MFG)
                {
                    CB_RWC5020_MODE.Items.Clear();
                    CB_RWC5020_MODE.Items.Add("NON-SIGNAL TEST");

                    CB_RWC5020_MODE.SelectedIndex = 0;

                    CB_MFG_DUT_TYPE.Items.Clear();
                    CB_MFG_DUT_TYPE.Items.Add("END_DEVICE");
                    CB_MFG_DUT_TYPE.Items.Add("GATEWAY");
                    CB_MFG_DUT_TYPE.Items.Add("UNKNOWN");

                    CB_MFG_DUT_TYPE.SelectedIndex = 0;
                }

                set_util_sel_sub_color();
                close_my_popup();
                show_current_work();
            }
        }

        /// <summary>
        /// These four buttons assign the page only when it is not already shown, so clicking the
        /// current page's button does nothing.
        /// </summary>
        private void BT_UTIL_CAPT_SCR_Click(object sender, EventArgs e)
        {
            if (TAB_UTIL_SUB.SelectedTab != TAB_UTIL_CAPT_SCR)
            {
                TAB_UTIL_SUB.SelectedTab = TAB_UTIL_CAPT_SCR;
            }
        }

        private void BT_UTIL_5020_CTRL_Click(object sender, EventArgs e)
        {
            if (TAB_UTIL_SUB.SelectedTab != TAB_UTIL_REMOTE)
            {
                TAB_UTIL_SUB.SelectedTab = TAB_UTIL_REMOTE;
            }
        }

        private void BT_UTIL_DUT_CTRL_Click(object sender, EventArgs e)
        {
            if (TAB_UTIL_SUB.SelectedTab != TAB_UTIL_DUT_CTRL)
            {
                TAB_UTIL_SUB.SelectedTab = TAB_UTIL_DUT_CTRL;
            }
        }

        private void BT_UTIL_MFG_Click(object sender, EventArgs e)
        {
            if (TAB_UTIL_SUB.SelectedTab != TAB_UTIL_MFG)
            {
                TAB_UTIL_SUB.SelectedTab = TAB_UTIL_MFG;
            }
        }

        /// <summary>
        /// Writes a two-line heading into richTextBox1 through SetText. The region title is in 20
        /// pt bold underlined dark blue, and the test title is in 14.5 pt bold black. The selection
        /// font and colour are set before each SetText call. The RF tab has no branch, so only the
        /// leading tab characters are written.
        /// </summary>
        private void disp_result_header(System.Windows.Forms.TabPage TAB)
        {
            SetText(1000, "\n\t\t\t");

            richTextBox1.SelectionFont = new Font("Calibri", 20f, (FontStyle.Bold | FontStyle.Underline));
            Color color_my = new Color();
            color_my = Color.DarkBlue;
            richTextBox1.SelectionColor = color_my;
            if (TAB == TAB_CERTI_EU)
            {
                SetText(1000, "EU CERTIFICATION TEST RESULT\n\n"); 
            }
            else if (TAB == TAB_CERTI_US)
            {
                SetText(1000, "US CERTIFICATION TEST RESULT\n\n"); 
            }
            else if (TAB == TAB_CERTI_AS)
            {
                SetText(1000, "AS CERTIFICATION TEST RESULT\n\n"); 
            }
            else if (TAB == TAB_CERTI_KR)
            {
                SetText(1000, "KR CERTIFICATION TEST RESULT\n\n"); 
            }
            else if (TAB == TAB_CERTI_IN)
            {
                SetText(1000, "IN CERTIFICATION TEST RESULT\n\n"); 
            }
            else if (TAB == TAB_CERTI_SKT)
            {
                SetText(1000, "SKT CERTIFICATION TEST RESULT\n\n"); 
            }
            else if (TAB == TAB_CERTI_TT)
            {
                SetText(1000, "TT CERTIFICATION TEST RESULT\n\n"); 
            }
            else if (TAB == TAB_CERTI_AL)
            {
                // The AL sub-tab is headed "ICA", not "AL".
                SetText(1000, "ICA CERTIFICATION TEST RESULT\n\n"); 
            }

            richTextBox1.SelectionFont = new Font("Calibri", 14.5F, (FontStyle.Bold));
            color_my = Color.Black;
            richTextBox1.SelectionColor = color_my;
            // The test title is the child of the tree's first node at the region's Module1 title
            // index. That index must be within the child count.
            if (TAB == TAB_CERTI_EU) SetText(1000, TREE_CERTI_EU_TC.Nodes[0].Nodes[Module1.gEuCerti_Title_idx].Text + "\n\n");
            else if (TAB == TAB_CERTI_US) SetText(1000, TREE_CERTI_US_TC.Nodes[0].Nodes[Module1.gUsCerti_Title_idx].Text +"\n\n");
            else if (TAB == TAB_CERTI_AS) SetText(1000, TREE_CERTI_AS_TC.Nodes[0].Nodes[Module1.gAsCerti_Title_idx].Text +   "\n\n");
            else if (TAB == TAB_CERTI_KR) SetText(1000, TREE_CERTI_KR_TC.Nodes[0].Nodes[Module1.gKrCerti_Title_idx].Text + "\n\n");
            else if (TAB == TAB_CERTI_IN) SetText(1000, TREE_CERTI_IN_TC.Nodes[0].Nodes[Module1.gInCerti_Title_idx].Text + "\n\n");
            else if (TAB == TAB_CERTI_SKT) SetText(1000, TREE_CERTI_SKT.Nodes[0].Nodes[Module1.gSkCerti_Title_idx].Text + "\n\n");
            else if (TAB == TAB_CERTI_TT) SetText(1000, TREE_CERTI_TT_TC.Nodes[0].Nodes[Module1.gTtCerti_Title_idx].Text + "\n\n");
            else if (TAB == TAB_CERTI_AL) SetText(1000, TREE_CERTI_AL_TC.Nodes[0].Nodes[Module1.gAlCerti_Title_idx].Text + "\n\n");
            // Leaves the selection font at 8.25 pt regular so the text that follows is not written
            // in heading style.
            richTextBox1.SelectionFont = new Font("Calibri", 8.25F, FontStyle.Regular);
        }

        /// <summary>
        /// Starts disp_test_result on a new thread only when no DUT info is being opened, no
        /// display thread is flagged, and a project is loaded (the same name check as
        /// set_perf_sub_tab). Nothing here sets gDisp_thread_flag back to 0, so later calls do
        /// nothing until it returns to 0.
        /// </summary>
        private void disp_thread()
        {
            if ((Module1.gOpeningDutInfoFlag == 0) && (Module1.gDisp_thread_flag == 0))
            {
                if (PrjData.PrjName.Equals(@".\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }
                // The flag is set before Start, so a repeated call finds 1 and returns without
                // starting a second thread. The disp_rslt_thr field is replaced on each start.
                Module1.gDisp_thread_flag = 1;
                disp_rslt_thr = new Thread(disp_test_result);
                disp_rslt_thr.Start();
            }
            
        }


    }
}
