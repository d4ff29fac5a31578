/*
 * Checks the split action: every N pages, odd or even pages one file each, and a page list with
 * one file per token. Output goes into a folder named after the source unless
 * checkBoxSeparateFolder is cleared. Names returns a folder's file names sorted, so they can be
 * compared with a fixed array.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PDFSplitMerge.Tests
{
	public class SplitTests
	{
		[Fact]
		public void SplitEveryNPagesIntoAFolderNamedAfterTheSource()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 5);
				// Five pages at two per file give three files, each named after its first page:
				// pages 1-2, pages 3-4, and page 5 alone.
				h.Get<NumericUpDown>("numericPagesPerFile").Value = 2;
				h.Start("RadioSplit", "radioAll");
				string dir = Path.Combine(h.Out, "a");
				Assert.Equal(3, Directory.GetFiles(dir).Length);
				Assert.Equal("a-1 a-2", Harness.Pages(Path.Combine(dir, "a_1.pdf")));
				Assert.Equal("a-3 a-4", Harness.Pages(Path.Combine(dir, "a_3.pdf")));
				Assert.Equal("a-5", Harness.Pages(Path.Combine(dir, "a_5.pdf")));
				// There is one watermark per page, so the two-page part shows two.
				Assert.Equal(2, Harness.Watermarks(Path.Combine(dir, "a_3.pdf")));
			}
		}

		[Fact]
		public void SplitOddAndEvenPagesIntoOneFileAPage()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 5);
				// With the box cleared, the parts go straight into the output folder.
				h.Get<CheckBox>("checkBoxSeparateFolder").Checked = false;
				h.Start("RadioSplit", "radioOdd");
				Assert.Equal(new[] { "a_1.pdf", "a_3.pdf", "a_5.pdf" }, Names(h.Out));
				Assert.Equal("a-5", Harness.Pages(Path.Combine(h.Out, "a_5.pdf")));
				Assert.Equal(1, Harness.Watermarks(Path.Combine(h.Out, "a_5.pdf")));
				// The folder is emptied so that the even run's names are not mixed with the odd
				// run's.
				Directory.Delete(h.Out, true);
				Directory.CreateDirectory(h.Out);
				h.Start("RadioSplit", "radioEven");
				Assert.Equal(new[] { "a_2.pdf", "a_4.pdf" }, Names(h.Out));
				Assert.Equal("a-4", Harness.Pages(Path.Combine(h.Out, "a_4.pdf")));
			}
		}

		[Fact]
		public void SplitByListWritesOneFileAToken()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 5);
				// Here files are numbered by token, not by page: "1-2" gives a_1 and "4" gives
				// a_2.
				h.Start("RadioSplit", "radioPart", "1-2,4");
				Assert.Equal("a-1 a-2", Harness.Pages(Path.Combine(h.Out, "a", "a_1.pdf")));
				Assert.Equal("a-4", Harness.Pages(Path.Combine(h.Out, "a", "a_2.pdf")));
				Assert.Equal(1, Harness.Watermarks(Path.Combine(h.Out, "a", "a_2.pdf")));
			}
		}

		[Fact]
		public void SplitStopsAFileAtABadTokenSaysSoAndGoesOnWithTheNext()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 3);
				h.MakePdf("b", 3);
				// For each file, token 2 is written, x stops that file with an Error box, and
				// token 1 is never reached, so each file yields one part and two boxes appear in
				// all.
				h.Start("RadioSplit", "radioPart", "2,x,1");
				Assert.Equal(new[] { "a_1.pdf" }, Names(Path.Combine(h.Out, "a")));
				Assert.Equal(new[] { "b_1.pdf" }, Names(Path.Combine(h.Out, "b")));
				Assert.Equal("b-2", Harness.Pages(Path.Combine(h.Out, "b", "b_1.pdf")));
				Assert.Equal(new[] { "Error", "Error" }, h.Boxes);
			}
		}

		[Fact]
		public void SplitSaysWhichFileItCouldNotOpen()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("p", 2, 0, doc => doc.SecuritySettings.UserPassword = "secret");
				h.Start("RadioSplit", "radioAll");
				h.Start("RadioSplit", "radioOdd");
				h.Start("RadioSplit", "radioEven");
				Assert.Equal(new[] { "Error", "Error", "Error" }, h.Boxes);
				// A locked source yields neither files nor a folder of its own.
				Assert.Empty(Directory.GetFileSystemEntries(h.Out));
			}
		}

		static string[] Names(string dir)
		{
			string[] names = Directory.GetFiles(dir);
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = Path.GetFileName(names[i]);
			}
			// Directory.GetFiles promises no order, so the names are sorted before comparison.
			System.Array.Sort(names);
			return names;
		}
	}
}
