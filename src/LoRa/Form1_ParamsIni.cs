/*
 * Saves the form's protocol and manufacturing test settings to an INI file and loads the protocol
 * settings back into the controls, matching key by key under the PROT_PARAMS and MFG_PARAMS
 * sections. Each method opens the file by name through INI, reads or writes every key against one
 * control, and does nothing when PrjData.DutName is "NONE". Combo boxes are stored as their
 * SelectedIndex, check boxes as 1 or 0, text boxes as raw text and numeric up-downs as their
 * decimal Value. Loading ends by calling system_set_key_enable_ato_eui, so the EUI boxes are
 * enabled to match the loaded check box and the selected mode.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using myini;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the protocol settings to fname under PROT_PARAMS, one key per control, and then
        /// calls saveINI once. open_prot_params_ini reads the same key names back, so a key renamed
        /// here must be renamed there too.
        /// </summary>
        private void save_prot_params_ini(String fname)
        {
            INI myini = null;

            // With no device selected (DutName "NONE"), the method returns without creating or
            // touching the file.
            if (!PrjData.DutName.Equals("NONE"))
            {
                try
                {
                    // If the INI constructor throws for fname, the method returns at once and
                    // writes no keys.
                    myini = new INI(fname);
                }
                catch (Exception e0)
                {
                    return;
                }

                // LORAWAN_VER and PERF_TEST_CLASS are written only when the certification tab is
                // not selected, so a save from that tab leaves those two keys as they were. The
                // loader skips them on both the certification and the performance tabs.
                if (TAB_MAIN_MENU.SelectedTab != TAB_LORA_CERTI)
                {
                    // SelectedIndex is stored, not the item text, so the file depends on item
                    // order; with nothing selected the value written is -1.
                    myini.writeINI("PROT_PARAMS", "LORAWAN_VER", CB_LORAWAN_VER.SelectedIndex);
                    myini.writeINI("PROT_PARAMS", "PERF_TEST_CLASS", CB_PERF_TEST_CLASS.SelectedIndex);
                }
                myini.writeINI("PROT_PARAMS", "ACTIVATION", CB_OTAA_ABP.SelectedIndex);
                // The check box is stored as 1 when checked and 0 otherwise; the loader treats any
                // non-zero value as checked.
                myini.writeINI("PROT_PARAMS", "CK_EUI_YES", (CK_EUI_YES.Checked == true) ? 1 : 0);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_APP", TB_KEY_VALUE_APP.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_NWK", TB_KEY_VALUE_NWK.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_DEV_EUI", TB_KEY_VALUE_DEV_EUI.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_JOIN_EUI", TB_KEY_VALUE_JOIN_EUI.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_APP_EUI", TB_KEY_VALUE_APP_EUI.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_APPS", TB_KEY_VALUE_APPS.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_DEV_ADDR", TB_KEY_VALUE_DEV_ADDR.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_NWKS", TB_KEY_VALUE_NWKS.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_FNWKS", TB_KEY_VALUE_FNWKS.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_SNWKS", TB_KEY_VALUE_SNWKS.Text);
                myini.writeINI("PROT_PARAMS", "KEY_VALUE_NWKSE", TB_KEY_VALUE_NWKSE.Text);
                myini.writeINI("PROT_PARAMS", "OPERATOR", CB_OPERATOR.SelectedIndex);
                myini.writeINI("PROT_PARAMS", "PROT_ADR_ONOFF", CB_PROT_ADR_ONOFF.SelectedIndex);
                myini.writeINI("PROT_PARAMS", "PROT_DL_SLOT", CB_PROT_DL_SLOT.SelectedIndex);

                // From here each numeric up-down's decimal Value is turned into text with
                // decimal.ToString(), so a value such as 868.1 is stored with the digits the
                // control holds.
                decimal temp_dec = 0;
                temp_dec = NUM_PROT_BEACON_PING_PERI.Value;
                myini.writeINI("PROT_PARAMS", "PROT_BEACON_PING_PERI", temp_dec.ToString());
                myini.writeINI("PROT_PARAMS", "PROT_BEACON_PING_DR", CB_PROT_BEACON_PING_DR.SelectedIndex);

                temp_dec = NUM_PROT_BEACON_LAT.Value;
                myini.writeINI("PROT_PARAMS", "PROT_BEACON_LAT", temp_dec.ToString());

                temp_dec = NUM_PROT_BEACON_LON.Value;
                myini.writeINI("PROT_PARAMS", "PROT_BEACON_LON", temp_dec.ToString());

                myini.writeINI("PROT_PARAMS", "PROT_BEACON_DR", CB_PROT_BEACON_DR.SelectedIndex);

                temp_dec = NUM_PROT_BEACON_FREQ.Value;
                myini.writeINI("PROT_PARAMS", "PROT_BEACON_FREQ", temp_dec.ToString());

                temp_dec = NUM_PROT_BEACON_TOFFSET.Value;
                myini.writeINI("PROT_PARAMS", "PROT_BEACON_TOFS", temp_dec.ToString());

                // NUM_MFG_FREQ is also written by save_mfg_params_ini under MFG_PARAMS as FREQ, so
                // the same control is stored under both sections.
                temp_dec = NUM_MFG_FREQ.Value;
                myini.writeINI("PROT_PARAMS", "PERF_NST_FREQ", temp_dec.ToString()); 

                temp_dec = NUM_RF_TX_POW.Value;
                myini.writeINI("PROT_PARAMS", "RF_TX_POW", temp_dec.ToString());

                temp_dec = NUM_PERF_TXPOW_CH_MASK.Value;
                myini.writeINI("PROT_PARAMS", "RF_TX_CH_MASK", temp_dec.ToString());

                temp_dec = NUM_RF_PATHLOSS.Value;
                myini.writeINI("PROT_PARAMS", "RF_PATHLOSS", temp_dec.ToString());

                temp_dec = NUM_RF_FREQ_OFFSET.Value;
                myini.writeINI("PROT_PARAMS", "RF_FREQ_OFFSET", temp_dec.ToString());

                temp_dec = NUM_RF_TIME_OFFSET.Value;
                myini.writeINI("PROT_PARAMS", "RF_TIME_OFFSET", temp_dec.ToString());

                myini.writeINI("PROT_PARAMS", "CLAA_MODE", CB_CLAA_MODE.SelectedIndex);
                myini.writeINI("PROT_PARAMS", "US_CHGRP_A", CB_US_CHGRP_A.SelectedIndex);
                myini.writeINI("PROT_PARAMS", "PROT_NW_TYPE", CB_PROT_NW_TYPE.SelectedIndex);

                temp_dec = NUM_PROT_UPDATE_CNT.Value;
                myini.writeINI("PROT_PARAMS", "PROT_UPDATE_CNT", temp_dec.ToString());

                temp_dec = NUM_GW_YEAR.Value;
                myini.writeINI("PROT_PARAMS", "GW_YEAR", temp_dec.ToString());

                temp_dec = NUM_GW_MONTH.Value;
                myini.writeINI("PROT_PARAMS", "GW_MONTH", temp_dec.ToString());

                temp_dec = NUM_GW_DAY.Value;
                myini.writeINI("PROT_PARAMS", "GW_DAY", temp_dec.ToString());

                temp_dec = NUM_GW_HOUR.Value;
                myini.writeINI("PROT_PARAMS", "GW_HOUR", temp_dec.ToString());

                temp_dec = NUM_GW_MIN.Value;
                myini.writeINI("PROT_PARAMS", "GW_MIN", temp_dec.ToString());

                temp_dec = NUM_GW_SEC.Value;
                myini.writeINI("PROT_PARAMS", "GW_SEC", temp_dec.ToString());

                temp_dec = NUM_PROT_NET_ID.Value;
                myini.writeINI("PROT_PARAMS", "PROT_NET_ID", temp_dec.ToString());

                temp_dec = NUM_PROT_RX1_DR_OFS.Value;
                myini.writeINI("PROT_PARAMS", "PROT_RX1_DR_OFS", temp_dec.ToString());

                myini.writeINI("PROT_PARAMS", "PROT_RX2_DR", CB_PROT_RX2_DR.SelectedIndex);

                temp_dec = NUM_PROT_RX_DLY.Value;
                myini.writeINI("PROT_PARAMS", "PROT_RX_DLY", temp_dec.ToString());

                temp_dec = NUM_LINK_MARGIN.Value;
                myini.writeINI("PROT_PARAMS", "LINK_MARGIN", temp_dec.ToString());

                temp_dec = NUM_GATEWAY_CNT.Value;
                myini.writeINI("PROT_PARAMS", "GATEWAY_CNT", temp_dec.ToString());

                temp_dec = NUM_PROT_MAC_RSP_BAT.Value;
                myini.writeINI("PROT_PARAMS", "PROT_MAC_RSP_BAT", temp_dec.ToString());

                temp_dec = NUM_PROT_MAC_RSP_BAT.Value;
                myini.writeINI("PROT_PARAMS", "PROT_MAC_RSP_BAT", temp_dec.ToString());

                temp_dec = NUM_RF_CH_MASK_0.Value;
                myini.writeINI("PROT_PARAMS", "RF_CH_MASK_0", temp_dec.ToString());

                temp_dec = NUM_RF_CH_MASK_1.Value;
                myini.writeINI("PROT_PARAMS", "RF_CH_MASK_1", temp_dec.ToString());

                temp_dec = NUM_RF_CH_MASK_2.Value;
                myini.writeINI("PROT_PARAMS", "RF_CH_MASK_2", temp_dec.ToString());

                temp_dec = NUM_RF_CH_MASK_3.Value;
                myini.writeINI("PROT_PARAMS", "RF_CH_MASK_3", temp_dec.ToString());

                temp_dec = NUM_RF_CH_MASK_4.Value;
                myini.writeINI("PROT_PARAMS", "RF_CH_MASK_4", temp_dec.ToString());

                temp_dec = NUM_RF_CH_MASK_5.Value;
                myini.writeINI("PROT_PARAMS", "RF_CH_MASK_5", temp_dec.ToString());

                // Runs once after every key has been set; no further writes follow it.
                myini.saveINI();
            }
        }
        /// <summary>
        /// Writes the manufacturing test settings to fname under MFG_PARAMS, guarded by the same
        /// DutName check and constructor catch as the protocol save. No loader for this section
        /// appears here.
        /// </summary>
        private void save_mfg_params_ini(String fname)
        {
            INI myini = null;

            if (!PrjData.DutName.Equals("NONE"))
            {
                try
                {
                    myini = new INI(fname);
                }
                catch (Exception e0)
                {
                    return;
                }

                // Combo-box settings are stored as SelectedIndex, so -1 is written for a box with
                // nothing selected.
                myini.writeINI("MFG_PARAMS", "DUT_TYPE", CB_MFG_DUT_TYPE.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "CR", CB_NST_CR.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "TX_POL", CB_NST_TX_POL.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "RX_POL", CB_NST_RX_POL.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "BW", CB_MFG_BW.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "SF", CB_MFG_SF.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "PL", CB_MFG_PL_TYPE.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "SIG_MODE", CB_MFG_SIG_MODE.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "NETWORK", CB_MFG_NETWORT.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "MAC_ON", CB_MFG_MAC_ON.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "FCNT_MODE", CB_MFG_FCNT_MODE.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "ADR_FLAG", CB_MFG_ADR_FLAG.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "ACK_FLAG", CB_MFG_ACK_FLAG.SelectedIndex);
                myini.writeINI("MFG_PARAMS", "PEN_FLAG", CB_MFG_PEND_FLAG.SelectedIndex);
                // The two keys and the device address are stored as the text boxes hold them, with
                // no format check.
                myini.writeINI("MFG_PARAMS", "APPS_KEY", TB_MFG_APPS_KEY.Text);
                myini.writeINI("MFG_PARAMS", "NWKS_KEY", TB_MFG_NWKS_KEY.Text);
                myini.writeINI("MFG_PARAMS", "DEV_ADDR", TB_MFG_DEV_ADDR.Text);

                // These values pass to writeINI as double, so fractional values such as a transmit
                // power of 14.5 keep their fraction.
                decimal temp_dec = NUM_MFG_TX_POW.Value;
                myini.writeINI("MFG_PARAMS", "TX_POW", (double)temp_dec);
                temp_dec = NUM_MFG_FREQ.Value;
                myini.writeINI("MFG_PARAMS", "FREQ", (double)temp_dec);
                temp_dec = NUM_MFG_PATHLOSS.Value;
                myini.writeINI("MFG_PARAMS", "PLOSS", (double)temp_dec);
                temp_dec = NUM_MFG_PER_CRI.Value;
                myini.writeINI("MFG_PARAMS", "PER_CRI", (double)temp_dec);
                temp_dec = NUM_MFG_POW_UCRI.Value;
                myini.writeINI("MFG_PARAMS", "POW_UCRI", (double)temp_dec);
                temp_dec = NUM_MFG_TX_INTV.Value;
                myini.writeINI("MFG_PARAMS", "TX_INTV", (double)temp_dec);
                temp_dec = NUM_MFG_POW_DCRI.Value;
                myini.writeINI("MFG_PARAMS", "POW_DCRI", (double)temp_dec);
                temp_dec = NUM_MFG_TO.Value;
                // The explicit decimal-to-int cast truncates toward zero, so a Value of 12.7 is
                // written as 12.
                myini.writeINI("MFG_PARAMS", "TIMEOUT", (int)temp_dec);
                temp_dec = NUM_MFG_PACKETS_NUM.Value;
                myini.writeINI("MFG_PARAMS", "NUM_PKT", (int)temp_dec);
                temp_dec = NUM_MFG_PL_SIZE.Value;
                myini.writeINI("MFG_PARAMS", "PL_SIZE", (int)temp_dec);
                temp_dec = NUM_MFG_PRE_SIZE.Value;
                myini.writeINI("MFG_PARAMS", "PRE_SIZE", (int)temp_dec);
                temp_dec = NUM_MFG_FPORT.Value;
                myini.writeINI("MFG_PARAMS", "FPORT", (int)temp_dec);
                temp_dec = NUM_MFG_FCNT.Value;
                myini.writeINI("MFG_PARAMS", "FCNT", (int)temp_dec);

                temp_dec = NUM_NST_FSK_FM_DEV.Value;
                myini.writeINI("MFG_PARAMS", "FSK_FM_DEV", (int)temp_dec);
                temp_dec = NUM_NST_FSK_DATARATE.Value;
                myini.writeINI("MFG_PARAMS", "FSK_DATARATE", (int)temp_dec);
                temp_dec = NUM_NST_FSK_SWORD_SIZE.Value;
                myini.writeINI("MFG_PARAMS", "FSK_SWORD_SIZE", (int)temp_dec);
                // The sync word is written as its text box holds it, while its size above is
                // written as an int.
                myini.writeINI("MFG_PARAMS", "FSK_SWORD", TB_NST_FSK_SWORD.Text);
                myini.saveINI();
            }
        }
        /// <summary>
        /// Loads PROT_PARAMS from fname into the form's controls. For each key the control's
        /// present value is passed to readINI as the third argument, so any change must keep the
        /// reads in this order and keep the key names that save_prot_params_ini writes.
        /// </summary>
        private void open_prot_params_ini(String fname)
        {
            // Channel-mask limits used only for RF_CH_MASK_4 below: 255 is the maximum for the US
            // and AU regions, 1 is the replacement for a larger value there, and 65535 is the
            // maximum for other regions.
            Int32 max_ch_mask_with_sub_band = 255;
            Int32 min_ch_mask_with_sub_band = 1;
            Int32 min_ch_mask_without_sub_band = 65535;
            INI myini = null;
            Double value;

            if (!PrjData.DutName.Equals("NONE"))
            {
                try
                {
                    // If the constructor throws, myini stays null; the first readINI in the block
                    // below then throws, the outer catch takes it, and no control changes.
                    myini = new INI(fname);
                }
                catch (Exception e0)
                { }

                // Every read sits in one try block, so the first failing read stops the rest of the
                // load. An out-of-range Value or SelectedIndex only skips its own control.
                try
                {
                    // Unlike the save, which skips these two keys only on the certification tab,
                    // the load also skips them while the performance tab is selected.
                    if ((TAB_MAIN_MENU.SelectedTab != TAB_LORA_CERTI) && (TAB_MAIN_MENU.SelectedTab != TAB_PERF))
                    {
                        // Setting SelectedIndex beyond the item count throws
                        // ArgumentOutOfRangeException, which this inner catch absorbs, so the box
                        // keeps its previous selection and loading goes on.
                        try { CB_PERF_TEST_CLASS.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "PERF_TEST_CLASS", CB_PERF_TEST_CLASS.SelectedIndex); } catch (ArgumentOutOfRangeException) { }
                        try { CB_LORAWAN_VER.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "LORAWAN_VER", CB_LORAWAN_VER.SelectedIndex); } catch (ArgumentOutOfRangeException) { }
                    }
                    try { CB_OTAA_ABP.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "ACTIVATION", CB_OTAA_ABP.SelectedIndex); } catch (ArgumentOutOfRangeException) { }
                    // Any non-zero integer checks the box, so 1 or 2 both give true and only 0
                    // clears it.
                    CK_EUI_YES.Checked = ((int)myini.readINI("PROT_PARAMS", "CK_EUI_YES", (CK_EUI_YES.Checked == true) ? 1 : 0) != 0) ? true : false;
                    // The text box reads have no inner catch, so an exception from any of them
                    // reaches the outer catch and ends the load before the remaining keys.
                    TB_KEY_VALUE_APP.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_APP", TB_KEY_VALUE_APP.Text);
                    TB_KEY_VALUE_NWK.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_NWK", TB_KEY_VALUE_NWK.Text);
                    TB_KEY_VALUE_DEV_EUI.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_DEV_EUI", TB_KEY_VALUE_DEV_EUI.Text);
                    TB_KEY_VALUE_JOIN_EUI.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_JOIN_EUI", TB_KEY_VALUE_JOIN_EUI.Text);
                    TB_KEY_VALUE_APP_EUI.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_APP_EUI", TB_KEY_VALUE_APP_EUI.Text);
                    TB_KEY_VALUE_APPS.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_APPS", TB_KEY_VALUE_APPS.Text);
                    TB_KEY_VALUE_DEV_ADDR.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_DEV_ADDR", TB_KEY_VALUE_DEV_ADDR.Text);
                    TB_KEY_VALUE_NWKS.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_NWKS", TB_KEY_VALUE_NWKS.Text);
                    TB_KEY_VALUE_FNWKS.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_FNWKS", TB_KEY_VALUE_FNWKS.Text);
                    TB_KEY_VALUE_SNWKS.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_SNWKS", TB_KEY_VALUE_SNWKS.Text);
                    TB_KEY_VALUE_NWKSE.Text = myini.readINI("PROT_PARAMS", "KEY_VALUE_NWKSE", TB_KEY_VALUE_NWKSE.Text);
                    try { CB_OPERATOR.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "OPERATOR", CB_OPERATOR.SelectedIndex); } catch (ArgumentOutOfRangeException) { }
                    try { CB_PROT_ADR_ONOFF.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "PROT_ADR_ONOFF", CB_PROT_ADR_ONOFF.SelectedIndex); } catch (ArgumentOutOfRangeException) { }
                    try { CB_PROT_DL_SLOT.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "PROT_DL_SLOT", CB_PROT_DL_SLOT.SelectedIndex); } catch (ArgumentOutOfRangeException) { }

                    // temp_dec holds each control's present Value, passed to readINI as a double
                    // and cast back to decimal for the assignment.
                    decimal temp_dec = 0;
                    temp_dec = NUM_PROT_BEACON_PING_PERI.Value;
                    // A NumericUpDown throws ArgumentOutOfRangeException when Value falls outside
                    // Minimum to Maximum; this catch keeps the old Value. A double too large for
                    // decimal throws OverflowException instead, which only the outer catch
                    // handles.
                    try { NUM_PROT_BEACON_PING_PERI.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_BEACON_PING_PERI", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }
                    try { CB_PROT_BEACON_PING_DR.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "PROT_BEACON_PING_DR", CB_PROT_BEACON_PING_DR.SelectedIndex); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_BEACON_LAT.Value;
                    try { NUM_PROT_BEACON_LAT.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_BEACON_LAT", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_BEACON_LON.Value;
                    try { NUM_PROT_BEACON_LON.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_BEACON_LON", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    try { CB_PROT_BEACON_DR.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "PROT_BEACON_DR", CB_PROT_BEACON_DR.SelectedIndex); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_BEACON_FREQ.Value;
                    try { NUM_PROT_BEACON_FREQ.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_BEACON_FREQ", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_BEACON_TOFFSET.Value;
                    try { NUM_PROT_BEACON_TOFFSET.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_BEACON_TOFS", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_MFG_FREQ.Value;
                    // NUM_MFG_FREQ is loaded from PERF_NST_FREQ in PROT_PARAMS, not from FREQ in
                    // MFG_PARAMS.
                    try { NUM_MFG_FREQ.Value = (decimal)myini.readINI("PROT_PARAMS", "PERF_NST_FREQ", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_RF_TX_POW.Value;
                    try { NUM_RF_TX_POW.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_TX_POW", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PERF_TXPOW_CH_MASK.Value;
                    try { NUM_PERF_TXPOW_CH_MASK.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_TX_CH_MASK", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_RF_PATHLOSS.Value;
                    try { NUM_RF_PATHLOSS.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_PATHLOSS", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_RF_FREQ_OFFSET.Value;
                    try { NUM_RF_FREQ_OFFSET.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_FREQ_OFFSET", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_RF_TIME_OFFSET.Value;
                    try { NUM_RF_TIME_OFFSET.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_TIME_OFFSET", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    try { CB_CLAA_MODE.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "CLAA_MODE", CB_CLAA_MODE.SelectedIndex); } catch (ArgumentOutOfRangeException) { }
                    try { CB_US_CHGRP_A.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "US_CHGRP_A", CB_US_CHGRP_A.SelectedIndex); } catch (ArgumentOutOfRangeException) { }
                    try { CB_PROT_NW_TYPE.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "PROT_NW_TYPE", CB_PROT_NW_TYPE.SelectedIndex); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_UPDATE_CNT.Value;
                    try { NUM_PROT_UPDATE_CNT.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_UPDATE_CNT", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_GW_YEAR.Value;
                    try { NUM_GW_YEAR.Value = (decimal)myini.readINI("PROT_PARAMS", "GW_YEAR", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_GW_MONTH.Value;
                    try { NUM_GW_MONTH.Value = (decimal)myini.readINI("PROT_PARAMS", "GW_MONTH", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_GW_DAY.Value;
                    try { NUM_GW_DAY.Value = (decimal)myini.readINI("PROT_PARAMS", "GW_DAY", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_GW_HOUR.Value;
                    try { NUM_GW_HOUR.Value = (decimal)myini.readINI("PROT_PARAMS", "GW_HOUR", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_GW_MIN.Value;
                    try { NUM_GW_MIN.Value = (decimal)myini.readINI("PROT_PARAMS", "GW_MIN", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_GW_SEC.Value;
                    try { NUM_GW_SEC.Value = (decimal)myini.readINI("PROT_PARAMS", "GW_SEC", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_NET_ID.Value;
                    try { NUM_PROT_NET_ID.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_NET_ID", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_RX1_DR_OFS.Value;
                    try { NUM_PROT_RX1_DR_OFS.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_RX1_DR_OFS", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    try { CB_PROT_RX2_DR.SelectedIndex = (int)myini.readINI("PROT_PARAMS", "PROT_RX2_DR", CB_PROT_RX2_DR.SelectedIndex); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_RX_DLY.Value;
                    try { NUM_PROT_RX_DLY.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_RX_DLY", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_LINK_MARGIN.Value;
                    try { NUM_LINK_MARGIN.Value = (decimal)myini.readINI("PROT_PARAMS", "LINK_MARGIN", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_GATEWAY_CNT.Value;
                    try { NUM_GATEWAY_CNT.Value = (decimal)myini.readINI("PROT_PARAMS", "GATEWAY_CNT", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    // The same key is read into the same control twice; the second read starts
                    // from the Value the first one set.
                    temp_dec = NUM_PROT_MAC_RSP_BAT.Value;
                    try { NUM_PROT_MAC_RSP_BAT.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_MAC_RSP_BAT", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_PROT_MAC_RSP_BAT.Value;
                    try { NUM_PROT_MAC_RSP_BAT.Value = (decimal)myini.readINI("PROT_PARAMS", "PROT_MAC_RSP_BAT", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    temp_dec = NUM_RF_CH_MASK_0.Value;
                    try { NUM_RF_CH_MASK_0.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_CH_MASK_0", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }
                    temp_dec = NUM_RF_CH_MASK_1.Value;
                    try { NUM_RF_CH_MASK_1.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_CH_MASK_1", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }
                    temp_dec = NUM_RF_CH_MASK_2.Value;
                    try { NUM_RF_CH_MASK_2.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_CH_MASK_2", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }
                    temp_dec = NUM_RF_CH_MASK_3.Value;
                    try { NUM_RF_CH_MASK_3.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_CH_MASK_3", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    {
                        temp_dec = NUM_RF_CH_MASK_4.Value;
                        // This mask is read as a raw double so its range can be set for the region
                        // before the Value is assigned.
                        value = myini.readINI("PROT_PARAMS", "RF_CH_MASK_4", (double)temp_dec);

                        // The region is chosen by substring, so any item text containing "US" or
                        // "AU" takes the 255 limit. A null SelectedItem throws here, and the outer
                        // catch then ends the load.
                        if ((CB_LORA_REGION.SelectedItem.ToString().Contains("US") == true) ||
                            (CB_LORA_REGION.SelectedItem.ToString().Contains("AU") == true))
                        {
                            // The Maximum is set before the Value so that an in-range value is not
                            // rejected by the limit set for another region.
                            NUM_RF_CH_MASK_4.Maximum = max_ch_mask_with_sub_band;

                            // In the US or AU case a stored value above 255 is replaced by 1
                            // instead of throwing: a file saved with 65535 under another region
                            // loads as 1, while 200 loads as 200.
                            if (value > 255)
                            {
                                NUM_RF_CH_MASK_4.Value = min_ch_mask_with_sub_band;
                            }
                            else
                            {
                                NUM_RF_CH_MASK_4.Value = (decimal)value;
                            }
                        }
                        else
                        {
                            // For other regions the limit becomes 65535. This assignment has no
                            // inner catch, so a value above 65535 or below Minimum throws to the
                            // outer catch and skips RF_CH_MASK_5, the enable update and the label.
                            NUM_RF_CH_MASK_4.Maximum = min_ch_mask_without_sub_band;
                            NUM_RF_CH_MASK_4.Value = (decimal)value;
                        }
                    }

                    // RF_CH_MASK_5 uses the common per-control catch and is not limited by region.
                    temp_dec = NUM_RF_CH_MASK_5.Value;
                    try { NUM_RF_CH_MASK_5.Value = (decimal)myini.readINI("PROT_PARAMS", "RF_CH_MASK_5", (double)temp_dec); } catch (ArgumentOutOfRangeException) { }

                    // Runs after CK_EUI_YES has been loaded, so the EUI boxes follow the loaded
                    // check box rather than its earlier state.
                    system_set_key_enable_ato_eui();
                    // Shows the loaded device address behind a "0x " prefix; if the address box is
                    // empty the label shows just the prefix.
                    label427.Text = "0x " + TB_KEY_VALUE_DEV_ADDR.Text;
                }
                catch (Exception e0)
                { }
            }
        }

        /// <summary>
        /// Enables or disables the DEV, APP and JOIN EUI text boxes from the selected
        /// CB_RWC5020_MODE item and the CK_EUI_YES check box. open_prot_params_ini calls it after
        /// loading.
        /// </summary>
        private void system_set_key_enable_ato_eui()
        {
            // "END" is tested first, so an item whose text holds both "END" and "GATEWAY" follows
            // the check box. A mode holding neither leaves the three boxes as they are.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
            {
                // In the END mode the three boxes follow the check box together: checked enables
                // all three, unchecked disables all three.
                if (CK_EUI_YES.Checked)
                {
                    TB_KEY_VALUE_DEV_EUI.Enabled = true;
                    TB_KEY_VALUE_APP_EUI.Enabled = true;
                    TB_KEY_VALUE_JOIN_EUI.Enabled = true;
                }
                else
                {
                    TB_KEY_VALUE_DEV_EUI.Enabled = false;
                    TB_KEY_VALUE_APP_EUI.Enabled = false;
                    TB_KEY_VALUE_JOIN_EUI.Enabled = false;
                }
            }
            else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
            {
                // In the GATEWAY mode all three boxes are enabled whatever the check box state.
                TB_KEY_VALUE_DEV_EUI.Enabled = true;
                TB_KEY_VALUE_APP_EUI.Enabled = true;
                TB_KEY_VALUE_JOIN_EUI.Enabled = true;
            }
        }


    }
}
