/*
 * Runs the serial-port jobs of the main window against pty pairs, driving its controls through the
 * Field, Act and Get helpers. SerialLink starts socat so that a COM{n} link in the working
 * directory reaches a device end, served either by the devices.py script or by the test through
 * Ask. Where the window opens its port while starting, the link must exist before the window is
 * built. Runs are awaited through Module1.gRunStat going back to IDLE, and then grids, logs and
 * result files are checked.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using Xunit;

/// <summary>
/// The jobs on serial ports (DUT control, RF certification with the positioner, remote control),
/// each port a socat pty pair with a stand-in of stubs/devices.py (or the test itself) on the
/// device end. The test host runs with stubs/ptyioctl.c preloaded (tests/LoRa.Tests.csproj).
/// </summary>
public class SerialDeviceTests
{
	[Fact]
	public void A_DUT_command_list_run_marks_the_answers_that_match_and_the_one_that_does_not()
	{
		// The "N" format gives 32 hex digits without dashes, so each run gets its own folder for
		// the ini, lists and project.
		string dir = Path.Combine(Path.GetTempPath(), "lora-" + Guid.NewGuid().ToString("N"));
		string list = Path.Combine(dir, "cmds.txt"), dut = Path.Combine(dir, "dut.txt");
		Directory.CreateDirectory(dir);
		// Each line is command;answer. Here it is the expected answer; in dut.txt it is the answer
		// the device gives. Only AT+BAND? differs (EU868 against US915), so row 1 should fail.
		File.WriteAllLines(list, new[] { "AT+VER?;1.0.3", "AT+BAND?;EU868", "AT+JOIN;JOINED" });
		File.WriteAllLines(dut, new[] { "AT+VER?;1.0.3", "AT+BAND?;US915", "AT+JOIN;JOINED" });
		// The window reloads the list and opens the DUT port as it starts (its settings say so).
		using (var ini = new myini.INI(Path.Combine(dir, "rwc5020.ini")))
		{
			// The INI is disposed before MainWindow is built, so the window reads these settings
			// as it starts.
			ini.writeINI("UTIL_ENV", "RELOAD_DUT_CTRL_FILE", 1);
			ini.writeINI("UTIL_ENV", "DUT_CTRL_FILE_NAME", list);
			ini.writeINI("RS232", "AUTO_OPEN", 1);
			// COM6 matches the com number 6 given to SerialLink below.
			ini.writeINI("RS232", "COM_PORT", "COM6");
		}
		// The link comes first so that COM6 exists when AUTO_OPEN opens it. Disposal runs in
		// reverse: boxes, window, link.
		using (var link = new SerialLink(dir, 6, "dut", dut))
		using (var w = new MainWindow(dir))
		using (var boxes = new ProjectTests.MessageBoxes())
		{
			var grid = w.Field<DataGridView>("DGRID_DUT_CMD");
			// Row 1 holds the second line of cmds.txt, which shows the list was loaded at start.
			Assert.Equal("AT+BAND?", w.Get(() => grid.Rows[1].Cells[0].Value));
			// The pop-up shell: a typed line goes to the DUT and its answer shows.
			w.Act(() =>
			{
				w.Field<Button>("BT_SEL_UTIL_TAB").PerformClick();
				w.Field<Button>("BT_UTIL_DUT_CTRL").PerformClick();
				w.Field<Button>("BT_POPUP_SHELL").PerformClick();
			});
			// Single throws unless exactly one shell form is open.
			var shell = w.Get(() => Application.OpenForms.OfType<LoRa.Form_dut_ctrl>().Single());
			w.Act(() =>
			{
				shell.Controls[1].Text = "AT+VER?";
				// The key handler is non-public, so it is called by reflection with an Enter key.
				// Controls[1] is used as the input box and Controls[0] as the output.
				typeof(LoRa.Form_dut_ctrl).GetMethod("TB_DUT_SHELL_CMD_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(shell, new object[] { shell.Controls[1], new KeyEventArgs(Keys.Enter) });
			});
			MainWindow.WaitFor(() => w.Get(() => shell.Controls[0].Text).Contains("1.0.3"), 5000);
			w.Act(() => shell.Close());

			ProjectTests.NewProject(w, Path.Combine(dir, "p1.prj"));
			ProjectTests.NewDut(w, "d1");
			w.Act(() =>
			{
				// Double-clicks column 1 of all three rows before the run. All three rows get
				// answers in the checks below.
				for (int i = 0; i < 3; i++)
					ProjectTests.Call(w, "DGRID_DUT_CMD_CellContentDoubleClick", grid, new DataGridViewCellEventArgs(1, i));
				w.Field<Button>("BT_DUT_CTRL_RUN_SEND").PerformClick();
			});
			MainWindow.WaitFor(() => Module1.gRunStat == _run_mode_t.IDLE, 20000);      // the stop monitor has reset the page
			// Column 2 holds the answer received for each row.
			Assert.Equal(new object[] { "1.0.3", "US915", "JOINED" }, w.Get(() => new[] { 0, 1, 2 }.Select(i => grid.Rows[i].Cells[2].Value).ToArray()));
			// A row is green when its answer equals the expected one. Row 1 got US915 where EU868
			// was expected, so it is red.
			Assert.Equal(new[] { Color.LightGreen, Color.Red, Color.LightGreen }, w.Get(() => new[] { 0, 1, 2 }.Select(i => grid.Rows[i].DefaultCellStyle.BackColor).ToArray()));
			Assert.Contains("AT+BAND?\tUS915\n", w.Get(() => w.Field<RichTextBox>("RTB_RSP_FROM_DUT").Text));
		}
		Directory.Delete(dir, true);
	}

	[Fact]
	public void A_DUT_port_that_cannot_be_opened_stays_closed_and_a_run_asks_to_connect()
	{
		// No SerialLink exists here, so no COM port can be opened.
		using (var w = new MainWindow())
		using (var boxes = new ProjectTests.MessageBoxes())
		{
			w.Act(() =>
			{
				w.Field<Button>("BT_SEL_UTIL_TAB").PerformClick();
				w.Field<Button>("BT_UTIL_DUT_CTRL").PerformClick();
				w.Field<Button>("BT_SHOW_DUT_CTRL_PORT2").PerformClick();
				w.Field<ComboBox>("CB_DUT_RS232_COMP").Text = "COM61";     // no such port
				w.Field<Button>("BT_CON_DUT_RS232").PerformClick();
			});
			// The button keeps its open caption and the combo box stays enabled, which shows the
			// port did not open.
			Assert.Equal("OPEN PORT", w.Get(() => w.Field<Button>("BT_CON_DUT_RS232").Text));
			Assert.True(w.Get(() => w.Field<ComboBox>("CB_DUT_RS232_COMP").Enabled));
			w.Act(() =>
			{
				w.Field<RichTextBox>("RTB_DUT_CMD_WIN").Text = "AT+VER?\n";
				w.Field<Button>("BT_DUT_CTRL_RUN_SEND").PerformClick();
			});
			Assert.Contains("Connect serial port to DUT", boxes.Texts);
		}
	}

	[Fact]
	public void An_RF_certification_run_on_a_small_grid_writes_the_result_file_and_draws_the_pattern()
	{
		// The link needs w.Dir, so it is made after the window. The argument "10" goes to the
		// positioner script.
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		using (var link = new SerialLink(w.Dir, 7, "positioner", "10"))
		using (var boxes = new ProjectTests.MessageBoxes())
		{
			ProjectTests.NewProject(w, Path.Combine(w.Dir, "p1.prj"));
			ProjectTests.NewDut(w, "d1");
			TesterStandIn.Connect(w, tester.Port);
			w.Act(() =>
			{
				w.Field<Button>("BT_CERTI_RF_SEL").PerformClick();
				w.Field<Button>("BT_MOT_CTRL_CFG").PerformClick();
				w.Field<Button>("BT_RESCAN_RS232_CHAMBER").PerformClick();
				w.Field<ComboBox>("CB_CHAMBER_RS232_COMP").Text = "COM7";
				w.Field<Button>("BT_CON_CHAMBER_RS232").PerformClick();
				w.Field<NumericUpDown>("NUM_THETA_STEP").Value = 89;        // the steps divide 180 and 360: 90, 90
				w.Field<NumericUpDown>("NUM_PHI_STEP").Value = 89;
				w.Field<NumericUpDown>("NUM_CERT_RF_MOT0_UNIT_CLK").Value = 10;
				w.Field<Button>("BT_RUN_RF_CERT").PerformClick();
			});
			MainWindow.WaitFor(() => Module1.gRunStat == _run_mode_t.IDLE, 20000);      // the stop monitor has reset the page

			// 3 x 5 positions at 868.1 MHz: the stand-in DUT sends 14 dBm from 3 m.
			string[] result = File.ReadAllLines(Path.Combine(w.Dir, "p1", "d1", "d1_CERT_RF_RESULT.dat")).Skip(1).ToArray();
			// Skip(1) drops the header line. Steps of 90 give theta 0, 90, 180 and phi 0, 90, 180,
			// 270, 360.
			Assert.Equal(15, result.Length);
			// With theta as the outer loop, index 7 = 1·5 + 2 is theta 90, phi 180. The level
			// follows free-space loss: 20·log10(3) + 20·log10(868.1e6) − 147.55 ≈ 40.76 dB, and 14
			// − 40.76 = −26.76 dBm.
			Assert.Equal("0 90 180 -26.76", result[7]);
			string log = w.Get(() => w.Field<RichTextBox>("RTB_RF_CERT_LOG").Text);
			// Each log line is a command, a tab and the reply. 900 matches 90 degrees times the 10
			// set in NUM_CERT_RF_MOT0_UNIT_CLK. After a theta move, phi goes back to its origin.
			Assert.Contains("move_theta 900\tOK THETA=90 PHI=360\nmove_phi_org\tOK THETA=90 PHI=0\n", log);
			Assert.EndsWith("move_phi 900\tOK THETA=180 PHI=360\n", log);

			// The 3D view shows the (round) pattern at its maximum colour, red.
			var gl = w.Field<OpenTK.GLControl>("glControl1");
			// Redraw, make the context current and read the back buffer on the UI thread. RGBA
			// gives 4 bytes per pixel.
			byte[] px = w.Get(() =>
			{
				gl.Refresh();
				gl.MakeCurrent();
				GL.ReadBuffer(ReadBufferMode.Back);
				var b = new byte[gl.Width * gl.Height * 4];
				GL.ReadPixels(0, 0, gl.Width, gl.Height, PixelFormat.Rgba, PixelType.UnsignedByte, b);
				return b;
			});
			// A pixel counts as red when R > 200 and both G and B are < 100.
			int red = Enumerable.Range(0, px.Length / 4).Count(i => px[4 * i] > 200 && px[4 * i + 1] < 100 && px[4 * i + 2] < 100);
			Assert.InRange(red, 1000, px.Length / 4);
		}
	}

	[Fact]
	public void Remote_SET_IP_connects_the_tester_and_answers_on_the_remote_port()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		using (var remote = new SerialLink(w.Dir, 8, null))
		{
			using (var ini = new myini.INI(Path.Combine(w.Dir, "rwc5020.ini")))
			{
				ini.writeINI("UTIL_ENV", "RWC_PORT", tester.Port);
				ini.writeINI("UTIL_ENV", "PC_PORT", TesterStandIn.FreeUdpPort());
			}
			w.Act(() =>
			{
				w.Field<ToolStripMenuItem>("configRemotePortToolStripMenuItem").PerformClick();
				w.Field<ComboBox>("CB_REMOTE_RS232_COMP").Text = "COM8";
				w.Field<Button>("BT_CON_REMOTE_RS232").PerformClick();
			});
			// Ask returns the reply text up to its first newline, or whatever arrived within 10 s.
			Assert.EndsWith(" is connected(IP=127.0.0.1)\n", remote.Ask("SET_IP 127.0.0.1", 10000));
			Assert.Equal("CONNECTED", w.Get(() => w.Field<Button>("BT_CON_STATUS_TXT").Text));
			Assert.Equal(127, w.Get(() => w.Field<NumericUpDown>("NUM_IPA_1").Value));
			// The octet 400 is above 255, so the address is rejected.
			Assert.Equal("1.2.3.400 is incorrect\n", remote.Ask("SET_IP 1.2.3.400", 10000));
			// An unknown command is echoed back with "is incorrect".
			Assert.Equal("SET_PI 127.0.0.1 is incorrect\n", remote.Ask("SET_PI 127.0.0.1", 10000));
			Assert.Equal("You have to create or open a Project\n", remote.Ask("RUN_CERT EU", 10000));
			Assert.Contains("SET_IP 127.0.0.1\n", w.Get(() => w.Field<RichTextBox>("RTB_RMT_CMD_LIST").Text));
		}
	}

}

/// <summary>
/// A socat pty pair in dir: COM{n} there for the program and a device end, where the stand-in
/// device of stubs/devices.py runs (or, with none, the test talks itself).
/// </summary>
sealed class SerialLink : IDisposable
{
	/// <summary>
	/// socat is always started. device runs only with a script name, and reader and writer exist
	/// only without one.
	/// </summary>
	readonly Process socat, device;
	readonly FileStream reader, writer;
	public SerialLink(string dir, int com, string stand_in, params string[] args)
	{
		string dev = Path.Combine(dir, "dev" + com + ".pty");
		// raw,echo=0 passes bytes unchanged. Each link= makes a symlink to one end of the pty
		// pair.
		socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Path.Combine(dir, "COM" + com) + " pty,raw,echo=0,link=" + dev) { UseShellExecute = false });
		// Waits up to 100 × 50 ms = 5 s for the device link and then goes on even if it is
		// missing.
		for (int i = 0; i < 100 && !File.Exists(dev); i++)
			Thread.Sleep(50);
		// For example: devices.py, then positioner, then the quoted dev7.pty path, then 10.
		if (stand_in != null)
			device = Process.Start(new ProcessStartInfo("python3", string.Join(" ", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.py") + "\"", stand_in, "\"" + dev + "\"", string.Join(" ", args))) { UseShellExecute = false });
		else
		{
			// Two streams: a FileStream writing after it has read writes its read buffer back.
			reader = new FileStream(dev, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			writer = new FileStream(dev, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
		}
	}

	/// <summary>Writes a line to the program and returns what comes back within ms.</summary>
	public string Ask(string line, int ms)
	{
		byte[] b = Encoding.ASCII.GetBytes(line + "\n");
		writer.Write(b, 0, b.Length);
		writer.Flush();
		var rx = new StringBuilder();
		var buf = new byte[256];
		// Reads 256-byte chunks on a task until a newline arrives or the stream ends. The lock
		// guards rx, which the caller reads after a timeout while the task may still append.
		var t = System.Threading.Tasks.Task.Run(() => { int n; while ((n = reader.Read(buf, 0, buf.Length)) > 0) { lock (rx) rx.Append(Encoding.ASCII.GetString(buf, 0, n)); if (rx.ToString().Contains("\n")) return; } });
		// Wait(ms) only bounds the wait; it does not stop the read.
		t.Wait(ms);
		lock (rx) return rx.ToString();
	}

	public void Dispose()
	{
		// The device end is killed before socat. Kill throws InvalidOperationException for a
		// process that has already exited, and that is ignored.
		foreach (var p in new[] { device, socat })
			if (p != null) { try { p.Kill(); } catch (InvalidOperationException) { } p.WaitForExit(5000); }
		// The streams exist only for a link without a script, hence the null checks.
		reader?.Dispose();
		writer?.Dispose();
	}
}
