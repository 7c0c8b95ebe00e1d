/*
 * Handles several Form1 actions for a LoRa test tool: a software version check against a server,
 * resetting MFG or protocol parameter controls, and the LBT test panel. backupMfgParams and
 * backupProtParams copy control values into Module1 globals, and BT_DEFAULT_PARAMS_Click writes
 * those same globals back, so a reset restores whatever was last backed up. Instrument traffic
 * goes through query_remote_cmd as text commands, and the RWC2020 connection check gates both the
 * LBT panel and the RF output commands. An LBT run count lives in Module1 state: enable_lbt_timer
 * and disable_lbt_timer switch it on and off, and the tick handler advances it. Log output is
 * built by interleaving text-style calls with SetText writes to the main log.
 */
using System;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;
using Newtonsoft.Json;
using System.Net;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the first line of a version file from a server and compares it with
        /// Module1.AppVer. If the server's number is higher, it offers to open a web page. A
        /// nonzero show_msg_flag also reports "latest" and connection failures; zero keeps those
        /// two silent. Example: the line "2.5" with an AppVer of 2.0 gives the Yes/No prompt naming
        /// V2.5.
        /// </summary>
        private void check_new_version(int show_msg_flag)
        {
            double LatestVer = 0.0;
            string lsRVer = null;
            System.IO.StreamReader sr;
            System.IO.Stream strm;
            System.Net.WebResponse resp;

            System.Net.WebRequest req = null;
            resp = null;
            strm = null;
            sr = null;
            lsRVer = null;

            try
            {
                // Every step from the request to the parse runs inside the outer try. Any network
                // or read exception therefore ends in the "Cannot connect" branch, which is shown
                // only when show_msg_flag is nonzero.
                req = System.Net.WebRequest.Create("http://localhost/version.txt");
                resp = req.GetResponse();
                strm = resp.GetResponseStream();
                sr = new System.IO.StreamReader(strm);
                DialogResult result;

                // ReadLine returns null when the response body is empty. TrimEnd then throws and
                // control goes to the outer catch, so an empty file is reported the same way as a
                // lost connection.
                lsRVer = sr.ReadLine();

                lsRVer = lsRVer.TrimEnd();

                // This box shows the raw line on every successful read, whatever show_msg_flag is.
                MessageBox.Show(lsRVer);

                LatestVer = 0.0;
                try
                {
                    // A line that double.Parse rejects falls back to 1.0. An unreadable version
                    // therefore prompts for an upgrade only when AppVer is below 1.0.
                    LatestVer = double.Parse(lsRVer);
                }
                catch (Exception excep)
                {
                    LatestVer = 1.0;
                }

                // The comparison is strictly greater. An equal version goes to the else branch
                // and, with the flag set, is reported as latest.
                if (LatestVer > Module1.AppVer)
                {
                    result = MessageBox.Show($"There is a upgraded SW/FW (V{ LatestVer}) at server", "NOTICE", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    switch (result)
                    {
                        case DialogResult.No:
                            break;
                        case DialogResult.Yes: 
                            // Yes starts a browser executable at a fixed path with a fixed page.
                            // No just closes the prompt.
                            System.Diagnostics.Process.Start("C:\\Program Files\\Internet Explorer\\iexplore.exe", "http://www.fenvevia.com/");
                            break;
                    }

                }
                else if (show_msg_flag != 0)
                {
                    MessageBox.Show("Current Version is latest");
                }
            }
            catch (Exception excep)
            {
                if (show_msg_flag != 0)
                {
                    MessageBox.Show("Cannot connect to server\nPlease check internet connection");
                }
            }
        }

        // (2) check new fw & sw version => to download the new fw & sw
        private void checkUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes 1 so that a manual check reports its outcome, including "latest" and
            // connection errors.
            check_new_version(1);
        }

        /// <summary>
        /// After a Yes/No confirmation, resets either the MFG or the protocol parameter controls,
        /// chosen by the RWC5020 mode combo. The "default" values are the Module1 globals that
        /// backupMfgParams and backupProtParams fill from these same controls. A reset therefore
        /// returns the form to the last backed-up state; only the key and address text boxes get
        /// fixed literals.
        /// </summary>
        private void BT_DEFAULT_PARAMS_Click(object sender, EventArgs e)
        {
            string StrWorkMode;
            DialogResult result;



            StrWorkMode = "";

            // Any mode text containing "NON" counts as MFG, and every other selection is treated
            // as PROTOCOL. This choice only sets the word shown in the prompt.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON"))
            {
                StrWorkMode = "MFG";
            }
            else
            {
                StrWorkMode = "PROTOCOL";
            }


            result = MessageBox.Show($"Are you sure to reset all {StrWorkMode} parameters as a default?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // The same "NON" test as above, evaluated again after the dialog closes, picks
                // which group is actually reset.
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON"))
                {

                    // Each SelectedIndex or NumericUpDown.Value assignment throws
                    // ArgumentOutOfRangeException if the stored global falls outside the control's
                    // item count or its Minimum..Maximum range. That would abort the reset
                    // part-way, with earlier controls already changed.
                    CB_MFG_DUT_TYPE.SelectedIndex = Module1.gMfgDutType;
                    NUM_MFG_TX_POW.Value = Module1.gMfgTxPow;
                    CB_NST_CR.SelectedIndex = Module1.gMfgCr;
                    NUM_MFG_FREQ.Value = Module1.gMfgFreq;
                    CB_NST_TX_POL.SelectedIndex = Module1.gMfgTxPol;
                    NUM_MFG_PATHLOSS.Value = Module1.gMfgPahtloss;
                    CB_NST_RX_POL.SelectedIndex = Module1.gMfgRxPol;
                    NUM_MFG_PER_CRI.Value = Module1.gMfgPerCri;
                    CB_MFG_BW.SelectedIndex = Module1.gMfgBw;
                    NUM_MFG_POW_UCRI.Value = Module1.gMfgPowUCri;
                    CB_MFG_SF.SelectedIndex = Module1.gMfgSf;
                    NUM_MFG_POW_DCRI.Value = Module1.gMfgPowDCri;
                    CB_MFG_PL_TYPE.SelectedIndex = Module1.gMfgPlType;
                    NUM_MFG_TX_INTV.Value = Module1.gMfgTxIntv;
                    NUM_MFG_TO.Value = Module1.gMfgto;
                    CB_MFG_SIG_MODE.SelectedIndex = Module1.gMfgSigMode;
                    NUM_MFG_PACKETS_NUM.Value = Module1.gMfgPacketNum;
                    CB_MFG_NETWORT.SelectedIndex = Module1.gMfgNetwork;
                    NUM_MFG_PL_SIZE.Value = Module1.gMfgPlSize;
                    CB_MFG_MAC_ON.SelectedIndex = Module1.gMfgMacOn;
                    NUM_MFG_PRE_SIZE.Value = Module1.gMfgPerSize;
                    CB_MFG_FCNT_MODE.SelectedIndex = Module1.gMfgFnctMode;
                    NUM_MFG_FPORT.Value = Module1.gMfgFport;
                    CB_MFG_ADR_FLAG.SelectedIndex = Module1.gMfgAdrFlag;
                    NUM_MFG_FCNT.Value = Module1.gMfgFcnt;
                    CB_MFG_ACK_FLAG.SelectedIndex = Module1.gMfgAckFlag;
                    NUM_NST_FSK_FM_DEV.Value = Module1.gMfgFskFmDev;
                    CB_MFG_PEND_FLAG.SelectedIndex = Module1.gMfgPendFlag;
                    NUM_NST_FSK_DATARATE.Value = Module1.gMfgFskDatarate;
                    NUM_NST_FSK_SWORD_SIZE.Value = Module1.gMfgFskSwordSize;
                    // backupMfgParams does not save these text boxes, so they are reset to fixed
                    // literal strings instead of backed-up values.
                    TB_MFG_APPS_KEY.Text = "00000000000000000000000000000001";
                    TB_MFG_NWKS_KEY.Text = "00000000000000000000000000000001";
                    TB_MFG_DEV_ADDR.Text = "00000001";
                    TB_NST_FSK_SWORD.Text = "0000000000000001";

                }
                else
                {

                    // Holds the checkbox state as 0 or 1 for Convert.ToBoolean below.
                    byte _MFP_YES;

                  

                    CB_PERF_TEST_CLASS.SelectedIndex = Module1.gProtPerfTestClass;
                    CB_CLAA_MODE.SelectedIndex = Module1.gProtClaaMode;
                    CB_OTAA_ABP.SelectedIndex = Module1.gProtOtaaAbp;
                    CB_US_CHGRP_A.SelectedIndex = Module1.gProtUsgGroup;
                    // Any nonzero gProtEuiYes checks the box. backupProtParams stores the box as 1
                    // or 0, so a backup and reset keep its state.
                    if (Module1.gProtEuiYes != 0)
                        _MFP_YES = 1;
                    else
                        _MFP_YES = 0;
                    CK_EUI_YES.Checked = Convert.ToBoolean(_MFP_YES);
                    CB_PROT_NW_TYPE.SelectedIndex = Module1.gProtNwType;
                    CB_OPERATOR.SelectedIndex = Module1.gProtOp;
                    NUM_GW_SEC.Value = Module1.gProtGwSec;
                    CB_PROT_ADR_ONOFF.SelectedIndex = Module1.gProtAdrOnOff;
                    NUM_PROT_NET_ID.Value = Module1.gProtNetId;
                    CB_PROT_DL_SLOT.SelectedIndex = Module1.gProtDlSlot;
                    CB_PROT_BEACON_PING_DR.SelectedIndex = Module1.gProtBeaconPingDr;
                    NUM_PROT_RX1_DR_OFS.Value = Module1.gProtRx1DrOfs;
                    CB_PROT_BEACON_DR.SelectedIndex = Module1.gProtBeaconDr;
                    NUM_PROT_RX_DLY.Value = Module1.gProtRxDly;
                    NUM_PROT_BEACON_PING_PERI.Value = Module1.gProtBeaconPingPeri;
                    NUM_LINK_MARGIN.Value = Module1.gProtLinkMargin;
                    NUM_PROT_BEACON_LAT.Value = Module1.gProtBeaconLat;
                    NUM_GATEWAY_CNT.Value = Module1.gProtGwCnt;
                    NUM_PROT_BEACON_LON.Value = Module1.gProtBeaconLon;
                    NUM_PROT_MAC_RSP_BAT.Value = Module1.gProtMacRspBat;
                    NUM_PROT_BEACON_FREQ.Value = Module1.gProtBeaconFreq;
                    CB_PROT_RX2_DR.SelectedIndex = Module1.gProtRx2Dr;
                    NUM_PROT_BEACON_TOFFSET.Value = Module1.gProtBeaconTo;
                    NUM_RF_TX_POW.Value = Module1.gProtRfTxPow;
                    NUM_RF_CH_MASK_0.Value = Module1.gProtRfChMask0;
                    NUM_RF_PATHLOSS.Value = Module1.gProtRfPathloss;
                    NUM_RF_CH_MASK_1.Value = Module1.gProtRfChMask1;
                    NUM_RF_FREQ_OFFSET.Value = Module1.gProtRfFreqOff; 
                    NUM_RF_CH_MASK_2.Value = Module1.gProtRfChMask2;
                    NUM_RF_TIME_OFFSET.Value = Module1.gProtRfTimeOff;
                    NUM_RF_CH_MASK_3.Value = Module1.gProtRfChMask3;
                    NUM_PROT_UPDATE_CNT.Value = Module1.gProtUpdateCnt; 
                    NUM_RF_CH_MASK_4.Value = Module1.gProtRfChMask4; 
                    NUM_GW_DAY.Value = Module1.gProtGwDay;
                    NUM_GW_YEAR.Value = Module1.gProtGwYear; 
                    NUM_GW_HOUR.Value = Module1.gProtGwHour; 
                    NUM_GW_MONTH.Value = Module1.gProtGwMonth; 
                    NUM_GW_MIN.Value = Module1.gProtGwMin;

                    // backupProtParams saves none of these key, address or EUI text boxes. Each
                    // gets a fixed literal string of 32 or 16 characters, or 8 for the device
                    // address.
                    TB_KEY_VALUE_APP.Text = "00000000000000000000000000000001";
                    TB_KEY_VALUE_DEV_ADDR.Text = "00000001";
                    TB_KEY_VALUE_NWK.Text = "00000000000000000000000000000001";
                    TB_KEY_VALUE_NWKS.Text = "00000000000000000000000000000001";
                    TB_KEY_VALUE_DEV_EUI.Text = "0000000000000001";
                    TB_KEY_VALUE_FNWKS.Text = "00000000000000000000000000000001";
                    TB_KEY_VALUE_JOIN_EUI.Text = "0000000000000001";
                    TB_KEY_VALUE_SNWKS.Text = "00000000000000000000000000000001";
                    TB_KEY_VALUE_APP_EUI.Text = "0000000000000001";
                    TB_KEY_VALUE_NWKSE.Text = "00000000000000000000000000000001";
                    TB_KEY_VALUE_APPS.Text = "00000000000000000000000000000001";

                    // The five GWT uplink controls are restored last, matching the group saved at
                    // the end of backupProtParams.
                    CB_PROT_GWT_UL_DR.SelectedIndex = Module1.gProtGwUlDr;
                    CB_GWT_UL_PERIODIC.SelectedIndex = Module1.gProtGwUlPeriod;
                    NUM_GWT_UL_INTEVAL.Value = Module1.gProtGwUlInterval;
                    NUM_GWT_UL_FPORT.Value = Module1.gProtGwUlFport;
                    NUM_GWT_UL_PL_SIZE.Value = Module1.gProtGwUlPlSize;
                }
            }
        }


        /// <summary>
        /// Copies into its Module1 global each MFG control that BT_DEFAULT_PARAMS_Click restores.
        /// Combo boxes are stored by SelectedIndex and numeric boxes by Value. This must run before
        /// a reset for the reset to bring these values back. The key and device address text boxes
        /// are not copied.
        /// </summary>
        private void backupMfgParams()
        {
            Module1.gMfgDutType = CB_MFG_DUT_TYPE.SelectedIndex;
            Module1.gMfgTxPow = NUM_MFG_TX_POW.Value;
            Module1.gMfgCr = CB_NST_CR.SelectedIndex;
            Module1.gMfgFreq = NUM_MFG_FREQ.Value;
            Module1.gMfgTxPol = CB_NST_TX_POL.SelectedIndex;
            Module1.gMfgPahtloss = NUM_MFG_PATHLOSS.Value;
            Module1.gMfgRxPol = CB_NST_RX_POL.SelectedIndex;
            Module1.gMfgPerCri = NUM_MFG_PER_CRI.Value;
            Module1.gMfgBw = CB_MFG_BW.SelectedIndex;
            Module1.gMfgPowUCri = NUM_MFG_POW_UCRI.Value;
            Module1.gMfgSf = CB_MFG_SF.SelectedIndex;
            Module1.gMfgPowDCri = NUM_MFG_POW_DCRI.Value;
            Module1.gMfgPlType = CB_MFG_PL_TYPE.SelectedIndex;
            Module1.gMfgTxIntv = NUM_MFG_TX_INTV.Value;
            Module1.gMfgto = NUM_MFG_TO.Value;
            Module1.gMfgSigMode = CB_MFG_SIG_MODE.SelectedIndex;
            Module1.gMfgPacketNum = NUM_MFG_PACKETS_NUM.Value;
            Module1.gMfgNetwork = CB_MFG_NETWORT.SelectedIndex;
            Module1.gMfgPlSize = NUM_MFG_PL_SIZE.Value;
            Module1.gMfgMacOn = CB_MFG_MAC_ON.SelectedIndex;
            Module1.gMfgPerSize = NUM_MFG_PRE_SIZE.Value;
            Module1.gMfgFnctMode = CB_MFG_FCNT_MODE.SelectedIndex;
            Module1.gMfgFport = NUM_MFG_FPORT.Value;
            Module1.gMfgAdrFlag = CB_MFG_ADR_FLAG.SelectedIndex;
            Module1.gMfgFcnt = NUM_MFG_FCNT.Value;
            Module1.gMfgAckFlag = CB_MFG_ACK_FLAG.SelectedIndex;
            Module1.gMfgFskFmDev = NUM_NST_FSK_FM_DEV.Value;
            Module1.gMfgPendFlag = CB_MFG_PEND_FLAG.SelectedIndex;
            Module1.gMfgFskDatarate = NUM_NST_FSK_DATARATE.Value;
            Module1.gMfgFskSwordSize = NUM_NST_FSK_SWORD_SIZE.Value;
        }

       /// <summary>
       /// Protocol counterpart of backupMfgParams. It stores each protocol, RF, beacon, GW
       /// year-to-second and GWT uplink control in its Module1 global, matching the protocol branch
       /// of BT_DEFAULT_PARAMS_Click field for field. Key and EUI text boxes are left out, and the
       /// EUI checkbox is stored as 1 or 0.
       /// </summary>
       private void backupProtParams()
        {
            Module1.gProtPerfTestClass = CB_PERF_TEST_CLASS.SelectedIndex;
            Module1.gProtRfFreqOff = NUM_RF_FREQ_OFFSET.Value;
            Module1.gProtOtaaAbp = CB_OTAA_ABP.SelectedIndex;
            Module1.gProtRfTimeOff = NUM_RF_TIME_OFFSET.Value;
            Module1.gProtEuiYes = CK_EUI_YES.Checked ? 1 : 0;
            Module1.gProtUpdateCnt = NUM_PROT_UPDATE_CNT.Value;
            Module1.gProtOp = CB_OPERATOR.SelectedIndex;
            Module1.gProtGwYear = NUM_GW_YEAR.Value;
            Module1.gProtAdrOnOff = CB_PROT_ADR_ONOFF.SelectedIndex;
            Module1.gProtGwMonth = NUM_GW_MONTH.Value;
            Module1.gProtDlSlot = CB_PROT_DL_SLOT.SelectedIndex;
            Module1.gProtGwDay = NUM_GW_DAY.Value;
            Module1.gProtBeaconPingDr = CB_PROT_BEACON_PING_DR.SelectedIndex;
            Module1.gProtGwHour = NUM_GW_HOUR.Value;
            Module1.gProtBeaconDr = CB_PROT_BEACON_DR.SelectedIndex;
            Module1.gProtGwMin = NUM_GW_MIN.Value;
            Module1.gProtBeaconPingPeri = NUM_PROT_BEACON_PING_PERI.Value;
            Module1.gProtGwSec = NUM_GW_SEC.Value;
            Module1.gProtBeaconLat = NUM_PROT_BEACON_LAT.Value;
            Module1.gProtNetId =  NUM_PROT_NET_ID.Value;
            Module1.gProtBeaconLon = NUM_PROT_BEACON_LON.Value;
            Module1.gProtBeaconFreq = NUM_PROT_BEACON_FREQ.Value;
            Module1.gProtRx1DrOfs = NUM_PROT_RX1_DR_OFS.Value;
            Module1.gProtBeaconTo = NUM_PROT_BEACON_TOFFSET.Value;
            Module1.gProtRxDly = NUM_PROT_RX_DLY.Value;
            Module1.gProtLinkMargin = NUM_LINK_MARGIN.Value;
            Module1.gProtClaaMode = CB_CLAA_MODE.SelectedIndex;
            Module1.gProtGwCnt = NUM_GATEWAY_CNT.Value;
            Module1.gProtUsgGroup = CB_US_CHGRP_A.SelectedIndex;
            Module1.gProtMacRspBat = NUM_PROT_MAC_RSP_BAT.Value;
            Module1.gProtNwType = CB_PROT_NW_TYPE.SelectedIndex;
            Module1.gProtRfChMask0 = NUM_RF_CH_MASK_0.Value;
            Module1.gProtRx2Dr = CB_PROT_RX2_DR.SelectedIndex;
            Module1.gProtRfChMask1 = NUM_RF_CH_MASK_1.Value;
            Module1.gProtRfTxPow = NUM_RF_TX_POW.Value;
            Module1.gProtRfChMask2 = NUM_RF_CH_MASK_2.Value;
            Module1.gProtRfPathloss = NUM_RF_PATHLOSS.Value;
            Module1.gProtRfChMask3 = NUM_RF_CH_MASK_3.Value;
            Module1.gProtRfChMask4 = NUM_RF_CH_MASK_4.Value;

            Module1.gProtGwUlDr = CB_PROT_GWT_UL_DR.SelectedIndex;
            Module1.gProtGwUlPeriod = CB_GWT_UL_PERIODIC.SelectedIndex;
            Module1.gProtGwUlInterval = NUM_GWT_UL_INTEVAL.Value;
            Module1.gProtGwUlFport = NUM_GWT_UL_FPORT.Value;
            Module1.gProtGwUlPlSize = NUM_GWT_UL_PL_SIZE.Value;
        }

        /// <summary>
        /// Sends the FCNT update value to the instrument and then hides the update panel. The panel
        /// is hidden on every path, including when nothing is sent.
        /// </summary>
        private void BT_SEND_UPDATE_CNT_Click(object sender, EventArgs e)
        {
            // With no project or DUT selected (project ".\\" or "NONE", or DUT "NONE"), nothing is
            // sent.
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
            {
                PN_UPDATE_FCNT.Visible = false;
                return;
            }


            // The command is sent only while the RWC5020 connection flag is nonzero; otherwise the
            // click just closes the panel.
            if (Module1.gRWC5020_IsConnected != 0)
            {
                var CntValDecimal = NUM_PROT_UPDATE_CNT.Value;

                // The decimal is appended as text, so a value of 12 sends
                // "CONF:PROTOCOL:UPDATE_FCNT 12", with 30000 as the timeout argument.
                query_remote_cmd("CONF:PROTOCOL:UPDATE_FCNT " + CntValDecimal.ToString(), 30000);

            }

            PN_UPDATE_FCNT.Visible = false;
        }

        /// <summary>
        /// Each of the eight channel combo handlers passes its own combo to
        /// Module1.set_lbt_ch_color whenever its selection changes.
        /// </summary>
        private void CB_LBT_TEST_1_CH00_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH00);
        }

        private void CB_LBT_TEST_1_CH01_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH01);
        }

        private void CB_LBT_TEST_1_CH02_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH02);
        }

        private void CB_LBT_TEST_1_CH03_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH03);
        }

        private void CB_LBT_TEST_1_CH04_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH04);
        }

        private void CB_LBT_TEST_1_CH05_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH05);
        }

        private void CB_LBT_TEST_1_CH06_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH06);
        }

        private void CB_LBT_TEST_1_CH07_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.set_lbt_ch_color(CB_LBT_TEST_1_CH07);
        }


        /// <summary>
        /// Writes a framed DUT information block to the main log. It has a gray title, a ruled
        /// line, four label-value rows (project name, DUT name, and the SN and Date arguments) and
        /// a closing rule. The regular, bold and size calls are repeated before every row rather
        /// than set once.
        /// </summary>
        private void display_basic_dut_data_sn_date(string SN, string Date)
        {

            SetText((int)Module1.LogItem.LOG_MAIN, "\t");
            set_mytext_bcolor(Color.LightGray);
            set_mytext_regular(9);
            SetText((int)Module1.LogItem.LOG_MAIN, "[ DUT INFORMATION ]" + "\n");

            set_mytext_bcolor(Color.White);
            set_mytext_regular((float)8.25);
            SetText((int)Module1.LogItem.LOG_MAIN, "\t\t━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━" + "\n");

            set_mytext_regular((float)8.25);
            set_mytext_bold();
            set_mytext_fsize(9.5f);
            SetText((int)Module1.LogItem.LOG_MAIN, "\t\t\tPROJECT NAME\t\t:\t" + PrjData.PrjName + "\n");

            set_mytext_regular((float)8.25);
            set_mytext_bold();
            set_mytext_fsize(9.5f);
            SetText((int)Module1.LogItem.LOG_MAIN, "\t\t\tDUT NAME\t\t:\t" + PrjData.DutName + "\n");

            set_mytext_regular((float)8.25);
            set_mytext_bold();
            set_mytext_fsize(9.5f);
            SetText((int)Module1.LogItem.LOG_MAIN, "\t\t\tTESTER SERIAL\t\t:\t" + SN + "\n");

            set_mytext_regular((float)8.25);
            set_mytext_bold();
            set_mytext_fsize(9.5f);
            SetText((int)Module1.LogItem.LOG_MAIN, "\t\t\tTEST DATE & TIME\t:\t" + Date + "\n");

            set_mytext_regular((float)8.25);
            // The three newlines leave a gap before whatever the caller logs next.
            SetText((int)Module1.LogItem.LOG_MAIN, "\t\t━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━" + "\n" + "\n" + "\n");

        }


        /// <summary>
        /// Starts the LBT run count. The elapsed counter is zeroed before counting is enabled, so
        /// the first tick after this call shows 1.
        /// </summary>
        private void enable_lbt_timer()
        {
            Module1.gLbtTimeElapsed = 0;
            Module1.gCntUpLbtTime = 1;
        }
        /// <summary>
        /// Stops counting but keeps gLbtTimeElapsed, so the last value stays on the label until
        /// enable_lbt_timer zeroes it.
        /// </summary>
        private void disable_lbt_timer()
        {
            Module1.gCntUpLbtTime = 0;
        }

        /// <summary>
        /// Logs the settings of one LBT test. Index 0 is channel mode: duration, reference power
        /// and the eight per-channel relative values. Index 1 is burst mode: iterations plus normal
        /// and burst power and duration. Any other index only sets the gray background and writes
        /// the leading tab.
        /// </summary>
        private void display_lbt_test_header(int index)
        {

            set_mytext_regular(9);
            SetText((int)Module1.LogItem.LOG_MAIN, "\t");
            set_mytext_bcolor(Color.LightGray);

            if (index == 0)
            {

                // The title uses the gray background set above; white is restored for the detail
                // rows.
                SetText((int)Module1.LogItem.LOG_MAIN, "LBT TEST (CHANNEL MODE)" + "\n");

                set_mytext_bcolor(Color.White);

                decimal dec_test_dur = NUM_LBT_TEST_1_DUR.Value;
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\tTEST DURATION  \t\t: " + dec_test_dur.ToString() + " Min" + "\n");

                decimal dec_ref_pwr = NUM_LBT_TEST_1_POW.Value;
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\tREFERENCE POWER\t\t: " + dec_ref_pwr.ToString() + " dBm" + "\n");

                SetText((int)Module1.LogItem.LOG_MAIN, "\t\tRELATIVE POWER \t\t: CH00\tCH01\tCH02\tCH03\tCH04\tCH05\tCH06\tCH07\n");
                // The values come from each channel combo's Text and are lined up by tabs under
                // the CH00 to CH07 header row.
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\t\t\t\t  " + CB_LBT_TEST_1_CH00.Text + "\t" + CB_LBT_TEST_1_CH01.Text + "\t" + CB_LBT_TEST_1_CH02.Text + "\t" + CB_LBT_TEST_1_CH03.Text +
                                                                     "\t" + CB_LBT_TEST_1_CH04.Text + "\t" + CB_LBT_TEST_1_CH05.Text + "\t" + CB_LBT_TEST_1_CH06.Text + "\t" + CB_LBT_TEST_1_CH07.Text + "\n" + "\n");

                // Ends with two tabs and no newline, so the next log text continues on this
                // indented line.
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\t");

            }
            else if (index == 1)
            {
                SetText((int)Module1.LogItem.LOG_MAIN, "LBT TEST (BURST MODE)" + "\n");

                set_mytext_bcolor(Color.White);

                // Burst mode reads NUM_LBT_TEST_2_DUR as the iteration count. For example, 20 logs
                // "TEST ITERATION : 20 Times".
                decimal n_test_iter = NUM_LBT_TEST_2_DUR.Value;
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\tTEST ITERATION\t\t: " + n_test_iter.ToString() + " Times" + "\n");

                decimal n_n_pwr = NUM_LBT_NORMAL_POW.Value;
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\tNORMAL SIGNAL\n\t\t\tPOWER\t\t: " + n_n_pwr.ToString() + " dBm" + "\n");

                decimal n_n_time = NUM_LBT_NORMAL_TIME.Value;
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\t\tDURATION\t: " + n_n_time.ToString() + " sec" + "\n");

                decimal b_n_pwr = NUM_LBT_BURST_POW.Value;
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\tBURST SIGNAL\n\t\t\tPOWER\t\t: " + b_n_pwr.ToString() + " dBm" + "\n");

                decimal b_n_time = NUM_LBT_BURST_TIME.Value;
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\t\tDURATION\t: " + b_n_time.ToString() + " sec" + "\n" + "\n" + "\n");
            }


        }



        /// <summary>
        /// Runs the automatic LBT test only when the LAN checkbox is checked; otherwise the method
        /// does nothing. gAtest_flag is raised and gRunStat set to the LBT run mode before the test
        /// call, and the flag is cleared once lora_perf_lbt_test_auto_win returns.
        /// </summary>
        private  void StartLoraLbtThread() 
        {
            bool BOOL_TRUE = true;
            if (CB_LAN.Checked == BOOL_TRUE) //LAN
            {
                Module1.gAtest_flag = 1;
               
                Module1.gRunStat = _run_mode_t.LORA_TEST_LBT_RUN;

                // Blocks until the automatic LBT test finishes, with 30000 as its timeout
                // argument.
                lora_perf_lbt_test_auto_win(30000);
                PRG_CREATING_DOC.Visible = false;
                Module1.gAtest_flag = 0;
                // BeginInvoke queues the Start of the monitor timer onto the form's UI thread,
                // where a Windows Forms timer has to be started, and returns without waiting.
                this.BeginInvoke(new MethodInvoker(timer_stop_mon.Start));
            }
        }

        /// <summary>
        /// Polls the RWC2020 through the RWC5020 connection and updates the LBT indicator button,
        /// status label and panel. It returns true only on a reply containing "YES". When
        /// gRWC5020_IsConnected is not exactly 1, it returns false at once and leaves the controls
        /// untouched.
        /// </summary>
        private bool check_is_rwc2020_connedted()
        {
            bool CON_RET;

            if (Module1.gRWC5020_IsConnected == 1)
            {
                ((Button)BT_LBT_INDI).Text = "wait...";

                int retry=10;

                string conn_stat;
                conn_stat = "";

                retry = 10;
                // The indicator button is disabled for the whole poll so it cannot be clicked
                // again while queries are pending. Only the failure path enables it again.
                BT_LBT_INDI.Enabled = false;
                bool _2020_CONNECT;
                _2020_CONNECT = false;

                // Makes up to 10 queries, each with a 30000 timeout argument, calling
                // Module1.Sleep(1000) after each reply without "YES". A "YES" ends the loop before
                // the sleep. The worst case is 10 queries and 10 sleeps.
                for (; retry != 0; retry--)
                {
                    // 테스트 장비 RWC2020 연결 상태 확인
                    conn_stat = query_remote_cmd("READ:RWC2020:CONNECTED?", 30000);
                    if (conn_stat.Contains("YES")) //normal operation 
                    {
                        _2020_CONNECT = true;
                        break;
                    }
                    else
                    {
                        _2020_CONNECT = false;
                    }
                    Module1.Sleep(1000);
                    
                }
                if (_2020_CONNECT == true)
                {
                    ((Label)LB_RWC2010A_STAT).Text = "RWC2020A : CONNECTED";
                    ((Button)BT_LBT_INDI).BackColor = Color.GreenYellow;
                    // Success enables the LBT panel and restores the button text below, but leaves
                    // the button disabled.
                    PN_LBT.Enabled = true;
                }
                else if (_2020_CONNECT == false)
                {
                    BT_LBT_INDI.Enabled = true;
                    ((Label)LB_RWC2010A_STAT).Text = "RWC2020A : NOT CONNECTED";
                    ((Button)BT_LBT_INDI).BackColor = Color.FloralWhite;
                    // Failure disables the LBT panel and returns before the button text is reset,
                    // so the button keeps showing "wait...".
                    PN_LBT.Enabled = false;
                    return CON_RET = false;
                }
                ((Button)BT_LBT_INDI).Text = "RWC2020A";
                return CON_RET = true;

            }
            else
            {
                return CON_RET = false;
            }
        }

        /// <summary>
        /// Runs the full connection check again and stores its result in Module1.Rwc2020ConStat.
        /// The RWC2020 RF output is turned on only when the check passed.
        /// </summary>
        private void enable_rwc2020a()
        {
            Module1.Rwc2020ConStat = check_is_rwc2020_connedted();
            if (Module1.Rwc2020ConStat == true)
            {
                // 전원 켜기
                query_remote_cmd("CONF:RWC2020:RF_OUT ON", 30000);
            }
        }

        /// <summary>
        /// Runs the same check as enable_rwc2020a, then sends the RF output off command if
        /// connected. If the check fails, no off command is sent.
        /// </summary>
        private void disable_rwc2020a()
        {
            Module1.Rwc2020ConStat = check_is_rwc2020_connedted();
            if (Module1.Rwc2020ConStat == true)
            {
                // 전원 끄기
                query_remote_cmd("CONF:RWC2020:RF_OUT OFF", 30000);
            }
        }

        /// <summary>
        /// Manual recheck from the indicator button. The result is not stored in
        /// Module1.Rwc2020ConStat here.
        /// </summary>
        private void BT_LBT_INDI_Click(object sender, EventArgs e)
        {
            check_is_rwc2020_connedted();
        }

        /// <summary>
        /// While gCntUpLbtTime is nonzero, adds one to the LBT count per tick and shows it on the
        /// label of the active test. gLbtTestIdx 1 uses the first label, 2 the second, and any
        /// other index updates no label. Example: three ticks after enable_lbt_timer with index 2
        /// show "RunTime:3".
        /// </summary>
        private void TMR_LBT_TIME_ELAPSE_Tick(object sender, EventArgs e)
        {
            if (Module1.gCntUpLbtTime != 0)
            {
                Module1.gLbtTimeElapsed++;
                if (Module1.gLbtTestIdx == 1)
                {
                    int sec = Module1.gLbtTimeElapsed;
                    LB_LBT_TEST_TIME_1.Text = "RunTime:" + sec.ToString();
                }
                else if (Module1.gLbtTestIdx == 2)
                {
                    int sec = Module1.gLbtTimeElapsed;
                    LB_LBT_TEST_TIME_2.Text = "RunTime:" + sec.ToString();
                }

            }
        }

        /// <summary>
        /// When the class combo is clicked, saves the previous performance parameters, but only
        /// while the performance tab is selected.
        /// </summary>
        private void CB_PERF_TEST_CLASS_Click(object sender, EventArgs e)
        {
            if (TAB_MAIN_MENU.SelectedTab == this.TAB_PERF)
            {
                save_prv_perf_params();
            }
        }


        /// <summary>
        /// Builds three tree nodes for payload size, port and payload text, each label followed by
        /// the current text of its control.
        /// </summary>
        private TreeNode[] get_edt_payload_params_tree()
        {
            TreeNode[] ret_val = null;
           
                ret_val = new TreeNode[3] {    
                    new TreeNode("PAYLOAD_SIZE " + this.NUM_USER_PAYLOAD_SIZE.Text) ,
                    new TreeNode("PAYLOAD_PORT " + this.NUM_USER_PAYLOAD_FPORT.Text) ,
                    new TreeNode("PAYLOAD " + this.TB_USER_PAYLOAD.Text)      
                };

            return ret_val;
        }

        /// <summary>
        /// Returns the user-defined MAC fields as tree nodes for the checked radio button: three
        /// payload nodes for the payload field, or two FOPTS nodes for the FOpts field. If neither
        /// button is checked it returns null, so callers have to handle a null array.
        /// </summary>
        private TreeNode[] get_edt_user_defined_params_tree()
        {
            TreeNode[] ret_val = null;
            TreeNode[] mac_pl_fopt =null;
           
            TreeNode[] ret_val_r = null;

            if (RB_CMD_FIEDL_PL.Checked)
            {
                ret_val = new TreeNode[3] {
                    new TreeNode("PAYLOAD_SIZE " + this.MAC_1_USER_NUM_PL_SIZE.Text) ,
                    new TreeNode("FPORT " + this.MAC_1_USER_NUM_FPORT.Text) ,
                    new TreeNode("PAYLOAD " + this.MAC_1_USER_TB_PAYLOAD.Text)
                        };
                ret_val_r = ret_val;
            }
            else if (RB_CMD_FIEDL_FO.Checked)
            {
                // FOpts mode reuses the payload size and payload text controls, so both modes read
                // the same inputs under different labels. The FPORT control is not used in this
                // branch.
                mac_pl_fopt = new TreeNode[2]  {
                new TreeNode("FOPTS_SIZE " + this.MAC_1_USER_NUM_PL_SIZE.Text) ,
                new TreeNode("FOPTS " + this.MAC_1_USER_TB_PAYLOAD.Text)       
                        };
                ret_val_r = mac_pl_fopt;
            }
            return ret_val_r;

        }


    }
}
