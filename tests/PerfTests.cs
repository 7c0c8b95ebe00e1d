using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The performance page run against the tester stand-in, whose DUT has a sensitivity of -120 dBm,
/// sends 14 dBm less 2 dB a TX power index and listens before it talks (-80 dBm): a project and DUT
/// are made, the page's items and parameters set and its run button pressed.
/// </summary>
public class PerfTests
{
	[Fact]
	public void PER_run_of_an_RX1_and_an_RX2_data_rate_and_a_TX_power_gives_rising_PER_curves_verdicts_result_text_and_the_report()
	{
		OnPerfPage(w =>
		{
			// Each window keeps its own steps; the start level and criteria are the data rate's.
			SetRx(w, "LB_PERF_RX1_DR0_Click", 2, 8, "NUM_PERF_SENS_POW_START_DR0", "NUM_PERF_SENS_POW_CRITERIA_DR0", -115, "CK_PERF_RX1_DR0");
			SetRx(w, "LB_PERF_RX2_DR1_Click", 4, 4, "NUM_PERF_SENS_POW_START_DR1", "NUM_PERF_SENS_POW_CRITERIA_DR1", -125, "CK_PERF_RX2_DR1");
			Run(w);

			var pow = Result<float[][]>(w, "perf_step_pow");
			var per = Result<float[][]>(w, "perf_step_per");
			Assert.Equal(new float[] { -110, -112, -114, -116, -118, -120, -122, -124 }, pow[0]);
			Assert.Equal(new float[] { -110, -114, -118, -122 }, pow[9]);
			foreach (int i in new[] { 0, 9 })
				for (int k = 1; k < pow[i].Length; k++)
					Assert.True(per[i][k] > per[i][k - 1], "PER rises as the level falls");
			// Both reach the target PER at -118 dBm: below RX1 DR0's -115 dBm criteria, above RX2 DR1's -125.
			Assert.Equal(new[] { -118f, -118f }, new[] { Result<float[]>(w, "perf_level")[0], Result<float[]>(w, "perf_level")[9] });
			Assert.Equal(new[] { 1, -1 }, new[] { Result<int[]>(w, "perf_verdict")[0], Result<int[]>(w, "perf_verdict")[9] });
			Assert.Equal(Color.Blue, w.Get(() => w.Field<Label>("LB_PERF_RX1_DR0").ForeColor));
			Assert.Equal(Color.Red, w.Get(() => w.Field<Label>("LB_PERF_RX2_DR1").ForeColor));
			Assert.True(w.Get(() => w.Field<Panel>("PN_DRAW_PER").Visible));

			// The DUT file keeps each window's parameters.
			string dut = Path.Combine(w.Dir, "p1", "d1.ini");
			w.Act(() => ProjectTests.Call(w, "save_ini_dut", dut));
			Assert.Equal("4", new myini.INI(dut).readINI("PERF_PARAMS", "RX2_POW_STEP", ""));
			Assert.Equal("2", new myini.INI(dut).readINI("PERF_PARAMS", "RX1_POW_STEP", ""));
			Assert.Equal("-125", new myini.INI(dut).readINI("PERF_PARAMS", "CRITERIA_DR1", ""));

			w.Act(() => ProjectTests.Call(w, "LB_PERF_RX1_DR0_Click", null, EventArgs.Empty));
			string text = w.Get(() => w.Field<RichTextBox>("richTextBox1").Text);
			Assert.Contains("-118.0\t\t9.09", text);
			Assert.Contains("SENSITIVITY\t: -118.0 dBm", text);
			Assert.Contains("PASS", text);

			// Then a TX power run; the report holds both runs' results.
			w.Act(() =>
			{
				w.Field<CheckBox>("CK_PERF_RX1_DR0").Checked = w.Field<CheckBox>("CK_PERF_RX2_DR1").Checked = false;
				w.Field<CheckBox>("CK_PERF_TXP_IDX_0").Checked = true;
			});
			Run(w);
			// CREATE REPORT writes the report on its own thread, which uses the window's controls
			// through the window's thread (from its own it hung the window), and lists it.
			w.Act(() => w.Field<Button>("BT_CREATE_REPORT").PerformClick());
			MainWindow.WaitFor(() => Module1.gGenReport == 0 && w.Get(() => w.Field<ListBox>("LST_REPORT").Items.Count) == 2, 30000);
			Assert.Equal(new[] { "d1_ED_PERFORMANCE_TEST_RESULT.doc", "d1_ED_PERFORMANCE_TEST_RESULT.pdf" },
				w.Get(() => w.Field<ListBox>("LST_REPORT").Items.Cast<string>().OrderBy(f => f).ToArray()));
			string pdf = File.ReadAllText(Path.Combine(w.Dir, "p1", "d1", "d1_ED_PERFORMANCE_TEST_RESULT.pdf"));
			Assert.Contains("SENSITIVITY & POWER TEST RESULT", pdf);
			Assert.Contains("SENSITIVITY\t: -118.0 dBm".Replace("\t", "    "), pdf);
			Assert.Contains("TX POWER    : MIN 13.60 / AVG 14.00 / MAX 14.40 dBm", pdf);
		});
	}

