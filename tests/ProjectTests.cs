using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Projects, DUTs and their parameters, through the main window's own handlers.
/// </summary>
public class ProjectTests
{
	[Fact]
	public void Two_DUTs_keep_their_region_and_parameters_across_a_restart_and_a_delete_and_the_INI_files_hold_them()
	{
		// A fresh folder per test keeps its project, DUT and rwc5020.ini files apart from other
		// runs, and the finally block removes it.
		string dir = NewDir();
		try
		{
			using (var w = new MainWindow(dir))
			using (var boxes = new MessageBoxes())
			{
				NewProject(w, Path.Combine(dir, "p1.prj"));
				NewDut(w, "d1");
				SetParams(w, 6, 14, "00000000000000D1", 2);      // AS_923, RX2 DR2
				NewDut(w, "d2");                                // saves d1 first
				// Each DUT has two files: p1/<dut>.ini holds its DUT_INFO such as the region,
				// while p1/<dut>/<dut>.ini holds its PROT_PARAMS.
				Assert.Equal("6", new myini.INI(Path.Combine(dir, "p1", "d1.ini")).readINI("DUT_INFO", "REGION", ""));
				SetParams(w, 2, 20, "00000000000000D2", 10);     // US_915, RX2 DR10

				// Closing asks, then saves the project (with its current DUT) and rwc5020.ini.
				w.Act(() => w.Form.Close());
				// The boxes answer Yes by default, so the close goes ahead and saves.
				Assert.Contains("Do you want to close App?", boxes.Texts);
			}
			// A second window on the same folder stands for a restart; the recent-projects menu
			// must list p1.prj first.
			using (var w = new MainWindow(dir))
			{
				var recent = w.Field<ToolStripMenuItem>("projectListToolStripMenuItem1");
				Assert.Equal(Path.Combine(dir, "p1.prj"), w.Get(() => recent.DropDownItems[0].Text));
				// Opening the project brings back d2, the DUT that was current when the window
				// closed.
				w.Act(() => recent.DropDownItems[0].PerformClick());
				Assert.Equal(new[] { "d1", "d2" }, w.Get(() => w.Field<ComboBox>("CB_DUT_LIST").Items.Cast<string>().OrderBy(s => s).ToArray()));
				Assert.Equal("d2", w.Get(() => w.Field<ComboBox>("CB_DUT_LIST").Text));
				AssertParams(w, "US_915", 20, "00000000000000D2", "DR10_SF10BW500");

				SelectDut(w, "d1");
				AssertParams(w, "AS_923", 14, "00000000000000D1", "DR2_SF10BW125");
				// The TX power of d1 is read from its parameter file inside the DUT folder, not
				// from p1/d1.ini.
				Assert.Equal("14", new myini.INI(Path.Combine(dir, "p1", "d1", "d1.ini")).readINI("PROT_PARAMS", "RF_TX_POW", ""));

				// Deleting the DUT shown opens the other one, its name and its parameters.
				using (var boxes = new MessageBoxes())
				{
					// The Yes answer confirms the delete of d1, after which the window must show
					// d2 and its parameters.
					w.Act(() => w.Field<ToolStripMenuItem>("delCurrentDUTToolStripMenuItem1").PerformClick());
					Assert.Contains("Would you delete the DUT file? d1", boxes.Texts);
					Assert.Equal("d2", w.Get(() => w.Field<TextBox>("TB_DUT_NAME").Text));
					AssertParams(w, "US_915", 20, "00000000000000D2", "DR10_SF10BW500");
					w.Act(() => w.Form.Close());
				}
			}

			// With both windows closed, the files themselves are checked: the project and
			// rwc5020.ini both name d2, d1's file is gone, and d2's folder holds its parameters
			// and mfgParam.ini.
			var prj = new myini.INI(Path.Combine(dir, "p1.prj"));
			Assert.Equal("d2", prj.readINI("PRJ_INFO", "DUT_NAME", ""));
			Assert.Equal("d2", new myini.INI(Path.Combine(dir, "rwc5020.ini")).readINI("PRJ_INFO", "LAST_DUT_NAME", ""));
			Assert.False(File.Exists(Path.Combine(dir, "p1", "d1.ini")));
			var d2 = new myini.INI(Path.Combine(dir, "p1", "d2.ini"));
			Assert.Equal("2", d2.readINI("DUT_INFO", "REGION", ""));
			var p2 = new myini.INI(Path.Combine(dir, "p1", "d2", "d2.ini"));
			Assert.Equal("00000000000000D2", p2.readINI("PROT_PARAMS", "KEY_VALUE_DEV_EUI", ""));
			Assert.Equal("10", p2.readINI("PROT_PARAMS", "PROT_RX2_DR", ""));
			Assert.True(File.Exists(Path.Combine(dir, "p1", "d2", "mfgParam.ini")));
		}
		finally
		{
			// A failed delete of the temp folder is ignored so it cannot fail the test.
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}
	}

