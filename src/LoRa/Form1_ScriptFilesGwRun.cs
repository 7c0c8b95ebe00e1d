/*
 * Saves and loads a three-level command script tree as an INI-format .scr file, and drives gateway
 * tests against a remote tester. The save handler writes an index of titles, then per-title
 * command lists and per-command parameter lists under derived section names. open_script_file
 * reads the same keys in the same nesting to rebuild the tree. Start_LoraGwAutoThread configures
 * the tester through query_remote_cmd text commands and runs each checked test step in a fixed
 * order. Module1 flags are shared: gDisp_thread_flag blocks re-entry into saving, gAtest_flag ends
 * runs early, and gStopListenProc controls the listener thread.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using myini;
using Newtonsoft.Json;

namespace LoRa
{
    public partial class Form1 : Form
    {

        #region User Interface... Util... BT_SAV_MAC_SCRIPT
        //테스스 명령 스크립트..
        private void BT_SAV_MAC_SCRIPT_Click(object sender, EventArgs e)
        {
            int k;
            int i;
            INI ini1;
            SaveFileDialog saveFileDialog1;
            bool ini_opened;
            ini1 = null;

            int j;

            // Three guards run in order: a demo project cannot be saved, an empty tree has nothing
            // to save, and a nonzero gDisp_thread_flag means a save is already in progress, in
            // which case the click is silently ignored.
            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot save with demo project\n");
            }
            else if (TREE_MAC_CMD_SCRIPT.Nodes.Count == 0)
            {
                MessageBox.Show("You have to insert at least one commad");
            }
            else if (Module1.gDisp_thread_flag == 0)
            {
                PN_UTIL_SCR_TITLE_BAR.Enabled = false;
                // Set before the dialog opens so a second click during the save falls through
                // every branch; it is cleared again at the end on both the OK and the cancel path.
                Module1.gDisp_thread_flag = 1;

                saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "script File|*.scr";
                saveFileDialog1.Title = "save script file";
                DialogResult dialogResult1 = saveFileDialog1.ShowDialog();

                // Contains rather than EndsWith is used, so a name such as "a.scr.txt" is kept
                // unchanged. The suffix is added before the dialog result is checked, but the name
                // is only used on the OK path.
                if (saveFileDialog1.FileName.Contains(".scr"))
                {
                }
                else
                {
                    saveFileDialog1.FileName += ".scr";
                }

                if (dialogResult1 == DialogResult.OK)
                {
                    popup_wait_win();

                    // Checked again here although the outer guard already required at least one
                    // top-level node.
                    if (TREE_MAC_CMD_SCRIPT.Nodes.Count != 0)
                    {
                        ini_opened = true;
                        try
                        {
                            // If the INI object cannot be created, the error text is shown,
                            // ini_opened stays false and nothing is written, but the wait window
                            // and the flag are still cleaned up below.
                            ini1 = new INI(saveFileDialog1.FileName);
                        }
                        catch (Exception exception1)
                        {
                            MessageBox.Show("cannot save : err-" + exception1.ToString());
                            ini_opened = false;
                        }

                        if (ini_opened)
                        {
                            // The INFO section is the index: the DUT name, the number of top-level
                            // titles, and one SCR_n_TITLE key per title in tree order, which
                            // open_script_file reads back by the same indices.
                            ini1.writeINI("INFO", "DUT_NAME", PrjData.DutName);

                            int k0 = TREE_MAC_CMD_SCRIPT.Nodes.Count;

                            ini1.writeINI("INFO", "SCRIP_NUM", k0.ToString());

                            for (j = 0; j < TREE_MAC_CMD_SCRIPT.Nodes.Count; j++)
                            {
                                int si_j_1 = j;
                                ini1.writeINI("INFO", "SCR_" + si_j_1.ToString() + "_TITLE", TREE_MAC_CMD_SCRIPT.Nodes[j].Text);
                            }

                            // Each top-level node gets a section named after its own text, so two
                            // titles with the same text write into one shared section and load
                            // back with the same command list.
                            for (k = 0; k < TREE_MAC_CMD_SCRIPT.Nodes.Count; k++)
                            {
                                for (i = 0; i < TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes.Count; i++)
                                {
                                    #region Save Area
                                    //각 항목별로 갯수를 저장, 나중에 해당 라인이 호출될때, 지지고 볶고 하는데 이용함.
                                    if (i == 0)
                                    {
                                        // The count is written only when the node has at least one
                                        // child, so a title with no commands writes no num key and
                                        // loads back empty through the reader's default of 0.
                                        ini1.writeINI(TREE_MAC_CMD_SCRIPT.Nodes[k].Text,
                                            "num", TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes.Count);
                                    }

                                    int s1 = i;
                                    // Worked example: a title "Join" with children A, B and C
                                    // gives section Join with num=3, MAC_CMD_0=A, MAC_CMD_1=B and
                                    // MAC_CMD_2=C.
                                    ini1.writeINI(TREE_MAC_CMD_SCRIPT.Nodes[k].Text, "MAC_CMD_" + s1.ToString(),
                                        TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes[i].Text);

                                    // Parameters are stored only for commands strictly between the
                                    // first and the last child. For Join above only B qualifies,
                                    // and open_script_file applies the same bounds when reading,
                                    // so children of the first and last command are not written.
                                    if (i > 0 && i < TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes.Count - 1)
                                    {
                                        // The title loop is finished with j by this point, so
                                        // reusing j as the parameter index does not disturb it.
                                        for (j = 0; j < TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes[i].Nodes.Count; j++)
                                        {
                                            #region save area
                                            if (j == 0)
                                            {
                                                int s3 = i; int s4 = k;
                                                // Parameter sections are named by position, not
                                                // text: "k_i" for title index k and command index i,
                                                // so B under the first title uses section "0_1",
                                                // which holds its own num key.
                                                ini1.writeINI(s4.ToString() + "_" + s3.ToString(), "num", TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes[i].Nodes.Count);
                                            }
                                            int s5 = j; int s6 = i; int s7 = k;
                                            // Each parameter key joins the command text and the
                                            // parameter index, so B's children go to "B_0", "B_1"
                                            // and so on. The reader rebuilds these keys from the
                                            // loaded command text, so both sides must agree on
                                            // that text.
                                            ini1.writeINI(s7.ToString() + "_" + s6.ToString(), TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes[i].Text + "_" + s5.ToString(),
                                                TREE_MAC_CMD_SCRIPT.Nodes[k].Nodes[i].Nodes[j].Text);
                                            #endregion
                                        }
                                    }
                                    #endregion
                                }
                            }

                            try
                            {
                                // All keys above are written through the INI object first. If this
                                // final save throws, only a generic message is shown, without the
                                // exception text.
                                ini1.saveINI();
                            }
                            catch (Exception exception6)
                            {
                                MessageBox.Show("Cannot save the scripts");
                            }
                        }
                    }// treecount != 0
                }
                else
                {
                    SetText(1001, "Saving script file  : Canceled");
                }

                // Runs on both the OK and the cancel path, releasing the re-entry guard set above.
                remov_wait_win();
                Module1.gDisp_thread_flag = 0;
            }
        }
        #endregion

        #region User Interface... Util... BT_OPEN_MAC_SCRIPT
        private void BT_OPEN_MAC_SCRIPT_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1;

            // Any open popup is closed first so that it does not sit over the file dialog.
            close_my_popup();

            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.DefaultExt = "scr";
            openFileDialog1.Filter = "Script file|*.scr";
            openFileDialog1.Title = "select a Commands File";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // An OK result with an empty file name is skipped instead of being passed to
                // open_script_file.
                if (!openFileDialog1.FileName.Equals(""))
                {
                    open_script_file(openFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// Rebuilds TREE_MAC_CMD_SCRIPT from a .scr file, using the same key layout that
        /// BT_SAV_MAC_SCRIPT_Click writes.
        /// </summary>
        private void open_script_file(string scr_fname)
        {
            INI ini0;
            int item_line_num1;
            int cmd_line_num;
            int i, j, k;

            string[] item_Name;
            TreeNode tnode0;
            string[] para_Name;
            TreeNode[] tnode_para;
            TreeNode tSubnode;

            int para_val;
            string str0 = null;

            TreeNode gRootNode1;

            ini0 = null;
            item_Name = null;
            gRootNode1 = null;
            tnode0 = null;
            para_Name = null;
            tSubnode = null;
            tnode_para = null;

            // The tree is cleared before the file is read, so an invalid file leaves it empty
            // rather than keeping the previous script.
            TREE_MAC_CMD_SCRIPT.Nodes.Clear();

            k = 0;
            j = 0;
            i = 0;
            item_line_num1 = 0;
            cmd_line_num = 0;
            para_val = 0;

            str0 = "NONE";

            ini0 = new INI(scr_fname);
            // The readINI result is cast to int. When SCRIP_NUM is missing, the default 0 leads to
            // the "Not valid" message. A negative count matches neither branch and leaves the
            // cleared tree empty.
            item_line_num1 = (int)ini0.readINI("INFO", "SCRIP_NUM", 0);
            str0 = ini0.readINI("INFO", "DUT_NAME", "NONE");

            if (item_line_num1 == 0)
            {
                MessageBox.Show("Not valid");
            }
            else if (item_line_num1 > 0)
            {
                item_Name = new string[item_line_num1];

                // The shared counter is incremented on each open that has a positive title count,
                // so each root name gets a new suffix; if the counter started at 0, the third such
                // open gives "<DutName>_MAC_Script_Proc_3".
                Module1.gMacScriptCnt = Module1.gMacScriptCnt + 1;
                gRootNode1 = new TreeNode(PrjData.DutName + "_MAC_Script_Proc_" + Module1.gMacScriptCnt.ToString());

                for (k = 0; k < item_line_num1; k++)
                {
                    // A missing title key falls back to "act" plus its index, and the title then
                    // names the section that holds its commands.
                    item_Name[k] = ini0.readINI("INFO", "SCR_" + k + "_TITLE", "act" + k);

                    // A missing section or num key yields 0 commands, so the title is added with
                    // no children.
                    cmd_line_num = (int)ini0.readINI(item_Name[k], "num", 0);
                    tnode0 = new TreeNode(item_Name[k]);

                    para_Name = new string[cmd_line_num];

                    for (j = 0; j < cmd_line_num; j++)
                    {
                        // A missing command key falls back to the key name itself, for example
                        // "MAC_CMD_2".
                        para_Name[j] = ini0.readINI(item_Name[k], "MAC_CMD_" + j, "MAC_CMD_" + j);
                        tSubnode = new TreeNode(para_Name[j]);

                        // The same interior-only rule as the writer applies: with 3 commands, only
                        // j=1 reads parameters, from section "k_1".
                        if (j > 0 && j < cmd_line_num - 1)
                        {
                            para_val = (int)ini0.readINI(k.ToString() + "_" + j.ToString(), "num", 0);
                            tnode_para = new TreeNode[para_val];

                            for (i = 0; i < para_val; i++)
                            {
                                tnode_para[i] = new TreeNode();
                                // Keys are built from the command text just read. Command "B"
                                // under title 0 at j=1 reads "B_0", "B_1" and so on from section
                                // "0_1", and a missing key becomes "PARAM_" plus its index.
                                tnode_para[i].Text = ini0.readINI(k.ToString() + "_" + j.ToString(),
                                    para_Name[j] + "_" + i, "PARAM_" + i);

                                tSubnode.Nodes.Add(tnode_para[i]);
                            }
                        }

                        tnode0.Nodes.Add(tSubnode);
                    }

                    // Top-level title nodes are shown in bold 9-point Calibri, while command and
                    // parameter nodes keep the default font.
                    tnode0.NodeFont = new Font("Calibri", (float)9, FontStyle.Bold);
                    TREE_MAC_CMD_SCRIPT.Nodes.Add(tnode0);
                }

                try
                {
                    // The tree is expanded only when the expand/collapse button shows "+", and any
                    // exception from this step is ignored.
                    if (BT_EXT_COL_MAC_SCRIPT.Text.Equals("+"))
                    {
                        TREE_MAC_CMD_SCRIPT.ExpandAll();
                    }
                }
                catch (Exception exception3)
                {
                }
            }
        }
        #endregion


        #region User Interface... GW Test... TB_GW_PERIODIC_UL_PAYLOAD
        private void TB_GW_PERIODIC_UL_PAYLOAD_MouseClick(object sender, MouseEventArgs e)
        {
            // Both a click here and a key release below refresh the position label for the payload
            // text box.
            Module1.disp_pos_ato_TEXT(TB_GW_PERIODIC_UL_PAYLOAD, LB_GW_UL_PL_POS);
        }

        private void TB_GW_PERIODIC_UL_PAYLOAD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter passes the payload box to Module1.add_zero_in_TB, the same call
                // made when the payload size changes.
                Module1.add_zero_in_TB(TB_GW_PERIODIC_UL_PAYLOAD);
            }
        }

        /// <summary>
        /// TB_GW_PERIODIC_UL_PAYLOAD , KeyPress
        /// </summary>
        private void TB_GW_PERIODIC_UL_PAYLOAD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every keystroke goes through Module1.check_only_hex before it reaches the box.
            Module1.check_only_hex(e);
        }

        private void TB_GW_PERIODIC_UL_PAYLOAD_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_GW_PERIODIC_UL_PAYLOAD, LB_GW_UL_PL_POS);
        }

        /// <summary>
        /// NUM_GWT_UL_PL_SIZE , ValueChanged
        /// </summary>
        private void NUM_GWT_UL_PL_SIZE_ValueChanged(object sender, EventArgs e)
        {
            // The factor 2 turns the byte count into a character limit for hex text, so a size of
            // 16 gives MaxLength 32.
            int i775 = 2;
            try
            {
                decimal d776;
                decimal d778 = (decimal)(i775);
                d776 = NUM_GWT_UL_PL_SIZE.Value * d778;
                TB_GW_PERIODIC_UL_PAYLOAD.MaxLength = (int)(d776);

                // After the limit changes, the text is adjusted and the position label is
                // refreshed; any exception in this sequence is swallowed.
                Module1.add_zero_in_TB(TB_GW_PERIODIC_UL_PAYLOAD);
                Module1.disp_pos_ato_TEXT(TB_GW_PERIODIC_UL_PAYLOAD, LB_GW_UL_PL_POS);
            }
            catch (Exception exception0)
            {
            }
        }
        #endregion

        #region Util... GW Test... BT_GWT_TEST_CMD
        private void BT_GWT_TEST_CMD_Click(object sender, EventArgs e)
        {
            // Sends one test packet on the first sensitivity frequency, with power 20 and SF7.
            decimal f0 = NUM_GW_SENS_FREQ_0.Value;
            lora_perf_gw_test_send_gw_packet((float)f0, 20, 7);
        }
        #endregion

        #region User Interface... GW Test... PN_CLOSEBOX_GW_IP
        //close IP.
        private void PN_CLOSEBOX_GW_IP_MouseClick(object sender, MouseEventArgs e)
        {
            PN_GW_IP_CFG.Visible = false;
        }
        #endregion

        #region User Interface... GW Test... configIPToolStripMenuItem
        private void configIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item opens the IP panel only when both the performance tab and its gateway
            // auto-test sub-tab are selected; otherwise the click does nothing.
            if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST)
                {
                    PN_GW_IP_CFG.Visible = true;
                }
            }
        }
        #endregion

        #region User Interface... GW Test... BT_UTIL_GWT_JSON_IP_CFG
        private void BT_UTIL_GWT_JSON_IP_CFG_Click(object sender, EventArgs e)
        {
            // Unlike the menu item, this button shows the IP panel whichever tab is selected.
            close_my_popup();
            PN_GW_IP_CFG.Visible = true;
        }
        #endregion

        #region Util... GW Test... gw_auto_result_info
        private string gw_auto_result_info(int pkpts, int plsize)
        {
            string str11;
            string str12;
            int plsize_1 = plsize;
            int i40;
            i40 = pkpts;
            // Worked example: DUT "X", pkpts 100 and plsize 20, with F1 and F3 checked, give
            // "DUT=X  PKT=100  PLSize=20\n", then the F1 label, two spaces and the F3 label. Only
            // F1 and F2 add trailing spaces.
            str11 = "DUT=" + PrjData.DutName + "  PKT=" + i40.ToString() + "  PLSize=" + plsize_1.ToString() + "\n";

            if (CK_GW_AUTO_SHOW_RESULT_F1.Checked)
            {
                str11 = str11 + this.CK_GW_AUTO_SHOW_RESULT_F1.Text + "  ";
            }
            if (this.CK_GW_AUTO_SHOW_RESULT_F2.Checked) { str11 = str11 + this.CK_GW_AUTO_SHOW_RESULT_F2.Text + "  "; }
            if (this.CK_GW_AUTO_SHOW_RESULT_F3.Checked) { str11 = str11 + this.CK_GW_AUTO_SHOW_RESULT_F3.Text; }

            str12 = str11;

            return str12;
        }
        #endregion

        #region Util... GW_Sense_Test... PN_RSSI_SIG_MEAN_VS_POW
        private void PN_RSSI_SIG_MEAN_VS_POW_Paint(object sender, PaintEventArgs e)
        {
            // Both result panels run update_gw_sens_checked on every repaint, so it runs each time
            // either panel is invalidated or redrawn.
            update_gw_sens_checked();
        }
        #endregion

        #region Util... GW_Sense_Test... PN_RSSI_SIG_ERR_VS_POW
        private void PN_RSSI_SIG_ERR_VS_POW_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
        }
        #endregion

        #region User Interface... GW Test... BT_RESET_RXPK_CNT
        private void reset_RxPkCnt()
        {
            // Resets the shared received-packet counter and shows the zero state on its button
            // with a white background.
            Module1.gRxpkCnt = 0;
            Color color0 = Color.White;
            BT_RESET_RXPK_CNT.BackColor = color0;
            BT_RESET_RXPK_CNT.Text = "RxPk Cnt=0";
        }
        #endregion

        #region Util... GW Test... GW  Mode: Test Send GW packet
        /// <summary>
        /// lora_perf_gw_test_send_gw_packet ,
        ///  "powe": 14,
        ///  "rfch": 0, RF chain to use for TX (unsigned integer)
        /// </summary>
        private void lora_perf_gw_test_send_gw_packet(float freq, int pow, int sf)
        {
            string str0 = null;
            Exception exception0 = null;

            try
            {
                // Fills the shared DnStrData object in place, so each call overwrites the previous
                // packet's fields before serializing. imme is set to true and rfch is fixed at 0.
                myGwData.DnStrData.txpk.imme = true;
                myGwData.DnStrData.txpk.freq = freq;
                myGwData.DnStrData.txpk.powe = pow;
                myGwData.DnStrData.txpk.rfch = 0;
                myGwData.DnStrData.txpk.modu = "LORA";
                // The data rate string is built from sf, so sf=7 gives "SF7BW125". Bandwidth,
                // coding rate and modulation are fixed.
                myGwData.DnStrData.txpk.datr = "SF" + sf + "BW125";
                myGwData.DnStrData.txpk.codr = "4/5";
                myGwData.DnStrData.txpk.ipol = true;
                // size is fixed at 16 and data is a fixed base64 string; neither is taken from the
                // arguments.
                myGwData.DnStrData.txpk.size = 16;
                myGwData.DnStrData.txpk.data = "VEVTVF9QQUNLRVRfMTIzNA=="; // "TEST_PACKET_1234";

                myGwData.DnStrData.txpk.ncrc = true;

                try
                {
                    // Json.NET serializes the whole DnStrData object. The text is shown through
                    // SetText with code 1101 and then passed to query_push_resp. Failures in this
                    // inner block are ignored, while errors while setting fields show a message
                    // box.
                    str0 = JsonConvert.SerializeObject(myGwData.DnStrData);

                    //send
                    SetText(1101, str0);
                    query_push_resp(str0);
                }
                catch (Exception exception1)
                {
                }
            }
            catch (Exception exception2)
            {
                exception0 = exception2;
                MessageBox.Show(exception0.ToString());
            }
        }
        #endregion

        #region Util... GW Test... flag_test_enable_ato_freq
        /// <summary>
        /// flag_test_enable_ato_freq ,  
        /// </summary>
        private int flag_test_enable_ato_freq(int freq_idx)
        {
            // Maps index 0 to 2 onto the three frequency checkboxes and returns 1 if that box is
            // checked, 0 otherwise. Any other index returns 0.
            bool b0 = true;
            int i0 = 0;
            if (freq_idx == 0)
            {
                int i1;
                if (CK_GW_SENS_FREQ_0.Checked == b0)
                {
                    i1 = 1;
                }
                else
                {
                    i1 = 0;
                }
                i0 = i1;
            }
            if (freq_idx == 1)
            {
                int i2;
                if (CK_GW_SENS_FREQ_1.Checked == b0)
                {
                    i2 = 1;
                }
                else
                {
                    i2 = 0;
                }
                i0 = i2;
            }
            if (freq_idx == 2)
            {
                int i3;
                if (CK_GW_SENS_FREQ_2.Checked == b0)
                {
                    i3 = 1;
                }
                else
                {
                    i3 = 0;
                }
                i0 = i3;
            }
            int i4 = i0;
            return i4;
        }
        #endregion

        #region Util... GW Test... flag_test_enable_ato_sf
        /// <summary>
        /// flag_test_enable_ato_sf ,  
        /// </summary>
        private int flag_test_enable_ato_sf(int sf_idx)
        {
            // Maps index 0 to 5 onto the SF7 to SF12 checkboxes, so sf_idx 3 reads SF10. Any other
            // index returns 0.
            int i0 = 0;
            if (sf_idx == 0)
            {
                int i1;
                if (CK_GW_SENS_TEST_SF7.Checked)
                {
                    i1 = 1;
                }
                else
                {
                    i1 = 0;
                }
                i0 = i1;
            }
            if (sf_idx == 1)
            {
                int i2;
                if (CK_GW_SENS_TEST_SF8.Checked)
                {
                    i2 = 1;
                }
                else
                {
                    i2 = 0;
                }
                i0 = i2;
            }
            if (sf_idx == 2)
            {
                int i3;
                if (CK_GW_SENS_TEST_SF9.Checked)
                {
                    i3 = 1;
                }
                else
                {
                    i3 = 0;
                }
                i0 = i3;
            }
            if (sf_idx == 3)
            {
                int i4;
                if (CK_GW_SENS_TEST_SF10.Checked)
                {
                    i4 = 1;
                }
                else
                {
                    i4 = 0;
                }
                i0 = i4;
            }
            if (sf_idx == 4)
            {
                int i5;
                if (CK_GW_SENS_TEST_SF11.Checked)
                {
                    i5 = 1;
                }
                else
                {
                    i5 = 0;
                }
                i0 = i5;
            }
            if (sf_idx == 5)
            {
                int i6;
                if (CK_GW_SENS_TEST_SF12.Checked)
                {
                    i6 = 1;
                }
                else
                {
                    i6 = 0;
                }
                i0 = i6;
            }
            int i7 = i0;
            return i7;
        }
        #endregion

        #region Util... GW Test... set_cur_testing_item_color
        /// <summary>
        /// set_cur_testing_item_color , 경우에 따라서 색상을 칠해줍니다.
        /// </summary>
        private void set_cur_testing_item_color(int freq_idx, int sf_idx)
        {
            // All nine controls are first reset to AliceBlue so that only the current pair stays
            // highlighted. A call with (1, 2) leaves frequency 1 and SF9 in LightSteelBlue, and an
            // out-of-range index highlights nothing in its group.
            Color color11 = Color.AliceBlue;
            NUM_GW_SENS_FREQ_0.BackColor = color11;
            Color color12 = Color.AliceBlue;
            NUM_GW_SENS_FREQ_1.BackColor = color12;
            Color color13 = Color.AliceBlue;
            NUM_GW_SENS_FREQ_2.BackColor = color13;
            Color color14 = Color.AliceBlue;
            CK_GW_SENS_TEST_SF7.BackColor = color14;
            Color color15 = Color.AliceBlue;
            CK_GW_SENS_TEST_SF8.BackColor = color15;
            Color color16 = Color.AliceBlue;
            CK_GW_SENS_TEST_SF9.BackColor = color16;
            Color color17 = Color.AliceBlue;
            CK_GW_SENS_TEST_SF10.BackColor = color17;
            Color color18 = Color.AliceBlue;
            CK_GW_SENS_TEST_SF11.BackColor = color18;
            Color color19 = Color.AliceBlue;
            CK_GW_SENS_TEST_SF12.BackColor = color19;
            if (freq_idx == 0)
            {
                Color color1;
                color1 = Color.LightSteelBlue;
                NUM_GW_SENS_FREQ_0.BackColor = color1;
            }
            if (freq_idx == 1)
            {
                Color color2;
                color2 = Color.LightSteelBlue;
                NUM_GW_SENS_FREQ_1.BackColor = color2;
            }
            if (freq_idx == 2)
            {
                Color color3;
                color3 = Color.LightSteelBlue;
                NUM_GW_SENS_FREQ_2.BackColor = color3;
            }
            if (sf_idx == 0)
            {
                Color color4;
                color4 = Color.LightSteelBlue;
                CK_GW_SENS_TEST_SF7.BackColor = color4;
            }
            if (sf_idx == 1)
            {
                Color color5;
                color5 = Color.LightSteelBlue;
                CK_GW_SENS_TEST_SF8.BackColor = color5;
            }
            if (sf_idx == 2)
            {
                Color color6;
                color6 = Color.LightSteelBlue;
                CK_GW_SENS_TEST_SF9.BackColor = color6;
            }
            if (sf_idx == 3)
            {
                Color color7;
                color7 = Color.LightSteelBlue;
                CK_GW_SENS_TEST_SF10.BackColor = color7;
            }
            if (sf_idx == 4)
            {
                Color color8;
                color8 = Color.LightSteelBlue;
                CK_GW_SENS_TEST_SF11.BackColor = color8;
            }
            if (sf_idx == 5)
            {
                Color color9;
                color9 = Color.LightSteelBlue;
                CK_GW_SENS_TEST_SF12.BackColor = color9;
            }
        }
        #endregion

        #region Util... GW Test... lora_perf_gw_cw_inf_test
        /// <summary>
        /// 무한 반송파 테스트 ..
        /// </summary>
        private void lora_perf_gw_cw_inf_test(short to)
        {
            int i0;
            string str1;
            string str2 = null;
            str1 = null;

            // The test returns with a message before any state changes if
            // check_is_rwc2020_connedted reports no connection.
            if (!check_is_rwc2020_connedted())
            {
                MessageBox.Show("RWC2020A must be connected\nCheck it again");
                return;
            }

            begin_timer_Curr_item_test_time();

            // The result file is the DUT folder plus "<DutName>_GW_CW_INF_RESULT.ini". The start
            // time is written there now, and the elapsed time and the results are handled at the
            // end.
            str2 = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_CW_INF_RESULT.ini";

            DateTime d11 = DateTime.Now;

            LB_GW_TEST_TIME.Text = d11.ToString();

            Module1.save_gw_autotest_test_begin_time(str2, LB_GW_TEST_TIME.Text);

            BT_RUN_GW_AUTO_TEST.Enabled = true;

            #region part_00_prepare_the_tester
            #region setup_register

            // Tester setup is a fixed series of text commands, each sent with the caller's value
            // converted to ushort; they reach the tester in the order written here.
            query_remote_cmd("CONF:RWC2020:OP_MODE SINGLE_TONE", (ushort)to);

            decimal d12 = NUM_GW_WANT_PLOSS.Value;
            query_remote_cmd("CONF:RF:PATH_LOSS " + d12.ToString(), (ushort)to);

            query_remote_cmd("CONF:NST:TX:BW 125", (ushort)to);

            decimal d14 = NUM_CW_INF_PL_SIZE.Value;
            query_remote_cmd("CONF:NST:TX:PAYLOAD_SIZE " + d14.ToString(), (ushort)to);

            str1 = "";

            int j15;
            // Builds an all-zero hex payload with two characters per byte, so a size of 4 sends
            // "0x00000000".
            for (i0 = 0; i0 < (int)NUM_CW_INF_PL_SIZE.Value * 2; i0 = i0 + 1)
            {
                str1 = str1 + "0";
            }

            query_remote_cmd("CONF:NST:TX:PAYLOAD 0x" + str1, (ushort)to);

            decimal d17 = NUM_CW_INF_NUM_PKT.Value;
            query_remote_cmd("CONF:NST:TX:REPEAT_NUM " + d17.ToString(), (ushort)to);

            decimal d19 = NUM_CW_INF_UNWANT_PLOSS.Value;
            query_remote_cmd("CONF:RWC2020:PATH_LOSS " + d19.ToString(), (ushort)to);

            decimal d21 = NUM_GW_TX_INTV.Value;
            query_remote_cmd("CONF:NST:TX:INTERVAL " + d21.ToString(), (ushort)to);

            query_remote_cmd("CONF:RWC2020:CH_POW 0 0", (ushort)to);

            #endregion
            #endregion

            PN_CW_INF_RESULT.Invalidate();

            // The listener thread starts before the frequency loop and is stopped after it, so it
            // covers the whole sweep.
            listen_eth_thread_start();

            // Visits frequency slots 0, 1 and 2 in order and tests only the checked ones. Clearing
            // gAtest_flag stops the sweep before the next slot.
            for (j15 = 0; j15 < 3; j15 = j15 + 1)
            {
                if (Module1.gAtest_flag == 0)
                {
                    break;
                }
                if (j15 == 0 && CK_GW_SENS_FREQ_0.Checked)
                {
                    decimal d25 = NUM_GW_SENS_FREQ_0.Value;
                    // The frequency is sent with three decimals, so 868.1 becomes "868.100",
                    // before that slot's SF test runs.
                    query_remote_cmd("CONF:RF:FREQ " + d25.ToString("F3"), (ushort)to);
                    decimal d26 = NUM_GW_SENS_FREQ_0.Value;
                    lora_st_gw_cw_inf_sf_test(j15, (float)d26, to);
                }
                if (j15 == 1 && CK_GW_SENS_FREQ_1.Checked)
                {
                    decimal d29 = NUM_GW_SENS_FREQ_1.Value;
                    query_remote_cmd("CONF:RF:FREQ " + d29.ToString("F3"), (ushort)to);
                    decimal d30 = NUM_GW_SENS_FREQ_1.Value;
                    lora_st_gw_cw_inf_sf_test(j15, (float)d30, to);
                }
                if (j15 == 2 && CK_GW_SENS_FREQ_2.Checked)
                {
                    decimal d33 = NUM_GW_SENS_FREQ_2.Value;
                    query_remote_cmd("CONF:RF:FREQ " + d33.ToString("F3"), (ushort)to);
                    decimal d34 = NUM_GW_SENS_FREQ_2.Value;
                    lora_st_gw_cw_inf_sf_test(j15, (float)d34, to);
                }
            }

            listen_eth_thread_stop();

            // Pauses through Module1.Sleep after the listener has been told to stop and before the
            // results are saved.
            Module1.Sleep(1000);
            Module1.Sleep(1000);

            try
            {
                // The elapsed time is taken from the item-timer label, then the result file is
                // read back. Exceptions in either step are ignored, and the timer is still stopped
                // afterwards.
                Module1.save_gw_autotest_elapsed(str2, LB_ELAPSED_TIME_CURR_ITEM.Text);
                Module1.Sleep(500);

                read_gw_cw_inf_result_tofile(str2);
                Module1.Sleep(2000);
            }
            catch (Exception exception0)
            {
            }

            stop_timer_Curr_item_test_time();
        }
        #endregion

        #region Util... GW Test... listen_eth_thread_start
        private void listen_eth_thread_start()
        {
            // The stop flag is cleared before the thread starts so that an earlier stop request
            // does not carry over. As a background thread, it does not keep the process alive.
            Module1.gStopListenProc = 0;
            thr_ethernet = new System.Threading.Thread(new ThreadStart(listen_gw_eth));
            thr_ethernet.IsBackground = true;
            thr_ethernet.Start();
        }
        #endregion
        #region Util... GW Test... listen_eth_thread_stop
        /// <summary>
        /// Stopping only sets gStopListenProc to 1 and resets the controls; it does not wait for
        /// the listener thread to finish.
        /// </summary>
        private void listen_eth_thread_stop()
        {

            //동작 멈춤.
            CK_GW_CTRL.Checked = false;

            Color color34 = Color.White;
            BT_GW_IP_CONFIG.BackColor = color34;
            Module1.gStopListenProc = 1;
        }
        #endregion



        #region User Interface... GW Test... Start_LoraGwAutoThread

        /// <summary>
        /// Start_LoraGwAutoThread.
        /// </summary>
        private void Start_LoraGwAutoThread()
        {
            // The whole sequence runs only when CB_LAN is checked. Otherwise nothing happens,
            // including the closing UI reset.
            if (CB_LAN.Checked == true)
            {
                // gAtest_flag marks a run in progress. It is checked at the start of each step
                // here and in the CW sweep, so clearing it elsewhere ends the run early.
                Module1.gAtest_flag = 1;

                Module1.gRunStat = _run_mode_t.PL_LORA_AUTO_TEST;

                PN_GW_NORM_TEST.Enabled = false;
                PN_GW_CW_INF_TEST.Enabled = false;

                set_test_begin_time("PERF_NREG");

                #region setup_util_items.
                // The result-view checkboxes are copied from the test-selection checkboxes, so the
                // results show the same SFs and frequencies that were tested.
                CK_GW_AUTO_SHOW_RESULT_SF7.Checked = CK_GW_SENS_TEST_SF7.Checked;
                CK_GW_AUTO_SHOW_RESULT_SF8.Checked = CK_GW_SENS_TEST_SF8.Checked;
                CK_GW_AUTO_SHOW_RESULT_SF9.Checked = CK_GW_SENS_TEST_SF9.Checked;
                CK_GW_AUTO_SHOW_RESULT_SF10.Checked = CK_GW_SENS_TEST_SF10.Checked;
                CK_GW_AUTO_SHOW_RESULT_SF11.Checked = CK_GW_SENS_TEST_SF11.Checked;
                CK_GW_AUTO_SHOW_RESULT_SF12.Checked = CK_GW_SENS_TEST_SF12.Checked;

                CK_GW_AUTO_SHOW_RESULT_F1.Checked = CK_GW_SENS_FREQ_0.Checked;
                CK_GW_AUTO_SHOW_RESULT_F2.Checked = CK_GW_SENS_FREQ_1.Checked;
                CK_GW_AUTO_SHOW_RESULT_F3.Checked = CK_GW_SENS_FREQ_2.Checked;
                #endregion

                int j17;

                // Steps 0 to 4 are TX output, RSSI, sensitivity, frequency tolerance and CW
                // interference. They run in this fixed order, and each runs only if its checkbox
                // is checked.
                for (j17 = 0; j17 < 5; j17++)
                {
                    enable_gw_ip_port();

                    #region check_flag
                    if (Module1.gAtest_flag == 0)
                    {
                        break;
                    }
                    #endregion

                    // 0x7530 is 30000, the same value passed to the test methods below; it goes
                    // with every tester command in this loop.
                    int i0 = 0x7530;

                    decimal d19 = NUM_GW_WANT_PLOSS.Value;
                    // The path loss is sent again at the start of every step, including steps that
                    // are not checked.
                    query_remote_cmd("CONF:RF:PATH_LOSS " + d19.ToString(), (ushort)i0);

                    #region step_:CK_TX_OUTPUT_TEST
                    //CK_TX_OUTPUT_TEST
                    if (j17 == 0 && CK_UTIL_GW_TX_OUT_TEST.Checked)
                    {
                        // For TX output, the tester is put into receive mode with the gateway as
                        // DUT. A pause of 0xbb8 (3000) through Module1.Sleep separates the mode
                        // change from the next command.
                        query_remote_cmd("CONF:TESTER_MODE NST_RX", (ushort)i0);
                        Module1.Sleep(0xbb8);
                        query_remote_cmd("CONF:NST:RX:DUT_TYPE GATEWAY", (ushort)i0);

                        BT_RESET_RXPK_CNT.Text = "TxPk Cnt=0";
                    }
                    #endregion

                    #region step_:CK_RX_COR_INF_ACT / RX_SENS / FREQ
                    else if (j17 == 1 && CK_UTIL_GW_RSSI_TEST.Checked ||
                                j17 == 2 && CK_UTIL_GW_SENS_TEST.Checked ||
                                j17 == 3 && CK_UTIL_GW_FREQ_TOL_TEST.Checked ||
                                j17 == 4 && CK_UTIL_GW_CW_INF_TEST.Checked)
                    {
                        // The four receive-side tests instead put the tester into transmit mode
                        // with LoRa modulation, and the counter label switches to RxPk.
                        query_remote_cmd("CONF:TESTER_MODE NST_TX", (ushort)i0);
                        Module1.Sleep(0xbb8);
                        query_remote_cmd("CONF:NST:TX:DUT_TYPE GATEWAY", (ushort)i0);
                        query_remote_cmd("CONF:NST:TX:MODULATION LORA", (ushort)i0);
                        BT_RESET_RXPK_CNT.Text = "RxPk Cnt=0";
                    }
                    #endregion

                    #region step_:CK_TX_OUTPUT_TEST.
                    if (j17 == 0 && CK_UTIL_GW_TX_OUT_TEST.Checked)
                    {
                        // Each step follows the same pattern: set the helper state, load
                        // parameters for its index through gw_ui, mark its label " - Testing", run
                        // the test, then remove the mark.
                        disable_rwc2020a();

                        //Param: test_Index is : one of the gw_test.
                        gw_ui(() => set_perf_gw_auto_params(0));

                        LB_GW_AUTO_TX_TABLE.Text = LB_GW_AUTO_TX_TABLE.Text + " - Testing";

                        lora_perf_gw_tx_tbl_test(30000);

                        LB_GW_AUTO_TX_TABLE.Text = LB_GW_AUTO_TX_TABLE.Text.Replace(" - Testing", "");
                    }
                    #endregion

                    #region step_:CK_UTIL_GW_RSSI_TEST.
                    if (j17 == 1 && CK_UTIL_GW_RSSI_TEST.Checked)
                    {
                        disable_rwc2020a();
                        gw_ui(() => set_perf_gw_auto_params(1));
                        LB_GW_AUTO_RSSI.Text = LB_GW_AUTO_RSSI.Text + " - Testing";
                        lora_perf_gw_per_rssi_test(30000);
                        LB_GW_AUTO_RSSI.Text = LB_GW_AUTO_RSSI.Text.Replace(" - Testing", "");
                    }
                    #endregion

                    #region step_:CK_UTIL_GW_SENS_TEST.
                    if (j17 == 2 && CK_UTIL_GW_SENS_TEST.Checked)
                    {
                        disable_rwc2020a();
                        gw_ui(() => set_perf_gw_auto_params(2));
                        LB_GW_AUTO_SENS.Text = LB_GW_AUTO_SENS.Text + " - Testing";
                        lora_perf_gw_sens_test(30000);
                        LB_GW_AUTO_SENS.Text = LB_GW_AUTO_SENS.Text.Replace(" - Testing", "");
                    }
                    #endregion
                    #region step_:CK_UTIL_GW_FREQ_TOL_TEST.
                    if (j17 == 3 && CK_UTIL_GW_FREQ_TOL_TEST.Checked)
                    {
                        disable_rwc2020a();

                        gw_ui(() => set_perf_gw_auto_params(3));

                        LB_GW_AUTO_FOFS.Text = LB_GW_AUTO_FOFS.Text + " - Testing";

                        lora_perf_gw_freq_tol_test(30000);

                        LB_GW_AUTO_FOFS.Text = LB_GW_AUTO_FOFS.Text.Replace(" - Testing", "");
                    }
                    #endregion
                    #region step_:CK_UTIL_GW_CW_INF_TEST.
                    if (j17 == 4 && CK_UTIL_GW_CW_INF_TEST.Checked)
                    {
                        // Only the CW interference step calls enable_rwc2020a; every other step
                        // calls disable_rwc2020a first.
                        enable_rwc2020a();
                        gw_ui(() => set_perf_gw_auto_params(4));

                        LB_GW_AUTO_CW_INF.Text = LB_GW_AUTO_CW_INF.Text + " - Testing";
                        lora_perf_gw_cw_inf_test(30000);
                        LB_GW_AUTO_CW_INF.Text = LB_GW_AUTO_CW_INF.Text.Replace(" - Testing", "");
                    }
                    #endregion
                }
                #region when_local_done
                // Runs after the loop, whether it completed or broke out early.
                set_test_finish_time("PERF_NREG");
                stop_timer_total_test_time();
                #endregion

                #region with_try_catches.
                try
                {
                    // Resets the run state and re-enables the two test panels disabled at the
                    // start. Exceptions are ignored so that the second block still runs.
                    LB_GW_AUTO_STAT.Text = "";
                    BT_RUN_GW_AUTO_TEST.Text = "RUN";
                    Module1.gAtest_flag = 0;
                    Module1.gProgRunningFlag = 0;

                    PRG_CREATING_DOC.Visible = false;

                    PN_GW_NORM_TEST.Enabled = true;
                    PN_GW_CW_INF_TEST.Enabled = true;

                    BT_RUN_GW_AUTO_TEST.Enabled = true;
                }
                catch (Exception exception12)
                {
                }

                try
                {
                    system_change_bt_img_to(BT_RUN_GW_AUTO_TEST, 0x69);

                    // BeginInvoke queues the timer start onto the form's UI thread instead of
                    // calling it directly.
                    this.BeginInvoke(new MethodInvoker(timer_stop_mon.Start));

                    BT_RESET_RXPK_CNT.Visible = false;
                }
                catch (Exception exception13)
                {
                }
                #endregion
            }
        }
        #endregion
    }
}
