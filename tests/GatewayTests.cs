using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// The gateway test page over the packet-forwarder link: uplinks and status from the gateway stand-in
/// (stubs/lora_gw.py), the test downlink, the auto test, and what the listener does with datagrams
/// that are not the protocol's.
/// </summary>
public class GatewayTests
{
	/// <summary>The gateway stand-in for the program's gateway port, with its radio port and the tester's.</summary>
	sealed class GatewayStandIn : IDisposable
	{
		readonly Process proc;

		public GatewayStandIn(int server, int radio, int tester)
		{
			// The script is looked up beside the test assembly and started directly, without the
			// shell.
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lora_gw.py");
			proc = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --server " + server + " --radio " + radio
				+ " --tester " + tester + " --keepalive 0.2 --stat 0.5") { UseShellExecute = false });
		}

		public void Dispose()
		{
			// Kill throws InvalidOperationException once the process has already exited; the wait
			// after it is capped at 5000 ms.
			try { proc.Kill(); } catch (InvalidOperationException) { }
			proc.WaitForExit(5000);
		}
	}

	/// <summary>
	/// Opens Performance -> GW auto test (the sub-page chosen first, as when the program last showed it).
	/// </summary>
	static void ShowGatewayPage(MainWindow w)
	{
		// The sub-tab is chosen before Performance opens, so the page comes up on the GW auto
		// test.
		w.Act(() => w.Field<TabControl>("TAB_PERF_SUB").SelectedTab = w.Field<TabPage>("TAB_PERF_GW_AUTO_TEST"));
		w.Act(() => w.Field<Button>("BT_SEL_PERF_TAB").PerformClick());
		w.Act(() => w.Field<Button>("BT_PERF_GW_AUTO_TEST").PerformClick());
	}

	/// <summary>Binds the window's gateway port as a user does in the panel of GW IP CONFIG.</summary>
	static void Bind(MainWindow w, int port)
	{
		ShowGatewayPage(w);
		w.Act(() =>
		{
			// Opening the panel, filling host and port, and binding all happen in one Act.
			w.Field<Button>("BT_GW_IP_CONFIG").PerformClick();
			w.Field<TextBox>("TB_DUT_GW_IP").Text = "127.0.0.1";
			w.Field<TextBox>("TB_GW_HOST_PORT").Text = port.ToString();
			w.Field<Button>("BT_BIND_GW_IP").PerformClick();
		});
	}

	static string Log(MainWindow w) => w.Get(() => w.Field<RichTextBox>("RTB_GW_SENS_LOG").Text);

	static void TellTester(int port, params string[] cmds)
	{
		using (var c = new UdpClient())
		{
			c.Client.ReceiveTimeout = 2000;
			foreach (string cmd in cmds)
			{
				// A new endpoint is made on each pass because Receive overwrites ep with the
				// sender's address.
				var ep = new IPEndPoint(IPAddress.Loopback, port);
				c.Send(Encoding.ASCII.GetBytes(cmd), cmd.Length, ep);
				// The reply is awaited before the next command; with no reply, Receive throws
				// after the 2000 ms timeout and the test fails.
				c.Receive(ref ep);
			}
		}
	}

	[Fact]
	public void Packets_the_tester_sends_reach_the_bound_port_as_rxpk_and_the_gateway_status_as_stat()
	{
		int server = TesterStandIn.FreeUdpPort(), gwRadio = TesterStandIn.FreeUdpPort(), testerRadio = TesterStandIn.FreeUdpPort();
		using (var tester = new TesterStandIn("--radio " + testerRadio + " --gw-radio " + gwRadio))
		using (new GatewayStandIn(server, gwRadio, testerRadio))
		using (var w = new MainWindow())
		{
			Bind(w, server);
			// These commands have the tester send 3 packets at 868.300 with SF 9 and a TX power of
			// -60, 0.05 apart.
			TellTester(tester.Port, "CONF:TESTER_MODE NST_TX", "CONF:RF:FREQ 868.300", "CONF:NST:TX:SF 9", "CONF:RF:TX_POW -60",
				"CONF:NST:TX:REPEAT_NUM 3", "CONF:NST:TX:INTERVAL 0.05", "EXEC:NST:TX:RUN");
			MainWindow.WaitFor(() => Log(w).Contains("RXNB 3"), 10000);

			string[] rxpk = Log(w).Split('\n').Where(l => l.StartsWith("RXPK")).ToArray();
			Assert.Equal(3, rxpk.Length);
			Assert.StartsWith("RXPK 868.300 MHz SF9BW125 4/5 RSSI ", rxpk[0]);
			// Split on spaces, the line gives RXPK, 868.300, MHz, SF9BW125, 4/5, RSSI and then the
			// value at index 6, which must be within 1 of -60.
			Assert.InRange(int.Parse(rxpk[0].Split(' ')[6]), -61, -59);
			Assert.Equal("RxPk Cnt=3", w.Get(() => w.Field<Button>("BT_RESET_RXPK_CNT").Text));
			var up = w.Field<myJsonCtrl.GwCtrl>("myGwData").UpStrData;
			Assert.Equal("3", up.rxstat[0].rxok);
		}
	}

	[Fact]
	public void The_test_downlink_reaches_the_gateway_as_the_txpk_the_page_built()
	{
		int server = TesterStandIn.FreeUdpPort();
		// air binds a free loopback port and is passed to the gateway as the tester's radio port,
		// so the downlink the gateway sends lands here.
		using (var air = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
		using (new GatewayStandIn(server, TesterStandIn.FreeUdpPort(), ((IPEndPoint)air.Client.LocalEndPoint).Port))
		using (var w = new MainWindow())
		{
			Bind(w, server);
			// The test command is pressed only once Module1.gGwPullPort is no longer 0.
			MainWindow.WaitFor(() => Module1.gGwPullPort != 0, 10000);
			w.Act(() =>
			{
				w.Field<NumericUpDown>("NUM_GW_SENS_FREQ_0").Value = 868.5m;
				w.Field<Button>("BT_GWT_TEST_CMD").PerformClick();
			});
			air.Client.ReceiveTimeout = 10000;
			var from = new IPEndPoint(IPAddress.Any, 0);
			var sent = JObject.Parse(Encoding.UTF8.GetString(air.Receive(ref from)));

			// DeepEquals compares the JSON by structure, so key order does not matter; the whole
			// datagram is the failure message.
			Assert.True(JToken.DeepEquals(JObject.Parse("{\"imme\":true,\"freq\":868.5,\"powe\":20,\"rfch\":0,\"modu\":\"LORA\","
				+ "\"datr\":\"SF7BW125\",\"codr\":\"4/5\",\"ipol\":true,\"size\":16,\"data\":\"VEVTVF9QQUNLRVRfMTIzNA==\",\"ncrc\":true}"), sent["txpk"]), sent.ToString());
			MainWindow.WaitFor(() => Log(w).Contains("TX_ACK {\"txpk_ack\": {\"error\": \"NONE\"}}"), 5000);
		}
	}

	[Fact]
	public void Datagrams_that_are_not_the_protocol_s_are_ignored_and_the_listener_goes_on()
	{
		int server = TesterStandIn.FreeUdpPort();
		using (var w = new MainWindow())
		using (var gw = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
		{
			Bind(w, server);
			var to = new IPEndPoint(IPAddress.Loopback, server);
			// Each header is 4 bytes: version 2, two token bytes and the type. With the 8-byte EUI
			// that makes 12, which is why the good datagram is sent as 12 + good.Length bytes of
			// ASCII JSON.
			byte[] eui = { 0xAA, 0x55, 0x5A, 0, 0, 0, 1, 1 };
			Func<byte, byte, string, byte[]> push = (t1, t2, json) =>
				new byte[] { 2, t1, t2, 0 }.Concat(eui).Concat(Encoding.UTF8.GetBytes(json)).ToArray();
			// Each bad datagram has its own token, so the acks below show which ones were
			// answered.
			foreach (byte[] bad in new[] {
				new byte[] { 2, 1 },                                   // shorter than a header
				new byte[] { 1, 0x10, 0x01, 0 }.Concat(eui).ToArray(),  // protocol version 1
				new byte[] { 2, 0x10, 0x02, 0, 0xAA },                  // PUSH_DATA without the whole EUI
				push(0x10, 0x03, "{\"rxpk\":[{\"freq\":868.1"),        // JSON cut short
				push(0x10, 0x04, "{\"rxpk\":{\"freq\":\"x\"}}") })      // rxpk not an array
			{
				gw.Send(bad, bad.Length, to);
			}
			string good = "{\"rxpk\":[{\"tmst\":1,\"freq\":868.1,\"stat\":1,\"modu\":\"LORA\",\"datr\":\"SF7BW125\",\"codr\":\"4/5\",\"rssi\":-70,\"lsnr\":9.5,\"size\":2,\"data\":\"AAA=\"}]}";
			gw.Send(push(0x12, 0x34, good), 12 + good.Length, to);

			gw.Client.ReceiveTimeout = 5000;
			var from = new IPEndPoint(IPAddress.Any, 0);
			// PUSH_ACK on receipt, also for JSON that is not usable; none for a datagram without a header.
			Assert.Equal(new byte[] { 2, 0x10, 0x03, 1 }, gw.Receive(ref from));
			Assert.Equal(new byte[] { 2, 0x10, 0x04, 1 }, gw.Receive(ref from));
			Assert.Equal(new byte[] { 2, 0x12, 0x34, 1 }, gw.Receive(ref from));
			MainWindow.WaitFor(() => Log(w).Contains("RXPK"), 5000);
			// The log must be exactly one line, so none of the bad datagrams added anything to it.
			Assert.Equal("RXPK 868.100 MHz SF7BW125 4/5 RSSI -70 SNR 9.5 SIZE 2 STAT 1 TMST 1\n", Log(w));
		}
	}

	[Fact]
	public void The_gateway_page_opens_with_its_report_options_after_GATEWAY_TEST_was_chosen_on_the_PER_page()
	{
		using (var w = new MainWindow())
		using (new ProjectTests.MessageBoxes())
		{
			ProjectTests.NewProject(w, Path.Combine(w.Dir, "prj.prj"));
			ProjectTests.NewDut(w, "dut");
			w.Act(() =>
			{
				w.Field<Button>("BT_SEL_PERF_TAB").PerformClick();
				w.Field<Button>("BT_PERF_CONFIG").PerformClick();
				// GATEWAY TEST is chosen on the PER config page, and the gateway page is opened in
				// the same Act.
				w.Field<ComboBox>("CB_RWC5020_MODE").SelectedItem = "GATEWAY TEST";
				w.Field<Button>("BT_PERF_GW_AUTO_TEST").PerformClick();
			});
			Assert.True(w.Get(() => w.Field<GroupBox>("GR_GW_AUTO_REPORT_OPT").Visible));
		}
	}

	[Fact]
	public void The_auto_test_measures_the_TX_power_table_reads_its_result_files_back_and_draws_its_graph()
	{
		int server = TesterStandIn.FreeUdpPort(), gwRadio = TesterStandIn.FreeUdpPort(), testerRadio = TesterStandIn.FreeUdpPort();
		using (var tester = new TesterStandIn("--radio " + testerRadio + " --gw-radio " + gwRadio + " --rwc2020"))
		using (new GatewayStandIn(server, gwRadio, testerRadio))
		using (var w = new MainWindow())
		using (new ProjectTests.MessageBoxes())
		{
			// The DUT is made before the page is first shown, as a new user does: the graph views the run shows
			// have no window of their own yet.
			ProjectTests.NewProject(w, Path.Combine(w.Dir, "prj.prj"));
			ProjectTests.NewDut(w, "dut");
			string dut = Path.Combine(w.Dir, "prj", "dut");
			TesterStandIn.Connect(w, tester.Port);
			ShowGatewayPage(w);
			w.Act(() =>
			{
				w.Field<TextBox>("TB_DUT_GW_IP").Text = "127.0.0.1";
				w.Field<TextBox>("TB_GW_HOST_PORT").Text = server.ToString();
				w.Field<CheckBox>("CK_UTIL_GW_TX_OUT_TEST").Checked = true;
				w.Field<CheckBox>("CK_UTIL_GW_SENS_TEST").Checked = true;
				w.Field<NumericUpDown>("NUM_GW_SENS_NUM_PKT").Value = 1;
				w.Field<NumericUpDown>("NUM_GW_TX_INTV").Value = 0.05m;
				w.Field<NumericUpDown>("NUM_GW_AUTO_TX_POW_START").Value = 14;
				w.Field<NumericUpDown>("NUM_GW_AUTO_TX_POW_STEP").Value = 2;
				// A start of 14, a step of 2 and 2 steps give targets of 14 and 16. These are the
				// sections 0_0_0 and 0_0_1 checked below, and no 0_1_0 section is expected.
				w.Field<NumericUpDown>("NUM_GW_AUTO_TX_POW_NUMS").Value = 2;
				w.Field<NumericUpDown>("NUM_GW_TX_POW_TABLE_PKT").Value = 2;
				w.Field<Button>("BT_RUN_GW_AUTO_TEST").PerformClick();
			});
			// The run counts as over only when gAtest_flag is 0 and the button reads RUN again.
			MainWindow.WaitFor(() => Module1.gAtest_flag == 0 && w.Get(() => w.Field<Button>("BT_RUN_GW_AUTO_TEST").Text) == "RUN", 60000);

			var ini = new myini.INI(Path.Combine(dut, "dut_GW_TXPOW_RESULT.ini"));
			Assert.Equal("1", ini.readINI("0_0_0", "TESTED", ""));
			Assert.Equal(14.0, ini.readINI("0_0_0", "TGT_POW", 0.0));
			// The measured average must be within 0.6 of the 14 target.
			Assert.InRange(ini.readINI("0_0_0", "AVG_POW", 0.0), 13.4, 14.6);
			Assert.Equal(16.0, ini.readINI("0_0_1", "TGT_POW", 0.0));
			Assert.Equal("none", ini.readINI("0_1_0", "TESTED", "none"));
			Assert.Equal("2", ini.readINI("TEST_COND", "PKT_NUM", ""));
			string[] table = w.Get(() => w.Field<RichTextBox>("RTB_TX_POW_TBL").Text).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(2, table.Length);
			Assert.StartsWith("868.100 MHz  SF7  TARGET 14.0  AVG 1", table[0]);
			Assert.StartsWith("868.100 MHz  SF7  TARGET 16.0  AVG 1", table[1]);
			var sens = new myini.INI(Path.Combine(dut, "dut_GW_SENS_RESULT.ini"));
			Assert.Equal("1", sens.readINI("0_0_40", "TESTED", ""));
			// The label's text must start with the TEST_TIME value from the sensitivity file.
			Assert.StartsWith(sens.readINI("TIME_INFO", "TEST_TIME", "?"), w.Get(() => w.Field<Label>("LB_GW_TEST_TIME").Text));
			// The sensitivity view, shown by the run, paints on the window's thread.
			var graph = w.Field<Panel>("PN_SENS_VS_POW");
			int painted = 0;
			// The handler is added and the panel invalidated on the window's thread, so the
			// counter shows a paint really took place.
			w.Act(() => { graph.Paint += (s, e) => painted++; graph.Invalidate(); });
			MainWindow.WaitFor(() => painted > 0, 5000);
		}
	}
}
