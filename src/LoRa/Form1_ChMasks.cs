/*
 * Keeps the channel-mask and related settings controls of the main form in step with the global
 * settings in Module1, and lays out several scrolling, MAC-command and certification panels.
 * Channel masks travel two ways: an 8-bit target mask is spread onto eight checkboxes and folded
 * back into a per-test global, while the region's TX-power mask is clamped to that region's
 * minimum and maximum and saved into the region's global. Most other handlers turn mouse-wheel or
 * scrollbar input into a panel's Top offset, switch TX-power panels per region, or re-apply the
 * checked state of certification trees. Module1.gTargetMask_ck_en is shared state, cleared while
 * the checkboxes are being set from code.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Net.NetworkInformation;


namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Spreads the low eight bits of value onto the eight target-mask checkboxes, bit n to
        /// CK_UL_CH_MASK_P_n; bits above 7 are ignored. For example, 0x05 checks P_0 and P_2 and
        /// clears the rest.
        /// </summary>
        private void check_target_mask_value(int value)
        {
            // The flag must be cleared before any Checked assignment, because each change can
            // raise a CheckedChanged event; the flag is restored after the eighth box.
            Module1.gTargetMask_ck_en = 0;      /* disable value change on ck_target_mask event */

            CK_UL_CH_MASK_P_0.Checked = (value & (1 << 0)) != 0 ? true : false;
            CK_UL_CH_MASK_P_1.Checked = (value & (1 << 1)) != 0 ? true : false;
            CK_UL_CH_MASK_P_2.Checked = (value & (1 << 2)) != 0 ? true : false;
            CK_UL_CH_MASK_P_3.Checked = (value & (1 << 3)) != 0 ? true : false;
            CK_UL_CH_MASK_P_4.Checked = (value & (1 << 4)) != 0 ? true : false;
            CK_UL_CH_MASK_P_5.Checked = (value & (1 << 5)) != 0 ? true : false;
            CK_UL_CH_MASK_P_6.Checked = (value & (1 << 6)) != 0 ? true : false;
            CK_UL_CH_MASK_P_7.Checked = (value & (1 << 7)) != 0 ? true : false;

            Module1.gTargetMask_ck_en = 1;/* enable value change on ck_target_mask event */
        }
        /// <summary>
        /// Does the reverse of check_target_mask_value: it rebuilds an 8-bit mask from the
        /// checkboxes and stores it in a global chosen by the device mode and the selected
        /// performance-test report.
        /// </summary>
        private void target_mask_ck_value_set()
        {
            int val = 0;
            // Each checked box adds its bit. With P_0, P_1 and P_7 checked, val = 1 | 2 | 128 =
            // 131.
            val = (CK_UL_CH_MASK_P_0.Checked == true ? (1 << 0) : (0 << 0)) |
                  (CK_UL_CH_MASK_P_1.Checked == true ? (1 << 1) : (0 << 1)) |
                  (CK_UL_CH_MASK_P_2.Checked == true ? (1 << 2) : (0 << 2)) |
                  (CK_UL_CH_MASK_P_3.Checked == true ? (1 << 3) : (0 << 3)) |
                  (CK_UL_CH_MASK_P_4.Checked == true ? (1 << 4) : (0 << 4)) |
                  (CK_UL_CH_MASK_P_5.Checked == true ? (1 << 5) : (0 << 5)) |
                  (CK_UL_CH_MASK_P_6.Checked == true ? (1 << 6) : (0 << 6)) |
                  (CK_UL_CH_MASK_P_7.Checked == true ? (1 << 7) : (0 << 7));

            // The mode is matched by substring. If the text contains neither "END DEVICE" nor
            // "GATEWAY", the mask is computed but stored nowhere.
            if (CB_RWC5020_MODE.Text.Contains("END DEVICE"))
            {
                // Only report selections 0 and 2 store a mask; every other selection drops it.
                switch (Module1.gPerfTestReportSel)
                {
                    case 0: Module1.gPERF_PER_ED_TARGET_MASK_VAL = val; break;
                    // For an end device on selection 2, a data rate whose text contains "FSK" or
                    // "250" keeps its own mask, so it does not overwrite the mask of the other
                    // data rates.
                    case 2: if (CB_PERF_TXPOW_DR.Text.Contains("FSK") || CB_PERF_TXPOW_DR.Text.Contains("250"))
                            {
                                Module1.gPERF_POW_ED_TARGET_MASK_VAL_2 = val;
                            }
                            else
                            {
                                Module1.gPERF_POW_ED_TARGET_MASK_VAL = val;
                            }
                            break;
                    default: break;
                }
            }
            else if (CB_RWC5020_MODE.Text.Contains("GATEWAY"))
            {
                switch (Module1.gPerfTestReportSel)
                {
                    case 0: Module1.gPERF_PER_GW_TARGET_MASK_VAL = val; break;
                    case 2: Module1.gPERF_POW_GW_TARGET_MASK_VAL = val; break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Gives the lowest allowed TX-power channel mask for a region string. Tests run in the
        /// listed order and the first substring match wins; an unmatched region falls back to 7.
        /// </summary>
        private int get_min_ch_mask(string Region)
        {
            int val;

            if (Region.Contains("EU_8")) { val = Module1.gEU8_MIN_CH_MASK; }
            else if (Region.Contains("EU_4")) { val = Module1.gEU4_MIN_CH_MASK; }
            else if (Region.Contains("KR")) { val = Module1.gKR_MIN_CH_MASK; }
            else if (Region.Contains("AS")) { val = Module1.gAS_MIN_CH_MASK; }
            else if (Region.Contains("IN")) { val = Module1.gIN_MIN_CH_MASK; }
            else if (Region.Contains("RU")) { val = Module1.gRU_MIN_CH_MASK; }
            else { val = 7; }

            return val;
        }
        /// <summary>
        /// Gives the highest allowed mask, matching regions the same way as get_min_ch_mask. The
        /// fallback is also 7, so an unknown region pins the control to the single value 7.
        /// </summary>
        private int get_max_ch_mask(string Region)
        {
            int val;

            if (Region.Contains("EU_8")) { val = Module1.gEU8_MAX_CH_MASK; }
            else if (Region.Contains("EU_4")) { val = Module1.gEU4_MAX_CH_MASK; }
            else if (Region.Contains("KR")) { val = Module1.gKR_MAX_CH_MASK; }
            else if (Region.Contains("AS")) { val = Module1.gAS_MAX_CH_MASK; }
            else if (Region.Contains("IN")) { val = Module1.gIN_MAX_CH_MASK; }
            else if (Region.Contains("RU")) { val = Module1.gRU_MAX_CH_MASK; }
            else { val = 7; }

            return val;
        }
        /// <summary>
        /// Clamps the TX-power channel-mask control to the region's min..max range and keeps its
        /// current value inside that range.
        /// </summary>
        private void set_tx_pow_ch_mask_range(string Region)
        {
            int mask_max = 255;
            int min_val = 1;
            int pow_ch = (int)NUM_PERF_TXPOW_CH_MASK.Value;
            int ch_min;

            ch_min = get_min_ch_mask(Region);

            int ch_max;

            ch_max = get_max_ch_mask(Region);

            // Clamping example: with a range of 3..15, a current value of 20 becomes 15, 1 becomes
            // 3, and 9 stays 9.
            pow_ch = (pow_ch < ch_min) ? ch_min : ((pow_ch > ch_max) ? ch_max : pow_ch);

            // NumericUpDown throws if Value is set outside Minimum..Maximum. The bounds are
            // therefore widened to 1..255 first, the clamped value is assigned, and only then are
            // the region bounds applied.
            NUM_PERF_TXPOW_CH_MASK.Maximum = (decimal)mask_max;
            NUM_PERF_TXPOW_CH_MASK.Minimum = (decimal)min_val;
            NUM_PERF_TXPOW_CH_MASK.Value = (decimal)pow_ch;
            NUM_PERF_TXPOW_CH_MASK.Maximum = (decimal)ch_max;
            NUM_PERF_TXPOW_CH_MASK.Minimum = (decimal)ch_min;
        }
        /// <summary>
        /// Runs on every value change of the TX-power mask control. It forces the region's minimum
        /// bits on, stores the result in that region's global, and then refreshes the dependent
        /// frequency and target-mask views.
        /// </summary>
        private void save_txpow_ch_mask_value()
        {
            // ORing with the region minimum keeps the minimum's bits always set. For example, with
            // a minimum of 7, entering 8 yields 8 | 7 = 15.
            decimal ch_mask_param = (decimal)((int)NUM_PERF_TXPOW_CH_MASK.Value | (int)get_min_ch_mask(CB_LORA_REGION.SelectedItem.ToString()));

            // If the OR changed the value, this assignment raises ValueChanged again and re-enters
            // this method once. The second pass ORs to the same number, so no further event
            // follows.
            NUM_PERF_TXPOW_CH_MASK.Value = ch_mask_param;

            // The region is tested in the same order as get_min_ch_mask. A region that matches
            // none of these keeps no per-region copy of the mask.
            if (CB_LORA_REGION.SelectedItem.ToString().Contains("EU_8"))
            {
                Module1.gEU8_CH_MASK = (int)NUM_PERF_TXPOW_CH_MASK.Value; /* channel mask of each region */
            }
            else if (CB_LORA_REGION.SelectedItem.ToString().Contains("EU_4"))
            {
                Module1.gEU4_CH_MASK = (int)NUM_PERF_TXPOW_CH_MASK.Value; /* channel mask of each region */
            }
            else if (CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
            {
                Module1.gKR_CH_MASK = (int)NUM_PERF_TXPOW_CH_MASK.Value; /* channel mask of each region */
            }
            else if (CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
            {
                Module1.gAS_CH_MASK = (int)NUM_PERF_TXPOW_CH_MASK.Value; /* channel mask of each region */
            }
            else if (CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
            {
                Module1.gIN_CH_MASK = (int)NUM_PERF_TXPOW_CH_MASK.Value; /* channel mask of each region */
            }
            else if (CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
            {
                Module1.gRU_CH_MASK = (int)NUM_PERF_TXPOW_CH_MASK.Value; /* channel mask of each region */
            }

            // Both follow-up refreshes run only after the region global has been updated, so they
            // see the new mask.
            save_num_ch_verify_freq_value();

            check_target_mask_ck_mark();

        }
        private void NUM_PERF_TXPOW_CH_MASK_ValueChanged(object sender, EventArgs e)
        {
            save_txpow_ch_mask_value();
        }



        /*********************************/
        /* End Device Setting Scrollbar
        /*********************************/
        private void VSCR_NST_PROT_Scroll(object sender, ScrollEventArgs e)
        {
            // Because frame_window_size and scroll_size are both the scrollbar's size, the offset
            // is Value*H/100 * H / contentHeight, where H is the scrollbar height. Value*H/100
            // uses integer division before the double math.
            const double scroll_ratio = 1.0;
            Size frame_window_size = VSCR_NST_PROT.Size;
            Size scroll_size = VSCR_NST_PROT.Size;
            Size content_size = PN_NST_PROT_INN.Size;
            // Example: with H=400, content height 800 and Value 50, 50*400/100 = 200, then
            // 200*400/800 = 100, so the inner panel's Top becomes -100. The sender and e
            // parameters are not used, so scroll_parameter_window can call this with nulls.
            PN_NST_PROT_INN.Top = - (int)(VSCR_NST_PROT.Value * frame_window_size.Height / 100 * scroll_ratio * scroll_size.Height / content_size.Height);
        }

        /*********************************/
        /* End Device Setting Scrollbar
        /*********************************/
        private void MY_NONE_MouseWheel(object sender, MouseEventArgs e)
        {
            /* return disable normal mouse wheel work */
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Turns a mouse-wheel event into a scrollbar step and then moves the matching panel.
        /// Nothing happens while the scrollbar is hidden.
        /// </summary>
        private void scroll_parameter_window(VScrollBar myScr, MouseEventArgs e)
        {
            const bool enable = true;
            int value = 0;

            if (myScr.Visible == enable)
            {
                /* frame scroll bar up and down move */
                value = myScr.Value - e.Delta / 60;
                // Keeps the value within 0..100, which is the range the scroll handlers'
                // divide-by-100 formula is built on.
                value = ((value < 0) ? 0 : ((value > 100) ? 100 : value));
                myScr.Value = value;

                         // Assigning Value from code does not raise the Scroll event, so the
                         // matching scroll handler is called directly. A scrollbar that is not one
                         // of these three only has its value changed.
                         if (myScr == this.VSCR_ADV_PARM) { VSCR_ADV_PARM_Scroll(null, null); }
                    else if (myScr == this.VSCR_NST_PROT) { VSCR_NST_PROT_Scroll(null, null); }
                    else if (myScr == this.VSCR_ADV_CH_INFO) { VSCR_ADV_CH_INFO_Scroll(null, null); }
            }
            return;
        }
        
        /*********************************/
        /* End Device Setting Scrollbar
        /*********************************/
        private void MY_VSCR_SIG_PROT_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel input here drives the VSCR_ADV_PARM scrollbar.
            scroll_parameter_window(this.VSCR_ADV_PARM, e);
        }

        private void MY_VSCR_SIG_RF_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel input here drives the VSCR_ADV_CH_INFO scrollbar.
            scroll_parameter_window(this.VSCR_ADV_CH_INFO, e);
        }
        
        private void MY_VSCR_NST_PROT_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel input here drives the VSCR_NST_PROT scrollbar.
            scroll_parameter_window(this.VSCR_NST_PROT, e);
        }
        
        private void CB_MFG_DUT_TYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            resize_mfg_window();
        }

        private void NUM_RF_CH_MASK_0_ValueChanged(object sender, EventArgs e)
        {
            this.update_only_ch_list();
        }
        
        /// <summary>
        /// The set_tx_pow_param_* methods pick which TX-power rows (1, 6, 8, 11) and edit panels
        /// are visible for a region and return the extension scrollbar to 0. The gateway variant
        /// hides all of them.
        /// </summary>
        private void set_tx_pow_param_gw() { VSCR_TXPOW_EXT.Value = 0; PN_TX_POW_1.Visible = false; PN_TX_POW_6.Visible = false; PN_TX_POW_8.Visible = false; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = false; PN_EDT_POWERS_6.Visible = false; PN_EDT_POWERS_8.Visible = false; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; }
        private void set_tx_pow_param_eu8() { VSCR_TXPOW_EXT.Value = 0; PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = false; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = false; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; }
        private void set_tx_pow_param_eu4() { VSCR_TXPOW_EXT.Value = 0; PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = false; PN_TX_POW_8.Visible = false; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = false; PN_EDT_POWERS_8.Visible = false; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; }
        /// <summary>
        /// US shows rows 1, 6 and 8 in every case. Row 11 and the extension scrollbar appear only
        /// when the LoRaWAN version text contains "1.0.3" or "1.1".
        /// </summary>
        private void set_tx_pow_param_us() {
            VSCR_TXPOW_EXT.Value = 0;
            PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = true;
            PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = true;
            if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.0.3") || CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.1"))
            {
                PN_EDT_POWERS_11.Visible = true;
                PN_TX_POW_11.Visible = true;
                VSCR_TXPOW_EXT.Visible = true;
            }
            else
            {
                PN_EDT_POWERS_11.Visible = false;
                PN_TX_POW_11.Visible = false;
                VSCR_TXPOW_EXT.Visible = false;
            }
        }
        /// <summary>
        /// Same rule as US. The early PN_EDT_POWERS_11.Visible = true is always overwritten by the
        /// version branch below it.
        /// </summary>
        private void set_tx_pow_param_au()
        {
            VSCR_TXPOW_EXT.Value = 0;
            PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = true;
            PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = true;
            PN_EDT_POWERS_11.Visible = true;
            if (CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.0.3") || CB_LORAWAN_VER.SelectedItem.ToString().Contains("1.1"))
            {
                PN_EDT_POWERS_11.Visible = true;
                PN_TX_POW_11.Visible = true;
                VSCR_TXPOW_EXT.Visible = true;
            }
            else
            {
                PN_EDT_POWERS_11.Visible = false;
                PN_TX_POW_11.Visible = false;
                VSCR_TXPOW_EXT.Visible = false;
            }
        }
        private void set_tx_pow_param_cn() { PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = false; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = false; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; VSCR_TXPOW_EXT.Value = 0; }
        private void set_tx_pow_param_kr() { PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = false; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = false; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; VSCR_TXPOW_EXT.Value = 0; }
        private void set_tx_pow_param_as() { PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = false; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = false; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; VSCR_TXPOW_EXT.Value = 0; }
        private void set_tx_pow_param_ru() { PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = false; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = false; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; VSCR_TXPOW_EXT.Value = 0; }
        /// <summary>
        /// IN is the only region here besides US and AU that shows row 8, and it never shows row
        /// 11.
        /// </summary>
        private void set_tx_pow_param_in() { PN_TX_POW_1.Visible = true; PN_TX_POW_6.Visible = true; PN_TX_POW_8.Visible = true; PN_TX_POW_11.Visible = false; PN_EDT_POWERS_1.Visible = true; PN_EDT_POWERS_6.Visible = true; PN_EDT_POWERS_8.Visible = true; PN_EDT_POWERS_11.Visible = false; VSCR_TXPOW_EXT.Visible = false; VSCR_TXPOW_EXT.Value = 0; }

        /// <summary>
        /// Scrolls the TX-power panel inside its extension container. It uses the same formula as
        /// VSCR_NST_PROT_Scroll, but scaled by 0.3 and sized from PN_EDT_POWERS.
        /// </summary>
        private void VSCR_TXPOW_EXT_Scroll(object sender, ScrollEventArgs e)
        {
            const double LIMIT_RANGE_RATIO = 0.3;

            Size frame_window_size = PN_EDT_POWERS.Size;
            Size display_size = PN_EDT_POWERS.Size;
            Size content_size = PN_EDT_POWERS_EXT.Size;
            // Example: with a panel height of 200, extension height 400 and Value 100, 100*200/100
            // = 200, then 200*0.3 = 60, then 60*200/400 = 30, so Top becomes -30.
            this.PN_EDT_POWERS.Top = - (int)(VSCR_TXPOW_EXT.Value * frame_window_size.Height / 100 * LIMIT_RANGE_RATIO * display_size.Height / content_size.Height);
        }
      
        /// <summary>
        /// Copies the PC's local date and time into the six gateway time fields. Each field reads
        /// DateTime.Now separately.
        /// </summary>
        private void BT_SYNC_TIME_Click(object sender, EventArgs e)
        {
            /* update new date and time value */
            NUM_GW_YEAR.Value = (decimal)System.DateTime.Now.Year;
            NUM_GW_MONTH.Value = (decimal)System.DateTime.Now.Month;
            NUM_GW_DAY.Value = (decimal)System.DateTime.Now.Day;
            NUM_GW_HOUR.Value = (decimal)System.DateTime.Now.Hour;
            NUM_GW_MIN.Value = (decimal)System.DateTime.Now.Minute;
            NUM_GW_SEC.Value = (decimal)System.DateTime.Now.Second;
        }

        /// <summary>
        /// Does not read the checkbox itself. For each of the eight certification trees, it pushes
        /// the root node's checked state down to all child nodes, registers the root's name and
        /// state with Check_EuCerti_Test_Item, and refreshes that tree's title.
        /// </summary>
        private void CK_CERT_ADR_CheckedChanged(object sender, EventArgs e)
        {
            /* EU CERT */
            CheckAllChildNodes(TREE_CERTI_EU_TC.Nodes[0], TREE_CERTI_EU_TC.Nodes[0].Checked);
            // Every tree is passed to Check_EuCerti_Test_Item, not only the EU tree, and each is
            // read through Nodes[0], so each tree needs at least one root node.
            Check_EuCerti_Test_Item(TREE_CERTI_EU_TC.Nodes[0].Name, TREE_CERTI_EU_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_EU_TC);

            /* US CERT */
            CheckAllChildNodes(TREE_CERTI_US_TC.Nodes[0], TREE_CERTI_US_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_US_TC.Nodes[0].Name, TREE_CERTI_US_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_US_TC);

            /* AS CERT */
            CheckAllChildNodes(TREE_CERTI_AS_TC.Nodes[0], TREE_CERTI_AS_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_AS_TC.Nodes[0].Name, TREE_CERTI_AS_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_AS_TC);

            /* KR CERT */
            CheckAllChildNodes(TREE_CERTI_KR_TC.Nodes[0], TREE_CERTI_KR_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_KR_TC.Nodes[0].Name, TREE_CERTI_KR_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_KR_TC);

            /* IN CERT */
            CheckAllChildNodes(TREE_CERTI_IN_TC.Nodes[0], TREE_CERTI_IN_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_IN_TC.Nodes[0].Name, TREE_CERTI_IN_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_IN_TC);

            /* SK TELECOM CERT */
            CheckAllChildNodes(TREE_CERTI_SKT.Nodes[0], TREE_CERTI_SKT.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_SKT.Nodes[0].Name, TREE_CERTI_SKT.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_SKT);

            /* TTA CERT */
            CheckAllChildNodes(TREE_CERTI_TT_TC.Nodes[0], TREE_CERTI_TT_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_TT_TC.Nodes[0].Name, TREE_CERTI_TT_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_TT_TC);
            
            /* 923AS 2 MIC */
            CheckAllChildNodes(TREE_CERTI_AL_TC.Nodes[0], TREE_CERTI_AL_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_AL_TC.Nodes[0].Name, TREE_CERTI_AL_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_AL_TC);
        }

        /// <summary>
        /// Has the same body as CK_CERT_ADR_CheckedChanged: it re-applies each certification tree's
        /// root checked state to the tree's children and refreshes the tree titles.
        /// </summary>
        private void CK_CERT_OPT_DR_CheckedChanged(object sender, EventArgs e)
        {
            /* EU CERT */
            CheckAllChildNodes(TREE_CERTI_EU_TC.Nodes[0], TREE_CERTI_EU_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_EU_TC.Nodes[0].Name, TREE_CERTI_EU_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_EU_TC);

            /* US CERT */
            CheckAllChildNodes(TREE_CERTI_US_TC.Nodes[0], TREE_CERTI_US_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_US_TC.Nodes[0].Name, TREE_CERTI_US_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_US_TC);

            /* AS CERT */
            CheckAllChildNodes(TREE_CERTI_AS_TC.Nodes[0], TREE_CERTI_AS_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_AS_TC.Nodes[0].Name, TREE_CERTI_AS_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_AS_TC);

            /* KR CERT */
            CheckAllChildNodes(TREE_CERTI_KR_TC.Nodes[0], TREE_CERTI_KR_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_KR_TC.Nodes[0].Name, TREE_CERTI_KR_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_KR_TC);

            /* IN CERT */
            CheckAllChildNodes(TREE_CERTI_IN_TC.Nodes[0], TREE_CERTI_IN_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_IN_TC.Nodes[0].Name, TREE_CERTI_IN_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_IN_TC);

            /* SK TELECOM CERT */
            CheckAllChildNodes(TREE_CERTI_SKT.Nodes[0], TREE_CERTI_SKT.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_SKT.Nodes[0].Name, TREE_CERTI_SKT.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_SKT);

            /* TTA CERT */
            CheckAllChildNodes(TREE_CERTI_TT_TC.Nodes[0], TREE_CERTI_TT_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_TT_TC.Nodes[0].Name, TREE_CERTI_TT_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_TT_TC);

            /* 923AS 2 MIC */
            CheckAllChildNodes(TREE_CERTI_AL_TC.Nodes[0], TREE_CERTI_AL_TC.Nodes[0].Checked);
            Check_EuCerti_Test_Item(TREE_CERTI_AL_TC.Nodes[0].Name, TREE_CERTI_AL_TC.Nodes[0].Checked);

            cert_set_tested_title_text(TREE_CERTI_AL_TC);
        }

        /// <summary>
        /// Sets the MAC-command editor's captions, visibility and payload-size limits for the FOpts
        /// or payload mode (only when Module1.gAtest_flag is 0). It then always re-stacks the
        /// command, FOpts and script areas from the resulting sizes.
        /// </summary>
        private void setup_link_ana_display()
        {
            const int MAX_PAYLOAD_SIZE_FOPTS = 15;
            const int MIN_PAYLOAD_SIZE_FOPTS = 1;
            const int MIN_PAYLOAD_SIZE = 0;
            const int MAX_PAYLOAD_SIZE = 250;
            const int DEFAULT_MAC_PAYLOAD_SIZE = 10;
            bool command_view_ctrl;

            if (Module1.gAtest_flag == 0)
            {
                /* setting fieldOption or payload */
                if (this.RB_CMD_FIEDL_FO.Checked == true)
                {
                    this.GR_FOPT_PAYLOAD.Visible = true;
                    LB_MAC_1_USER_PL_SIZE_NAME.Text = "FOPTS SIZE";
                    LB_MAC_1_USER_PL_TYPE_NAME.Text = "FOPTS TYPE";
                    GR_MAC_CMD_EDIT.Text = "MAC COMMAND (FOPTS)";
                    label107.Text = "FOPTS";
                }
                else
                {
                    this.GR_FOPT_PAYLOAD.Visible = false;
                    LB_MAC_1_USER_PL_SIZE_NAME.Text = "PAYLOAD SIZE";
                    LB_MAC_1_USER_PL_TYPE_NAME.Text = "PAYLOAD TYPE";
                    GR_MAC_CMD_EDIT.Text = "MAC COMMAND (PAYLOAD)";
                    label107.Text = "PAYLOAD";
                }

                /* setting Mac Command Size */
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
                {
                    // In end-device mode, command groups 2 and 3 are offered only when the
                    // user-defined MAC option is off. Hiding them also clears their set flags, so
                    // no hidden command stays active.
                    if(this.CK_USER_DEFINED_MAC.Checked)
                    {
                        this.GRB_MAC_CMD_2.Visible = false;
                        this.GRB_MAC_CMD_3.Visible = false;
                        this.CK_MAC_CMD_2_SET.Checked = false;
                        this.CK_MAC_CMD_3_SET.Checked = false;
                    }
                    else
                    {
                        this.GRB_MAC_CMD_2.Visible = true;
                        this.GRB_MAC_CMD_3.Visible = true;
                    }                   
                }
                else
                {
                    this.GRB_MAC_CMD_2.Visible = false;
                    this.GRB_MAC_CMD_3.Visible = false;
                    this.CK_MAC_CMD_2_SET.Checked = false;
                    this.CK_MAC_CMD_3_SET.Checked = false;
                }

                /* setting Mac Command user parameter */
                if (this.CK_USER_DEFINED_MAC.Checked)
                {
                    // The FPort panel is shown only in payload mode, because FOpts carry no port.
                    command_view_ctrl = this.RB_CMD_FIEDL_FO.Checked == true ? false : true;
                    PN_FPORT_SHOW.Visible = command_view_ctrl;

                    // The value 10 is assigned before the bounds change. It lies inside both the
                    // FOpts range 1..15 and the payload range 0..250, so the assignment cannot
                    // fall outside either set of limits.
                    this.MAC_1_USER_NUM_PL_SIZE.Value = (decimal)DEFAULT_MAC_PAYLOAD_SIZE;
                    this.MAC_1_USER_NUM_PL_SIZE.Maximum = (decimal)(RB_CMD_FIEDL_FO.Checked == true ? MAX_PAYLOAD_SIZE_FOPTS : MAX_PAYLOAD_SIZE);
                    this.MAC_1_USER_NUM_PL_SIZE.Minimum = (decimal)(RB_CMD_FIEDL_FO.Checked == true ? MIN_PAYLOAD_SIZE_FOPTS : MIN_PAYLOAD_SIZE);
                }
            }



            /*=========================================*/
            /*==== setup mac command area size ========*/
            /*=========================================*/
            if (this.GRB_MAC_CMD_2.Visible == true)
            {
                Size mac_cmd_1_size = GRB_MAC_CMD_1.Size;
                Size mac_cmd_2_size = GRB_MAC_CMD_2.Size;
                Size mac_cmd_3_size = GRB_MAC_CMD_3.Size;
                Size mac_cmd_size = GR_MAC_CMD_EDIT.Size;
                // The editor height is the sum of the visible group heights plus 18 pixels. The
                // choice between three groups and one group depends only on whether group 2 is
                // visible.
                GR_MAC_CMD_EDIT.Size = new Size(mac_cmd_size.Width, mac_cmd_1_size.Height + mac_cmd_2_size.Height + mac_cmd_3_size.Height + 18);
            }
            else
            {
                Size mac_cmd_1_size = GRB_MAC_CMD_1.Size;
                Size mac_cmd_size = GR_MAC_CMD_EDIT.Size;
                GR_MAC_CMD_EDIT.Size = new Size(mac_cmd_size.Width, mac_cmd_1_size.Height + 18);
            }

            Point mac_cmd_pos = GR_MAC_CMD_EDIT.Location;
            Size mac_cmd_size_2 = GR_MAC_CMD_EDIT.Size;
            Point fopt_payload_pos = GR_FOPT_PAYLOAD.Location;
            // The FOpts/payload group is placed 2 pixels below the editor's new bottom edge, so it
            // follows any height change made above.
            this.GR_FOPT_PAYLOAD.Location = new Point(fopt_payload_pos.X, mac_cmd_pos.Y + mac_cmd_size_2.Height + 2);
            /*=========================================*/

            if (BT_SCRIPT_EDIT_ENLARGE.Text.Equals("+"))
            {
                /*=========================================*/
                /*==== setup mac command script area ======*/
                /*=========================================*/
                if (this.GR_FOPT_PAYLOAD.Visible == true)
                {
                    Point fopt_payload_pos_1 = GR_FOPT_PAYLOAD.Location;
                    Size fopt_payload_size = GR_FOPT_PAYLOAD.Size;
                    Point mac_script_pos = PN_MAC_SCRIPT.Location;
                    // The script panel goes 5 pixels below the FOpts group when that group is
                    // visible. When the group is hidden, the panel takes the group's Y position.
                    PN_MAC_SCRIPT.Location = new Point(mac_script_pos.X, fopt_payload_pos_1.Y + fopt_payload_size.Height + 5);
                }
                else
                {
                    Point fopt_payload_pos_2 = GR_FOPT_PAYLOAD.Location;
                    Point mac_script_pos_2 = PN_MAC_SCRIPT.Location;
                    PN_MAC_SCRIPT.Location = new Point(mac_script_pos_2.X, fopt_payload_pos_2.Y);
                }

                Size export_window_size = this.TAB_MAIN_MENU.Size;
                Point mac_script_pos_1 = PN_MAC_SCRIPT.Location;
                Size mac_scrip_text_size = TREE_MAC_CMD_SCRIPT.Size;
                // The script tree fills the tab down to 80 pixels above its bottom edge. For
                // example, with a tab height of 700 and the panel at Y 400, the tree height is
                // 220.
                TREE_MAC_CMD_SCRIPT.Size = new Size(mac_scrip_text_size.Width, export_window_size.Height - mac_script_pos_1.Y - 80);
                /*=========================================*/
            }
            else
            {
                Point mac_cmd_pos_new = GR_MAC_CMD_EDIT.Location;
                Point mac_script_pos_new = PN_MAC_SCRIPT.Location;
                PN_MAC_SCRIPT.Location = new Point(mac_script_pos_new.X, mac_cmd_pos_new.Y);
    
                Size export_window_size_new = this.TAB_MAIN_MENU.Size;
                Size mac_scrip_text_size_new = TREE_MAC_CMD_SCRIPT.Size;
                // In the enlarged layout, the tree height ignores the panel's position and is the
                // tab height minus 80.
                TREE_MAC_CMD_SCRIPT.Size = new Size(mac_scrip_text_size_new.Width, export_window_size_new.Height - 80);
                /*=========================================*/
            }
        }

        /// <summary>
        /// Re-lays out the editor first and then rebuilds the MAC-command list, so the list is
        /// built after the mode-dependent limits and captions are set.
        /// </summary>
        private void RB_CMD_FIEDL_PL_CheckedChanged(object sender, EventArgs e)
        {
            /* setting Mac Command display */
            this.setup_link_ana_display();
            this.refresh_mac_cmd_list();
        }

        private void RTB_MY_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RTB_MY.Clear();
        }

        /// <summary>
        /// Both field radio buttons share one path. Switching between them raises CheckedChanged on
        /// each, so the layout and list refresh run twice.
        /// </summary>
        private void RB_CMD_FIEDL_FO_CheckedChanged(object sender, EventArgs e)
        {
            /* setting Mac Command display */
            this.RB_CMD_FIEDL_PL_CheckedChanged(sender, e);
        }

        private void BT_CON_STATUS_TXT_Click(object sender, EventArgs e)
        {
            this.system_con_rwc_idn();
        }

        /// <summary>
        /// Choosing an "ANY" spreading factor forces bandwidth index 0 and locks the bandwidth box.
        /// Choosing any other factor unlocks the box but keeps its selection.
        /// </summary>
        private void CB_MFG_SF_SelectedIndexChanged(object sender, EventArgs e)
        {
            /*----------------------*/
            /* LoRa ANY Spred Factor */
            /*----------------------*/
            const int LORA_ANY_BAND_WIDTH = 0;

            if (CB_MFG_SF.SelectedItem.ToString().Contains("ANY"))
            {
                /* status the ANY item is displayed */
                CB_MFG_BW.SelectedIndex = LORA_ANY_BAND_WIDTH;
                this.CB_MFG_BW.Enabled = false;
            }
            else
            {
                this.CB_MFG_BW.Enabled = true;
            }
        }
    }
}


/* EOF */
