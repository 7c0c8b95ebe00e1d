/*
 * Handles a batch of Form1 UI events for LoRa performance and certification testing. The EU, AS,
 * KR, IN and US certification reset buttons ask for confirmation, copy stored backup values over
 * the live parameter globals, and then call that region's setup routine with the selected title
 * index. Sixteen transmit-power title labels each pass through perf_setup_txpow_params, which
 * switches the report selection to 2 and picks the performance item index from the device-mode
 * combo. The channel-group, operator and CLAA/ICA mode combos store their selections in per-region
 * and per-mode globals, so a later recall can restore them. Several handlers do nothing while
 * gAtest_flag or gDisp_thread_flag is nonzero.
 */
using System;
using System.Windows.Forms;

namespace LoRa
{
    using static Module1;

    public partial class Form1 : Form
    {
            /// <summary>
            /// Restores the RX1/RX2 target power, target PER and packet count for EU certification,
            /// but only for the three title indices listed. With any other item selected, the
            /// button does nothing and shows no prompt.
            /// </summary>
            private void BT_RESET_EU_CERTI_PARAMS_Click(object sender, EventArgs e)
            {
                if (gEuCerti_Title_idx == EU_CERTI_IDX_7_7_5
                    || gEuCerti_Title_idx == EU_CERTI_IDX_9_5 || gEuCerti_Title_idx == EU_CERTI_IDX_9_6)
                {
                    // The prompt text comes from the child of the tree's first root node at
                    // gEuCerti_Title_idx. The title index must therefore also be a valid child
                    // position there, or Nodes[...] throws ArgumentOutOfRangeException.
                    DialogResult Ret = MessageBox.Show("Are you sure to reset all parameters of\n[" + TREE_CERTI_EU_TC.Nodes[0].Nodes[gEuCerti_Title_idx].Text + "]" +
                                "\nas a default?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == Ret)
                    {
                        // The values are restored before setup_eu_certi_test_params is called, so
                        // that call runs after the backups are in place. Answering No leaves all
                        // three values untouched.
                        EU_CERTI_RX12_TARGET_POW = EU_CERTI_RX12_TARGET_POW_BACKUP;
                        EU_CERTI_RX12_TARGET_PER = EU_CERTI_RX12_TARGET_PER_BACKUP;
                        EU_CERTI_RX12_PACKET_NUM = EU_CERTI_RX12_PACKET_NUM_BACKUP;
                        setup_eu_certi_test_params(gEuCerti_Title_idx);
                    }
                }
            }

            /// <summary>
            /// AS counterpart of the EU reset: the same confirm-then-restore order, limited to
            /// items 11_04, 13_06 and 13_07.
            /// </summary>
            private void BT_RESET_AS_CERTI_PARAMS_Click(object sender, EventArgs e)
            {
                if (gAsCerti_Title_idx == AS_CERTI_IDX_11_04 || gAsCerti_Title_idx == AS_CERTI_IDX_13_06
                    || gAsCerti_Title_idx == AS_CERTI_IDX_13_07)
                {
                    DialogResult Ret = MessageBox.Show("Are you sure to reset all parameters of\n[" + TREE_CERTI_AS_TC.Nodes[0].Nodes[gAsCerti_Title_idx].Text + "]" +
                                "\nas a default?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == Ret)
                    {
                        // Restore comes before setup_as_certi_test_params, as in the EU handler.
                        AS_CERTI_RX12_TARGET_POW = AS_CERTI_RX12_TARGET_POW_BACKUP;
                        AS_CERTI_RX12_TARGET_PER = AS_CERTI_RX12_TARGET_PER_BACKUP;
                        AS_CERTI_RX12_PACKET_NUM = AS_CERTI_RX12_PACKET_NUM_BACKUP;
                        setup_as_certi_test_params(gAsCerti_Title_idx);
                    }
                }
            }

            /// <summary>
            /// KR counterpart, limited to items 7_6, 10_2 and 10_3. Any other item makes the click
            /// a no-op.
            /// </summary>
            private void BT_RESET_KR_CERTI_PARAMS_Click(object sender, EventArgs e)
            {
                if (gKrCerti_Title_idx == KR_CERTI_IDX_7_6
                    || gKrCerti_Title_idx == KR_CERTI_IDX_10_2 || gKrCerti_Title_idx == KR_CERTI_IDX_10_3)
                {
                    DialogResult Ret = MessageBox.Show("Are you sure to reset all parameters of\n[" + TREE_CERTI_KR_TC.Nodes[0].Nodes[gKrCerti_Title_idx].Text + "]" +
                                "\nas a default?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == Ret)
                    {
                        KR_CERTI_RX12_TARGET_POW = KR_CERTI_RX12_TARGET_POW_BACKUP;
                        KR_CERTI_RX12_TARGET_PER = KR_CERTI_RX12_TARGET_PER_BACKUP;
                        KR_CERTI_RX12_PACKET_NUM = KR_CERTI_RX12_PACKET_NUM_BACKUP;
                        // Called only after a Yes answer, so a declined prompt changes neither the
                        // values nor the setup.
                        setup_kr_certi_test_params(gKrCerti_Title_idx);
                    }
                }
            }

            /// <summary>
            /// IN counterpart, limited to items 6_3, 8_2 and 8_3, with the same restore order and
            /// prompt text taken from TREE_CERTI_IN_TC.
            /// </summary>
            private void BT_RESET_IN_CERTI_PARAMS_Click(object sender, EventArgs e)
            {
                if (gInCerti_Title_idx == IN_CERTI_IDX_6_3 || gInCerti_Title_idx == IN_CERTI_IDX_8_2
                    || gInCerti_Title_idx == IN_CERTI_IDX_8_3)
                {
                    DialogResult Ret = MessageBox.Show("Are you sure to reset all parameters of\n[" + TREE_CERTI_IN_TC.Nodes[0].Nodes[gInCerti_Title_idx].Text + "]" +
                                "\nas a default?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == Ret)
                    {
                        IN_CERTI_RX12_TARGET_POW = IN_CERTI_RX12_TARGET_POW_BACKUP;
                        IN_CERTI_RX12_TARGET_PER = IN_CERTI_RX12_TARGET_PER_BACKUP;
                        IN_CERTI_RX12_PACKET_NUM = IN_CERTI_RX12_PACKET_NUM_BACKUP;
                        setup_in_certi_test_params(gInCerti_Title_idx);
                    }
                }
            }

            /// <summary>
            /// Switches the performance view to the transmit-power report and loads one item into
            /// it. The chained assignment puts 2 into the combo's SelectedIndex and then into
            /// gPerfTestReportSel, so the combo and the global agree. Setting SelectedIndex can
            /// raise the combo's SelectedIndexChanged event before perf_sel_test_graph runs.
            /// </summary>
            private void perf_setup_txpow_params(int test_item)
            {
                gPerfTestReportSel = CB_PERF_POW_PER_REPORT_MODE.SelectedIndex = 2;
                perf_sel_test_graph(gPerfTestReportSel);

                // In END DEVICE mode the caller's item is used (16 to 31 from the title labels).
                // In GATEWAY mode the item is forced to PERF_PER_IDX.P1_0. If the mode text
                // contains neither, gPerfPerTestItemIdx keeps its previous value. SelectedItem
                // must be non-null, or ToString throws.
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
                {
                    gPerfPerTestItemIdx = test_item;
                }
                else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
                {
                    gPerfPerTestItemIdx = (int)PERF_PER_IDX.P1_0;
                }

                // The chart is shown first. Then the parameters for the chosen index are reloaded
                // and its single stored result is written out. Each step is keyed on
                // gPerfPerTestItemIdx, not test_item, so the gateway override applies to all of
                // them.
                show_perf_pow_chart();
                perf_renew_test_params(gPerfPerTestItemIdx);
                perf_show_per_tested_single_result_to_rtb(gPerfPerTestItemIdx);

                // Fixed positions put the power-parameter panel at x 4 and the PER-parameter panel
                // at x 285, both on row y 3.
                System.Drawing.Point TPOW = new System.Drawing.Point(4, 3);
                PN_PERF_POWER_TEST_PARAM.Location = TPOW;

                System.Drawing.Point PER = new System.Drawing.Point(285, 3);
                PN_PERF_PER_PARAM.Location = PER;
            }

            /// <summary>
            /// First of sixteen label handlers that share one body and differ only in the item
            /// passed on. Label N selects item N + 16, so IDX_0 gives 16 and IDX_15 gives 31.
            /// </summary>
            private void LB_PER_TX_POW_IDX_0_TITLE_Click(object sender, EventArgs e)
            {
                // The handler stops while the project name is ".\\" or "NONE" or the DUT name is
                // "NONE", so no item is selected in those states.
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                // A nonzero display-thread flag also blocks the switch, as does a nonzero
                // gAtest_flag below.
                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    // Parameters are saved only when arriving from another report mode. When the
                    // selection is already 2 (one transmit-power label clicked after another), the
                    // save is skipped.
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(16);
                }
            }

            /// <summary>
            /// Label 1 selects item 17 through the same guards and save rule as label 0.
            /// </summary>
            private void LB_PER_TX_POW_IDX_1_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(17);
                }
            }

            /// <summary>
            /// Label 2 selects item 18.
            /// </summary>
            private void LB_PER_TX_POW_IDX_2_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(18);
                }
            }

