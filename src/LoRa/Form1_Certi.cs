/*
 * Pushes a check or uncheck from one node of a certification test tree down to all of its
 * descendants. It then copies each child's final state into per-test boolean flags on Module1.
 * CheckAllChildNodes walks the children and picks a region branch from the parent node's name. The
 * CK_CERT_ADR and CK_CERT_OPT_DR check boxes can veto and grey out certain children, and the
 * result goes to that region's Check_*_Test_Item mapper, which matches the node name against fixed
 * keys and writes one flag. get_demo_check reads a node's state for callers and reports false for
 * non-title nodes when Module1.gDemoUnit is nonzero.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;
using Microsoft;

namespace LoRa;

public partial class Form1
{
	/// <summary>
	/// Recursive depth-first pass over the children of treeNode; treeNode itself is neither changed
	/// nor mapped to a flag. nodeChecked is the requested state, and a child ends checked only if
	/// no gate below clears it. Each child's flag is written only after its gated state is settled,
	/// so the flag matches what the tree shows for every node this pass visits.
	/// </summary>
	private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
	{
		// A node with an empty Nodes collection makes the call do nothing.
		foreach (TreeNode item in treeNode.Nodes)
		{
			// By default the child follows the request, and the region branches below may then
			// override it. Each assignment to TreeNode.Checked raises the tree's BeforeCheck and
			// AfterCheck events, so any handler on them can run more than once per child.
			item.Checked = nodeChecked;
			// The region is chosen by the parent's Name, not the child's. The region tests are
			// separate ifs rather than else-ifs, so every region token found in that name runs its
			// branch. For EU, children whose names contain "15_" are tied to the CK_CERT_ADR box.
			if (treeNode.Name.Contains("CERTI_EU"))
			{
				if (item.Name.Contains("15_"))
				{
					// Grey marks a child that the ADR box disables; black restores it whenever the
					// box is ticked, whatever nodeChecked is.
					item.ForeColor = ((!CK_CERT_ADR.Checked) ? Color.Gray : Color.Black);
					// True only when both the ADR box and the request are true. Example:
					// nodeChecked true, CK_CERT_ADR unticked, child CERTI_EU_15_03: Checked
					// becomes false and the text goes grey. Its flag is therefore cleared even
					// though the parent was ticked.
					item.Checked = ((CK_CERT_ADR.Checked && nodeChecked) ? true : false);
				}
				// Option children are matched on Text, the visible label, not on Name, so changing
				// a label changes whether this gate applies.
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					// Combines with the child's current state, which already includes the ADR gate
					// above, so this gate can only clear a check and never set one. A child
					// matching both gates needs both boxes ticked and a true request to stay
					// checked.
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				// Runs after both gates so that the Module1 flag records the final state,
				// including a forced false.
				Check_EuCerti_Test_Item(item.Name, item.Checked);
			}
			if (treeNode.Name.Contains("CERTI_US"))
			{
				// US children tied to the ADR box are those whose names contain "9_". This is a
				// plain substring test, so it also matches names holding "09_" or "19_".
				if (item.Name.Contains("9_"))
				{
					item.ForeColor = ((!CK_CERT_ADR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_ADR.Checked && nodeChecked) ? true : false);
				}
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				Check_UsCerti_Test_Item(item.Name, item.Checked);
			}
			if (treeNode.Name.Contains("CERTI_AS"))
			{
				// AS uses the same "15_" ADR key as EU.
				if (item.Name.Contains("15_"))
				{
					item.ForeColor = ((!CK_CERT_ADR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_ADR.Checked && nodeChecked) ? true : false);
				}
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				Check_AsCerti_Test_Item(item.Name, item.Checked);
			}
			if (treeNode.Name.Contains("CERTI_KR"))
			{
				// KR ties children whose names contain "17_" to the ADR box.
				if (item.Name.Contains("17_"))
				{
					item.ForeColor = ((!CK_CERT_ADR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_ADR.Checked && nodeChecked) ? true : false);
				}
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				Check_KrCerti_Test_Item(item.Name, item.Checked);
			}
			if (treeNode.Name.Contains("SKT_CERTI"))
			{
				// This branch keys off "SKT_CERTI" in the parent name rather than a CERTI_ prefix,
				// and ties "10_" children to the ADR box.
				if (item.Name.Contains("10_"))
				{
					item.ForeColor = ((!CK_CERT_ADR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_ADR.Checked && nodeChecked) ? true : false);
				}
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				Check_SkCerti_Test_Item(item.Name, item.Checked);
			}
			if (treeNode.Name.Contains("CERTI_TT"))
			{
				// TT ties two groups, "10_" and "11_", to the ADR box under the same rule.
				if (item.Name.Contains("10_") || item.Name.Contains("11_"))
				{
					item.ForeColor = ((!CK_CERT_ADR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_ADR.Checked && nodeChecked) ? true : false);
				}
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				Check_TtCerti_Test_Item(item.Name, item.Checked);
			}
			if (treeNode.Name.Contains("CERTI_IN"))
			{
				// IN ties "12_" children to the ADR box.
				if (item.Name.Contains("12_"))
				{
					item.ForeColor = ((!CK_CERT_ADR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_ADR.Checked && nodeChecked) ? true : false);
				}
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				Check_InCerti_Test_Item(item.Name, item.Checked);
			}
			// AL has no ADR-tied group; only Option-labelled children are gated here.
			if (treeNode.Name.Contains("CERTI_AL"))
			{
				if (item.Text.Contains("Option"))
				{
					item.ForeColor = ((!CK_CERT_OPT_DR.Checked) ? Color.Gray : Color.Black);
					item.Checked = ((CK_CERT_OPT_DR.Checked && item.Checked) ? true : false);
				}
				Check_AlCerti_Test_Item(item.Name, item.Checked);
			}
			// The recursion passes the original nodeChecked, not the child's gated state. A
			// grandchild under a greyed, unchecked child is therefore still set to nodeChecked at
			// the top of the loop, unless its own name or label hits a gate under its parent's
			// name.
			if (item.Nodes.Count > 0)
			{
				this.CheckAllChildNodes(item, nodeChecked);
			}
		}
	}

	/// <summary>
	/// Maps an AL node name to its Module1 flag. Matching uses Contains, so the name may carry
	/// extra text around the key, and the first key found wins. Every key has the same fixed form,
	/// so none is a substring of another and the order of the chain does not change which flag is
	/// set. A name matching no key leaves every flag untouched.
	/// </summary>
	private void Check_AlCerti_Test_Item(string item, bool @checked)
	{
		if (item.Contains("CERTI_AL_01_01"))
		{
			Module1.CERTI_AL_01_01_CK = @checked;
		}
		else if (item.Contains("CERTI_AL_02_01"))
		{
			Module1.CERTI_AL_02_01_CK = @checked;
		}
		else if (item.Contains("CERTI_AL_03_01"))
		{
			Module1.CERTI_AL_03_01_CK = @checked;
		}
		else if (item.Contains("CERTI_AL_04_01"))
		{
			Module1.CERTI_AL_04_01_CK = @checked;
		}
	}

	/// <summary>
	/// Maps an EU node name to its flag with the same first-match Contains scheme as the AL mapper.
	/// Both numbers in the key must match, so a node named CERTI_EU_10_03 sets only
	/// CERTI_EU_10_03_CK.
	/// </summary>
	private void Check_EuCerti_Test_Item(string item, bool @checked)
	{
		if (item.Contains("CERTI_EU_01_01"))
		{
			Module1.CERTI_EU_01_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_02_01"))
		{
			Module1.CERTI_EU_02_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_02_02"))
		{
			Module1.CERTI_EU_02_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_03_01"))
		{
			Module1.CERTI_EU_03_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_04_01"))
		{
			Module1.CERTI_EU_04_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_05_01"))
		{
			Module1.CERTI_EU_05_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_05_02"))
		{
			Module1.CERTI_EU_05_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_06_01"))
		{
			Module1.CERTI_EU_06_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_06_02"))
		{
			Module1.CERTI_EU_06_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_06_03"))
		{
			Module1.CERTI_EU_06_03_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_06_04"))
		{
			Module1.CERTI_EU_06_04_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_07_01"))
		{
			Module1.CERTI_EU_07_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_07_02"))
		{
			Module1.CERTI_EU_07_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_08_01"))
		{
			Module1.CERTI_EU_08_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_09_01"))
		{
			Module1.CERTI_EU_09_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_10_01"))
		{
			Module1.CERTI_EU_10_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_10_02"))
		{
			Module1.CERTI_EU_10_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_10_03"))
		{
			Module1.CERTI_EU_10_03_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_10_04"))
		{
			Module1.CERTI_EU_10_04_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_10_05"))
		{
			Module1.CERTI_EU_10_05_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_11_01"))
		{
			Module1.CERTI_EU_11_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_11_02"))
		{
			Module1.CERTI_EU_11_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_12_01"))
		{
			Module1.CERTI_EU_12_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_12_02"))
		{
			Module1.CERTI_EU_12_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_12_03"))
		{
			Module1.CERTI_EU_12_03_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_12_04"))
		{
			Module1.CERTI_EU_12_04_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_12_05"))
		{
			Module1.CERTI_EU_12_05_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_13_01"))
		{
			Module1.CERTI_EU_13_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_14_01"))
		{
			Module1.CERTI_EU_14_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_01"))
		{
			// The CERTI_EU_15_xx keys from here on are the children that CheckAllChildNodes ties
			// to CK_CERT_ADR for EU, so their flags can be forced false there even when the parent
			// was ticked.
			Module1.CERTI_EU_15_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_02"))
		{
			Module1.CERTI_EU_15_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_03"))
		{
			Module1.CERTI_EU_15_03_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_04"))
		{
			Module1.CERTI_EU_15_04_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_05"))
		{
			Module1.CERTI_EU_15_05_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_06"))
		{
			Module1.CERTI_EU_15_06_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_07"))
		{
			Module1.CERTI_EU_15_07_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_08"))
		{
			Module1.CERTI_EU_15_08_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_09"))
		{
			Module1.CERTI_EU_15_09_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_10"))
		{
			Module1.CERTI_EU_15_10_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_11"))
		{
			Module1.CERTI_EU_15_11_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_12"))
		{
			Module1.CERTI_EU_15_12_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_13"))
		{
			Module1.CERTI_EU_15_13_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_14"))
		{
			Module1.CERTI_EU_15_14_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_15_15"))
		{
			Module1.CERTI_EU_15_15_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_01"))
		{
			Module1.CERTI_EU_16_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_02"))
		{
			Module1.CERTI_EU_16_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_03"))
		{
			Module1.CERTI_EU_16_03_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_04"))
		{
			Module1.CERTI_EU_16_04_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_05"))
		{
			Module1.CERTI_EU_16_05_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_06"))
		{
			Module1.CERTI_EU_16_06_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_07"))
		{
			Module1.CERTI_EU_16_07_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_16_08"))
		{
			Module1.CERTI_EU_16_08_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_17_01"))
		{
			Module1.CERTI_EU_17_01_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_17_02"))
		{
			Module1.CERTI_EU_17_02_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_17_03"))
		{
			Module1.CERTI_EU_17_03_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_17_04"))
		{
			Module1.CERTI_EU_17_04_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_17_05"))
		{
			Module1.CERTI_EU_17_05_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_17_06"))
		{
			Module1.CERTI_EU_17_06_CK = @checked;
		}
		else if (item.Contains("CERTI_EU_17_07"))
		{
			Module1.CERTI_EU_17_07_CK = @checked;
		}
	}

	/// <summary>
	/// Maps a KR node name to its flag with the same first-match Contains scheme. The value written
	/// is whatever the caller passes, so a false here clears a flag that an earlier pass had set.
	/// </summary>
	private void Check_KrCerti_Test_Item(string item, bool @checked)
	{
		if (item.Contains("CERTI_KR_01_01"))
		{
			Module1.CERTI_KR_01_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_02_01"))
		{
			Module1.CERTI_KR_02_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_03_01"))
		{
			Module1.CERTI_KR_03_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_03_02"))
		{
			Module1.CERTI_KR_03_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_04_01"))
		{
			Module1.CERTI_KR_04_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_04_02"))
		{
			Module1.CERTI_KR_04_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_05_01"))
		{
			Module1.CERTI_KR_05_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_05_02"))
		{
			Module1.CERTI_KR_05_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_06_01"))
		{
			Module1.CERTI_KR_06_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_06_02"))
		{
			Module1.CERTI_KR_06_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_06_03"))
		{
			Module1.CERTI_KR_06_03_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_06_04"))
		{
			Module1.CERTI_KR_06_04_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_07_01"))
		{
			Module1.CERTI_KR_07_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_07_02"))
		{
			Module1.CERTI_KR_07_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_08_01"))
		{
			Module1.CERTI_KR_08_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_09_01"))
		{
			Module1.CERTI_KR_09_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_10_01"))
		{
			Module1.CERTI_KR_10_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_10_02"))
		{
			Module1.CERTI_KR_10_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_10_03"))
		{
			Module1.CERTI_KR_10_03_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_10_04"))
		{
			Module1.CERTI_KR_10_04_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_10_05"))
		{
			Module1.CERTI_KR_10_05_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_11_01"))
		{
			Module1.CERTI_KR_11_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_11_02"))
		{
			Module1.CERTI_KR_11_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_12_01"))
		{
			Module1.CERTI_KR_12_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_12_02"))
		{
			Module1.CERTI_KR_12_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_12_03"))
		{
			Module1.CERTI_KR_12_03_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_12_04"))
		{
			Module1.CERTI_KR_12_04_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_12_05"))
		{
			Module1.CERTI_KR_12_05_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_13_01"))
		{
			Module1.CERTI_KR_13_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_14_01"))
		{
			Module1.CERTI_KR_14_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_14_02"))
		{
			Module1.CERTI_KR_14_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_14_03"))
		{
			Module1.CERTI_KR_14_03_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_14_04"))
		{
			Module1.CERTI_KR_14_04_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_14_05"))
		{
			Module1.CERTI_KR_14_05_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_14_06"))
		{
			Module1.CERTI_KR_14_06_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_15_01"))
		{
			Module1.CERTI_KR_15_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_15_02"))
		{
			Module1.CERTI_KR_15_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_15_03"))
		{
			Module1.CERTI_KR_15_03_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_15_04"))
		{
			Module1.CERTI_KR_15_04_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_15_05"))
		{
			Module1.CERTI_KR_15_05_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_16_01"))
		{
			Module1.CERTI_KR_16_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_01"))
		{
			// The CERTI_KR_17_xx keys are the children tied to the ADR box in the KR branch of
			// CheckAllChildNodes.
			Module1.CERTI_KR_17_01_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_02"))
		{
			Module1.CERTI_KR_17_02_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_03"))
		{
			Module1.CERTI_KR_17_03_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_04"))
		{
			Module1.CERTI_KR_17_04_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_05"))
		{
			Module1.CERTI_KR_17_05_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_06"))
		{
			Module1.CERTI_KR_17_06_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_07"))
		{
			Module1.CERTI_KR_17_07_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_08"))
		{
			Module1.CERTI_KR_17_08_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_11"))
		{
			Module1.CERTI_KR_17_11_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_12"))
		{
			Module1.CERTI_KR_17_12_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_13"))
		{
			Module1.CERTI_KR_17_13_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_14"))
		{
			Module1.CERTI_KR_17_14_CK = @checked;
		}
		else if (item.Contains("CERTI_KR_17_15"))
		{
			Module1.CERTI_KR_17_15_CK = @checked;
		}
	}

	/// <summary>
	/// Maps a TT node name to its flag; each group here has only the _01 subtest.
	/// </summary>
	private void Check_TtCerti_Test_Item(string item, bool @checked)
	{
		if (item.Contains("CERTI_TT_01_01"))
		{
			Module1.CERTI_TT_01_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_02_01"))
		{
			Module1.CERTI_TT_02_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_03_01"))
		{
			Module1.CERTI_TT_03_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_04_01"))
		{
			Module1.CERTI_TT_04_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_05_01"))
		{
			Module1.CERTI_TT_05_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_06_01"))
		{
			Module1.CERTI_TT_06_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_07_01"))
		{
			Module1.CERTI_TT_07_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_08_01"))
		{
			Module1.CERTI_TT_08_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_09_01"))
		{
			Module1.CERTI_TT_09_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_10_01"))
		{
			// Groups 10 and 11 are the TT children tied to the ADR box, so these two flags follow
			// both the request and that box.
			Module1.CERTI_TT_10_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_11_01"))
		{
			Module1.CERTI_TT_11_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_12_01"))
		{
			Module1.CERTI_TT_12_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_13_01"))
		{
			Module1.CERTI_TT_13_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_14_01"))
		{
			Module1.CERTI_TT_14_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_15_01"))
		{
			Module1.CERTI_TT_15_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_16_01"))
		{
			Module1.CERTI_TT_16_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_17_01"))
		{
			Module1.CERTI_TT_17_01_CK = @checked;
		}
		else if (item.Contains("CERTI_TT_18_01"))
		{
			Module1.CERTI_TT_18_01_CK = @checked;
		}
	}

	/// <summary>
	/// Maps an IN node name to its flag with the same first-match Contains scheme. Names that match
	/// none of these keys set nothing.
	/// </summary>
	private void Check_InCerti_Test_Item(string item, bool @checked)
	{
		if (item.Contains("CERTI_IN_03_01"))
		{
			Module1.CERTI_IN_03_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_04_01"))
		{
			Module1.CERTI_IN_04_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_01"))
		{
			Module1.CERTI_IN_05_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_02"))
		{
			Module1.CERTI_IN_05_02_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_03"))
		{
			Module1.CERTI_IN_05_03_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_04"))
		{
			Module1.CERTI_IN_05_04_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_05"))
		{
			Module1.CERTI_IN_05_05_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_06"))
		{
			Module1.CERTI_IN_05_06_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_07"))
		{
			Module1.CERTI_IN_05_07_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_05_08"))
		{
			Module1.CERTI_IN_05_08_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_06_01"))
		{
			Module1.CERTI_IN_06_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_06_02"))
		{
			Module1.CERTI_IN_06_02_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_06_03"))
		{
			Module1.CERTI_IN_06_03_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_06_04"))
		{
			Module1.CERTI_IN_06_04_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_07_01"))
		{
			Module1.CERTI_IN_07_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_08_01"))
		{
			Module1.CERTI_IN_08_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_08_02"))
		{
			Module1.CERTI_IN_08_02_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_08_03"))
		{
			Module1.CERTI_IN_08_03_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_08_04"))
		{
			Module1.CERTI_IN_08_04_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_08_05"))
		{
			Module1.CERTI_IN_08_05_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_08_06"))
		{
			Module1.CERTI_IN_08_06_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_09_01"))
		{
			Module1.CERTI_IN_09_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_09_02"))
		{
			Module1.CERTI_IN_09_02_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_10_01"))
		{
			Module1.CERTI_IN_10_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_11_01"))
		{
			Module1.CERTI_IN_11_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_01"))
		{
			// The CERTI_IN_12_xx keys are the IN children tied to the ADR box in
			// CheckAllChildNodes.
			Module1.CERTI_IN_12_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_02"))
		{
			Module1.CERTI_IN_12_02_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_03"))
		{
			Module1.CERTI_IN_12_03_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_04"))
		{
			Module1.CERTI_IN_12_04_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_05"))
		{
			Module1.CERTI_IN_12_05_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_06"))
		{
			Module1.CERTI_IN_12_06_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_07"))
		{
			Module1.CERTI_IN_12_07_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_08"))
		{
			Module1.CERTI_IN_12_08_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_09"))
		{
			Module1.CERTI_IN_12_09_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_12_10"))
		{
			Module1.CERTI_IN_12_10_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_13_01"))
		{
			Module1.CERTI_IN_13_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_14_01"))
		{
			Module1.CERTI_IN_14_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_15_01"))
		{
			Module1.CERTI_IN_15_01_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_15_02"))
		{
			Module1.CERTI_IN_15_02_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_15_03"))
		{
			Module1.CERTI_IN_15_03_CK = @checked;
		}
		else if (item.Contains("CERTI_IN_16_01"))
		{
			Module1.CERTI_IN_16_01_CK = @checked;
		}
	}

	/// <summary>
	/// Returns whether a node should count as selected, reading the tree's own state but filtering
	/// it in demo mode. It never writes to the node, so the tree can still show ticks that this
	/// reports as false.
	/// </summary>
	private bool get_demo_check(TreeNode Node)
	{
		bool result;
		// Zero means a non-demo unit, and the node's state passes through unchanged.
		if (Module1.gDemoUnit == 0)
		{
			result = Node.Checked;
		}
		else if (Node.Name.Contains("01_TITLE") || Node.Name.Contains("02_TITLE") || Node.Name.Contains("03_TITLE"))
		{
			// In demo mode only nodes whose names contain 01_TITLE, 02_TITLE or 03_TITLE keep
			// their real state. For example, a ticked node whose name contains 02_TITLE returns
			// true.
			result = Node.Checked;
		}
		else
		{
			// Every other node reads as unchecked in demo mode, even when it is ticked in the
			// tree.
			result = false;
		}
		return result;
	}
}
