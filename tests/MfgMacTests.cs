using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The non-signalling MFG test (Utility -> MFG) and the MAC command script (Link log page) run
/// against the tester stand-in, through the window's own buttons.
/// </summary>
public class MfgMacTests
{
	/// <summary>A handler of the window, as its control's event calls it.</summary>
	static void Click(MainWindow w, string handler) =>
		w.Act(() => ProjectTests.Call(w, handler, null, EventArgs.Empty));

	/// <summary>
	/// The MFG page with the tester's frequency and power and the pass criteria set in its
	/// configuration and synced; the controls named in reachable are checked within a user's reach
	/// once the configuration is open.
	/// </summary>
	static void SetUpMfg(MainWindow w, decimal pow, decimal pow_ucri, decimal interval, decimal timeout, params string[] reachable)
	{
		w.Act(() =>
		{
			w.Field<Button>("BT_SEL_UTIL_TAB").PerformClick();
			w.Field<Button>("BT_UTIL_MFG").PerformClick();
			w.Field<Button>("BT_UTIL_MFG_CFG").PerformClick();
		});
		w.AssertReachable(reachable);
		w.Act(() =>
		{
			w.Field<NumericUpDown>("NUM_MFG_FREQ").Value = 868.1m;
			w.Field<NumericUpDown>("NUM_MFG_TX_POW").Value = pow;
			w.Field<NumericUpDown>("NUM_MFG_PACKETS_NUM").Value = 3;
			w.Field<NumericUpDown>("NUM_MFG_TX_INTV").Value = interval;
			w.Field<NumericUpDown>("NUM_MFG_TIME_OUT").Value = timeout;
			w.Field<NumericUpDown>("NUM_MFG_PER_CRI").Value = 1;
			w.Field<NumericUpDown>("NUM_MFG_POW_DCRI").Value = -10;
			w.Field<NumericUpDown>("NUM_MFG_POW_UCRI").Value = pow_ucri;
			w.Field<Button>("BT_SYNC_TO_RWC5020A").PerformClick();
		});
	}

	/// <summary>RUN, until the grid holds `rows` rows, then STOP; the rows' cells.</summary>
	static string[][] RunMfg(MainWindow w, int rows)
	{
		var run = w.Field<Button>("BT_RUN_MFG");
		var grid = w.Field<DataGridView>("DGRID_MFG");
		w.Act(() => run.PerformClick());
		Assert.Contains("STOP", w.Get(() => run.Text));
		MainWindow.WaitFor(() => w.Get(() => grid.Rows.Count) >= rows, 30000);
		w.Act(() => run.PerformClick());
		Assert.Contains("RUN", w.Get(() => run.Text));
		Assert.False(w.Get(() => w.Field<System.Windows.Forms.Timer>("timer_mfg_logging").Enabled));
		Assert.Equal("0", TesterLinkTests.Query(w, "READ:NST:MFG:STATUS?"));
		return w.Get(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray());
	}

	[Fact]
	public void An_MFG_run_tests_DUT_after_DUT_into_the_result_grid_until_stopped_and_the_grid_saves()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			using (new ProjectTests.MessageBoxes())
			{
				ProjectTests.NewProject(w, Path.Combine(w.Dir, "p1.prj"));
				ProjectTests.NewDut(w, "d1");
			}
			SetUpMfg(w, 5, 14, 0.1m, 0, "NUM_MFG_FREQ", "NUM_MFG_TX_POW", "NUM_MFG_PACKETS_NUM", "NUM_MFG_TX_INTV", "NUM_MFG_TIME_OUT", "NUM_MFG_PER_CRI", "NUM_MFG_POW_DCRI", "NUM_MFG_POW_UCRI");
			// UTIL MFG set its page up for the non-signalling test, so SYNC kept the values in the DUT's MFG file.
			Assert.Equal("NON-SIGNAL TEST", w.Get(() => w.Field<ComboBox>("CB_RWC5020_MODE").Text));
			var mfg = new myini.INI(Path.Combine(w.Dir, "p1", "d1", "mfgParam.ini"));
			Assert.Equal(new[] { 868.1, 5 }, new[] { mfg.readINI("MFG_PARAMS", "FREQ", 0.0), mfg.readINI("MFG_PARAMS", "TX_POW", 0.0) });
			string[][] rows = RunMfg(w, 2);