            /// <summary>
            /// Label 3 selects item 19.
            /// </summary>
            private void LB_PER_TX_POW_IDX_3_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(19);
                }
            }

            /// <summary>
            /// Label 4 selects item 20.
            /// </summary>
            private void LB_PER_TX_POW_IDX_4_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(20);
                }
            }

            /// <summary>
            /// Label 5 selects item 21.
            /// </summary>
            private void LB_PER_TX_POW_IDX_5_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(21);
                }
            }

            /// <summary>
            /// Label 6 selects item 22.
            /// </summary>
            private void LB_PER_TX_POW_IDX_6_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(22);
                }
            }

            /// <summary>
            /// Label 7 selects item 23.
            /// </summary>
            private void LB_PER_TX_POW_IDX_7_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(23);
                }
            }

            /// <summary>
            /// Label 8 selects item 24.
            /// </summary>
            private void LB_PER_TX_POW_IDX_8_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(24);
                }
            }

            /// <summary>
            /// Label 9 selects item 25.
            /// </summary>
            private void LB_PER_TX_POW_IDX_9_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(25);
                }
            }

            /// <summary>
            /// Label 10 selects item 26.
            /// </summary>
            private void LB_PER_TX_POW_IDX_10_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(26);
                }
            }

            /// <summary>
            /// Label 11 selects item 27.
            /// </summary>
            private void LB_PER_TX_POW_IDX_11_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(27);
                }
            }

            /// <summary>
            /// Label 12 selects item 28.
            /// </summary>
            private void LB_PER_TX_POW_IDX_12_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(28);
                }
            }

            /// <summary>
            /// Label 13 selects item 29.
            /// </summary>
            private void LB_PER_TX_POW_IDX_13_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(29);
                }
            }

            /// <summary>
            /// Label 14 selects item 30.
            /// </summary>
            private void LB_PER_TX_POW_IDX_14_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(30);
                }
            }

            /// <summary>
            /// Label 15 selects item 31, the last index in the 16 to 31 range.
            /// </summary>
            private void LB_PER_TX_POW_IDX_15_TITLE_Click(object sender, EventArgs e)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE")
                    || PrjData.DutName.Equals("NONE"))
                {
                    return;
                }

                if (gDisp_thread_flag != 0)
                {
                    return;
                }

                if (0 == gAtest_flag)
                {
                    if (2 != gPerfTestReportSel)
                        save_prv_perf_params();
                    perf_setup_txpow_params(31);
                }
            }

            /// <summary>
            /// Covers six US items rather than the three handled in other regions, and restores a
            /// different backup set for each.
            /// </summary>
            private void BT_RESET_US_CERTI_PARAMS_Click(object sender, EventArgs e)
            {
                if (gUsCerti_Title_idx == US_CERTI_IDX_2_2 || gUsCerti_Title_idx == US_CERTI_IDX_2_3
                    || gUsCerti_Title_idx == US_CERTI_IDX_7_2
                    || gUsCerti_Title_idx == US_CERTI_IDX_8_2
                    || gUsCerti_Title_idx == US_CERTI_IDX_10_2 || gUsCerti_Title_idx == US_CERTI_IDX_10_3)
                {
                    DialogResult Ret = MessageBox.Show("Are you sure to reset all parameters of\n["
                            + TREE_CERTI_US_TC.Nodes[0].Nodes[gUsCerti_Title_idx].Text + "]" + "\nas a default?", "Confirm",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (DialogResult.Yes == Ret)
                    {
                        // Items 2_2 and 8_2 each restore a single receive delay. Items 2_3, 10_2
                        // and 10_3 restore target power, PER and packet count. Item 7_2 restores
                        // the RX1 data-rate offset, the RX2 data rate and the RX2 frequency index.
                        if (gUsCerti_Title_idx == US_CERTI_IDX_2_2)
                        {
                            US_CERTI_02_04_RCV_DELAY = US_CERTI_02_04_RCV_DELAY_BACKUP;
                        }
                        else if (gUsCerti_Title_idx == US_CERTI_IDX_2_3
                            || gUsCerti_Title_idx == US_CERTI_IDX_10_2 || gUsCerti_Title_idx == US_CERTI_IDX_10_3)
                        {
                            US_CERTI_RX12_TARGET_POW = US_CERTI_RX12_TARGET_POW_BACKUP;
                            US_CERTI_RX12_TARGET_PER = US_CERTI_RX12_TARGET_PER_BACKUP;
                            US_CERTI_RX12_PACKET_NUM = US_CERTI_RX12_PACKET_NUM_BACKUP;
                        }
                        else if (gUsCerti_Title_idx == US_CERTI_IDX_7_2)
                        {
                            US_CERTI_07_01_RX1_DR_OFS = US_CERTI_07_01_RX1_DR_OFS_BACKUP;
                            US_CERTI_07_01_RX2_DR = US_CERTI_07_01_RX2_DR_BACKUP;
                            US_CERTI_07_01_RX2_FRQ_IDX = US_CERTI_07_01_RX2_FRQ_IDX_BACKUP;
                        }
                        else if (gUsCerti_Title_idx == US_CERTI_IDX_8_2)
                        {
                            US_CERTI_08_01_RCV_DELAY = US_CERTI_08_01_RCV_DELAY_BACKUP;
                        }
                        // Runs for every confirmed item, after whichever branch restored its
                        // values.
                        setup_us_certi_test_params(gUsCerti_Title_idx);
                    }
                }
            }

            /// <summary>
            /// Redraws the PER graph and text whenever the checkbox toggles. The new checked state
            /// is not read here.
            /// </summary>
            private void CK_RESULT_ON_ITEM_WIN_CheckedChanged(object sender, EventArgs e)
            {
                perf_renew_per_tested_graph_and_text();
            }

            /// <summary>
            /// Brings up the DUT command panel, but only when no test is running. Six panels are
            /// hidden first. The test-config panel is then shown again unless the certification tab
            /// is selected.
            /// </summary>
            private void BT_PERF_LOAD_DUT_CMD_Click(object sender, EventArgs e)
            {
                if (gAtest_flag == 0)
                {
                    PN_CONFIG.Visible = false;
                    PN_CREATING_DUT.Visible = false;
                    PN_REPORT_LIST_BOX.Visible = false;
                    PN_DUT_PORT_CFG.Visible = false;
                    PN_RWC5020A_CONTROL.Visible = false;
                    PN_PERF_TEST_CONFIG.Visible = false;

                    // On the certification tab, the command-DB load and close buttons are hidden
                    // as well, and the config panel stays hidden.
                    if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
                    {
                        BT_CLOSE_CMD_DB.Visible = false;
                        BT_LOAD_CMD_DB.Visible = false;
                    }
                    else
                    {
                        PN_PERF_TEST_CONFIG.Visible = true;
                    }

                    // The command panel goes to x 450 when the config panel is showing and to x
                    // 380 otherwise, both at y 233. Visible reads back false while any parent is
                    // hidden, so the 380 position can be chosen even after Visible was set to
                    // true.
                    if (true == PN_PERF_TEST_CONFIG.Visible)
                    {
                        System.Drawing.Point CMDDB = new System.Drawing.Point(450, 233);
                        PN_DUT_CMD.Location = CMDDB;
                    }
                    else
                    {
                        System.Drawing.Point CMDDB = new System.Drawing.Point(380, 233);
                        PN_DUT_CMD.Location = CMDDB;
                    }

                    PN_DUT_CMD.Visible = true;
                }
            }

            /// <summary>
            /// Returns 1 when rx_idx names an RX1 data-rate slot whose checkbox is both checked and
            /// visible, and 0 otherwise. An index matching none of the eight constants gives 0. For
            /// example, RX1_DR3_IDX with CK_PERF_RX1_DR3 checked but hidden gives 0.
            /// </summary>
            private int Rx1_display_condition_while_test(int rx_idx)
            {
                int Ret = 0;
                if ((rx_idx == RX1_DR0_IDX && CK_PERF_RX1_DR0.Checked == true && CK_PERF_RX1_DR0.Visible == true)
                      || (rx_idx == RX1_DR1_IDX && CK_PERF_RX1_DR1.Checked == true && CK_PERF_RX1_DR1.Visible == true)
                      || (rx_idx == RX1_DR2_IDX && CK_PERF_RX1_DR2.Checked == true && CK_PERF_RX1_DR2.Visible == true)
                      || (rx_idx == RX1_DR3_IDX && CK_PERF_RX1_DR3.Checked == true && CK_PERF_RX1_DR3.Visible == true)
                      || (rx_idx == RX1_DR4_IDX && CK_PERF_RX1_DR4.Checked == true && CK_PERF_RX1_DR4.Visible == true)
                      || (rx_idx == RX1_DR5_IDX && CK_PERF_RX1_DR5.Checked == true && CK_PERF_RX1_DR5.Visible == true)
                      || (rx_idx == RX1_DR6_IDX && CK_PERF_RX1_DR6.Checked == true && CK_PERF_RX1_DR6.Visible == true)
                      || (rx_idx == RX1_DR7_IDX && CK_PERF_RX1_DR7.Checked == true && CK_PERF_RX1_DR7.Visible == true)
                      )
                {
                    Ret = 1;
                }
                return Ret;
            }

            /// <summary>
            /// RX2 counterpart of the test-time check, with the same 1/0 result and the same need
            /// for the checkbox to be both checked and visible.
            /// </summary>
            private int Rx2_display_condition_while_test(int rx_idx)
            {
                int Ret = 0;
                if ((rx_idx == RX2_DR0_IDX && CK_PERF_RX2_DR0.Checked == true && CK_PERF_RX2_DR0.Visible == true)
                    || (rx_idx == RX2_DR1_IDX && CK_PERF_RX2_DR1.Checked == true && CK_PERF_RX2_DR1.Visible == true)
                    || (rx_idx == RX2_DR2_IDX && CK_PERF_RX2_DR2.Checked == true && CK_PERF_RX2_DR2.Visible == true)
                    || (rx_idx == RX2_DR3_IDX && CK_PERF_RX2_DR3.Checked == true && CK_PERF_RX2_DR3.Visible == true)
                    || (rx_idx == RX2_DR4_IDX && CK_PERF_RX2_DR4.Checked == true && CK_PERF_RX2_DR4.Visible == true)
                    || (rx_idx == RX2_DR5_IDX && CK_PERF_RX2_DR5.Checked == true && CK_PERF_RX2_DR5.Visible == true)
                    || (rx_idx == RX2_DR6_IDX && CK_PERF_RX2_DR6.Checked == true && CK_PERF_RX2_DR6.Visible == true)
                    || (rx_idx == RX2_DR7_IDX && CK_PERF_RX2_DR7.Checked == true && CK_PERF_RX2_DR7.Visible == true)
                    )
                {
                    Ret = 1;
                }
                return Ret;
            }

            /// <summary>
            /// Idle variant: only visibility counts, so an unchecked but visible RX1 slot still
            /// gives 1, unlike during a test.
            /// </summary>
            private int Rx1_display_condition_while_idle(int rx_idx)
            {
                int Ret = 0;
                if ((rx_idx == RX1_DR0_IDX && CK_PERF_RX1_DR0.Visible == true)
                     || (rx_idx == RX1_DR1_IDX && CK_PERF_RX1_DR1.Visible == true)
                     || (rx_idx == RX1_DR2_IDX && CK_PERF_RX1_DR2.Visible == true)
                     || (rx_idx == RX1_DR3_IDX && CK_PERF_RX1_DR3.Visible == true)
                     || (rx_idx == RX1_DR4_IDX && CK_PERF_RX1_DR4.Visible == true)
                     || (rx_idx == RX1_DR5_IDX && CK_PERF_RX1_DR5.Visible == true)
                     || (rx_idx == RX1_DR6_IDX && CK_PERF_RX1_DR6.Visible == true)
                     || (rx_idx == RX1_DR7_IDX && CK_PERF_RX1_DR7.Visible == true)
                     )
                {
                    Ret = 1;
                }
                return Ret;
            }

            /// <summary>
            /// RX2 idle variant. As with RX1, the checked state is ignored, and an unknown index
            /// gives 0.
            /// </summary>
            private int Rx2_display_condition_while_idle(int rx_idx)
            {
                int Ret = 0;
                if ((rx_idx == RX2_DR0_IDX && CK_PERF_RX2_DR0.Visible == true)
                    || (rx_idx == RX2_DR1_IDX && CK_PERF_RX2_DR1.Visible == true)
                    || (rx_idx == RX2_DR2_IDX && CK_PERF_RX2_DR2.Visible == true)
                    || (rx_idx == RX2_DR3_IDX && CK_PERF_RX2_DR3.Visible == true)
                    || (rx_idx == RX2_DR4_IDX && CK_PERF_RX2_DR4.Visible == true)
                    || (rx_idx == RX2_DR5_IDX && CK_PERF_RX2_DR5.Visible == true)
                    || (rx_idx == RX2_DR6_IDX && CK_PERF_RX2_DR6.Visible == true)
                    || (rx_idx == RX2_DR7_IDX && CK_PERF_RX2_DR7.Visible == true)
                    )
                {
                    Ret = 1;
                }
                return Ret;
            }

            /// <summary>
            /// The report window layout is applied again before the graph for the current report
            /// selection is chosen again.
            /// </summary>
            private void CK_SHOW_PER_WIN_CheckedChanged(object sender, EventArgs e)
            {
                set_report_windows_disp();
                perf_sel_test_graph(gPerfTestReportSel);
            }

            /// <summary>
            /// Requests a repaint of the PER drawing panel. Invalidate only queues a paint, so the
            /// redraw happens later through the panel's Paint event. The request is skipped while
            /// DUT info is being opened or a test is running.
            /// </summary>
            private void CK_PER_GRAPH_RX1_CheckedChanged(object sender, EventArgs e)
            {
                if (gOpeningDutInfoFlag == 0)
                {
                    if (gAtest_flag == 0)
                    {
                        PN_DRAW_PER.Invalidate();
                    }
                }
            }

            /// <summary>
            /// Same rule for the RX2 graph checkbox: no repaint while DUT info is opening or a test
            /// is running.
            /// </summary>
            private void CK_PER_GRAPH_RX2_CheckedChanged(object sender, EventArgs e)
            {
                if (gOpeningDutInfoFlag == 0)
                {
                    if (gAtest_flag == 0)
                    {
                        PN_DRAW_PER.Invalidate();
                    }
                }
            }

            /// <summary>
            /// Both transmit-power drawing panels are queued for repaint together. The autoscale
            /// toggle uses this to refresh both at once.
            /// </summary>
            private void refresh_tpow_graphs()
            {
                PN_DRAW_TPOW.Invalidate();
                PN_DRAW_TPOW_CH.Invalidate();
            }

            /// <summary>
            /// A scale change only requests a repaint of the PER panel. The value is not read here.
            /// </summary>
            private void NUM_PERF_PER_SCALE_ValueChanged(object sender, EventArgs e)
            {
                PN_DRAW_PER.Invalidate();
            }

            private void CK_TPOW_AUTOSCALE_CheckedChanged(object sender, EventArgs e)
            {
                refresh_tpow_graphs();
            }

            /// <summary>
            /// Sets the transmit-power test count from a region index. Indices 2 and 3 give 16,
            /// index 1 gives 6, and index 7 gives 11. Every other value, including negatives and
            /// anything above 8, gives 8.
            /// </summary>
            private void set_num_perf_txpow_test_ato_region(int idx)
            {
                switch (idx)
                {
                    case 0: gNum_Perf_TxPow_Test = 8; break;
                    case 1: gNum_Perf_TxPow_Test = 6; break;
                    case 2: gNum_Perf_TxPow_Test = 16; break;
                    case 3: gNum_Perf_TxPow_Test = 16; break;
                    case 4: gNum_Perf_TxPow_Test = 8; break;
                    case 5: gNum_Perf_TxPow_Test = 8; break;
                    case 6: gNum_Perf_TxPow_Test = 8; break;
                    case 7: gNum_Perf_TxPow_Test = 11; break;
                    case 8: gNum_Perf_TxPow_Test = 8; break;
                    default: gNum_Perf_TxPow_Test = 8; break;
                }
            }

            /// <summary>
            /// Changing the CLAA/ICA mode recalls the channel group stored for the new mode rather
            /// than saving the old one.
            /// </summary>
            private void CB_CLAA_MODE_SelectedIndexChanged(object sender, EventArgs e)
            {
                recall_claa_mode_idx();
            }

            /// <summary>
            /// Closes the popup before hiding the config panel.
            /// </summary>
            private void PN_CLOSE_PERF_TEST_CFG_MouseClick(object sender, MouseEventArgs e)
            {
                close_my_popup();
                PN_PERF_TEST_CONFIG.Visible = false;
            }

            /// <summary>
            /// Restores CB_US_CHGRP_A from the group stored for the selected operator and mode.
            /// Matching is by substring and the first match wins, so a CLAA mode text containing
            /// both "D" and "E" uses gClaaGrpModeD. An operator matching neither CLAA nor ICA
            /// leaves the group unchanged.
            /// </summary>
            private void recall_claa_mode_idx()
            {
                if (CB_OPERATOR.SelectedItem.ToString().Contains("CLAA"))
                {
                    if (CB_CLAA_MODE.SelectedItem.ToString().Contains("D"))
                    {
                        // Assigning SelectedIndex raises CB_US_CHGRP_A_SelectedIndexChanged when
                        // the index actually changes. For CN, that handler saves the groups back
                        // and rebuilds the channel list.
                        CB_US_CHGRP_A.SelectedIndex = gClaaGrpModeD;
                    }
                    else if (CB_CLAA_MODE.SelectedItem.ToString().Contains("E"))
                    {
                        CB_US_CHGRP_A.SelectedIndex = gClaaGrpModeE;
                    }
                }
                else if (CB_OPERATOR.SelectedItem.ToString().Contains("ICA"))
                {
                    if (CB_CLAA_MODE.SelectedItem.ToString().Contains("INTER"))
                    {
                        CB_US_CHGRP_A.SelectedIndex = gIcaChGrpInter;
                    }
                    else if (CB_CLAA_MODE.SelectedItem.ToString().Contains("SAME"))
                    {
                        CB_US_CHGRP_A.SelectedIndex = gIcaChGrpSame;
                    }
                }
                // The status bar and test-item display are refreshed only when gSetting_Ch_Group
                // equals DISABLE.
                if (gSetting_Ch_Group == DISABLE)
                {
                    set_mac_cmd_config_display_status_bar();
                    sel_perf_test_item_display();
                }
            }

            /// <summary>
            /// Stores the current channel group in the global for the CN operator and mode in
            /// effect. Outside CN, nothing is stored. The operator tests run LoRa, then CLAA, then
            /// ICA, and the first substring match wins.
            /// </summary>
            private void save_claa_mode_idx()
            {
                if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                {
                    if (CB_OPERATOR.SelectedItem.ToString().Contains("LoRa"))
                    {
                        gCnChGrpA = CB_US_CHGRP_A.SelectedIndex;
                    }
                    else if (CB_OPERATOR.SelectedItem.ToString().Contains("CLAA"))
                    {
                        // CLAA keeps its mode index and a separate group for each of the D and E
                        // modes, so switching modes and back lets recall_claa_mode_idx restore
                        // each group.
                        gClaaMode = CB_CLAA_MODE.SelectedIndex;

                        if (CB_CLAA_MODE.SelectedItem.ToString().Contains("D"))
                        {
                            gClaaGrpModeD = CB_US_CHGRP_A.SelectedIndex;
                        }
                        else if (CB_CLAA_MODE.SelectedItem.ToString().Contains("E"))
                        {
                            gClaaGrpModeE = CB_US_CHGRP_A.SelectedIndex;
                        }
                    }
                    else if (CB_OPERATOR.SelectedItem.ToString().Contains("ICA"))
                    {
                        // ICA shares the same mode combo for its INTER and SAME modes and keeps
                        // its mode index in gICAMode, with one group per mode.
                        gICAMode = CB_CLAA_MODE.SelectedIndex;
                        if (CB_CLAA_MODE.SelectedItem.ToString().Contains("INTER"))
                        {
                            gIcaChGrpInter = CB_US_CHGRP_A.SelectedIndex;
                        }
                        else if (CB_CLAA_MODE.SelectedItem.ToString().Contains("SAME"))
                        {
                            gIcaChGrpSame = CB_US_CHGRP_A.SelectedIndex;
                        }
                    }
                }
            }
            /// <summary>
            /// The region is chosen by substring and the first match wins, so EU_8 is tested before
            /// EU_4. The order matters for any region name containing more than one of the tested
            /// strings. Only US, AU and CN store the new group index before rebuilding; the other
            /// regions only rebuild their list.
            /// </summary>
            private void CB_US_CHGRP_A_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (CB_LORA_REGION.SelectedItem.ToString().Contains("EU_8"))
                {
                    update_eu8_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("EU_4"))
                {
                    update_eu4_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
                {
                    update_kr_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
                {
                    update_in_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
                {
                    update_as_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
                {
                    update_ru_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("US"))
                {
                    gUsChGrpA = CB_US_CHGRP_A.SelectedIndex;
                    update_us_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
                {
                    gAuChGrpA = CB_US_CHGRP_A.SelectedIndex;
                    update_au_ch_list();
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                {
                    // The group is saved before update_cn_ch_list runs.
                    save_claa_mode_idx();
                    update_cn_ch_list();
                }
            }

            /// <summary>
            /// Stores the operator index in the global for KR, AS or CN; other regions keep no
            /// operator index. For CN, the CLAA mode panel is hidden only when the operator text
            /// contains LoRa.
            /// </summary>
            private void CB_OPERATOR_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
                {
                    gKoreaOp = CB_OPERATOR.SelectedIndex;
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
                {
                    gAsOp = CB_OPERATOR.SelectedIndex;
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                {
                    gChinaOp = CB_OPERATOR.SelectedIndex;
                    if (CB_OPERATOR.SelectedItem.ToString().Contains("LoRa"))
                    {
                        PN_CLAA_MODE.Visible = false;
                    }
                    else
                    {
                        PN_CLAA_MODE.Visible = true;
                    }
                }
                // With channel-group setting disabled, CN sets up its channel group again and the
                // status bar is refreshed. The channel list and positions are rebuilt in every
                // case.
                if (gSetting_Ch_Group == DISABLE)
                {
                    if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                        setup_china_chgroup();
                    set_mac_cmd_config_display_status_bar();
                }
                update_only_ch_list();
                setup_params_and_pos();
            }

            /// <summary>
            /// Runs on a click of the device-mode combo, even if the selection then stays the same,
            /// and only when no test is running. It saves the RX2 or RX1 parameters for report
            /// selection 1 or 0; selection 2 (transmit power) saves nothing. The item index and
            /// report selection are then both set to 0.
            /// </summary>
            private void CB_RWC5020_MODE_Click(object sender, EventArgs e)
            {
                if (0 == gAtest_flag)
                {
                    if (1 == gPerfTestReportSel)
                    {
                        save_perf_rx2_curr_test_params();
                    }
                    else if (0 == gPerfTestReportSel)
                    {
                        save_perf_rx1_curr_test_params();
                    }
                    gPerfPerTestItemIdx = 0;
                    gPerfTestReportSel = 0;
                }
            }

            /// <summary>
            /// Shows the shared explanation label 50 pixels right of the hovered label, at fixed y
            /// 57. For example, a label at x 120 puts the explanation at (170, 57). The three link
            /// labels share this one label, and each of their MouseLeave handlers hides it.
            /// </summary>
            private void show_link_explain_label(Label LB, string Text)
            {
                LB_LINK_EXP_L.Text = Text;
                System.Drawing.Point ExpPos = LB.Location;
                LB_LINK_EXP_L.Location = new System.Drawing.Point(ExpPos.X + 50, 57);
                LB_LINK_EXP_L.Visible = true;
            }

            private void LB_LINK_DR_MouseHover(object sender, EventArgs e)
            {
                show_link_explain_label(LB_LINK_DR, "DR : DataRate");
            }

            private void LB_LINK_DR_MouseLeave(object sender, EventArgs e)
            {
                LB_LINK_EXP_L.Visible = false;
            }

            private void LB_LINK_DEL_MouseHover(object sender, EventArgs e)
            {
                show_link_explain_label(LB_LINK_DEL, "DEL : Delay");
            }

            private void LB_LINK_DEL_MouseLeave(object sender, EventArgs e)
            {
                LB_LINK_EXP_L.Visible = false;
            }

            private void LB_LINK_AAR_MouseHover(object sender, EventArgs e)
            {
                show_link_explain_label(LB_LINK_AAR, "ADRACK : Adattive Data Rate ACK");
            }

            private void LB_LINK_AAR_MouseLeave(object sender, EventArgs e)
            {
                LB_LINK_EXP_L.Visible = false;
            }
        }
}
