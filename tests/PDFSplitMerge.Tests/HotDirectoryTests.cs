using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PDFSplitMerge.Tests
{
	public class HotDirectoryTests
	{
		[Fact]
		public void DroppedFilesAreProcessedOnceTheirCountSettlesThenDeleted()
		{
			using (Harness h = new Harness())
			{
				h.Tick("checkBoxHotDirectory", "RadioSplit", "radioOdd");
				// With no input folder yet, the restart check waits instead of failing.
				h.Call("timerRestartPool_Tick", null, EventArgs.Empty);
				h.Get<TextBox>("txtInputDir").Text = h.In;
				h.Get<TextBox>("txtOutputDir").Text = h.Out;
				h.Get<Button>("buttonMinimize").PerformClick();
				Assert.True(h.Get<Timer>("timerHotDir").Enabled);
				h.MakePdf("a", 3);
				h.Call("timerHotDir_Tick", null, EventArgs.Empty);
				Assert.True(h.Get<Timer>("timerFileCheck").Enabled);
				Assert.False(h.Get<Timer>("timerHotDir").Enabled);
				// A file that arrives before the check sends the folder back to polling.
				h.MakePdf("b", 2);
				h.Call("timerFileCheck_Tick", null, EventArgs.Empty);
				Assert.True(h.Get<Timer>("timerHotDir").Enabled);
				Assert.Empty(Directory.GetFileSystemEntries(h.Out));
				h.Call("timerHotDir_Tick", null, EventArgs.Empty);
				// The restart that follows the batch can't start a program inside the test run.
				Record.Exception(() => h.Call("timerFileCheck_Tick", null, EventArgs.Empty));
				Assert.Equal("a-3", Harness.Pages(Path.Combine(h.Out, "a", "a_3.pdf")));
				Assert.Equal("b-1", Harness.Pages(Path.Combine(h.Out, "b", "b_1.pdf")));
				Assert.Empty(Directory.GetFiles(h.In));
			}
			// The restarted instance loads the same settings and goes on watching from the tray.
			using (Harness next = new Harness(false))
			{
				Application.DoEvents();
				Assert.True(next.Get<RadioButton>("radioOdd").Checked);
				Assert.True(next.Get<Timer>("timerHotDir").Enabled);
				Assert.True(next.Get<NotifyIcon>("notifyIcon1").Visible);
				next.Get<CheckBox>("checkBoxHotDirectory").Checked = false;
			}
		}
	}
}
