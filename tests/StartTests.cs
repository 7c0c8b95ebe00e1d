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
			Assert.Equal(new[] { "TAB_LORA_CERTI", "TAB_PERF", "TAB_UTIL", "TAB_LINK_LOG" },
				w.Get(() => Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => NameOf(w, main.TabPages[i]))));
			Assert.Equal(9, w.Get(() => w.Field<TabControl>("TAB_CERTI_SUB").TabPages.Count));
			Assert.Equal(9, w.Get(() => w.Field<ComboBox>("CB_LORA_REGION").Items.Count));

			// Utility -> tester remote control, through the side buttons as a person would.
			w.Act(() => w.Field<Button>("BT_SEL_UTIL_TAB").PerformClick());
			w.Act(() => w.Field<Button>("BT_UTIL_5020_CTRL").PerformClick());
			Assert.Same(w.Field<TabPage>("TAB_UTIL"), w.Get(() => main.SelectedTab));
			Assert.Same(w.Field<TabPage>("TAB_UTIL_REMOTE"), w.Get(() => w.Field<TabControl>("TAB_UTIL_SUB").SelectedTab));

			var show = w.Field<Button>("BT_SHOW_RWC_RMT_TEMPLATE");
			var template = w.Field<ComboBox>("CB_RWC5020A_USAGE_TEMPLATE");
			w.Act(() => show.PerformClick());
			Assert.Equal("-", w.Get(() => show.Text));
			Assert.True(w.Get(() => template.Visible));
			w.Act(() => show.PerformClick());
			Assert.Equal("+", w.Get(() => show.Text));
			Assert.False(w.Get(() => template.Visible));
		}
	}

	static string NameOf(MainWindow w, Control c)
	{
		foreach (var f in typeof(LoRa.Form1).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
			if (ReferenceEquals(f.GetValue(w.Form), c))
				return f.Name;
		return null;
	}
}
