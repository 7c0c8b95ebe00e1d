/*
 * Holds the main window's handlers for choosing a LoRa region and for project and DUT file
 * management, all working on shared state in Module1 globals and PrjData. A region change goes
 * from CB_LORA_REGION_SelectedIndexChanged, which may ask to clear stored performance results, to
 * setup_region_params, which refreshes the channel list, test items and layout.
 * setup_region_ch_mask sets which channel-mask panels show and what values they hold for the
 * selected mode and region, then calls one region-specific setup routine. The project handlers
 * save the open project's ini files before creating, opening or deleting one, then rebuild the
 * text boxes and DUT list from PrjData. Module1.gOpeningDutInfoFlag is set while settings are
 * loaded or reset, and the region handler skips its prompt and its setup while it is nonzero.
 */
namespace LoRa
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets the channel-mask controls for the current mode (text with "END" or "GATEWAY") and
        /// region. It calls SelectedItem.ToString() on both combo boxes, so a mode and a region
        /// must be selected, or a NullReferenceException is thrown. The mask values are bit
        /// patterns: 0xff (255) sets all eight low bits and is the upper limit of every mask box, 7
        /// is binary 111 (bits 0 to 2), 15 is binary 1111 (bits 0 to 3) and 3 is binary 11 (bits 0
        /// and 1).
        /// </summary>
        private void setup_region_ch_mask()
        {
            int maxChMask;
            int chMask7;
            int chMask15;
            int chMask3;

            maxChMask = 0xff;
            chMask7 = 7;
            chMask15 = 15;
            chMask3 = 3;
            // A missing selection (-1) becomes the first entry, so later code that reads this
            // group always has an index.
            if (this.CB_US_CHGRP_A.SelectedIndex < 0)
            {
                this.CB_US_CHGRP_A.SelectedIndex = 0;
            }
            this.PN_CLAA_MODE.Visible = false;
            decimal maxMask = new decimal(maxChMask);
            this.NUM_PERF_TXPOW_CH_MASK.Maximum = maxMask;
            // The RX2 frequency and channel-mask setup runs before the mode checks, so the panel
            // changes below come after whatever it does to the controls.
            this.system_set_rx2_freq_and_ch_mask();
            if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                this.PN_PERF_TXPOW_CHMASK.Enabled = true;
            }
            else if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                this.PN_CHANGE_UL_CH_FREQ.Visible = false;
                // In gateway mode the US, AU and CN regions hide both mask panels and keep no
                // fixed mask. Every other region shows the mask panel but disables it and writes a
                // fixed value into it.
                if ((this.CB_LORA_REGION.SelectedItem.ToString().Contains("US") || this.CB_LORA_REGION.SelectedItem.ToString().Contains("AU") || this.CB_LORA_REGION.SelectedItem.ToString().Contains("CN")))
                {
                    this.PN_PERF_TXPOW_CHMASK.Visible = false;
                    this.PN_CH_MASK_CK.Visible = false;
                }
                else
                {
                    this.BT_TARGET_CH_MASK_FREQ.Visible = (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE") ? true : false);
                    this.PN_CH_MASK_CK.Visible = true;
                    this.PN_PERF_TXPOW_CHMASK.Visible = true;
                    this.PN_PERF_TXPOW_CHMASK.Enabled = false;
                    // These are separate ifs, not an else-if chain, so if the region text
                    // contained more than one key, the last matching check would set the value.
                    // For example, "KR" gives 7 and "AS" gives 3.
                    if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_868"))
                    {
                        decimal maskEu868 = new decimal(chMask7);
                        this.NUM_PERF_TXPOW_CH_MASK.Value = maskEu868;
                    }
                    if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_433"))
                    {
                        decimal maskEu433 = new decimal(chMask15);
                        this.NUM_PERF_TXPOW_CH_MASK.Value = maskEu433;
                    }
                    if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
                    {
                        decimal maskAs = new decimal(chMask3);
                        this.NUM_PERF_TXPOW_CH_MASK.Value = maskAs;
                    }
                    if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
                    {
                        decimal maskKr = new decimal(chMask7);
                        this.NUM_PERF_TXPOW_CH_MASK.Value = maskKr;
                    }
                    if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
                    {
                        decimal maskIn = new decimal(chMask3);
                        this.NUM_PERF_TXPOW_CH_MASK.Value = maskIn;
                    }
                    if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
                    {
                        decimal maskRu = new decimal(chMask7);
                        this.NUM_PERF_TXPOW_CH_MASK.Value = maskRu;
                    }
                }
            }
            // In end-device mode both channel list boxes are cleared first. The region then
            // decides whether the TX power mask panel shows, and every branch shows the uplink
            // frequency change panel.
            if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                this.RTB_UL_CH_LISTUP.Clear();
                this.RTB_DL_CH_LISTUP.Clear();
                // AS, EU_433, KR and RU take the same steps as EU_868 and IN below. Both groups
                // only show panels and restore the 255 limit, and neither sets a mask value here.
                if (((this.CB_LORA_REGION.SelectedItem.ToString().Contains("AS") || this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_433")) || this.CB_LORA_REGION.SelectedItem.ToString().Contains("KR")) || this.CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
                {
                    if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
                    {
                        this.PN_PERF_TXPOW_CHMASK.Visible = true;
                    }
                    this.PN_CHANGE_UL_CH_FREQ.Visible = true;
                    decimal maxMaskA = new decimal(maxChMask);
                    this.NUM_PERF_TXPOW_CH_MASK.Maximum = maxMaskA;
                }
                else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_868") || this.CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
                {
                    if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
                    {
                        this.PN_PERF_TXPOW_CHMASK.Visible = true;
                    }
                    this.PN_CHANGE_UL_CH_FREQ.Visible = true;
                    decimal maxMaskB = new decimal(maxChMask);
                    this.NUM_PERF_TXPOW_CH_MASK.Maximum = maxMaskB;
                }
                else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("US") || this.CB_LORA_REGION.SelectedItem.ToString().Contains("AU") || this.CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                {
                    if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
                    {
                        this.PN_PERF_TXPOW_CHMASK.Visible = false;
                    }
                    this.PN_CH_MASK_CK.Visible = false;
                    this.PN_CHANGE_UL_CH_FREQ.Visible = true;
                    this.PN_PERF_PING_FREQ.Visible = false;
                    decimal mac1Max = new decimal(maxChMask);
                    this.MAC_1_LINKADR_NUM_CH_MASK.Maximum = mac1Max;
                    decimal mac2Max = new decimal(maxChMask);
                    this.MAC_2_LINKADR_NUM_CH_MASK.Maximum = mac2Max;
                    decimal mac3Max = new decimal(maxChMask);
                    this.MAC_3_LINKADR_NUM_CH_MASK.Maximum = mac3Max;
                    if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("US"))
                    {
                        this.LB_RF_CH_INFO_RX2_FREQ.Text = "923.300";
                        this.LB_RF_CH_INFO_RX2_DR.Text = "DR8_SF12BW500";
                    }
                    else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
                    {
                        this.LB_RF_CH_INFO_RX2_FREQ.Text = "923.300";
                        this.LB_RF_CH_INFO_RX2_DR.Text = "DR8_SF12BW500";
                    }
                    else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                    {
                        this.LB_RF_CH_INFO_RX2_FREQ.Text = "505.300";
                        this.LB_RF_CH_INFO_RX2_DR.Text = "DR0_SF12BW125";
                    }
                    else
                    {
                        this.LB_RF_CH_INFO_RX2_FREQ.Text = "";
                        this.LB_RF_CH_INFO_RX2_DR.Text = "";
                    }
                }
            }
            // Order matters because Contains matches substrings. The first region whose text
            // matches selects the setup routine, and only the first six regions store the
            // verification frequency.
            if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_868"))
            {
                this.setup_region_chmask_eu868();
                // The decimal box value is converted to double and then to float for the
                // per-region global. RU, AU and CN call their setup routine but store no
                // verification frequency.
                Module1.gCH_VERI_FREQ_EU8 = (float)(double)this.NUM_CH_VERI_FREQ.Value;
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_433"))
            {
                this.setup_region_chmask_eu433();
                Module1.gCH_VERI_FREQ_EU4 = (float)(double)this.NUM_CH_VERI_FREQ.Value;
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
            {
                this.setup_region_chmask_kr920();
                Module1.gCH_VERI_FREQ_KR = (float)(double)this.NUM_CH_VERI_FREQ.Value;
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
            {
                this.setup_region_chmask_in865();
                Module1.gCH_VERI_FREQ_IN = (float)(double)this.NUM_CH_VERI_FREQ.Value;
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("US"))
            {
                this.setup_region_chmask_us915();
                Module1.gCH_VERI_FREQ_US = (float)(double)this.NUM_CH_VERI_FREQ.Value;
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
            {
                this.setup_region_chmask_as923();
                Module1.gCH_VERI_FREQ_AS = (float)(double)this.NUM_CH_VERI_FREQ.Value;
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
            {
                this.setup_region_chmask_ru864();
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
            {
                this.setup_region_chmask_au915();
            }
            else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
            {
                this.setup_region_chmask_cn470();
            }
        }

        /// <summary>
        /// In CERTI_CW mode each of the 16 target boxes (0 to 15) is passed, with its matching
        /// minimum and maximum boxes, to Module1.check_invalid_perf_pow_range. In any other mode
        /// the check is skipped, and every one of the 32 minimum and maximum boxes is set to black
        /// text, whatever color it had before.
        /// </summary>
        private void check_pow_target_range_valid_ato_mode()
        {
            if (this.CB_PERF_TXPOW_MODE.SelectedItem.ToString().Contains("CERTI_CW"))
            {
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_0, this.NUM_PERF_SENS_POW_CRI_POW_MIN_0, this.NUM_PERF_SENS_POW_CRI_POW_MAX_0);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_1, this.NUM_PERF_SENS_POW_CRI_POW_MIN_1, this.NUM_PERF_SENS_POW_CRI_POW_MAX_1);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_2, this.NUM_PERF_SENS_POW_CRI_POW_MIN_2, this.NUM_PERF_SENS_POW_CRI_POW_MAX_2);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_3, this.NUM_PERF_SENS_POW_CRI_POW_MIN_3, this.NUM_PERF_SENS_POW_CRI_POW_MAX_3);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_4, this.NUM_PERF_SENS_POW_CRI_POW_MIN_4, this.NUM_PERF_SENS_POW_CRI_POW_MAX_4);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_5, this.NUM_PERF_SENS_POW_CRI_POW_MIN_5, this.NUM_PERF_SENS_POW_CRI_POW_MAX_5);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_6, this.NUM_PERF_SENS_POW_CRI_POW_MIN_6, this.NUM_PERF_SENS_POW_CRI_POW_MAX_6);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_7, this.NUM_PERF_SENS_POW_CRI_POW_MIN_7, this.NUM_PERF_SENS_POW_CRI_POW_MAX_7);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_8, this.NUM_PERF_SENS_POW_CRI_POW_MIN_8, this.NUM_PERF_SENS_POW_CRI_POW_MAX_8);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_9, this.NUM_PERF_SENS_POW_CRI_POW_MIN_9, this.NUM_PERF_SENS_POW_CRI_POW_MAX_9);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_10, this.NUM_PERF_SENS_POW_CRI_POW_MIN_10, this.NUM_PERF_SENS_POW_CRI_POW_MAX_10);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_11, this.NUM_PERF_SENS_POW_CRI_POW_MIN_11, this.NUM_PERF_SENS_POW_CRI_POW_MAX_11);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_12, this.NUM_PERF_SENS_POW_CRI_POW_MIN_12, this.NUM_PERF_SENS_POW_CRI_POW_MAX_12);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_13, this.NUM_PERF_SENS_POW_CRI_POW_MIN_13, this.NUM_PERF_SENS_POW_CRI_POW_MAX_13);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_14, this.NUM_PERF_SENS_POW_CRI_POW_MIN_14, this.NUM_PERF_SENS_POW_CRI_POW_MAX_14);
                Module1.check_invalid_perf_pow_range(this.NUM_PERF_POW_TARGET_15, this.NUM_PERF_SENS_POW_CRI_POW_MIN_15, this.NUM_PERF_SENS_POW_CRI_POW_MAX_15);
            }
            else
            {
                Color black = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_0).ForeColor = black;
                Color color35 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_0).ForeColor = color35;
                Color color36 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_1).ForeColor = color36;
                Color color37 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_1).ForeColor = color37;
                Color color38 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_2).ForeColor = color38;
                Color color39 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_2).ForeColor = color39;
                Color color40 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_3).ForeColor = color40;
                Color color41 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_3).ForeColor = color41;
                Color color42 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_4).ForeColor = color42;
                Color color43 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_4).ForeColor = color43;
                Color color44 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_5).ForeColor = color44;
                Color color45 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_5).ForeColor = color45;
                Color color46 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_6).ForeColor = color46;
                Color color47 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_6).ForeColor = color47;
                Color color48 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_7).ForeColor = color48;
                Color color49 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_7).ForeColor = color49;
                Color color50 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_8).ForeColor = color50;
                Color color51 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_8).ForeColor = color51;
                Color color52 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_9).ForeColor = color52;
                Color color53 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_9).ForeColor = color53;
                Color color54 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_10).ForeColor = color54;
                Color color55 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_10).ForeColor = color55;
                Color color56 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_11).ForeColor = color56;
                Color color57 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_11).ForeColor = color57;
                Color color58 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_12).ForeColor = color58;
                Color color59 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_12).ForeColor = color59;
                Color color60 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_13).ForeColor = color60;
                Color color61 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_13).ForeColor = color61;
                Color color62 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_14).ForeColor = color62;
                Color color63 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_14).ForeColor = color63;
                Color color = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MIN_15).ForeColor = color;
                Color color2 = Color.Black;
                ((UpDownBase)this.NUM_PERF_SENS_POW_CRI_POW_MAX_15).ForeColor = color2;
            }
        }

        /// <summary>
        /// Refreshes the region-dependent views in a fixed order: first the channel list, then the
        /// selected test item display. The current-work view is skipped while DUT info is being
        /// opened. The parameter and position setup runs last.
        /// </summary>
        private void setup_region_params()
        {
            this.update_only_ch_list();
            this.sel_perf_test_item_display();
            if (Module1.gOpeningDutInfoFlag == 0)
            {
                this.show_current_work();
            }
            this.setup_params_and_pos();
        }

        private void CB_LORA_REGION_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The results prompt appears only when all of these hold: a DUT ini is open, no DUT
            // info is being loaded, the performance tab is selected with its config panel visible,
            // and the index differs from the last one recorded. In any other case the code goes
            // straight to the region setup.
            if (!(PrjData.DutIniName.Equals("NONE") || (Module1.gOpeningDutInfoFlag != 0 || TAB_MAIN_MENU.SelectedTab != TAB_PERF || !PN_PERF_TEST_CONFIG.Visible || Module1.gPrvRegionIdx == CB_LORA_REGION.SelectedIndex)))
            {
                // A nonzero return from check_perf_result for the current mode makes the user
                // confirm before the region change goes ahead.
                if (this.check_perf_result(this.CB_RWC5020_MODE.SelectedItem.ToString()) != 0)
                {
                    DialogResult newProp = MessageBox.Show("You selected different Test mode\n" + "[YES] All test result will be cleared.\n" + "[NO] REGION will be not changed.",
                        "Confirm",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);

                    if (newProp == DialogResult.Yes)
                    {
                        try
                        {
                            // The flag stays at 1 during the reset, so a nested
                            // SelectedIndexChanged raised while controls are reset skips the
                            // prompt and the setup. The catch puts it back to 0 as well, so a
                            // failed reset does not leave later region changes suppressed.
                            Module1.gOpeningDutInfoFlag = 1;
                            // The reset uses the window's controls, so it runs on the window's
                            // thread.
                            this.init_perf_per_result_gui_status();
                            if (Module1.gOpeningDutInfoFlag == 0)
                            {
                                this.process_show_perf_summary_table();
                            }
                            // The DUT ini is saved after the reset, and gPrvRegionIdx is updated
                            // right after, so the saved file and the recorded index both match the
                            // new region.
                            this.save_ini_dut(PrjData.DutIniName);
                            Module1.gPrvRegionIdx = this.CB_LORA_REGION.SelectedIndex;
                            this.update_perf_info_window();
                            Module1.gOpeningDutInfoFlag = 0;
                        }
                        catch (Exception)
                        {
                            Module1.gOpeningDutInfoFlag = 0;
                            MessageBox.Show("Clearing failed");
                        }
                    }
                    else
                    {
                        // Setting SelectedIndex back to the old value raises this handler again.
                        // In that nested call gPrvRegionIdx equals SelectedIndex, so the prompt is
                        // skipped and the setup runs for the restored region. The return keeps
                        // this outer call from setting up the rejected region again.
                        this.CB_LORA_REGION.SelectedIndex = Module1.gPrvRegionIdx;
                        return;
                    }
                }
            }
            // The setup runs only when no DUT info is being opened. The index is recorded in every
            // case that reaches this point, so the next change compares against the region now
            // shown.
            if (Module1.gOpeningDutInfoFlag == 0)
            {
                this.setup_region_params();
            }
            Module1.gPrvRegionIdx = this.CB_LORA_REGION.SelectedIndex;
        }

        /// <summary>
        /// Toggles a certification tree between fully expanded and collapsed, using the button's
        /// arrow glyph as the state. "▼" expands all nodes and switches to "▲". Any other text
        /// collapses the tree but keeps the first root node open, so the tree must have at least
        /// one node, or Nodes[0] throws ArgumentOutOfRangeException.
        /// </summary>
        private void set_expand_cert_items(Button BT, TreeView TREE)
        {
            if (BT.Text.Equals("▼"))
            {
                BT.Text = "▲";
                TREE.ExpandAll();
            }
            else
            {
                BT.Text = "▼";
                TREE.CollapseAll();
                TREE.Nodes[0].Expand();
            }
        }

        private void BT_CERTI_EU_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_EU_ALL_EXT, this.TREE_CERTI_EU_TC);
        }

        private void BT_CERTI_US_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_US_ALL_EXT, this.TREE_CERTI_US_TC);
        }

        private void BT_CERTI_AS_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_AS_ALL_EXT, this.TREE_CERTI_AS_TC);
        }

        private void BT_CERTI_KR_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_KR_ALL_EXT, this.TREE_CERTI_KR_TC);
        }

        private void BT_CERTI_SK_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_SK_ALL_EXT, this.TREE_CERTI_SKT);
        }

        private void BT_CERTI_TT_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_TT_ALL_EXT, this.TREE_CERTI_TT_TC);
        }

        private void BT_CERTI_IN_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_IN_ALL_EXT, this.TREE_CERTI_IN_TC);
        }

        private void BT_CERTI_AL_ALL_EXT_Click(object sender, EventArgs e)
        {
            this.set_expand_cert_items(this.BT_CERTI_AL_ALL_EXT, this.TREE_CERTI_AL_TC);
        }

        /// <summary>
        /// Creates a project from the chosen file name. It returns 0 on success and -1 when the
        /// name contains neither ".prj" nor ".PRJ" or the directory cannot be created. Contains
        /// checks the whole path, so a mixed-case extension such as ".Prj" is rejected.
        /// </summary>
        private int create_new_project(SaveFileDialog savePrj)
        {
            int result;
            string savedDutPath;
            string savedDutName;
            string savedPrjPath;
            string savedPrjName = null;

            savedPrjPath = null;
            savedDutName = null;
            savedDutPath = null;
            if (!savePrj.FileName.Contains(".prj") && !savePrj.FileName.Contains(".PRJ"))
            {
                result = -1;
            }
            else
            {
                try
                {
                    // The current DUT, project and tool ini files are saved before switching. Each
                    // save has its own try, so a failure in one does not stop the others, and
                    // failures are not reported.
                    try
                    {
                        if (!PrjData.DutIniName.Equals("NONE"))
                        {
                            this.save_ini_dut(PrjData.DutIniName);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        if (!PrjData.PrjIniName.Equals("NONE"))
                        {
                            this.save_ini_prj(PrjData.PrjIniName);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        this.save_ini_util("rwc5020.ini");
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception)
                {
                }
                Module1.gDemoPrjFlag = 0;
                int created = 0;
                // The current names and paths are kept so they can be put back if creating the
                // directory fails.
                savedPrjName = TB_PRJ_NAME.Text;
                savedPrjPath = TB_PROJECT_PATH.Text;
                savedDutName = TB_DUT_NAME.Text;
                savedDutPath = TB_DUT_PATH.Text;
                this.set_prj_name_path(savePrj.FileName);

                try
                {
                    // The directory is created from PrjData.PrjPath as it stands after
                    // set_prj_name_path. Directory.CreateDirectory also succeeds when the
                    // directory already exists, so an existing folder counts as created.
                    Directory.CreateDirectory(PrjData.PrjPath);
                    created = 1;
                }
                catch (Exception)
                {
                    created = 0;
                }

                if (created == 1)
                {
                    // The fields are reset to their "NONE" defaults, and the DUT list is emptied.
                    // These lines overwrite PrjData.PrjPath with ".\\", so set_prj_name_path is
                    // called again afterwards to apply the new file name before the project ini is
                    // written and opened.
                    TB_PRJ_NAME.Text = "NONE";
                    TB_PROJECT_PATH.Text = ".\\";
                    TB_DUT_NAME.Text = "NONE";
                    TB_DUT_PATH.Text = "";
                    PrjData.PrjName = TB_PRJ_NAME.Text;
                    PrjData.PrjPath = TB_PROJECT_PATH.Text;
                    PrjData.DutName = TB_DUT_NAME.Text;
                    PrjData.MotherPath = ".";
                    CB_DUT_LIST.Items.Clear();

                    CB_DUT_LIST.Text = "NONE";

                    set_prj_name_path(savePrj.FileName);
                    set_prj_ini_name();
                    if (!PrjData.PrjIniName.Equals("NONE"))
                    {
                        this.save_ini_prj(PrjData.PrjIniName);
                    }
                    this.open_project_infos();
                    this.delCurrentProjectToolStripMenuItem1.Enabled = true;
                    this.init_duts_all_test_result_status();
                    this.update_bmp_list(PrjData.DutPath);
                    result = 0;
                }
                else
                {
                    // On failure the saved text box values are copied back into PrjData, and
                    // set_prj_name_path is called with the old project name.
                    TB_PRJ_NAME.Text = savedPrjName;
                    TB_PROJECT_PATH.Text = savedPrjPath;
                    TB_DUT_NAME.Text = savedDutName;
                    TB_DUT_PATH.Text = savedDutPath;
                    PrjData.PrjName = TB_PRJ_NAME.Text;
                    PrjData.PrjPath = TB_PROJECT_PATH.Text;
                    PrjData.DutName = TB_DUT_NAME.Text;
                    this.set_prj_name_path(PrjData.PrjName);
                    MessageBox.Show("Cannot create file\ndue to some reason");
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// The dialog starts with "*.prj" as its name. The result of create_new_project is ignored,
        /// so a name without .prj gives -1 with no message, while a failed directory creation shows
        /// its own message.
        /// </summary>
        private void newProjectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.savePrj.DefaultExt = "prj";
            this.savePrj.Filter = "Project file|*.prj";
            this.savePrj.Title = "New Project file";
            this.savePrj.FileName = "*.prj";

            if (this.savePrj.ShowDialog() == DialogResult.OK)
            {
                this.create_new_project(this.savePrj);
            }
        }

        /// <summary>
        /// Opens the project at prj_name. The DUT results are reset only when the path has a parent
        /// folder and a DUT is named, and any error in that reset is ignored.
        /// </summary>
        private void open_prj(string prj_name)
        {
            PrjData.PrjIniName = prj_name;
            PrjData.MotherPath = Module1.mother_path(prj_name);

            if (!Module1.mother_path(prj_name).Equals("") &&
                !PrjData.DutName.Equals("NONE"))
            {
                try
                {
                    this.init_duts_all_test_result_status();
                }
                catch (Exception)
                {
                }
            }

            this.set_prj_name_path(prj_name);
            this.open_project_infos();
            // The delete-project menu item is enabled only when a real project name was loaded.
            if (PrjData.PrjName.Equals("NONE"))
            {
                this.delCurrentProjectToolStripMenuItem1.Enabled = false;
            }
            else
            {
                this.delCurrentProjectToolStripMenuItem1.Enabled = true;
            }
            if (this.CB_DUT_LIST.Text.Equals("NONE"))
            {
                this.TB_DUT_PATH.Text = "NONE";
            }
            else
            {
                this.update_bmp_list(PrjData.DutPath);
            }

            // The text boxes are filled from PrjData last, so they show the values that
            // set_prj_name_path and open_project_infos left there.
            TB_PRJ_NAME.Text = PrjData.PrjName;
            TB_PROJECT_PATH.Text = PrjData.PrjPath;
            TB_DUT_NAME.Text = PrjData.DutName;
        }

        private void save_prvprj_open_newprj(OpenFileDialog myOpenPrj)
        {
            // Rejects a name that lacks ".prj" or contains ".ini". For example, "a.prj.ini" fails
            // the second test.
            if (!myOpenPrj.FileName.Contains(".prj") || myOpenPrj.FileName.Contains(".ini"))
            {
                MessageBox.Show("Wrong file name or format");
                this.remov_wait_win();
            }
            else
            {
                this.popup_wait_win();
                // The open project's files are saved first, unless no project is open.
                if (!PrjData.PrjName.Equals(".\\") && !PrjData.PrjName.Equals("NONE"))
                {
                    try
                    {
                        this.save_ini_util("rwc5020.ini");
                        this.save_ini_prj(PrjData.PrjIniName);
                        // The thread pauses for 0x12c (300) milliseconds after the saves. Save
                        // errors are ignored, so the new project opens even if saving the old one
                        // failed.
                        Thread.Sleep(0x12c);
                    }
                    catch (Exception)
                    {
                    }
                }
                PrjData.PrjIniName = myOpenPrj.FileName;
                this.open_prj(PrjData.PrjIniName);
                // For a real project the tool ini is saved and then read straight back. These two
                // calls are not in a try, so an exception here ends the method before
                // remov_wait_win is reached.
                if (!PrjData.PrjName.Equals(".\\") && !PrjData.PrjName.Equals("NONE"))
                {
                    this.save_ini_util("rwc5020.ini");
                    this.open_ini_util("rwc5020.ini");
                }
                this.remov_wait_win();
            }
        }

        private void openProjectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.openPrj.ShowDialog() == DialogResult.OK)
            {
                this.save_prvprj_open_newprj(this.openPrj);
            }
        }

        /// <summary>
        /// Demo projects cannot be deleted. For any other named project, and only after the user
        /// confirms with Yes, the project ini file and the whole project folder are deleted
        /// recursively.
        /// </summary>
        private void delCurrentProjectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult result;

            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot delete demo project\n");
            }
            else if (!PrjData.PrjName.Equals("NONE"))
            {
                result = MessageBox.Show("Would you delete the RPOJECT file? " + PrjData.PrjName, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == result)
                {
                    try
                    {
                        Module1.del_myfile_by_fname(PrjData.PrjIniName);
                        Directory.Delete(PrjData.PrjPath, true);
                        // If the folder still exists after the first recursive delete, a second
                        // delete is tried. All delete errors are ignored, so the reset below
                        // always runs once the user has confirmed.
                        if (Directory.Exists(PrjData.PrjPath))
                        {
                            Directory.Delete(PrjData.PrjPath, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // After the reset, PrjName is set to "NONE" again, after update_bmp_list runs,
                    // so the window shows that no project is open whatever the earlier calls left
                    // in it.
                    this.init_prj_name_as_NONE();
                    this.init_duts_all_test_result_status();
                    this.delCurrentProjectToolStripMenuItem1.Enabled = false;
                    if (this.richTextBox1.Text.Length > 0)
                    {
                        this.richTextBox1.Clear();
                    }
                    this.update_bmp_list(PrjData.DutPath);
                    PrjData.PrjName = "NONE";
                }
            }
            else
            {
                MessageBox.Show("There is no valid project", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Creating a DUT needs a non-demo project whose ini name is neither empty nor "NONE". The
        /// menu item itself only shows the DUT creation panel.
        /// </summary>
        private void newDUTToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot create a dut with demo project\n" + "Create a new project");
            }
            else if ((PrjData.PrjIniName.Length == 0) || PrjData.PrjIniName.Equals("NONE"))
            {
                MessageBox.Show("Make or open a project first!");
            }
            else
            {
                this.PN_CREATING_DUT.Visible = true;
            }
        }

        private void delCurrentDUTToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot delete the dut with demo project\n");
            }
            else if (!PrjData.DutName.Equals("NONE"))
            {
                DialogResult result = MessageBox.Show("Would you delete the DUT file? " + PrjData.DutName, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == result)
                {
                    // The whole form is disabled during the deletion so the user cannot act on the
                    // DUT while its files are removed. The 100 ms sleeps give the delete time to
                    // finish before the folder is checked again.
                    this.Enabled = false;
                    try
                    {
                        Module1.del_myfile_by_fname(PrjData.DutIniName);
                        Directory.Delete(PrjData.DutPath, true);
                        Module1.Sleep(100u);
                        if (Directory.Exists(PrjData.DutPath))
                        {
                            Directory.Delete(PrjData.DutPath, true);
                            Module1.Sleep(100u);
                        }

                    }
                    catch (Exception)
                    {

                    }
                    // After the deletion the results are reset and the DUT list is rebuilt and
                    // reopened, whether or not the deletes raised an error, and then the form is
                    // enabled again.
                    this.init_duts_all_test_result_status();
                    this.update_dut_list_n_open();
                    this.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("There is no valid project", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
