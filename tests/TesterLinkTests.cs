/*
 * Tests the window's LAN link to the tester against a TesterStandIn process: the connect status
 * and identity, command round trips, the timeout when nothing answers, and the remote script
 * panel. Each test connects through TesterStandIn.Connect. It then reads controls and Module1
 * state, or calls Form1's private query_remote_cmd through Query.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class TesterLinkTests
{
	/// <summary>
	/// Invokes Form1's private query_remote_cmd by reflection. The second argument is passed as a
	/// ushort because reflection does not narrow an int literal to that parameter type.
	/// </summary>
	internal static string Query(MainWindow w, string cmd) =>
		w.Get(() => (string)typeof(LoRa.Form1).GetMethod("query_remote_cmd", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(w.Form, new object[] { cmd, (ushort)2000 }));

	[Fact]
	public void Connecting_over_LAN_shows_CONNECTED_and_the_tester_s_identity()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			Assert.Equal("CONNECTED", w.Get(() => w.Field<Button>("BT_CON_STATUS_TXT").Text));
			Assert.StartsWith("RWC5020A,", w.Get(() => w.Field<Label>("LB_SERIAL").Text));
			Assert.Equal(1, Module1.gRWC5020_IsConnected);
		}
	}

	[Fact]
	public unsafe void A_configured_tester_mode_reads_back_through_query_remote_cmd()
	{
		// Takes the configure and read command texts from Module1, so the test sends exactly the
		// commands the program defines.
		string conf = new string(Module1.lora_conf_tester_mode_nst_mfg), read = new string(Module1.lora_read_tester_mode);
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			Assert.Equal("OK", Query(w, conf));
			Assert.Equal("NST_MFG", Query(w, read));
		}
	}

	[Fact]
	public void With_no_tester_at_the_address_the_link_stays_not_connected_after_the_timeout()
	{
		using (var w = new MainWindow())
		{
			var clock = Stopwatch.StartNew();
			// FreeUdpPort binds a port and then releases it, so nothing answers there. The connect
			// attempt must give up within 10 s.
			TesterStandIn.Connect(w, TesterStandIn.FreeUdpPort());
			Assert.InRange(clock.ElapsedMilliseconds, 0, 10000);
			Assert.Equal("CONNECT", w.Get(() => w.Field<Button>("BT_CON_STATUS_TXT").Text));
			Assert.Equal("NOT CONNECTED", w.Get(() => w.Field<Label>("LB_SERIAL").Text));
			Assert.Equal(0, Module1.gRWC5020_IsConnected);
			// With no link, a query yields an empty string rather than an answer.
			Assert.Equal("", Query(w, "*IDN?"));
		}
	}

	[Fact]
	public void Script_lines_sent_from_Utility_Remote_show_the_tester_s_answers()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			w.Act(() => w.Field<Button>("BT_SEL_UTIL_TAB").PerformClick());
			w.Act(() => w.Field<Button>("BT_UTIL_5020_CTRL").PerformClick());
			var line = w.Field<TextBox>("TB_UTIL_RMT_CMD_LINE");
			var send = w.Field<Button>("BT_UTIL_RMT_SEND_LINE");
			w.Act(() => { line.Text = "CONF:RF:FREQ 868.1"; send.PerformClick(); });
			w.Act(() => { line.Text = "READ:RF:FREQ?"; send.PerformClick(); });
			w.Act(() => { line.Text = "CONF:RF:FREQ"; send.PerformClick(); });
			// Each answered line shows as the command, a tab, the answer and a newline. The third
			// line, CONF:RF:FREQ with no value, is expected to leave no entry.
			Assert.Equal("CONF:RF:FREQ 868.1\tOK\nREAD:RF:FREQ?\t868.1\n", w.Get(() => w.Field<RichTextBox>("RTB_RSP_FROM_DUT").Text));

			// Send all: the script is checked, then sent line by line on its thread.
			var all = w.Field<Button>("BT_UTIL_RMT_SEND_CMDS");
			w.Act(() => { w.Field<RichTextBox>("RTB_SEND_CMD").Text = "CONF:RF:FREQ 915.2\nREAD:RF:FREQ?\n*IDN?"; all.PerformClick(); });
			// Send all runs on its own thread, so the test polls until the button text reads "
			// RUN" again.
			MainWindow.WaitFor(() => w.Get(() => all.Text) == "       RUN", 10000);
			// EndsWith is used because the box still holds the answers from the single-line sends
			// above.
			Assert.EndsWith("\nCONF:RF:FREQ 915.2\tOK\nREAD:RF:FREQ?\t915.2\n*IDN?\tRWC5020A,STAND-IN,SN00000001,1.00\n", w.Get(() => w.Field<RichTextBox>("RTB_RSP_FROM_DUT").Text));
		}
	}
}