	[Fact]
	public void Selecting_a_region_lists_its_channels_and_data_rates()
	{
		using (var w = new MainWindow())
		{
			var ul = w.Field<RichTextBox>("RTB_UL_CH_LISTUP");
			var rx2 = w.Field<ComboBox>("CB_PROT_RX2_DR");

			SelectRegion(w, 0);     // EU_868
			string[] lines = w.Get(() => ul.Lines);
			// EU_868 shows seven uplink lines and eight RX2 data rates, with DR0 chosen.
			Assert.Equal(7, lines.Length);
			Assert.Equal("CH 0 868.1000 DR0-DR5", lines[0]);
			Assert.Equal("CH 2 868.5000 DR0-DR5", lines[2]);
			Assert.Equal(8, w.Get(() => rx2.Items.Count));
			Assert.Equal("DR0_SF12BW125", w.Get(() => rx2.Text));
			Assert.Contains("RX2 869.5250 DR0_SF12BW125", w.Get(() => w.Field<RichTextBox>("RTB_DL_CH_LISTUP").Text));

			SelectRegion(w, 2);     // US_915: 64 + 8 channels, RX2 DR8 of DR0..DR13
			lines = w.Get(() => ul.Lines);
			// 72 lines are the 64 channels plus the 8 listed after them, so index 64 is the first
			// of the 8, at 903.0 MHz with DR4 alone.
			Assert.Equal(72, lines.Length);
			Assert.Equal("CH 63 914.9000 DR0-DR3", lines[63]);
			Assert.Equal("CH 64 903.0000 DR4", lines[64]);
			Assert.Equal(14, w.Get(() => rx2.Items.Count));
			Assert.Equal("DR8_SF12BW500", w.Get(() => rx2.Text));
			Assert.Equal(8, w.Get(() => w.Field<ComboBox>("CB_US_CHGRP_A").Items.Count));
			Assert.Equal("DR4_SF8BW500", w.Get(() => w.Field<ComboBox>("MAC_1_LINKADR_CB_DR").Items.Cast<string>().Last()));

			// AS_923 keeps its verification frequency when one is typed for US_915 and the view switched.
			var veri = w.Field<NumericUpDown>("NUM_CH_VERI_FREQ");
			SelectRegion(w, 6);
			w.Act(() => veri.Value = 923.6m);
			SelectRegion(w, 2);
			// The second value is typed while US_915 is shown, so only AS_923's stored value
			// should come back below.
			w.Act(() => { veri.Value = 905.3m; Call(w, "BT_PARM_STYLE_Click", null, EventArgs.Empty); });
			SelectRegion(w, 6);
			Assert.Equal(923.6m, w.Get(() => veri.Value));
		}
	}

	[Fact]
	public void A_DUT_needs_an_open_project_and_a_new_name()
	{
		string dir = NewDir();
		try
		{
			using (var w = new MainWindow(dir))
			using (var boxes = new MessageBoxes())
			{
				var panel = w.Field<Panel>("PN_CREATING_DUT");
				w.Act(() => w.Field<Button>("BT_NEW_DUT").PerformClick());
				Assert.Contains("Please, make or open a project first!", boxes.Texts);
				Assert.False(w.Get(() => panel.Visible));

				NewProject(w, Path.Combine(dir, "p1.prj"));
				NewDut(w, "d1");
				string d1 = File.ReadAllText(Path.Combine(dir, "p1", "d1.ini"));
				SelectRegion(w, 5);     // an overwrite would store KR_920

				// Answering No declines the overwrite, so d1.ini must stay byte for byte as it was
				// before the region change.
				boxes.Answer = DialogResult.No;
				NewDut(w, "d1");
				Assert.Contains("d1 is already exited.\n\tOverwrite?", boxes.Texts);
				Assert.Equal(d1, File.ReadAllText(Path.Combine(dir, "p1", "d1.ini")));

				// An empty name is refused, leaving d1.ini the only INI file in the project
				// folder.
				NewDut(w, "");
				Assert.Contains("NO DUT NAME!!", boxes.Texts);
				Assert.Single(Directory.GetFiles(Path.Combine(dir, "p1"), "*.ini"));
			}
		}
		finally
		{
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}
	}

