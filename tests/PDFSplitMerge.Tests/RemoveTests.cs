/*
 * Checks the remove action. Odd, even and listed pages are dropped from each input, and radioAll
 * removes blank pages instead. Each result keeps the source's file name, and each failure is
 * expected to surface as a message box.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PDFSplitMerge.Tests
{
	public class RemoveTests
	{
		[Fact]
		public void RemoveOddEvenAndListedPagesKeepsTheSourceName()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 5);
				string result = Path.Combine(h.Out, "a.pdf");
				h.Start("RadioRemove", "radioOdd");
				Assert.Equal("a-2 a-4", Harness.Pages(result));
				Assert.Equal(2, Harness.Watermarks(result));
				h.Start("RadioRemove", "radioEven");
				Assert.Equal("a-1 a-3 a-5", Harness.Pages(result));
				// Of the 5 pages, removing the list "2-3,5" keeps pages 1 and 4.
				h.Start("RadioRemove", "radioPart", "2-3,5");
				Assert.Equal("a-1 a-4", Harness.Pages(result));
			}
		}

		[Fact]
		public void RemoveBlankPagesThroughPdftkWithItsInfoAndSecurity()
		{
			using (Harness h = new Harness())
			{
				// The third argument makes page 3 the blank one, so it is the page expected to be
				// removed.
				h.MakePdf("a", 4, 3);
				h.Tick("checkBoxADDSecurity", "checkBoxUserPassword", "checkBoxRestrictions", "checkBoxPrinting", "checkBoxCopying", "checkBoxCommenting");
				h.Get<TextBox>("txtUserPassword").Text = "u";
				h.Get<TextBox>("txtOwnerPassword").Text = "o";
				h.Start("RadioRemove", "radioAll");
				string result = Path.Combine(h.Out, "a.pdf");
				Assert.Contains("Incorrect password", Harness.Run("pdfinfo", result));
				Assert.Equal("a-1 a-2 a-4", Harness.Pages(result, "u"));
				Assert.Equal(3, Harness.Watermarks(result, "u"));
				string info = Harness.Run("pdfinfo", result, "u");
				Assert.Matches(@"Creator:\s+RalvoTec PDF Split & Merge", info);
				// Copying is ticked here, unlike in the option tests, so the output reads
				// copy:yes.
				Assert.Contains("print:yes copy:yes change:no addNotes:yes", info);
			}
		}

		[Fact]
		public void RemoveSaysWhichFileItCouldNotOpenOrClean()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("p", 2, 0, doc => doc.SecuritySettings.UserPassword = "secret");
				h.Start("RadioRemove", "radioOdd");
				h.Start("RadioRemove", "radioEven");
				h.Start("RadioRemove", "radioPart", "1");
				Assert.Equal(new[] { "Error", "Error", "Error" }, h.Boxes);
				File.Delete(Path.Combine(h.In, "p.pdf"));
				h.Boxes.Clear();
				// Blank removal: a file of blank pages only, one with none, one that is no PDF.
				h.MakePdf("e", 1, 1);
				h.MakePdf("n", 2);
				File.WriteAllText(Path.Combine(h.In, "z.pdf"), "no pdf");
				h.Start("RadioRemove", "radioAll");
				// The boxes follow the file order e, n, z. The all-blank file gives an error, the
				// file without blanks gives a message, and the non-PDF gives an error, and none of
				// them writes an output.
				Assert.Equal(new[] { "Error", "Message", "Error" }, h.Boxes);
				Assert.Empty(Directory.GetFileSystemEntries(h.Out));
			}
		}
	}
}
