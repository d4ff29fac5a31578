/*
 * Checks that typed document properties, security settings and passwords for locked inputs reach
 * the output. Each test writes PDFs, runs the remove action and reads the result back with pdfinfo
 * or pdftotext. TypeLabel reaches the list view's private label editor by reflection, so the
 * password entry made through label editing runs without a keyboard.
 */
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PDFSplitMerge.Tests
{
	public class OptionTests
	{
		[Fact]
		public void OutputTakesTheTypedPropertiesOrTheSources()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 2);
				h.Get<TextBox>("txtAuthor").Text = "Ann";
				h.Get<TextBox>("txtTitle").Text = "The title";
				h.Get<TextBox>("txtSubject").Text = "The subject";
				h.Get<TextBox>("txtKeyword").Text = "key words";
				string result = Path.Combine(h.Out, "a.pdf");
				h.Start("RadioRemove", "radioEven");
				string info = Harness.Run("pdfinfo", result);
				Assert.Matches(@"Author:\s+Ann\n", info);
				Assert.Matches(@"Title:\s+The title\n", info);
				Assert.Matches(@"Subject:\s+The subject\n", info);
				Assert.Matches(@"Keywords:\s+key words\n", info);
				// With checkBoxMeta ticked, the typed Author gives way to the source's author,
				// which MakePdf set to "author of a".
				h.Tick("checkBoxMeta");
				h.Start("RadioRemove", "radioEven");
				Assert.Matches(@"Author:\s+author of a\n", Harness.Run("pdfinfo", result));
			}
		}

		[Fact]
		public void PasswordsAndTickedPermissionsReachThePdfsharpOutput()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("a", 2);
				h.Tick("checkBoxADDSecurity", "checkBoxUserPassword", "checkBoxRestrictions", "checkBoxPrinting", "radioLowPrinting", "checkBoxCommenting");
				// The password is typed with spaces around it, yet the output opens with plain
				// "u", so the surrounding spaces are expected to be dropped.
				h.Get<TextBox>("txtUserPassword").Text = " u ";
				h.Get<TextBox>("txtOwnerPassword").Text = "o";
				string result = Path.Combine(h.Out, "a.pdf");
				h.Start("RadioRemove", "radioEven");
				Assert.Contains("Incorrect password", Harness.Run("pdfinfo", result));
				Assert.Equal("a-1", Harness.Pages(result, "u"));
				// Low-resolution printing still reads print:yes, and copying was left unticked, so
				// it reads copy:no.
				Assert.Contains("print:yes copy:no change:no addNotes:yes", Harness.Run("pdfinfo", result, "u"));
			}
		}

		[Fact]
		public void ProtectedInputIsMarkedAndOpensWithTheEnteredPassword()
		{
			using (Harness h = new Harness())
			{
				h.MakePdf("p", 2, 0, doc => doc.SecuritySettings.UserPassword = "secret");
				h.List();
				ListViewItem row = h.Get<ListView>("listView1").Items[0];
				// A locked file is listed with "Required" in its first column, its page count in
				// the second column, and red text.
				Assert.Equal("Required", row.Text);
				Assert.Equal("2", row.SubItems[1].Text);
				Assert.Equal(Color.Red, row.ForeColor);
				row.Selected = true;
				h.Get<ToolStripMenuItem>("enterPasswordToolStripMenuItem").PerformClick();
				Assert.Equal("Wrong!", TypeLabel(h, "wrong"));
				// A wrong password leaves the row red, raises one box captioned "Error!", and
				// leaves "Wrong!" in the editor.
				Assert.Equal(new[] { "Error!" }, h.Boxes);
				Assert.Equal(Color.Red, row.ForeColor);
				TypeLabel(h, "secret");
				Assert.Equal(Color.Green, row.ForeColor);
				// Passing false skips the relisting, which would clear the rows and the password
				// just entered.
				h.Start("RadioRemove", "radioEven", null, false);
				Assert.Equal("p-1", Harness.Pages(Path.Combine(h.Out, "p.pdf")));
			}
		}

		// Types into the list's label editor and presses Enter, through Mono's own editor; returns
		// what the editor shows afterwards.
		static string TypeLabel(Harness h, string text)
		{
			BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
			ListView list = h.Get<ListView>("listView1");
			object items = typeof(ListView).GetField("item_control", flags).GetValue(list);
			FieldInfo box = items.GetType().GetField("edit_text_box", flags);
			((TextBox)box.GetValue(items)).Text = text;
			// Invoking LabelEditFinished directly, with the edit box as sender, stands in for
			// pressing Enter.
			items.GetType().GetMethod("LabelEditFinished", flags).Invoke(items, new object[] { box.GetValue(items), System.EventArgs.Empty });
			// The box is read again after the edit, so the result shows what the form put back,
			// such as "Wrong!".
			return ((TextBox)box.GetValue(items)).Text;
		}
	}
}