	[Fact]
	public void The_demo_project_opens_from_the_DEMO_folder_and_is_never_written()
	{
		string dir = NewDir();
		using (var w = new MainWindow(dir))
		using (var boxes = new MessageBoxes())
		{
			string demo = Path.Combine(dir, "DEMO");
			Directory.CreateDirectory(Path.Combine(demo, "lora_demo_v0"));
			// The demo project file is built under DEMO with a relative project path, and its text
			// is kept for comparison after the close.
			File.WriteAllLines(Path.Combine(demo, "lora_demo_v0.prj"), new[] { "[PRJ_INFO]", "PRJ_NAME=lora_demo_v0", "PRJ_PATH=.\\DEMO\\lora_demo_v0", "DUT_NAME=NONE" });
			string before = File.ReadAllText(Path.Combine(demo, "lora_demo_v0.prj"));

			w.Act(() => Call(w, "openDemoProjectToolStripMenuItem_Click", null, EventArgs.Empty));
			Assert.Equal("lora_demo_v0", w.Get(() => w.Field<TextBox>("TB_PRJ_NAME").Text));

			w.Act(() => w.Field<Button>("BT_NEW_DUT").PerformClick());
			Assert.Contains("Cannot create a dut with demo project\nCreate a new project", boxes.Texts);
			w.Act(() => w.Form.Close());
			// Closing saves projects, so an identical file shows the demo project was not written.
			Assert.Equal(before, File.ReadAllText(Path.Combine(demo, "lora_demo_v0.prj")));
		}
		Directory.Delete(dir, true);
	}

	[Fact]
	public void Syncing_sends_the_parameters_on_screen_to_the_tester()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			SetParams(w, 2, 20, "00000000000000D2", 10);     // US_915, RX2 DR10
			w.Act(() => w.Field<ComboBox>("CB_US_CHGRP_A").SelectedIndex = 2);
			w.Act(() => Call(w, "sync_param_btw_pc_2_rwc5020"));

			// The timeout is cast to ushort because reflection's Invoke does not narrow an int
			// argument to a ushort parameter.
			Func<string, string> read = key => w.Get(() => (string)Call(w, "query_remote_cmd", "READ:" + key + "?", (ushort)2000));
			Assert.Equal("EDT", read("TESTER_MODE"));
			Assert.Equal("US_915", read("PROTOCOL:REGION"));
			// Channel group index 2 reads back from the tester as 3.
			Assert.Equal("3", read("RF:CH_GROUP"));
			Assert.Equal("DR10_SF10BW500", read("PROTOCOL:RX2_DR"));
			Assert.Equal("20", read("RF:TX_POW"));

