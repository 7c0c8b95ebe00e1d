/*
 * Routes events from each region's certification test tree on the main form into a few shared
 * helpers. Selecting a node by key or click first saves the parameters of the test shown before.
 * It then maps the node name to a title index, stores that index with the node's level and
 * position in Module1, moves the matching parameter panel into view and loads the stored values
 * into it. A root-level selection then builds a summary table, and any deeper selection calls
 * disp_thread. Check changes go to cert_chk_item_act, and backup_cert_titles pushes a node's check
 * state down to its children and records it in the region's Module1 flags. Module1.gAtest_flag
 * gates every selection handler, and the per-region title index ties the save step to the setup
 * step.
 */
using LoRa;
using Microsoft.Win32;
using Newtonsoft.Json;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Schema;
using static System.Collections.Specialized.BitVector32;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shows the parameter panel for one US test and loads its stored values into the controls.
        /// index is a child index of the tree's first root node. It is used both for the title
        /// label and to pick the panel, so it must be a valid child position or the indexer throws.
        /// </summary>
        void setup_us_certi_test_params(int index)
        {
            // Holds each stored value after an explicit cast to decimal, which NumericUpDown.Value
            // requires. It is reused for every control in the branch.
            decimal tmp_dec;

            // The label shows the child's display Text, not its Name. For example, a child whose
            // Text is X appears as [X].
            this.LB_US_CERTI_PARAM_TITLE.Text = "[" + this.TREE_CERTI_US_TC.Nodes[0].Nodes[index].Text + "]";

            /* Reset All Params */
            this.PN_US_CERTI_PER_PARAM.Location = new System.Drawing.Point(20, -300);
            // Every parameter panel is first parked at y = -300, above the visible area of its
            // container. This hides them all without touching Visible, so at most one panel is
            // moved back below and stale panels never overlap the new one.
            this.PN_US_CERTI_2_PARAM.Location = new System.Drawing.Point(20, -300);
            this.PN_US_CERTI_7_PARAM.Location = new System.Drawing.Point(20, -300);
            this.PN_US_CERTI_8_PARAM.Location = new System.Drawing.Point(20, -300);

            // Index 1 is the only test that uses the 02_04 receive delay panel.
            if (index == 1)
            {
                // Each shown panel goes to the same spot (4, 22), so the one moved there is the
                // only one visible.
                this.PN_US_CERTI_2_PARAM.Location = new System.Drawing.Point(4, 22);
                // Assigning NumericUpDown.Value throws ArgumentOutOfRangeException if the stored
                // value lies outside the control's Minimum..Maximum. Stored values must therefore
                // fit the designer limits.
                tmp_dec = (decimal)Module1.US_CERTI_02_04_RCV_DELAY;
                this.NUM_US_CERTI_PARAM_02_04_RCV_DELAY.Value = tmp_dec;
            }
            else if (index == 2 || index == 9 || index == 10)
            {
                // Indices 2, 9 and 10 share one panel and one set of RX12 values. Editing the
                // target power, PER or packet count for one of these tests changes what the other
                // two show.
                this.PN_US_CERTI_PER_PARAM.Location = new System.Drawing.Point(4, 22);

                tmp_dec = (decimal)Module1.US_CERTI_RX12_TARGET_POW;
                this.NUM_US_CERTI_PARAM_RX_TARGET_POW.Value = tmp_dec;

                tmp_dec = (decimal)Module1.US_CERTI_RX12_TARGET_PER;
                this.NUM_US_CERTI_PARAM_RX_TARGET_PER.Value = tmp_dec;

                // The packet count is a count of frames, so the designer's range for this control
                // sets the allowed number of packets.
                tmp_dec = (decimal)Module1.US_CERTI_RX12_PACKET_NUM;
                this.NUM_US_CERTI_PARAM_RX_PACKET_NUM.Value = tmp_dec;
            }
            else if (index == 6)
            {
                // Index 6 shows three values: an RX1 DR offset, an RX2 DR chosen from a list, and
                // an RX2 frequency index.
                this.PN_US_CERTI_7_PARAM.Location = new System.Drawing.Point(4, 22);

                tmp_dec = (decimal)Module1.US_CERTI_07_01_RX1_DR_OFS;
                this.NUM_US_CERTI_PARAM_07_01_RX1_DR_OFS.Value = tmp_dec;

                // SelectedIndex must be -1 or a valid item index of the combo box, otherwise it
                // throws. The stored RX2 DR is used directly as that index.
                this.CB_US_CERTI_PARAM_07_01_RX2_DR.SelectedIndex = Module1.US_CERTI_07_01_RX2_DR;

                // The frequency index is stored as a number and shown in a NumericUpDown, not as a
                // list position.
                tmp_dec = (decimal)Module1.US_CERTI_07_01_RX2_FRQ_IDX;
                this.NUM_US_CERTI_PARAM_07_01_RX2_FRQ_IDX.Value = tmp_dec;
            }
            else if (index == 7)
            {
                // Index 7 has its own receive delay, kept apart from the one used by index 1.
                this.PN_US_CERTI_8_PARAM.Location = new System.Drawing.Point(4, 22);

                // For example, a stored delay of 5 is cast to 5m and shown as 5, as long as 5 lies
                // within the control's limits.
                tmp_dec = (decimal)Module1.US_CERTI_08_01_RCV_DELAY;
                this.NUM_US_CERTI_PARAM_08_01_RCV_DELAY.Value = tmp_dec;
            }
            else
            {
                /* EMPTY */
            }
        }
        /// <summary>
        /// Records the check state of one US test in its Module1 flag. The node name is matched
        /// with Contains, and the first branch that matches wins. A name with none of these codes,
        /// such as a group node, changes nothing.
        /// </summary>
        void Check_UsCerti_Test_Item(string item, bool checked_val)
        {

            // Every code here has the form CERTI_US_XX_YY with two-digit fields, so no code is a
            // substring of another. For example, CERTI_US_09_01 does not occur inside a name
            // holding CERTI_US_09_10, and each test name reaches exactly one branch.
            if (item.Contains("CERTI_US_01_01"))
            {
                // Each flag is written with the node's own check state. Unchecking a node sets its
                // flag to false, and no other flag changes.
                Module1.CERTI_US_01_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_02_01"))
            {
                Module1.CERTI_US_02_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_02_02"))
            {
                Module1.CERTI_US_02_02_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_02_03"))
            {
                Module1.CERTI_US_02_03_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_02_04"))
            {
                Module1.CERTI_US_02_04_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_02_05"))
            {
                Module1.CERTI_US_02_05_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_01"))
            {
                Module1.CERTI_US_03_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_02"))
            {
                Module1.CERTI_US_03_02_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_03"))
            {
                Module1.CERTI_US_03_03_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_04"))
            {
                Module1.CERTI_US_03_04_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_05"))
            {
                Module1.CERTI_US_03_05_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_06"))
            {
                Module1.CERTI_US_03_06_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_07"))
            {
                Module1.CERTI_US_03_07_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_03_08"))
            {
                Module1.CERTI_US_03_08_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_04_01"))
            {
                // The 04 group has four entries, and each maps to its own flag.
                Module1.CERTI_US_04_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_04_02"))
            {
                Module1.CERTI_US_04_02_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_04_03"))
            {
                Module1.CERTI_US_04_03_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_04_04"))
            {
                Module1.CERTI_US_04_04_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_05_01"))
            {
                Module1.CERTI_US_05_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_06_01"))
            {
                Module1.CERTI_US_06_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_07_01"))
            {
                Module1.CERTI_US_07_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_08_01"))
            {
                Module1.CERTI_US_08_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_01"))
            {
                // The 09 group runs from 09_01 to 09_10, the largest group in the list.
                Module1.CERTI_US_09_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_02"))
            {
                Module1.CERTI_US_09_02_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_03"))
            {
                Module1.CERTI_US_09_03_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_04"))
            {
                Module1.CERTI_US_09_04_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_05"))
            {
                Module1.CERTI_US_09_05_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_06"))
            {
                Module1.CERTI_US_09_06_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_07"))
            {
                Module1.CERTI_US_09_07_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_08"))
            {
                Module1.CERTI_US_09_08_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_09"))
            {
                Module1.CERTI_US_09_09_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_09_10"))
            {
                Module1.CERTI_US_09_10_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_10_01"))
            {
                // Groups 10 and 11 each hold a single test.
                Module1.CERTI_US_10_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_11_01"))
            {
                Module1.CERTI_US_11_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_12_01"))
            {
                Module1.CERTI_US_12_01_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_12_02"))
            {
                Module1.CERTI_US_12_02_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_12_03"))
            {
                Module1.CERTI_US_12_03_CK = checked_val;
            }
            else if (item.Contains("CERTI_US_13_01"))
            {
                // 13_01 is the last code tested. A name that fails every test falls through to the
                // empty else and changes no flag.
                Module1.CERTI_US_13_01_CK = checked_val;
            }
            else
            {
                /* EMPTY */
            }
        }

        /// <summary>
        /// Propagates a node's check state to its children first, then records the node's own state
        /// in the region's flag set. CERTI codes: 1 EU, 2 US, 3 AS, 4 SK, 5 KR, 6 IN, 7 TT, 8 AL.
        /// Any other value records nothing for the node itself.
        /// </summary>
        private void backup_cert_titles(int CERTI, TreeNode treeNode)
        {
            // Leaf nodes skip this step. For a parent, its children are given the parent's Checked
            // value before the parent's own flag is recorded.
            if (treeNode.Nodes.Count > 0)
            {
                this.CheckAllChildNodes_listup(CERTI, treeNode, treeNode.Checked);
            }

            // The codes are compared one by one. The branches are mutually exclusive, so the order
            // in which 4 appears after 7 has no effect.
            if (CERTI == 1)
            {
                // The node's Name, not its displayed Text, is passed, so flag matching depends on
                // the names given to the nodes.
                this.Check_EuCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
            else if (CERTI == 2)
            {
                this.Check_UsCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
            else if (CERTI == 3)
            {
                this.Check_AsCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
            else if (CERTI == 5)
            {
                this.Check_KrCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
            else if (CERTI == 6)
            {
                this.Check_InCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
            else if (CERTI == 7)
            {
                this.Check_TtCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
            else if (CERTI == 4)
            {
                // Code 4 routes to the SK flag set, matching the SK entry in the code list above.
                this.Check_SkCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
            else if (CERTI == 8)
            {
                this.Check_AlCerti_Test_Item(treeNode.Name, treeNode.Checked);
            }
        }

        /// <summary>
        /// Called by both the key-up and the mouse-click handlers of every region tree, with the
        /// node's Name, Level and Index. Name picks the title index, and Level decides between the
        /// summary table and disp_thread.
        /// </summary>
        private void cert_sel_item_act(_Certi_t Cert_idx, string Name, int Level, int Index)
        {
            // Runs only once a project and a DUT are set. A project name of ".\\" or "NONE", or a
            // DUT name that is empty or "NONE", means nothing is loaded, so clicks and keys do
            // nothing.
            if ((!PrjData.PrjName.Equals(".\\") && !PrjData.PrjName.Equals("NONE")) &&
                !PrjData.DutName.Length.Equals(0) && !PrjData.DutName.Equals("NONE"))
            {
                // Any exception raised during the switch or the display step is caught and
                // dropped, including one from a stored value outside a control's range. Steps
                // after the failing call are then skipped silently, and the Module1 fields keep
                // whatever was assigned before the failure.
                try
                {
                    // Stays 0 when Cert_idx matches no case. An unmatched region therefore reaches
                    // the summary-table branch below.
                    int test_level = 0;
                    // For each region, first save the parameters of the test that was shown
                    // before. Then switch the title index, level and node index to the new node
                    // and load its parameters. The order matters: saving after the switch would
                    // write the old panel's values into the new test.
                    switch (Cert_idx)
                    {
                        case _Certi_t.CERTI_EU:
                            // EU saves only for title indices 3, 15 and 16. The first selection
                            // after start saves whatever gEuCerti_Title_idx holds if it equals one
                            // of these.
                            if ((Module1.gEuCerti_Title_idx == 3) || (Module1.gEuCerti_Title_idx == 15) || (Module1.gEuCerti_Title_idx == 16))
                            {
                                cert_save_eu_test_params(Module1.gEuCerti_Title_idx);
                            }
                            // The EU index comes from the node name, the same as for the other
                            // regions.
                            Module1.gEuCerti_Title_idx = Module1.get_eu_title_idx(Name);
                            Module1.gEuCerti_NodeLevel = Level;
                            Module1.gEuCerti_NodeIndex = Index;
                            setup_eu_certi_test_params(Module1.gEuCerti_Title_idx);
                            // test_level is read back from the field just set, so it equals Level.
                            test_level = Module1.gEuCerti_NodeLevel;
                            break;
                        case _Certi_t.CERTI_US:
                            // These indices are the ones setup_us_certi_test_params shows a
                            // parameter panel for (1, 2, 6, 7, 9, 10). Other tests show no
                            // editable values, so there is nothing to save. Keep this list in step
                            // with the setup branches.
                            if ((Module1.gUsCerti_Title_idx == 1) ||
                                (Module1.gUsCerti_Title_idx == 2) ||
                                (Module1.gUsCerti_Title_idx == 6) ||
                                (Module1.gUsCerti_Title_idx == 7) ||
                                (Module1.gUsCerti_Title_idx == 9) ||
                                (Module1.gUsCerti_Title_idx == 10))
                            {
                                cert_save_us_test_params(Module1.gUsCerti_Title_idx);
                            }
                            // The title index comes from the node name, not its position, so
                            // reordering the tree does not change which parameters a node maps to.
                            Module1.gUsCerti_Title_idx = Module1.get_us_title_idx(Name);
                            // Level and Index are kept in Module1 so other code can see which node
                            // is current. Index is not used in this method.
                            Module1.gUsCerti_NodeLevel = Level;
                            Module1.gUsCerti_NodeIndex = Index;
                            setup_us_certi_test_params(Module1.gUsCerti_Title_idx);
                            test_level = Module1.gUsCerti_NodeLevel;
                            break;
                        case _Certi_t.CERTI_AS:
                            // AS saves on the same three indices as EU: 3, 15 and 16.
                            if ((Module1.gAsCerti_Title_idx == 3) ||
                                (Module1.gAsCerti_Title_idx == 15) ||
                                (Module1.gAsCerti_Title_idx == 16))
                            {
                                cert_save_as_test_params(Module1.gAsCerti_Title_idx);
                            }
                            Module1.gAsCerti_Title_idx = Module1.get_as_title_idx(Name);
                            Module1.gAsCerti_NodeLevel = Level;
                            Module1.gAsCerti_NodeIndex = Index;
                            setup_as_certi_test_params(Module1.gAsCerti_Title_idx);
                            test_level = Module1.gAsCerti_NodeLevel;
                            break;
                        case _Certi_t.CERTI_KR:
                            // KR saves on 4, 13 and 14.
                            if ((Module1.gKrCerti_Title_idx == 4) ||
                                (Module1.gKrCerti_Title_idx == 13) ||
                                (Module1.gKrCerti_Title_idx == 14))
                            {
                                cert_save_kr_test_params(Module1.gKrCerti_Title_idx);
                            }
                            Module1.gKrCerti_Title_idx = Module1.get_kr_title_idx(Name);
                            Module1.gKrCerti_NodeLevel = Level;
                            Module1.gKrCerti_NodeIndex = Index;
                            setup_kr_certi_test_params(Module1.gKrCerti_Title_idx);
                            test_level = Module1.gKrCerti_NodeLevel;
                            break;
                        case _Certi_t.CERTI_IN:
                            // IN saves on 2, 10 and 11.
                            if ((Module1.gInCerti_Title_idx == 2) ||
                                (Module1.gInCerti_Title_idx == 10) ||
                                (Module1.gInCerti_Title_idx == 11))
                            {
                                cert_save_in_test_params(Module1.gInCerti_Title_idx);
                            }
                            Module1.gInCerti_Title_idx = Module1.get_in_title_idx(Name);
                            Module1.gInCerti_NodeLevel = Level;
                            Module1.gInCerti_NodeIndex = Index;
                            setup_in_certi_test_params(Module1.gInCerti_Title_idx);
                            test_level = Module1.gInCerti_NodeLevel;
                            break;
                        case _Certi_t.CERTI_SK:
                            // SK saves on 17, 18 and 19.
                            if ((Module1.gSkCerti_Title_idx == 17) ||
                                (Module1.gSkCerti_Title_idx == 18) ||
                                (Module1.gSkCerti_Title_idx == 19))
                            {
                                cert_save_sk_test_params(Module1.gSkCerti_Title_idx);
                            }
                            Module1.gSkCerti_Title_idx = Module1.get_sk_title_idx(Name);
                            // Level is stored in gSktCerti_NodeLevel while the other two fields
                            // use the gSkCerti prefix. Both names are used as they stand.
                            Module1.gSktCerti_NodeLevel = Level;
                            Module1.gSkCerti_NodeIndex = Index;
                            setup_sk_certi_test_params(Module1.gSkCerti_Title_idx);
                            // The level is read back through the same gSktCerti field it was
                            // written to, so the summary check stays correct for SK.
                            test_level = Module1.gSktCerti_NodeLevel;
                            break;
                        // TT and AL have no save step before switching, so no parameter values are
                        // written back for them here.
                        case _Certi_t.CERTI_TT:
                            // TT has no save step, so the title index is overwritten at once.
                            Module1.gTtCerti_Title_idx = Module1.get_tt_title_idx(Name);
                            Module1.gTtCerti_NodeLevel = Level;
                            Module1.gTtCerti_NodeIndex = Index;
                            setup_tt_certi_test_params(Module1.gTtCerti_Title_idx);
                            test_level = Module1.gTtCerti_NodeLevel;
                            break;
                        case _Certi_t.CERTI_AL:
                            // AL follows the same pattern as TT: switch the index, then load the
                            // new panel.
                            Module1.gAlCerti_Title_idx = Module1.get_al_title_idx(Name);
                            Module1.gAlCerti_NodeLevel = Level;
                            Module1.gAlCerti_NodeIndex = Index;
                            setup_al_certi_test_params(Module1.gAlCerti_Title_idx);
                            test_level = Module1.gAlCerti_NodeLevel;
                            break;
                        // The _Certi_t values handled above are EU, US, AS, KR, IN, SK, TT and AL,
                        // one case each.
                        default:
                            /* MISRA C - Rule 16.4 */
                            break;
                    }
                    // Level 0 is the region's root node. Selecting it builds the summary table of
                    // selected tests instead of running disp_thread.
                    if (test_level.Equals(0))
                    {
                        // The temporary text box is emptied before the table is written into
                        // richTextBox1.
                        this.RTB_TMP.Clear();
                        // The table is built for the region passed in. The root node's name was
                        // already mapped to a title index above, so the root's setup call also
                        // ran.
                        this.create_cert_summary_table(Cert_idx, this.richTextBox1);
                        // Waits one second after the table is built, then clears the clipboard.
                        // Clipboard access can throw when another process holds it, so that
                        // failure is ignored and the table stays shown.
                        Module1.Sleep(1000);
                        try
                        {
                            Clipboard.Clear();
                        }
                        catch (System.Exception)
                        {
                            /* EMPTY */
                        }
                    }
                    else
                    {
                        // Reached for any node below the root, such as a level 1 group or a level
                        // 2 test.
                        this.disp_thread();
                    }
                }
                catch (System.Exception)
                {
                    /* EMPTY */
                }
            }
        }

        /* TAB 표시 위치 확장 버튼 클릭 시 동작 제어하기 */
        void cert_key_down_act(System.Windows.Forms.KeyEventArgs e, System.Windows.Forms.TreeView TREE, System.Windows.Forms.Button BT)
        {
            // Keys.Add and Keys.Subtract are the numeric keypad plus and minus keys, so the
            // main-row + and - keys do nothing here.
            if (e.KeyCode == System.Windows.Forms.Keys.Add)
            { // + 키
                // The button text shows the current state: ▲ after expanding, ▼ after collapsing.
                BT.Text = "▲";
                // ExpandAll opens every level of the tree, not only the roots.
                TREE.ExpandAll();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Subtract)
            { // - 키 
                BT.Text = "▼";
                TREE.CollapseAll();
                // After collapsing everything, the first root is re-expanded so its test list
                // stays visible. The tree must have at least one root node.
                TREE.Nodes[0].Expand();
            }
        }
        /// <summary>
        /// SelectedNode is read before cert_sel_item_act is entered and outside its try, so a node
        /// must be selected when a key is released.
        /// </summary>
        private void TREE_CERTI_EU_TC_KeyUp(object sender, KeyEventArgs e)
        {
            // The Subtract key is skipped so that collapsing the tree does not reload the selected
            // item. Any other key released, including +, reloads the selection. While gAtest_flag
            // is nonzero, selection changes are ignored.
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                // Arrow keys move the selection on key down, so on key up SelectedNode is already
                // the new node and its parameters are loaded.
                cert_sel_item_act(_Certi_t.CERTI_EU,
                    this.TREE_CERTI_EU_TC.SelectedNode.Name,
                    this.TREE_CERTI_EU_TC.SelectedNode.Level,
                    this.TREE_CERTI_EU_TC.SelectedNode.Index);
            }
        }

        private void TREE_CERTI_US_TC_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                // The US tree passes CERTI_US, so the US save and setup pair runs.
                cert_sel_item_act(_Certi_t.CERTI_US,
                    this.TREE_CERTI_US_TC.SelectedNode.Name,
                    this.TREE_CERTI_US_TC.SelectedNode.Level,
                    this.TREE_CERTI_US_TC.SelectedNode.Index);
            }
        }

        private void TREE_CERTI_AS_TC_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                cert_sel_item_act(_Certi_t.CERTI_AS,
                    this.TREE_CERTI_AS_TC.SelectedNode.Name,
                    this.TREE_CERTI_AS_TC.SelectedNode.Level,
                    this.TREE_CERTI_AS_TC.SelectedNode.Index);
            }
        }

        private void TREE_CERTI_KR_TC_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                cert_sel_item_act(_Certi_t.CERTI_KR,
                    this.TREE_CERTI_KR_TC.SelectedNode.Name,
                    this.TREE_CERTI_KR_TC.SelectedNode.Level,
                    this.TREE_CERTI_KR_TC.SelectedNode.Index);
            }
        }

        private void TREE_CERTI_SKT_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                // The SK tree control is named TREE_CERTI_SKT but passes CERTI_SK, which selects
                // the SK case with its gSktCerti level field.
                cert_sel_item_act(_Certi_t.CERTI_SK,
                    this.TREE_CERTI_SKT.SelectedNode.Name,
                    this.TREE_CERTI_SKT.SelectedNode.Level,
                    this.TREE_CERTI_SKT.SelectedNode.Index);
            }
        }

        private void TREE_CERTI_IN_TC_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                cert_sel_item_act(_Certi_t.CERTI_IN,
                    this.TREE_CERTI_IN_TC.SelectedNode.Name,
                    this.TREE_CERTI_IN_TC.SelectedNode.Level,
                    this.TREE_CERTI_IN_TC.SelectedNode.Index);
            }
        }

        private void TREE_CERTI_TT_TC_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                // TT selections load parameters without saving the previous test.
                cert_sel_item_act(_Certi_t.CERTI_TT,
                    this.TREE_CERTI_TT_TC.SelectedNode.Name,
                    this.TREE_CERTI_TT_TC.SelectedNode.Level,
                    this.TREE_CERTI_TT_TC.SelectedNode.Index);
            }
        }

        private void TREE_CERTI_AL_TC_KeyUp(object sender, KeyEventArgs e)
        {
            if ((Module1.gAtest_flag == 0) && (e.KeyCode != System.Windows.Forms.Keys.Subtract))
            {
                // AL has the same key-up behaviour as the other trees.
                cert_sel_item_act(_Certi_t.CERTI_AL,
                    this.TREE_CERTI_AL_TC.SelectedNode.Name,
                    this.TREE_CERTI_AL_TC.SelectedNode.Level,
                    this.TREE_CERTI_AL_TC.SelectedNode.Index);
            }
        }

        /* TAB 선택 시 Load */
        private void TREE_CERTI_EU_TC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Mouse selection uses the same gate as the keyboard: nothing is loaded unless
            // gAtest_flag is 0.
            if (Module1.gAtest_flag == 0)
            {
                // Uses e.Node, the node under the click, rather than the tree's SelectedNode.
                cert_sel_item_act(_Certi_t.CERTI_EU, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        private void TREE_CERTI_US_TC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                cert_sel_item_act(_Certi_t.CERTI_US, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        private void TREE_CERTI_AS_TC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                cert_sel_item_act(_Certi_t.CERTI_AS, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        private void TREE_CERTI_KR_TC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                cert_sel_item_act(_Certi_t.CERTI_KR, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        private void TREE_CERTI_SKT_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                // The SK tree is passed with CERTI_SK, matching its key-up handler.
                cert_sel_item_act(_Certi_t.CERTI_SK, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        private void TREE_CERTI_IN_TC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                cert_sel_item_act(_Certi_t.CERTI_IN, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        private void TREE_CERTI_TT_TC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                cert_sel_item_act(_Certi_t.CERTI_TT, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        private void TREE_CERTI_AL_TC_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                // The last of the eight mouse handlers. Each passes only its own region code and
                // the clicked node's fields.
                cert_sel_item_act(_Certi_t.CERTI_AL, e.Node.Name, e.Node.Level, e.Node.Index);
            }
        }

        /* TAB 표시 위치 확장 버튼 클릭 시 동작 제어 */
        private void TREE_CERTI_EU_TC_KeyDown(object sender, KeyEventArgs e)
        {
            // Key handling is the same for every region tree; each handler passes its own tree and
            // expand button.
            cert_key_down_act(e, this.TREE_CERTI_EU_TC, this.BT_CERTI_EU_ALL_EXT);
        }

        /// <summary>
        /// KeyDown runs before KeyUp. Pressing keypad + first expands the tree here, then the KeyUp
        /// handler reloads the selected node. Keypad - only collapses, because KeyUp skips it.
        /// </summary>
        private void TREE_CERTI_US_TC_KeyDown(object sender, KeyEventArgs e)
        {
            cert_key_down_act(e, this.TREE_CERTI_US_TC, this.BT_CERTI_US_ALL_EXT);
        }

        private void TREE_CERTI_AS_TC_KeyDown(object sender, KeyEventArgs e)
        {
            cert_key_down_act(e, this.TREE_CERTI_AS_TC, this.BT_CERTI_AS_ALL_EXT);
        }

        private void TREE_CERTI_KR_TC_KeyDown(object sender, KeyEventArgs e)
        {
            cert_key_down_act(e, this.TREE_CERTI_KR_TC, this.BT_CERTI_KR_ALL_EXT);
        }

        private void TREE_CERTI_SKT_KeyDown(object sender, KeyEventArgs e)
        {
            // The SK tree is paired with BT_CERTI_SK_ALL_EXT as its expand button.
            cert_key_down_act(e, this.TREE_CERTI_SKT, this.BT_CERTI_SK_ALL_EXT);
        }

        private void TREE_CERTI_IN_TC_KeyDown(object sender, KeyEventArgs e)
        {
            cert_key_down_act(e, this.TREE_CERTI_IN_TC, this.BT_CERTI_IN_ALL_EXT);
        }

        private void TREE_CERTI_TT_TC_KeyDown(object sender, KeyEventArgs e)
        {
            // TT passes its own tree and button, so the arrow shown on each region's button
            // follows only that region's tree.
            cert_key_down_act(e, this.TREE_CERTI_TT_TC, this.BT_CERTI_TT_ALL_EXT);
        }

        private void TREE_CERTI_AL_TC_KeyDown(object sender, KeyEventArgs e)
        {
            cert_key_down_act(e, this.TREE_CERTI_AL_TC, this.BT_CERTI_AL_ALL_EXT);
        }

        private void TREE_CERTI_EU_TC_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Every check change is passed on with the region's tree and its label for the
            // selected-test count.
            cert_chk_item_act(_Certi_t.CERTI_EU, e, this.TREE_CERTI_EU_TC, this.LB_EU_CERTI_SEL_NUM);
        }
        /// <summary>
        /// AfterCheck is raised both for user clicks and for Checked values set in code. Passing
        /// the full event args lets the handler tell these apart through e.Action.
        /// </summary>
        private void TREE_CERTI_US_TC_AfterCheck(object sender, TreeViewEventArgs e)
        {
            cert_chk_item_act(_Certi_t.CERTI_US, e, this.TREE_CERTI_US_TC, this.LB_US_CERTI_SEL_NUM);
        }

        private void TREE_CERTI_AS_TC_AfterCheck(object sender, TreeViewEventArgs e)
        {
            cert_chk_item_act(_Certi_t.CERTI_AS, e, this.TREE_CERTI_AS_TC, this.LB_AS_CERTI_SEL_NUM);
        }

        private void TREE_CERTI_KR_TC_AfterCheck(object sender, TreeViewEventArgs e)
        {
            cert_chk_item_act(_Certi_t.CERTI_KR, e, this.TREE_CERTI_KR_TC, this.LB_KR_CERTI_SEL_NUM);
        }

        private void TREE_CERTI_SKT_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The SK tree pairs with CERTI_SK and the SK selection-count label.
            cert_chk_item_act(_Certi_t.CERTI_SK, e, this.TREE_CERTI_SKT, this.LB_SK_CERTI_SEL_NUM);
        }


        private void TREE_CERTI_IN_TC_AfterCheck(object sender, TreeViewEventArgs e)
        {
            cert_chk_item_act(_Certi_t.CERTI_IN, e, this.TREE_CERTI_IN_TC, this.LB_IN_CERTI_SEL_NUM);
        }

        private void TREE_CERTI_TT_TC_AfterCheck(object sender, TreeViewEventArgs e)
        {
            cert_chk_item_act(_Certi_t.CERTI_TT, e, this.TREE_CERTI_TT_TC, this.LB_TT_CERTI_SEL_NUM);
        }

        private void TREE_CERTI_AL_TC_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // AL is the last region wired. Each AfterCheck handler differs only in the region
            // code, tree and count label it passes.
            cert_chk_item_act(_Certi_t.CERTI_AL, e, this.TREE_CERTI_AL_TC, this.LB_AL_CERTI_SEL_NUM);
        }
    }
}
