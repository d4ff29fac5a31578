using System;
using System.Collections.Generic;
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
using PdfSharp.Snippets.Font;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFSplitMerge.Tests
{
	/// <summary>
	/// A started main window with the default settings, an input and an output folder, and the
	/// means to make PDFs whose pages say "name-n" and to read which pages came out. Message
	/// boxes are closed as they open, and their captions kept in Boxes.
	/// </summary>
	public class Harness : IDisposable
	{
		static Harness()
		{
			GlobalFontSettings.UseWindowsFontsUnderWindows = true;
			GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
		}

		public readonly string Root = Path.Combine(Path.GetTempPath(), "pdfsm-" + Guid.NewGuid().ToString("N"));
		public readonly string In, Out;
		public readonly Form1 Form = new Form1();
		public readonly List<string> Boxes = new List<string>();
		readonly Timer closer = new Timer();

		public Harness(bool restore = true)
		{
			In = Directory.CreateDirectory(Path.Combine(Root, "in")).FullName;
			Out = Directory.CreateDirectory(Path.Combine(Root, "out")).FullName;
			closer.Interval = 100;
			closer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
				{
					Boxes.Add(box.Text);
					box.Close();
				}
			};
			closer.Start();
			Form.Show();
			if (restore)
			{
				Get<Button>("buttonRestore").PerformClick();
				Get<TextBox>("textBoxSavepath").Text = Out;
			}
		}

		public void Dispose()
		{
			closer.Dispose();
			// Under Mono a NotifyIcon does not join the form's container, so the form leaves it be.
			Get<NotifyIcon>("notifyIcon1").Dispose();
			Form.Dispose();
			Directory.Delete(Root, true);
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

		/// <summary>Lists the PDFs of the input folder anew, as "Add folder..." does.</summary>
		public void List()
		{
			Get<ListView>("listView1").Items.Clear();
			Call("ADDFOLDER", In);
		}

		/// <summary>Ticks the action and method radios, types the page list and presses Start.</summary>
		public void Start(string action, string method, string pages = null, bool list = true)
		{
			if (list)
			{
				List();
			}
			Tick(action, method);
			if (pages != null)
			{
				Get<TextBox>("textBoxCustom").Text = pages;
			}
			Get<Button>("buttonStart").PerformClick();
		}

		/// <summary>Writes name.pdf into the input folder; each page says "name-n" but the blank ones.</summary>
		public string MakePdf(string name, int pages, int blank = 0, Action<PdfDocument> more = null)
		{
			PdfDocument doc = new PdfDocument();
			doc.Info.Author = "author of " + name;
			for (int n = 1; n <= pages; n++)
			{
				PdfPage page = doc.AddPage();
				if (n != blank)
				{
					using (XGraphics gfx = XGraphics.FromPdfPage(page))
					{
						gfx.DrawString(name + "-" + n, new XFont("Arial", 20), XBrushes.Black, 40, 60);
					}
				}
			}
			if (more != null)
			{
				more(doc);
			}
			string path = Path.Combine(In, name + ".pdf");
			doc.Save(path);
			return path;
		}

		/// <summary>What a poppler tool prints for a file, such as pdftotext's text or pdfinfo's fields.</summary>
		public static string Run(string tool, string file, string password = null)
		{
			ProcessStartInfo info = new ProcessStartInfo(tool, (password == null ? "" : "-upw " + password + " ") + "\"" + file + "\"" + (tool == "pdftotext" ? " -raw -" : ""));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process p = Process.Start(info))
			{
				return p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
			}
		}

		/// <summary>The page markers of a PDF in order, such as "a-1 a-3 b-1"; a blank page reads "_".</summary>
		public static string Pages(string file, string password = null)
		{
			string[] pages = Run("pdftotext", file, password).Split('\f');
			return string.Join(" ", pages.Take(pages.Length - 1).Select(t => Regex.Match(t, @"\b[a-z]+-\d+\b")).Select(m => m.Success ? m.Value : "_"));
		}

		/// <summary>How many trial watermarks the PDF shows.</summary>
		public static int Watermarks(string file, string password = null)
		{
			return Regex.Matches(Regex.Replace(Run("pdftotext", file, password), @"\s", ""), "toremovewatermark").Count;
		}
	}
}
