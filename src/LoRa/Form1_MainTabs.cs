/*
 * Lays out and drives the main window's tab-driven interface. set_report_windows_disp recomputes
 * the sizes and positions of the report, log, spy and certification panels from the form's Width
 * and Height and from the spy, PER-window and DUT-command checkboxes, then redraws whichever
 * performance graph is showing. The main-tab buttons switch TAB_MAIN_MENU only while
 * Module1.gAtest_flag is 0, and the tab-change handler saves parameters, recolours the buttons and
 * sets up the chosen tab's sub-menu. A timer-driven remote screen view is toggled through
 * CK_RMON_EN and SharedData.CK_SHOW_RMON. Closing the form saves project and utility settings
 * before the DUT serial port is closed.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Diagnostics;



namespace LoRa
{
    public partial class Form1 : Form
    {

         /// <summary>
         /// Hides the PER and TX power graphs above the report text, which then takes their room.
         /// </summary>
         private void set_perf_per_pow_disable()
         {
             PN_GRAPH_BACK.Visible = false;
         }

         /// <summary>
         /// Every size below is taken again from the current form Width and Height, so repeated
         /// calls give the same layout. For example, with Width 1400 and Height 900 the report
         /// width is 1400-683-38 = 679. richTextBox1 is then 584 high with the spy shown and 677
         /// without it.
         /// </summary>
         private void set_report_windows_disp()
        {
            resize_mfg_window();

            if (CK_SHOW_SPY.Checked == true)
            {
                // A Y of -100 places the button above its container, which hides it without
                // touching Visible.
                BT_CLR_MON_2.Location = new Point(156, -100);
                // The spy panel sits 121 pixels above the bottom of PN_REPORT_WIN.
                PN_SPY_WINDOW.Location = new Point(8, PN_REPORT_WIN.Size.Height - 121);
                BT_CLEAR_MSG.Location = new Point(0, 2);
                if (CK_SHOW_PER_WIN.Checked)
                {
                    // On the PER sub-tab the report box starts at Y 224 and loses 220 rows to the
                    // graphs (900-316-220 = 364 at Height 900). PN_MAC_COMMAND and RTB_LOG keep
                    // the sizes set by an earlier call.
                    if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF) && (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER))
                    {
                        PN_RF_CERT.Size = new Size(this.Width - 683 - 38, this.Height - 316 - 220);
                        richTextBox1.Size = new Size(this.Width - 683 - 38, this.Height - 316 - 220);
                        richTextBox1.Location = new Point(8, 224);
                    }
                    else
                    {
                        PN_MAC_COMMAND.Size = new Size(this.Width - 683 - 38, this.Height - 316 + 5);
                        // RTB_LOG and PN_RF_CERT are derived from PN_MAC_COMMAND, so that panel
                        // must be resized first.
                        RTB_LOG.Size = new Size(this.Width - 683 - 38 - 2, PN_MAC_COMMAND.Size.Height - 58);
                        PN_RF_CERT.Size = new Size(PN_MAC_COMMAND.Size.Width, PN_MAC_COMMAND.Size.Height - 3);
                        richTextBox1.Size = new Size(this.Width - 683 - 38, this.Height - 316);
                        richTextBox1.Location = new Point(8, 4);
                        // Off the PER sub-tab the graphs are hidden and the report box fills from
                        // Y 4.
                        set_perf_per_pow_disable();
                    }
                }
                else
                {
                    PN_MAC_COMMAND.Size = new Size(this.Width - 683 - 38, this.Height - 316 + 5);
                    RTB_LOG.Size = new Size(this.Width - 683 - 38 - 2, PN_MAC_COMMAND.Size.Height - 58);
                    PN_RF_CERT.Size = new Size(PN_MAC_COMMAND.Size.Width, PN_MAC_COMMAND.Size.Height - 3);
                    richTextBox1.Size = new Size(this.Width - 683 - 38, this.Height - 316);
                    richTextBox1.Location = new Point(8, 4);
                    set_perf_per_pow_disable();
                }
                // With DUT-command echo on, the spy width is halved and the response box is placed
                // right after it. At Width 1400 that gives (1400-721-107)/2 = 286 for each box.
                if (CK_SEND_CMD_2_DUT_CERTI.Checked)
                {
                    RTB_SPY.Size = new Size((this.Width - 683 - 38 - 107) / 2, RTB_SPY.Size.Height);
                    RTB_RSP_FROM_DUT.Size = new Size(RTB_SPY.Size.Width, RTB_RSP_FROM_DUT.Size.Height);
                    RTB_RSP_FROM_DUT.Location = new Point(RTB_SPY.Location.X + RTB_SPY.Size.Width, RTB_RSP_FROM_DUT.Location.Y);
                }
                else
                {
                    // Otherwise RTB_SPY takes the whole 572, and the response box starts at
                    // RTB_SPY's right edge.
                    RTB_SPY.Size = new Size(this.Width - 683 - 38 - 107, RTB_SPY.Size.Height);
                    RTB_RSP_FROM_DUT.Size = new Size(RTB_SPY.Size.Width / 2, RTB_RSP_FROM_DUT.Size.Height);
                    RTB_RSP_FROM_DUT.Location = new Point(RTB_SPY.Location.X + RTB_SPY.Size.Width, RTB_RSP_FROM_DUT.Location.Y);
                }
            }
            else
            {
                // With the spy hidden, the clear-monitor button shows at Y 3, except on the
                // gateway auto-test sub-tab, where it stays off-screen.
                if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF) && (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST))
                    BT_CLR_MON_2.Location = new Point(156, -100);
                else
                    BT_CLR_MON_2.Location = new Point(156, 3);
                // Adding 1000 to Y moves the spy panel below the visible area instead of changing
                // Visible.
                PN_SPY_WINDOW.Location = new Point(8, PN_REPORT_WIN.Size.Height - 121 + 1000);
                BT_CLEAR_MSG.Location = new Point(165, 0);
                if (CK_SHOW_PER_WIN.Checked)
                {
                    if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF) && (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER))
                    {
                        // PN_RF_CERT here follows PN_MAC_COMMAND's size as left by an earlier call
                        // of this method.
                        PN_RF_CERT.Size = new Size(PN_MAC_COMMAND.Size.Width, PN_MAC_COMMAND.Size.Height - 3);
                        // Hiding the spy gives back 93 rows: 900-316-220+93 = 457 at Height 900.
                        richTextBox1.Size = new Size(this.Width - 683 - 38, this.Height - 316 - 220 + 93);
                        richTextBox1.Location = new Point(8, 224);
                    }
                    else
                    {
                        // PN_MAC_COMMAND grows by the same 93 rows as richTextBox1 (+98 here
                        // against +5 with the spy).
                        PN_MAC_COMMAND.Size = new Size(this.Width - 683 - 38, this.Height - 316 + 98);
                        RTB_LOG.Size = new Size(this.Width - 683 - 38 - 2, PN_MAC_COMMAND.Size.Height - 58);
                        PN_RF_CERT.Size = new Size(PN_MAC_COMMAND.Size.Width, PN_MAC_COMMAND.Size.Height - 3);
                        richTextBox1.Size = new Size(this.Width - 683 - 38, this.Height - 316 + 93);
                        richTextBox1.Location = new Point(8, 4);
                        set_perf_per_pow_disable();
                    }
                }
                else
                {
                    PN_MAC_COMMAND.Size = new Size(this.Width - 683 - 38, this.Height - 316 + 98);
                    RTB_LOG.Size = new Size(this.Width - 683 - 38 - 2, PN_MAC_COMMAND.Size.Height - 58);
                    PN_RF_CERT.Size = new Size(PN_MAC_COMMAND.Size.Width, PN_MAC_COMMAND.Size.Height - 3);
                    richTextBox1.Size = new Size(this.Width - 683 - 38, this.Height - 316 + 93);
                    richTextBox1.Location = new Point(8, 4);
                    set_perf_per_pow_disable();
                }
            }
            // These steps run after the branches because they read PN_RF_CERT's new size. The
            // graph takes its height minus 67, leaving room for the 65-high info box.
            set_gw_test_result_graph_size();
            PN_RF_CERT_GRAPH.Size = new Size(PN_RF_CERT.Size.Width, PN_RF_CERT.Size.Height - 67);
            GR_RF_CERT_INFO.Size = new Size(PN_RF_CERT.Size.Width, 65);
            // Only the graph of the sub-tab currently shown is redrawn.
            if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF) && (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST))
            {
                renew_gw_auto_test_graph_and_text();
            }
            if ((TAB_MAIN_MENU.SelectedTab == TAB_PERF) && (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER))
            {
                invalidate_perf_graphs();
            }
        }


        /// <summary>
        /// After the relayout on the RF certification sub-tab, each visible radiation-plot panel is
        /// passed again to set_rf_cert_graph together with its enlarge button.
        /// </summary>
        private void CK_SHOW_SPY_CheckedChanged(object sender, EventArgs e)
        {
            set_report_windows_disp();
            if ((TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI) && (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_RF))
            {
                if (PN_3D_RADIATION.Visible)
                    set_rf_cert_graph(BT_ENLARGE_3D, PN_3D_RADIATION);
                if (PN_XY_PLANE.Visible)
                    set_rf_cert_graph(BT_ENLARGE_XY, PN_XY_PLANE);
                if (PN_YZ_PLANE.Visible)
                    set_rf_cert_graph(BT_ENLARGE_YZ, PN_YZ_PLANE);
                if (PN_XZ_PLANE.Visible)
                    set_rf_cert_graph(BT_ENLARGE_XZ, PN_XZ_PLANE);
            }
        }


        private void BT_CLR_SPY_Click(object sender, EventArgs e)
        {
            RTB_SPY.Clear();
        }

        private void BT_SAVE_SPY_TEXT_Click(object sender, EventArgs e)
        {
            string fname = null;

            try
            {
                DateTime dt;
                dt = DateTime.Now;
                // The name joins the DUT folder, the DUT name and the current time with colons
                // removed by Module1.remove_colon. The saved file is then opened with its
                // associated program, and any failure is silently ignored.
                fname = PrjData.DutPath + "\\" + TB_DUT_NAME.Text + "_" + Module1.remove_colon(dt.ToString()) + ".txt";
                RTB_SPY.SaveFile(fname, RichTextBoxStreamType.PlainText);
                System.Diagnostics.Process.Start(fname);
            }
            catch (Exception) { }
        }


        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            close_my_popup();
            // While an auto test runs the close is refused without asking; otherwise the user must
            // confirm.
            if (Module1.gAtest_flag == 1)
            {
                e.Cancel = true;
                return;
            }
            if (MessageBox.Show("Do you want to close App?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            popup_wait_win();

            // The stop flags are raised and the thread blocks for 2 s before any settings are
            // saved.
            Module1.gStop_resizing = 1;
            CK_GW_CTRL.Checked = false;
            BT_GW_IP_CONFIG.BackColor = Color.White;
            Module1.gAtest_flag = 0;
            Module1.gSockLister_run_flag = 0;
            Module1.gStopListenProc = 1;
            System.Threading.Thread.Sleep(2000);
            // The project ini is written only when a project is set. Save errors are swallowed so
            // closing still proceeds.
            if (!PrjData.PrjIniName.Equals("NONE"))
            {
                try
                {
                    save_ini_prj(PrjData.PrjIniName);
                    Module1.Sleep(2000);
                }
                catch (Exception) { }
            }
            try
            {
                save_ini_util("rwc5020.ini");
                Module1.Sleep(500);
            }
            catch (Exception) { }
            // The DUT port is closed only after both ini files have been written.
            if (serialPort_dut.IsOpen)
                serialPort_dut.Close();

            remov_wait_win();
        }


        private void set_main_bt_unsel(Button myBT)
        {
            myBT.ForeColor = Color.Black;
            myBT.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular);
            myBT.BackColor = Color.White;
        }

        private void set_main_bt_sel(Button myBT)
        {
            myBT.ForeColor = Color.White;
            myBT.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            // The highlight colour follows the theme radio buttons and falls back to blue when
            // none of them is checked.
            myBT.BackColor = RB_BLUE.Checked ? Color.Blue : (RB_GRAY.Checked ? Color.DimGray : (RB_GREEN.Checked ? Color.DarkGreen : Color.Blue));
        }


        private void set_main_button_color()
        {
        	
        	// Parameters are saved on every main-tab change, but only when a real project is set.
        	// Each region is saved under its current title index.
        	if ((!PrjData.PrjName.Equals("NONE"))&&(!PrjData.PrjName.Equals(".\\"))) {
	            cert_save_eu_test_params(Module1.gEuCerti_Title_idx);
	            cert_save_us_test_params(Module1.gUsCerti_Title_idx);
	            cert_save_as_test_params(Module1.gAsCerti_Title_idx);
	            cert_save_in_test_params(Module1.gInCerti_Title_idx);
	            cert_save_tt_test_params(Module1.gTtCerti_Title_idx);
	            cert_save_sk_test_params(Module1.gSkCerti_Title_idx);
	            save_prv_perf_params();
			}
            set_main_bt_unsel(BT_SEL_PERF_TAB);
            set_main_bt_unsel(BT_SEL_CERTI_TAB);
            set_main_bt_unsel(BT_SEL_LINK_LOG_TAB);
            set_main_bt_unsel(BT_SEL_UTIL_TAB);

            // At most one button is highlighted, and if the selected tab is none of these four,
            // all stay unselected.
            if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
                set_main_bt_sel(BT_SEL_LINK_LOG_TAB);
            else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
                set_main_bt_sel(BT_SEL_PERF_TAB);
            else if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
                set_main_bt_sel(BT_SEL_CERTI_TAB);
            else if (TAB_MAIN_MENU.SelectedTab == TAB_UTIL)
                set_main_bt_sel(BT_SEL_UTIL_TAB);
        }


        private void BT_SEL_PERF_TAB_Click(object sender, EventArgs e)
        {
            // Tab switching is ignored while gAtest_flag is nonzero; the same rule applies to the
            // three handlers below.
            if (Module1.gAtest_flag == 0)
            {
                TAB_MAIN_MENU.SelectedTab = TAB_PERF;
            }
        }

        private void BT_SEL_CERTI_TAB_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                TAB_MAIN_MENU.SelectedTab = TAB_LORA_CERTI;
            }
        }

        private void BT_SEL_LINK_LOG_TAB_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                TAB_MAIN_MENU.SelectedTab = TAB_LINK_LOG;
            }
        }

        private void BT_SEL_UTIL_TAB_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                TAB_MAIN_MENU.SelectedTab = TAB_UTIL;
            }
        }

        private void TAB_MAIN_MENU_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The handler does nothing during an auto test. gChangingMainMenuFlag is 1 while the
            // sub-menu set-up below runs and goes back to 0 afterwards.
            if (Module1.gAtest_flag == 0)
            {
                int tBand_idx;
                Module1.gChangingMainMenuFlag = 1;
                tBand_idx = CB_RWC5020_MODE.SelectedIndex;
                close_my_popup();
                // The button text shows whether remote view is running. Unchecking CK_RMON_EN
                // stops the timer through its CheckedChanged handler.
                if(BT_REMOTE_VIEW.Text.Contains("Stop"))
                    CK_RMON_EN.Checked = false;
                set_main_button_color();
                if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
                    set_cert_menu_ato_sub();
                else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
                {
                    set_perf_menu_ato_sub();
                }
                else if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
                    set_log_menu_ato_sub();
                else if (TAB_MAIN_MENU.SelectedTab == TAB_UTIL)
                    set_util_menu_ato_sub();
                Module1.gChangingMainMenuFlag = 0;
            }
        }

        private void BT_LAN_SETUP_DONE_Click(object sender, EventArgs e)
        {
            system_con_rwc_idn();
        }



        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                // The captured file is opened with its associated program, and errors are ignored.
                System.Diagnostics.Process.Start(TB_CAPTURED_FNAME.Text);
            }
            catch (Exception) { }
        }
   

        private void BT_PN_CINFIG_CLOSE_Click(object sender, EventArgs e)
        {
            PN_CONFIG.Visible = false;
        }


        private void CK_RMON_EN_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, a separate Form_rmon window opens only if CK_REMOTE_NEW_WIN is set.
            // The timer period is taken in milliseconds from NUM_RMON_INTVAL, and the button text
            // is switched to the "Stop" form that the tab handler checks.
            Form_rmon remon = null;
            if (CK_RMON_EN.Checked)
            {
                if (CK_REMOTE_NEW_WIN.Checked)
                {
                    remon = new Form_rmon();
                    remon.Show();
                }
                SharedData.CK_SHOW_RMON.Checked = true;
                timer_rmon.Interval = (int)NUM_RMON_INTVAL.Value;   // ms
                timer_rmon.Enabled = true;
                timer_rmon.Start();
                BT_REMOTE_VIEW.Text = "Stop Remote View";
            }
            else
            {
                SharedData.CK_SHOW_RMON.Checked = false;
                timer_rmon.Stop();
                timer_rmon.Enabled = false;
                BT_REMOTE_VIEW.Text = "Start Remote View";
            }
        }

        private void timer_rmon_Tick(object sender, EventArgs e)
        {
            // Each tick fetches the remote screen at 800x480, either when remote view is enabled
            // or when the logging tab asks for the remote screen.
            if (CK_RMON_EN.Checked == true)
            {
                Module1.gwidth = 800; Module1.gheight = 480;
                int ret = show_screen();
            }
            else if((TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)&&CK_SHOW_RMT_SCR_IN_LOGGING.Checked)
            {
                Module1.gwidth = 800; Module1.gheight = 480;
                show_screen();
            }
            // If SharedData.CK_SHOW_RMON has been cleared elsewhere, remote view is switched off
            // here and the timer stopped.
            if (SharedData.CK_SHOW_RMON.Checked == false)
            {
                CK_RMON_EN.Checked = false;
                timer_rmon.Stop();
                timer_rmon.Enabled = false;
            }
        }

        private void BT_REMOTE_VIEW_Click(object sender, EventArgs e)
        {
            // The view toggles only when Module1.gRWC5020_IsConnected is nonzero; otherwise a
            // prompt is shown and nothing changes.
            if (Module1.gRWC5020_IsConnected == 0)
            {
                MessageBox.Show("Connect RWC5020A first");

            }
            else CK_RMON_EN.Checked = CK_RMON_EN.Checked ? false : true;
        }

    }//public partial class Form1 : Form
}
