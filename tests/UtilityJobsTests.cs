using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class UtilityJobsTests
{
	static T FormField<T>(Form f, string name) =>
		(T)f.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);

	/// <summary>A window with project p1 and DUT d1 (made as the user makes them); returns the DUT folder.</summary>
	static string NewDut(MainWindow w)
	{
		using (new ProjectTests.MessageBoxes())
		{
			ProjectTests.NewProject(w, Path.Combine(w.Dir, "p1.prj"));
			ProjectTests.NewDut(w, "d1");
		}
		return w.Get(() => PrjData.DutPath);
	}

	[Fact]
	public void Logging_writes_the_link_messages_of_a_link_run_to_the_logging_file()
	{
		using (var tester = new TesterStandIn())
		using (var w = new MainWindow())
		{
			TesterStandIn.Connect(w, tester.Port);
			w.Act(() => w.Field<Button>("BT_SEL_LINK_LOG_TAB").PerformClick());
			string dut = NewDut(w);
			// The link run (its handler waits 5 s after starting it), then logging for 3 s.
			w.Act(() => typeof(LoRa.Form1).GetMethod("BT_RUN_LINK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { null, EventArgs.Empty }));
			var log = w.Field<Button>("BT_START_LOGGING");
			w.Act(() => log.PerformClick());
			Assert.Equal("STOP", w.Get(() => log.Text));
			string fname = w.Get(() => w.Field<TextBox>("TB_LOGGING_FNAME").Text);
			Assert.StartsWith(dut + "\\d1_", fname);
			Thread.Sleep(3000);
			// The polls of the logging run stay out of the spy window (the run's last poll may
			// still come after STOP, when the spy window takes them again).
			string spy = w.Get(() => w.Field<RichTextBox>("RTB_SPY").Text);
			w.Act(() => log.PerformClick());
			Assert.True(w.Field<Thread>("thr_auto").Join(10000));
			for (int i = 0; i < 40 && w.Get(() => log.Text) != "START"; i++)
				Thread.Sleep(100);
			Assert.Equal("START", w.Get(() => log.Text));

			// Uplinks 1..n in order, as the log window shows them.
			string[] lines = File.ReadAllLines(fname);
			Assert.InRange(lines.Length, 6, 12);
			for (int n = 1; n <= lines.Length; n++)
				Assert.Contains(string.Format(" {0:000} ", n), lines[n - 1]);
			Assert.Equal(w.Get(() => w.Field<RichTextBox>("RTB_LOG").Lines.Where(l => l.Length > 0).ToArray()), lines);
			Assert.Contains("EXEC:LINK:RUN", spy);
			Assert.DoesNotContain("LINK_MSG", spy);
		}
	}

	[Fact]
	public void Two_captures_of_the_window_are_listed_saved_as_BMP_in_the_DUT_folder_shown_when_chosen_and_deleted_and_a_named_one_leaves_out_its_dialog()
	{
		using (var w = new MainWindow())
		{
			w.Act(() => w.Field<Button>("BT_SEL_UTIL_TAB").PerformClick());
			w.Act(() => w.Field<Button>("BT_UTIL_CAPT_SCR").PerformClick());
			string dut = NewDut(w);
			var list = w.Field<ListBox>("LST_CAPT_BMP");
			Assert.Equal(0, w.Get(() => list.Items.Count));
			// The start image has come and gone, so that all captures see the same window.
			MainWindow.WaitFor(() => w.Get(() => !w.Field<System.Windows.Forms.Timer>("timerFadeIn").Enabled && !w.Field<Panel>("PN_FACE_IMG").Visible), 10000);
			w.Act(() => w.Field<Button>("BT_SCR_CAPT").PerformClick());
			Thread.Sleep(1100);
			w.Act(() => w.Field<Button>("BT_SCR_CAPT").PerformClick());

			Func<string[]> onDisk = () => Directory.GetFiles(dut, "*.bmp").Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
			string[] names = w.Get(() => list.Items.Cast<string>().ToArray());
			Assert.Equal(2, names.Length);
			Assert.Equal(names, onDisk());
			foreach (string n in names)
			{
				Assert.StartsWith("d1_", n);
				Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(dut, n)), 0, 2));
			}
			// Mono's list box lays out new items when it paints; choosing one before that throws.
			Thread.Sleep(500);
			w.Act(() => list.SelectedIndex = 1);
			Assert.EndsWith(names[1], w.Get(() => w.Field<Label>("TB_CAPTURED_FNAME").Text));
			// The viewer takes the page below the list and scales the whole capture into it.
			var view = w.Field<PictureBox>("pictureBox2");
			Assert.NotNull(w.Get(() => view.Image));
			Assert.Equal(PictureBoxSizeMode.Zoom, w.Get(() => view.SizeMode));
			Assert.True(w.Get(() => view.Top >= list.Bottom && view.Bottom <= view.Parent.ClientSize.Height && view.Height > 300));

			// The Delete key asks, then removes the chosen capture from the folder and the list.
			using (var boxes = new ProjectTests.MessageBoxes())
			{
				w.Act(() => typeof(LoRa.Form1).GetMethod("LST_CAPT_BMP_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w.Form, new object[] { list, new KeyEventArgs(Keys.Delete) }));
				Assert.Equal("Delete file?\n" + names[1], boxes.Texts.Single());
			}
			Assert.Equal(new[] { names[0] }, onDisk());
			Assert.Equal(new[] { names[0] }, w.Get(() => list.Items.Cast<string>().ToArray()));

			// A named capture is taken once its save dialog has gone: outside the capture page,
			// whose list and viewer changed, it equals the first capture.
			w.Act(() => w.Field<CheckBox>("CB_WITHOUT_NAME").Checked = false);
			using (new MfgMacTests.Dialogs(Path.Combine(dut, "named.bmp")))
				w.Act(() => w.Field<Button>("BT_SCR_CAPT").PerformClick());
			var page = w.Field<TabPage>("TAB_UTIL_CAPT_SCR");
			var pageArea = w.Get(() => { var r = page.RectangleToScreen(page.ClientRectangle); r.Offset(-w.Form.Left, -w.Form.Top); return r; });
			using (var a = new System.Drawing.Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(dut, "named.bmp")))))
			using (var b = new System.Drawing.Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(dut, names[0])))))
			{
				int differ = 0;
				for (int x = 0; x < a.Width; x += 3)
					for (int y = 0; y < a.Height; y += 3)
						if (!pageArea.Contains(x, y) && a.GetPixel(x, y) != b.GetPixel(x, y))
							differ++;
				Assert.Equal(0, differ);
			}
		}
	}

	[Fact]
	public void How_To_Use_opens_the_manual_window_that_pages_between_the_PDFs_of_its_folder()
	{
		using (var w = new MainWindow())
		{
			var menu = w.Field<ToolStripMenuItem>("howToUseToolStripMenuItem");
			// No manual folder: an empty list, 0/0.
			w.Act(() => menu.PerformClick());
			var none = w.Get(() => Application.OpenForms.OfType<LoRa.Form_manual>().Single());
			Assert.Equal("0/0", w.Get(() => FormField<TextBox>(none, "TB_MAN_PAGE").Text));
			Assert.Equal(0, w.Get(() => FormField<ComboBox>(none, "CB_MANUAL_TITLE").Items.Count));
			w.Act(() => none.Close());

			Directory.CreateDirectory(Path.Combine(w.Dir, "MANUAL"));
			File.WriteAllText(Path.Combine(w.Dir, "MANUAL", "a_user.pdf"), "%PDF-1.4\n");
			File.WriteAllText(Path.Combine(w.Dir, "MANUAL", "b_setup.PDF"), "%PDF-1.4\n");
			File.WriteAllText(Path.Combine(w.Dir, "MANUAL", "notes.txt"), "");
			w.Act(() => menu.PerformClick());
			var man = w.Get(() => Application.OpenForms.OfType<LoRa.Form_manual>().Single());
			var titles = FormField<ComboBox>(man, "CB_MANUAL_TITLE");
			var page = FormField<TextBox>(man, "TB_MAN_PAGE");
			var viewer = FormField<Control>(man, "axAcroPDF1");
			Assert.Equal(new[] { "a_user.pdf", "b_setup.PDF" }, w.Get(() => titles.Items.Cast<string>().ToArray()));
			Assert.Equal("1/2", w.Get(() => page.Text));
			Assert.EndsWith("a_user.pdf", w.Get(() => viewer.Text));
			// The page buttons and the list lie inside the window, below the viewer.
			var buttons = FormField<Panel>(man, "PN_PAGE_BUTTON");
			Assert.True(w.Get(() => buttons.Top > viewer.Bottom && buttons.Bottom <= man.ClientSize.Height && buttons.Right <= man.ClientSize.Width));
			w.Act(() => FormField<Button>(man, "BT_RIGHT").PerformClick());
			Assert.Equal("2/2", w.Get(() => page.Text));
			Assert.EndsWith("b_setup.PDF", w.Get(() => viewer.Text));
			w.Act(() => FormField<Button>(man, "BT_RIGHT").PerformClick());
			Assert.Equal("2/2", w.Get(() => page.Text));
			w.Act(() => FormField<Button>(man, "BT_LEFT").PerformClick());
			Assert.Equal("1/2", w.Get(() => page.Text));
			w.Act(() => man.Close());
		}
	}
}
