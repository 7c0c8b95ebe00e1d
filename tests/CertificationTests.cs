using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Certification items run on the tester stand-in through the pages' own buttons, in a project
/// with one DUT (p1/d1) made as ProjectTests makes them.
/// </summary>
public class CertificationTests
{
	/// <summary>
	/// Only CERTI_EU_01_01 and CERTI_EU_02_01 are checked, so CERTI_EU_02_02 is expected in the DUT
	/// file as NOT TESTED.
	/// </summary>
	[Fact]
	public void Two_EU_items_and_one_US_item_run_and_their_verdicts_and_times_show_in_the_window_and_the_DUT_file()
	{
		Test("", (w, dir) =>
		{
			Page(w, "BT_CERTI_EU_SEL");
			Check(w, "TREE_CERTI_EU_TC", "CERTI_EU_01_01", "CERTI_EU_02_01");
			RunPage(w, "BT_RUN_EU_CERTI_TEST");
			string shown = w.Get(() => w.Field<RichTextBox>("richTextBox1").Text);
			Assert.Contains("CERTI_EU_02_01", shown);
			Assert.Contains("[VERDICT]\n\t\tPASS", shown);
			Assert.Equal(Color.Blue, w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_02").ForeColor));
			Assert.NotEqual("00:00:00", w.Get(() => w.Field<Label>("LB_ELAPSED_TIME_TOTAL").Text));

			Page(w, "BT_CERTI_US_SEL");
			Check(w, "TREE_CERTI_US_TC", "CERTI_US_01_01");
			RunPage(w, "BT_RUN_US_CERTI_TEST");

			// The file is read only after the US run, so it must hold the EU and US sections side
			// by side.
			var dut = new myini.INI(Path.Combine(dir, "p1", "d1.ini"));
			Assert.Equal("PASS", dut.readINI("TESTED_ITEM_INFO_EU", "CERTI_EU_01_01", ""));
			Assert.Equal("PASS", dut.readINI("TESTED_ITEM_INFO_EU", "CERTI_EU_02_01", ""));
			Assert.Equal("NOT TESTED", dut.readINI("TESTED_ITEM_INFO_EU", "CERTI_EU_02_02", ""));
			Assert.Equal("PASS", dut.readINI("TESTED_ITEM_INFO_US", "CERTI_US_01_01", ""));
			// The -1 default makes readINI return an int, so a missing time key gives -1 and fails
			// the 1 to 10 range.
			Assert.InRange(dut.readINI("TESTED_TIME_INFO_EU", "CERTI_EU_01_01_TIME", -1), 1, 10);
			Assert.InRange(dut.readINI("TESTED_TIME_INFO_US", "CERTI_US_01_01_TIME", -1), 1, 10);

			// The EU root shows the summary table, a group the kept texts of its items.
			Page(w, "BT_CERTI_EU_SEL");
			// Click calls the tree's NodeMouseClick handler directly, so no real mouse event is
			// needed.
			Click(w, "TREE_CERTI_EU_TC", "CERTI_EU");
			string table = w.Get(() => w.Field<RichTextBox>("richTextBox1").Text);
			Assert.Contains("CERTI_EU_02_01", table);
			// Splitting on "PASS" gives one more piece than there are matches, so 4 matches give 5
			// pieces and the count is 4.
			Assert.Equal(4, table.Split(new[] { "PASS" }, StringSplitOptions.None).Length - 1);
			Click(w, "TREE_CERTI_EU_TC", "CERTI_EU_02");
			// Clicking a group fills the box on another path, so the text is read only once
			// gDisp_thread_flag is back to 0.
			MainWindow.WaitFor(() => Module1.gDisp_thread_flag == 0, 60000);
			shown = w.Get(() => w.Field<RichTextBox>("richTextBox1").Text);
			Assert.Contains("[VERDICT]\n\t\tPASS", shown);
			Assert.Contains("CERTI_EU_02_02\t: NOT TESTED", shown);
		});
	}

	[Fact]
	public void An_item_the_tester_fails_is_kept_as_FAIL_with_its_reason_and_read_back_after_a_restart()
	{
		Test("--certi-fail CERTI_EU_02_02", (w, dir) =>
		{
			Page(w, "BT_CERTI_EU_SEL");
			Check(w, "TREE_CERTI_EU_TC", "CERTI_EU_02_01", "CERTI_EU_02_02");
			RunPage(w, "BT_RUN_EU_CERTI_TEST");
			string shown = w.Get(() => w.Field<RichTextBox>("richTextBox1").Text);
			Assert.Contains("[VERDICT]\n\t\tFAIL\n", shown);
			Assert.Contains("[REASON]\n\t\t\tTHE DUT DID NOT ANSWER (--certi-fail)", shown);
			var dut = new myini.INI(Path.Combine(dir, "p1", "d1.ini"));
			Assert.Equal("PASS", dut.readINI("TESTED_ITEM_INFO_EU", "CERTI_EU_02_01", ""));
			Assert.Equal("FAIL", dut.readINI("TESTED_ITEM_INFO_EU", "CERTI_EU_02_02", ""));
			Assert.Equal(Color.Red, w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_02").ForeColor));
			// Closing the form inside the body means the after step runs once this window and the
			// tester are disposed.
			w.Act(() => w.Form.Close());
		}, dir =>
		{
			// The program again, and the project from the recent list, which opens its DUT.
			using (var w = new MainWindow(dir))
			{
				// The first entry of the recent-project list reopens p1, so the colours below come
				// only from what was kept in d1.ini.
				w.Act(() => w.Field<ToolStripMenuItem>("projectListToolStripMenuItem1").DropDownItems[0].PerformClick());
				Assert.Equal(Color.Blue, w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_02_01").ForeColor));
				Assert.Equal(Color.Red, w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_02_02").ForeColor));
				Assert.Equal(Color.Red, w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_02").ForeColor));
				// CERTI_EU_01 stays black because none of its items was run in this test.
				Assert.Equal(Color.Black, w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_01").ForeColor));
			}
		});
	}

	[Fact]
	public void Skip_ends_the_running_item_and_stop_ends_the_run_on_the_tester_and_neither_keeps_a_verdict()
	{
		// Each item takes the --certi-time value on the tester, so the 25000 ms bound below only
		// holds if skip and stop cut items short.
		Test("--certi-time 30", (w, dir) =>
		{
			var clock = Stopwatch.StartNew();
			Page(w, "BT_CERTI_EU_SEL");
			Check(w, "TREE_CERTI_EU_TC", "CERTI_EU_01_01", "CERTI_EU_02_01", "CERTI_EU_02_02");
			var bt = w.Field<Button>("BT_RUN_EU_CERTI_TEST");
			w.Act(() => bt.PerformClick());
			MainWindow.WaitFor(() => w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_01_01").Text).EndsWith(" -Testing"), 60000);
			w.Act(() => w.Field<Button>("BT_SKIP_CUR_ITEM_EU").PerformClick());
			MainWindow.WaitFor(() => w.Get(() => Node(w, "TREE_CERTI_EU_TC", "CERTI_EU_02_01").Text).EndsWith(" -Testing"), 60000);
			// The label counts checked items, so the second of three reads 2/3.
			Assert.Equal("Testing:2/3", w.Get(() => w.Field<Label>("LB_EU_CERTI_SEL_NUM").Text));
			// The same button now reads STOP, so pressing it again ends the run.
			w.Act(() => bt.PerformClick());
			MainWindow.WaitFor(() => w.Get(() => bt.Text) == "START TEST", 60000);

			Assert.InRange(clock.ElapsedMilliseconds, 0, 25000);
			Assert.Contains("[VERDICT]\n\t\tSTOPPED", w.Get(() => w.Field<RichTextBox>("richTextBox1").Text));
			// The tester's status is read directly through the window's query_remote_cmd, with
			// 2000 as its argument, to show that the stop reached the tester.
			Assert.Equal("IDLE", w.Get(() => (string)ProjectTests.Call(w, "query_remote_cmd", "READ:CERTI:STATUS?", (ushort)2000)));
			// A skipped item gets no key at all, so the default "" comes back.
			Assert.Equal("", new myini.INI(Path.Combine(dir, "p1", "d1.ini")).readINI("TESTED_ITEM_INFO_EU", "CERTI_EU_01_01", ""));
			Assert.False(File.Exists(Path.Combine(dir, "p1", "d1", "CERTI_EU_02_01.rtf")));
		});
	}

	[Fact]
	public void The_report_of_a_tested_page_is_written_as_doc_and_pdf_and_listed()
	{
		Test("", (w, dir) =>
		{
			Page(w, "BT_CERTI_EU_SEL");
			Check(w, "TREE_CERTI_EU_TC", "CERTI_EU_02_02");
			RunPage(w, "BT_RUN_EU_CERTI_TEST");
			w.Act(() => w.Field<Button>("BT_CREATE_REPORT").PerformClick());
			string name = Path.Combine(dir, "p1", "d1", "d1_CERTIFICATION_EU_TEST_RESULT");
			// Both the flag and the button's Enabled state are polled, with up to 60000 ms
			// allowed.
			MainWindow.WaitFor(() => Module1.gGenReport == 0 && w.Get(() => w.Field<Button>("BT_CREATE_REPORT").Enabled), 60000);

			string doc = File.ReadAllText(name + ".doc");
			Assert.Contains("LORA CERTIFICATION TEST SUMMARY", doc);
			Assert.Contains("Tested Device Name", doc);
			Assert.Contains("[ CERTI_EU_02_02 ]", doc);
			Assert.StartsWith("%PDF-", File.ReadAllText(name + ".pdf"));
			// Only the .doc and the .pdf may remain; the intermediate .rtf has to be gone.
			Assert.False(File.Exists(name + ".rtf"));

			w.Act(() => w.Field<Button>("BT_OPEN_REPORT").PerformClick());
			Assert.True(w.Get(() => w.Field<Panel>("PN_REPORT_LIST_BOX").Visible));
			// The list is sorted before comparing, so the order the ListBox shows is not tested.
			Assert.Equal(new[] { "d1_CERTIFICATION_EU_TEST_RESULT.doc", "d1_CERTIFICATION_EU_TEST_RESULT.pdf" },
				w.Get(() => w.Field<ListBox>("LST_REPORT").Items.Cast<string>().OrderBy(s => s).ToArray()));
		});
	}

	/// <summary>
	/// A window connected to a tester stand-in started with the options tester_args, with project
	/// p1 and DUT d1 in a new directory; after, if given, runs there once that window is closed.
	/// </summary>
	static void Test(string tester_args, Action<MainWindow, string> body, Action<string> after = null)
	{
		string dir = ProjectTests.NewDir();
		try
		{
			// The disposables are released in reverse order: message boxes, then the window, then
			// the tester.
			using (var tester = new TesterStandIn(tester_args))
			using (var w = new MainWindow(dir))
			using (var boxes = new ProjectTests.MessageBoxes())
			{
				TesterStandIn.Connect(w, tester.Port);
				ProjectTests.NewProject(w, Path.Combine(dir, "p1.prj"));
				ProjectTests.NewDut(w, "d1");
				body(w, dir);
			}
			// The after step runs only if body returned without throwing, and only after all three
			// are disposed.
			after?.Invoke(dir);
		}
		finally
		{
			// Only an IOException while deleting is swallowed; any other exception from the delete
			// propagates.
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}
	}

	static void Page(MainWindow w, string button) => w.Act(() => w.Field<Button>(button).PerformClick());

	/// <summary>
	/// Find matches node Name keys through all levels; indexing [0] throws when no node has that
	/// name.
	/// </summary>
	static TreeNode Node(MainWindow w, string tree, string name) => w.Field<TreeView>(tree).Nodes.Find(name, true)[0];

	static void Check(MainWindow w, string tree, params string[] items) =>
		w.Act(() => { foreach (string i in items) Node(w, tree, i).Checked = true; });

	/// <summary>
	/// The handler is looked up by the name tree + "_NodeMouseClick" and gets a single left click
	/// at 0,0.
	/// </summary>
	static void Click(MainWindow w, string tree, string name) =>
		w.Act(() => ProjectTests.Call(w, tree + "_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Node(w, tree, name), MouseButtons.Left, 1, 0, 0)));

	/// <summary>Presses the page's START and waits until the run has ended and the button reads START again.</summary>
	static void RunPage(MainWindow w, string button)
	{
		var bt = w.Field<Button>(button);
		w.Act(() => bt.PerformClick());
		// The button must read STOP TEST as soon as the click returns, which shows the run started
		// inside the click.
		Assert.Equal("STOP TEST", w.Get(() => bt.Text));
		MainWindow.WaitFor(() => w.Get(() => bt.Text) == "START TEST", 60000);
	}

}