			for (int i = 1; i < rows.Length; i++)
				Assert.Equal(int.Parse(rows[i - 1][0]) + 1, int.Parse(rows[i][0]));
			foreach (string[] r in rows)
				Assert.Equal(new[] { "868.1", "5", "3/3", "PASS" }, r.Skip(2));
			// The parameters reached the tester in its MFG mode.
			Assert.Equal("NST_MFG", TesterLinkTests.Query(w, "READ:TESTER_MODE?"));
			Assert.Equal("3", TesterLinkTests.Query(w, "READ:NST:MFG:PACKET_NUM?"));

			string file = Path.Combine(w.Dir, "mfg.rtf");
			using (new Dialogs(file))
				w.Act(() => w.Field<Button>("BT_SAVE_MFG_DATA").PerformClick());
			string rtb = w.Get(() => w.Field<RichTextBox>("RTB_MFG").Text);
			Assert.StartsWith("\t" + rows[0][0] + "\t", rtb);
			Assert.Equal(rows.Length, rtb.Split('\n').Count(l => l.EndsWith("\tPASS")));
			Assert.Contains("PASS", File.ReadAllText(file));

			// Clearing, once confirmed, empties the grid and numbers the next DUT 1 again.
			using (new Dialogs(null))
				w.Act(() => w.Field<Button>("BT_CLEAR_MFG_RESULT").PerformClick());
			Assert.Equal("1", RunMfg(w, 1)[0][0]);