			// In the configuration (ADVANCED) a user reaches the US channel group, for EU_868 the TX
			// power channel mask, the target channels and the check method, and, scrolled, the FCnt
			// update and a LoRaWAN 1.1 DUT's DevAddr and AppSKey.
			w.Act(() => { Call(w, "testConfigToolStripMenuItem_Click", null, EventArgs.Empty); w.Field<Button>("BT_PARM_STYLE").PerformClick(); });
			w.AssertReachable("CB_US_CHGRP_A");
			SelectRegion(w, 0);
			w.AssertReachable("NUM_PERF_TXPOW_CH_MASK", "CK_UL_CH_MASK_P_0", "CK_UL_CH_MASK_P_7", "CB_ERR_CHK_METHOD");
			// The window's resize pass (do_resize) puts the parameter scroll back at the top, so the
			// scroll waits until a pending pass has been handed to the window's thread.
			w.Act(() => w.Field<ComboBox>("CB_LORAWAN_VER").SelectedItem = "1.1");
			MainWindow.WaitFor(() => Module1.gWaitingResize == 0, 5000);
			// Setting a scroll bar's Value does not raise its Scroll event, so the handler is
			// called directly to move the parameter panel.
			w.Act(() => { w.Field<VScrollBar>("VSCR_ADV_PARM").Value = 25; Call(w, "VSCR_ADV_PARM_Scroll", null, null); });
			w.AssertReachable("TB_KEY_VALUE_DEV_ADDR", "TB_KEY_VALUE_APPS", "NUM_PROT_UPDATE_CNT", "BT_SEND_UPDATE_CNT");
		}
	}

	internal static string NewDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "lora-prj-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	internal static void NewProject(MainWindow w, string file)
	{
		var dlg = w.Field<SaveFileDialog>("savePrj");
		// The save dialog is handed over with its file name already set instead of being shown.
		w.Act(() => { dlg.FileName = file; Call(w, "create_new_project", dlg); });
	}

	internal static void NewDut(MainWindow w, string name)
	{
		w.Act(() =>
		{
			// The steps follow a user's order: open the creation panel, type the name, press
			// create.
			w.Field<Button>("BT_NEW_DUT").PerformClick();
			w.Field<TextBox>("TB_NEW_DUT_NAME").Text = name;
			w.Field<Button>("BT_CREAT_DUT").PerformClick();
		});
	}

	static void SelectDut(MainWindow w, string name) =>
		w.Act(() => w.Field<ComboBox>("CB_DUT_LIST").SelectedItem = name);

	static void SelectRegion(MainWindow w, int region) =>
		w.Act(() => w.Field<ComboBox>("CB_LORA_REGION").SelectedIndex = region);

	/// <summary>Region, TX power, DevEUI and RX2 data rate, saved as the parameter window saves them.</summary>
	static void SetParams(MainWindow w, int region, int txpow, string dev_eui, int rx2_dr)
	{
		SelectRegion(w, region);
		w.Act(() =>
		{
			w.Field<NumericUpDown>("NUM_RF_TX_POW").Value = txpow;
			w.Field<TextBox>("TB_KEY_VALUE_DEV_EUI").Text = dev_eui;
			w.Field<ComboBox>("CB_PROT_RX2_DR").SelectedIndex = rx2_dr;
			// Calling the sync button's handler is what stores these values in the current DUT's
			// files.
			Call(w, "BT_SYNC_TO_RWC5020A_Click", null, EventArgs.Empty);
		});
	}

	static void AssertParams(MainWindow w, string region, int txpow, string dev_eui, string rx2_dr)
	{
		Assert.Equal(region, w.Get(() => w.Field<ComboBox>("CB_LORA_REGION").Text));
		Assert.Equal(txpow, w.Get(() => w.Field<NumericUpDown>("NUM_RF_TX_POW").Value));
		Assert.Equal(dev_eui, w.Get(() => w.Field<TextBox>("TB_KEY_VALUE_DEV_EUI").Text));
		Assert.Equal(rx2_dr, w.Get(() => w.Field<ComboBox>("CB_PROT_RX2_DR").Text));
	}

	internal static object Call(MainWindow w, string method, params object[] args)
	{
		// Looks up a private instance method of the form by name; a TargetInvocationException is
		// unwrapped so the test sees the handler's own exception.
		try { return typeof(LoRa.Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, args); }
		catch (TargetInvocationException e) { throw e.InnerException; }
	}

	/// <summary>
	/// Answers each message box the window shows (a modal form) from another thread, with Answer,
	/// and keeps its text, so the code's own dialog paths run without a click.
	/// </summary>
	internal sealed class MessageBoxes : IDisposable
	{
		public readonly List<string> Texts = new List<string>();
		public volatile DialogResult Answer = DialogResult.Yes;
		/// <summary>
		/// Remembers forms already answered, so a box still closing is neither recorded nor
		/// answered twice.
		/// </summary>
		readonly HashSet<Form> seen = new HashSet<Form>();
		readonly Thread thread;
		volatile bool stop;

		public MessageBoxes()
		{
			// A background thread does not keep the test process alive if Dispose is never
			// reached.
			thread = new Thread(Watch) { IsBackground = true };
			thread.Start();
		}

		void Watch()
		{
			while (!stop)
			{
				Thread.Sleep(50);
				try
				{
					// Enumerates a snapshot of the open forms; an InvalidOperationException from a
					// collection changed mid-copy or a form without a handle is caught and the
					// next pass retries.
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					{
						if (f.GetType().Name != "MessageBoxForm" || !seen.Add(f))
							continue;
						// Texts is locked because the test thread reads it while this thread adds
						// to it.
						lock (Texts)
							Texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
						// Answer is read once, so a box gets the answer set when it was found.
						DialogResult answer = Answer;
						// Setting DialogResult on a modal form closes it; it is set on the form's
						// own thread through Invoke.
						f.Invoke(new Action(() => f.DialogResult = answer));
					}
				}
				catch (InvalidOperationException) { }
			}
		}

		public void Dispose()
		{
			// Join waits for the current pass to finish, so no box is answered after Dispose
			// returns.
			stop = true;
			thread.Join();
		}
	}
}
