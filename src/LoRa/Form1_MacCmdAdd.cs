/*
 * Builds one MAC script procedure from the form's MAC command controls and places it in
 * TREE_MAC_CMD_SCRIPT, but only in END DEVICE mode. The click handler first collects parameter
 * subtrees for each checked command and the optional payload from the get_edt_* helpers. It then
 * wraps each subtree in a named node and builds a bold parent node whose children are a summary
 * line, the commands, the payload and a closing SLEEP 1. The parent is named from the shared
 * counter Module1.gMacScriptCnt, which goes up on each build. Where the parent lands in the tree
 * depends on the current selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        private void BT_ADD_MAC_CMD_Click(object sender, EventArgs e)
        {
            int rwc5020_mac_script_level;
            string cmd_line_cmmt;
            TreeNode mac_sccrip_parent_node;

            // These arrays stay null when their option is off. A null result from a helper also
            // yields a command node with no children.
            TreeNode[] mac_cmd_1_param_fopt = null;
            TreeNode[] mac_cmd_2_param_fopt = null;
            TreeNode[] mac_cmd_3_param_fopt = null;
            TreeNode[] mac_cmd_payload = null;

            TreeNode node_mac_cmd_1 = null;
            TreeNode node_mac_cmd_2 = null;
            TreeNode node_mac_cmd_3 = null;
            TreeNode node_mac_payload = null;

            TreeNode node_tree_child_cmd = null;

            // Despite its name, this holds the top-level index at which the new procedure is
            // inserted.
            int cmd_line_field_cnt;

            // Any other mode makes the click do nothing, with no message.
            if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
            {
                // At least one of the three commands must be checked. A payload on its own is not
                // enough and leads to the message at the end.
                if ((CK_MAC_CMD_1_SET.Checked) || (CK_MAC_CMD_2_SET.Checked) || (CK_MAC_CMD_3_SET.Checked))
                {
                    // Counts child positions in the step. It is raised before each Insert, so the
                    // first child goes in at index 0.
                    rwc5020_mac_script_level = -1;

                    if (CK_MAC_CMD_1_SET.Checked)
                    {
                        // Only slot 1 can hold a user-defined command, whose parameters come from
                        // their own helper. The standard helper gets the slot index: 0, 1 or 2.
                        if (CK_USER_DEFINED_MAC.Checked)
                        {
                            mac_cmd_1_param_fopt = get_edt_user_defined_params_tree();
                        }
                        else
                        {
                            mac_cmd_1_param_fopt = get_edt_mac_cmd_params_tree(0, CB_UTIL_EDT_MAC_CMD_1.Text);
                        }
                    }
                    if (CK_MAC_CMD_2_SET.Checked)
                    {
                        mac_cmd_2_param_fopt = get_edt_mac_cmd_params_tree(1, CB_UTIL_EDT_MAC_CMD_2.Text);
                    }
                    if (CK_MAC_CMD_3_SET.Checked)
                    {
                        mac_cmd_3_param_fopt = get_edt_mac_cmd_params_tree(2, CB_UTIL_EDT_MAC_CMD_3.Text);
                    }
                    // Payload parameters are gathered only when RB_CMD_FIEDL_FO is checked. A
                    // payload node is built and inserted only in that case.
                    if (RB_CMD_FIEDL_FO.Checked)
                    {
                        mac_cmd_payload = get_edt_payload_params_tree();
                    }

                    if (CK_MAC_CMD_1_SET.Checked)
                    {
                        if (CK_USER_DEFINED_MAC.Checked)
                        {
                            // For a user-defined command, the label records which field
                            // RB_CMD_FIEDL_PL selects: PAYLOAD when it is checked, FOPTS
                            // otherwise.
                            if (RB_CMD_FIEDL_PL.Checked)
                            {
                                node_mac_cmd_1 = new TreeNode("USER_DEFINE_MAC_CMD(PAYLOAD)", mac_cmd_1_param_fopt);
                            }
                            else
                            {
                                node_mac_cmd_1 = new TreeNode("USER_DEFINE_MAC_CMD(FOPTS)", mac_cmd_1_param_fopt);
                            }
                        }
                        else
                        {
                            // When the helper returned null, the node is a leaf labelled with the
                            // combo's selected item. Otherwise the parameters become its children.
                            // The helper received the combo's Text, while the label uses
                            // SelectedItem.
                            if (mac_cmd_1_param_fopt == null)
                            {
                                node_mac_cmd_1 = new TreeNode(CB_UTIL_EDT_MAC_CMD_1.SelectedItem.ToString());
                            }
                            else
                            {
                                node_mac_cmd_1 = new TreeNode(CB_UTIL_EDT_MAC_CMD_1.SelectedItem.ToString(), mac_cmd_1_param_fopt);
                            }
                        }
                    }
                    if (CK_MAC_CMD_2_SET.Checked)
                    {
                        if (mac_cmd_2_param_fopt == null)
                        {
                            node_mac_cmd_2 = new TreeNode(CB_UTIL_EDT_MAC_CMD_2.SelectedItem.ToString());
                        }
                        else
                        {
                            node_mac_cmd_2 = new TreeNode(CB_UTIL_EDT_MAC_CMD_2.SelectedItem.ToString(), mac_cmd_2_param_fopt);
                        }
                    }
                    if (CK_MAC_CMD_3_SET.Checked)
                    {
                        if (mac_cmd_3_param_fopt == null)
                        {
                            node_mac_cmd_3 = new TreeNode(CB_UTIL_EDT_MAC_CMD_3.SelectedItem.ToString());
                        }
                        else
                        {
                            node_mac_cmd_3 = new TreeNode(CB_UTIL_EDT_MAC_CMD_3.SelectedItem.ToString(), mac_cmd_3_param_fopt);
                        }
                    }

                    if (RB_CMD_FIEDL_FO.Checked)
                    {
                        // The same leaf-or-parent choice applies to the payload node, whose label
                        // is fixed.
                        if (mac_cmd_payload == null)
                        {
                            node_mac_payload = new TreeNode("MAC_PAYLOAD");
                        }
                        else
                        {
                            node_mac_payload = new TreeNode("MAC_PAYLOAD", mac_cmd_payload);
                        }
                    }

                    // ---- new command: MAC_SCRIPT
                    Module1.gMacScriptCnt++;
                    // The counter is raised before it is read, so each build gets a number one
                    // above the last. For example, if the counter was 2, the node becomes
                    // DutName_MAC_Script_Proc_3, with DutName taken from PrjData.
                    int cnt = Module1.gMacScriptCnt;
                    mac_sccrip_parent_node = new TreeNode(PrjData.DutName + "_MAC_Script_Proc_" + cnt.ToString());
                    // Bold marks the node as a top-level procedure, unlike its plain children.
                    mac_sccrip_parent_node.NodeFont = new Font("Calibri", 9, FontStyle.Bold);
                    // The summary line joins its parts with '|'. The confirmed and unconfirmed
                    // radio texts are appended independently, so neither may appear. The field
                    // choice and NUM_MAC_AND_TO's text always follow. For example, with confirmed
                    // chosen, FOpts chosen and the number 5, the line reads
                    // confirmed-text|fopts-text|5.
                    cmd_line_cmmt = "";
                    if (RB_MAC_CONF.Checked)
                    {
                        cmd_line_cmmt = cmd_line_cmmt + RB_MAC_CONF.Text + "|";
                    }

                    if (RB_MAC_UNCONF.Checked)
                    {
                        cmd_line_cmmt = cmd_line_cmmt + RB_MAC_UNCONF.Text + "|";
                    }

                    if (RB_CMD_FIEDL_FO.Checked)
                    {
                        cmd_line_cmmt = cmd_line_cmmt + RB_CMD_FIEDL_FO.Text + "|";
                        cmd_line_cmmt = cmd_line_cmmt + NUM_MAC_AND_TO.Text;
                    }
                    else
                    {
                        cmd_line_cmmt = cmd_line_cmmt + RB_CMD_FIEDL_PL.Text + "|";
                        cmd_line_cmmt = cmd_line_cmmt + NUM_MAC_AND_TO.Text;
                    }

                    node_tree_child_cmd = new TreeNode(cmd_line_cmmt);
                    rwc5020_mac_script_level++;
                    // Each Insert goes at the end (Mono's TreeNodeCollection.Insert takes no index
                    // past it), giving the order: summary, commands 1 to 3, payload, SLEEP.
                    mac_sccrip_parent_node.Nodes.Insert(rwc5020_mac_script_level, node_tree_child_cmd);

                    if (CK_MAC_CMD_1_SET.Checked)
                    {
                        rwc5020_mac_script_level++;
                        mac_sccrip_parent_node.Nodes.Insert(rwc5020_mac_script_level, node_mac_cmd_1);
                    }
                    if (CK_MAC_CMD_2_SET.Checked)
                    {
                        rwc5020_mac_script_level++;
                        mac_sccrip_parent_node.Nodes.Insert(rwc5020_mac_script_level, node_mac_cmd_2);

                    }
                    if (CK_MAC_CMD_3_SET.Checked)
                    {
                        rwc5020_mac_script_level++;
                        mac_sccrip_parent_node.Nodes.Insert(rwc5020_mac_script_level, node_mac_cmd_3);
                    }
                    if (RB_CMD_FIEDL_FO.Checked)
                    {
                        rwc5020_mac_script_level++;
                        mac_sccrip_parent_node.Nodes.Insert(rwc5020_mac_script_level, node_mac_payload);
                    }

                    // ---- add SLEEP 1 at the end of each MAC script
                    rwc5020_mac_script_level++;
                    // This Insert overload takes a string and creates a new node with that text.
                    mac_sccrip_parent_node.Nodes.Insert(rwc5020_mac_script_level, "SLEEP 1");

                    // In an empty tree, the procedure simply becomes the first top-level node.
                    if (TREE_MAC_CMD_SCRIPT.Nodes.Count == 0)
                    {
                        TREE_MAC_CMD_SCRIPT.Nodes.Add(mac_sccrip_parent_node);
                    }
                    else
                    {
                        // The new procedure goes right after the top-level procedure that holds
                        // the selected node. The code climbs from the selection to its level-0
                        // ancestor. For example, if a parameter two levels down inside the
                        // procedure at index 2 is selected, the insert index is 3. A selection
                        // deeper than level 2 leaves the index at 0, so the procedure goes first.
                        if (TREE_MAC_CMD_SCRIPT.SelectedNode != null)
                        {
                            cmd_line_field_cnt = 0;
                            if (TREE_MAC_CMD_SCRIPT.SelectedNode.Level == 0)
                            {
                                cmd_line_field_cnt = TREE_MAC_CMD_SCRIPT.SelectedNode.Index + 1;
                            }
                            else if (TREE_MAC_CMD_SCRIPT.SelectedNode.Level == 1)
                            {
                                cmd_line_field_cnt = TREE_MAC_CMD_SCRIPT.SelectedNode.Parent.Index + 1;
                            }
                            else if (TREE_MAC_CMD_SCRIPT.SelectedNode.Level == 2)
                            {
                                cmd_line_field_cnt = TREE_MAC_CMD_SCRIPT.SelectedNode.Parent.Parent.Index + 1;
                            }
                            TREE_MAC_CMD_SCRIPT.Nodes.Insert(cmd_line_field_cnt, mac_sccrip_parent_node);
                        }
                        else
                        {
                            // With nothing selected, the procedure is appended after all others.
                            TREE_MAC_CMD_SCRIPT.Nodes.Add(mac_sccrip_parent_node);
                        }
                    }
                    // The tree is expanded only while the expand/collapse button shows "+".
                    // Otherwise the new node keeps its default collapsed state.
                    if (BT_EXT_COL_MAC_SCRIPT.Text.Equals("+"))
                    {
                        TREE_MAC_CMD_SCRIPT.ExpandAll();
                    }

                }
                else
                {
                    // No node is built here, and Module1.gMacScriptCnt is left unchanged.
                    MessageBox.Show("At least one mac command should be selected");
                }
            }
        }
    }
}