			// The configuration opens again with the synced values, also with a stored index past its list.
			var stored = new myini.INI(Path.Combine(w.Dir, "p1", "d1", "mfgParam.ini"));
			stored.writeINI("MFG_PARAMS", "DUT_TYPE", 9);
			stored.saveINI();
			w.Act(() => { w.Field<NumericUpDown>("NUM_MFG_FREQ").Value = 900; w.Field<Button>("BT_UTIL_MFG_CFG").PerformClick(); });
			Assert.Equal(868.1m, w.Get(() => w.Field<NumericUpDown>("NUM_MFG_FREQ").Value));
		}
	}

	[Fact]
	public void A_DUT_whose_power_or_lost_packets_are_outside_the_criteria_fails()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			// 5 dBm above an upper limit of 3 dBm.
			SetUpMfg(w, 5, 3, 0.1m, 0);
			Assert.Equal(new[] { "5", "3/3", "FAIL" }, RunMfg(w, 1)[0].Skip(3));
			// Power within the limits, but a 1 s timeout takes 2 packets 0.5 s apart: PER 33 % > 1 %.
			SetUpMfg(w, 5, 14, 0.5m, 1);
			string[][] rows = RunMfg(w, 2);
			Assert.Equal(new[] { "5", "2/3", "FAIL" }, rows[rows.Length - 1].Skip(3));
		}
	}

	/// <summary>The Link log page with a project, a DUT and a script of LINK_ADR_REQ, DEVICE_STATUS and DUTY_CYCLE items.</summary>
	static TreeView MakeScript(MainWindow w)
	{
		PrjData.PrjName = "P";
		PrjData.DutName = "D";
		var tree = w.Field<TreeView>("TREE_MAC_CMD_SCRIPT");
		w.Act(() => w.Field<Button>("BT_SEL_LINK_LOG_TAB").PerformClick());
		w.AssertReachable("NUM_MAC_AND_TO");
		w.Act(() =>
		{
			w.Field<CheckBox>("CK_MAC_CMD_1_SET").Checked = true;
			w.Field<NumericUpDown>("MAC_1_DUTY_CYCLE").Value = 7;
			w.Field<TextBox>("TB_USER_PAYLOAD").Text = "0102";
			// Logging counts as running, so the run does not start it.
			w.Field<Button>("BT_START_LOGGING").Text = "STOP";
		});
		foreach (string cmd in new[] { "LINK_ADR_REQ", "DEVICE_STATUS", "DUTY_CYCLE" })
		{
			w.Act(() => { tree.SelectedNode = null; w.Field<ComboBox>("CB_UTIL_EDT_MAC_CMD_1").SelectedItem = cmd; });
			Click(w, "BT_ADD_MAC_CMD_Click");
		}
		return tree;
	}

	[Fact]
	public void A_MAC_script_of_three_commands_runs_to_the_end_and_the_page_comes_back()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			var tree = MakeScript(w);
			Assert.Equal(new[] { "D_MAC_Script_Proc_1", "D_MAC_Script_Proc_2", "D_MAC_Script_Proc_3" },
				w.Get(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
			Assert.Equal(new[] { "CONFIRMED|FOPTS|5", "DUTY_CYCLE", "MAC_PAYLOAD", "SLEEP 1" },
				w.Get(() => tree.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

			var run = w.Field<Button>("BT_RUN_MAC_SCRIPT");
			Click(w, "BT_RUN_MAC_SCRIPT_Click");
			Assert.Equal("STOP", w.Get(() => run.Text));
			Assert.False(w.Get(() => w.Field<Button>("BT_MAC_SEND").Enabled));
			MainWindow.WaitFor(() => w.Get(() => run.Text) == "RUN", 60000);

			// The first item's parameters and the last item's command and parameter reached the tester.
			Assert.Equal(w.Get(() => w.Field<NumericUpDown>("MAC_1_LINKADR_NUM_TXPOW").Text), TesterLinkTests.Query(w, "READ:LINK:ADR_TX_POW?"));
			Assert.Equal("1 DUTY_CYCLE", TesterLinkTests.Query(w, "READ:LINK:INST_MAC_CMD?"));
			Assert.Equal("7", TesterLinkTests.Query(w, "READ:LINK:DUTY_CYCLE?"));
			Assert.Equal("IDLE", TesterLinkTests.Query(w, "READ:LINK:MAC_SEND_STATUS?"));
			Assert.True(w.Get(() => w.Field<Button>("BT_MAC_SEND").Enabled));
			Assert.DoesNotContain(w.Get(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()), t => t.Contains("Testing"));

			// Logging, running through the script as MakeScript has it, stops and starts again (into a file of the user's).
			var log = w.Field<Button>("BT_START_LOGGING");
			w.Act(() => { w.Field<TextBox>("TB_LOGGING_FNAME").Text = Path.Combine(w.Dir, "log.txt"); log.PerformClick(); });
			MainWindow.WaitFor(() => w.Get(() => log.Text) == "START", 5000);
			w.Act(() => log.PerformClick());
			Assert.Equal("STOP", w.Get(() => log.Text));
			w.Act(() => log.PerformClick());
			MainWindow.WaitFor(() => w.Get(() => log.Text) == "START", 5000);
		}
	}

	[Fact]
	public void MAC_SEND_sends_the_commands_on_screen_and_shows_the_send_status_until_IDLE()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			MakeScript(w);
			var send = w.Field<Button>("BT_MAC_SEND");
			w.Act(() => w.Field<CheckBox>("CK_MAC_CMD_2_SET").Checked = true);
			Click(w, "BT_MAC_SEND_Click");
			Assert.Equal("SENDING", w.Get(() => send.Text));
			Assert.False(w.Get(() => w.Field<Button>("BT_RUN_MAC_SCRIPT").Enabled));
			Assert.Equal("2", TesterLinkTests.Query(w, "READ:LINK:NUM_OF_CMD?"));
			Assert.Equal("2 LINK_ADR", TesterLinkTests.Query(w, "READ:LINK:INST_MAC_CMD?"));
			Assert.Equal("7", TesterLinkTests.Query(w, "READ:LINK:DUTY_CYCLE?"));
			Assert.Equal("0102", TesterLinkTests.Query(w, "READ:LINK:PAYLOAD?"));
			MainWindow.WaitFor(() => w.Get(() => send.Text) == "SEND", 10000);
			Assert.True(w.Get(() => w.Field<Button>("BT_RUN_MAC_SCRIPT").Enabled));
		}
	}

	[Fact]
	public void STOP_ends_a_MAC_script_before_its_last_item()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			MakeScript(w);
			var run = w.Field<Button>("BT_RUN_MAC_SCRIPT");
			Click(w, "BT_RUN_MAC_SCRIPT_Click");
			Click(w, "BT_RUN_MAC_SCRIPT_Click");
			Assert.Equal("Waiting...", w.Get(() => run.Text));
			MainWindow.WaitFor(() => w.Get(() => run.Text) == "RUN", 30000);
			Assert.NotEqual("1 DUTY_CYCLE", TesterLinkTests.Query(w, "READ:LINK:INST_MAC_CMD?"));
		}
	}

	[Fact]
	public void A_saved_script_file_opens_as_the_same_tree()
	{
		using (var w = new MainWindow())
		{
			var tree = MakeScript(w);
			string Dump() => w.Get(() => string.Join("\n", tree.Nodes.Cast<TreeNode>().Select(n =>
				n.Text + "{" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text + "(" + string.Join(",", c.Nodes.Cast<TreeNode>().Select(p => p.Text)) + ")")) + "}")));
			// A user-defined PAYLOAD item, with its port and answer timeout set where it is made.
			w.Act(() => { w.Field<CheckBox>("CK_USER_DEFINED_MAC").Checked = true; w.Field<RadioButton>("RB_CMD_FIEDL_PL").Checked = true; w.Field<ComboBox>("MAC_1_USER_CB_PL_TYPE").SelectedItem = "USER"; });
			w.AssertReachable("NUM_MAC_AND_TO", "MAC_1_USER_NUM_FPORT", "MAC_1_USER_TB_PAYLOAD");
			w.Act(() => { w.Field<NumericUpDown>("NUM_MAC_AND_TO").Value = 9; w.Field<NumericUpDown>("MAC_1_USER_NUM_FPORT").Value = 3; w.Field<TextBox>("MAC_1_USER_TB_PAYLOAD").Text = "0A0B"; tree.SelectedNode = null; });
			Click(w, "BT_ADD_MAC_CMD_Click");
			string before = Dump();
			Assert.Contains("ADR_TX_POW", before);
			// UP and DOWN with no item chosen move nothing.
			w.Act(() => tree.SelectedNode = null);
			Click(w, "BT_TREE_MAC_ITEM_UP_Click");
			Click(w, "BT_TREE_MAC_ITEM_DN_Click");
			Assert.Equal(before, Dump());
			Assert.Contains("{CONFIRMED|PAYLOAD|9(),USER_DEFINE_MAC_CMD(PAYLOAD)(PAYLOAD_SIZE 10,FPORT 3,PAYLOAD 0A0B),SLEEP 1()}", before);

			string file = Path.Combine(w.Dir, "s.scr");
			using (new Dialogs(file))
				Click(w, "BT_SAV_MAC_SCRIPT_Click");
			w.Act(() => tree.Nodes.Clear());
			using (new Dialogs(file))
				Click(w, "BT_OPEN_MAC_SCRIPT_Click");
			Assert.Equal(before, Dump());
		}
	}

	/// <summary>
	/// Answers the dialogs the window shows, from another thread: a file dialog (Mono's dialog
	/// form) with the given file, as a user goes to its folder, types its name and presses Open or
	/// Save, and a message box (the file dialog's own ones included) with Yes.
	/// </summary>
	internal sealed class Dialogs : IDisposable
	{
		readonly Thread thread;
		volatile bool stop;

		public Dialogs(string file)
		{
			thread = new Thread(() =>
			{
				while (!stop)
				{
					Thread.Sleep(300);
					try
					{
						foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						{
							var owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as FileDialog;
							T Part<T>(string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
							// Not waited for: the button may show a message box (the dialog's last
							// folder gone), which the next round answers.
							if (f.GetType().Name == "MessageBoxForm")
								f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.Yes));
							else if (owner != null && f.Visible && f.Enabled)
								f.BeginInvoke(new Action(() =>
								{
									object view = Part<object>("mwfFileView");
									view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(file) });
									Part<ComboBox>("fileNameComboBox").Text = Path.GetFileName(file);
									Part<Button>("openSaveButton").PerformClick();
								}));
						}
					}
					catch (InvalidOperationException) { }
				}
			}) { IsBackground = true };
			thread.Start();
		}

		public void Dispose()
		{
			stop = true;
			thread.Join();
		}
	}
}
