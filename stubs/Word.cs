// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word). Word is a host
// program that is not here; this plain stand-in holds only the members the program calls. It opens
// the .rtf, keeps the footer text typed into it, and SaveAs writes the .doc (the RTF itself, which
// Word reads as a document) or a one-font PDF of the document's text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
	public enum WdSaveFormat { wdFormatDocument = 0, wdFormatDocument97 = 0, wdFormatRTF = 6, wdFormatPDF = 17 }
	public enum WdSeekView { wdSeekMainDocument = 0, wdSeekCurrentPageFooter = 10 }
	public enum WdBorderType { wdBorderBottom = -3 }
	public enum WdLineStyle { wdLineStyleSingle = 1 }
	public enum WdLineWidth { wdLineWidth075pt = 6 }
	public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }
	public enum WdFieldType { wdFieldPage = 33, wdFieldNumPages = 26 }
	public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

	public interface _Application
	{
		Documents Documents { get; }
		void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
	}

	public interface Application : _Application { }

	public class ApplicationClass : Application
	{
		public Documents Documents { get; } = new Documents();

		/// <summary>There is no Word process to end; the stand-in holds no state beyond its documents.</summary>
		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
	}

	public class Documents
	{
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
			ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
			ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
			ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
		{
			return new Document(File.ReadAllText(Path.GetFullPath((string)FileName), System.Text.Encoding.Default));
		}
	}

	public class Document
	{
		internal readonly string Rtf;
		internal readonly StringBuilder Footer = new StringBuilder();

		internal Document(string rtf)
		{
			Rtf = rtf;
			ActiveWindow = new Window(this);
		}

		public Window ActiveWindow { get; }

		public void Activate() { }

		public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
			ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
			ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
			ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
		{
			bool pdf = (WdSaveFormat)FileFormat == WdSaveFormat.wdFormatPDF;
			string name = Path.GetFullPath((string)FileName);
			if (Path.GetExtension(name) == "")
				name += pdf ? ".pdf" : ".doc";
			if (pdf)
				File.WriteAllBytes(name, Pdf(Text() + "\n\n" + Footer));
			else
				File.WriteAllText(name, Rtf, System.Text.Encoding.Default);
		}

		/// <summary>The document's text without RTF control words and groups.</summary>
		internal string Text()
		{
			string s = Regex.Replace(Rtf, @"\{\\\*[^{}]*\}|\{\\(fonttbl|colortbl|stylesheet|info)([^{}]|\{[^{}]*\})*\}", "");
			s = Regex.Replace(s, @"\\(par|line)\b ?", "\n");
			s = Regex.Replace(s, @"\\tab\b ?", "\t");
			s = Regex.Replace(s, @"\\'([0-9a-fA-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
			s = Regex.Replace(s, @"\\([{}\\])", "$1");
			s = Regex.Replace(s, @"\\[a-zA-Z]+-?\d* ?|[{}\r]", "");
			return s.Trim();
		}

		/// <summary>A PDF of the lines in Helvetica, 60 lines a page.</summary>
		static byte[] Pdf(string text)
		{
			var lines = text.Replace("\t", "    ").Split('\n');
			var objs = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
			var kids = new List<string>();
			for (int p = 0; p * 60 < lines.Length || p == 0; p++)
			{
				var sb = new StringBuilder("BT /F1 9 Tf 40 800 Td 12 TL\n");
				for (int i = p * 60; i < Math.Min(lines.Length, p * 60 + 60); i++)
					sb.Append('(').Append(lines[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
				sb.Append("ET");
				objs.Add("<< /Length " + sb.Length + " >>\nstream\n" + sb + "\nendstream");
				objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objs.Count + " 0 R >>");
				kids.Add(objs.Count + " 0 R");
			}
			objs[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (int i = 0; i < objs.Count; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objs.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (int o in offsets)
				pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
			pdf.Append("trailer\n<< /Size ").Append(objs.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			return System.Text.Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
		}
	}

	public class Window
	{
		readonly Document doc;

		internal Window(Document d)
		{
			doc = d;
			Selection = new Selection(d);
		}

		public Pane ActivePane { get; } = new Pane();
		public Selection Selection { get; }

		/// <summary>
		/// Does nothing here, whereas Word's Window.Close closes the document's window.
		/// </summary>
		public void Close(ref object SaveChanges, ref object RouteDocument) { }
	}

	public class Pane
	{
		public View View { get; } = new View();
	}

	public class View
	{
		public WdSeekView SeekView { get; set; }
	}

	public class Selection
	{
		readonly Document doc;

		internal Selection(Document d) { doc = d; }

		public Borders Borders { get; } = new Borders();
		public Paragraphs Paragraphs { get; } = new Paragraphs();
		public Font Font { get; } = new Font();
		public Range Range { get; } = new Range();
		public Fields Fields => new Fields(doc);

		/// <summary>
		/// The text always goes to the footer buffer, whatever SeekView holds; Word's TypeText
		/// inserts at the selection of the current view.
		/// </summary>
		public void TypeText(string Text) { doc.Footer.Append(Text); }
	}

	public class Borders
	{
		/// <summary>
		/// Each index gives a new Border that nothing reads, so the style and width set on it are
		/// dropped; Word applies them to the selection.
		/// </summary>
		public Border this[WdBorderType Index] => new Border();
	}

	public class Border
	{
		public WdLineStyle LineStyle { get; set; }
		public WdLineWidth LineWidth { get; set; }
	}

	public class Paragraphs
	{
		public WdParagraphAlignment Alignment { get; set; }
	}

	public class Font
	{
		public string Name { get; set; }
		public float Size { get; set; }
		public int Bold { get; set; }
	}

	public class Range { }

	public class Fields
	{
		readonly Document doc;

		internal Fields(Document d) { doc = d; }

		/// <summary>A page field shows as "1", a page-count field as the number of pages in the PDF.</summary>
		public void Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting)
		{
			// Word's NUMPAGES field counts laid-out pages; here the count comes from the line
			// count of Text(), so 100 lines give (100 + 62) / 60 = 2.
			doc.Footer.Append((WdFieldType)Type == WdFieldType.wdFieldPage ? "1" : Math.Max(1, (doc.Text().Split('\n').Length + 62) / 60).ToString());
		}
	}
}
