// Stand-in for Adobe Acrobat's ActiveX viewer control (AxAcroPDFLib.AxAcroPDF), which is a Windows
// COM control that is not here. It shows the name of the file it was given instead of the document,
// in its own colours, so that it does not take the manual window's black.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
	public class AxAcroPDF : Label, ISupportInitialize
	{
		string file;

		public AxAcroPDF()
		{
			BackColor = Color.White;
			ForeColor = Color.Black;
		}

		public AxHost.State OcxState { get; set; }

		public string src
		{
			get { return file; }
			set { file = value; Text = value; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
