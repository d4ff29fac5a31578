using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PDFSplitMerge.Tests
{
	public class MergeTests
	{
		[Fact]
		public void MergeAllPagesOfEveryFileInListOrder()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("b", 2);
				h.MakePdf("a", 3);
				string merged = Path.Combine(h.Out, "merged.pdf");
				h.Get<TextBox>("textBoxSavepath").Text = merged;
				h.Start("RadioMerge", "radioAll");
				Assert.Equal("a-1 a-2 a-3 b-1 b-2", Harness.Pages(merged));
				Assert.Equal(5, Harness.Watermarks(merged));
			}
		}
	}
}
