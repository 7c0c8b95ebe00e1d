/*
 * Lays out the main window again after its size changes, and drives a few channel controls on the
 * performance tab. do_resize loops on a thread of its own, polling shared flags in Module1 every
 * 500 ms. When a resize is pending, it queues one layout pass onto the window's thread. That pass
 * places panels by the form's width and height, using a fixed 683-pixel left bar, then calls the
 * other layout helpers. The channel buttons refresh or write the channel for the selected region,
 * and check_target_mask_ck_mark maps a numeric mask onto eight checkboxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime;
using System.Diagnostics;         // Process 
using System.Threading;
using System.IO;                  // for file read/write operations
using Word = Microsoft.Office.Interop.Word;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Drawing;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Gives each listed link-command group box the same 425 by 75 size, with three numbered
        /// copies per command; nothing in this document calls it.
        /// </summary>
        private void set_link_cmd_tabs_size_and_pos()
        {
            GRB_USER_DEFINED_MAC_PARAM_1.Size = new System.Drawing.Size(425, 75);

            GRB_ECHO_RQST_TM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_ECHO_RQST_TM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_ECHO_RQST_TM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_LINK_ADR_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_LINK_ADR_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_LINK_ADR_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_RX_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_RX_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_RX_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_TX_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_TX_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_TX_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_NEW_CH_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_NEW_CH_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_NEW_CH_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_RX_TIMING_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_RX_TIMING_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_RX_TIMING_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_LINK_CHECK_ANS_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_LINK_CHECK_ANS_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_LINK_CHECK_ANS_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_DUTY_CYCLE_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_DUTY_CYCLE_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_DUTY_CYCLE_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_DL_CH_PARAM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_DL_CH_PARAM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_DL_CH_PARAM_CONFIG_3.Size = new System.Drawing.Size(425, 75);

            GRB_FORCE_REJOIN_REQ_1.Size = new System.Drawing.Size(425, 75);
            GRB_FORCE_REJOIN_REQ_2.Size = new System.Drawing.Size(425, 75);
            GRB_FORCE_REJOIN_REQ_3.Size = new System.Drawing.Size(425, 75);

            GRB_ADR_SETUP_REQ_1.Size = new System.Drawing.Size(425, 75);
            GRB_ADR_SETUP_REQ_2.Size = new System.Drawing.Size(425, 75);
            GRB_ADR_SETUP_REQ_3.Size = new System.Drawing.Size(425, 75);

            GRB_PING_SLOT_CH_REQ_1.Size = new System.Drawing.Size(425, 75);
            GRB_PING_SLOT_CH_REQ_2.Size = new System.Drawing.Size(425, 75);
            GRB_PING_SLOT_CH_REQ_3.Size = new System.Drawing.Size(425, 75);

            GRB_BEACON_FREQ_1.Size = new System.Drawing.Size(425, 75);
            GRB_BEACON_FREQ_2.Size = new System.Drawing.Size(425, 75);
            GRB_BEACON_FREQ_3.Size = new System.Drawing.Size(425, 75);

            GRB_REJOIN_SETUP_REQ_1.Size = new System.Drawing.Size(425, 75);
            GRB_REJOIN_SETUP_REQ_2.Size = new System.Drawing.Size(425, 75);
            GRB_REJOIN_SETUP_REQ_3.Size = new System.Drawing.Size(425, 75);

            GRB_ENABLE_CW_TM_CONFIG_1.Size = new System.Drawing.Size(425, 75);
            GRB_ENABLE_CW_TM_CONFIG_2.Size = new System.Drawing.Size(425, 75);
            GRB_ENABLE_CW_TM_CONFIG_3.Size = new System.Drawing.Size(425, 75);
        }

        /// <summary>
        /// Polls every 500 ms for a pending resize rather than relayouting on every size event, so
        /// one pass covers a whole burst of size changes. The loop ends only when gStop_resizing is
        /// 1, and that is checked after any pending pass has been handed on.
        /// </summary>
        private void do_resize()
        {
            // The infinite loop and Sleep block whichever thread calls this, so running it on the
            // window's own thread would freeze the window and stop the queued layout delegates
            // from ever running.
            while(true) {

                Thread.Sleep(500);
                
                // gWaitingResize is the trigger. The pass is handed to the window's thread, which
                // owns the controls, and both flags are cleared once it is handed on, even when
                // the window is minimized.
                if(Module1.gWaitingResize == 1)
                {
                    Module1.gSizeChanging = 1;
                    // BeginInvoke only queues the delegate for the window's thread and returns at
                    // once, so the flag resets below run on the polling thread right after
                    // queuing.
                    this.BeginInvoke((MethodInvoker)delegate {

                    if ( this.WindowState != FormWindowState.Minimized )
                    {
                        // Width of the fixed left bar; the right-hand panels are sized from the
                        // form width minus this value.
                        int left_bar_w  = 683;

                        // These sleeps run inside the delegate, so each one pauses the window's
                        // own thread for 10 ms.
                        Thread.Sleep(10);
                        DGRID_MFG.Location                      = new System.Drawing.Point(-1, 29);

                        // Centres the panel horizontally at W/2 minus half its width and keeps its
                        // current Y.
                        PN_PERF_TEST_CONFIG.Location            = new Point( this.Size.Width/2 - PN_PERF_TEST_CONFIG.Size.Width/2,   PN_PERF_TEST_CONFIG.Location.Y);

                        // The graph area fills what is right of the left bar less a 40 px margin;
                        // with a 1600 px form it is 1600-683-40 = 877 px wide.
                        PN_GRAPH_BACK.Size = new Size( this.Width-683-40, 217);

                        PN_DRAW_PER.Location = new Point( PN_GRAPH_BACK.Size.Width/2 - PN_DRAW_PER.Size.Width/2,            PN_DRAW_PER.Location.Y);
                        // With the 877 px example, the centre is 877/2 = 438, so the TPOW panel
                        // ends at 433 and the next panel starts at 443, leaving a 10 px gap around
                        // the centre.
                        PN_DRAW_TPOW.Location = new Point(         PN_GRAPH_BACK.Size.Width/2 - PN_DRAW_TPOW.Size.Width - 5,      PN_DRAW_TPOW.Location.Y);
                        PN_DRAW_TPOW_CH.Location = new Point(      PN_GRAPH_BACK.Size.Width/2 + 5,                                PN_DRAW_TPOW_CH.Location.Y);
                        // The label and numeric box are placed 95 and 64 px in from PN_DRAW_PER's
                        // width, so they follow its right edge.
                        label229.Location = new Point( PN_DRAW_PER.Size.Width - 95, 6);
                        NUM_PERF_PER_SCALE.Location = new Point( PN_DRAW_PER.Size.Width - 64, 2);

                        DGRID_MFG.Size = new Size( DGRID_MFG.Size.Width, this.Size.Height - 230);

                        // Keeps the time panel at a fixed 206 px left of the right-hand area; with
                        // W=1600 it lands at x=711.
                        PN_TIME_WIN.Location = new Point(this.Size.Width - left_bar_w - 206, 1);

                        // The status bar sits 63 px above the form's bottom edge and spans the
                        // form width less 11 px.
                        PN_STATUS_BOTTOM.Location = new Point(0, this.Height - 63);   
                        PN_STATUS_BOTTOM.Size = new System.Drawing.Size(this.Width - 11, 25);

                        // The reset button follows the status bar's right end, 13 px in, so it
                        // must come after the status bar's size is set.
                        BT_RESET_FORM_SIZE.Location = new Point( PN_STATUS_BOTTOM.Size.Width - 13, BT_RESET_FORM_SIZE.Location.Y );
                        TB_CURRENT_WORK.Location = new Point( this.Width/2 - TB_CURRENT_WORK.Size.Width/2, TB_CURRENT_WORK.Location.Y);
                        // These two are anchored to the form's right edge by fixed offsets of 72
                        // and 350 px.
                        pictureBox1.Location = new Point( this.Width - 72, pictureBox1.Location.Y );

                        PN_CONNECT_SETUP.Location = new Point( this.Width - 350, PN_CONNECT_SETUP.Location.Y );

                        PN_REPORT_WIN.Location = new Point( left_bar_w + 1, PN_REPORT_WIN.Location.Y );
                        // With W=1600 and H=900 the report window is 1600-683-22 = 895 px wide and
                        // 900-185 = 715 px high, starting at x=684.
                        PN_REPORT_WIN.Size = new Size( this.Width - left_bar_w - 22, this.Height - 120 - 65);


                        PN_REPORT_PATHBOX.Location = new Point( left_bar_w, PN_REPORT_PATHBOX.Location.Y );
                        PN_REPORT_PATHBOX.Size = new Size( this.Width - left_bar_w - 20, PN_REPORT_PATHBOX.Size.Height);

                        TAB_MAIN_MENU.Size = new Size(TAB_MAIN_MENU.Size.Width, this.Height - 120 - 38);
                        PN_MAIN_MENU.Size = new Size( PN_MAIN_MENU.Size.Width, PN_MAIN_MENU.Size.Height);

                        // The project path controls keep fixed widths whatever the window size.
                        GB_PRJ_PATH.Size = new Size(680, GB_PRJ_PATH.Size.Height);
                        PN_PRJ_PATHBOX.Size = new Size(674, PN_PRJ_PATHBOX.Size.Height);

                        PN_REPORT_BT.Size = new Size( this.Width - left_bar_w - 21, PN_REPORT_BT.Size.Height);
                        PRG_CREATING_DOC.Size = new Size( this.Width - left_bar_w - 21, PRG_CREATING_DOC.Size.Height);
                        GB_REPORT_PATH.Size = new Size( this.Width - left_bar_w - 19, GB_REPORT_PATH.Size.Height);
                        // Both text boxes are derived from GB_REPORT_PATH's new width, so they
                        // must follow it; at W=1600 that width is 898 and each box becomes 794.
                        TB_DUT_PATH.Size = new Size( GB_REPORT_PATH.Size.Width - 104, TB_DUT_PATH.Size.Height);
                        TB_REPORT_FNAME.Size = new Size( GB_REPORT_PATH.Size.Width - 104, TB_REPORT_FNAME.Size.Height);
                        // Right-aligns the panel inside the 680 px GB_PRJ_PATH with a 4 px margin.
                        PN_NEW_DUT_MAKE.Location = new Point( GB_PRJ_PATH.Size.Width - PN_NEW_DUT_MAKE.Size.Width - 4, PN_NEW_DUT_MAKE.Location.Y);

                        TAB_CERTI_SUB.Size = new Size(537, (this.Height - 169));
                        TAB_UTIL_SUB.Size = new Size(537, (this.Height - 169));
                        // The performance sub-tab copies the util sub-tab's size, so this
                        // assignment must come after the line above it.
                        TAB_PERF_SUB.Size = TAB_UTIL_SUB.Size;
                        Thread.Sleep(10);
                        Thread.Sleep(10);

                        // The perf panels copy the util panels' sizes, so the util sizes are set
                        // first.
                        PN_UTIL_TAB_SHADOW.Size = new Size(PN_UTIL_TAB_SHADOW.Size.Width, (this.Height - 202));
                        PN_UTIL_TAB.Size = new Size(PN_UTIL_TAB.Size.Width, (this.Height - 203));
                        PN_PERF_TAB.Size = PN_UTIL_TAB.Size; 
                        PN_PERF_TAB_SHADOW.Size = PN_UTIL_TAB_SHADOW.Size;

                        // Both group boxes are pinned so their bottom edge meets the bottom of
                        // PN_PERF_TAB, whose height was just set.
                        GRB_PERF_PER_TEST_SUM_INFO.Location     = new Point(GRB_PERF_PER_TEST_SUM_INFO.Location.X,      PN_PERF_TAB.Size.Height - GRB_PERF_PER_TEST_SUM_INFO.Size.Height);
                        GRB_CERT_OPT_TEST_CK.Location           = new Point(GRB_CERT_OPT_TEST_CK.Location.X,            PN_PERF_TAB.Size.Height - GRB_CERT_OPT_TEST_CK.Size.Height);

                        // The command panels hang from TAB_UTIL_SUB's new height (H-169); with
                        // H=900 that is 731, placing this panel at 576 and making the window below
                        // 626 high.
                        PN_DUT_CTRL_CMD_WIN.Location =  new Point(PN_DUT_CTRL_CMD_WIN.Location.X, TAB_UTIL_SUB.Size.Height - 155 ) ;
                        PN_DUT_CTRL_CMD_WINDOW.Size = new Size(PN_DUT_CTRL_CMD_WINDOW.Size.Width, TAB_UTIL_SUB.Size.Height - 105 );

                        PN_TST_CTRL_CMD_WIN.Location =  new Point(PN_TST_CTRL_CMD_WIN.Location.X, TAB_UTIL_SUB.Size.Height - 156 ) ;
                        PN_TST_CTRL_CMD_WINDOW.Size = new Size(PN_TST_CTRL_CMD_WINDOW.Size.Width, TAB_UTIL_SUB.Size.Height - 105 );

                        panel14.Size = new Size(panel14.Size.Width, TAB_UTIL_SUB.Size.Height - 31 );

                        Thread.Sleep(10);
                        // The text boxes are 50 px shorter than the command windows sized above,
                        // so this block depends on those earlier lines; at H=900 they become 576
                        // px high.
                        RTB_DUT_CMD_WIN.Size = new Size( RTB_DUT_CMD_WIN.Size.Width, PN_DUT_CTRL_CMD_WINDOW.Size.Height - 50);
                        RTB_DUT_CMD_LINE.Size = new Size( RTB_DUT_CMD_LINE.Size.Width, PN_DUT_CTRL_CMD_WINDOW.Size.Height - 50);
                        RTB_SEND_CMD.Size = new Size(RTB_SEND_CMD.Size.Width, PN_TST_CTRL_CMD_WINDOW.Size.Height - 50);
                        RTB_UTIL_RMT_CMD_LINES.Size = new Size( RTB_UTIL_RMT_CMD_LINES.Size.Width, PN_TST_CTRL_CMD_WINDOW.Size.Height - 50);

                        panel15.Size = new Size(panel15.Size.Width, PN_TST_CTRL_CMD_WINDOW.Size.Height - 50);
                        panel42.Size = new Size(panel42.Size.Width, PN_DUT_CTRL_CMD_WINDOW.Size.Height - 50);

                        PN_SPY_WINDOW.Size = new Size(this.Width - left_bar_w - 38, PN_SPY_WINDOW.Size.Height);

                        // The time window sits 29 px above the bottom of PN_REPORT_WIN, using the
                        // height set earlier in this pass (715-29 = 686 at H=900).
                        PN_TIME_WINDOW.Location = new Point(PN_TIME_WINDOW.Location.X, PN_REPORT_WIN.Size.Height -29);
                        PN_TIME_WINDOW.Size = new Size(this.Width - left_bar_w - 37, PN_TIME_WINDOW.Size.Height);

                        set_cert_tabs_size_and_pos();

                        Module1.Sleep(10);

                        // The gateway result panel takes PN_MAC_COMMAND's exact size and position,
                        // so the two occupy the same area.
                        PN_GW_AUTO_RESULT.Size = PN_MAC_COMMAND.Size;
                        PN_GW_AUTO_RESULT.Location = PN_MAC_COMMAND.Location;

                        setup_link_ana_display();

                        PN_LINK_MSG.Size = new Size(PN_LINK_MSG.Size.Width, TAB_MAIN_MENU.Size.Height - 40);
                        // The save bar is placed by PN_LINK_MSG's height from the line above, 34
                        // px above its bottom.
                        PN_SAVE_LINK_BAR.Location = new Point(PN_SAVE_LINK_BAR.Location.X, PN_LINK_MSG.Size.Height - 34);

                        // TAB_UTIL_CAPT_SCR is not resized in this pass, so the list follows its
                        // current height less 400.
                        LST_CAPT_BMP.Size = new Size(LST_CAPT_BMP.Size.Width,TAB_UTIL_CAPT_SCR.Size.Height - 400);

                        DGRID_CHMB_CMD.Size = new Size(DGRID_CHMB_CMD.Size.Width, TAB_MAIN_MENU.Size.Height - 445);
                        // The RF cert log is given the same size as the chamber command grid just
                        // sized.
                        RTB_RF_CERT_LOG.Size = DGRID_CHMB_CMD.Size;

                        PN_RWC5020A_CONTROL.Location = new Point(this.Size.Width - 260, PN_RWC5020A_CONTROL.Location.Y);

                        Module1.Sleep(10);
                        set_perf_gw_auto_size_and_pos();

                        Module1.Sleep(10);

                        // Only the RF graph panels that are currently shown are laid out again,
                        // each passed with its own enlarge button.
                        if(PN_3D_RADIATION.Visible == true)
                        {
                            set_rf_cert_graph(BT_ENLARGE_3D, PN_3D_RADIATION);
                        }

                        if(PN_XY_PLANE.Visible == true)
                        {
                            set_rf_cert_graph(BT_ENLARGE_XY, PN_XY_PLANE);
                        }

                        if(PN_YZ_PLANE.Visible == true)
                        {
                            set_rf_cert_graph(BT_ENLARGE_YZ, PN_YZ_PLANE);
                        }

                        if(PN_XZ_PLANE.Visible == true)
                        {
                            set_rf_cert_graph(BT_ENLARGE_XZ, PN_XZ_PLANE);
                        }

                        RTB_CERT_RF_LOG.Size = new Size(RTB_CERT_RF_LOG.Size.Width, TAB_UTIL_SUB.Size.Height - 228);
                        PN_CERT_RF_SETUP_FIG.Size = new Size(PN_CERT_RF_SETUP_FIG.Size.Width, TAB_UTIL_SUB.Size.Height - 228);

                        // Records the form size this pass laid out for; because it is inside the
                        // minimized check, a minimized window never overwrites it.
                        Module1.gPrevFormSizeX  = this.Size.Width;
                        Module1.gPrevFormSizeY  = this.Size.Height;
                    }
                    // This call sits outside the minimized check, so it runs on every queued pass,
                    // minimized or not.
                    set_report_windows_disp();
                    });

                    Module1.gSizeChanging   = 0;
                    Module1.gWaitingResize  = 0;
                }
                // Checked once per 500 ms cycle, so a stop request can wait up to half a second
                // before the loop exits.
                if( Module1.gStop_resizing == 1)
                {
                    break;
                }
            }
        }


        /// <summary>
        /// Hides six panels, rebuilds the channel list for the selected region and only then shows
        /// the performance config panel.
        /// </summary>
        private void BT_SETUP_CHANNEL_Click(object sender, EventArgs e)
        {
            PN_CONFIG.Visible = false;
            PN_CREATING_DUT.Visible   = false;
            PN_REPORT_LIST_BOX.Visible = false;
            PN_DUT_CMD.Visible = false;
            PN_DUT_PORT_CFG.Visible = false;
            PN_RWC5020A_CONTROL.Visible = false;

            // The channel list is refreshed before the panel becomes visible, so the panel first
            // appears with the current region's channels.
            update_only_ch_list();

            PN_PERF_TEST_CONFIG.Visible = true;
        }

        /// <summary>
        /// Does nothing but show a message unless gRWC5020_IsConnected is non-zero.
        /// </summary>
        private void BT_WRITE_CH_Click(object sender, EventArgs e)
        {
            if(Module1.gRWC5020_IsConnected != 0)
            {
                // Each region test is a separate if, not else-if, so a region name containing
                // several of these substrings triggers one command for each match.
                if(CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
                {
                    float freq = Module1.gCH_VERI_FREQ_AS;

                    // The frequency is written with four decimals, so a value of 1.5 becomes
                    // "1.5000" after the channel index.
                    query_remote_cmd("CONF:RF:UL_CH 4 " + (freq.ToString("F4")),  30000);
                }

                if(CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
                {
                    float freq = Module1.gCH_VERI_FREQ_RU;

                    query_remote_cmd("CONF:RF:UL_CH 4 " + (freq.ToString("F4")),  30000);
                }

                if(CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
                {
                    float freq = Module1.gCH_VERI_FREQ_KR;

                    query_remote_cmd("CONF:RF:UL_CH 4 " + (freq.ToString("F4")),  30000);
                }

                if(CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
                {
                    float freq = Module1.gCH_VERI_FREQ_IN;

                    // IN and EU_8 use channel index 3, while AS, RU, KR and EU_4 use index 4.
                    query_remote_cmd("CONF:RF:UL_CH 3 " + (freq.ToString("F4")),  30000);
                }

                if(CB_LORA_REGION.SelectedItem.ToString().Contains("EU_8"))
                {
                    float freq = Module1.gCH_VERI_FREQ_EU8;

                    query_remote_cmd("CONF:RF:UL_CH 3 " + (freq.ToString("F4")),  30000);
                }

                if(CB_LORA_REGION.SelectedItem.ToString().Contains("EU_4"))
                {
                    float freq = Module1.gCH_VERI_FREQ_EU4;

                    query_remote_cmd("CONF:RF:UL_CH 4 " + (freq.ToString("F4")),  30000);
                }

                // Runs after any command above, whether or not a region matched; US, AU and CN
                // regions send no command and reach only this call.
                setup_region_ch_mask();
            }
            else
            {
                MessageBox.Show("RWC5020A is not connected");
            }
        }

        /// <summary>
        /// Bit n of the numeric mask enables checkbox P_n; a value of 5 (binary 101) enables only
        /// P_0 and P_2. Only the low eight bits are looked at.
        /// </summary>
        private void check_target_mask_ck_mark()
        {
            // The cast to int drops any fractional part of the numeric box's value before the bit
            // test.
            CK_UL_CH_MASK_P_0.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 1 ) != 0 ? true:false;
            CK_UL_CH_MASK_P_1.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 2 ) != 0 ? true:false;
            CK_UL_CH_MASK_P_2.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 4 ) != 0 ? true:false;
            CK_UL_CH_MASK_P_3.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 8 ) != 0 ? true:false;
            CK_UL_CH_MASK_P_4.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 16 ) != 0 ? true:false;
            CK_UL_CH_MASK_P_5.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 32 ) != 0 ? true:false;
            CK_UL_CH_MASK_P_6.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 64 ) != 0 ? true:false;
            CK_UL_CH_MASK_P_7.Enabled = ( (int)NUM_PERF_TXPOW_CH_MASK.Value & 128 ) != 0 ? true:false;

            // gTargetMask_ck_en is held at 0 while the Checked values below are rewritten and set
            // back to 1 afterwards.
            Module1.gTargetMask_ck_en = 0;
            // A disabled box is always unchecked, while an enabled box keeps whatever check it
            // already had.
            CK_UL_CH_MASK_P_0.Checked = CK_UL_CH_MASK_P_0.Enabled == false ? false : CK_UL_CH_MASK_P_0.Checked;
            CK_UL_CH_MASK_P_1.Checked = CK_UL_CH_MASK_P_1.Enabled == false ? false : CK_UL_CH_MASK_P_1.Checked;
            CK_UL_CH_MASK_P_2.Checked = CK_UL_CH_MASK_P_2.Enabled == false ? false : CK_UL_CH_MASK_P_2.Checked;
            CK_UL_CH_MASK_P_3.Checked = CK_UL_CH_MASK_P_3.Enabled == false ? false : CK_UL_CH_MASK_P_3.Checked;
            CK_UL_CH_MASK_P_4.Checked = CK_UL_CH_MASK_P_4.Enabled == false ? false : CK_UL_CH_MASK_P_4.Checked;
            CK_UL_CH_MASK_P_5.Checked = CK_UL_CH_MASK_P_5.Enabled == false ? false : CK_UL_CH_MASK_P_5.Checked;
            CK_UL_CH_MASK_P_6.Checked = CK_UL_CH_MASK_P_6.Enabled == false ? false : CK_UL_CH_MASK_P_6.Checked;
            CK_UL_CH_MASK_P_7.Checked = CK_UL_CH_MASK_P_7.Enabled == false ? false : CK_UL_CH_MASK_P_7.Checked;
            Module1.gTargetMask_ck_en = 1;
        }

        /// <summary>
        /// Unlike the write handler, this is an else-if chain, so only the first matching substring
        /// wins; a name containing both "EU_8" and "KR" updates only the EU_8 list.
        /// </summary>
        private void update_only_ch_list()
        {
            // EU_8 and EU_4 are tested first, ahead of the shorter region codes. If no substring
            // matches, no list is updated.
            if(CB_LORA_REGION.SelectedItem.ToString().Contains("EU_8"))
            {
                update_eu8_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("EU_4"))
            {
                update_eu4_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
            {
                update_kr_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
            {
                update_in_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
            {
                update_as_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
            {
                update_ru_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("US"))
            {
                // US, AU and CN have channel lists here even though BT_WRITE_CH_Click sends no
                // channel command for them.
                update_us_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
            {
                update_au_ch_list();
            }
            else if(CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
            {
                update_cn_ch_list();
            }
        }
    }
}
