using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Resets the gateway automatic-test state by calling a "testing" and a "tested" init for
        /// each of six test kinds (rssi, per, sens, fofs, cw_inf, tx_tbl), then empties three log
        /// boxes.
        /// </summary>
        private void init_gw_auto_all_mem()
        {
            init_gw_auto_rssi_testing_mem();
            init_gw_auto_rssi_tested_mem();
            init_gw_auto_per_testing_mem();
            init_gw_auto_per_tested_mem();
            init_gw_auto_sens_testing_mem();
            init_gw_auto_sens_tested_mem();
            init_gw_auto_fofs_testing_mem();
            init_gw_auto_fofs_tested_mem();
            init_gw_auto_cw_inf_testing_mem();
            init_gw_auto_cw_inf_tested_mem();
            init_gw_auto_tx_tbl_testing_mem();
            init_gw_auto_tx_tbl_tested_mem();
            // The text boxes are cleared after the memory inits, so the three logs start empty
            // whatever the init calls did.
            RTB_TX_POW_TBL.Clear();
            RTB_GW_CW_INF_TEST_LOG.Clear();
            RTB_GW_SENS_LOG.Clear();
        }

        /// <summary>
        /// Puts the LBT result display back to its starting look: both mode title labels turn
        /// black, and each channel check box is restyled.
        /// </summary>
        private void init_perf_lbt_result_gui_status()
        {
            LB_LBT_CH_MODE_TITLE.ForeColor = Color.Black;
            LB_LBT_BURST_MODE_TITLE.ForeColor = Color.Black;

            // Each of the eight test-1 channel check boxes, CH00 through CH07, goes through the
            // same Module1 helper; a new channel box needs its own line here.
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH00);
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH01);
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH02);
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH03);
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH04);
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH05);
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH06);
            Module1.set_lbt_ch_color(this.CB_LBT_TEST_1_CH07);
        }

        /// <summary>
        /// Hides the two RSSI panels and sizes the gateway test panels and logs from the current
        /// height of the automatic-test tab.
        /// </summary>
        private void set_perf_gw_auto_size_and_pos()
        {
            PN_RSSI_SIG_MEAN_VS_POW.Visible = false;
            PN_RSSI_SIG_ERR_VS_POW.Visible = false;

            // Fixed margins are subtracted from the tab height; for example, a tab 655 high gives
            // panels 400 high, a CW log 193 high (400 - 207) and a sensitivity log 235 high (400 -
            // 165).
            int num = TAB_PERF_GW_AUTO_TEST.Size.Height - 255;
            PN_GW_CW_INF_TEST.Size = new Size(PN_GW_CW_INF_TEST.Size.Width, num);
            // This copies both the width and height of the CW panel, so it must follow the line
            // above, and the later lines read these new sizes.
            PN_GW_NORM_TEST.Size = PN_GW_CW_INF_TEST.Size;
            // A tab shorter than 462 (255 + 207) gives this log a zero or negative computed
            // height.
            RTB_GW_CW_INF_TEST_LOG.Size = new Size(RTB_GW_CW_INF_TEST_LOG.Size.Width, PN_GW_CW_INF_TEST.Size.Height - 207);
            // The sensitivity log and the title panel below are kept 2 narrower than the normal
            // test panel, which now has the CW panel's width.
            RTB_GW_SENS_LOG.Size = new Size(PN_GW_NORM_TEST.Size.Width - 2, PN_GW_NORM_TEST.Size.Height - 165);
            PN_PACKET_DATA_LOG_TITLE.Size = new Size(PN_GW_NORM_TEST.Size.Width - 2, PN_PACKET_DATA_LOG_TITLE.Size.Height);
        }

        /// <summary>
        /// Moves every set-1 MAC command group box to the same point (655, 13), so they all overlap
        /// there; this set also includes the user-defined MAC parameter box.
        /// </summary>
        private void hide_gr_mac_1_cmd()
        {
            GRB_USER_DEFINED_MAC_PARAM_1.Location = new Point(655, 13);
            GRB_LINK_ADR_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_RX_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_TX_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_NEW_CH_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_RX_TIMING_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_LINK_CHECK_ANS_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_DUTY_CYCLE_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_DL_CH_PARAM_CONFIG_1.Location = new Point(655, 13);
            GRB_FORCE_REJOIN_REQ_1.Location = new Point(655, 13);
            GRB_ADR_SETUP_REQ_1.Location = new Point(655, 13);
            GRB_PING_SLOT_CH_REQ_1.Location = new Point(655, 13);
            GRB_BEACON_FREQ_1.Location = new Point(655, 13);
            GRB_REJOIN_SETUP_REQ_1.Location = new Point(655, 13);
            GRB_ECHO_RQST_TM_CONFIG_1.Location = new Point(655, 13);
            GRB_ENABLE_CW_TM_CONFIG_1.Location = new Point(655, 13);
        }

        /// <summary>
        /// Set-2 version of the same move: all fifteen boxes go to (655, 13), and there is no
        /// user-defined MAC parameter line.
        /// </summary>
        private void hide_gr_mac_2_cmd()
        {
            GRB_LINK_ADR_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_RX_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_TX_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_NEW_CH_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_RX_TIMING_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_LINK_CHECK_ANS_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_DUTY_CYCLE_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_DL_CH_PARAM_CONFIG_2.Location = new Point(655, 13);
            GRB_FORCE_REJOIN_REQ_2.Location = new Point(655, 13);
            GRB_ADR_SETUP_REQ_2.Location = new Point(655, 13);
            GRB_PING_SLOT_CH_REQ_2.Location = new Point(655, 13);
            GRB_BEACON_FREQ_2.Location = new Point(655, 13);
            GRB_REJOIN_SETUP_REQ_2.Location = new Point(655, 13);
            GRB_ECHO_RQST_TM_CONFIG_2.Location = new Point(655, 13);
            GRB_ENABLE_CW_TM_CONFIG_2.Location = new Point(655, 13);
        }

        /// <summary>
        /// Set-3 version: the same fifteen kinds of box are moved to (655, 13), so changing the
        /// point means editing every line in all three methods.
        /// </summary>
        private void hide_gr_mac_3_cmd()
        {
            GRB_LINK_ADR_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_RX_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_TX_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_NEW_CH_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_RX_TIMING_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_LINK_CHECK_ANS_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_DUTY_CYCLE_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_DL_CH_PARAM_CONFIG_3.Location = new Point(655, 13);
            GRB_FORCE_REJOIN_REQ_3.Location = new Point(655, 13);
            GRB_ADR_SETUP_REQ_3.Location = new Point(655, 13);
            GRB_PING_SLOT_CH_REQ_3.Location = new Point(655, 13);
            GRB_BEACON_FREQ_3.Location = new Point(655, 13);
            GRB_REJOIN_SETUP_REQ_3.Location = new Point(655, 13);
            GRB_ECHO_RQST_TM_CONFIG_3.Location = new Point(655, 13);
            GRB_ENABLE_CW_TM_CONFIG_3.Location = new Point(655, 13);
        }
    }
}
