using System;
using System.Windows.Forms;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;

namespace PDFSplitMerge
{
	static class Program
	{
		/// <summary>
		/// The main entry point. PDFsharp takes Windows' own fonts under Windows and falls back to
		/// the font that its package ships everywhere else.
		/// </summary>
		[STAThread]
		static void Main()
		{
			GlobalFontSettings.UseWindowsFontsUnderWindows = true;
			GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}
	}
}