	[Fact]
	public void TX_power_run_reads_each_index_and_checks_it_against_its_limits()
	{
		OnPerfPage(w =>
		{
			// The TX power items come up from their title beside the PER one.
			w.AssertReachable("LB_PERF_T_POW_TEST_TITLE");
			w.Act(() => ProjectTests.Call(w, "LB_PERF_T_POW_TEST_TITLE_Click", null, EventArgs.Empty));
			w.AssertReachable("CK_PERF_TXP_IDX_0", "CK_PERF_TXP_IDX_1");
			w.Act(() =>
			{
				Num(w, "NUM_PERF_SENS_POW_CRI_POW_MIN_0").Value = 12;
				Num(w, "NUM_PERF_SENS_POW_CRI_POW_MAX_0").Value = 16;
				Num(w, "NUM_PERF_SENS_POW_CRI_POW_MIN_1").Value = 13;
				Num(w, "NUM_PERF_SENS_POW_CRI_POW_MAX_1").Value = 15;
				w.Field<CheckBox>("CK_PERF_TXP_IDX_0").Checked = true;
				w.Field<CheckBox>("CK_PERF_TXP_IDX_1").Checked = true;
			});
			Run(w);

			Assert.Equal(14f, Result<float[]>(w, "perf_level")[16]);
			Assert.Equal(12f, Result<float[]>(w, "perf_level")[17]);
			Assert.Equal(new[] { 1, -1 }, new[] { Result<int[]>(w, "perf_verdict")[16], Result<int[]>(w, "perf_verdict")[17] });
			Assert.True(w.Get(() => w.Field<Panel>("PN_DRAW_TPOW").Visible));
			Assert.Contains("MIN 11.60 / AVG 12.00 / MAX 12.40 dBm  (LIMITS 13.0 .. 15.0 dBm)\tFAIL",
				w.Get(() => w.Field<RichTextBox>("richTextBox1").Text));

			// Another tester mode clears these results once the user agrees, and the window goes on.
			using (var boxes = new ProjectTests.MessageBoxes())
			{
				var mode = w.Form.BeginInvoke(new Action(() => w.Field<ComboBox>("CB_RWC5020_MODE").SelectedIndex = 1));
				Assert.True(mode.AsyncWaitHandle.WaitOne(20000), "the window answers after the results are cleared");
				Assert.Contains(boxes.Texts, t => t.StartsWith("You selected different Test mode"));
			}
			Assert.All(Result<int[]>(w, "perf_verdict"), v => Assert.Equal(0, v));
		});
	}

	[Fact]
	public void LBT_run_with_the_RWC2020A_not_answering_stops_and_says_so()
	{
		OnPerfPage(w =>
		{
			w.Act(() => w.Field<Button>("BT_PERF_LBT_TEST").PerformClick());
			Run(w, "BT_RUN_LBT", 40000);

			Assert.Equal("RWC2020A : NOT CONNECTED", w.Get(() => w.Field<Label>("LB_RWC2010A_STAT").Text));
			Assert.False(w.Get(() => w.Field<Panel>("PN_LBT").Enabled));
			Assert.Contains("RWC2020A : NOT CONNECTED", w.Get(() => w.Field<RichTextBox>("richTextBox1").Text));
			Assert.Empty(Directory.GetFiles(Path.Combine(w.Dir, "p1", "d1"), "*_EDT_LBT_*"));
		});
	}

