using System;
using System.Globalization;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// RUN sends the MFG parameters (send_nst_cmds_ato_params), starts the tester's MFG run
        /// and lets timer_mfg_logging follow it; the same button, then showing STOP, stops the run
        /// and ends with enable_buttons_after_mfg. The run goes on from one DUT to the next until
        /// stopped, each DUT's result a row of DGRID_MFG.
        /// </summary>
        private unsafe void BT_RUN_MFG_Click(object sender, EventArgs e)
        {
            if (Module1.gRWC5020_IsConnected == 0)
            {
                MessageBox.Show("Connect RWC5020A First");
            }
            else if (BT_RUN_MFG.Text.Contains("RUN"))
            {
                Module1.gAtest_flag = 1;
                gui_disable_all_main_menu();
                BT_UTIL_MFG_CFG.Enabled = false;
                BT_RUN_MFG.Text = "       STOP";
                system_change_bt_img_to(BT_RUN_MFG, 106);
                set_test_begin_time("MFG");

                send_nst_cmds_ato_params();
                query_remote_cmd(new string(Module1.lora_conf_nst_mfg_run), 30000);

                Module1.gPrvMfgState = 0;
                Module1.gCurrMfgState = 0;
                timer_mfg_logging.Start();
            }
            else
            {
                timer_mfg_logging.Stop();
                query_remote_cmd(new string(Module1.lora_read_nst_mfg_stop), 30000);
                set_test_finish_time("MFG");
                enable_buttons_after_mfg();
                PN_MFG_FLOW_IMG_TRANSP.Invalidate();
            }
        }

        /// <summary>
        /// One poll of the MFG run. The tester's state (lora_read_nst_mfg_status) is 0 with no
        /// run, 1 while it waits for a DUT, 2 while it prepares, 3 while it receives the DUT's
        /// packets and 4..6 with the DUT's result, the states PN_MFG_FLOW_IMG_TRANSP marks. Each
        /// time a DUT's test comes to its result, the result goes into a new row.
        /// </summary>
        private unsafe void timer_mfg_logging_Tick(object sender, EventArgs e)
        {
            int state;

            if (int.TryParse(query_remote_cmd(new string(Module1.lora_read_nst_mfg_status), 3000), out state))
            {
                Module1.gPrvMfgState = Module1.gCurrMfgState;
                Module1.gCurrMfgState = state;
                if (state != Module1.gPrvMfgState)
                {
                    PN_MFG_FLOW_IMG_TRANSP.Invalidate();
                }
                if (state >= 4 && Module1.gPrvMfgState < 4)
                {
                    add_mfg_result_row();
                }
            }
        }

        /// <summary>
        /// Reads the result of the DUT just tested into a DGRID_MFG row: its carrier frequency
        /// (DATA), power, and the packets received, which the PER (%) gives out of
        /// NUM_MFG_PACKETS_NUM. PASS needs the PER at most NUM_MFG_PER_CRI and the power within
        /// NUM_MFG_POW_DCRI..NUM_MFG_POW_UCRI; a value the tester does not give fails.
        /// </summary>
        private unsafe void add_mfg_result_row()
        {
            decimal per, pow;
            decimal num = NUM_MFG_PACKETS_NUM.Value;
            string freq = query_remote_cmd(new string(Module1.lora_read_nst_mfg_cf), 3000);
            string str_pow = query_remote_cmd(new string(Module1.lora_read_nst_mfg_pow), 3000);
            string str_per = query_remote_cmd(new string(Module1.lora_read_nst_mfg_per), 3000);
            bool has_per = decimal.TryParse(str_per, NumberStyles.Float, CultureInfo.InvariantCulture, out per);
            bool has_pow = decimal.TryParse(str_pow, NumberStyles.Float, CultureInfo.InvariantCulture, out pow);
            bool pass = has_per && has_pow && per <= NUM_MFG_PER_CRI.Value
                        && pow >= NUM_MFG_POW_DCRI.Value && pow <= NUM_MFG_POW_UCRI.Value;

            Module1.gMfgSeqNum++;
            DGRID_MFG.Rows.Add(Module1.gMfgSeqNum.ToString(), Module1.get_current_time_mystr(DateTime.Now.ToString()),
                freq, str_pow, (has_per ? Math.Round(num * (100 - per) / 100).ToString() : "-") + "/" + num.ToString(),
                pass ? "PASS" : "FAIL");
        }
    }
}
