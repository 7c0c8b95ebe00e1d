/*
 * Manages several form behaviours: header hover hints on the link-analyzer grid, dragging of
 * floating panels, reaction to LoRa class and LoRaWAN version changes, and layout of the key-entry
 * boxes. The drag handlers come in MouseDown/MouseMove pairs that share one field,
 * Module1.myPanelMouseDownLocation. MouseDown stores the grab point and each later MouseMove hands
 * it to move_pop_win, so a left-button MouseDown has to come before the moves it steers. The class
 * change path is guarded by Module1.gClassChanging_Flag. The version change path lays out the key
 * boxes through setup_params_and_pos, informs a connected RWC5020 and refreshes the dependent
 * displays.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Runtime.InteropServices.ComTypes;

using Word = Microsoft.Office.Interop.Word;
using System.Net.Sockets;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each hover handler in this group passes its own header label and a fixed explanation
        /// string to show_link_explain_label, so the hint text for a column is edited here.
        /// </summary>
        private void LB_LINK_PORT_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_PORT, "PORT : Frame Port Number");
        }

        private void LB_LINK_PORT_MouseLeave(object sender, EventArgs e)
        {
            // All fourteen leave handlers hide the same LB_LINK_EXP_L, whichever header the
            // pointer has left.
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_L_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_L, "L : (U)pLink/(D)ownLink");
        }
        private void LB_LINK_L_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_CH_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_CH, "CH : Channel Number");
        }
        private void LB_LINK_CH_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_SF_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_SF, "SF : Spreading Factor(SF12~SF7)");
        }
        private void LB_LINK_SF_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_BW_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_BW, "BW : BandWidth 125/250/500kHz");
        }
        private void LB_LINK_BW_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_POW_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_POW, "POW : Device's Power");
        }
        private void LB_LINK_POW_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_TIME_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_TIME, "Time : Relative time to the privious one");
        }
        private void LB_LINK_TIME_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_FCNT_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_FCNT, "FCnt : Frame Counter");
        }
        private void LB_LINK_FCNT_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_ADR_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_ADR, "ADR : Adaptive Data Rate available");
        }
        private void LB_LINK_ADR_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_ACK_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_ACK, "Ack : Ack flag");
        }
        private void LB_LINK_ACK_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }


        private void LB_LINK_B_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_B, "B : Class B flag");
        }
        private void LB_LINK_B_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }


        private void LB_LINK_FP_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_FP, "FP : Frame Port Number");
        }
        private void LB_LINK_FP_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_M_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_M, "M : MessageType (U)nconfirmed/(C)onfirmed");
        }
        private void LB_LINK_M_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void LB_LINK_DW_MouseHover(object sender, EventArgs e)
        {
            show_link_explain_label(LB_LINK_DW, "Dwell Time(ms)");
        }
        private void LB_LINK_DW_MouseLeave(object sender, EventArgs e)
        {
            LB_LINK_EXP_L.Visible = false;
        }

        private void BT_MAKE_DUT_CTRL_TEMPLATE_Click(object sender, EventArgs e)
        {
            // Passes the button's own sender and event args on to the menu handler, so the button
            // and the menu item share one implementation.
            makeTempleteToolStripMenuItem_Click(sender, e);
        }

        private void BT_DUT_CTRL_HELP_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves panel PN by the distance the pointer has travelled since the last recorded
        /// MouseDown, as long as the result stays inside the form. Example: PN at (100, 50), grab
        /// point (10, 5), move event at (14, 7) gives a new location of (104, 52).
        /// </summary>
        private void move_pop_win(MouseEventArgs e, Panel PN)
        {
            int move_top;
            int move_left;

            Point newlocation;

            // e.X and e.Y are relative to the control that raised the move event, as is the stored
            // grab point, so their difference is the drag offset added to the panel's current
            // location.
            move_left = PN.Location.X + (e.X - Module1.myPanelMouseDownLocation.X);
            move_top = PN.Location.Y + (e.Y - Module1.myPanelMouseDownLocation.Y);
            // The top may be 0 and the left must be at least 1. Both must stay below the form size
            // minus the panel size, measured with this.Size, the form's outer size. A move that
            // breaks either bound is dropped entirely rather than clamped, so the panel stops at
            // the last valid spot.
            if ((move_top >= 0) && (move_top < (this.Size.Height - PN.Size.Height)))
                if ((move_left > 0) && (move_left < (this.Size.Width - PN.Size.Width)))
                {
                    newlocation = new Point(move_left, move_top);
                    PN.Location = newlocation;
                }
        }

        private void label73_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press records the grab point, and it overwrites the one shared
            // field used by every draggable panel in this file.
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void label73_MouseMove(object sender, MouseEventArgs e)
        {
            // Module1.Sleep(10) runs on every move event, before the button check, so it also runs
            // while the mouse simply passes over the label.
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                // Drags PN_DUT_CMD using whichever grab point the last left MouseDown stored, even
                // if that press landed on another drag handle.
                move_pop_win(e, PN_DUT_CMD);
            }
        }

        /// <summary>
        /// panel44 is a second drag handle for PN_DUT_CMD, working exactly like label73.
        /// </summary>
        private void panel44_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void panel44_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                move_pop_win(e, PN_DUT_CMD);
            }
        }

        /// <summary>
        /// PN_CONFIG_TITLE and LB_CONFIG_TITLE both drag PN_PERF_TEST_CONFIG.
        /// </summary>
        private void PN_CONFIG_TITLE_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void PN_CONFIG_TITLE_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                move_pop_win(e, PN_PERF_TEST_CONFIG);
            }
        }

        private void LB_CONFIG_TITLE_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void LB_CONFIG_TITLE_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                move_pop_win(e, PN_PERF_TEST_CONFIG);
            }
        }

        /// <summary>
        /// PN_DUT_PORT_CFG_TITLE and LB_DUT_PORT_CFG_TITLE both drag PN_DUT_PORT_CFG.
        /// </summary>
        private void PN_DUT_PORT_CFG_TITLE_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void PN_DUT_PORT_CFG_TITLE_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                move_pop_win(e, PN_DUT_PORT_CFG);
            }
        }

        private void LB_DUT_PORT_CFG_TITLE_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void LB_DUT_PORT_CFG_TITLE_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                move_pop_win(e, PN_DUT_PORT_CFG);
            }
        }

        /// <summary>
        /// PN_CHAMBER_PORT_CFG_TITLE and LB_CHAMBER_CTRL both drag PN_CHAMBER_PORT_CFG.
        /// </summary>
        private void PN_CHAMBER_PORT_CFG_TITLE_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void PN_CHAMBER_PORT_CFG_TITLE_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                move_pop_win(e, PN_CHAMBER_PORT_CFG);
            }
        }

        private void LB_CHAMBER_CTRL_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Module1.myPanelMouseDownLocation = e.Location;
            }
        }

        private void LB_CHAMBER_CTRL_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.Sleep(10);
            if (e.Button == MouseButtons.Left)
            {
                move_pop_win(e, PN_CHAMBER_PORT_CFG);
            }
        }

        private void BT_CLOSE_CHAMBER_PORT_WIN_Click(object sender, EventArgs e)
        {
            // Only hides the chamber port panel. Its contents and position stay as they are for
            // the next time it is shown.
            PN_CHAMBER_PORT_CFG.Visible = false;
        }

        private void CB_PERF_TEST_CLASS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-entrancy guard: if anything inside LoRa_Class_Changed raises this event again,
            // the nested call sees the flag at 1 and does nothing. The flag is cleared only when
            // LoRa_Class_Changed returns normally.
            if (Module1.gClassChanging_Flag == 0)
            {
                Module1.gClassChanging_Flag = 1;
                LoRa_Class_Changed();
                Module1.gClassChanging_Flag = 0;
            }
        }

        private void LoRa_Class_Changed()
        {
            // The trace line goes to RTB_MY only while that box is visible.
            if (RTB_MY.Visible) {
                RTB_MY.AppendText("LoRa_Class_Changed()\n");
                RTB_MY.ScrollToCaret();
            }
            // On the performance tab, the current test item's parameters are renewed with
            // Module1.gPerfPerTestItemIdx before the RX2 frequency and channel mask are set up.
            if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                perf_renew_test_params(Module1.gPerfPerTestItemIdx);
            }
            // Runs on every tab, between the two performance-only steps.
            system_set_rx2_freq_and_ch_mask();
            if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                perf_setup_test_item_ato_class_n_mode();
            }
            setup_class_option();
            // The first user payload panel is hidden on every class change, before MAC command
            // send options and region parameters are rebuilt.
            PN_USER_PAYLOAD_1.Visible = false;
            setup_mac_cmd_send_opt();
            setup_region_params();
            if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                // Last step, on the performance tab only: rx1_perf_dr_click(0, 0) runs after the
                // region parameters have been set.
                rx1_perf_dr_click(0, 0);
            }
        }

        private void setup_key_box_pos()
        {
            // The Class B parameter group is hidden on every call, whatever the mode.
            GR_PROT_PARM_CLASS_B.Visible = false;

            // The test is a substring match on "END", so any mode text containing END shows the
            // activation-condition panel, and this panel's visibility later decides where PN_OTAA
            // is placed.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                PN_PROT_PARAM_ED_ACT_COND.Visible = true;
            }
            else
            {
                PN_PROT_PARAM_ED_ACT_COND.Visible = false;
            }

            // All eleven key text boxes start disabled. Only boxes whose row panel is visible
            // after the branches below get re-enabled, so a mode or version that matches no branch
            // leaves every key box disabled.
            TB_KEY_VALUE_APP.Enabled = false;
            TB_KEY_VALUE_DEV_EUI.Enabled = false;
            TB_KEY_VALUE_APP_EUI.Enabled = false;
            TB_KEY_VALUE_NWK.Enabled = false;
            TB_KEY_VALUE_JOIN_EUI.Enabled = false;
            TB_KEY_VALUE_DEV_ADDR.Enabled = false;
            TB_KEY_VALUE_APPS.Enabled = false;
            TB_KEY_VALUE_NWKS.Enabled = false;
            TB_KEY_VALUE_FNWKS.Enabled = false;
            TB_KEY_VALUE_SNWKS.Enabled = false;
            TB_KEY_VALUE_NWKSE.Enabled = false;

            // totalLoc is the running row index within one group, and otaaNum and abpNum keep the
            // row counts of the OTAA and ABP groups for sizing their panels.
            int totalLoc = 0;
            int otaaNum = 0;
            int abpNum = 0;
            otaaNum = 0;

            // End-device branch. PN_DEV_ADDR.Visible is never set here, so whether DevAddr takes a
            // row depends on its prior state.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
            {
                // Version matching is by substring: "1.0." selects this layout and "1.1" the next.
                // An item matching neither leaves both counts at 0.
                if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.0."))
                {
                    PN_APP_EUI.Visible = true;
                    PN_NWK_KEY.Visible = false;
                    PN_JOIN_EUI.Visible = false;
                    PN_APP_KEY.Visible = true;
                    PN_FNWKS_KEY.Visible = false;
                    PN_SNWKS_KEY.Visible = false;
                    PN_NWKSE_KEY.Visible = false;
                    PN_NWKS_KEY.Visible = true;
                    PN_APPS_KEY.Visible = true;
                    PN_DEV_EUI.Visible = true;


                    // Rows are stacked at y = index * 22 + 6: row 0 at 6, row 1 at 28, row 2 at
                    // 50. The order of these if blocks is the on-screen order.
                    totalLoc = 0;
                    if (PN_APP_KEY.Visible)
                    {
                        TB_KEY_VALUE_APP.Enabled = true;
                        PN_APP_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_DEV_EUI.Visible)
                    {
                        TB_KEY_VALUE_DEV_EUI.Enabled = true;
                        PN_DEV_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_APP_EUI.Visible)
                    {
                        TB_KEY_VALUE_APP_EUI.Enabled = true;
                        PN_APP_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_NWK_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWK.Enabled = true;
                        PN_NWK_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_JOIN_EUI.Visible)
                    {
                        TB_KEY_VALUE_JOIN_EUI.Enabled = true;
                        PN_JOIN_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    // For 1.0.x end devices the OTAA group holds AppKey, DevEUI and AppEUI, plus
                    // DevAddr when visible, giving 3 or 4 rows.
                    if (PN_DEV_ADDR.Visible)
                    {
                        TB_KEY_VALUE_DEV_ADDR.Enabled = true;
                        PN_DEV_ADDR.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    otaaNum = totalLoc;

                    // The index restarts at 0, so ABP rows are positioned within their own panel,
                    // starting again at y = 6.
                    abpNum = 0;
                    totalLoc = 0;
                    if (PN_APPS_KEY.Visible)
                    {
                        TB_KEY_VALUE_APPS.Enabled = true;
                        PN_APPS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_NWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWKS.Enabled = true;
                        PN_NWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_FNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_FNWKS.Enabled = true;
                        PN_FNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_SNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_SNWKS.Enabled = true;
                        PN_SNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    // With FNwkSIntKey and SNwkSIntKey hidden, the 1.0.x end-device ABP group has
                    // 2 rows: AppSKey at 6 and NwkSKey at 28.
                    abpNum = totalLoc;
                }
                else if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.1")) 
                {
                    // The 1.1 layout hides AppEUI and the single NwkSKey row and shows NwkKey,
                    // JoinEUI and the three split network session keys.
                    PN_APP_EUI.Visible = false;
                    PN_NWK_KEY.Visible = true;
                    PN_JOIN_EUI.Visible = true;
                    PN_APP_KEY.Visible = true;
                    PN_FNWKS_KEY.Visible = true;
                    PN_SNWKS_KEY.Visible = true;
                    PN_NWKSE_KEY.Visible = true;
                    PN_NWKS_KEY.Visible = false;
                    PN_APPS_KEY.Visible = true;
                    PN_DEV_EUI.Visible = true;

                    totalLoc = 0;

                    if (PN_NWK_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWK.Enabled = true;
                        PN_NWK_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_APP_KEY.Visible)
                    {
                        TB_KEY_VALUE_APP.Enabled = true;
                        PN_APP_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_DEV_EUI.Visible)
                    {
                        TB_KEY_VALUE_DEV_EUI.Enabled = true;
                        PN_DEV_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_JOIN_EUI.Visible)
                    {
                        TB_KEY_VALUE_JOIN_EUI.Enabled = true;
                        PN_JOIN_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    // PN_APPS_KEY is given a row in this OTAA pass and counted in otaaNum, but the
                    // ABP pass below sets its Location again, and that later value is the one that
                    // remains.
                    if (PN_APPS_KEY.Visible)
                    {
                        TB_KEY_VALUE_APPS.Enabled = true;
                        PN_APPS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_DEV_ADDR.Visible)
                    {
                        TB_KEY_VALUE_DEV_ADDR.Enabled = true;
                        PN_DEV_ADDR.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    // otaaNum here is 5, or 6 when DevAddr is visible: NwkKey, AppKey, DevEUI,
                    // JoinEUI, AppSKey and optionally DevAddr.
                    otaaNum = totalLoc;

                    abpNum = 0;
                    totalLoc = 0;
                    // ABP rows for 1.1: FNwkSIntKey at 6, SNwkSIntKey at 28, NwkSEncKey at 50 and
                    // AppSKey at 72, so abpNum is 4.
                    if (PN_FNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_FNWKS.Enabled = true;
                        PN_FNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_SNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_SNWKS.Enabled = true;
                        PN_SNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_NWKSE_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWKSE.Enabled = true;
                        PN_NWKSE_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_APPS_KEY.Visible)
                    {
                        TB_KEY_VALUE_APPS.Enabled = true;
                        PN_APPS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    abpNum = totalLoc;
                }
                // Panel heights grow by 20 per row, against the 22-pixel row pitch. Example:
                // otaaNum 4 gives 4 * 20 + 20 = 100, and abpNum 2 gives 2 * 20 + 15 = 55.
                PN_OTAA.Size = new Size(PN_OTAA.Width, (otaaNum) * 20 + 20);
                PN_ABP.Size = new Size(PN_ABP.Width, (abpNum) * 20 + 15);
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                // Gateway branch. It mirrors the end-device layouts except that DevAddr is forced
                // visible, so the row counts are fixed.
                if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.0."))
                {
                    PN_APP_EUI.Visible = true;
                    PN_NWK_KEY.Visible = false;
                    PN_JOIN_EUI.Visible = false;
                    PN_APP_KEY.Visible = true;
                    PN_FNWKS_KEY.Visible = false;
                    PN_SNWKS_KEY.Visible = false;
                    PN_NWKSE_KEY.Visible = false;
                    PN_NWKS_KEY.Visible = true;
                    PN_APPS_KEY.Visible = true;
                    PN_DEV_EUI.Visible = true;
                    // With DevAddr forced on, the 1.0.x gateway OTAA group always has 4 rows, with
                    // a height of 100.
                    PN_DEV_ADDR.Visible = true;

                    totalLoc = 0;
                    if (PN_APP_KEY.Visible)
                    {
                        TB_KEY_VALUE_APP.Enabled = true;
                        PN_APP_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_DEV_EUI.Visible)
                    {
                        TB_KEY_VALUE_DEV_EUI.Enabled = true;
                        PN_DEV_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_APP_EUI.Visible)
                    {
                        TB_KEY_VALUE_APP_EUI.Enabled = true;
                        PN_APP_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_NWK_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWK.Enabled = true;
                        PN_NWK_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_JOIN_EUI.Visible)
                    {
                        TB_KEY_VALUE_JOIN_EUI.Enabled = true;
                        PN_JOIN_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_DEV_ADDR.Visible)
                    {
                        TB_KEY_VALUE_DEV_ADDR.Enabled = true;
                        PN_DEV_ADDR.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    otaaNum = totalLoc;

                    abpNum = 0;
                    totalLoc = 0;
                    // Gateway ABP order is NwkSKey then AppSKey, the reverse of the end-device
                    // 1.0.x order. FNwkSIntKey and SNwkSIntKey stay hidden, so abpNum is 2.
                    if (PN_NWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWKS.Enabled = true;
                        PN_NWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_FNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_FNWKS.Enabled = true;
                        PN_FNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_SNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_SNWKS.Enabled = true;
                        PN_SNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_APPS_KEY.Visible)
                    {
                        TB_KEY_VALUE_APPS.Enabled = true;
                        PN_APPS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    abpNum = totalLoc;
                }
                else if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.1"))
                {
                    PN_APP_EUI.Visible = false;
                    PN_NWK_KEY.Visible = true;
                    PN_JOIN_EUI.Visible = true;
                    PN_APP_KEY.Visible = true;
                    PN_FNWKS_KEY.Visible = true;
                    PN_SNWKS_KEY.Visible = true;
                    PN_NWKSE_KEY.Visible = true;
                    PN_NWKS_KEY.Visible = false;
                    PN_APPS_KEY.Visible = true;
                    PN_DEV_EUI.Visible = true;
                    // The 1.1 gateway OTAA pass has no AppSKey row, so otaaNum is 5 (NwkKey,
                    // AppKey, DevEUI, JoinEUI, DevAddr), a height of 120.
                    PN_DEV_ADDR.Visible = true;

                    totalLoc = 0;

                    if (PN_NWK_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWK.Enabled = true;
                        PN_NWK_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_APP_KEY.Visible)
                    {
                        TB_KEY_VALUE_APP.Enabled = true;
                        PN_APP_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_DEV_EUI.Visible)
                    {
                        TB_KEY_VALUE_DEV_EUI.Enabled = true;
                        PN_DEV_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_JOIN_EUI.Visible)
                    {
                        TB_KEY_VALUE_JOIN_EUI.Enabled = true;
                        PN_JOIN_EUI.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }

                    if (PN_DEV_ADDR.Visible)
                    {
                        TB_KEY_VALUE_DEV_ADDR.Enabled = true;
                        PN_DEV_ADDR.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    otaaNum = totalLoc;

                    abpNum = 0;
                    totalLoc = 0;
                    if (PN_FNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_FNWKS.Enabled = true;
                        PN_FNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_SNWKS_KEY.Visible)
                    {
                        TB_KEY_VALUE_SNWKS.Enabled = true;
                        PN_SNWKS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_NWKSE_KEY.Visible)
                    {
                        TB_KEY_VALUE_NWKSE.Enabled = true;
                        PN_NWKSE_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    if (PN_APPS_KEY.Visible)
                    {
                        TB_KEY_VALUE_APPS.Enabled = true;
                        PN_APPS_KEY.Location = new Point(0, totalLoc * (20 + 2) + 6);
                        totalLoc = totalLoc + 1;
                    }
                    // The 1.1 gateway ABP group has 4 rows, as for end devices, with a height of 4
                    // * 20 + 15 = 95.
                    abpNum = totalLoc;
                }
                PN_OTAA.Size = new Size(PN_OTAA.Width, otaaNum * 20 + 20);
                PN_ABP.Size = new Size(PN_ABP.Width, abpNum * 20 + 15);
            }
            // Checked independently of the branches above: any mode containing "NON-SIGNAL"
            // disables the US channel-group configuration, and every other mode enables it.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON-SIGNAL"))
            {
                GRB_US_CHGRP_CONFIG.Enabled = false;
            }
            else
            {
                GRB_US_CHGRP_CONFIG.Enabled = true;
            }

            // Both key panels are made visible whatever branch ran. In a mode matching neither END
            // DEVICE nor GATEWAY they keep their earlier rows and sizes.
            PN_OTAA.Visible = true;
            PN_ABP.Visible = true;

            // PN_OTAA goes 3 pixels below the activation-condition panel when that panel is shown.
            // Otherwise it takes that panel's top, filling the gap.
            if (PN_PROT_PARAM_ED_ACT_COND.Visible)
            {
                PN_OTAA.Location = new Point(PN_OTAA.Location.X, PN_PROT_PARAM_ED_ACT_COND.Location.Y + PN_PROT_PARAM_ED_ACT_COND.Size.Height + 3);
            }
            else
            {
                PN_OTAA.Location = new Point(PN_OTAA.Location.X, PN_PROT_PARAM_ED_ACT_COND.Location.Y);
            }

            // ABP sits directly under OTAA, and the enclosing key group is sized to end 3 pixels
            // below ABP, so the three size and location steps must run in this order after the row
            // counts are known.
            PN_ABP.Location = new Point(PN_ABP.Location.X, PN_OTAA.Location.Y + PN_OTAA.Size.Height);
            GR_CONFIG_KEYS.Size = new Size(GR_CONFIG_KEYS.Width, PN_ABP.Location.Y + PN_ABP.Size.Height + 3);
        }

        private void CB_LORAWAN_VER_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The status text names the active tab and the selected version, and it is not changed
            // on other tabs.
            if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                TB_CURRENT_WORK.Text = "PERFORMANCE " + CB_LORAWAN_VER.SelectedItem.ToString();
            }
            else if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
            {
                TB_CURRENT_WORK.Text = "LINK ANALYZER " + CB_LORAWAN_VER.SelectedItem.ToString();
            }
            // Layout is rebuilt before the instrument is told about the version, so the screen
            // reflects the new version even when no instrument is connected.
            setup_params_and_pos();

            if (Module1.gRWC5020_IsConnected == 1) {
                // The version item text is appended directly after "LoRaWAN" with no space. For
                // example, an item "1.1" produces "CONF:PROTOCOL:PROTOCOL_VER LoRaWAN1.1". The
                // call passes 30000 as its second argument.
                query_remote_cmd("CONF:PROTOCOL:PROTOCOL_VER LoRaWAN" + CB_LORAWAN_VER.SelectedItem.ToString(), 30000);
            }

            // The MAC command list, its status bar and the performance info and test item displays
            // are refreshed after the version change, whether or not the remote command was sent.
            refresh_mac_cmd_list();
            set_mac_cmd_config_display_status_bar();
            update_perf_info_window();
            sel_perf_test_item_display();
        }
    }
}
