/*
 * Loads manufacturing test settings from the MFG_PARAMS section of an INI file into the form's
 * controls and corrects stored values that don't fit those controls. It also turns the form's
 * settings into text commands for the connected tester through query_remote_cmd. There are two
 * command paths: a non-signaling manufacturing set and a protocol set for end-device or gateway
 * testing. The selected text of CB_RWC5020_MODE picks the path, both when saving the INI and when
 * sending. PrjData.DutName decides whether the INI is saved, and Module1.gRWC5020_IsConnected
 * decides whether commands are sent. Every send runs between popup_wait_win and remov_wait_win.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using myini;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenTK;
using Word = Microsoft.Office.Interop.Word;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works in two passes over the same keys. The first pass copies each stored value into its
        /// control. The second pass reads each key again, tests it against the control's bounds,
        /// and puts a fixed default into the control when the test fails or the read throws.
        /// Because each check catches its own exception, a bad or unreadable key resets only its
        /// own control.
        /// </summary>
        private void open_mfg_params_ini(string fname)
        {
            int num = 0;
            string strvalue = "";
            // A DUT name of "NONE" makes the whole method do nothing, so every control keeps its
            // current value.
            if (!PrjData.DutName.Equals("NONE"))
            {
                bool flag14;
                bool flag13;
                bool flag12;
                bool flag11;
                bool flag10;
                bool flag9;
                bool flag8;
                bool flag15;
                bool flag16;
                bool flag17;
                bool flag18;
                bool flag19;
                bool flag20;
                bool flag21;
                bool flag22;
                bool flag23;
                bool flag24;
                bool flag25;
                bool flag26;
                bool flag27;
                bool flag28;
                bool flag29;
                bool flag30;
                bool flag31;
                bool flag32;
                bool flag33;
                bool flag34;
                bool flag35;
                bool flag36;
                bool flag37;
                bool flag38;
                bool flag39;
                bool flag40;
                bool flag41;
                bool flag42;
                bool flag43;
                bool flag44;
                bool flag45;
                // If the INI constructor throws, Iss_ini stays null. Every later readINI then
                // throws, which ends the first pass at its first read and sends each check into
                // its catch. As a result, every control checked below gets its default.
                INI Iss_ini = null;
                num = 0;
                strvalue = "";
                try
                {
                    Iss_ini = new INI(fname);
                    flag14 = false;
                }
                catch (Exception exception14)
                {
                    flag14 = true;
                }
                // One try covers all the reads, so the first failing read stops the rest of this
                // block. An out-of-range value only skips its own control. Controls after a failing
                // read keep whatever they showed before, until the checks below reset them. num
                // counts how many steps ran before such a failure.
                try
                {
                    // The stored value is a double, and the (int) cast truncates it, so 2.9
                    // selects index 2. An index outside the item list is skipped here.
                    try { CB_MFG_DUT_TYPE.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "DUT_TYPE", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_SIG_MODE.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "SIG_MODE", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_NST_CR.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "CR", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_NST_TX_POL.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "TX_POL", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_NST_RX_POL.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "RX_POL", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_BW.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "BW", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_SF.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "SF", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_PL_TYPE.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "PL", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_NETWORT.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "NETWORK", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_MAC_ON.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "MAC_ON", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_FCNT_MODE.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "FCNT_MODE", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_ADR_FLAG.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "ADR_FLAG", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_ACK_FLAG.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "ACK_FLAG", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    try { CB_MFG_PEND_FLAG.SelectedIndex = (int)Iss_ini.readINI("MFG_PARAMS", "PEN_FLAG", 0.0); } catch (ArgumentOutOfRangeException) { }
                    num++;
                    // The key and address strings go into the text boxes unchecked. Their format
                    // is tested later by MFG_NWK_APP_KEY_verify.
                    TB_MFG_APPS_KEY.Text = Iss_ini.readINI("MFG_PARAMS", "APPS_KEY", "01");
                    num++;
                    TB_MFG_NWKS_KEY.Text = Iss_ini.readINI("MFG_PARAMS", "NWKS_KEY", "01");
                    num++;
                    TB_MFG_DEV_ADDR.Text = Iss_ini.readINI("MFG_PARAMS", "DEV_ADDR", "01");
                    num++;
                    // The double-to-decimal cast throws OverflowException for NaN, infinity or a
                    // magnitude beyond decimal's range. The inner catch does not handle that
                    // exception, so it ends the rest of the first pass.
                    decimal tmp_mfg_tx_pow = (decimal)Iss_ini.readINI("MFG_PARAMS", "TX_POW", -135.0);
                    // NumericUpDown.Value throws when the value lies outside Minimum..Maximum.
                    // That value is then skipped, which is why each numeric value is checked
                    // again below.
                    try { NUM_MFG_TX_POW.Value = tmp_mfg_tx_pow; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_freq = (decimal)Iss_ini.readINI("MFG_PARAMS", "FREQ", 900.0);
                    try { NUM_MFG_FREQ.Value = tmp_mfg_freq; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_ploss = (decimal)Iss_ini.readINI("MFG_PARAMS", "PLOSS", 0.0);
                    try { NUM_MFG_PATHLOSS.Value = tmp_mfg_ploss; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_per_cri = (decimal)Iss_ini.readINI("MFG_PARAMS", "PER_CRI", 0.1);
                    try { NUM_MFG_PER_CRI.Value = tmp_mfg_per_cri; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_tx_intv = (decimal)Iss_ini.readINI("MFG_PARAMS", "TX_INTV", 0.05);
                    try { NUM_MFG_TX_INTV.Value = tmp_mfg_tx_intv; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_pow_ucri = (decimal)Iss_ini.readINI("MFG_PARAMS", "POW_UCRI", 14.0);
                    try { NUM_MFG_POW_UCRI.Value = tmp_mfg_pow_ucri; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_pow_dcri = (decimal)Iss_ini.readINI("MFG_PARAMS", "POW_DCRI", -10.0);
                    try { NUM_MFG_POW_DCRI.Value = tmp_mfg_pow_dcri; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_timeout = (decimal)Iss_ini.readINI("MFG_PARAMS", "TIMEOUT", 5.0);
                    try { NUM_MFG_TO.Value = tmp_mfg_timeout; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_packets_num = (decimal)Iss_ini.readINI("MFG_PARAMS", "NUM_PKT", 50.0);
                    try { NUM_MFG_PACKETS_NUM.Value = tmp_mfg_packets_num; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_payload_size = (decimal)Iss_ini.readINI("MFG_PARAMS", "PL_SIZE", 16.0);
                    try { NUM_MFG_PL_SIZE.Value = tmp_mfg_payload_size; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_preamble_size = (decimal)Iss_ini.readINI("MFG_PARAMS", "PRE_SIZE", 8.0);
                    try { NUM_MFG_PRE_SIZE.Value = tmp_mfg_preamble_size; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_fport = (decimal)Iss_ini.readINI("MFG_PARAMS", "FPORT", 99.0);
                    try { NUM_MFG_FPORT.Value = tmp_mfg_fport; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_fcnt = (decimal)Iss_ini.readINI("MFG_PARAMS", "FCNT", 0.0);
                    try { NUM_MFG_FCNT.Value = tmp_mfg_fcnt; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    // The local is named like the control but is only a decimal copy of the stored
                    // FSK_FM_DEV value.
                    decimal NUM_NST_FSK_FM_DEVs = (decimal)Iss_ini.readINI("MFG_PARAMS", "FSK_FM_DEV", 10.0);
                    try { NUM_NST_FSK_FM_DEV.Value = NUM_NST_FSK_FM_DEVs; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_rate = (decimal)Iss_ini.readINI("MFG_PARAMS", "FSK_DATARATE", 50.0);
                    try { NUM_NST_FSK_DATARATE.Value = tmp_mfg_rate; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    decimal tmp_mfg_sword_size = (decimal)Iss_ini.readINI("MFG_PARAMS", "FSK_SWORD_SIZE", 16.0);
                    try { NUM_NST_FSK_SWORD_SIZE.Value = tmp_mfg_sword_size; } catch (ArgumentOutOfRangeException) { }
                    num++;
                    // The sync word is assigned here without a length test. The check further
                    // below replaces it when it is longer than the box's MaxLength.
                    TB_NST_FSK_SWORD.Text = Iss_ini.readINI("MFG_PARAMS", "FSK_SWORD", "0000000000000001");
                }
                catch (Exception exception15)
                {
                    flag15 = true;
                }
                // Each combo-box check compares the unrounded stored number with the item count
                // and falls back to index 0. For example, with 4 items, a stored 7 gives 7 > 4, so
                // index 0 is selected. A stored 2.5 gives 2.5 > 4 false, so the first pass's
                // truncated index 2 stands.
                try
                {
                    decimal tmp_mfg_type = (decimal)Iss_ini.readINI("MFG_PARAMS", "DUT_TYPE", 0.0);
                    flag13 = tmp_mfg_type > CB_MFG_DUT_TYPE.Items.Count;
                }
                catch (Exception exception13)
                {
                    flag13 = true;
                }
                if (flag13)
                {
                    CB_MFG_DUT_TYPE.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_md = (decimal)Iss_ini.readINI("MFG_PARAMS", "SIG_MODE", 0.0);
                    flag12 = tmp_mfg_md > CB_MFG_SIG_MODE.Items.Count;
                }
                catch (Exception exception12)
                {
                    flag12 = true;
                }
                if (flag12)
                {
                    CB_MFG_SIG_MODE.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_nst_cr = (decimal)Iss_ini.readINI("MFG_PARAMS", "CR", 0.0);
                    flag11 = tmp_mfg_nst_cr > CB_NST_CR.Items.Count;
                }
                catch (Exception exception11)
                {
                    flag11 = true;
                }
                if (flag11)
                {
                    CB_NST_CR.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_nst_tx_pol = (decimal)Iss_ini.readINI("MFG_PARAMS", "TX_POL", 0.0);
                    flag10 = tmp_nst_tx_pol > CB_NST_TX_POL.Items.Count;
                }
                catch (Exception exception10)
                {
                    flag10 = true;
                }
                if (flag10)
                {
                    CB_NST_TX_POL.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_nst_rx_pol = (decimal)Iss_ini.readINI("MFG_PARAMS", "RX_POL", 0.0);
                    flag9 = tmp_nst_rx_pol > CB_NST_RX_POL.Items.Count;
                }
                catch (Exception exception9)
                {
                    flag9 = true;
                }
                if (flag9)
                {
                    CB_NST_RX_POL.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_bw = (decimal)Iss_ini.readINI("MFG_PARAMS", "BW", 0.0);
                    flag8 = tmp_mfg_bw > CB_MFG_BW.Items.Count;
                }
                catch (Exception exception8)
                {
                    flag8 = true;
                }
                if (flag8)
                {
                    CB_MFG_BW.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_sf = (decimal)Iss_ini.readINI("MFG_PARAMS", "SF", 0.0);
                    // flag15 was also set by the first pass's catch. Both paths here assign it
                    // before it is read, so that earlier value has no effect on the SF reset.
                    flag15 = tmp_mfg_sf > CB_MFG_SF.Items.Count;
                }
                catch (Exception exception16)
                {
                    flag15 = true;
                }
                if (flag15)
                {
                    CB_MFG_SF.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_pl = (decimal)Iss_ini.readINI("MFG_PARAMS", "PL", 0.0);
                    flag16 = tmp_mfg_pl > CB_MFG_PL_TYPE.Items.Count;
                }
                catch (Exception exception17)
                {
                    flag16 = true;
                }
                if (flag16)
                {
                    CB_MFG_PL_TYPE.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_nw = (decimal)Iss_ini.readINI("MFG_PARAMS", "NETWORK", 0.0);
                    flag17 = tmp_mfg_nw > CB_MFG_NETWORT.Items.Count;
                }
                catch (Exception exception18)
                {
                    flag17 = true;
                }
                if (flag17)
                {
                    CB_MFG_NETWORT.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_mac_on = (decimal)Iss_ini.readINI("MFG_PARAMS", "MAC_ON", 0.0);
                    flag18 = tmp_mfg_mac_on > CB_MFG_MAC_ON.Items.Count;
                }
                catch (Exception exception19)
                {
                    flag18 = true;
                }
                if (flag18)
                {
                    CB_MFG_MAC_ON.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_fcnt_mode = (decimal)Iss_ini.readINI("MFG_PARAMS", "FCNT_MODE", 0.0);
                    flag19 = tmp_mfg_fcnt_mode > CB_MFG_FCNT_MODE.Items.Count;
                }
                catch (Exception exception20)
                {
                    flag19 = true;
                }
                if (flag19)
                {
                    CB_MFG_FCNT_MODE.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_adr = (decimal)Iss_ini.readINI("MFG_PARAMS", "ADR_FLAG", 0.0);
                    flag20 = tmp_mfg_adr > CB_MFG_ADR_FLAG.Items.Count;
                }
                catch (Exception exception21)
                {
                    flag20 = true;
                }
                if (flag20)
                {
                    CB_MFG_ADR_FLAG.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_ack = (decimal)Iss_ini.readINI("MFG_PARAMS", "ACK_FLAG", 0.0);
                    flag21 = tmp_mfg_ack > CB_MFG_ACK_FLAG.Items.Count;
                }
                catch (Exception exception22)
                {
                    flag21 = true;
                }
                if (flag21)
                {
                    CB_MFG_ACK_FLAG.SelectedIndex = 0;
                }
                try
                {
                    decimal tmp_mfg_pend = (decimal)Iss_ini.readINI("MFG_PARAMS", "PEN_FLAG", 0.0);
                    flag22 = tmp_mfg_pend > CB_MFG_PEND_FLAG.Items.Count;
                }
                catch (Exception exception23)
                {
                    flag22 = true;
                }
                if (flag22)
                {
                    CB_MFG_PEND_FLAG.SelectedIndex = 0;
                }
                // TX_POW is compared only with the control's Maximum. A stored 20 with a Maximum
                // of 17, for example, resets the power to 14.
                try
                {
                    decimal tmp_mfg_txp = (decimal)Iss_ini.readINI("MFG_PARAMS", "TX_POW", 14.0);
                    flag23 = tmp_mfg_txp > NUM_MFG_TX_POW.Maximum;
                }
                catch (Exception exception24)
                {
                    flag23 = true;
                }
                if (flag23)
                {
                    NUM_MFG_TX_POW.Value = 14m;
                }
                // The frequency is the only numeric value here that is tested against Minimum
                // instead of Maximum. A stored value below the control's Minimum, or a failed
                // read, resets it to 900.
                try
                {
                    decimal tmp_mfg_freq = (decimal)Iss_ini.readINI("MFG_PARAMS", "FREQ", 900.0);
                    flag24 = tmp_mfg_freq < NUM_MFG_FREQ.Minimum;
                }
                catch (Exception exception25)
                {
                    flag24 = true;
                }
                if (flag24)
                {
                    NUM_MFG_FREQ.Value = 900m;
                }
                try
                {
                    decimal tmp_mgf_ploss = (decimal)Iss_ini.readINI("MFG_PARAMS", "PLOSS", 0.0);
                    flag25 = tmp_mgf_ploss > NUM_MFG_PATHLOSS.Maximum;
                }
                catch (Exception exception26)
                {
                    flag25 = true;
                }
                if (flag25)
                {
                    NUM_MFG_PATHLOSS.Value = 0m;
                }
                // PER_CRI is checked again further below with the same comparison. When both
                // checks fire, that later block's 0.1 overwrites the 0 set here.
                try
                {
                    decimal tmp_mfg_per = (decimal)Iss_ini.readINI("MFG_PARAMS", "PER_CRI", 0.1);
                    flag26 = tmp_mfg_per > NUM_MFG_PER_CRI.Maximum;
                }
                catch (Exception exception27)
                {
                    flag26 = true;
                }
                if (flag26)
                {
                    NUM_MFG_PER_CRI.Value = 0m;
                }
                // POW_UCRI is checked again below. Both blocks reset to 14, so the result is 14
                // whichever one fires.
                try
                {
                    decimal tmp_mfg_pow_ucri = (decimal)Iss_ini.readINI("MFG_PARAMS", "POW_UCRI", 0.1);
                    flag27 = tmp_mfg_pow_ucri > NUM_MFG_POW_UCRI.Maximum;
                }
                catch (Exception exception28)
                {
                    flag27 = true;
                }
                if (flag27)
                {
                    NUM_MFG_POW_UCRI.Value = 14m;
                }
                // POW_DCRI is checked again below with the same comparison against Maximum. When
                // both fire, the later reset to 10 replaces the -10 set here.
                try
                {
                    decimal tmp_mfg_pow_dcri = (decimal)Iss_ini.readINI("MFG_PARAMS", "POW_DCRI", 10.0);
                    flag28 = tmp_mfg_pow_dcri > NUM_MFG_POW_DCRI.Maximum;
                }
                catch (Exception exception29)
                {
                    flag28 = true;
                }
                if (flag28)
                {
                    NUM_MFG_POW_DCRI.Value = -10m;
                }
                try
                {
                    decimal tmp_mfg_timeout = (decimal)Iss_ini.readINI("MFG_PARAMS", "TIMEOUT", 5.0);
                    flag29 = tmp_mfg_timeout > NUM_MFG_TO.Maximum;
                }
                catch (Exception exception30)
                {
                    flag29 = true;
                }
                if (flag29)
                {
                    NUM_MFG_TO.Value = 5m;
                }
                try
                {
                    decimal tmp_mfg_num = (decimal)Iss_ini.readINI("MFG_PARAMS", "NUM_PKT", 50.0);
                    flag30 = tmp_mfg_num > NUM_MFG_PACKETS_NUM.Maximum;
                }
                catch (Exception exception31)
                {
                    flag30 = true;
                }
                if (flag30)
                {
                    NUM_MFG_PACKETS_NUM.Value = 50m;
                }
                try
                {
                    decimal tmp_mfg_pl = (decimal)Iss_ini.readINI("MFG_PARAMS", "PL_SIZE", 16.0);
                    flag31 = tmp_mfg_pl > NUM_MFG_PL_SIZE.Maximum;
                }
                catch (Exception exception32)
                {
                    flag31 = true;
                }
                if (flag31)
                {
                    NUM_MFG_PL_SIZE.Value = 16m;
                }
                try
                {
                    decimal pre_size = (decimal)Iss_ini.readINI("MFG_PARAMS", "PRE_SIZE", 8.0);
                    flag32 = pre_size > NUM_MFG_PRE_SIZE.Maximum;
                }
                catch (Exception exception33)
                {
                    flag32 = true;
                }
                if (flag32)
                {
                    NUM_MFG_PRE_SIZE.Value = 8m;
                }
                try
                {
                    decimal fport = (decimal)Iss_ini.readINI("MFG_PARAMS", "FPORT", 99.0);
                    flag33 = fport > NUM_MFG_FPORT.Maximum;
                }
                catch (Exception exception34)
                {
                    flag33 = true;
                }
                if (flag33)
                {
                    NUM_MFG_FPORT.Value = 99m;
                }
                // The frame counter is tested against the fixed limit 65535, not the control's
                // Maximum, and resets to 0 above that limit.
                try
                {
                    decimal fcnt = (decimal)Iss_ini.readINI("MFG_PARAMS", "FCNT", 0.0);
                    flag34 = fcnt > 65535m;
                }
                catch (Exception exception35)
                {
                    flag34 = true;
                }
                if (flag34)
                {
                    NUM_MFG_FCNT.Value = 0m;
                }
                try
                {
                    decimal fsk_fm_dev = (decimal)Iss_ini.readINI("MFG_PARAMS", "FSK_FM_DEV", 10.0);
                    flag35 = fsk_fm_dev > NUM_NST_FSK_FM_DEV.Maximum;
                }
                catch (Exception exception36)
                {
                    flag35 = true;
                }
                if (flag35)
                {
                    NUM_NST_FSK_FM_DEV.Value = 10m;
                }
                try
                {
                    decimal fsk_rate = (decimal)Iss_ini.readINI("MFG_PARAMS", "FSK_DATARATE", 50.0);
                    flag36 = fsk_rate > NUM_NST_FSK_DATARATE.Maximum;
                }
                catch (Exception exception37)
                {
                    flag36 = true;
                }
                if (flag36)
                {
                    NUM_NST_FSK_DATARATE.Value = 50.0m;
                }
                try
                {
                    decimal fsk_swrodsize = (decimal)Iss_ini.readINI("MFG_PARAMS", "FSK_SWORD_SIZE", 16.0);
                    flag37 = fsk_swrodsize > NUM_NST_FSK_SWORD_SIZE.Maximum;
                }
                catch (Exception exception38)
                {
                    flag37 = true;
                }
                // The fallback for the sync-word size is 64, not the 16 used as the read default.
                if (flag37)
                {
                    NUM_NST_FSK_SWORD_SIZE.Value = 64m;
                }
                // Unlike the numeric checks, this block writes the text box in both outcomes. A
                // string that fits MaxLength is copied again, and a longer one, or a failed read,
                // is replaced by the sixteen-character default.
                try
                {
                    strvalue = Iss_ini.readINI("MFG_PARAMS", "FSK_SWORD", "0000000000000001");
                    flag38 = strvalue.Length > TB_NST_FSK_SWORD.MaxLength;
                }
                catch (Exception exception39)
                {
                    flag38 = true;
                }
                if (!flag38)
                {
                    TB_NST_FSK_SWORD.Text = strvalue;
                }
                else
                {
                    TB_NST_FSK_SWORD.Text = "0000000000000001";
                }
                // Each key string is accepted only when MFG_NWK_APP_KEY_verify returns true. A
                // false result or an exception sets the box to "01". The same verifier is applied
                // to the application key, the network key and the device address.
                try
                {
                    strvalue = Iss_ini.readINI("MFG_PARAMS", "APPS_KEY", "01");
                    flag39 = MFG_NWK_APP_KEY_verify(strvalue);
                }
                catch (Exception exception40)
                {
                    flag39 = false;
                }
                if (!flag39)
                {
                    TB_MFG_APPS_KEY.Text = "01";
                }
                try
                {
                    strvalue = Iss_ini.readINI("MFG_PARAMS", "NWKS_KEY", "01");
                    flag40 = MFG_NWK_APP_KEY_verify(strvalue);
                }
                catch (Exception exception41)
                {
                    flag40 = false;
                }
                if (!flag40)
                {
                    TB_MFG_NWKS_KEY.Text = "01";
                }
                try
                {
                    strvalue = Iss_ini.readINI("MFG_PARAMS", "DEV_ADDR", "01");
                    flag41 = MFG_NWK_APP_KEY_verify(strvalue);
                }
                catch (Exception exception42)
                {
                    flag41 = false;
                }
                if (!flag41)
                {
                    TB_MFG_DEV_ADDR.Text = "01";
                }
                try
                {
                    decimal max_per_crit = (decimal)Iss_ini.readINI("MFG_PARAMS", "PER_CRI", 0.1);
                    flag42 = max_per_crit > NUM_MFG_PER_CRI.Maximum;
                }
                catch (Exception exception43)
                {
                    flag42 = true;
                }
                if (flag42)
                {
                    NUM_MFG_PER_CRI.Value = 0.1m;
                }
                try
                {
                    decimal tx_intv = (decimal)Iss_ini.readINI("MFG_PARAMS", "TX_INTV", 0.05);
                    flag43 = tx_intv > NUM_MFG_TX_INTV.Maximum;
                }
                catch (Exception exception44)
                {
                    flag43 = true;
                }
                if (flag43)
                {
                    NUM_MFG_TX_INTV.Value = 0.05m;
                }
                try
                {
                    decimal pow_ucri = (decimal)Iss_ini.readINI("MFG_PARAMS", "POW_UCRI", 14.0);
                    flag44 = pow_ucri > NUM_MFG_POW_UCRI.Maximum;
                }
                catch (Exception exception45)
                {
                    flag44 = true;
                }
                if (flag44)
                {
                    NUM_MFG_POW_UCRI.Value = 14m;
                }
                try
                {
                    decimal pow_dci = (decimal)Iss_ini.readINI("MFG_PARAMS", "POW_DCRI", 10.0);
                    flag45 = pow_dci > NUM_MFG_POW_DCRI.Maximum;
                }
                catch (Exception exception46)
                {
                    flag45 = true;
                }
                if (flag45)
                {
                    NUM_MFG_POW_DCRI.Value = 10m;
                }
            }
        }

        /// <summary>
        /// Puts the tester into its NST_MFG mode and then sends one command per setting, each built
        /// as command text, a space and the control's value. Which settings are sent depends on the
        /// text of CB_NST_TRX, the selected signal mode, the DUT type and the MAC setting. Every
        /// query uses the same timeout, and the wait window covers the whole sequence.
        /// </summary>
        private unsafe void send_nst_cmds_ato_params()
        {
            // One timeout value is passed to every query below. A ushort holds at most 65535, so
            // 30000 fits.
            ushort time_out_to_receive_data = 30000;
            string strvalue = "";
            popup_wait_win();
            strvalue = "";
            // The mode-change command is sent only when the tester's reply differs from "NST_MFG".
            // This avoids switching modes when the tester is already in that mode.
            strvalue = query_remote_cmd(new String(Module1.lora_read_tester_mode), time_out_to_receive_data);

            if (strvalue.Equals("NST_MFG") == false)    query_remote_cmd(new string(Module1.lora_conf_tester_mode_nst_mfg), time_out_to_receive_data);

            // Every SelectedItem read in this method needs a selection. SelectedIndex -1 makes
            // SelectedItem null, and calling ToString on it throws.
            query_remote_cmd("CONF:NST:MFG:DUT_TYPE " + CB_MFG_DUT_TYPE.SelectedItem.ToString(), time_out_to_receive_data);

            query_remote_cmd(new string(Module1.lora_conf_nst_mfg_mode) + " " + CB_MFG_SIG_MODE.SelectedItem.ToString(), time_out_to_receive_data);
            // decimal.ToString() with no arguments uses the current thread culture, so the decimal
            // separator in values such as 0.05 follows that culture.
            decimal frequency = this.NUM_MFG_FREQ.Value; ;
            query_remote_cmd(new string(Module1.lora_conf_rf_freq) + " " + frequency.ToString(), time_out_to_receive_data);
            decimal tx_power = this.NUM_MFG_TX_POW.Value;
            query_remote_cmd(new string(Module1.lora_conf_rf_pow) + " " + tx_power.ToString(), time_out_to_receive_data);
            decimal path_loss = this.NUM_MFG_PATHLOSS.Value;
            query_remote_cmd(new string(Module1.lora_conf_rf_pathloss) + " " + path_loss.ToString(), time_out_to_receive_data);
            query_remote_cmd(new string(Module1.lora_conf_prot_mac_format) + " " + CB_MFG_MAC_ON.SelectedItem.ToString(), time_out_to_receive_data);
            // A transceiver text containing "SG" or "MFG" takes this branch, and "SA" takes the
            // next one. Text containing none of these skips both, and only the commands after the
            // branches are sent.
            if ((CB_NST_TRX.Text.Contains("SG")) || (CB_NST_TRX.Text.Contains("MFG")))
            {
                decimal preamble_size = this.NUM_MFG_PRE_SIZE.Value;
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_pre_size) + " " + preamble_size.ToString(), time_out_to_receive_data);
                decimal packets_num = this.NUM_MFG_PACKETS_NUM.Value;
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_num_ptks) + " " + packets_num.ToString(), time_out_to_receive_data);
                // This value comes from NUM_MFG_TIME_OUT. The INI loader fills NUM_MFG_TO, which
                // is sent only in the MFG block further down.
                decimal time_out = this.NUM_MFG_TIME_OUT.Value;
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_num_to) + " " + time_out.ToString(), time_out_to_receive_data);
                // LORA is tested first, so a mode text containing both "LORA" and "FSK" gets only
                // the LoRa settings.
                if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("LORA"))
                {
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_bw) + " " + CB_MFG_BW.SelectedItem.ToString(), time_out_to_receive_data);
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_sf) + " " + CB_MFG_SF.SelectedItem.ToString(), time_out_to_receive_data);
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_network) + " " + CB_MFG_NETWORT.SelectedItem.ToString(), time_out_to_receive_data);
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_pl_type) + " " + CB_MFG_PL_TYPE.SelectedItem.ToString(), time_out_to_receive_data);
                }
                else if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("FSK"))
                {
                    // In FSK mode the deviation, data rate and sync-word size are sent as plain
                    // numbers. The sync word is sent as "0x" followed by the text box content.
                    decimal fsk_65535 = this.NUM_NST_FSK_FM_DEV.Value;
                    query_remote_cmd("CONF:NST:TX:FM_DEVIATION " + fsk_65535.ToString(), time_out_to_receive_data);
                    decimal fsk_rate = this.NUM_NST_FSK_DATARATE.Value;
                    query_remote_cmd("CONF:NST:TX:FM_DATARATE " + fsk_rate.ToString(), time_out_to_receive_data);
                    decimal fsk_sword_size = this.NUM_NST_FSK_SWORD_SIZE.Value;
                    query_remote_cmd("CONF:NST:TX:FM_SYNCWORD_SIZE " + fsk_sword_size.ToString(), time_out_to_receive_data);
                    query_remote_cmd("CONF:NST:TX:FM_SYNCWORD 0x" + TB_NST_FSK_SWORD.Text, time_out_to_receive_data);
                }
                // The PER and power criteria, transmit interval and timeout go out only when the
                // transceiver text contains "MFG", not for "SG" alone.
                if (CB_NST_TRX.Text.Contains("MFG"))
                {
                    decimal per_cri = this.NUM_MFG_PER_CRI.Value;
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_per_cri) + " " + per_cri.ToString(), time_out_to_receive_data);
                    decimal pow_ucri = this.NUM_MFG_POW_UCRI.Value;
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_pow_ucri) + " " + pow_ucri.ToString(), time_out_to_receive_data);
                    decimal pow_dcri = this.NUM_MFG_POW_DCRI.Value;
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_pow_dcri) + " " + pow_dcri.ToString(), time_out_to_receive_data);
                    decimal tx_intv = this.NUM_MFG_TX_INTV.Value;
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_interval) + " " + tx_intv.ToString(), time_out_to_receive_data);
                    decimal timeout_tx = this.NUM_MFG_TO.Value;
                    query_remote_cmd(new string(Module1.lora_conf_nst_mfg_tout) + " " + timeout_tx.ToString(), time_out_to_receive_data);
                }
            }
            else if (CB_NST_TRX.Text.Contains("SA"))
            {
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_bw) + " " + CB_MFG_BW.SelectedItem.ToString(), time_out_to_receive_data);
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_sf) + " " + CB_MFG_SF.SelectedItem.ToString(), time_out_to_receive_data);
                decimal preamble_size2 = this.NUM_MFG_PRE_SIZE.Value;
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_pre_size) + " " + preamble_size2.ToString(), time_out_to_receive_data);
                decimal packets_num2 = this.NUM_MFG_PACKETS_NUM.Value;
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_num_ptks) + " " + packets_num2.ToString(), time_out_to_receive_data);
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_network) + " " + CB_MFG_NETWORT.SelectedItem.ToString(), time_out_to_receive_data);
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_pl_type) + " " + CB_MFG_PL_TYPE.SelectedItem.ToString(), time_out_to_receive_data);
            }

            // The coding rate is sent on every path, after the branch-specific settings.
            query_remote_cmd("CONF:NST:MFG:CR " + CB_NST_CR.SelectedItem.ToString(), time_out_to_receive_data);
            // TX and RX polarity are sent only when the DUT type text contains "UNKNOWN".
            if (CB_MFG_DUT_TYPE.SelectedItem.ToString().Contains("UNKNOWN"))
            {
                query_remote_cmd("CONF:NST:MFG:TX_POLARITY " + CB_NST_TX_POL.SelectedItem.ToString(), time_out_to_receive_data);
                query_remote_cmd("CONF:NST:MFG:RX_POLARITY " + CB_NST_RX_POL.SelectedItem.ToString(), time_out_to_receive_data);
            }
            // Contains("ON") is a substring test, so any MAC item whose text includes "ON" sends
            // the keys, address, port, counter and flags. Each key and the address get a "0x"
            // prefix.
            if (CB_MFG_MAC_ON.SelectedItem.ToString().Contains("ON"))
            {
                query_remote_cmd("CONF:PROTOCOL:APPS_KEY 0x" + TB_MFG_APPS_KEY.Text, time_out_to_receive_data);
                query_remote_cmd("CONF:PROTOCOL:NWKS_KEY 0x" + TB_MFG_NWKS_KEY.Text, time_out_to_receive_data);
                query_remote_cmd("CONF:PROTOCOL:DEV_ADDR 0x" + TB_MFG_DEV_ADDR.Text, time_out_to_receive_data);
                decimal fport = this.NUM_MFG_FPORT.Value;
                query_remote_cmd(new string(Module1.lora_conf_link_fport) + " " + fport.ToString(), time_out_to_receive_data);
                decimal fcnt = this.NUM_MFG_FCNT.Value;
                query_remote_cmd(new string(Module1.lora_conf_prot_fcnt) + " " + fcnt.ToString(), time_out_to_receive_data);
                query_remote_cmd(new string(Module1.lora_conf_prot_fcnt_mode) + " " + CB_MFG_FCNT_MODE.SelectedItem.ToString(), time_out_to_receive_data);
                query_remote_cmd(new string(Module1.lora_conf_prot_adr) + " " + CB_MFG_ADR_FLAG.SelectedItem.ToString(), time_out_to_receive_data);
                query_remote_cmd(new string(Module1.lora_conf_prot_ack) + " " + CB_MFG_ACK_FLAG.SelectedItem.ToString(), time_out_to_receive_data);
                query_remote_cmd(new string(Module1.lora_conf_prot_fpending) + " " + CB_MFG_PEND_FLAG.SelectedItem.ToString(), time_out_to_receive_data);
            }
            // Thread.Sleep(500) blocks the calling thread for 500 ms after the wait window is
            // removed.
            remov_wait_win();
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Configures the tester for protocol testing. It sets the tester mode, region, LoRaWAN
        /// version, device class and activation type, then sends keys, channel settings, uplink and
        /// beacon settings, RF settings and finally mode-specific protocol values. The order
        /// follows the code and is not reordered by mode.
        /// </summary>
        private unsafe void send_prot_cmds_ato_params()
        {
            ushort time_out_to_receive_data = 30000; string strvalue = "";
            popup_wait_win();
            strvalue = "";
            // The mode is chosen by substring: "END" gives EDT, "GATEWAY" gives GWT, "NON" gives
            // NST. A mode text matching none of these sends no tester-mode command.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                query_remote_cmd("CONF:TESTER_MODE EDT", time_out_to_receive_data);
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                query_remote_cmd("CONF:TESTER_MODE GWT", time_out_to_receive_data);
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON"))
            {
                query_remote_cmd("CONF:TESTER_MODE NST", time_out_to_receive_data);
            }
            Module1.Sleep(1000);
            query_remote_cmd("CONF:PROTOCOL:REGION " + CB_LORA_REGION.SelectedItem.ToString(), time_out_to_receive_data);
            // The version item is appended directly after "LoRaWAN" with no space, so an item
            // "1.0.2" produces "LoRaWAN1.0.2".
            query_remote_cmd("CONF:PROTOCOL:PROTOCOL_VER LoRaWAN" + CB_LORAWAN_VER.SelectedItem.ToString(), time_out_to_receive_data);
            // A class text containing none of "Class A", "Class B" or "Class C" sends no CLASS
            // command.
            if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class A")) query_remote_cmd("CONF:PROTOCOL:CLASS A", time_out_to_receive_data);
            else if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class B")) query_remote_cmd("CONF:PROTOCOL:CLASS B", time_out_to_receive_data);
            else if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class C")) query_remote_cmd("CONF:PROTOCOL:CLASS C", time_out_to_receive_data);

            query_remote_cmd("CONF:PROTOCOL:ACTIVATION " + CB_OTAA_ABP.SelectedItem.ToString(), time_out_to_receive_data);
            // Because test_mode is always true, the comparison only asks whether
            // CK_TEST_MODE_WHEN_ACTIVATE is checked.
            var test_mode = true;

            // This test needs "END DEVICE", stricter than the "END" used to pick the tester mode.
            // A mode containing only "END" sets EDT but skips the test-mode and channel commands
            // below.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
            {
                if (CK_TEST_MODE_WHEN_ACTIVATE.Checked == test_mode) send_remote_cmd(Module1.lora_conf_prot_set_test_mode_on, time_out_to_receive_data);
                else send_remote_cmd(Module1.lora_conf_prot_set_test_mode_off, time_out_to_receive_data);
            }
            // The key commands are sent for every tester mode, after the test-mode command and
            // before any channel setup.
            send_keys_command(time_out_to_receive_data);
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
            {
                // US and AU select a channel group. KR and CN send the operator first; CN then
                // sends the operator's channel mode and a channel group, while KR sends a single
                // channel mask. Any other region sends only that mask.
                if (CB_LORA_REGION.SelectedItem.ToString().Contains("US") || CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
                {
                    query_remote_cmd("CONF:RF:CH_GROUP " + CB_US_CHGRP_A.SelectedItem.ToString(), time_out_to_receive_data); Module1.Sleep(100);
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("KR") || CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                {

                    query_remote_cmd("CONF:PROTOCOL:OPERATOR " + CB_OPERATOR.SelectedItem.ToString(), time_out_to_receive_data); Module1.Sleep(100);
                    if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                    {
                        if (CB_OPERATOR.SelectedItem.ToString().Contains("CLAA") || CB_OPERATOR.SelectedItem.ToString().Contains("ICA"))
                        {
                            // Both the CLAA and ICA commands take their value from CB_CLAA_MODE.
                            // Only the command name differs.
                            if (CB_OPERATOR.SelectedItem.ToString().Contains("CLAA")) query_remote_cmd("CONF:PROTOCOL:CLAA_MODE " + CB_CLAA_MODE.SelectedItem.ToString(), time_out_to_receive_data);
                            else if (CB_OPERATOR.SelectedItem.ToString().Contains("ICA")) query_remote_cmd("CONF:RF:ICA_CH_MODE " + CB_CLAA_MODE.SelectedItem.ToString(), time_out_to_receive_data);
                            Module1.Sleep(100);
                        }
                        query_remote_cmd("CONF:RF:CH_GROUP " + CB_US_CHGRP_A.SelectedItem.ToString(), time_out_to_receive_data); Module1.Sleep(100);
                    }
                    else
                    {
                        // The mask is the control's displayed Text prefixed with "0x", so the
                        // control's display format is what the tester receives.
                        query_remote_cmd("CONF:RF:CH_MASK_0 0x" + NUM_PERF_TXPOW_CH_MASK.Text, time_out_to_receive_data); Module1.Sleep(100);
                    }
                }
                else
                {
                    query_remote_cmd("CONF:RF:CH_MASK_0 0x" + NUM_PERF_TXPOW_CH_MASK.Text, time_out_to_receive_data); Module1.Sleep(100);
                }
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                // Gateway masks are sent as plain decimal numbers without "0x": masks 0 to 4 for
                // US or AU, and 0 to 5 for CN. Other regions send no masks.
                if (CB_LORA_REGION.SelectedItem.ToString().Contains("US") || CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
                {
                    Decimal ch_mask_0 = this.NUM_RF_CH_MASK_0.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_0 " + ch_mask_0.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_1 = this.NUM_RF_CH_MASK_1.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_1 " + ch_mask_1.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_2 = this.NUM_RF_CH_MASK_2.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_2 " + ch_mask_2.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_3 = this.NUM_RF_CH_MASK_3.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_3 " + ch_mask_3.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_4 = this.NUM_RF_CH_MASK_4.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_4 " + ch_mask_4.ToString(), time_out_to_receive_data); ;
                }
                else if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
                {
                    Decimal ch_mask_0 = this.NUM_RF_CH_MASK_0.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_0 " + ch_mask_0.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_1 = this.NUM_RF_CH_MASK_1.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_1 " + ch_mask_1.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_2 = this.NUM_RF_CH_MASK_2.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_2 " + ch_mask_2.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_3 = this.NUM_RF_CH_MASK_3.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_3 " + ch_mask_3.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_4 = this.NUM_RF_CH_MASK_4.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_4 " + ch_mask_4.ToString(), time_out_to_receive_data);

                    Decimal ch_mask_5 = this.NUM_RF_CH_MASK_5.Value;
                    query_remote_cmd("CONF:RF:CH_MASK_5 " + ch_mask_5.ToString(), time_out_to_receive_data);
                }
            }
            // ADR and the downlink slot are sent in every tester mode.
            query_remote_cmd("CONF:PROTOCOL:ADR " + CB_PROT_ADR_ONOFF.SelectedItem.ToString(), time_out_to_receive_data);
            query_remote_cmd("CONF:PROTOCOL:DOWNLINK_SLOT " + CB_PROT_DL_SLOT.SelectedItem.ToString(), time_out_to_receive_data);

            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                query_remote_cmd("CONF:PROTOCOL:UPLINK_DR " + CB_PROT_GWT_UL_DR.Text, time_out_to_receive_data);
                query_remote_cmd("CONF:PROTOCOL:PERIODIC_UPLINK " + CB_GWT_UL_PERIODIC.Text, time_out_to_receive_data);

                // Contains("CONFIRMED") also matches any text that merely includes that word. Such
                // a match sends interval, port, payload size and payload, while LINK_CHECK or
                // DL_COUNTER sends only the interval.
                if (CB_GWT_UL_PERIODIC.Text.Contains("CONFIRMED"))
                {
                    query_remote_cmd("CONF:LINK:MAC_INTERVAL " + NUM_GWT_UL_INTEVAL.Text, time_out_to_receive_data);
                    query_remote_cmd("CONF:LINK:FPORT " + NUM_GWT_UL_FPORT.Text, time_out_to_receive_data);
                    query_remote_cmd("CONF:LINK:PAYLOAD_SIZE " + NUM_GWT_UL_PL_SIZE.Text, time_out_to_receive_data);
                    query_remote_cmd("CONF:LINK:PAYLOAD " + TB_GW_PERIODIC_UL_PAYLOAD.Text, time_out_to_receive_data);
                }
                else if (CB_GWT_UL_PERIODIC.Text.Contains("LINK_CHECK") || CB_GWT_UL_PERIODIC.Text.Contains("DL_COUNTER"))
                {
                    query_remote_cmd("CONF:LINK:MAC_INTERVAL " + NUM_GWT_UL_INTEVAL.Text, time_out_to_receive_data);
                }
            }

            // For Class B, each beacon value is joined to its command with String.Concat, which
            // formats the decimal with its default ToString.
            if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class B"))
            {
                var data = this.NUM_PROT_BEACON_PING_PERI.Value;
                query_remote_cmd(String.Concat("CONF:PROTOCOL:PING_PERIODICITY ", data), time_out_to_receive_data);
                data= this.NUM_PROT_BEACON_LAT.Value;
                query_remote_cmd(String.Concat("CONF:PROTOCOL:LATITUDE ", data), time_out_to_receive_data);
                data = this.NUM_PROT_BEACON_LON.Value;
                query_remote_cmd(String.Concat("CONF:PROTOCOL:LONGITUDE ", data), time_out_to_receive_data);
                data= this.NUM_PROT_BEACON_TOFFSET.Value;
                query_remote_cmd(String.Concat("CONF:PROTOCOL:BEACON_TIME_OFFSET ", data), time_out_to_receive_data);
            }

            // The RF frequency is taken from NUM_MFG_FREQ, the same control the NST path sends, so
            // both paths share one frequency setting.
            Decimal frequency_9999 = this.NUM_MFG_FREQ.Value;
            query_remote_cmd("CONF:RF:FREQ " + frequency_9999.ToString(), time_out_to_receive_data);

            Decimal tx_power = this.NUM_RF_TX_POW.Value;
            query_remote_cmd("CONF:RF:TX_POW " + tx_power.ToString(), time_out_to_receive_data);

            Decimal freq_offset = this.NUM_RF_FREQ_OFFSET.Value;
            query_remote_cmd("CONF:RF:FREQ_OFFSET " + freq_offset.ToString(), time_out_to_receive_data);

            Decimal time_offset = this.NUM_RF_TIME_OFFSET.Value;
            query_remote_cmd("CONF:RF:TIME_OFFSET " + time_offset.ToString(), time_out_to_receive_data);

            // In end-device mode the network type and a date and time are sent, each field as its
            // own command, from year down to second.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                query_remote_cmd("CONF:PROTOCOL:NETWORK " + CB_PROT_NW_TYPE.SelectedItem.ToString(), time_out_to_receive_data);
                Decimal year = this.NUM_GW_YEAR.Value;
                query_remote_cmd("CONF:PROTOCOL:YEAR " + year.ToString(), time_out_to_receive_data);
                Decimal month = this.NUM_GW_MONTH.Value;
                query_remote_cmd("CONF:PROTOCOL:MONTH " + month.ToString(), time_out_to_receive_data);
                Decimal day = this.NUM_GW_DAY.Value;
                query_remote_cmd("CONF:PROTOCOL:DAY " + day.ToString(), time_out_to_receive_data);
                Decimal hour = this.NUM_GW_HOUR.Value;
                query_remote_cmd("CONF:PROTOCOL:HOUR " + hour.ToString(), time_out_to_receive_data);
                Decimal minute = this.NUM_GW_MIN.Value;
                query_remote_cmd("CONF:PROTOCOL:MINUTE " + minute.ToString(), time_out_to_receive_data);
                Decimal second = this.NUM_GW_SEC.Value;
                query_remote_cmd("CONF:PROTOCOL:SECOND " + second.ToString(), time_out_to_receive_data);
                // Net ID, device address, RX1 offset, RX2 data rate and receive delay are sent
                // only for OTAA activation.
                if (CB_OTAA_ABP.SelectedItem.ToString().Contains("OTAA"))
                {
                    var data = this.NUM_PROT_NET_ID.Value;
                    query_remote_cmd(String.Concat("CONF:PROTOCOL:NET_ID ", data), time_out_to_receive_data);
                    query_remote_cmd("CONF:PROTOCOL:DEV_ADDR 0x" + TB_KEY_VALUE_DEV_ADDR.Text, time_out_to_receive_data);
                    data=this.NUM_PROT_RX1_DR_OFS.Value;
                    query_remote_cmd(String.Concat("CONF:PROTOCOL:RX1_DR_OFFSET ", data), time_out_to_receive_data);
                    query_remote_cmd("CONF:PROTOCOL:RX2_DR " + CB_PROT_RX2_DR.SelectedItem.ToString(), time_out_to_receive_data);
                    data = this.NUM_PROT_RX_DLY.Value;
                    query_remote_cmd(String.Concat("CONF:PROTOCOL:RECEIVE_DELAY ", data), time_out_to_receive_data);
                }
                // Link margin and gateway count are sent for every end-device setup, whatever the
                // activation type.
                var value = this.NUM_LINK_MARGIN.Value;
                query_remote_cmd(String.Concat("CONF:PROTOCOL:LINK_MARGIN ", value), time_out_to_receive_data);
                value = this.NUM_GATEWAY_CNT.Value;
                query_remote_cmd(String.Concat("CONF:PROTOCOL:GATEWAY_CNT ", value), time_out_to_receive_data);
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                // Gateway mode instead sends the battery and SNR margin values.
                Decimal battery = this.NUM_PROT_MAC_RSP_BAT.Value;
                query_remote_cmd("CONF:PROTOCOL:BATTERY " + battery.ToString(), time_out_to_receive_data);
                Decimal snr_margin = this.NUM_PROT_MAC_RSP_SNR_MARGIN.Value;
                query_remote_cmd("CONF:PROTOCOL:SNR_MARGIN " + snr_margin.ToString(), time_out_to_receive_data);
            }
            // The Class B periodic downlink setting is sent last, taken from the combo box Text
            // rather than SelectedItem.
            if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class B"))
            {
                query_remote_cmd("CONF:PROTOCOL:PERIODIC_DOWNLINK " + CB_CLB_PERIOD_DOWN.Text, time_out_to_receive_data);
            }
            remov_wait_win();
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Saves the current settings to the INI chosen by the tester mode, but only when a DUT is
        /// set. It then sends them to the tester only when the connection flag is nonzero. The send
        /// methods open and close their own wait window inside the one opened here.
        /// </summary>
        private void sync_param_btw_pc_2_rwc5020()
        {
            popup_wait_win();
            if (PrjData.DutName.Equals("NONE") == false)
            {
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON"))
                    save_mfg_params_ini(PrjData.mfgParmIniName);
                else
                    save_prot_params_ini(PrjData.DutParmIniName);
            }
            if (Module1.gRWC5020_IsConnected != 0)
            {
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON")) send_nst_cmds_ato_params();
                else send_prot_cmds_ato_params();
            }
            remov_wait_win();
        }

        /// <summary>
        /// Only saves the settings to the INI file matching the mode; it sends nothing to the
        /// tester. It then hides the configuration panel, and it hides it even when no DUT is set
        /// and nothing was saved.
        /// </summary>
        private void BT_SYNC_TO_RWC5020A_Click(object sender, EventArgs e)
        {
            if (PrjData.DutName.Equals("NONE") == false)
            {
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON")) save_mfg_params_ini(PrjData.mfgParmIniName);
                else save_prot_params_ini(PrjData.DutParmIniName);
            }
            PN_PERF_TEST_CONFIG.Visible = false;
        }

        /// <summary>
        /// The mask is recomputed only while Module1.gTargetMask_ck_en equals 1. With any other
        /// value, checking the box has no effect here.
        /// </summary>
        private void CK_UL_CH_MASK_P_0_CheckedChanged(object sender, EventArgs e)
        {
            if (Module1.gTargetMask_ck_en == 1)
            {
                target_mask_ck_value_set();
            }
        }
    }
}
