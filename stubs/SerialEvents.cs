// Stand-in for the DataReceived event of System.IO.Ports.SerialPort under Mono, whose SerialPort never raises it.
// Watch(port) polls the port from a background thread while it is open and, when bytes are waiting, raises the
// port's DataReceived handlers through the runtime's own OnDataReceived, on that thread as the .NET Framework does.
// On the .NET Framework it does nothing: the runtime raises the event itself.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

public static class SerialEvents
{
	public static void Watch(SerialPort port)
	{
		if (Type.GetType("Mono.Runtime") == null)
			return;
		MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
			null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
		object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance,
			null, new object[] { SerialData.Chars }, null);
		bool disposed = false;
		port.Disposed += (s, e) => disposed = true;
		new Thread(() =>
		{
			while (!disposed)
			{
				Thread.Sleep(50);
				try
				{
					if (port.IsOpen && port.BytesToRead > 0)
						raise.Invoke(port, new[] { args });
				}
				catch (Exception)
				{
				}
			}
		}) { IsBackground = true }.Start();
	}
}
