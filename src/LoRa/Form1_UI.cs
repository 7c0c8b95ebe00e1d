/*
 * Implements Form1's user-interface handlers for loading DUT command text files, walking and
 * colouring certification test trees, opening the test-configuration panel, fading the form in,
 * formatting rich-text selections, and building certification and performance summary pages. Tree
 * code assumes each certification TreeView has one root at Nodes[0], with categories below it and
 * test items below each category. Results are looked up through get_cert_tested_item_index and
 * get_cert_tested_item_result. The value -1 marks a failure and 1 marks a pass. Summary builders
 * set SelectionFont or SelectionColor before each AppendText, so every piece of text takes the
 * formatting chosen just before it.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lets the user pick a command text file and copies its lines, each ending in "\n", into
        /// RTB_DUT_CMD_WIN. For example, a file holding "A" and "B" leaves "A\nB\n". The dialog is
        /// pre-filled from TB_UTIL_RMT_FNAME, but the chosen path is written to TB_DUT_CTRL_FNAME.
        /// </summary>
        private void BT_DUT_CTRL_FILE_OPEN_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = null;     //  파일 열기 창 참조 변수
            string DataFromFile;                        //  파일 스트림에서 읽어들인 자료
            StreamReader fileReader = null;             //  파일 스트림 참조 변수

            DataFromFile = null;

            close_my_popup();
            fileDlg = new OpenFileDialog();                             // 열기 창 생성  
            fileDlg.DefaultExt = "txt";                                 // 확장자 미입력시 추가어
            fileDlg.Filter = "Command file|*.txt";                      // 열기 파일 확장자 필터
            fileDlg.Title = "select a Commands File";                   // 열기 창 제목 명시
            fileDlg.FileName = TB_UTIL_RMT_FNAME.Text;

            // Cancelling, or confirming with no name, skips everything below, so both the text box
            // and the command window keep their previous contents.
            if (fileDlg.ShowDialog() == DialogResult.OK && !fileDlg.FileName.Equals(""))    // 파일 열기 창이 정상적으로 열렸고, 특정 파일을 선택한 경우에만
            {
                //명령 파일명을 제목에 명시. 파일 스트림을 readonly로 연다.
                fileReader = File.OpenText(fileDlg.FileName);
                TB_DUT_CTRL_FNAME.Text = fileDlg.FileName;
                int cnt = 0;

                // The window is cleared only after a file has been chosen, so a cancelled dialog
                // never erases the loaded commands.
                RTB_DUT_CMD_WIN.Clear();

                while ((DataFromFile = fileReader.ReadLine()) != null)      // 파일 끝에 도달할 때까지 한 행씩 읽어들임
                {                                                                    // 읽달들인 행 데이터를 리스트 박스 컨트롤에 추가
                    // Assigning Text rebuilds the whole box on every line, so the cost grows with
                    // file length; any rich formatting already in the box is replaced by plain
                    // text.
                    RTB_DUT_CMD_WIN.Text += DataFromFile + "\n";
                }
                // Runs only after ReadLine returns null at end of file; an exception while reading
                // would skip this Close.
                fileReader.Close();
            }
        }

        /// <summary>
        /// Walks every descendant of treeNode depth-first, sets each one's Checked to nodeChecked,
        /// and for CERTI 1 to 7 appends the Text of each node whose Name lacks "TITLE" to that
        /// certification's list box. The mapping is 1 EU, 2 US, 3 AS, 4 SKT, 5 KR, 6 IN and 7 TT.
        /// Items are added whether nodes are being checked or unchecked, with no clearing and no
        /// duplicate check. Any other CERTI value only propagates the check state.
        /// </summary>
        private void CheckAllChildNodes_listup(int CERTI, TreeNode treeNode, bool nodeChecked)
        {
            TreeNode node = null;

            foreach (TreeNode node_temp in treeNode.Nodes)
            {
                node = node_temp;
                // In WinForms, setting Checked from code raises the TreeView's check events for
                // each descendant.
                node.Checked = nodeChecked;
                if (CERTI == 1)
                {
                    if (node.Name.Contains("TITLE") == false)
                    {
                        LST_BX_EU_ITEMS_ORG_TEXT.Items.Add(node.Text);
                    }
                }
                else if (CERTI == 2)
                {
                    if (node.Name.Contains("TITLE") == false)
                    {
                        LST_BX_US_ITEMS_ORG_TEXT.Items.Add(node.Text);
                    }
                }
                else if (CERTI == 3)
                {
                    if (node.Name.Contains("TITLE") == false)
                    {
                        LST_BX_AS_ITEMS_ORG_TEXT.Items.Add(node.Text);
                    }
                }
                else if (CERTI == 5)
                {
                    if (node.Name.Contains("TITLE") == false)
                    {
                        LST_BX_KR_ITEMS_ORG_TEXT.Items.Add(node.Text);
                    }
                }
                else if (CERTI == 6)
                {
                    if (node.Name.Contains("TITLE") == false)
                    {
                        LST_BX_IN_ITEMS_ORG_TEXT.Items.Add(node.Text);
                    }
                }
                else if (CERTI == 7)
                {
                    if (node.Name.Contains("TITLE") == false)
                    {
                        LST_BX_TT_ITEMS_ORG_TEXT.Items.Add(node.Text);
                    }
                }
                else if (CERTI == 4)
                {
                    if (node.Name.Contains("TITLE") == false)
                    {
                        LST_BX_SKT_ITEMS_ORG_TEXT.Items.Add(node.Text);
                    }
                }
                else if (CERTI == 8)
                {
                    // For CERTI 8, the first non-title child ends this level's loop: that child is
                    // checked but not recursed into, and later siblings keep their old state.
                    if (node.Name.Contains("TITLE") == false)
                    {
                        break;
                    }

                }
                // If the current node has child nodes,
                // call the CheckAllChildsNodes method recursively.
                if (node.Nodes.Count > 0)
                {
                    // Recursion descends into every level, so grandchildren of a category are also
                    // checked and listed.
                    CheckAllChildNodes_listup(CERTI, node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Colours the categories and test items of one certification tree from stored test
        /// results. The tree reference selects the certification, its category count and a name
        /// fragment gID. Each item is greyed out by the option checkboxes or coloured by
        /// Module1.get_color_ato_result. Each category then turns red if any item failed, black if
        /// none passed, and blue otherwise. A tree that matches none of the branches leaves
        /// root_count at 0, so nothing is recoloured.
        /// </summary>
        private void cert_set_tested_title_text(TreeView TREE)
        {
            int root_count, m, r_cnt;
            int x, sum;
            int set_tested_cnt;
            _Certi_t Cert_idx = 0;
            string gID = null;

            root_count = 0;
            r_cnt = 0;
            x = 0;
            set_tested_cnt = 0;
            sum = 0;
            set_tested_cnt = 0;
            sum = 0;
            r_cnt = 0;
            root_count = 0;
            m = 0;
            gID = "";

            // Trees are matched by reference, and each branch is tested separately; the values set
            // here must agree with how many categories exist under Nodes[0].
            if (TREE == TREE_CERTI_EU_TC)
            {
                Cert_idx = _Certi_t.CERTI_EU;
                // The tree must have at least root_count categories; the Nodes[r_cnt] indexing
                // below sits outside the try, so a shorter tree throws out of the method.
                root_count = 17;
                gID = "15_";
            }
            if (TREE == TREE_CERTI_US_TC)
            {
                Cert_idx = _Certi_t.CERTI_US;
                root_count = 13;
                gID = "9_";
            }
            if (TREE == TREE_CERTI_AS_TC)
            {
                Cert_idx = _Certi_t.CERTI_AS;
                root_count = 18;
                gID = "15_";
            }
            if (TREE == TREE_CERTI_KR_TC)
            {
                Cert_idx = _Certi_t.CERTI_KR;
                root_count = 17;
                gID = "17_";
            }
            if (TREE == TREE_CERTI_IN_TC)
            {
                Cert_idx = _Certi_t.CERTI_IN;
                root_count = 14;
                gID = "12_";
            }
            if (TREE == TREE_CERTI_SKT)
            {
                Cert_idx = _Certi_t.CERTI_SK;
                root_count = 27;
                gID = "10_";
            }
            if (TREE == TREE_CERTI_TT_TC)
            {
                Cert_idx = _Certi_t.CERTI_TT;
                root_count = 18;
                gID = "10_";
            }
            if (TREE == TREE_CERTI_AL_TC)
            {
                Cert_idx = _Certi_t.CERTI_AL;
                root_count = 4;
                gID = "10_";
            }

            for (r_cnt = 0; r_cnt < root_count; r_cnt++)
            {
                x = 0;
                set_tested_cnt = 0;
                // The item count comes from the certification data, not from the tree, so each
                // category node must have at least sum children.
                sum = get_cert_num_sub_items(Cert_idx, r_cnt);

                for (m = 0; m < sum; m++)
                {
                    int index = 0;

                    // The (category, position) pair is first mapped to a flat item index; the
                    // result lookup uses that index.
                    index = get_cert_tested_item_index(Cert_idx, r_cnt, m);

                    int tested_val = 0;

                    tested_val = get_cert_tested_item_result(Cert_idx, index);

                    // Items whose Name contains gID are greyed while CK_CERT_ADR is unchecked.
                    // Greyed items add nothing to x or set_tested_cnt, so they never affect the
                    // category colour.
                    if (CK_CERT_ADR.Checked == false && TREE.Nodes[0].Nodes[r_cnt].Nodes[m].Name.Contains(gID))
                    {
                        Color GrayColor = Color.Gray;

                        TREE.Nodes[0].Nodes[r_cnt].Nodes[m].ForeColor = GrayColor;

                    }
                    else if (CK_CERT_OPT_DR.Checked == false && TREE.Nodes[0].Nodes[r_cnt].Nodes[m].Text.Contains("Option"))
                    {
                        // Reached only when the gID test did not apply: items whose Text contains
                        // "Option" are greyed while CK_CERT_OPT_DR is unchecked.
                        Color GrayColor = Color.Gray;

                        TREE.Nodes[0].Nodes[r_cnt].Nodes[m].ForeColor = GrayColor;
                    }
                    else
                    {
                        try
                        {
                            // If the colour lookup throws, the catch leaves both the item's colour
                            // and the category counters unchanged.
                            Color mColor = Module1.get_color_ato_result(tested_val);

                            TREE.Nodes[0].Nodes[r_cnt].Nodes[m].ForeColor = mColor;
                            // Only -1 and 1 count; any other result, such as 0, colours the item
                            // but does not affect the category verdict.
                            if (tested_val == -1)
                            {
                                x = -1;
                            }
                            else if (tested_val == 1)
                            {
                                set_tested_cnt += tested_val;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }


                }

                // Failure outranks passes: results {1, -1, 1} give red, {0, 0} give black, {1, 0}
                // give blue. A category whose items are all greyed also stays black.
                if (x == -1)
                {
                    Color RedColor = Color.Red;

                    TREE.Nodes[0].Nodes[r_cnt].ForeColor = RedColor;
                }
                else if (set_tested_cnt == 0)
                {
                    Color BlackColor = Color.Black;

                    TREE.Nodes[0].Nodes[r_cnt].ForeColor = BlackColor;
                }
                else
                {
                    Color Bluecolor = Color.Blue;

                    TREE.Nodes[0].Nodes[r_cnt].ForeColor = Bluecolor;
                }
            }
        }


        /// <summary>
        /// Opens the test-configuration panel, and does so only when Module1.gAtest_flag is 0; any
        /// other value makes every caller below a no-op. Unless the DUT name is "NONE", it first
        /// loads parameters. The manufacturing ini is used when the Utility/MFG sub-tab is showing;
        /// otherwise the protocol ini is used. It then refreshes the channel list, shows the panel
        /// and lays out its parameters.
        /// </summary>
        private void click_test_config_bt()
        {
            if (Module1.gAtest_flag == 0)
            {
                init_param_scrol_values();

                if (!PrjData.DutName.Equals("NONE"))
                {
                    if (TAB_MAIN_MENU.SelectedTab == TAB_UTIL && TAB_UTIL_SUB.SelectedTab == TAB_UTIL_MFG)
                    {
                        // The RWC5020 mode combo is put back to its first entry before the
                        // manufacturing ini is read.
                        CB_RWC5020_MODE.SelectedIndex = 0;
         
                        open_mfg_params_ini(PrjData.mfgParmIniName);
                       
                    }
                    else
                    {
                        open_prot_params_ini(PrjData.DutParmIniName);
                    }
                }

                close_my_popup();

                update_only_ch_list();

                PN_PERF_TEST_CONFIG.Visible = true;
                
                // Layout runs after the panel is made visible and after any ini file has been
                // read.
                setup_params_and_pos();
               

            }
        }
        /// <summary>
        /// The configuration buttons on several tabs and the menu item all route to the same
        /// routine, so the panel opens the same way from each.
        /// </summary>
        private void BT_NST_GW_TEST_CFG_Click(object sender, EventArgs e)
        {
            click_test_config_bt();
        }

        private void BT_EU_CERTI_CONFIG_Click(object sender, EventArgs e)
        {
            click_test_config_bt();
        }

        private void BT_LINK_ANA_CFG_Click(object sender, EventArgs e)
        {
            click_test_config_bt();
        }

        private void testConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            click_test_config_bt();
        }

        private void BT_UTIL_MFG_CFG_Click(object sender, EventArgs e)
        {
            click_test_config_bt();
        }
        private void BT_UTIL_LBT_CFG_Click(object sender, EventArgs e)
        {
            click_test_config_bt();
        }
        
        /// <summary>
        /// Changing any of these manufacturing combos re-runs the layout so the shown parameters
        /// follow the selection.
        /// </summary>
        private void CB_MFG_MAC_ON_SelectedIndexChanged(object sender, EventArgs e)
        {
            setup_params_and_pos();
        }

        private void CB_MFG_PL_TYPE_SelectedIndexChanged(object sender, EventArgs e)
        {
            setup_params_and_pos();
        }

        private void CB_MFG_SIG_MODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            setup_params_and_pos();
        }

        /// <summary>
        /// Each tick raises Module1.gFadeCnt by 0.05 and copies it to the form's Opacity, so a fade
        /// starting at 0 takes about 20 ticks. Float rounding can add one more tick. At full
        /// opacity the timer stops, the face image panel appears, Module1.g_face_image_cnt is set
        /// to 2, and timer_face_show is started.
        /// </summary>
        private void timerFadeIn_Tick(object sender, EventArgs e)
        {
           
            Module1.gFadeCnt = (float)(Module1.gFadeCnt + 0.05);
            if (Module1.gFadeCnt >= 1)
            {
                // Opacity is pinned to exactly 1 because the counter can overshoot past 1.
                Opacity = 1;
                timerFadeIn.Enabled = false;
                PN_FACE_IMG.Visible = true;
                Module1.g_face_image_cnt = 2;
                timer_face_show.Start();
                timerFadeIn.Stop();
                timerFadeIn.Enabled = false;
            }else
            {
                Opacity = Module1.gFadeCnt;
            }

        }

        /// <summary>
        /// These helpers change the selection formatting of richTextBox1 and RTB_TMP, so they
        /// affect text appended at the caret afterwards. Only the colour helper also touches
        /// RTB_LOG. Each call creates new Font objects.
        /// </summary>
        private void set_mytext_fcolor(Color myColor)
        {
            richTextBox1.SelectionColor = myColor;
            RTB_TMP.SelectionColor = myColor;
            RTB_LOG.SelectionColor = myColor;
        }
        private void set_mytext_fsize(float fsize)
        {
            // The trailing (byte)0 is the GDI character set argument, 0 being the ANSI set;
            // set_mytext_regular below is identical to this method.
            richTextBox1.SelectionFont = new Font("Consolas", fsize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RTB_TMP.SelectionFont = new Font("Consolas", fsize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        private void set_mytext_head(float fsize)
        {
            richTextBox1.SelectionFont = new Font("Calibri", fsize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RTB_TMP.SelectionFont = new Font("Calibri", fsize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        private void set_mytext_regular(float fsize)
        {
            richTextBox1.SelectionFont = new Font("Consolas", fsize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RTB_TMP.SelectionFont = new Font("Consolas", fsize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }

        private void set_linktext_regular()
        {
            // Unlike the other helpers, the two boxes get different sizes here: 8 points for
            // richTextBox1 and 7 points for RTB_TMP.
            richTextBox1.SelectionFont = new Font("Consolas", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RTB_TMP.SelectionFont = new Font("Consolas", 7.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }
        private void set_mytext_underline()
        {
            richTextBox1.SelectionFont = new Font("Consolas", 8.25f, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            RTB_TMP.SelectionFont = new Font("Consolas", 8.25f, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
        }

        private void set_mytext_bold()
        {
            richTextBox1.SelectionFont = new Font("Consolas", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            RTB_TMP.SelectionFont = new Font("Consolas", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        }
        private void set_mytext_bcolor(Color myColor)
        {
            richTextBox1.SelectionBackColor = myColor;
            RTB_TMP.SelectionBackColor = myColor;
        }

        /// <summary>
        /// Switches the log area between one wide spy box and a spy box with the DUT response box
        /// beside it. It also makes sure the DUT serial port is open and shows its name and baud
        /// rate. When checked and no DUT command file has been loaded, it prompts the user, sets
        /// Module1.gJumpedFromEuCerti to 1, shows PN_DUT_CMD and calls load_dut_ctrl_file with an
        /// empty name.
        /// </summary>
        private void CK_SEND_CMD_2_DUT_CERTI_CheckedChanged(object sender, EventArgs e)
        {
            if (CK_SEND_CMD_2_DUT_CERTI.Checked == true)
            {
                Size sz010;
                Size sz100;
                Point pt001;
                Point pt101;

                RTB_RSP_FROM_DUT.Visible = true;

                Size sz001 = RTB_SPY.Size;


                // The spy box gets half of the form width minus 828 (683 + 38 + 107). For example,
                // Width 1600 gives (1600 - 828) / 2 = 386 pixels.
                sz010 = new Size(((this.Width  - 683 - 38 - 107) / 2), sz001.Height);
                RTB_SPY.Size = sz010;

                Size sz011 = RTB_RSP_FROM_DUT.Size;
                Size sz110 = RTB_SPY.Size;

                // The response box takes the spy box's new width but keeps its own height.
                sz100 = new Size(sz110.Width, sz011.Height);
                RTB_RSP_FROM_DUT.Size = sz100;

                Point pt011 = RTB_RSP_FROM_DUT.Location;
                Point pt110 = RTB_SPY.Location;
                Size sz110_01 = RTB_SPY.Size;


                // The response box is placed directly right of the spy box at its own vertical
                // position; for example, a spy box at X 700 and 386 wide puts it at X 1086.
                pt101 = new Point(pt110.X + sz110_01.Width, pt011.Y);

                RTB_RSP_FROM_DUT.Location = pt101;

                // An already open port is only reported; otherwise open_rs232 is tried with DUT
                // port index 1 and the selected COM and baud combos.
                if (serialPort_dut.IsOpen == true)
                {
                    LB_DUT_PORT_NAME.Text = serialPort_dut.PortName;
                    int br = serialPort_dut.BaudRate;
                    LB_DUT_BRATE.Text  = br.ToString();
                    LB_INFO_DUT_CONT_PORT_NAME.Text = LB_DUT_PORT_NAME.Text;
                }
                else
                {
                    open_rs232(1, serialPort_dut, BT_CON_DUT_RS232, CB_DUT_RS232_COMP, CB_DUT_RS232_BAUD);
                }

                // The port is checked again because the open attempt may have failed; in that case
                // the labels are blanked rather than left stale.
                if (serialPort_dut.IsOpen == true)
                {
                    LB_DUT_PORT_NAME.Text = serialPort_dut.PortName;
                    int br = serialPort_dut.BaudRate;
                    LB_DUT_BRATE.Text = br.ToString();
                    LB_INFO_DUT_CONT_PORT_NAME.Text = LB_DUT_PORT_NAME.Text;
                }
                else
                {

                    LB_DUT_PORT_NAME.Text = "";
                    LB_DUT_BRATE.Text = "";
                    LB_INFO_DUT_CONT_PORT_NAME.Text = LB_DUT_PORT_NAME.Text;
                }
                // Module1.gDutCmdLoaded being 0 means no user command set is loaded yet, so the
                // user is sent to the DUT command panel.
                if(Module1.gDutCmdLoaded == 0)
                {
                    MessageBox.Show("To use specifed DUT control commands,\nLoad a your own Dut Command file.\n\n  [SETUP] > [Control DUT] > [Load User Cmds]");

                    Module1.gJumpedFromEuCerti = 1;

                    PN_DUT_CMD.Visible = true;

                    load_dut_ctrl_file("");
                }
            }
            else
            {
                RTB_RSP_FROM_DUT.Visible = false;

                Size sz010 = RTB_SPY.Size;
                // With the response box hidden, the spy box takes the full width; for example,
                // Width 1600 gives 772 pixels.
                Size sz100 = new Size((this.Width - 683 - 38 - 107), sz010.Height);
                RTB_SPY.Size = sz100;
                Size sz101 = RTB_RSP_FROM_DUT.Size;
                Size sz001 = RTB_SPY.Size;
                // The hidden response box is still given half the spy width and moved to the spy
                // box's right edge, so the checked branch always starts from a known geometry.
                Size sz011 = new Size((sz001.Width / 2), sz101.Height);
                RTB_RSP_FROM_DUT.Size = sz011;

                Point pt101 = RTB_RSP_FROM_DUT.Location;
                Point pt001 = RTB_SPY.Location;
                Size sz001_2 = RTB_SPY.Size;


                Point pt011 = new Point(pt001.X + sz001_2.Width, pt101.Y);

                RTB_RSP_FROM_DUT.Location = pt011;

                // Unchecking never closes the port; it only refreshes the labels from the port's
                // current state.
                if (serialPort_dut.IsOpen == true)
                {
                    LB_DUT_PORT_NAME.Text = serialPort_dut.PortName;
                    int br = serialPort_dut.BaudRate;
                    LB_DUT_BRATE.Text = br.ToString();
                    LB_INFO_DUT_CONT_PORT_NAME.Text = LB_DUT_PORT_NAME.Text;
                }
                else
                {
                    LB_DUT_PORT_NAME.Text = "";
                    LB_DUT_BRATE.Text = "";
                    LB_INFO_DUT_CONT_PORT_NAME.Text = LB_DUT_PORT_NAME.Text;
                }
            }
        }

        /// <summary>
        /// Empties the DUT command grid (only when it has rows) and the vendor label, then calls
        /// load_dut_ctrl_file with an empty name.
        /// </summary>
        private void BT_CLEAR_DUT_CMD_Click(object sender, EventArgs e)
        {
            if (DGRID_DUT_CMD.RowCount > 0)
            {
                DGRID_DUT_CMD.Rows.Clear();
            }
            LB_PERF_DUT_VENDOR_NAME.Text = "";
            load_dut_ctrl_file("");
        }

        /// <summary>
        /// Writes the cover page of a report into RTB_SUMMARY: a title, model, device and equipment
        /// lines, and begin, finish and elapsed times taken from PrjData for the chosen
        /// certification. It ends with a rule and a form feed. For CERTI_PERF, the performance
        /// sub-tab currently selected decides which test's title and times are used.
        /// </summary>
        private void create_summary_info_face(_Certi_t Cert_idx)
        {
            string FaceStr;
            string InfoStr1;
            string InfoStr2;
            string InfoStr3;
            string BeginDate = null;
            string FinishDate = null;
            string Elapsed = null;

            FaceStr = null;
            InfoStr1 = null;
            InfoStr2 = null;
            InfoStr3 = null;
            BeginDate = "\t\tTest Begin Date\t\t:\t";
            FinishDate = "\t\tTest Finish Date\t\t:\t";
            Elapsed = "\t\tTotal Tested Time\t\t:\t";


            // CERTI_PROT, and any value without a case, leaves all four strings empty, so only the
            // version string and the common lines appear in the body.
            FaceStr = "";
            InfoStr1 = "";
            InfoStr2 = "";
            InfoStr3 = "";

            switch (Cert_idx)
            {
                case _Certi_t.CERTI_EU:

                    FaceStr = "\tLoRa EU Certification ";
                    InfoStr1 = BeginDate + PrjData.EuTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.EuTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.EuElapsedTime + "\n\n";
                    break;
                case _Certi_t.CERTI_US:

                    FaceStr = "\tLoRa US Certification ";
                    InfoStr1 = BeginDate + PrjData.UsTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.UsTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.UsElapsedTime + "\n\n";

                    break;
                case _Certi_t.CERTI_AS:
                    FaceStr = "\tLoRa AS Certification ";
                    InfoStr1 = BeginDate + PrjData.AsTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.AsTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.AsElapsedTime + "\n\n";
                    break;
                case _Certi_t.CERTI_KR:

                    FaceStr = "\tLoRa KR Certification ";
                    InfoStr1 = BeginDate + PrjData.KrTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.KrTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.KrElapsedTime + "\n\n";
                    break;
                case _Certi_t.CERTI_IN:
                    FaceStr = "\tLoRa IN Certification ";
                    InfoStr1 = BeginDate + PrjData.InTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.InTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.InElapsedTime + "\n\n";
                    break;
                case _Certi_t.CERTI_SK:
                    FaceStr = "\tLoRa SKT Certification ";
                    InfoStr1 = BeginDate + PrjData.SkTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.SkTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.SkElapsedTime + "\n\n";
                    break;
                case _Certi_t.CERTI_TT:
                    FaceStr = "\tLoRa TT Certification ";
                    InfoStr1 = BeginDate + PrjData.TtTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.TtTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.TtElapsedTime + "\n\n";
                    break;
                case _Certi_t.CERTI_AL:
                    FaceStr = "\tLoRa ICA Certification ";
                    InfoStr1 = BeginDate + PrjData.AlTestBeginDate + "\n";
                    InfoStr2 = FinishDate + PrjData.AlTestFinishDate + "\n";
                    InfoStr3 = Elapsed + PrjData.AlElapsedTime + "\n\n";
                    break;
                case _Certi_t.CERTI_PROT:
                    break;

                case _Certi_t.CERTI_PERF:

                    if (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER)
                    {
                        FaceStr = "\tSENSITIVITY & POWER TEST RESULT\n\n\n";
                        InfoStr1 = BeginDate + PrjData.PerfTestBeginDate + "\n";
                        InfoStr2 = FinishDate + PrjData.PerfTestFinishDate + "\n";
                        InfoStr3 = Elapsed + PrjData.PerfPerElasedTime + "\n\n";
                    }
                    else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_LBT_TEST)
                    {
                        FaceStr = "\t\tLBT TEST RESULT\n\n\n";
                        InfoStr1 = BeginDate + PrjData.PerfLbtBeginDate + "\n";
                        InfoStr2 = FinishDate + PrjData.PerfLbtFinishDate + "\n";
                        InfoStr3 = Elapsed + PrjData.PerfLbtElasedTime + "\n\n";
                    }
                    else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST)
                    {
                        // The GW non-regression branch sets no elapsed time, so InfoStr3 stays
                        // empty; it is also skipped further down.
                        FaceStr = "\tGW V2 NON-REGRESSION TEST RESULT\n\n\n";
                        InfoStr1 = BeginDate + PrjData.PerfNonRegBeginDate + "\n";
                        InfoStr2 = FinishDate + PrjData.PerfNonRegFinishDate + "\n";                        
                    }
                
                    break;
            }
            // The version string is appended for every case; PERF titles already end in three
            // newlines, so there the version appears on its own line below the title.
            FaceStr = FaceStr + get_cert_version_str(Cert_idx) + "\n\n\n";

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 14.0f, FontStyle.Bold);
            RTB_SUMMARY.AppendText("\n\n\n\n\n\t\t");

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 16.0f, FontStyle.Bold);
            RTB_SUMMARY.AppendText(FaceStr);

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 14.0f, FontStyle.Regular);
            RTB_SUMMARY.AppendText("\t\t________________________________________________\n\n");

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 13.0f, FontStyle.Regular);
            RTB_SUMMARY.AppendText("\t\tTested Model Name\t\t:\t" + PrjData.PrjName + "\n");

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 13.0f, FontStyle.Regular);
            RTB_SUMMARY.AppendText("\t\tTested Device Name\t:\t" + PrjData.DutName + "\n");

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 13.0f, FontStyle.Regular);

            // This test reads the performance sub-tab whatever Cert_idx is. If that tab shows the
            // GW auto test, even a certification cover lists both instruments and omits the
            // elapsed time.
            if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST)
            {
                RTB_SUMMARY.AppendText("\t\tTest Equipment\t\t:\tRWC5020A, RWC2020A\n");
            }
            else
            {
                RTB_SUMMARY.AppendText("\t\tTest Equipment\t\t:\tRWC5020A\n");
            }

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 13.0f, FontStyle.Regular);
            RTB_SUMMARY.AppendText(InfoStr1);
            RTB_SUMMARY.SelectionFont = new Font("Calibri", 13.0f, FontStyle.Regular);
            RTB_SUMMARY.AppendText(InfoStr2);
            RTB_SUMMARY.SelectionFont = new Font("Calibri", 13.0f, FontStyle.Regular);

            if(TAB_PERF_SUB.SelectedTab != TAB_PERF_GW_AUTO_TEST)
                RTB_SUMMARY.AppendText(InfoStr3);

            // add_chart_data runs between the information block and the closing rule, followed by
            // a one-second Module1.Sleep before the rule is appended.
            add_chart_data(20, 2001);
            Module1.Sleep(1000);

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 14.0f, FontStyle.Regular);
            RTB_SUMMARY.AppendText("\t\t________________________________________________\n\n");

            RTB_SUMMARY.SelectionFont = new Font("Calibri", 8.25f, FontStyle.Regular);
            RTB_SUMMARY.AppendText("\f");       //Next Page....
            RTB_SUMMARY.ScrollToCaret();
        }
        
        /// <summary>
        /// Builds a certification summary in rtb: a dark-blue underlined title with the version,
        /// then an RTF table. The table has a header row, then a bold row per category with its
        /// verdict, then one row per test item. It is assembled as an RTF string in RTB_TMP and
        /// copied into rtb with copy_rtf_to_rtf. Every exception inside the body is caught and
        /// ignored, so a failure leaves whatever was appended up to that point.
        /// </summary>
        private void create_cert_summary_table(_Certi_t Cert_idx, RichTextBox rtb)
        {
            int m;
            TreeView Ltree;
            int root_cnt, r_cnt;
            string result_str = null;
            int cnt, rc, test_result;
            int tested_vertict;
            string tableInit;
            string cellSet;
            string cellSet1;
            string resultString = null;

            resultString = null;
            Ltree = null;

            try
            {
                root_cnt = 0;
                m = 0;
                rc = 0;
                tested_vertict = 1;
                test_result = 0;
                result_str = "";

                RTB_TMP.Clear();

                // Only richTextBox1 is cleared first; any other target is appended to, so several
                // summaries can follow one another separated by page breaks.
                if (rtb == richTextBox1)
                    if (rtb.Text.Length > 0)
                        rtb.Clear();

                resultString = "LORA CERTIFICATION TEST SUMMARY ";
                resultString = resultString + get_cert_version_str(Cert_idx);

                rtb.AppendText("\n\t");

                Color TableColor = Color.DarkBlue;
                rtb.SelectionColor = TableColor;
                rtb.SelectionFont = new Font("Calibri", 20.0f, FontStyle.Bold | FontStyle.Underline);
                rtb.AppendText(resultString + "\n");

                rtb.SelectionFont = new Font("Calibri", 8.25f, FontStyle.Regular);
                rtb.AppendText("\n");

                Color BlackColor = Color.Black;

                rtb.SelectionColor = BlackColor;

                // RTF row definition: \trowd starts a row, and each \cellx gives a cell's right
                // edge in twips (6000, 7500 and 9000). This yields one wide item column and two
                // 1500-twip columns. \intbl marks the text as table content, and \fs20 sets
                // 10-point text because \fs counts half-points.
                cellSet = "\\trowd\\trgaph208\\trleft-108\\trbrdrt\\brdrs\\brdrw10\\brdrcf1 " +
                                   "\\trbrdrl\\brdrs\\brdrw10\\brdrcf1 \\trbrdrb\\brdrs\\brdrw10\\brdrcf1 " +
                                   "\\trbrdrr\\brdrs\\brdrw10\\brdrcf1 \\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs" +
                                   "\\clbrdrb\\brdrw15\\brdrs\\clbrdrr\\brdrw15\\brdrs \\cellx6000 \\clbrdrt\\brdrw15\\brdrs" +
                                   "\\clbrdrl\\brdrw15\\brdrs\\clbrdrb\\brdrw15\\brdrs\\clbrdrr\\brdrw15\\brdrs \\cellx7500 " +
                                   "\\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs\\clbrdrb\\brdrw15\\brdrs" +
                                   "\\clbrdrr\\brdrw15\\brdrs \\cellx9000 \\intbl\\fs20 ";

                cellSet1 = "\\trowd\\trgaph208\\trleft-108\\trbrdrt\\brdrs\\brdrw10\\brdrcf1 " +
                                   "\\trbrdrl\\brdrs\\brdrw10\\brdrcf1 \\trbrdrb\\brdrs\\brdrw10\\brdrcf1 " +
                                   "\\trbrdrr\\brdrs\\brdrw10\\brdrcf1 \\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs" +
                                   "\\clbrdrb\\brdrw15\\brdrs\\clbrdrr\\brdrw15\\brdrs \\cellx6000 " +
                                   "\\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs\\clbrdrb\\brdrw15\\brdrs" +
                                   "\\clbrdrr\\brdrw15\\brdrs \\cellx9000 " + "\\intbl\\fs20 ";

                // This opens the RTF document, defines two fonts and a one-entry colour table, and
                // then begins the header row; the final brace appended after the loop closes this
                // group.
                tableInit = "{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033" +
                                       "{\\fonttbl" +
                                          "{\\f0\\fswiss\\fprq2\\fcharset0 Calibri;}" +
                                          "{\\f1\\fnil\\fcharset0 Microsoft Calibri;}" +
                                       "}" +
                                       "{\\colortbl ;" + "" +
                                       "\\red0\\green0\\blue0;" +
                                       "}" +
                                       "\\viewkind4\\uc1" + cellSet;

                // \cell ends each of the three header cells and \row ends the header row.
                tableInit = tableInit + "                           ITEMS" + "\\cell " +
                                              "  VERDICT" + "\\cell " +
                                              "SUB VERDICT" + "\\cell \\row ";
                root_cnt = 0;
                // The category count comes from get_cert_num_category, whereas
                // cert_set_tested_title_text uses its own fixed counts.
                root_cnt = get_cert_num_category(Cert_idx);

                for (r_cnt = 0; r_cnt < root_cnt; r_cnt++)
                {
                    tested_vertict = 0;
                    test_result = 0;
                    int sum = get_cert_num_sub_items(Cert_idx, r_cnt);

                    for (m = 0; m < sum; m++)
                    {
                        rc = 0;

                        int index = get_cert_tested_item_index(Cert_idx, r_cnt, m);

                        rc = get_cert_tested_item_result(Cert_idx, index);

                        if (rc == -1)
                        {
                            tested_vertict = -1;
                        }
                        else if (rc == 1)
                        {
                            test_result = test_result + rc;
                        }
                    }

                    // Same precedence as the tree colouring: results {1, -1} give FAIL, {0, 0}
                    // give NOT TESTED, and {1, 0} give PASS.
                    if (tested_vertict == -1)
                        result_str = "   FAIL";
                    else if (test_result == 0)
                        result_str = "NOT TESTED";
                    else
                        result_str = "   PASS";

                    // The tree is chosen again for every category but always resolves to the same
                    // one. If Cert_idx has no tree here, Ltree stays null, and the first category
                    // row throws into the outer catch, leaving only the title in rtb.
                    if (Cert_idx == _Certi_t.CERTI_EU)
                        Ltree = TREE_CERTI_EU_TC;

                    if (Cert_idx == _Certi_t.CERTI_US)
                        Ltree = TREE_CERTI_US_TC;

                    if (Cert_idx == _Certi_t.CERTI_AS)
                        Ltree = TREE_CERTI_AS_TC;

                    if (Cert_idx == _Certi_t.CERTI_KR)
                        Ltree = TREE_CERTI_KR_TC;

                    if (Cert_idx == _Certi_t.CERTI_IN)
                        Ltree = TREE_CERTI_IN_TC;

                    if (Cert_idx == _Certi_t.CERTI_SK)
                        Ltree = TREE_CERTI_SKT;

                    if (Cert_idx == _Certi_t.CERTI_TT)
                        Ltree = TREE_CERTI_TT_TC;

                    if (Cert_idx == _Certi_t.CERTI_AL)
                        Ltree = TREE_CERTI_AL_TC;

                    // Each category row is bold (\b to \b0) and leaves the third cell blank; the
                    // item rows that follow give per-item results.
                    tableInit = tableInit + cellSet + "\\b " + Ltree.Nodes[0].Nodes[r_cnt].Text + "  " +
                                                           "\\cell " + result_str +
                                                           "\\cell " + " " +
                                                           "\\b0 \\cell \\row ";

                    for (m = 0; m < sum; m++)
                    {
                        cnt = 0;

                        int index = get_cert_tested_item_index(Cert_idx, r_cnt, m);

                        cnt = get_cert_tested_item_result(Cert_idx, index);

                        // If the tree has fewer items than sum, the exception is thrown before the
                        // assignment, so only that item's row is skipped and the table stays
                        // well-formed.
                        try
                        {
                            tableInit = tableInit + cellSet + "    " +
                                             Ltree.Nodes[0].Nodes[r_cnt].Nodes[m].Text +
                                             Module1.get_result_text_for_table(cnt);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }

                tableInit = tableInit + "\\pard\\ltrpar\\sa200\\sl276" +
                                       "\\slmult1\\par" + "\\pard\\ltrpar\\f1" +
                                       "\\fs17\\par}";

                rtb.AppendText("\n");
                // Assigning Rtf replaces RTB_TMP's whole content with the table, and the form feed
                // appended after the copy separates this summary from whatever follows.
                RTB_TMP.Rtf = tableInit;

                RTB_TMP.AppendText("\n");

                copy_rtf_to_rtf(RTB_TMP, rtb);

                rtb.AppendText("\f");       //Next Page....

                // Runs on rtb only once the table and page break are in place, so it sees the
                // complete summary text.
                Module1.set_pass_fail_text_change(rtb);
            }
            catch (Exception)
            {

            }
        }
    }
}
