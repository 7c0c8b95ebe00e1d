/*
 * Builds the main window and checks its tab layout, its region list and the EU certification tree,
 * including the tree's expand button. All control reads go through w.Get and all clicks through
 * w.Act.
 */
using System;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void Main_window_shows_its_tabs_and_a_job_s_controls_respond()
	{
		using (var w = new MainWindow())
		{
			var main = w.Field<TabControl>("TAB_MAIN_MENU");
			// Tab order is checked by name: each of the first four pages is mapped back to the
			// Form1 field that holds it.
			Assert.Equal(new[] { "TAB_LORA_CERTI", "TAB_PERF", "TAB_UTIL", "TAB_LINK_LOG" },
				w.Get(() => Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => NameOf(w, main.TabPages[i]))));
			Assert.Equal(9, w.Get(() => w.Field<TabControl>("TAB_CERTI_SUB").TabPages.Count));
			Assert.Equal(9, w.Get(() => w.Field<ComboBox>("CB_LORA_REGION").Items.Count));

			Assert.Equal(4, w.Get(() => w.Field<TabControl>("TAB_UTIL_SUB").TabPages.Count));
			Assert.Equal(3, w.Get(() => w.Field<TabControl>("TAB_PERF_SUB").TabPages.Count));

			// The certification page shown at start: its tree holds the EU items and the
			// expand button opens and closes it.
			var tree = w.Field<TreeView>("TREE_CERTI_EU_TC");
			var expand = w.Field<Button>("BT_CERTI_EU_ALL_EXT");
			Assert.Equal(17, w.Get(() => tree.Nodes[0].Nodes.Count));
			// Indexes are zero-based, so this is the fifteenth child of the fifteenth EU item.
			Assert.Equal("CERTI_EU_15_15", w.Get(() => tree.Nodes[0].Nodes[14].Nodes[14].Name));
			w.Act(() => expand.PerformClick());
			Assert.Equal("\u25b2", w.Get(() => expand.Text));
			Assert.True(w.Get(() => tree.Nodes[0].Nodes[14].IsExpanded));
			// A second click must undo the first: the button text switches back and node 14
			// collapses again.
			w.Act(() => expand.PerformClick());
			Assert.Equal("\u25bc", w.Get(() => expand.Text));
			Assert.False(w.Get(() => tree.Nodes[0].Nodes[14].IsExpanded));
		}
	}

	/// <summary>
	/// Scans Form1's non-public instance fields for the one holding this exact control instance.
	/// Returns that field's name, or null if no field holds it.
	/// </summary>
	static string NameOf(MainWindow w, Control c)
	{
		foreach (var f in typeof(LoRa.Form1).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
			if (ReferenceEquals(f.GetValue(w.Form), c))
				return f.Name;
		return null;
	}
}
