using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void Main_starts_the_window_on_an_sta_thread()
	{
		Assert.Equal(0, Module1.Main(new string[0]));
		Form form = null;
		for (int i = 0; i < 200 && form == null; i++)
		{
			Thread.Sleep(50);
			if (Application.OpenForms.Count > 0)
				form = Application.OpenForms[0];
		}
		Assert.IsType<LoRa.Form1>(form);
		form.Invoke(new Action(form.Close));
	}
}
