using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    /// <summary>
    /// Parameter-window helpers: the data rates and channel plans of each region (LoRaWAN
    /// regional parameters), the channel groups, and the MAC command parameter groups.
    /// </summary>
    public partial class Form1 : Form
    {
        // Data rates by DR number. Region indexes follow CB_LORA_REGION: 0 EU868, 1 EU433, 2 US915,
        // 3 AU915, 4 CN470, 5 KR920, 6 AS923, 7 IN865, 8 RU864; CN470 and KR920 use the first six.
        static readonly string[] DR_EU = { "DR0_SF12BW125", "DR1_SF11BW125", "DR2_SF10BW125", "DR3_SF9BW125", "DR4_SF8BW125", "DR5_SF7BW125", "DR6_SF7BW250", "DR7_FSK" };
        static readonly string[] DR_IN = { "DR0_SF12BW125", "DR1_SF11BW125", "DR2_SF10BW125", "DR3_SF9BW125", "DR4_SF8BW125", "DR5_SF7BW125", "DR6_RFU", "DR7_FSK" };
        static readonly string[] DR_US = { "DR0_SF10BW125", "DR1_SF9BW125", "DR2_SF8BW125", "DR3_SF7BW125", "DR4_SF8BW500", "DR5_RFU", "DR6_RFU", "DR7_RFU",
                                           "DR8_SF12BW500", "DR9_SF11BW500", "DR10_SF10BW500", "DR11_SF9BW500", "DR12_SF8BW500", "DR13_SF7BW500" };
        static readonly string[] DR_AU = { "DR0_SF12BW125", "DR1_SF11BW125", "DR2_SF10BW125", "DR3_SF9BW125", "DR4_SF8BW125", "DR5_SF7BW125", "DR6_SF8BW500", "DR7_RFU",
                                           "DR8_SF12BW500", "DR9_SF11BW500", "DR10_SF10BW500", "DR11_SF9BW500", "DR12_SF8BW500", "DR13_SF7BW500" };

        /// <summary>
        /// Lists DR0 to DR(num_dr-1) of the region, so an item's index is its DR number, and
        /// selects sel_idx. A box that already lists these rates for this region keeps its
        /// selection, so a choice made on screen or loaded from the DUT survives a refresh.
        /// </summary>
        private void setup_region_ed_dr(ComboBox cb, int region, int num_dr, int sel_idx)
        {
            string[] dr = (region == 2) ? DR_US : (region == 3) ? DR_AU : (region == 7) ? DR_IN : DR_EU;

            if (cb.Tag is int && (int)cb.Tag == region && cb.Items.Count == num_dr && cb.SelectedIndex >= 0)
            {
                return;
            }
            cb.Items.Clear();
            for (int i = 0; i < num_dr; i++)
            {
                cb.Items.Add(dr[i]);
            }
            cb.Tag = region;
            cb.SelectedIndex = sel_idx;
        }

        /// <summary>
        /// The gateway under test receives the uplink data rates an end device of the region
        /// sends, so its list is the end-device one.
        /// </summary>
        private void setup_region_gw_dr(ComboBox cb, int region, int num_dr, int sel_idx)
        {
            setup_region_ed_dr(cb, region, num_dr, sel_idx);
        }

        /// <summary>
        /// Writes one line per uplink channel into RTB_UL_CH_LISTUP, "CH n MHz rates" (the third
        /// field is what set_newch_freq_value shows): channels in use in bold blue, the channel at
        /// mark highlighted. The downlink lines go to RTB_DL_CH_LISTUP as they are.
        /// </summary>
        private void show_ch_list(string[] ul, bool[] used, int mark, string[] dl)
        {
            int pos = 0;

            RTB_UL_CH_LISTUP.Clear();
            RTB_UL_CH_LISTUP.Text = string.Join("\n", ul);
            for (int n = 0; n < ul.Length; n++)
            {
                RTB_UL_CH_LISTUP.Select(pos, ul[n].Length);
                if (n == mark && used[n]) make_linefont_impactblue(RTB_UL_CH_LISTUP);
                else if (n == mark) make_linefont_impact(RTB_UL_CH_LISTUP);
                else if (used[n]) make_linefont_blue(RTB_UL_CH_LISTUP);
                else make_linefont_unimpact(RTB_UL_CH_LISTUP);
                pos += ul[n].Length + 1;
            }
            RTB_UL_CH_LISTUP.Select(0, 0);
            RTB_DL_CH_LISTUP.Text = string.Join("\n", dl);
        }

        /// <summary>
        /// Channel list of a region whose channels are bits of NUM_PERF_TXPOW_CH_MASK: the default
        /// channels, then the verification channel (NUM_CH_VERI_FREQ, written to the tester as UL_CH
        /// veri_idx), as many lines as the region's mask has bits. RX1 answers on the uplink
        /// channel, RX2 on its fixed frequency.
        /// </summary>
        private void update_ch_list_ato_mask(double[] freq, int veri_idx, float veri_freq, string rx2)
        {
            int mask = (int)NUM_PERF_TXPOW_CH_MASK.Value;
            int max = get_max_ch_mask(CB_LORA_REGION.SelectedItem.ToString());
            int num_ch = 0;

            while ((max >> num_ch) != 0)
            {
                num_ch++;
            }
            string[] ul = new string[num_ch];
            bool[] used = new bool[num_ch];
            for (int n = 0; n < num_ch; n++)
            {
                ul[n] = "CH " + n;
                if (n < freq.Length) ul[n] += " " + freq[n].ToString("F4") + " DR0-DR5";
                else if (n == veri_idx) ul[n] += " " + veri_freq.ToString("F4") + " DR0-DR5";
                used[n] = ((mask >> n) & 1) != 0;
            }
            show_ch_list(ul, used, veri_idx, new string[] { "RX1 = UL CH", "RX2 " + rx2 });
        }

        /// <summary>
        /// Channel list of a region with fixed channel rasters: num_125 channels from ul0 in 200 kHz
        /// steps, then (wide0 above 0) eight 500 kHz channels from wide0 in 1.6 MHz steps. In
        /// end-device mode the group in CB_US_CHGRP_A is in use (eight channels and, with wide
        /// channels, wide channel g); in gateway mode the bits of NUM_RF_CH_MASK_0..5.
        /// </summary>
        private void update_grp_ch_list(double ul0, string ul_dr, int num_125, double wide0, string wide_dr,
                                        double dl0, double dl_step, int num_dl, string dl_dr, string rx2)
        {
            bool gw = CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY");
            int grp = CB_US_CHGRP_A.SelectedIndex;
            decimal[] masks = { NUM_RF_CH_MASK_0.Value, NUM_RF_CH_MASK_1.Value, NUM_RF_CH_MASK_2.Value,
                                NUM_RF_CH_MASK_3.Value, NUM_RF_CH_MASK_4.Value, NUM_RF_CH_MASK_5.Value };
            int num_ch = num_125 + ((wide0 > 0) ? 8 : 0);
            string[] ul = new string[num_ch];
            bool[] used = new bool[num_ch];
            string[] dl = new string[num_dl + 1];

            for (int n = 0; n < num_ch; n++)
            {
                bool wide = n >= num_125;
                double freq = wide ? wide0 + 1.6 * (n - num_125) : ul0 + 0.2 * n;
                ul[n] = "CH " + n + " " + freq.ToString("F4") + " " + (wide ? wide_dr : ul_dr);
                if (gw) used[n] = (((int)masks[n / 16] >> (n % 16)) & 1) != 0;
                else used[n] = wide ? (n - num_125 == grp) : (n / 8 == grp);
            }
            for (int m = 0; m < num_dl; m++)
            {
                dl[m] = "DL CH " + m + " " + (dl0 + dl_step * m).ToString("F4") + " " + dl_dr;
            }
            dl[num_dl] = "RX2 " + rx2;
            show_ch_list(ul, used, -1, dl);
        }

        private void update_eu8_ch_list()
        {
            update_ch_list_ato_mask(new double[] { 868.1, 868.3, 868.5 }, 3, Module1.gCH_VERI_FREQ_EU8, "869.5250 DR0_SF12BW125");
        }

        private void update_eu4_ch_list()
        {
            update_ch_list_ato_mask(new double[] { 433.175, 433.375, 433.575 }, 4, Module1.gCH_VERI_FREQ_EU4, "434.6650 DR0_SF12BW125");
        }

        private void update_kr_ch_list()
        {
            update_ch_list_ato_mask(new double[] { 922.1, 922.3, 922.5 }, 4, Module1.gCH_VERI_FREQ_KR, "921.9000 DR0_SF12BW125");
        }

        private void update_as_ch_list()
        {
            update_ch_list_ato_mask(new double[] { 923.2, 923.4 }, 4, Module1.gCH_VERI_FREQ_AS, "923.2000 DR2_SF10BW125");
        }

        private void update_in_ch_list()
        {
            update_ch_list_ato_mask(new double[] { 865.0625, 865.4025, 865.985 }, 3, Module1.gCH_VERI_FREQ_IN, "866.5500 DR2_SF10BW125");
        }

        private void update_ru_ch_list()
        {
            update_ch_list_ato_mask(new double[] { 868.9, 869.1 }, 4, Module1.gCH_VERI_FREQ_RU, "869.1000 DR0_SF12BW125");
        }

        private void update_us_ch_list()
        {
            update_grp_ch_list(902.3, "DR0-DR3", 64, 903.0, "DR4", 923.3, 0.6, 8, "DR8-DR13", "923.3000 DR8_SF12BW500");
        }

        private void update_au_ch_list()
        {
            update_grp_ch_list(915.2, "DR0-DR5", 64, 915.9, "DR6", 923.3, 0.6, 8, "DR8-DR13", "923.3000 DR8_SF12BW500");
        }

        /// <summary>
        /// CN470: 96 uplink channels in twelve groups; RX1 answers on downlink channel (uplink
        /// channel mod 48).
        /// </summary>
        private void update_cn_ch_list()
        {
            update_grp_ch_list(470.3, "DR0-DR5", 96, 0, "", 500.3, 0.2, 48, "DR0-DR5", "505.3000 DR0_SF12BW125");
        }

        /// <summary>
        /// Gives CB_US_CHGRP_A the groups 1 to num (eight channels each). The list is rebuilt, with
        /// no selection, only when the number of groups changes.
        /// </summary>
        private void set_ch_group_list(int num)
        {
            if (CB_US_CHGRP_A.Items.Count != num)
            {
                CB_US_CHGRP_A.Items.Clear();
                for (int i = 1; i <= num; i++)
                {
                    CB_US_CHGRP_A.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// Sets up the CN470 channel group for the operator: LoRaWAN uses gCnChGrpA; CLAA (modes A
        /// to E) and ICA (INTER, SAME) show their mode box and take the group kept for the mode.
        /// gSetting_Ch_Group is raised meanwhile, so the handlers this sets off leave the status
        /// bar alone and do not call back here.
        /// </summary>
        private void setup_china_chgroup()
        {
            string op = CB_OPERATOR.SelectedItem.ToString();
            string[] modes = op.Contains("CLAA") ? new string[] { "A", "B", "C", "D", "E" } : new string[] { "INTER", "SAME" };

            Module1.gSetting_Ch_Group = 1;
            set_ch_group_list(12);
            PN_CLAA_MODE.Visible = !op.Contains("LoRa");
            if (op.Contains("LoRa"))
            {
                CB_US_CHGRP_A.SelectedIndex = Module1.gCnChGrpA;
            }
            else
            {
                if (CB_CLAA_MODE.Items.Count != modes.Length || !CB_CLAA_MODE.Items[0].ToString().Equals(modes[0]))
                {
                    CB_CLAA_MODE.Items.Clear();
                    CB_CLAA_MODE.Items.AddRange(modes);
                }
                CB_CLAA_MODE.SelectedIndex = op.Contains("CLAA") ? Module1.gClaaMode : Module1.gICAMode;
                recall_claa_mode_idx();
                // CLAA modes A to C keep no group of their own.
                if (CB_US_CHGRP_A.SelectedIndex < 0)
                {
                    CB_US_CHGRP_A.SelectedIndex = 0;
                }
            }
            Module1.gSetting_Ch_Group = Module1.DISABLE;
        }

        /// <summary>
        /// Sets up the US915 plan (region index 2) only when the region name contains "US": eight
        /// channel groups, uplink DR0-DR4, RX2 and ping slots DR8-DR13 (RX2 default DR8). In
        /// gateway mode the channel masks come from gChMask_US_0..4 instead.
        /// </summary>
        private void setup_region_chmask_us915()
        {
            setup_region_chmask_us_au("US", 2, 5, Module1.gUsChGrpA, Module1.gUplinkDrIdx_US, new ushort[] {
                Module1.gChMask_US_0, Module1.gChMask_US_1, Module1.gChMask_US_2, Module1.gChMask_US_3, Module1.gChMask_US_4 });
        }

        /// <summary>
        /// Same as US915 for AU915 (region index 3), whose uplink runs DR0-DR6.
        /// </summary>
        private void setup_region_chmask_au915()
        {
            setup_region_chmask_us_au("AU", 3, 7, Module1.gAuChGrpA, Module1.gUplinkDrIdx_AU, new ushort[] {
                Module1.gChMask_AU_0, Module1.gChMask_AU_1, Module1.gChMask_AU_2, Module1.gChMask_AU_3, Module1.gChMask_AU_4 });
        }

        private void setup_region_chmask_us_au(string name, int region, int num_ul_dr, int grp, int ul_dr_idx, ushort[] mask)
        {
            if (CB_LORA_REGION.SelectedItem.ToString().Contains(name))
            {
                update_link_adr_mask_max();
                set_ch_group_list(8);
                CB_US_CHGRP_A.SelectedIndex = grp;
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
                {
                    set_ed_dr_list(region, num_ul_dr, 14, 0, 0, 8);
                    setup_region_ed_dr(MAC_1_PING_DR_CB, region, 14, 8);
                    setup_region_ed_dr(MAC_2_PING_DR_CB, region, 14, 8);
                    setup_region_ed_dr(MAC_3_PING_DR_CB, region, 14, 8);
                }
                else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
                {
                    // Mask 4 holds the eight 500 kHz channels only.
                    NUM_RF_CH_MASK_4.Maximum = 255;
                    NUM_RF_CH_MASK_0.Value = mask[0];
                    NUM_RF_CH_MASK_1.Value = mask[1];
                    NUM_RF_CH_MASK_2.Value = mask[2];
                    NUM_RF_CH_MASK_3.Value = mask[3];
                    NUM_RF_CH_MASK_4.Value = mask[4];
                    setup_region_gw_dr(CB_PROT_GWT_UL_DR, region, num_ul_dr, ul_dr_idx);
                    setup_region_gw_dr(CB_PERF_TXPOW_DR, region, num_ul_dr, ul_dr_idx);
                }
                update_only_ch_list();
            }
        }

        /// <summary>
        /// Flips an enlarge button between "+" and "-", as BT_SCRIPT_EDIT_ENLARGE_Click does.
        /// </summary>
        private void change_bt_text_p_m(Button bt)
        {
            bt.Text = bt.Text.Equals("-") ? "+" : "-";
        }

        /// <summary>
        /// A session key or device address read back for the MFG test is usable when it is 1 to 32
        /// hex digits.
        /// </summary>
        private bool MFG_NWK_APP_KEY_verify(string key)
        {
            if (key.Length == 0 || key.Length > 32)
            {
                return false;
            }
            foreach (char c in key)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        // End-device MAC commands that carry parameters, in the order of the group boxes that
        // show_edt_mac_cmd_param_grp receives.
        static readonly string[] EDT_MAC_CMD_WITH_PARAMS = { "LINK_ADR_REQ", "DUTY_CYCLE", "RX_PARAM_SETUP", "TX_PARAM_SETUP", "NEW_CHANNEL",
            "RX_TIMING_SETUP", "LINK_CHECK_ANS", "DL_CHANNEL", "FORCE_REJOIN_REQ", "ADR_SETUP_REQ", "PING_SLOT_CH_REQ", "BEACON_FREQ",
            "REJOIN_SETUP_REQ", "ECHO_REQUEST_TM", "ENABLE_CW_MODE_TM" };

        /// <summary>
        /// Moves the parameter group of the command chosen in cb into view; the others stay parked
        /// where hide_gr_mac_n_cmd put them. A command without parameters shows none.
        /// </summary>
        private void show_edt_mac_cmd_param_grp(ComboBox cb, params GroupBox[] grp)
        {
            int i = Array.IndexOf(EDT_MAC_CMD_WITH_PARAMS, cb.Text);
            if (i >= 0)
            {
                grp[i].Location = new Point(211, 8);
            }
        }

        /// <summary>
        /// The end-device counterpart of set_gwt_mac_cmd_1_params: the group box is 120 high with
        /// the user-defined MAC and its payload panel, 90 otherwise, showing the chosen command's
        /// parameters.
        /// </summary>
        private void set_edt_mac_cmd_1_params()
        {
            PN_USER_PAYLOAD_1.Visible = false;
            hide_gr_mac_1_cmd();
            if (CK_USER_DEFINED_MAC.Checked == true)
            {
                GRB_USER_DEFINED_MAC_PARAM_1.Location = new Point(211, 8);
                set_user_payload_visible();
                GRB_MAC_CMD_1.Size = new Size(644, 120);
            }
            else
            {
                GRB_MAC_CMD_1.Size = new Size(644, 90);
                show_edt_mac_cmd_param_grp(CB_UTIL_EDT_MAC_CMD_1, GRB_LINK_ADR_PARAM_CONFIG_1, GRB_DUTY_CYCLE_PARAM_CONFIG_1, GRB_RX_PARAM_CONFIG_1,
                    GRB_TX_PARAM_CONFIG_1, GRB_NEW_CH_PARAM_CONFIG_1, GRB_RX_TIMING_PARAM_CONFIG_1, GRB_LINK_CHECK_ANS_PARAM_CONFIG_1,
                    GRB_DL_CH_PARAM_CONFIG_1, GRB_FORCE_REJOIN_REQ_1, GRB_ADR_SETUP_REQ_1, GRB_PING_SLOT_CH_REQ_1, GRB_BEACON_FREQ_1,
                    GRB_REJOIN_SETUP_REQ_1, GRB_ECHO_RQST_TM_CONFIG_1, GRB_ENABLE_CW_TM_CONFIG_1);
            }
        }

        private void set_edt_mac_cmd_2_params()
        {
            hide_gr_mac_2_cmd();
            show_edt_mac_cmd_param_grp(CB_UTIL_EDT_MAC_CMD_2, GRB_LINK_ADR_PARAM_CONFIG_2, GRB_DUTY_CYCLE_PARAM_CONFIG_2, GRB_RX_PARAM_CONFIG_2,
                GRB_TX_PARAM_CONFIG_2, GRB_NEW_CH_PARAM_CONFIG_2, GRB_RX_TIMING_PARAM_CONFIG_2, GRB_LINK_CHECK_ANS_PARAM_CONFIG_2,
                GRB_DL_CH_PARAM_CONFIG_2, GRB_FORCE_REJOIN_REQ_2, GRB_ADR_SETUP_REQ_2, GRB_PING_SLOT_CH_REQ_2, GRB_BEACON_FREQ_2,
                GRB_REJOIN_SETUP_REQ_2, GRB_ECHO_RQST_TM_CONFIG_2, GRB_ENABLE_CW_TM_CONFIG_2);
        }

        private void set_edt_mac_cmd_3_params()
        {
            hide_gr_mac_3_cmd();
            show_edt_mac_cmd_param_grp(CB_UTIL_EDT_MAC_CMD_3, GRB_LINK_ADR_PARAM_CONFIG_3, GRB_DUTY_CYCLE_PARAM_CONFIG_3, GRB_RX_PARAM_CONFIG_3,
                GRB_TX_PARAM_CONFIG_3, GRB_NEW_CH_PARAM_CONFIG_3, GRB_RX_TIMING_PARAM_CONFIG_3, GRB_LINK_CHECK_ANS_PARAM_CONFIG_3,
                GRB_DL_CH_PARAM_CONFIG_3, GRB_FORCE_REJOIN_REQ_3, GRB_ADR_SETUP_REQ_3, GRB_PING_SLOT_CH_REQ_3, GRB_BEACON_FREQ_3,
                GRB_REJOIN_SETUP_REQ_3, GRB_ECHO_RQST_TM_CONFIG_3, GRB_ENABLE_CW_TM_CONFIG_3);
        }
    }
}
