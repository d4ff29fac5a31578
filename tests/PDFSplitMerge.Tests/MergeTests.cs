/*
 * Checks the merge action end to end. Each test writes marked PDFs into the harness input folder
 * and points the save path at one merged file. It presses Start through the harness, then reads
 * the result back with pdftotext, PDFsharp or the captured message-box captions. The private
 * Outlines pair turns a file's bookmark tree into one string, so a whole tree is compared in a
 * single assertion.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PDFSplitMerge.Tests
{
	public class MergeTests
	{
		[Fact]
		public void MergeAllOddAndEvenPagesOfEveryFileInListOrder()
		{
			using (Harness h = new Harness())
			{
				// b is written before a, so the a-first result below shows that the merge follows
				// the list's order rather than the order in which the files were made.
				h.MakePdf("b", 2);
				h.MakePdf("a", 3);
				string merged = Path.Combine(h.Out, "merged.pdf");
				h.Get<TextBox>("textBoxSavepath").Text = merged;
				h.Start("RadioMerge", "radioAll");
				Assert.Equal("a-1 a-2 a-3 b-1 b-2", Harness.Pages(merged));
				// The watermark count matches the page count: five merged pages, five marks.
				Assert.Equal(5, Harness.Watermarks(merged));
				h.Start("RadioMerge", "radioOdd");
				Assert.Equal("a-1 a-3 b-1", Harness.Pages(merged));
				h.Start("RadioMerge", "radioEven");
				Assert.Equal("a-2 b-2", Harness.Pages(merged));
			}
		}

		[Fact]
		public void MergeListedPagesSkipsNumbersPastAFilesEnd()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 3);
				h.MakePdf("b", 5);
				string merged = Path.Combine(h.Out, "merged.pdf");
				h.Get<TextBox>("textBoxSavepath").Text = merged;
				h.Start("RadioMerge", "radioPart", "1,3-4");
				// a has only 3 pages, so the list's page 4 is skipped for a without raising a box,
				// while b gives pages 1, 3 and 4.
				Assert.Equal("a-1 a-3 b-1 b-3 b-4", Harness.Pages(merged));
				Assert.Empty(h.Boxes);
			}
		}

		[Fact]
		public void MergeOfAnEmptyPageListEndsInTheErrorBox()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 2);
				string merged = Path.Combine(h.Out, "merged.pdf");
				h.Get<TextBox>("textBoxSavepath").Text = merged;
				h.Start("RadioMerge", "radioPart", "");
				Assert.Equal(new[] { "Error", "Error" }, h.Boxes);
			}
		}

		[Fact]
		public void MergeSaysWhichFileItCouldNotOpen()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 2);
				h.MakePdf("p", 2, 0, doc => doc.SecuritySettings.UserPassword = "secret");
				string merged = Path.Combine(h.Out, "merged.pdf");
				h.Get<TextBox>("textBoxSavepath").Text = merged;
				h.Start("RadioMerge", "radioAll");
				// The password-protected file p cannot be opened, so only a's pages come out, and
				// a single Error box reports p.
				Assert.Equal("a-1 a-2", Harness.Pages(merged));
				Assert.Equal(new[] { "Error" }, h.Boxes);
			}
		}

		[Fact]
		public void MergeKeepsEachFilesBookmarksAndAddsOneAFile()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 3, 0, doc =>
				{
					doc.Outlines.Add("one", doc.Pages[0], true).Outlines.Add("three", doc.Pages[2], true);
					doc.Outlines.Add("two", doc.Pages[1], true);
				});
				h.MakePdf("b", 1, 0, doc => doc.Outlines.Add("b one", doc.Pages[0], true));
				string merged = Path.Combine(h.Out, "merged.pdf");
				h.Get<TextBox>("textBoxSavepath").Text = merged;
				h.Tick("checkBoxBookmark");
				h.Start("RadioMerge", "radioOdd");
				// Odd pages keep a-1, a-3 and b-1. The "two" bookmark pointed at a dropped page
				// and is gone, "three" moves to page 2, and b's bookmark moves to page 3.
				Assert.Equal("one>1(three>2) b one>3", Outlines(merged));
				h.Tick("checkBoxCreateBookmark");
				h.Start("RadioMerge", "radioOdd");
				// Creating bookmarks adds a top entry per file, named after the file and pointing
				// at its first kept page, with that file's own bookmarks nested under it.
				Assert.Equal("a.pdf>1(one>1(three>2)) b.pdf>3(b one>3)", Outlines(merged));
			}
		}

		// The bookmarks as "title>page(children)", pages counted from 1.
		static string Outlines(string file)
		{
			PdfDocument doc = PdfReader.Open(file, PdfDocumentOpenMode.Import);
			return Outlines(doc, doc.Outlines);
		}

		static string Outlines(PdfDocument doc, PdfOutlineCollection outlines)
		{
			// IndexOf returns -1 for a destination outside the page list, so such a bookmark would
			// print as page 0.
			return string.Join(" ", outlines.Select(o => o.Title + ">" + (doc.Pages.Cast<PdfPage>().ToList().IndexOf(o.DestinationPage) + 1)
				+ (o.Outlines.Count > 0 ? "(" + Outlines(doc, o.Outlines) + ")" : "")));
		}
	}
}
