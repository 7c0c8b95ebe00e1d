using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The RWC5020A stand-in (stubs/rwc5020a.py) answering on a free UDP port of 127.0.0.1, for the tests
/// of the jobs that talk to the tester. Connect points a main window's LAN link at it and connects
/// through the window's own connect button.
/// </summary>
public sealed class TesterStandIn : IDisposable
{
	public readonly int Port = FreeUdpPort();
	readonly Process proc;

	/// <param name="args">further options of the stand-in, e.g. its air link to the gateway stand-in</param>
	public TesterStandIn(string args = "")
	{
		string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rwc5020a.py");
		proc = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port " + Port + " " + args) { UseShellExecute = false });
		using (var c = new UdpClient())
		{
			c.Client.ReceiveTimeout = 200;
			var ep = new IPEndPoint(IPAddress.Loopback, Port);
			for (int i = 0; i < 50; i++)
			{
				try
				{
					c.Send(Encoding.ASCII.GetBytes("*IDN?"), 5, ep);
					c.Receive(ref ep);
					return;
				}
				catch (SocketException) { }
			}
		}
		Dispose();
		throw new TimeoutException("the tester stand-in did not answer within 10 s");
	}

	public static int FreeUdpPort()
	{
		using (var s = new UdpClient(0, AddressFamily.InterNetwork))
			return ((IPEndPoint)s.Client.LocalEndPoint).Port;
	}

	/// <summary>
	/// Sets the LAN ports (rwc5020.ini of the window's working directory) to `port` and a free PC
	/// port, opens the connection panel from the menu, sets the address 127.0.0.1 there and
	/// presses the button that connects.
	/// </summary>
	public static void Connect(MainWindow w, int port)
	{
		using (var ini = new myini.INI(Path.Combine(w.Dir, "rwc5020.ini")))
		{
			ini.writeINI("UTIL_ENV", "RWC_PORT", port);
			ini.writeINI("UTIL_ENV", "PC_PORT", FreeUdpPort());
		}
		w.Act(() =>
		{
			w.Field<ToolStripMenuItem>("cONNECTRWC5020AToolStripMenuItem").PerformClick();
			w.Field<RadioButton>("CB_LAN").Checked = true;
			w.Field<NumericUpDown>("NUM_IPA_1").Value = 127;
			w.Field<NumericUpDown>("NUM_IPA_2").Value = 0;
			w.Field<NumericUpDown>("NUM_IPA_3").Value = 0;
			w.Field<NumericUpDown>("NUM_IPA_4").Value = 1;
			w.Field<Button>("BT_LAN_SETUP_DONE").PerformClick();
		});
	}

	public void Dispose()
	{
		try { proc.Kill(); } catch (InvalidOperationException) { }
		proc.WaitForExit(5000);
	}
}
