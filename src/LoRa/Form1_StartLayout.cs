/*
 * Lays out the main form at startup by giving its controls fixed sizes and positions. Some values
 * are worked out from the form's current width and height or from other controls' bounds, and
 * several panels are placed at negative coordinates, outside their container's visible area.
 * set_init_form_size_and_pos finishes by calling further layout helpers for the certification,
 * link command, link analysis, gateway auto test and manufacturing areas. set_prj_name_path stores
 * a resolved project path and its file name in PrjData and shows both in text boxes.
 * init_perf_gw_auto_result_gui_status seeds the gateway auto TX power controls, resets memory and
 * GUI state, and selects gateway test 0.
 */
using System.Drawing;
using System.IO.Ports; //Serial Port 사용시 필요
using System.Media;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Order matters here: several bounds are read from controls placed earlier in this method,
        /// and the form-relative values read this.Width and this.Height at call time, so calling it
        /// before the form has its final size lays out for the old size.
        /// </summary>
        private void set_init_form_size_and_pos()
        {

            // Left edge of the report column on the right. The widths below subtract the same 683
            // as a literal, so changing only one of them misaligns the column; for a form 1300
            // wide, PN_REPORT_WIN sits at X 684 with width 1300 - 683 - 22 = 595.
            int gCurLogWinX = 683;



            DGRID_PERF_ED_PER_TARGET_CH_FREQ.Location = new Point(-4, 14);
            PN_PERF_PER_TARGET_CH_INFO.Size = new Size(230, 130);
            PN_PERF_PER_TARGET_CH_INFO.Location = new Point(30, 355);
            GR_MAC_CMD_EDIT.Size = new Size(655, 106);
            PN_PERF_TXPOW_SF.Location = new Point(75 - 0, 57 - 0);
            PN_PERF_CW_PARAM.Location = new Point(75 - 0, 57 - 0);
            GR_RF_CERT_TX_PARAM.Location = new Point(1 - 0, 57 - 0);
            // Y -500 lifts the RX parameter group out of view, while the TX group takes the
            // visible spot at (1, 57) in the same column.
            GR_RF_CERT_RX_PARAM.Location = new Point(1 - 0, -500);
            LB_RF_CERT_TX_TITLE.BackColor = Color.LightSteelBlue;
            LB_RF_CERT_RX_TITLE.BackColor = Color.AliceBlue;
            RTB_TX_POW_TBL.Location = new Point(2, 0);
            PN_GW_AUTO_SF_SEL.Location = new Point(175, 10);
            PN_PERF_CW_INF_FREQ_SET.Location = new Point(360, 380);
            PN_GW_CW_INF_TEST.Size = new Size(524 + 0, 448);
            PN_GW_NORM_TEST.Size = new Size(524 + 0, 448);
            PN_PACKET_DATA_LOG_TITLE.Location = new Point(3, 146);

            GR_GW_RSSI_TEST.Size = new Size(250, 140);
            GR_GW_TX_POW_TEST.Size = new Size(250, 140);

            GR_GW_SENS_TEST.Size = new Size(250, 140);
            GR_GW_FREQ_TOL_TEST.Size = new Size(250, 140);
            GR_FOPT_PAYLOAD.Size = new Size(652, 80);

            PN_PERF_PER_RX.Location = new Point(8, 12);
            PN_PERF_TX_POWER.Location = new Point(8, 12);
            PN_PC_REMOTE_CMD_LIST.Size = new Size(450, 600);
            RTB_RF_CERT_LOG.Location = new Point(9, 399);
            PN_RF_CN_RXC_INFO.Location = new Point(8, 35);
            PN_CH_MASK_CK.Location = new Point(11, 67);
            PN_PERF_PING_FREQ.Location = new Point(11, 97);
            PN_PERF_SCENARIO.Location = new Point(11, 97);
            PN_PERF_ED_RX2_FREQ.Location = new Point(11, 67);
            GR_NST_COMMON.Size = new Size(335, 300);
            {
                VSCR_ADV_PARM.Size = new Size(VSCR_ADV_PARM.Size.Width, 275);
                GR_NST_LORA_PARAMS.Location = new Point(4, 324);
                GR_PROT_PARM_CLASS_B.Location = new Point(2, 152);
                PN_NST_PROT_PARM_2.Location = new Point(8, 102);
                PN_NST_PROT_PARM_2_FSK.Location = new Point(8, 102);
                PN_NST_PROT_PARM_2.Size = new Size(325, 85);
                PN_NST_PROT_PARM_2_FSK.Size = new Size(325, 85);
                PN_SIGNALING_OPT.Location = new Point(205, 14);
                PN_GW_IP_CFG.Location = new Point(432, 155);
                PN_GW_IP_CFG.Size = new Size(233, 89);
                // In WinForms the Visible getter also reflects parent visibility, so this can read
                // false during startup even when the panel itself is set visible.
                if (PN_PROT_PARAM_ED_ACT_COND.Visible == true)
                {
                    // Stacks PN_OTAA 3 pixels below the activation condition panel; in the else
                    // branch it takes that panel's Y, so no empty gap is left.
                    PN_OTAA.Location = new Point(PN_OTAA.Location.X, PN_PROT_PARAM_ED_ACT_COND.Location.Y + PN_PROT_PARAM_ED_ACT_COND.Size.Height + 3);
                }
                else
                {
                    PN_OTAA.Location = new Point(PN_OTAA.Location.X, PN_PROT_PARAM_ED_ACT_COND.Location.Y);
                }
                // Chains the layout: PN_ABP sits 3 pixels under PN_OTAA, and the keys group then
                // grows to 3 pixels past PN_ABP's bottom. For example, OTAA at Y 40 with height
                // 100 puts ABP at 143, and ABP height 60 makes the group 206 high.
                PN_ABP.Location = new Point(PN_ABP.Location.X, PN_OTAA.Location.Y + PN_OTAA.Size.Height + 3);
                GR_CONFIG_KEYS.Size = new Size(GR_CONFIG_KEYS.Size.Width, PN_ABP.Location.Y + PN_ABP.Size.Height + 3);

            }
            PN_NST_PROT_INN.Size = new Size(342, 278);
            GR_PROT_PARM_TIME_INFO.Location = new Point(2, GR_PROT_PARM_TIME_INFO.Location.Y);
            GR_PROT_MAC_RESP_LINK_ANS.Location = new Point(2, GR_PROT_MAC_RESP_LINK_ANS.Location.Y);
            GR_PROT_MAC_RESP_DEV_STAT.Location = new Point(2, GR_PROT_MAC_RESP_DEV_STAT.Location.Y);
            GR_PROT_MAC_RESP_JACC.Location = new Point(2, GR_PROT_MAC_RESP_JACC.Location.Y);
            GR_PROT_LINK_PARAM.Location = new Point(2, GR_PROT_LINK_PARAM.Location.Y);
            PN_CH_GRP_ITEM.Location = new Point(215, 18);
            GR_PROT_MAC_RESP_DEV_STAT.Size = new Size(336, 64);
            GR_PROT_PARM_TIME_INFO.Size = new Size(336, 143);
            GR_PROT_MAC_RESP_LINK_ANS.Size = new Size(336, 64);
            GR_PROT_LINK_PARAM.Size = new Size(336, 78);
            // Height follows the beacon info panel's bottom plus a 5-pixel margin, so the group
            // always encloses it.
            GR_PROT_PARM_CLASS_B.Size = new Size(336, PN_PROT_BEACON_INFO.Location.Y + PN_PROT_BEACON_INFO.Size.Height + 5);
            GR_PROT_MAC_RESP_JACC.Size = new Size(336, 124);
            PN_ADV_PARM.Size = new Size(354, 380);
            PN_ADV_PARM_EXT.Size = new Size(354, 275);
            PN_CH_PARM_EXT.Size = new Size(354, 275);
            panel57.Size = new Size(722, 400);
            panel20.Size = new Size(724, 460);
            PN_PERF_TEST_CONFIG.Size = new Size(737, 427);
            panel11.Location = new Point(6, 383);
            PN_LINK_LOG_NS_HEAD.Location = new Point(0, -200);

            PN_MFG_WINDOW.Size = new Size(649, 465);
            GRB_DUT_CTRL_CONFIG.BackColor = Color.White;
            // Y -1000 with height 465 leaves the manufacturing window entirely above its
            // container.
            PN_MFG_WINDOW.Location = new Point(8, -1000);
            // Reparents PN_GRAPH_BACK, so the (9, 5) set next is relative to PN_REPORT_WIN.
            PN_REPORT_WIN.Controls.Add(PN_GRAPH_BACK);
            PN_GRAPH_BACK.Location = new Point(9, 5);
            PN_PERF_PER_PARAM.Location = new Point(4, 3);
            // X -510 with width 208 keeps the wait window fully past the left edge even though it
            // is made visible below. The 62 is half of its 124 height, which centres it
            // vertically; a form 800 high gives Y 338.
            PN_WAIT_WINDOW.Location = new Point((-510), Size.Height / 2 - 62);

            PN_RF_CERT.Location = new Point(8, 5);

            PN_WAIT_WINDOW.Visible = true;

            PN_WAIT_WINDOW.Size = new Size(208, 124);
            TB_WAIT_MSG.Size = new Size(168, 22);

            // The certification parameter panels all start at (20, -300), out of view; the EU
            // panel is later moved to (4, 22), so it is the one left showing.
            PN_EU_CERTI_PARAM.Location = new Point(20, -300);

            PN_US_CERTI_2_PARAM.Location = new Point(20, -300);
            PN_US_CERTI_7_PARAM.Location = new Point(20, -300);
            PN_US_CERTI_8_PARAM.Location = new Point(20, -300);
            PN_US_CERTI_PER_PARAM.Location = new Point(20, -300);

            PN_US_CERTI_PER_PARAM.Size = new Size(490, 90);
            PN_US_CERTI_7_PARAM.Size = new Size(490, 90);
            PN_US_CERTI_8_PARAM.Size = new Size(490, 90);
            PN_US_CERTI_2_PARAM.Size = new Size(490, 90);

            PN_CONFIG.Location = new Point(145, 26);
            PN_CONFIG.Size = new Size(212, 350);
            PN_CREATING_DUT.Location = new Point(680, 30);
            PN_CREATING_DUT.Size = new Size(200, 95);
            PN_DUT_CMD.Location = new Point(380, 230);
            PN_DUT_CMD.Size = new Size(614, 388);
            PN_MAIN_MENU.Location = new Point(5, 0 + 71);
            PN_DUT_PORT_CFG.Location = new Point(430, 155);
            PN_REMOTE_PORT_CFG.Location = new Point(430, 155);
            PN_CHAMBER_PORT_CFG.Location = new Point(430, 155);
            PN_DUT_PORT_CFG.Size = new Size(235, 112);
            PN_REMOTE_PORT_CFG.Size = new Size(235, 112);
            PN_CHAMBER_PORT_CFG.Size = new Size(235, 110);

            PN_DRAW_PER.Size = new Size(616, 210);
            PN_DRAW_TPOW.Size = new Size(300, 210);
            PN_DRAW_TPOW_CH.Size = new Size(300, 210);
            PN_GRAPH_BACK.Size = new Size(643, 217);

            PN_DRAW_PER.Location = new Point(10, PN_DRAW_PER.Location.Y);
            PN_DRAW_TPOW.Location = new Point(10, PN_DRAW_TPOW.Location.Y);
            // Integer division gives 643 / 2 + 15 = 336, which places this graph right of
            // PN_DRAW_TPOW (X 10, width 300, ending at 310).
            PN_DRAW_TPOW_CH.Location = new Point(PN_GRAPH_BACK.Size.Width / 2 + 15, PN_DRAW_TPOW_CH.Location.Y);
            // The label and the scale control are anchored to PN_DRAW_PER's right side: 616 - 95 =
            // 521 and 616 - 64 = 552.
            label229.Location = new Point(PN_DRAW_PER.Size.Width - 95, 6);
            NUM_PERF_PER_SCALE.Location = new Point(PN_DRAW_PER.Size.Width - 64, 2);

            PN_FACE_IMG.Location = new Point(373, 200);
            PN_FACE_IMG.Size = new Size(600, 380);

            PN_CERTI_REGION.Location = new Point(5, 3);
            PN_UTIL_TAB.Location = new Point(5, 3);
            PN_REPORT_LIST_BOX.Location = new Point(1000, 75);
            PN_REPORT_LIST_BOX.Size = new Size(297, 544);

            // Y -24 puts the top 24 pixels of each sub tab control above its container's edge.
            TAB_CERTI_SUB.Location = new Point(127, -24);
            TAB_UTIL_SUB.Location = new Point(127, -24);
            TAB_PERF_SUB.Location = new Point(127, -24);

            PN_CW_INF_RESULT.Location = new Point(0, 0);
            PN_GW_IMD_RESULT.Location = new Point(0, 0);
            PN_SENS_VS_POW.Location = new Point(0, 0);
            PN_PER_VS_POW.Location = new Point(0, 0);
            PN_SNR_VS_POW.Location = new Point(0, 0);
            PN_PER_VS_FOFFSET.Location = new Point(0, 0);

            // The three MAC command groups are each 90 high and stack at Y 15, 105 and 195, one
            // group height apart.
            GRB_MAC_CMD_1.Size = new Size(644, 90);
            GRB_MAC_CMD_1.Location = new Point(5, 15);
            CB_UTIL_EDT_MAC_CMD_1.Location = new Point(55, 30);
            CB_UTIL_GWT_MAC_CMD_1.Location = new Point(55, 30);
            GRB_DL_CH_PARAM_CONFIG_1.Location = new Point(655, 17);
            hide_gr_mac_1_cmd();

            GRB_MAC_CMD_2.Size = new Size(644, 90);
            GRB_MAC_CMD_2.Location = new Point(5, 105);
            CB_UTIL_EDT_MAC_CMD_2.Location = new Point(55, 30);
            CB_UTIL_GWT_MAC_CMD_2.Location = new Point(55, 30);
            GRB_DL_CH_PARAM_CONFIG_2.Location = new Point(655, 17);
            hide_gr_mac_2_cmd();

            GRB_MAC_CMD_3.Size = new Size(644, 90);
            GRB_MAC_CMD_3.Location = new Point(5, 195);
            CB_UTIL_EDT_MAC_CMD_3.Location = new Point(55, 30);
            CB_UTIL_GWT_MAC_CMD_3.Location = new Point(55, 30);
            GRB_DL_CH_PARAM_CONFIG_3.Location = new Point(655, 17);
            GRB_ENABLE_CW_TM_CONFIG_3.Location = new Point(655, 13);
            hide_gr_mac_3_cmd();

            PN_MAC_SCRIPT.Size = new Size(661, 3000);

            PN_USER_PAYLOAD_1.Location = new Point(1, 80);

            PN_RWC5020A_CONTROL.Location = new Point(0 + 1060, 26);
            PN_RWC5020A_CONTROL.Size = new Size(235, 112);

            PN_SKT_CERTI_POW_PARAM.Location = new Point(20, -300);
            PN_SKT_CERTI_18_PARAM.Location = new Point(20, -300);
            PN_EU_CERTI_PARAM.Location = new Point(4, 22);
            PN_AS_CERTI_PARAM.Location = new Point(20, -300);
            PN_KR_CERTI_PARAM.Location = new Point(20, -300);
            PN_IN_CERTI_PARAM.Location = new Point(20, -300);
            PN_SEND_MAC_CMD_TITLE_BAR.Location = new Point(1, 1);
            PN_PERF_POWER_TEST_PARAM.Location = new Point(285, 3);
            PN_PERF_SENS_TEST_PARAM.Location = new Point(6, 14);
            PN_PERF_POWER_TEST_PARAM.Visible = true;

            // The status bar sits 63 pixels above the form's bottom and is 11 pixels narrower than
            // the form.
            PN_STATUS_BOTTOM.Location = new Point(0, this.Height - 63);
            PN_STATUS_BOTTOM.Size = new Size(this.Width - 11, 25);
            // Centres the text box horizontally; with form width 1300 and box width 200 it lands
            // at X 550.
            TB_CURRENT_WORK.Location = new Point(this.Width / 2 - TB_CURRENT_WORK.Size.Width / 2, TB_CURRENT_WORK.Location.Y);
            pictureBox1.Location = new Point(this.Width - 72, pictureBox1.Location.Y);

            PN_REPORT_WIN.Location = new Point(gCurLogWinX + 1, PN_REPORT_WIN.Location.Y + 0);
            PN_REPORT_WIN.Size = new Size(this.Width - 683 - 22, this.Height - 120 - 65);
            PN_GW_AUTO_RESULT.Location = new Point(gCurLogWinX, PN_REPORT_WIN.Location.Y);
            PN_REPORT_PATHBOX.Location = new Point(gCurLogWinX, PN_REPORT_PATHBOX.Location.Y);
            PN_REPORT_PATHBOX.Size = new Size(this.Width - 683 - 17, PN_REPORT_PATHBOX.Size.Height);
            // Tab height follows the form height minus 158, so it must be set after the form has
            // been sized.
            TAB_MAIN_MENU.Size = new Size(TAB_MAIN_MENU.Size.Width, this.Height - 120 - 38);
            GB_PRJ_PATH.Size = new Size(680, GB_PRJ_PATH.Size.Height);
            PN_PRJ_PATHBOX.Size = new Size(674, PN_PRJ_PATHBOX.Size.Height);
            PN_REPORT_BT.Size = new Size(this.Width - 683 - 21, PN_REPORT_BT.Size.Height);
            PRG_CREATING_DOC.Size = new Size(this.Width - 683 - 21, PRG_CREATING_DOC.Size.Height);
            GB_REPORT_PATH.Size = new Size(this.Width - 683 - 19, GB_REPORT_PATH.Size.Height);
            // Right-aligns the button panel inside GB_PRJ_PATH with a 4-pixel margin (680 - width
            // - 4). It depends on the width assigned two lines above, so it has to stay after that
            // line.
            PN_NEW_DUT_MAKE.Location = new Point(GB_PRJ_PATH.Size.Width - PN_NEW_DUT_MAKE.Size.Width - 4, PN_NEW_DUT_MAKE.Location.Y);



            TAB_CERTI_SUB.Size = new Size(537, this.Height - 169);
            TAB_UTIL_SUB.Size = new Size(537, this.Height - 169);
            // Size is a struct, so this copies 537 by Height - 169 rather than linking the two
            // controls.
            TAB_PERF_SUB.Size = TAB_UTIL_SUB.Size;

            // Moves the DUT port panel from Y 155, set earlier, to Y 275 and keeps X 430; the
            // remote and chamber port panels stay at 155.
            PN_DUT_PORT_CFG.Location = new Point(PN_DUT_PORT_CFG.Location.X, 275);
            LST_CAPT_BMP.Size = new Size(LST_CAPT_BMP.Size.Width, TAB_UTIL_CAPT_SCR.Size.Height - 400);
            PN_LINK_ANAL_TITLE.Size = new Size(2500, PN_LINK_ANAL_TITLE.Size.Height);
            PN_LINK_LOG_NS_HEAD.Size = new Size(2500, PN_LINK_LOG_NS_HEAD.Size.Height);
            PN_LINK_LOG_SIG_HEAD.Size = new Size(2500, PN_LINK_LOG_SIG_HEAD.Size.Height);

            set_cert_tabs_size_and_pos();
            set_link_cmd_tabs_size_and_pos();
            setup_link_ana_display();
            set_perf_gw_auto_size_and_pos();

            renew_gw_auto_test_graph_and_text();

            resize_mfg_window();

        }

        private void set_prj_name_path(string prj_path)
        {
            // The name comes from the resolved path rather than the argument, so both fields
            // describe the same project.
            PrjData.PrjPath = Module1.find_prj_path(prj_path);
            PrjData.PrjName = Module1.get_only_filename(PrjData.PrjPath);
            TB_PRJ_NAME.Text = PrjData.PrjName;
            TB_PROJECT_PATH.Text = PrjData.PrjPath;
            // Reads the name back from the text box, so PrjData holds the text the box reports
            // after assignment.
            PrjData.PrjName = TB_PRJ_NAME.Text;
        }


        private void init_perf_gw_auto_result_gui_status()
        {

            // Start 13, step 1 and 8 entries for the gateway auto TX power controls. Assigning a
            // NumericUpDown.Value outside its Minimum..Maximum range throws
            // ArgumentOutOfRangeException, and any ValueChanged handlers run here, before
            // init_gw_auto_all_mem.
            int CurParam = 13;
            int CurParam2 = 1;
            int CurParam3 = 8;

            NUM_GW_AUTO_TX_POW_START.Value = CurParam;
            NUM_GW_AUTO_TX_POW_STEP.Value = CurParam2;
            NUM_GW_AUTO_TX_POW_NUMS.Value = CurParam3;

            init_gw_auto_all_mem();

            init_perf_gw_auto_gui_status();

            // The shared Module1.gCurGwTestSel is set first and then passed on, so the static
            // field and the selected parameters refer to the same test, index 0.
            Module1.gCurGwTestSel = 0;


            set_perf_gw_auto_params(Module1.gCurGwTestSel);

        }


    }

}