	[Fact]
	public void LBT_run_in_channel_mode_with_the_RWC2020A_keeps_the_DUT_off_the_busy_channels_and_passes()
	{
		OnPerfPage(w =>
		{
			w.Act(() =>
			{
				w.Field<Button>("BT_PERF_LBT_TEST").PerformClick();
				w.Field<NumericUpDown>("NUM_LBT_TEST_1_DUR").Value = 1;
				w.Field<NumericUpDown>("NUM_LBT_TEST_1_POW").Value = -80;
				// CH00 +3 dB over the reference: busy; CH01 -3 dB: free; CH02 OFF; the others +5 dB.
				w.Field<ComboBox>("CB_LBT_TEST_1_CH00").SelectedItem = "+3";
				w.Field<ComboBox>("CB_LBT_TEST_1_CH01").SelectedItem = "-3";
				w.Field<ComboBox>("CB_LBT_TEST_1_CH02").SelectedItem = "OFF";
			});
			Run(w, "BT_RUN_LBT", 40000);

			// A minute of 120 uplink tries, 15 a channel: the DUT sent on CH01 and CH02 alone.
			string text = w.Get(() => w.Field<RichTextBox>("richTextBox1").Text);
			Assert.Contains("RESULT\t\t\t: TX ON FREE CH 30 / TX ON BUSY CH 0\n\t\tVERDICT\t\t\t: PASS", text);
			Assert.Equal(Color.Blue, w.Get(() => w.Field<Label>("LB_LBT_CH_MODE_TITLE").ForeColor));
			Assert.True(File.Exists(Path.Combine(w.Dir, "p1", "d1", "d1_EDT_LBT_CHANN_MODE_TEST_RESULT.rtf")));
		}, "--rwc2020 --lbt-minute 1");
	}

	/// <summary>
	/// Runs body on a window connected to the tester (started with tester_args), with project p1
	/// and DUT d1, on the PER page.
	/// </summary>
	static void OnPerfPage(Action<MainWindow> body, string tester_args = "")
	{
		using (var tester = new TesterStandIn(tester_args))
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			w.Act(() => w.Field<Button>("BT_SEL_PERF_TAB").PerformClick());
			w.Act(() => w.Field<Button>("BT_PERF_PER").PerformClick());
			w.Act(() => w.Field<CheckBox>("CK_SHOW_PER_WIN").Checked = true);
			using (new ProjectTests.MessageBoxes())
			{
				ProjectTests.NewProject(w, Path.Combine(w.Dir, "p1.prj"));
				ProjectTests.NewDut(w, "d1");
			}
			body(w);
		}
	}

	/// <summary>Selects an RX1/RX2 data rate by its title, sets its window's steps and its own levels, checks it.</summary>
	static void SetRx(MainWindow w, string title_click, decimal step, decimal steps, string start, string criteria, decimal cri, string check)
	{
		w.Act(() =>
		{
			ProjectTests.Call(w, title_click, null, EventArgs.Empty);
			Num(w, "NUM_PERF_SENS_POW_STEP").Value = step;
			Num(w, "NUM_PERF_SENS_STEP_NUMBER").Value = steps;
			Num(w, "NUM_PERF_SENS_TARGET_PER").Value = 0.1m;
			Num(w, "NUM_PERF_SENS_POW_REPEAT_NUMBER").Value = 20;
			Num(w, start).Value = -110;
			Num(w, criteria).Value = cri;
			w.Field<CheckBox>(check).Checked = true;
		});
	}

	/// <summary>Presses the run button and waits until the run has ended.</summary>
	static void Run(MainWindow w, string button = "BT_RUN_PERF_TEST", int timeout = 30000)
	{
		w.Act(() => w.Field<Button>(button).PerformClick());
		var clock = Stopwatch.StartNew();
		while (Module1.gAtest_flag == 0 && clock.ElapsedMilliseconds < 5000)
			Thread.Sleep(20);
		while (Module1.gAtest_flag != 0 && clock.ElapsedMilliseconds < timeout)
			Thread.Sleep(50);
		Assert.Equal(0, Module1.gAtest_flag);
	}

	static NumericUpDown Num(MainWindow w, string name) => w.Field<NumericUpDown>(name);

	static T Result<T>(MainWindow w, string field) => w.Get(() => w.Field<T>(field));
}
