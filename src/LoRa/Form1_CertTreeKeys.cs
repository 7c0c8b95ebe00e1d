/*
 * Handles check changes in the per-region certification test-case trees, plus input on the LoRa
 * key and EUI text boxes, a few popup panels and saving the DUT command log. A tree check change
 * spreads to child nodes, passes the node's Name and new state to that region's
 * Check_*Certi_Test_Item helper, recounts the selection into a Module1 global, and writes a label
 * whose text depends on Module1.gAtest_flag. Each key box filters keystrokes through
 * Module1.check_only_hex, calls Module1.add_zero_in_TB on Enter, and refreshes its size label on
 * key-up and mouse click. Counters, flags and the face-image countdown are all shared through
 * Module1 globals.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using System.Media;
using Newtonsoft.Json;

using System.Data.OleDb;


using Directory = System.IO.Directory;
using Word = Microsoft.Office.Interop.Word;



namespace LoRa
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Takes the tree and node as arguments and compares the tree by reference against five
        /// region trees (EU, US, AS, KR, IN). A tree that matches none of them only gets the child
        /// cascade, with no item update and no label change.
        /// </summary>
        private void  TREE_TC_CheckChanged(TreeView myTree, TreeNode myNode)
        {
            // A leaf node skips the cascade and goes straight to the per-region update.
            if (myNode.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
            {
                CheckAllChildNodes(myNode, myNode.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
            }


            // Only one of these independent ifs can match, because myTree is a single reference.
            // The node's Name, not its display Text, is the key passed to the region helper.
            if( myTree == TREE_CERTI_EU_TC ) {
                Check_EuCerti_Test_Item(myNode.Name, myNode.Checked);
            }
            if (myTree == TREE_CERTI_US_TC)
            {
                Check_UsCerti_Test_Item(myNode.Name, myNode.Checked);
            }
            if (myTree == TREE_CERTI_AS_TC)
            {
                Check_AsCerti_Test_Item(myNode.Name, myNode.Checked);
            }
            if (myTree == TREE_CERTI_KR_TC)
            {
                Check_KrCerti_Test_Item(myNode.Name, myNode.Checked);
            }
            if (myTree == TREE_CERTI_IN_TC)
            {
                Check_InCerti_Test_Item(myNode.Name, myNode.Checked);
            }

            // Only the counting and label writes are inside the try. An exception from the Check_*
            // calls above is not caught here.
            try
            {
                // The selection count is recomputed for the changed tree. While a test run is active
                // the label shows tested/selected; otherwise it shows the selected count.
                if (Module1.gAtest_flag == 1)
                {
                    // The count is stored in the region's global before the label is built, so the
                    // label and later readers of gEuCertiSelCnt see the new selection. For
                    // example, 3 tested of 10 selected shows "Testing:3/10".
                    if (myTree == TREE_CERTI_EU_TC)
                    {
                        Module1.gEuCertiSelCnt = countup_eu_sel_num_certi_test();
                        LB_EU_CERTI_SEL_NUM.Text = "Testing:" + Module1.gEuCertiTestingCnt.ToString() + "/" + Module1.gEuCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_US_TC)
                    {
                        Module1.gUsCertiSelCnt = countup_us_sel_num_certi_test();
                        LB_US_CERTI_SEL_NUM.Text = "Testing:" + Module1.gUsCertiTestingCnt.ToString() + "/" + Module1.gUsCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_AS_TC)
                    {
                        Module1.gAsCertiSelCnt = countup_as_sel_num_certi_test();
                        LB_AS_CERTI_SEL_NUM.Text = "Testing:" + Module1.gAsCertiTestingCnt.ToString() + "/" + Module1.gAsCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_KR_TC)
                    {
                        Module1.gKrCertiSelCnt = countup_kr_sel_num_certi_test();
                        LB_KR_CERTI_SEL_NUM.Text = "Testing:" + Module1.gKrCertiTestingCnt.ToString() + "/" + Module1.gKrCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_IN_TC)
                    {
                        Module1.gInCertiSelCnt = countup_in_sel_num_certi_test();
                        LB_IN_CERTI_SEL_NUM.Text = "Testing:" + Module1.gInCertiTestingCnt.ToString() + "/" + Module1.gInCertiSelCnt.ToString();
                    }
                }
                else
                {
                    // With no test running, only the selected count is shown, for example
                    // "Selected:7".
                    if (myTree == TREE_CERTI_EU_TC)
                    {

                        Module1.gEuCertiSelCnt = countup_eu_sel_num_certi_test();
                        LB_EU_CERTI_SEL_NUM.Text = "Selected:" + Module1.gEuCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_US_TC)
                    {
                        Module1.gUsCertiSelCnt = countup_us_sel_num_certi_test();
                        LB_US_CERTI_SEL_NUM.Text = "Selected:" + Module1.gUsCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_AS_TC)
                    {
                        Module1.gAsCertiSelCnt = countup_as_sel_num_certi_test();
                        LB_AS_CERTI_SEL_NUM.Text = "Selected:" + Module1.gAsCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_KR_TC)
                    {
                        Module1.gKrCertiSelCnt = countup_kr_sel_num_certi_test();
                        LB_KR_CERTI_SEL_NUM.Text = "Selected:" + Module1.gKrCertiSelCnt.ToString();
                    }
                    if (myTree == TREE_CERTI_IN_TC)
                    {
                        Module1.gInCertiSelCnt = countup_in_sel_num_certi_test();
                        LB_IN_CERTI_SEL_NUM.Text = "Selected:" + Module1.gInCertiSelCnt.ToString();
                    }
                }

            }
            catch (Exception)
            {
                // Any failure while counting or writing a label is reported with this one generic
                // message, and the method then returns.
                MessageBox.Show("check err");
            }
        }

        /// <summary>
        /// A general check handler for trees, switched on the region enum. It has cases for eight
        /// regions: EU, US, AS, KR, INDIA, SK, TT and AU. In each case it cascades and applies
        /// feature gating only for user-driven changes, always recounts, and then writes LB from
        /// the two numbers it picked up. TREE and LB are supplied by the caller, so the caller must
        /// pass the tree and label that belong to Cert_idx.
        /// </summary>
        private void cert_chk_item_act(_Certi_t Cert_idx, TreeViewEventArgs e, TreeView TREE, Label LB)
        {
            // Both numbers start at 0. An enum value with no case leaves them at 0, so the label
            // reads "Selected:0" or "Testing:0/0".
            int target_num = 0, cert_num = 0;

            cert_num = 0;
            switch (Cert_idx)
            {
                case _Certi_t.EU_CERTI:
                    // Windows Forms reports TreeViewAction.Unknown when Checked is set in code.
                    // Cascaded child checks and the forced unchecks below therefore skip this
                    // block and only recount, which keeps a nested check event from cascading
                    // again.
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // Nodes whose Name contains "15_" follow CK_CERT_ADR. Contains matches
                        // anywhere in the name, so "115_..." also qualifies.
                        if (e.Node.Name.Contains("15_"))
                        {
                            // The node is drawn black while the feature checkbox is on and grey
                            // while it is off.
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            // While CK_CERT_ADR is off, the node is forced unchecked. The cascade
                            // above has already run with the user's value. The assignment raises a
                            // nested check event, which is handled as a programmatic change.
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        // This test uses the node's display Text, not its Name, and gates on
                        // CK_CERT_OPT_DR in the same way.
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        // This runs after any forced uncheck, so it works from the tree's final
                        // check states.
                        cert_set_tested_title_text(TREE);

                        // The region record gets the node's final Checked value, after gating. A
                        // user check on a gated node is therefore recorded as false.
                        Check_EuCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    // The recount sits outside the Action test, so programmatic changes such as
                    // cascades and forced unchecks also refresh the count.
                    Module1.gEuCertiSelCnt = countup_eu_sel_num_certi_test();

                    
                    
                    // The tested count is read from its global as it is. This handler never
                    // changes it.
                    target_num = Module1.gEuCertiTestingCnt;
                    cert_num = Module1.gEuCertiSelCnt;
                    break;
                case _Certi_t.US_CERTI:
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // The US tree gates on "9_", which also matches names such as "19_" or
                        // "29_".
                        if (e.Node.Name.Contains("9_"))
                        {
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        cert_set_tested_title_text(TREE);

                        Check_UsCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    Module1.gUsCertiSelCnt = countup_us_sel_num_certi_test();


               
                    target_num = Module1.gUsCertiTestingCnt;
                    cert_num = Module1.gUsCertiSelCnt;
                    break;
                case _Certi_t.AS_CERTI:
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // The AS tree uses the same "15_" marker as EU.
                        if (e.Node.Name.Contains("15_"))
                        {
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        cert_set_tested_title_text(TREE);

                        Check_AsCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    Module1.gAsCertiSelCnt = countup_as_sel_num_certi_test();

                
                    target_num = Module1.gAsCertiTestingCnt;
                    cert_num = Module1.gAsCertiSelCnt;
                    break;
                case _Certi_t.KR_CERTI:
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // The KR tree gates on "17_".
                        if (e.Node.Name.Contains("17_"))
                        {
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        cert_set_tested_title_text(TREE);

                        Check_KrCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    Module1.gKrCertiSelCnt = countup_kr_sel_num_certi_test();

                 
                    target_num = Module1.gKrCertiTestingCnt;
                    cert_num = Module1.gKrCertiSelCnt;
                    break;
                case _Certi_t.INDIA_CERTI:
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // The INDIA tree gates on "12_".
                        if (e.Node.Name.Contains("12_"))
                        {
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        cert_set_tested_title_text(TREE);

                        Check_InCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    Module1.gInCertiSelCnt = countup_in_sel_num_certi_test();

                
                    target_num = Module1.gInCertiTestingCnt;
                    cert_num = Module1.gInCertiSelCnt;
                    break;
                case _Certi_t.SK_CERTI:
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // The SK tree gates on "10_".
                        if (e.Node.Name.Contains("10_"))
                        {
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        cert_set_tested_title_text(TREE);

                        Check_SkCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    Module1.gSkCertiSelCnt = countup_sk_sel_num_certi_test();


                    target_num = Module1.gSkCertiTestingCnt;
                    cert_num = Module1.gSkCertiSelCnt;
                    break;
                case _Certi_t.TT_CERTI:
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // The TT tree also gates on "10_".
                        if (e.Node.Name.Contains("10_"))
                        {
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        cert_set_tested_title_text(TREE);

                        Check_TtCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    Module1.gTtCertiSelCnt = countup_tt_sel_num_certi_test();


           
                    target_num = Module1.gTtCertiTestingCnt;
                    cert_num = Module1.gTtCertiSelCnt;
                    break;
                case _Certi_t.AU_CERTI:
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)  // 체크가 변경된 노드의 자식 노드가 존재하면
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked); // 자식노드들도 부모노드를 따라 체크합니다.
                        }

                        // The AU tree gates on "10_" as well.
                        if (e.Node.Name.Contains("10_"))
                        {
                            e.Node.ForeColor = (CK_CERT_ADR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_ADR.Checked == true) ? e.Node.Checked : false;
                        }
                        if (e.Node.Text.Contains("Option"))
                        {
                            e.Node.ForeColor = (CK_CERT_OPT_DR.Checked == true) ? Color.Black : Color.Gray;
                            e.Node.Checked = (CK_CERT_OPT_DR.Checked == true) ? e.Node.Checked : false;
                        }

                        cert_set_tested_title_text(TREE);

                        // The AU_CERTI case works through the Al-named helper, counter and
                        // globals.
                        Check_AlCerti_Test_Item(e.Node.Name, e.Node.Checked);
                    }
                    Module1.gAlCertiSelCnt = countup_al_sel_num_certi_test();

                    
                    target_num = Module1.gAlCertiTestingCnt;
                    cert_num = Module1.gAlCertiSelCnt;
                    break;
            }

            // The label format follows the shared test-run flag, not the region. For example,
            // target_num 2 and cert_num 9 give "Testing:2/9" during a run and "Selected:9"
            // otherwise.
            if (Module1.gAtest_flag == 1)
            {
                // A string plus a char concatenates, so '/' appears as a literal slash.
                LB.Text = "Testing:" + target_num.ToString() + '/' + cert_num.ToString();
            }
            else
            {
                 LB.Text = "Selected:" + cert_num.ToString();

            }
        }



        /// <summary>
        /// Enter hands the box to Module1.add_zero_in_TB. Every other key does nothing here, and
        /// character filtering happens in the KeyPress handlers.
        /// </summary>
        private void TB_KEY_VALUE_FNWKS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_FNWKS);
            }

   
        }

        /// <summary>
        /// Handles Enter the same way for the SNWKS box.
        /// </summary>
        private void TB_KEY_VALUE_SNWKS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_SNWKS);
            }
        }

        private void TB_KEY_VALUE_NWKSE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_NWKSE);
            }
        }

        /// <summary>
        /// Handles Enter the same way for the APP key box.
        /// </summary>
        private void TB_KEY_VALUE_APP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_APP);
            }
        }

        private void TB_KEY_VALUE_DEV_EUI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_DEV_EUI);
            }
        }

        private void TB_KEY_VALUE_APP_EUI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_APP_EUI);
            }
        }

        private void TB_KEY_VALUE_NWK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_NWK);
            }
        }

        private void TB_KEY_VALUE_JOIN_EUI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_JOIN_EUI);
            }
        }

        private void TB_KEY_VALUE_APPS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_APPS);
            }
        }

        private void TB_KEY_VALUE_NWKS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_NWKS);
            }
        }

        /// <summary>
        /// Same Enter handling, plus a mirror of the text into label427 with a "0x " prefix.
        /// </summary>
        private void TB_KEY_VALUE_DEV_ADDR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.add_zero_in_TB(TB_KEY_VALUE_DEV_ADDR);
            }
            // This runs on every key down, not just Enter. KeyDown fires before the typed
            // character is inserted, so at this point the mirror shows the previous text. The
            // KeyUp handler brings it up to date.
            label427.Text = "0x " + TB_KEY_VALUE_DEV_ADDR.Text;
        }


        /// <summary>
        /// check_only_hex receives the KeyPressEventArgs, so it can act on each character before
        /// the box inserts it.
        /// </summary>
        private void TB_KEY_VALUE_APP_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

   

        /// <summary>
        /// KeyUp and MouseClick both refresh the size label, because the caret or text can change
        /// by keyboard or by mouse.
        /// </summary>
        private void TB_KEY_VALUE_APP_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_APP, LB_KEY_SIZE_APP);

        }

        /// <summary>
        /// Refreshes the APP size label when the user clicks into the box.
        /// </summary>
        private void TB_KEY_VALUE_APP_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_APP, LB_KEY_SIZE_APP);
        }

        private void TB_KEY_VALUE_DEV_EUI_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_DEV_EUI_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_DEV_EUI, LB_KEY_SIZE_DEV_EUI);
        }

        private void TB_KEY_VALUE_DEV_EUI_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_DEV_EUI, LB_KEY_SIZE_DEV_EUI);
        }

        private void TB_KEY_VALUE_APP_EUI_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_APP_EUI_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_APP_EUI, LB_KEY_SIZE_APP_EUI);
        }

        private void TB_KEY_VALUE_APP_EUI_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_APP_EUI, LB_KEY_SIZE_APP_EUI);
        }

        private void TB_KEY_VALUE_APPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_APPS_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_APPS, LB_KEY_SIZE_APPS);
        }

        private void TB_KEY_VALUE_APPS_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_APPS, LB_KEY_SIZE_APPS);
        }

        private void TB_KEY_VALUE_NWKS_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_NWKS_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_NWKS, LB_KEY_SIZE_NWKS);
        }

        private void TB_KEY_VALUE_NWKS_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_NWKS, LB_KEY_SIZE_NWKS);
        }

        private void TB_KEY_VALUE_NWK_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        /// <summary>
        /// For the NWK box the MouseClick handler comes before KeyUp, but both make the same call.
        /// </summary>
        private void TB_KEY_VALUE_NWK_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_NWK, LB_KEY_SIZE_NWK);
        }

        private void TB_KEY_VALUE_NWK_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_NWK, LB_KEY_SIZE_NWK);
        }

        private void TB_KEY_VALUE_JOIN_EUI_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_JOIN_EUI_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_JOIN_EUI, LB_KEY_SIZE_JOIN_EUI);
        }

        private void TB_KEY_VALUE_JOIN_EUI_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_JOIN_EUI, LB_KEY_SIZE_JOIN_EUI);
        }

        private void TB_KEY_VALUE_FNWKS_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_FNWKS_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_FNWKS, LB_KEY_SIZE_FNWKS);
        }

        private void TB_KEY_VALUE_FNWKS_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_FNWKS, LB_KEY_SIZE_FNWKS);
        }

        private void TB_KEY_VALUE_SNWKS_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_SNWKS_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_SNWKS, LB_KEY_SIZE_SNWKS);
        }

        private void TB_KEY_VALUE_SNWKS_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_SNWKS, LB_KEY_SIZE_SNWKS);
        }

        private void TB_KEY_VALUE_NWKSE_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
        }

        private void TB_KEY_VALUE_NWKSE_MouseClick(object sender, MouseEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_NWKSE, LB_KEY_SIZE_NWKSE);
        }

        private void TB_KEY_VALUE_NWKSE_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_NWKSE, LB_KEY_SIZE_NWKSE);
        }

        /// <summary>
        /// The DEV_ADDR box filters hex like the others and also updates the "0x " mirror label.
        /// </summary>
        private void TB_KEY_VALUE_DEV_ADDR_KeyPress(object sender, KeyPressEventArgs e)
        {
            Module1.check_only_hex(e);
            // During KeyPress the new character has not been inserted yet, so this shows the text
            // from before the keystroke.
            label427.Text = "0x " + TB_KEY_VALUE_DEV_ADDR.Text;
        }

        private void TB_KEY_VALUE_DEV_ADDR_KeyUp(object sender, KeyEventArgs e)
        {
            // By KeyUp the character is in the box, so both the size label and the mirror reflect
            // the current text.
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_DEV_ADDR, LB_KEY_SIZE_DEV_ADDR);
            label427.Text = "0x " + TB_KEY_VALUE_DEV_ADDR.Text;
        }

        private void TB_KEY_VALUE_DEV_ADDR_MouseClick(object sender, MouseEventArgs e)
        {
            // A click can move the caret without changing the text, so refreshing here keeps the
            // size label in step.
            Module1.disp_pos_ato_TEXT(TB_KEY_VALUE_DEV_ADDR, LB_KEY_SIZE_DEV_ADDR);
            label427.Text = "0x " + TB_KEY_VALUE_DEV_ADDR.Text;
        }

 

    

        /// <summary>
        /// Calls close_my_popup first, then shows the DUT port configuration panel.
        /// </summary>
        private void BT_DUT_PORT_OPEN_Click(object sender, EventArgs e)
        {
            close_my_popup();
            PN_DUT_PORT_CFG.Visible = true;
        }


        /// <summary>
        /// Clicking the close area hides the panel without any other state change.
        /// </summary>
        private void PN_CLOSE_DUT_PORT_CFG_MouseClick(object sender, MouseEventArgs e)
        {
            PN_DUT_PORT_CFG.Visible = false;
        }

        /// <summary>
        /// Hides the face panel at once. The countdown timer keeps ticking until its own count runs
        /// out.
        /// </summary>
        private void PN_FACE_IMG_INSIDE_MouseClick(object sender, MouseEventArgs e)
        {
            PN_FACE_IMG.Visible = false;
        }

   

        /// <summary>
        /// Each tick lowers the shared countdown by one, and the panel hides and the timer stops
        /// only when it reaches exactly zero. With the start value of 5 set in the about handler,
        /// the panel hides on the fifth tick.
        /// </summary>
        private void timer_face_show_Tick(object sender, EventArgs e)
        {
            Module1.g_face_image_cnt = Module1.g_face_image_cnt - 1;
            if (Module1.g_face_image_cnt == 0)
            {
                PN_FACE_IMG.Visible = false;
                timer_face_show.Stop();
                timer_face_show.Enabled = false;
            }
        }


        /// <summary>
        /// The about panel opens only while no test run is active (gAtest_flag == 0). During a run
        /// the click does nothing.
        /// </summary>
        private void aboutApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {

                PN_FACE_IMG.Visible = true;
                PN_FACE_IMG.Focus();

                // The timer starts before the counter is set. This timer raises Tick on the UI
                // thread, so no tick can run before this handler finishes and sets 5.
                timer_face_show.Enabled = true;
                timer_face_show.Start();

                // Choosing the menu item again while the panel is showing resets the countdown to
                // 5.
                Module1.g_face_image_cnt = 5;

            }
        }

        /// <summary>
        /// Writes the DUT command window's contents to a user-chosen .txt file and shows that path
        /// in TB_DUT_CTRL_FNAME.
        /// </summary>
        private void BT_DUT_CTRL_FILE_SAVE_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDlg = null;
            close_my_popup();

            // Any nonzero demo flag blocks saving. close_my_popup has already run at this point.
            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot run with demo project\n");
                return;
            }


            fileDlg = new SaveFileDialog();
            fileDlg.Filter = "txt Files|*.txt";
            fileDlg.Title = "select download file";


            // Cancelling the dialog leaves the file name box and the disk unchanged.
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                // PlainText writes only the text, with no rich-text formatting, to the chosen
                // path.
                RTB_DUT_CMD_WIN.SaveFile(fileDlg.FileName, RichTextBoxStreamType.PlainText);
                // The path is shown only after SaveFile returns. If the save throws, the box keeps
                // its old value.
                TB_DUT_CTRL_FNAME.Text = fileDlg.FileName;
            }
        }
    }
}
