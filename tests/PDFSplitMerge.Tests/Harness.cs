using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PDFSplitMerge;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Snippets.Font;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFSplitMerge.Tests
{
	/// <summary>
	/// A started main window with the default settings, an input and an output folder, and the
	/// means to make PDFs whose pages say "name-n" and to read which pages came out.
	/// </summary>
	public class Harness : IDisposable
	{
		static Harness()
		{
			GlobalFontSettings.UseWindowsFontsUnderWindows = true;
			GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
		}

		public readonly string In = Temp("in"), Out = Temp("out");
		public readonly Form1 Form = new Form1();

		public Harness()
		{
			Form.Show();
			Get<Button>("buttonRestore").PerformClick();
			Get<TextBox>("textBoxSavepath").Text = Out;
		}

		public void Dispose()
		{
			Form.Dispose();
		}

		public static string Temp(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "pdfsm-" + Guid.NewGuid().ToString("N").Substring(0, 8), name);
			Directory.CreateDirectory(dir);
			return dir;
		}

		public T Get<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public object Call(string method, params object[] args)
		{
			return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
		}

		public void Tick(params string[] boxes)
		{
			foreach (string box in boxes)
			{
				Get<ButtonBase>(box).GetType().GetProperty("Checked").SetValue(Get<ButtonBase>(box), true);
			}
		}

		/// <summary>Lists the input folder, ticks the action and method radios and presses Start.</summary>
		public void Start(string action, string method)
		{
			Call("ADDFOLDER", In);
			Tick(action, method);
			Get<Button>("buttonStart").PerformClick();
		}

		/// <summary>Writes name.pdf into the input folder; each page says "name-n" but the blank ones.</summary>
		public string MakePdf(string name, int pages, params int[] blank)
		{
			PdfDocument doc = new PdfDocument();
			doc.Info.Author = "author of " + name;
			for (int n = 1; n <= pages; n++)
			{
				PdfPage page = doc.AddPage();
				if (!blank.Contains(n))
				{
					using (XGraphics gfx = XGraphics.FromPdfPage(page))
					{
						gfx.DrawString(name + "-" + n, new XFont("Arial", 20), XBrushes.Black, 40, 60);
					}
				}
			}
			string path = Path.Combine(In, name + ".pdf");
			doc.Save(path);
			return path;
		}

		/// <summary>The text of a PDF, its pages ended by form feeds.</summary>
		public static string Text(string file, string password = null)
		{
			ProcessStartInfo info = new ProcessStartInfo("pdftotext", "-raw " + (password == null ? "" : "-upw " + password + " ") + "\"" + file + "\" -");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			using (Process p = Process.Start(info))
			{
				return p.StandardOutput.ReadToEnd();
			}
		}

		/// <summary>The page markers of a PDF in order, such as "a-1 a-3 b-1"; a blank page reads "_".</summary>
		public static string Pages(string file, string password = null)
		{
			string[] pages = Text(file, password).Split('\f');
			return string.Join(" ", pages.Take(pages.Length - 1).Select(t => Regex.Match(t, @"\b[a-z]+-\d+\b")).Select(m => m.Success ? m.Value : "_"));
		}

		/// <summary>How many trial watermarks the PDF shows.</summary>
		public static int Watermarks(string file, string password = null)
		{
			return Regex.Matches(Regex.Replace(Text(file, password), @"\s", ""), "toremovewatermark").Count;
		}

		public static PdfDocument Open(string file, string password = null)
		{
			return PdfReader.Open(file, password, PdfDocumentOpenMode.Import);
		}
	}
}
