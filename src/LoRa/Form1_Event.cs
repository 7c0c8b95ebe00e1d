/*
 * Carries user actions on the main form into the shared static state in Module1 and keeps the
 * affected controls in step. Checkbox, numeric and combo box handlers copy values into Module1
 * fields and then call the form's own refresh or recount routines. Several handlers skip their
 * work while flags such as gAtest_flag, gPerfRx2CheckChanging or gOpeningDutInfoFlag are nonzero.
 * A one-second timer and a paint handler read Module1 timing and state counters to update labels
 * and to outline the current manufacturing step. The rest exports the result grid to an RTF file
 * and rebinds the UDP socket used to talk to the instrument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

using Word = Microsoft.Office.Interop.Word;

using System.Xml.Serialization;

using OpenTK.Graphics.OpenGL;
using System.Linq;

namespace LoRa
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Each of the eight RX2 checkbox handlers (DR0 to DR7) follows the same pattern with a
        /// different index. It first refreshes the checkbox status, then calls rx2_perf_dr_click
        /// with 8 plus the DR number. For example, DR0 passes 8 and DR7 passes 15. The click is
        /// skipped while either gPerfRx2CheckChanging or gOpeningDutInfoFlag is nonzero.
        /// </summary>
        private void CK_PERF_RX2_DR0_CheckedChanged(object sender, EventArgs e)
        {
            // The status refresh sits before the flag test, so it still runs when the click itself
            // is suppressed.
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                // The second argument is 1 in all eight RX2 handlers; only the first argument
                // changes, counting up from 8.
                rx2_perf_dr_click(8, 1);
            }
        }

        private void CK_PERF_RX2_DR1_CheckedChanged(object sender, EventArgs e)
        {
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                // DR1 maps to index 9, one above DR0.
                rx2_perf_dr_click(9, 1);
            }
        }

        private void CK_PERF_RX2_DR2_CheckedChanged(object sender, EventArgs e)
        {
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                rx2_perf_dr_click(10, 1);
            }
        }

        private void CK_PERF_RX2_DR3_CheckedChanged(object sender, EventArgs e)
        {
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                rx2_perf_dr_click(11, 1);
            }
        }

        private void CK_PERF_RX2_DR4_CheckedChanged(object sender, EventArgs e)
        {
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                // DR4 maps to index 12, which is 8 + 4.
                rx2_perf_dr_click(12, 1);
            }
        }

        private void CK_PERF_RX2_DR5_CheckedChanged(object sender, EventArgs e)
        {
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                rx2_perf_dr_click(13, 1);
            }
        }

        private void CK_PERF_RX2_DR6_CheckedChanged(object sender, EventArgs e)
        {
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                rx2_perf_dr_click(14, 1);
            }
        }

        private void CK_PERF_RX2_DR7_CheckedChanged(object sender, EventArgs e)
        {
            check_perf_per2_ck_status();
            if ((Module1.gPerfRx2CheckChanging == 0) && (Module1.gOpeningDutInfoFlag == 0))
            {
                // DR7 maps to 15, the top of the 8..15 range used by these handlers.
                rx2_perf_dr_click(15, 1);
            }
        }
        /// <summary>
        /// Shows or hides the non-signal parameter groups and adds or removes the "ANY"
        /// spreading-factor entry, depending on the transceiver choice. Nothing changes unless the
        /// instrument mode text contains "NON-SIGNAL". The SG, SA and MFG substrings are tested in
        /// that order, so the first one found decides the branch.
        /// </summary>
        private void set_nst_trx()
        {

            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON-SIGNAL"))
            {
                // Holds the spreading-factor index from before the item list is edited, so the
                // same choice can be restored afterwards.
                int sel_sf = 0;

                if (CB_NST_TRX.Text.Contains("SG"))
                {
                    // SG shows the protocol and LoRa parameter groups but hides the criteria
                    // group.
                    GR_NST_PROT_PARAM.Visible = true;
                    GR_NST_LORA_PARAMS.Visible = true;
                    GR_NST_CRI.Visible = false;

                    sel_sf = CB_MFG_SF.SelectedIndex;

                    try
                    {
                        // Takes out the "ANY" entry that the SA and MFG branches append. Any error
                        // from the removal is caught and ignored.
                        CB_MFG_SF.Items.Remove("ANY");
                    }
                    catch (Exception ex)
                    {
                    }

                    // Removing the entry can leave the saved index past the end of the list.
                    // Example: six SF items plus ANY at index 6, with ANY selected. After removal
                    // Count is 6, 6 >= 6, so the selection falls back to index 0.
                    if (sel_sf >= CB_MFG_SF.Items.Count)
                    {
                        CB_MFG_SF.SelectedIndex = 0;
                    }
                    else
                    {
                        CB_MFG_SF.SelectedIndex = sel_sf;
                    }

                }
                else if (CB_NST_TRX.Text.Contains("SA"))
                {
                    // SA hides all three parameter groups but still offers "ANY" as a spreading
                    // factor.
                    GR_NST_PROT_PARAM.Visible = false;
                    GR_NST_LORA_PARAMS.Visible = false;
                    GR_NST_CRI.Visible = false;

                    sel_sf = CB_MFG_SF.SelectedIndex;

                    // "ANY" is matched by substring over the whole list, so repeated switches to
                    // SA or MFG append it at most once.
                    int anyfound = 0;
                    for (int i = 0; i < CB_MFG_SF.Items.Count; i++)
                    {
                        if (CB_MFG_SF.Items[i].ToString().Contains("ANY"))
                        {
                            anyfound = 1;
                        }
                    }
                    if (anyfound == 0)
                    {
                        try
                        {
                            CB_MFG_SF.Items.Add("ANY");
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // Adding an item can only grow the list, so a saved index that was valid
                    // before is still valid here and the user's choice is kept.
                    if (sel_sf >= CB_MFG_SF.Items.Count)
                    {
                        CB_MFG_SF.SelectedIndex = 0;
                    }
                    else
                    {
                        CB_MFG_SF.SelectedIndex = sel_sf;
                    }
                }
                else if (CB_NST_TRX.Text.Contains("MFG"))
                {
                    // MFG is the only branch that also shows the criteria group.
                    GR_NST_PROT_PARAM.Visible = true;
                    GR_NST_LORA_PARAMS.Visible = true;
                    GR_NST_CRI.Visible = true;

                    sel_sf = CB_MFG_SF.SelectedIndex;

                    // Same scan-then-append as the SA branch, so the list contents match in both
                    // modes.
                    int anyfound = 0;
                    for (int i = 0; i < CB_MFG_SF.Items.Count; i++)
                    {
                        if (CB_MFG_SF.Items[i].ToString().Contains("ANY"))
                        {
                            anyfound = 1;
                        }
                    }
                    if (anyfound == 0)
                    {
                        try
                        {
                            CB_MFG_SF.Items.Add("ANY");
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    if (sel_sf >= CB_MFG_SF.Items.Count)
                    {
                        CB_MFG_SF.SelectedIndex = 0;
                    }
                    else
                    {
                        CB_MFG_SF.SelectedIndex = sel_sf;
                    }

                }
            }
            // The window is resized even when the mode is not NON-SIGNAL, so layout is refreshed
            // on every call.
            resize_mfg_window();
        }

        private void CB_NST_TRX_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_nst_trx();
        }

        /// <summary>
        /// Writes both estimated-time labels (total and current item), each formatted from a second
        /// count by change_sec2str.
        /// </summary>
        private void UpdateEstTimeInfo()
        {
            LB_ESTI_TIME_TOTAL.Text = Module1.change_sec2str(Module1.gTotalEstTime);
            LB_ESTI_TIME_CURR_ITEM.Text = Module1.change_sec2str(Module1.gCurrItemEstTime);
        }

        /// <summary>
        /// Elapsed-time counterpart of UpdateEstTimeInfo, for the same two labels.
        /// </summary>
        private void UpdateElpsTimeInfo()
        {
            LB_ELAPSED_TIME_TOTAL.Text = Module1.change_sec2str(Module1.gTotalElpsTime);
            LB_ELAPSED_TIME_CURR_ITEM.Text = Module1.change_sec2str(Module1.gCurrItemElpsTime);

        }

        /// <summary>
        /// Groups the labels by scope rather than by kind: here the estimated and elapsed totals
        /// are refreshed together.
        /// </summary>
        private void UpdateTotalTestTimeInfo()
        {
            LB_ESTI_TIME_TOTAL.Text = Module1.change_sec2str(Module1.gTotalEstTime);
            LB_ELAPSED_TIME_TOTAL.Text = Module1.change_sec2str(Module1.gTotalElpsTime);
        }

        /// <summary>
        /// The current-item estimated and elapsed labels, matching UpdateTotalTestTimeInfo for the
        /// item scope.
        /// </summary>
        private void UpdateCurrTestTimeInfo()
        {
            LB_ESTI_TIME_CURR_ITEM.Text = Module1.change_sec2str(Module1.gCurrItemEstTime);
            LB_ELAPSED_TIME_CURR_ITEM.Text = Module1.change_sec2str(Module1.gCurrItemElpsTime);
        }


        /// <summary>
        /// Each tick adds one to every counter whose enable flag equals 1, then redraws only that
        /// counter's label. Any other flag value pauses the counter and keeps its last count. The
        /// total and current-item counters advance independently of each other.
        /// </summary>
        private void timer_sec_Tick(object sender, EventArgs e)
        {
            if (Module1.gTotalTimeEn == 1)
            {
                Module1.gTotalElpsTime++;
                LB_ELAPSED_TIME_TOTAL.Text = Module1.change_sec2str(Module1.gTotalElpsTime);
            }

            if (Module1.gCurrItemTimeEn == 1)
            {
                Module1.gCurrItemElpsTime++;
                LB_ELAPSED_TIME_CURR_ITEM.Text = Module1.change_sec2str(Module1.gCurrItemElpsTime);
            }
        }

        /// <summary>
        /// Exports the result grid to an RTF file. The grid text is first rebuilt into RTB_MFG
        /// through SetText, and then that rich text box is saved. If the dialog is cancelled, or
        /// the grid has no rows, no file is written.
        /// </summary>
        private void BT_SAVE_MFG_DATA_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog_mfg = null;
            int idx, column;

            // Any open popup is closed before the modal save dialog is shown.
            close_my_popup();

            saveFileDialog_mfg = new SaveFileDialog();
            saveFileDialog_mfg.Filter = "Log Files|*.rtf";
            saveFileDialog_mfg.Title = "Save MFG result";
            column = 0;
            idx = 0;
            if (saveFileDialog_mfg.ShowDialog() == DialogResult.OK)
            {
                // Clearing first ensures the saved file holds only this dump and no earlier text.
                RTB_MFG.Clear();
                if (DGRID_MFG.Rows.Count > 0)
                {
                    for (idx = 0; idx < DGRID_MFG.Rows.Count; ++idx)
                    {
                        // Only the first six columns are exported. Each cell is preceded by a tab,
                        // so every line starts with a tab, and each row ends with a newline.
                        for (column = 0; column < 6; column++)
                        {
                            SetText(1025, "\t" + DGRID_MFG.Rows[idx].Cells[column].Value.ToString());
                        }
                        SetText(1025, "\n");
                    }

                    try
                    {
                        // A failed save is reported to the user with the error message.
                        RTB_MFG.SaveFile(saveFileDialog_mfg.FileName, RichTextBoxStreamType.RichText);
                    }
                    catch (Exception ex)
                    {
                        // The exception message is shown in an error box; the grid and rich text
                        // box are left as they are.
                        System.Windows.Forms.MessageBox.Show("Failed to save MFG result: " + ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void BT_CLEAR_MFG_RESULT_Click(object sender, EventArgs e)
        {
            // Nothing is cleared unless the user answers Yes.
            var result = System.Windows.Forms.MessageBox.Show("Would you delete all test result?", "CONFIRM", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (System.Windows.Forms.DialogResult.Yes == result)
            {
                // gMfgSeqNum is reset together with the rows, so the counter and the empty grid
                // agree.
                Module1.gMfgSeqNum = 0;
                DGRID_MFG.Rows.Clear();
            }

        }
        /// <summary>
        /// While manufacturing logging is running, draws a rounded outline over one of three
        /// stacked regions of the flow image, chosen by gCurrMfgState. All coordinates scale a 638
        /// by 508 reference layout to the current size of PN_MFG_FLOW_IMG using integer division.
        /// Example for a 319 by 254 panel: x = 319*44/638 = 22, y = 254*70/508 = 35, width =
        /// 319*234/638 = 117, height = 254*75/508 = 37 (truncated from 37.5).
        /// </summary>
        private void PN_MFG_FLOW_IMG_TRANSP_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = null;
            int init_x, init_y;
            int rw_width, rw_height;

            graph = e.Graphics;


            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            
            // Nothing is drawn while the logging timer is stopped, so the panel shows no highlight
            // then.
            if (timer_mfg_logging.Enabled == true)
            {
                init_x = PN_MFG_FLOW_IMG.Size.Width * 44 / 638;
                init_y = PN_MFG_FLOW_IMG.Size.Height * 70 / 508;
                rw_width = PN_MFG_FLOW_IMG.Size.Width * 234 / 638;
                rw_height = PN_MFG_FLOW_IMG.Size.Height * 75 / 508;

                // The preparation box has the same x and width as the first box and sits 5 pixels
                // below it.
                int prep_x = init_x;
                int prep_y = init_y + rw_height + 5;
                int prep_width = rw_width;
                int prep_height = PN_MFG_FLOW_IMG.Size.Height * 177 / 508;

                // The run box sits another 5 pixels below the preparation box, completing a
                // vertical stack of three.
                int run_x = prep_x;
                int run_y = prep_y + prep_height + 5;
                int run_width = rw_width;
                int run_height = PN_MFG_FLOW_IMG.Size.Height * 110 / 508;
                // States 0 and 1 outline the first box, 2 the preparation box and 3 the run box.
                // States 4, 5 and 6 return to the first box. Any other value draws nothing.
                if (Module1.gCurrMfgState == 0 || Module1.gCurrMfgState == 1)
                {
                    Module1.draw_round_rect(graph, init_x, init_y, rw_width, rw_height, 5);
                }
                else if (Module1.gCurrMfgState == 2)
                {
                    Module1.draw_round_rect(graph, prep_x, prep_y, prep_width, prep_height, 5);
                }
                else if (Module1.gCurrMfgState == 3)
                {
                    Module1.draw_round_rect(graph, run_x, run_y, run_width, run_height, 5);
                }
                else if (Module1.gCurrMfgState == 5 ||
                         Module1.gCurrMfgState == 4 ||
                         Module1.gCurrMfgState == 6)
                {
                    Module1.draw_round_rect(graph, init_x, init_y, rw_width, rw_height, 5);
                }
            }
        }

        /// <summary>
        /// Allows two text characters per unit of the payload size, e.g. a size of 16 gives a
        /// MaxLength of 32. Lowering MaxLength does not cut text that is already in the box; it
        /// only limits further typing.
        /// </summary>
        private void NUM_MFG_PL_SIZE_ValueChanged(object sender, EventArgs e)
        {
            int mul = 2;
            TB_MFG_PAYLOAD.MaxLength = (int)(this.NUM_MFG_PL_SIZE.Value * mul);
            // The position label is refreshed so it reflects the new limit straight away.
            Module1.disp_pos_ato_TEXT(TB_MFG_PAYLOAD, LB_MFG_PL_POS);
        }

        /// <summary>
        /// KeyUp is used rather than KeyDown so the caret has already moved when the position is
        /// read.
        /// </summary>
        private void TB_MFG_PAYLOAD_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_MFG_PAYLOAD, LB_MFG_PL_POS);
        }

        /// <summary>
        /// A mouse click can move the caret without any key event, so the position label is
        /// refreshed here too.
        /// </summary>
        private void TB_MFG_PAYLOAD_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_MFG_PAYLOAD, LB_MFG_PL_POS);
        }

        private void TB_MFG_PAYLOAD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The filter receives the event arguments, which lets it act on the key before the
            // character reaches the text box.
            Module1.check_only_hex(e);
        }

        private void TB_MFG_PAYLOAD_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter passes the payload box to add_zero_in_TB; other keys are left alone.
            if (e.KeyCode == Keys.Return)
            {

                Module1.add_zero_in_TB(TB_MFG_PAYLOAD);
            }
        }

        private void TB_NST_FSK_SWORD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same Enter handling as the payload box, applied to the FSK sync word box.
                Module1.add_zero_in_TB(TB_NST_FSK_SWORD);
            }
        }

        private void TB_NST_FSK_SWORD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the payload box.
            Module1.check_only_hex(e);
        }

        /// <summary>
        /// All three colour radio buttons run the same five recolouring calls unless gAtest_flag is
        /// nonzero. CheckedChanged fires for both the button being cleared and the button being
        /// set, so one switch runs this sequence twice.
        /// </summary>
        private void RB_BLUE_CheckedChanged(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                setup_color_titlebar();
                set_main_button_color();
                set_util_sel_sub_color();
                set_cert_sel_sub_color();
                set_perf_sel_sub_color();
            }
        }

        private void RB_GRAY_CheckedChanged(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                setup_color_titlebar();
                set_main_button_color();
                set_util_sel_sub_color();
                set_cert_sel_sub_color();
                set_perf_sel_sub_color();
            }
        }

        private void RB_GREEN_CheckedChanged(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                setup_color_titlebar();
                set_main_button_color();
                set_util_sel_sub_color();
                set_cert_sel_sub_color();
                set_perf_sel_sub_color();
            }
        }

        /// <summary>
        /// The decimal value is cast to int, dropping any fraction. The EU selected-test count is
        /// then recounted. The US, AS and KR handlers below follow the same pattern for their own
        /// region.
        /// </summary>
        private void NUM_EU_PARAM_RX_PACKET_NUM_ValueChanged(object sender, EventArgs e)
        {
            Module1.EU_CERTI_RX12_PACKET_NUM = (int) this.NUM_EU_PARAM_RX_PACKET_NUM.Value;
            countup_eu_sel_num_certi_test();
        }

        private void NUM_US_CERTI_PARAM_RX_PACKET_NUM_ValueChanged(object sender, EventArgs e)
        {
            Module1.US_CERTI_RX12_PACKET_NUM = (int)this.NUM_US_CERTI_PARAM_RX_PACKET_NUM.Value;
            countup_us_sel_num_certi_test();
        }

        private void NUM_AS_PARAM_RX_PACKET_NUM_ValueChanged(object sender, EventArgs e)
        {
            Module1.AS_CERTI_RX12_PACKET_NUM = (int)this.NUM_AS_PARAM_RX_PACKET_NUM.Value;
            countup_as_sel_num_certi_test();
        }

        private void NUM_KR_PARAM_RX_PACKET_NUM_ValueChanged(object sender, EventArgs e)
        {
            Module1.KR_CERTI_RX12_PACKET_NUM = (int)this.NUM_KR_PARAM_RX_PACKET_NUM.Value;
            countup_kr_sel_num_certi_test();
        }




        /// <summary>
        /// Raises each of the eight DR sensitivity criteria by one unless that control is already
        /// at its Maximum. Each control is checked on its own, so those already at the top stay put
        /// while the others still move.
        /// </summary>
        private void BT_INC_PER_CRI_POW_Click(object sender, EventArgs e)
        {
            if (NUM_PERF_SENS_POW_CRITERIA_DR0.Value < NUM_PERF_SENS_POW_CRITERIA_DR0.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR0.Value = NUM_PERF_SENS_POW_CRITERIA_DR0.Value + 1;
            }

            if (NUM_PERF_SENS_POW_CRITERIA_DR1.Value < NUM_PERF_SENS_POW_CRITERIA_DR1.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR1.Value = NUM_PERF_SENS_POW_CRITERIA_DR1.Value + 1;
            }

            if (NUM_PERF_SENS_POW_CRITERIA_DR2.Value < NUM_PERF_SENS_POW_CRITERIA_DR2.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR2.Value = NUM_PERF_SENS_POW_CRITERIA_DR2.Value + 1;
            }

            if (NUM_PERF_SENS_POW_CRITERIA_DR3.Value < NUM_PERF_SENS_POW_CRITERIA_DR3.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR3.Value = NUM_PERF_SENS_POW_CRITERIA_DR3.Value + 1;
            }

            if (NUM_PERF_SENS_POW_CRITERIA_DR4.Value < NUM_PERF_SENS_POW_CRITERIA_DR4.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR4.Value = NUM_PERF_SENS_POW_CRITERIA_DR4.Value + 1;
            }

            if (NUM_PERF_SENS_POW_CRITERIA_DR5.Value < NUM_PERF_SENS_POW_CRITERIA_DR5.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR5.Value = NUM_PERF_SENS_POW_CRITERIA_DR5.Value + 1;
            }

            if (NUM_PERF_SENS_POW_CRITERIA_DR6.Value < NUM_PERF_SENS_POW_CRITERIA_DR6.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR6.Value = NUM_PERF_SENS_POW_CRITERIA_DR6.Value + 1;
            }

            if (NUM_PERF_SENS_POW_CRITERIA_DR7.Value < NUM_PERF_SENS_POW_CRITERIA_DR7.Maximum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR7.Value = NUM_PERF_SENS_POW_CRITERIA_DR7.Value + 1;
            }
        }

        /// <summary>
        /// Mirror of the increase handler: each DR criterion drops by one unless it is already at
        /// its Minimum.
        /// </summary>
        private void BT_DEC_PER_CRI_POW_Click(object sender, EventArgs e)
        {
            if (NUM_PERF_SENS_POW_CRITERIA_DR0.Value > NUM_PERF_SENS_POW_CRITERIA_DR0.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR0.Value = NUM_PERF_SENS_POW_CRITERIA_DR0.Value - 1;
            }
            if (NUM_PERF_SENS_POW_CRITERIA_DR1.Value > NUM_PERF_SENS_POW_CRITERIA_DR1.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR1.Value = NUM_PERF_SENS_POW_CRITERIA_DR1.Value - 1;
            }
            if (NUM_PERF_SENS_POW_CRITERIA_DR2.Value > NUM_PERF_SENS_POW_CRITERIA_DR2.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR2.Value = NUM_PERF_SENS_POW_CRITERIA_DR2.Value - 1;
            }
            if (NUM_PERF_SENS_POW_CRITERIA_DR3.Value > NUM_PERF_SENS_POW_CRITERIA_DR3.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR3.Value = NUM_PERF_SENS_POW_CRITERIA_DR3.Value - 1;
            }
            if (NUM_PERF_SENS_POW_CRITERIA_DR4.Value > NUM_PERF_SENS_POW_CRITERIA_DR4.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR4.Value = NUM_PERF_SENS_POW_CRITERIA_DR4.Value - 1;
            }
            if (NUM_PERF_SENS_POW_CRITERIA_DR5.Value > NUM_PERF_SENS_POW_CRITERIA_DR5.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR5.Value = NUM_PERF_SENS_POW_CRITERIA_DR5.Value - 1;
            }
            if (NUM_PERF_SENS_POW_CRITERIA_DR6.Value > NUM_PERF_SENS_POW_CRITERIA_DR6.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR6.Value = NUM_PERF_SENS_POW_CRITERIA_DR6.Value - 1;
            }
            if (NUM_PERF_SENS_POW_CRITERIA_DR7.Value > NUM_PERF_SENS_POW_CRITERIA_DR7.Minimum)
            {
                NUM_PERF_SENS_POW_CRITERIA_DR7.Value = NUM_PERF_SENS_POW_CRITERIA_DR7.Value - 1;
            }

        }

        /// <summary>
        /// Stores the performance parameters only while gAtest_flag is 0. The target PER handler
        /// below uses the same guard.
        /// </summary>
        private void NUM_PERF_SENS_POW_REPEAT_NUMBER_ValueChanged(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                save_prv_perf_params();
            }
        }

        private void NUM_PERF_SENS_TARGET_PER_ValueChanged(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                save_prv_perf_params();
            }
        }

        /// <summary>
        /// Copies the channel-mask controls into the Module1 mask fields for the selected region,
        /// but only in GATEWAY mode. US and AU take masks 0 to 4. CN also takes mask 5, for six in
        /// total. Any other region stores nothing. The region is matched by substring in the order
        /// US, AU, CN.
        /// </summary>
        private void conf_ul_ch_mask()
        {
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                if (CB_LORA_REGION.SelectedItem.ToString().Contains("US"))
                {
                    // The decimal control values are narrowed to ushort.
                    Module1.gChMask_US_0 = (ushort)NUM_RF_CH_MASK_0.Value;
                    Module1.gChMask_US_1 = (ushort)NUM_RF_CH_MASK_1.Value;
                    Module1.gChMask_US_2 = (ushort)NUM_RF_CH_MASK_2.Value;
                    Module1.gChMask_US_3 = (ushort)NUM_RF_CH_MASK_3.Value;
                    Module1.gChMask_US_4 = (ushort)NUM_RF_CH_MASK_4.Value;
                }

                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
                {
                    Module1.gChMask_AU_0 = (ushort)NUM_RF_CH_MASK_0.Value;
                    Module1.gChMask_AU_1 = (ushort)NUM_RF_CH_MASK_1.Value;
                    Module1.gChMask_AU_2 = (ushort)NUM_RF_CH_MASK_2.Value;
                    Module1.gChMask_AU_3 = (ushort)NUM_RF_CH_MASK_3.Value;
                    Module1.gChMask_AU_4 = (ushort)NUM_RF_CH_MASK_4.Value;
                }

                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                {
                    Module1.gChMask_CN_0 = (ushort)NUM_RF_CH_MASK_0.Value;
                    Module1.gChMask_CN_1 = (ushort)NUM_RF_CH_MASK_1.Value;
                    Module1.gChMask_CN_2 = (ushort)NUM_RF_CH_MASK_2.Value;
                    Module1.gChMask_CN_3 = (ushort)NUM_RF_CH_MASK_3.Value;
                    Module1.gChMask_CN_4 = (ushort)NUM_RF_CH_MASK_4.Value;
                    Module1.gChMask_CN_5 = (ushort)NUM_RF_CH_MASK_5.Value;

                }
            }
        }

        /// <summary>
        /// Every mask control shares this path, so a change to any one of them rewrites all masks
        /// for the current region from the controls.
        /// </summary>
        private void NUM_CH_MASK_0_ValueChanged(object sender, EventArgs e)
        {
            conf_ul_ch_mask();
        }

        private void NUM_CH_MASK_1_ValueChanged(object sender, EventArgs e)
        {
            conf_ul_ch_mask();
        }

        private void NUM_CH_MASK_2_ValueChanged(object sender, EventArgs e)
        {
            conf_ul_ch_mask();
        }

        private void NUM_CH_MASK_3_ValueChanged(object sender, EventArgs e)
        {
            conf_ul_ch_mask();
        }

        private void NUM_CH_MASK_4_ValueChanged(object sender, EventArgs e)
        {
            conf_ul_ch_mask();
        }

        private void NUM_RF_CH_MASK_5_ValueChanged(object sender, EventArgs e)
        {
            conf_ul_ch_mask();
        }

        /// <summary>
        /// The IN region values are stored directly; unlike the EU, US, AS and KR packet handlers,
        /// no recount routine is called.
        /// </summary>
        private void NUM_IN_PARAM_RX_TARGET_PER_ValueChanged(object sender, EventArgs e)
        {
            Module1.IN_CERTI_RX12_TARGET_PER = (int)this.NUM_IN_PARAM_RX_TARGET_PER.Value;
        }

        private void NUM_IN_PARAM_RX_TARGET_POW_ValueChanged(object sender, EventArgs e)
        {
            Module1.IN_CERTI_RX12_TARGET_POW = (int)this.NUM_IN_PARAM_RX_TARGET_POW.Value;
        }

        private void NUM_IN_PARAM_RX_PACKET_NUM_ValueChanged(object sender, EventArgs e)
        {
            Module1.IN_CERTI_RX12_PACKET_NUM = (int)this.NUM_IN_PARAM_RX_PACKET_NUM.Value;
        }

        /// <summary>
        /// Binds a UDP datagram socket on all local interfaces at PcPortNumber. It returns 0 on
        /// success; 1, 2 or 3 for an ArgumentNullException, a SocketException or any other
        /// exception during Bind. The socket is created before the try, so a failed bind still
        /// leaves the new socket in mySocket.
        /// </summary>
        private int init_mySocket()
        {
            int ret_val = 0;

            localAddress = IPAddress.Any;
            LocalIpEndPoint = new IPEndPoint(localAddress, (int)Module1.PcPortNumber);
            mySocket = new Socket(localAddress.AddressFamily, SocketType.Dgram, ProtocolType.Udp);

            try
            {
                mySocket.Bind(LocalIpEndPoint);
            }
            catch (ArgumentNullException ae)
            {
                ret_val = 1;
            }
            catch (SocketException se)
            {
                ret_val = 2;
            }
            catch (Exception ex)
            {
                ret_val = 3;
            }
            // The form title is updated whether or not the bind succeeded.
            set_form_title_text();
            return ret_val;
        }

        /// <summary>
        /// Rebinds the UDP socket by closing the current one and creating a new one through
        /// init_mySocket, returning that method's result code.
        /// </summary>
        private int system_open_dotnet_winsock()
        {
            int result = 0;

            try
            {
                // Errors from closing, such as when no socket exists yet, are caught so the reopen
                // still happens.
                mySocket.Close();
            }
            catch (Exception e)
            {
            }

            try
            {
                result = init_mySocket();
            }
            catch (Exception e)
            {
            }

            return result;
        }
        private void clear_begin_end_time_label()
        {
            LB_BEGIN_TIME.Text = "";
            LB_FINISH_TIME.Text = "";
        }

        /// <summary>
        /// The port label is left empty while the port combo box is enabled and shows its text
        /// otherwise. The configuration panel is then hidden in both cases.
        /// </summary>
        private void BT_SETUP_CHMB_CMD_LIST_Click(object sender, EventArgs e)
        {
            string port_name;

            if (CB_CHAMBER_RS232_COMP.Enabled == true)
            {
                port_name = "";
            }
            else
            {
                port_name = CB_CHAMBER_RS232_COMP.Text;
            }
            LB_CHMB_CTRL_PORT_INFO.Text = port_name;
            PN_CHAMBER_PORT_CFG.Visible = false;
        }

        /// <summary>
        /// CERTI_CW mode shows the CW parameters and the 16 power-target fields and hides the SF
        /// panel; every other mode does the reverse. After that, the range check, mask positioning
        /// and info refresh run in that order.
        /// </summary>
        private void CB_PERF_TXPOW_MODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.SelectedItem.ToString().Contains("CERTI_CW"))
            {
                PN_PERF_TXPOW_SF.Visible = false;
                PN_PERF_CW_PARAM.Visible = true;
                visible_en_pow_target();
            }
            else
            {
                PN_PERF_TXPOW_SF.Visible = true;
                PN_PERF_CW_PARAM.Visible = false;
                visible_dis_pow_target();
            }
            check_pow_target_range_valid_ato_mode();
            set_target_ch_mask_pos();
            update_perf_info_window();
        }

        private void visible_en_pow_target()
        {
            // All sixteen target fields, 0 to 15, are shown together; visible_dis_pow_target hides
            // the same sixteen.
            NUM_PERF_POW_TARGET_0.Visible = true;
            NUM_PERF_POW_TARGET_1.Visible = true;
            NUM_PERF_POW_TARGET_2.Visible = true;
            NUM_PERF_POW_TARGET_3.Visible = true;
            NUM_PERF_POW_TARGET_4.Visible = true;
            NUM_PERF_POW_TARGET_5.Visible = true;
            NUM_PERF_POW_TARGET_6.Visible = true;
            NUM_PERF_POW_TARGET_7.Visible = true;
            NUM_PERF_POW_TARGET_8.Visible = true;
            NUM_PERF_POW_TARGET_9.Visible = true;
            NUM_PERF_POW_TARGET_10.Visible = true;
            NUM_PERF_POW_TARGET_11.Visible = true;
            NUM_PERF_POW_TARGET_12.Visible = true;
            NUM_PERF_POW_TARGET_13.Visible = true;
            NUM_PERF_POW_TARGET_14.Visible = true;
            NUM_PERF_POW_TARGET_15.Visible = true;
        }

        private void visible_dis_pow_target()
        {
            NUM_PERF_POW_TARGET_0.Visible = false;
            NUM_PERF_POW_TARGET_1.Visible = false;
            NUM_PERF_POW_TARGET_2.Visible = false;
            NUM_PERF_POW_TARGET_3.Visible = false;
            NUM_PERF_POW_TARGET_4.Visible = false;
            NUM_PERF_POW_TARGET_5.Visible = false;
            NUM_PERF_POW_TARGET_6.Visible = false;
            NUM_PERF_POW_TARGET_7.Visible = false;
            NUM_PERF_POW_TARGET_8.Visible = false;
            NUM_PERF_POW_TARGET_9.Visible = false;
            NUM_PERF_POW_TARGET_10.Visible = false;
            NUM_PERF_POW_TARGET_11.Visible = false;
            NUM_PERF_POW_TARGET_12.Visible = false;
            NUM_PERF_POW_TARGET_13.Visible = false;
            NUM_PERF_POW_TARGET_14.Visible = false;
            NUM_PERF_POW_TARGET_15.Visible = false;
        }

        /// <summary>
        /// Each power-target handler checks its value against the matching min and max criterion
        /// controls with the same index. The check runs only in CERTI_CW mode and while gAtest_flag
        /// is 0.
        /// </summary>
        private void NUM_PERF_POW_TARGET_0_ValueChanged(object sender, EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") && Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_0, NUM_PERF_SENS_POW_CRI_POW_MIN_0, NUM_PERF_SENS_POW_CRI_POW_MAX_0);
            }
        }

        private void NUM_PERF_POW_TARGET_1_ValueChanged(object sender, EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") && Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_1, NUM_PERF_SENS_POW_CRI_POW_MIN_1, NUM_PERF_SENS_POW_CRI_POW_MAX_1);
            }
        }

        private void NUM_PERF_POW_TARGET_2_ValueChanged(object sender, EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") && Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_2, NUM_PERF_SENS_POW_CRI_POW_MIN_2, NUM_PERF_SENS_POW_CRI_POW_MAX_2);
            }
        }

    }

}
