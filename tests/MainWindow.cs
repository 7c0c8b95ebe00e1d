using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window started the way the program starts it (Module1.Main: the STA thread that runs
/// Application.Run(new Form1())), in a new temporary working directory. Act/Get run code on the
/// window's thread; Dispose closes the window without the closing question and waits for its
/// thread to end. One window at a time (tests run one after another, see xunit.runner.json).
/// Given a directory, the window starts there and Dispose leaves it in place, so a second window
/// can start where the first one left its files.
/// </summary>
public sealed class MainWindow : IDisposable
{
	public readonly LoRa.Form1 Form;
	public readonly string Dir;
	readonly string oldDir;

	readonly bool keepDir;

	public MainWindow(string dir = null)
	{
		oldDir = Environment.CurrentDirectory;
		keepDir = dir != null;
		Dir = dir ?? Path.Combine(Path.GetTempPath(), "lora-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Dir);
		Environment.CurrentDirectory = Dir;
		NewStartState();
		Module1.Main(new string[0]);
		for (int i = 0; i < 1200 && Form == null; i++)
		{
			Thread.Sleep(50);
			// Taken once its window exists on the window's thread: before that, Invoke would run
			// the code on the calling thread and make the controls it touches there.
			if (Application.OpenForms.Count > 0 && Application.OpenForms[0].InvokeRequired)
				Form = Application.OpenForms[0] as LoRa.Form1;
		}
		if (Form == null)
			throw new TimeoutException("the main window did not open within 60 s");
	}

	/// <summary>
	/// The program's static state (Module1, PrjData, SharedData) back to its start values, as a new
	/// start of the program has it, whatever an earlier window left there.
	/// </summary>
	static void NewStartState()
	{
		// An earlier window's resize thread (do_resize) looks at gStop_resizing every 500 ms; it
		// is given that time to end before the flag goes back to its start value.
		if (Module1.gStop_resizing == 1)
			Thread.Sleep(600);
		foreach (Type t in new[] { typeof(Module1), typeof(PrjData), typeof(SharedData) })
		{
			foreach (var f in t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsPointer)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
	}

	public void Act(Action a) => Form.Invoke(a);

	public T Get<T>(Func<T> f) => (T)Form.Invoke(f);

	/// <summary>Waits until done holds; a test fails when it does not within ms.</summary>
	public static void WaitFor(Func<bool> done, int ms)
	{
		var clock = System.Diagnostics.Stopwatch.StartNew();
		while (!done())
		{
			if (clock.ElapsedMilliseconds > ms)
				throw new TimeoutException("not done within " + ms + " ms");
			Thread.Sleep(50);
		}
	}

	/// <summary>A private member of Form1 (controls are private fields).</summary>
	public T Field<T>(string name) =>
		(T)typeof(LoRa.Form1).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Form);

	/// <summary>
	/// Fails unless each named control shows where a user can reach it in the window's present
	/// state: visible, not cut off by a parent that does not scroll, not under a sibling in front.
	/// </summary>
	public void AssertReachable(params string[] names)
	{
		foreach (string name in names)
			Assert.Null(Get(() => Unreachable(Field<Control>(name))) is string why ? name + ": " + why : null);
	}

	string Unreachable(Control c)
	{
		if (!c.Visible)
			return "not visible";
		Rectangle r = c.Parent.RectangleToScreen(c.Bounds);
		for (Control x = c; x.Parent != null; x = x.Parent)
		{
			Control par = x.Parent;
			foreach (Control s in par.Controls)
			{
				if (s == x)
					break;
				if (s.Visible && par.RectangleToScreen(s.Bounds).Contains(r))
					return "under " + Name(s) + " in " + Name(par);
			}
			if (par is ScrollableControl sc && sc.AutoScroll)
				continue;
			r.Intersect(par.RectangleToScreen(par.ClientRectangle));
			if (r.Width < 3 || r.Height < 3)
				return "outside " + Name(par);
		}
		return null;
	}

	string Name(Control c) => typeof(LoRa.Form1).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
		.FirstOrDefault(f => f.GetValue(Form) == c)?.Name;

	public void Dispose()
	{
		try
		{
			if (!Form.IsDisposed)
				Form.Invoke(new Action(() => { Module1.gStop_resizing = 1; Form.Dispose(); }));
		}
		catch (ObjectDisposedException) { }
		for (int i = 0; i < 200 && Application.OpenForms.Count > 0; i++)
			Thread.Sleep(50);
		Environment.CurrentDirectory = oldDir;
		if (!keepDir)
			try { Directory.Delete(Dir, true); } catch (IOException) { }
	}
}
