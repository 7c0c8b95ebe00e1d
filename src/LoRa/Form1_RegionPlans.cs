/*
 * Configures the LoRa test form for the selected certification items, data rates and region.
 * Check_AsCerti_Test_Item maps an item name to one static CERTI_AS flag in Module1, and the perf
 * helpers show, hide or label data-rate checkboxes and copy combo selections into summary labels.
 * Each setup_region_chmask_* method does nothing unless CB_LORA_REGION's text contains its region
 * key. When it matches, it resets the link ADR mask limits, writes the RX2 labels, loads stored
 * Module1 values into numeric controls and fills the data-rate combos for end-device or gateway
 * mode. It then rebuilds that region's channel list, and the shared state throughout is the form's
 * controls plus Module1's static fields.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq.Expressions;

// 필요에 따라 .NET to COM 인터롭 DLL을 사용하십시오.
using Word = Microsoft.Office.Interop.Word;
using OpenTK.Graphics.ES20;


namespace LoRa
{
    /// <summary>
    /// Form1에 대한 요약입니다.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets the Module1 flag whose key is a substring of item to check. The first matching key
        /// in the chain wins, and an item that matches no key changes no flag. Because
        /// string.Contains is an ordinal substring test, item may carry extra text around the key.
        /// A null item throws NullReferenceException at the first test.
        /// </summary>
        private void Check_AsCerti_Test_Item(string item, bool check)
        {
            // No key here is a substring of another key, so each item reaches only its own branch.
            // For example, "CERTI_AS_15_10" does not contain "CERTI_AS_15_01" and skips that
            // earlier test.
            if ((item.Contains("CERTI_AS_01_01")))
            {
                Module1.CERTI_AS_01_01_CK = check;
            }

            else if ((item.Contains("CERTI_AS_02_01")))
            {
                Module1.CERTI_AS_02_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_02_02")))
            {
                Module1.CERTI_AS_02_02_CK = check;
            }

            else if ((item.Contains("CERTI_AS_03_01")))
            {
                Module1.CERTI_AS_03_01_CK = check;
            }

            else if ((item.Contains("CERTI_AS_04_01")))
            {
                Module1.CERTI_AS_04_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_04_02")))
            {
                Module1.CERTI_AS_04_02_CK = check;
            }

            else if ((item.Contains("CERTI_AS_05_01")))
            {
                Module1.CERTI_AS_05_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_05_02")))
            {
                Module1.CERTI_AS_05_02_CK = check;
            }

            else if ((item.Contains("CERTI_AS_06_01")))
            {
                Module1.CERTI_AS_06_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_06_02")))
            {
                Module1.CERTI_AS_06_02_CK = check;
            }
            else if ((item.Contains("CERTI_AS_06_03")))
            {
                Module1.CERTI_AS_06_03_CK = check;
            }
            else if ((item.Contains("CERTI_AS_06_04")))
            {
                Module1.CERTI_AS_06_04_CK = check;
            }

            else if ((item.Contains("CERTI_AS_07_01")))
            {
                Module1.CERTI_AS_07_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_07_02")))
            {
                Module1.CERTI_AS_07_02_CK = check;
            }

            else if ((item.Contains("CERTI_AS_08_01")))
            {
                Module1.CERTI_AS_08_01_CK = check;
            }

            else if ((item.Contains("CERTI_AS_09_01")))
            {
                Module1.CERTI_AS_09_01_CK = check;
            }

            else if ((item.Contains("CERTI_AS_10_01")))
            {
                Module1.CERTI_AS_10_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_10_02")))
            {
                Module1.CERTI_AS_10_02_CK = check;
            }
            else if ((item.Contains("CERTI_AS_10_03")))
            {
                Module1.CERTI_AS_10_03_CK = check;
            }
            else if ((item.Contains("CERTI_AS_10_04")))
            {
                Module1.CERTI_AS_10_04_CK = check;
            }
            else if ((item.Contains("CERTI_AS_10_05")))
            {
                Module1.CERTI_AS_10_05_CK = check;
            }

            else if ((item.Contains("CERTI_AS_11_01")))
            {
                Module1.CERTI_AS_11_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_11_02")))
            {
                Module1.CERTI_AS_11_02_CK = check;
            }

            else if ((item.Contains("CERTI_AS_12_01")))
            {
                Module1.CERTI_AS_12_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_12_02")))
            {
                Module1.CERTI_AS_12_02_CK = check;
            }
            else if ((item.Contains("CERTI_AS_12_03")))
            {
                Module1.CERTI_AS_12_03_CK = check;
            }
            else if ((item.Contains("CERTI_AS_12_04")))
            {
                Module1.CERTI_AS_12_04_CK = check;
            }
            else if ((item.Contains("CERTI_AS_12_05")))
            {
                Module1.CERTI_AS_12_05_CK = check;
            }


            else if ((item.Contains("CERTI_AS_13_01")))
            {
                Module1.CERTI_AS_13_01_CK = check;
            }

            else if ((item.Contains("CERTI_AS_14_01")))
            {
                Module1.CERTI_AS_14_01_CK = check;
            }

            else if ((item.Contains("CERTI_AS_15_01")))
            {
                Module1.CERTI_AS_15_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_02")))
            {
                Module1.CERTI_AS_15_02_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_03")))
            {
                Module1.CERTI_AS_15_03_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_04")))
            {
                Module1.CERTI_AS_15_04_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_05")))
            {
                Module1.CERTI_AS_15_05_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_06")))
            {
                Module1.CERTI_AS_15_06_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_07")))
            {
                Module1.CERTI_AS_15_07_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_08")))
            {
                Module1.CERTI_AS_15_08_CK = check;

            }
            else if ((item.Contains("CERTI_AS_15_09")))
            {
                Module1.CERTI_AS_15_09_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_10")))
            {
                Module1.CERTI_AS_15_10_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_11")))
            {
                Module1.CERTI_AS_15_11_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_12")))
            {
                Module1.CERTI_AS_15_12_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_13")))
            {
                Module1.CERTI_AS_15_13_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_14")))
            {
                Module1.CERTI_AS_15_14_CK = check;
            }
            else if ((item.Contains("CERTI_AS_15_15")))
            {
                Module1.CERTI_AS_15_15_CK = check;
            }

            else if ((item.Contains("CERTI_AS_16_01")))
            {
                Module1.CERTI_AS_16_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_16_02")))
            {
                Module1.CERTI_AS_16_02_CK = check;
            }
            else if ((item.Contains("CERTI_AS_16_03")))
            {
                Module1.CERTI_AS_16_03_CK = check;
            }
            else if ((item.Contains("CERTI_AS_16_04")))
            {
                Module1.CERTI_AS_16_04_CK = check;
            }
            else if ((item.Contains("CERTI_AS_16_05")))
            {
                Module1.CERTI_AS_16_05_CK = check;
            }

            else if ((item.Contains("CERTI_AS_17_01")))
            {
                Module1.CERTI_AS_17_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_17_02")))
            {
                Module1.CERTI_AS_17_02_CK = check;
            }
            else if ((item.Contains("CERTI_AS_17_03")))
            {
                Module1.CERTI_AS_17_03_CK = check;
            }
            else if ((item.Contains("CERTI_AS_17_04")))
            {
                Module1.CERTI_AS_17_04_CK = check;
            }
            else if ((item.Contains("CERTI_AS_17_05")))
            {
                Module1.CERTI_AS_17_05_CK = check;
            }
            else if ((item.Contains("CERTI_AS_17_06")))
            {
                Module1.CERTI_AS_17_06_CK = check;
            }
            else if ((item.Contains("CERTI_AS_17_07")))
            {
                Module1.CERTI_AS_17_07_CK = check;
            }

            else if ((item.Contains("CERTI_AS_18_01")))
            {
                Module1.CERTI_AS_18_01_CK = check;
            }
            else if ((item.Contains("CERTI_AS_18_02")))
            {
                Module1.CERTI_AS_18_02_CK = check;
            }
            else if ((item.Contains("CERTI_AS_18_03")))
            {
                Module1.CERTI_AS_18_03_CK = check;
            }
            else if ((item.Contains("CERTI_AS_18_04")))
            {
                Module1.CERTI_AS_18_04_CK = check;
            }


        }

        /// <summary>
        /// Each click builds and shows a new, non-modal manual window, so repeated clicks open
        /// several copies.
        /// </summary>
        private void howToUseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Form_manual().Show();
        }


        /// <summary>
        /// title_chararr is an array of pointers to null-terminated sbyte strings. new
        /// string(sbyte*) reads each one up to its terminator. The array must hold valid entries up
        /// to index min(max(num_rx1, num_rx2), 8) - 1. RX1 and RX2 both read the same entries, so
        /// RX1 DRn and RX2 DRn get the same label text. Example: num_rx1 = 6 and num_rx2 = 2 shows
        /// RX1 DR0 to DR5 and hides RX1 DR6 and DR7. It also shows RX2 DR0 and DR1 and hides RX2
        /// DR2 to DR7.
        /// </summary>
        private unsafe void set_perf_rx1_rx2_text(SByte** title_chararr, int num_rx1, int num_rx2)
        {

            // RX1 slots DR0 to DR4 are only ever turned on here. When num_rx1 is too small, their
            // visibility and checked state stay as they were.
            if (num_rx1 > 0)
            {
                this.CK_PERF_RX1_DR0.Visible = true;
                this.LB_PERF_RX1_DR0.Visible = true;
                this.LB_PERF_RX1_DR0.Text = new string(title_chararr[0]);
            }

            if (num_rx1 > 1)
            {
                this.CK_PERF_RX1_DR1.Visible = true;
                this.LB_PERF_RX1_DR1.Visible = true;
                this.LB_PERF_RX1_DR1.Text = new string(title_chararr[1]);

            }
            if (num_rx1 > 2)
            {
                this.CK_PERF_RX1_DR2.Visible = true;
                this.LB_PERF_RX1_DR2.Visible = true;
                this.LB_PERF_RX1_DR2.Text = new string(title_chararr[2]);

            }
            if (num_rx1 > 3)
            {
                this.CK_PERF_RX1_DR3.Visible = true;
                this.LB_PERF_RX1_DR3.Visible = true;
                this.LB_PERF_RX1_DR3.Text = new string(title_chararr[3]);
            }
            if (num_rx1 > 4)
            {
                this.CK_PERF_RX1_DR4.Visible = true;
                this.LB_PERF_RX1_DR4.Visible = true;
                this.LB_PERF_RX1_DR4.Text = new string(title_chararr[4]);
            }
            // From DR5 on, a slot past num_rx1 is hidden and unchecked, so a data rate the region
            // lacks cannot stay selected while invisible.
            if (num_rx1 > 5)
            {
                this.CK_PERF_RX1_DR5.Visible = true;
                this.LB_PERF_RX1_DR5.Visible = true;
                this.LB_PERF_RX1_DR5.Text = new string(title_chararr[5]);

            }
            else
            {
                this.CK_PERF_RX1_DR5.Visible = false;
                this.LB_PERF_RX1_DR5.Visible = false;
                this.CK_PERF_RX1_DR5.Checked = false;
            }
            if (num_rx1 > 6)
            {
                this.CK_PERF_RX1_DR6.Visible = true;
                this.LB_PERF_RX1_DR6.Visible = true;
                this.LB_PERF_RX1_DR6.Text = new string(title_chararr[6]);
            }
            else
            {
                this.CK_PERF_RX1_DR6.Visible = false;
                this.LB_PERF_RX1_DR6.Visible = false;
                this.CK_PERF_RX1_DR6.Checked = false;

            }
            if (num_rx1 > 7)
            {
                this.CK_PERF_RX1_DR7.Visible = true;
                this.LB_PERF_RX1_DR7.Visible = true;
                this.LB_PERF_RX1_DR7.Text = new string(title_chararr[7]);
            }

            else
            {
                this.CK_PERF_RX1_DR7.Visible = false;
                this.LB_PERF_RX1_DR7.Visible = false;
                this.CK_PERF_RX1_DR7.Checked = false;

            }

            // Every RX2 slot, DR0 included, is switched both ways, so a smaller num_rx2 clears
            // slots left on by an earlier call.
            if (num_rx2 > 0)
            {
                this.CK_PERF_RX2_DR0.Visible = true;
                this.LB_PERF_RX2_DR0.Visible = true;
                this.LB_PERF_RX2_DR0.Text = new string(title_chararr[0]);
            }
            else
            {
                this.CK_PERF_RX2_DR0.Visible = false;
                this.LB_PERF_RX2_DR0.Visible = false;
                this.CK_PERF_RX2_DR0.Checked = false;
            }

            if (num_rx2 > 1)
            {
                this.CK_PERF_RX2_DR1.Visible = true;
                this.LB_PERF_RX2_DR1.Visible = true;
                this.LB_PERF_RX2_DR1.Text = new string(title_chararr[1]);

            }
            else
            {
                this.CK_PERF_RX2_DR1.Visible = false;
                this.LB_PERF_RX2_DR1.Visible = false;
                this.CK_PERF_RX2_DR1.Checked = false;
            }
            if (num_rx2 > 2)
            {
                this.CK_PERF_RX2_DR2.Visible = true;
                this.LB_PERF_RX2_DR2.Visible = true;
                this.LB_PERF_RX2_DR2.Text = new string(title_chararr[2]);

            }
            else
            {
                this.CK_PERF_RX2_DR2.Visible = false;
                this.LB_PERF_RX2_DR2.Visible = false;
                this.CK_PERF_RX2_DR2.Checked = false;
            }
            if (num_rx2 > 3)
            {
                this.CK_PERF_RX2_DR3.Visible = true;
                this.LB_PERF_RX2_DR3.Visible = true;
                this.LB_PERF_RX2_DR3.Text = new string(title_chararr[3]);
            }
            else
            {
                this.CK_PERF_RX2_DR3.Visible = false;
                this.LB_PERF_RX2_DR3.Visible = false;
                this.CK_PERF_RX2_DR3.Checked = false;
            }
            if (num_rx2 > 4)
            {
                this.CK_PERF_RX2_DR4.Visible = true;
                this.LB_PERF_RX2_DR4.Visible = true;
                this.LB_PERF_RX2_DR4.Text = new string(title_chararr[4]);
            }
            else
            {
                this.CK_PERF_RX2_DR4.Visible = false;
                this.LB_PERF_RX2_DR4.Visible = false;
                this.CK_PERF_RX2_DR4.Checked = false;
            }
            if (num_rx2 > 5)
            {
                this.CK_PERF_RX2_DR5.Visible = true;
                this.LB_PERF_RX2_DR5.Visible = true;
                this.LB_PERF_RX2_DR5.Text = new string(title_chararr[5]);

            }
            else
            {
                this.CK_PERF_RX2_DR5.Visible = false;
                this.LB_PERF_RX2_DR5.Visible = false;
                this.CK_PERF_RX2_DR5.Checked = false;
            }
            if (num_rx2 > 6)
            {
                this.CK_PERF_RX2_DR6.Visible = true;
                this.LB_PERF_RX2_DR6.Visible = true;
                this.LB_PERF_RX2_DR6.Text = new string(title_chararr[6]);
            }
            else
            {
                this.CK_PERF_RX2_DR6.Visible = false;
                this.LB_PERF_RX2_DR6.Visible = false;
                this.CK_PERF_RX2_DR6.Checked = false;

            }
            if (num_rx2 > 7)
            {
                this.CK_PERF_RX2_DR7.Visible = true;
                this.LB_PERF_RX2_DR7.Visible = true;
                this.LB_PERF_RX2_DR7.Text = new string(title_chararr[7]);
            }

            else
            {
                this.CK_PERF_RX2_DR7.Visible = false;
                this.LB_PERF_RX2_DR7.Visible = false;
                this.CK_PERF_RX2_DR7.Checked = false;

            }


        }
        /// <summary>
        /// Copies the current region, class, device mode, scenario and LoRaWAN version selections
        /// into the perf info labels. It then shows the scenario row only for end-device mode.
        /// </summary>
        private void update_perf_info_window()
        {
            // Any exception, such as a combo with no selection, is swallowed. Labels assigned
            // before the failing line keep their new text, and later ones keep their old text.
            try
            {
                this.LB_PERF_INFO_REGION.Text = CB_LORA_REGION.SelectedItem.ToString();
                this.LB_PERF_INFO_CLASS.Text = CB_PERF_TEST_CLASS.SelectedItem.ToString();
                this.LB_PERF_INFO_DUT_TYPE.Text = CB_RWC5020_MODE.SelectedItem.ToString();

                // A report selection of 2 takes the scenario from the TX power mode combo. Any
                // other value takes it from the error check method combo.
                if (Module1.gPerfTestReportSel == 2)
                {
                    this.LB_PERF_INFO_SCENARIO.Text = CB_PERF_TXPOW_MODE.SelectedItem.ToString();
                }
                else
                {
                    this.LB_PERF_INFO_SCENARIO.Text = CB_ERR_CHK_METHOD.SelectedItem.ToString();
                }

                this.LB_PERF_INFO_LORA_WAN.Text = CB_LORAWAN_VER.SelectedItem.ToString();

            }
            catch (Exception)
            {

            }

            // This check runs outside the try, so it still executes after a failure above. It
            // reads CB_RWC5020_MODE.SelectedItem directly.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
            {
                this.LB_SCENARIO_INFO_TITLE.Visible = true;
                this.LB_PERF_INFO_SCENARIO.Visible = true;
            }
            else
            {
                this.LB_SCENARIO_INFO_TITLE.Visible = false;
                this.LB_PERF_INFO_SCENARIO.Visible = false;
            }
        }

        /// <summary>
        /// Highlights the current selection: light blue background on RB, with bold black text. The
        /// font and text color are applied to RTB_UL_CH_LISTUP's selection, not to RB's.
        /// </summary>
        private void make_linefont_impact(System.Windows.Forms.RichTextBox RB)
        {
            System.Drawing.Color t = System.Drawing.Color.LightBlue;
            RB.SelectionBackColor = t;
            // The Font(Font, FontStyle) constructor copies the selection's current family and size
            // and replaces only the style.
            Font w = new Font(RTB_UL_CH_LISTUP.SelectionFont, FontStyle.Bold);
            RTB_UL_CH_LISTUP.SelectionFont = w;
            System.Drawing.Color x = System.Drawing.Color.Black;
            RTB_UL_CH_LISTUP.SelectionColor = x;
        }

        /// <summary>
        /// Same as make_linefont_impact, but the bold text is royal blue instead of black.
        /// </summary>
        private void make_linefont_impactblue(System.Windows.Forms.RichTextBox RB)
        {
            System.Drawing.Color t = System.Drawing.Color.LightBlue;
            RB.SelectionBackColor = t;
            Font w = new Font(RTB_UL_CH_LISTUP.SelectionFont, FontStyle.Bold);
            RTB_UL_CH_LISTUP.SelectionFont = w;
            System.Drawing.Color x = System.Drawing.Color.RoyalBlue;
            RTB_UL_CH_LISTUP.SelectionColor = x;
        }

        /// <summary>
        /// Bold royal blue text on RB's normal background, with no highlight color.
        /// </summary>
        private void make_linefont_blue(System.Windows.Forms.RichTextBox RB)
        {
            System.Drawing.Color t = RB.BackColor;
            RB.SelectionBackColor = t;
            Font w = new Font(RTB_UL_CH_LISTUP.SelectionFont, FontStyle.Bold);
            RTB_UL_CH_LISTUP.SelectionFont = w;
            System.Drawing.Color x = System.Drawing.Color.RoyalBlue;
            RTB_UL_CH_LISTUP.SelectionColor = x;
        }

        /// <summary>
        /// Undoes the highlight variants. It restores RB's normal background, regular weight and
        /// black text on the selection.
        /// </summary>
        private void make_linefont_unimpact(System.Windows.Forms.RichTextBox RB)
        {
            System.Drawing.Color t = RB.BackColor;
            RB.SelectionBackColor = t;
            Font w = new Font(RTB_UL_CH_LISTUP.SelectionFont, FontStyle.Regular);
            RTB_UL_CH_LISTUP.SelectionFont = w;
            System.Drawing.Color x = System.Drawing.Color.Black;
            RTB_UL_CH_LISTUP.SelectionColor = x;
        }

        /// <summary>
        /// Applies EU 868 settings when the region text contains "EU_868". Gateway mode fills two
        /// uplink DR combos through setup_region_gw_dr. End-device mode loads the verification
        /// frequency and all end-device DR combos.
        /// </summary>
        private void setup_region_chmask_eu868()
        {
            // This index is passed as the region argument to the DR setup helpers. The region
            // methods here use 0 for EU868, 1 for EU433, 4 for CN, 5 for KR, 6 for AS, 7 for IN
            // and 8 for RU.
            int gw_region_gateway_idx = 0;
            if (CB_LORA_REGION.SelectedItem.ToString().Contains("EU_868"))
            {
                // Runs first so the link ADR mask controls get this region's limits before
                // anything else is set.
                update_link_adr_mask_max();

                this.LB_RF_CH_INFO_RX2_FREQ.Text = "869.525";
                this.LB_RF_CH_INFO_RX2_DR.Text = "DR0_SF12BW125";
                set_tx_pow_ch_mask_range("EU_8");

                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
                // The stored mask must fit the control's range as it stands after
                // set_tx_pow_ch_mask_range.
                decimal y = (decimal)Module1.gEU8_CH_MASK;
                NUM_PERF_TXPOW_CH_MASK.Value = y;

                // The "END" test comes before "GATEWAY". A mode string matching neither still
                // reaches the channel list update below.
                if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("END")))
                {
                    decimal x = (decimal)Module1.gCH_VERI_FREQ_EU8;
                    NUM_CH_VERI_FREQ.Value = x;

                    // With (0, 8, 8, 3, 2, 0), the link ADR, ping and perf TX power combos get
                    // count 8 and index 3. The rejoin combos get count 8 and index 2, and the RX2
                    // combos get count 8 and index 0. Index 0 matches the DR0 label set above.
                    set_ed_dr_list(gw_region_gateway_idx, 8, 8, 3, 2, 0);
                }
                else if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")))
                {
                    setup_region_gw_dr(CB_PROT_GWT_UL_DR, gw_region_gateway_idx, 8, Module1.gUplinkDrIdx_EU8);
                    setup_region_gw_dr(CB_PERF_TXPOW_DR, gw_region_gateway_idx, 8, Module1.gUplinkDrIdx_EU8);
                }
                // Runs in every mode once the region matches.
                update_eu8_ch_list();
            }
        }

        /// <summary>
        /// Fills every end-device DR combo for one region. Link ADR and ping combos use
        /// num_ed_rx1_dr with ping_dir_idx. Force rejoin combos use num_ed_rx1_dr with
        /// rejoin_dr_idx. The four RX2 combos use num_ed_rx2_dr with rx2_idx.
        /// </summary>
        private void set_ed_dr_list(int region, int num_ed_rx1_dr, int num_ed_rx2_dr, int ping_dir_idx, int rejoin_dr_idx, int rx2_idx)
        {
            setup_region_ed_dr(MAC_1_LINKADR_CB_DR, region, num_ed_rx1_dr, ping_dir_idx);
            setup_region_ed_dr(MAC_2_LINKADR_CB_DR, region, num_ed_rx1_dr, ping_dir_idx);
            setup_region_ed_dr(MAC_3_LINKADR_CB_DR, region, num_ed_rx1_dr, ping_dir_idx);

            setup_region_ed_dr(MAC_1_PING_DR_CB, region, num_ed_rx1_dr, ping_dir_idx);
            setup_region_ed_dr(MAC_2_PING_DR_CB, region, num_ed_rx1_dr, ping_dir_idx);
            setup_region_ed_dr(MAC_3_PING_DR_CB, region, num_ed_rx1_dr, ping_dir_idx);

            setup_region_ed_dr(MAC_1_FORCE_REJOIN_DR_CB, region, num_ed_rx1_dr, rejoin_dr_idx);
            setup_region_ed_dr(MAC_2_FORCE_REJOIN_DR_CB, region, num_ed_rx1_dr, rejoin_dr_idx);
            setup_region_ed_dr(MAC_3_FORCE_REJOIN_DR_CB, region, num_ed_rx1_dr, rejoin_dr_idx);

            setup_region_ed_dr(CB_PROT_RX2_DR, region, num_ed_rx2_dr, rx2_idx);
            setup_region_ed_dr(MAC_1_RXSET_CB_RX2_DR, region, num_ed_rx2_dr, rx2_idx);
            setup_region_ed_dr(MAC_2_RXSET_CB_RX2_DR, region, num_ed_rx2_dr, rx2_idx);
            setup_region_ed_dr(MAC_3_RXSET_CB_RX2_DR, region, num_ed_rx2_dr, rx2_idx);

            // The perf TX power combo takes its count from num_ed_rx2_dr but its index from
            // ping_dir_idx.
            setup_region_ed_dr(CB_PERF_TXPOW_DR, region, num_ed_rx2_dr, ping_dir_idx);
        }

        /// <summary>
        /// Applies EU 433 settings when the region text contains "EU_433". It passes region index 1
        /// and follows the same step order as EU868.
        /// </summary>
        private void setup_region_chmask_eu433()
        {
            int gw_region_gateway_idx = 1;
            if (CB_LORA_REGION.SelectedItem.ToString().Contains("EU_433"))
            {
                update_link_adr_mask_max();

                this.LB_RF_CH_INFO_RX2_FREQ.Text = "434.665";
                this.LB_RF_CH_INFO_RX2_DR.Text = "DR0_SF12BW125";
                set_tx_pow_ch_mask_range("EU_4");

                decimal y = (decimal)Module1.gEU4_CH_MASK;
                NUM_PERF_TXPOW_CH_MASK.Value = y;
                if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("END")))
                {
                    decimal x = (decimal)Module1.gCH_VERI_FREQ_EU4;
                    NUM_CH_VERI_FREQ.Value = x;

                    // Same arguments as EU868: 8 DRs for RX1 and RX2, index 3 for link ADR and
                    // ping, 2 for rejoin, 0 for RX2.
                    set_ed_dr_list(gw_region_gateway_idx, 8, 8, 3, 2, 0);
                }
                else if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")))
                {
                    // In gateway mode this branch fills only CB_PROT_GWT_UL_DR, and through
                    // setup_region_ed_dr, using the stored EU433 uplink DR index.
                    setup_region_ed_dr(CB_PROT_GWT_UL_DR, gw_region_gateway_idx, 8, Module1.gUplinkDrIdx_EU4);
                }
                update_eu4_ch_list();
            }
        }

        /// <summary>
        /// Sets the maximum of the three link ADR channel mask controls from the region text. US or
        /// au regions get a 16-bit limit of 65535, and every other region gets 8 bits, 255.
        /// </summary>
        private void update_link_adr_mask_max()
        {
            int ch_mask_16bit_max = 65535;
            int ch_mask_8bit_max = 255;

            // string.Contains is case-sensitive, so the "au" test matches only lowercase text. Any
            // text containing "CERTI_US915" also contains "US".
            if ((CB_LORA_REGION.SelectedItem.ToString().Contains("US") || (CB_LORA_REGION.SelectedItem.ToString().Contains("au") || (CB_LORA_REGION.SelectedItem.ToString().Contains("CERTI_US915")))))
            {
                // Only the maxima are raised here, and current values are kept.
                decimal num_ch_mask_16bit_max = (decimal)ch_mask_16bit_max;
                MAC_1_LINKADR_NUM_CH_MASK.Maximum = num_ch_mask_16bit_max;
                decimal num_ch_mask_16bit_max1 = (decimal)ch_mask_16bit_max;
                MAC_2_LINKADR_NUM_CH_MASK.Maximum = num_ch_mask_16bit_max1;
                decimal num_ch_mask_16bit_max2 = (decimal)ch_mask_16bit_max;
                MAC_3_LINKADR_NUM_CH_MASK.Maximum = num_ch_mask_16bit_max2;

            }
            else
            {

                // Each value is clamped before its maximum is lowered. Example: a mask of 1000
                // becomes 255, while 200 stays 200.
                decimal max_value = (decimal)ch_mask_8bit_max;
                decimal value;

                if (MAC_1_LINKADR_NUM_CH_MASK.Value > max_value)
                {
                    value = (decimal)ch_mask_8bit_max;
                }
                else
                {
                    value = MAC_1_LINKADR_NUM_CH_MASK.Value;
                }
                MAC_1_LINKADR_NUM_CH_MASK.Value = value;

                decimal max_value1 = (decimal)ch_mask_8bit_max;
                decimal value1;
                if (MAC_2_LINKADR_NUM_CH_MASK.Value > max_value1)
                {
                    value1 = (decimal)ch_mask_8bit_max;
                }
                else
                {
                    value1 = MAC_2_LINKADR_NUM_CH_MASK.Value;
                }
                MAC_2_LINKADR_NUM_CH_MASK.Value = value1;


                decimal max_value2 = (decimal)ch_mask_8bit_max;
                decimal value2;
                if (MAC_3_LINKADR_NUM_CH_MASK.Value > max_value2)
                {
                    value2 = (decimal)ch_mask_8bit_max;
                }
                else
                {
                    value2 = MAC_3_LINKADR_NUM_CH_MASK.Value;
                }
                MAC_3_LINKADR_NUM_CH_MASK.Value = value2;

                // The 8-bit maxima are applied only after all three values already fit within 255.
                decimal num_ch_mask_8bit_max = (decimal)ch_mask_8bit_max;
                MAC_1_LINKADR_NUM_CH_MASK.Maximum = num_ch_mask_8bit_max;
                decimal num_ch_mask_8bit_max1 = (decimal)ch_mask_8bit_max;
                MAC_2_LINKADR_NUM_CH_MASK.Maximum = num_ch_mask_8bit_max1;

                decimal num_ch_mask_8bit_max2 = (decimal)ch_mask_8bit_max;
                MAC_3_LINKADR_NUM_CH_MASK.Maximum = num_ch_mask_8bit_max2;

            }
        }

        /// <summary>
        /// Applies KR 920 settings when the region text contains "KR". It uses region index 5, 6
        /// data rates and RX2 at DR0.
        /// </summary>
        private void setup_region_chmask_kr920()
        {
            int region = 5;
            if (CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
            {
                update_link_adr_mask_max();

                this.LB_RF_CH_INFO_RX2_FREQ.Text = "921.900";
                this.LB_RF_CH_INFO_RX2_DR.Text = "DR0_SF12BW125";
                set_tx_pow_ch_mask_range("KR");
                decimal x = (decimal)Module1.gKR_CH_MASK;
                NUM_PERF_TXPOW_CH_MASK.Value = x;

                // Setting SelectedIndex to 0 needs at least one item already in the combo, or it
                // throws. The list is rebuilt right after.
                CB_OPERATOR.SelectedIndex = 0;

                CB_OPERATOR.Items.Clear();
                CB_OPERATOR.Items.Add("LoRaWAN");
                CB_OPERATOR.Items.Add("SKT");

                // gKoreaOp must be 0 or 1, matching the two items just added, or SelectedIndex
                // throws ArgumentOutOfRangeException.
                CB_OPERATOR.SelectedIndex = Module1.gKoreaOp;
                CB_OPERATOR.Text = CB_OPERATOR.Items[CB_OPERATOR.SelectedIndex].ToString();


                if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("END")))
                {
                    decimal y = (decimal)Module1.gCH_VERI_FREQ_KR;
                    NUM_CH_VERI_FREQ.Value = y;

                    // The operator panel is shown and the CLAA panel hidden only in end-device
                    // mode.
                    PN_REGION_OP.Visible = true;
                    PN_CLAA_MODE.Visible = false;

                    // With (5, 6, 6, 2, 2, 0), link ADR, ping and perf TX power get count 6 and
                    // index 2. Rejoin gets count 6 and index 2, and RX2 gets count 6 and index 0.
                    set_ed_dr_list(region, 6, 6, 2, 2, 0);
                }
                else if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")))
                {
                    setup_region_gw_dr(CB_PROT_GWT_UL_DR, region, 6, Module1.gUplinkDrIdx_KR);
                    setup_region_gw_dr(CB_PERF_TXPOW_DR, region, 6, Module1.gUplinkDrIdx_KR);
                }
                update_kr_ch_list();

            }
        }

        /// <summary>
        /// Applies CN 470 settings for region texts containing "CN". It uses region index 4 and 6
        /// data rates, and sets up the China channel group before the DR combos.
        /// </summary>
        private void setup_region_chmask_cn470()
        {
            int ch_mask_16bit_max = 65535;
            int region = 4;
            // Gives channel group A a selection when it has none. This runs on every call,
            // whatever region is selected.
            if (CB_US_CHGRP_A.SelectedIndex < 0)
            {
                CB_US_CHGRP_A.SelectedIndex = 0;
            }

            // "CERTI_JOIN_CN" also contains "CN", so the first test alone decides the result.
            if ((CB_LORA_REGION.SelectedItem.ToString().Contains("CN")) || (CB_LORA_REGION.SelectedItem.ToString().Contains("CERTI_JOIN_CN")))
            {

                update_link_adr_mask_max();

                CB_OPERATOR.SelectedIndex = 0;

                CB_OPERATOR.Items.Clear();
                CB_OPERATOR.Items.Add("LoRaWAN");
                CB_OPERATOR.Items.Add("ICA");
                CB_OPERATOR.Items.Add("CLAA");


                // gChinaOp must be 0, 1 or 2, one of the three operator items.
                CB_OPERATOR.SelectedIndex = Module1.gChinaOp;
                CB_OPERATOR.Text = CB_OPERATOR.Items[CB_OPERATOR.SelectedIndex].ToString();

                setup_china_chgroup();
                if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("END")))
                {
                    set_ed_dr_list(region, 6, 6, 2, 2, 0);
                }
                else if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")))
                {
                    // Only mask control 4 has its maximum raised to 65535 here, before the six
                    // stored CN masks are loaded. The other five are assigned within their current
                    // ranges.
                    decimal max_decimal_value = (decimal)ch_mask_16bit_max;
                    NUM_RF_CH_MASK_4.Maximum = max_decimal_value;

                    decimal CN_CH_MASK_0 = (decimal)Module1.gChMask_CN_0;
                    NUM_RF_CH_MASK_0.Value = CN_CH_MASK_0;
                    decimal CN_CH_MASK_1 = (decimal)Module1.gChMask_CN_1;
                    NUM_RF_CH_MASK_1.Value = CN_CH_MASK_1;
                    decimal CN_CH_MASK_2 = (decimal)Module1.gChMask_CN_2;
                    NUM_RF_CH_MASK_2.Value = CN_CH_MASK_2;
                    decimal CN_CH_MASK_3 = (decimal)Module1.gChMask_CN_3;
                    NUM_RF_CH_MASK_3.Value = CN_CH_MASK_3;
                    decimal CN_CH_MASK_4 = (decimal)Module1.gChMask_CN_4;
                    NUM_RF_CH_MASK_4.Value = CN_CH_MASK_4;
                    decimal CN_CH_MASK_5 = (decimal)Module1.gChMask_CN_5;
                    NUM_RF_CH_MASK_5.Value = CN_CH_MASK_5;

                    setup_region_gw_dr(CB_PROT_GWT_UL_DR, region, 6, Module1.gUplinkDrIdx_CN);
                    setup_region_gw_dr(CB_PERF_TXPOW_DR, region, 6, Module1.gUplinkDrIdx_CN);
                }
                // Runs in every mode once the region matches.
                update_cn_ch_list();
            }
        }

        /// <summary>
        /// Applies IN 865 settings. It uses region index 7, 8 data rates and RX2 at DR2, and sets
        /// no perf TX power mask value.
        /// </summary>
        private void setup_region_chmask_in865()
        {
            int region = 7;

            // The "CN" exclusion matters because "CERTI_JOIN_CN" contains "IN" inside "JOIN".
            // Without it, that CN entry would also run the IN setup.
            if (CB_LORA_REGION.SelectedItem.ToString().Contains("IN") && !CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
            {
                update_link_adr_mask_max();

                this.LB_RF_CH_INFO_RX2_FREQ.Text = "866.550";
                this.LB_RF_CH_INFO_RX2_DR.Text = "DR2_SF10BW125";

                set_tx_pow_ch_mask_range("IN");

                if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("END")))
                {
                    decimal y = (decimal)Module1.gCH_VERI_FREQ_IN;
                    NUM_CH_VERI_FREQ.Value = y;

                    // rx2_idx is 2 here, matching the DR2 label, and link ADR and ping use index
                    // 4.
                    set_ed_dr_list(region, 8, 8, 4, 2, 2);
                }
                else if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")))
                {
                    // Gateway mode fills only the protocol uplink DR combo, with the stored IN
                    // uplink DR index.
                    setup_region_ed_dr(CB_PROT_GWT_UL_DR, region, 8, Module1.gUplinkDrIdx_IN);
                }
                update_in_ch_list();
            }
        }
        /// <summary>
        /// Applies AS 923 settings for any region text containing "AS". It uses region index 6, 8
        /// data rates, RX2 at DR2 and an operator list of LoRaWAN and NTT.
        /// </summary>
        private void setup_region_chmask_as923()
        {
            int region = 6;
            if (CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
            {
                update_link_adr_mask_max();

                this.LB_RF_CH_INFO_RX2_FREQ.Text = "923.200";
                this.LB_RF_CH_INFO_RX2_DR.Text = "DR2_SF10BW125";
                set_tx_pow_ch_mask_range("AS");
                decimal x = (decimal)Module1.gAS_CH_MASK;
                NUM_PERF_TXPOW_CH_MASK.Value = x;

                CB_OPERATOR.SelectedIndex = 0;

                CB_OPERATOR.Items.Clear();
                CB_OPERATOR.Items.Add("LoRaWAN");
                CB_OPERATOR.Items.Add("NTT");

                // gAsOp must be 0 or 1, matching the two items just added.
                CB_OPERATOR.SelectedIndex = Module1.gAsOp;
                CB_OPERATOR.Text = CB_OPERATOR.Items[CB_OPERATOR.SelectedIndex].ToString();
                if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("END")))
                {
                    decimal y = (decimal)Module1.gCH_VERI_FREQ_AS;
                    NUM_CH_VERI_FREQ.Value = y;

                    // Link ADR and ping use index 3, rejoin uses 2, and RX2 uses 2, matching the
                    // DR2 label.
                    set_ed_dr_list(region, 8, 8, 3, 2, 2);
                }
                else if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")))
                {
                    setup_region_ed_dr(CB_PROT_GWT_UL_DR, region, 8, Module1.gUplinkDrIdx_AS);
                }

                update_as_ch_list();

            }
        }

        /// <summary>
        /// Applies RU 864 settings when the region text contains "RU". It uses region index 8, 8
        /// data rates and RX2 at DR0.
        /// </summary>
        private void setup_region_chmask_ru864()
        {
            int region = 8;
            if (CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
            {
                update_link_adr_mask_max();

                this.LB_RF_CH_INFO_RX2_FREQ.Text = "869.100";
                this.LB_RF_CH_INFO_RX2_DR.Text = "DR0_SF12BW125";
                set_tx_pow_ch_mask_range("RU");
                decimal x = (decimal)Module1.gRU_CH_MASK;
                NUM_PERF_TXPOW_CH_MASK.Value = x;

                if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("END")))
                {
                    decimal y = (decimal)Module1.gCH_VERI_FREQ_RU;
                    NUM_CH_VERI_FREQ.Value = y;

                    // Link ADR, ping and perf TX power use index 4, rejoin uses 2, and RX2 uses 0,
                    // matching the DR0 label.
                    set_ed_dr_list(region, 8, 8, 4, 2, 0);
                }
                else if ((CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY")))
                {
                    // Gateway mode fills only the protocol uplink DR combo, with the stored RU
                    // uplink DR index.
                    setup_region_ed_dr(CB_PROT_GWT_UL_DR, region, 8, Module1.gUplinkDrIdx_RU);
                }
                update_ru_ch_list();
            }
        }

    }
}
