using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PDFSplitMerge.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void RestoreDefaultsFillsTheControls()
		{
			using (Harness h = new Harness())
			{
				h.Tick("RadioSplit", "radioPart", "checkBoxADDSecurity", "checkBoxMeta", "checkBoxOpen");
				h.Get<NumericUpDown>("PR").Value = 5;
				h.Get<Button>("buttonRestore").PerformClick();
				Assert.True(h.Get<RadioButton>("RadioMerge").Checked);
				Assert.True(h.Get<RadioButton>("radioAll").Checked);
				Assert.Equal(1, h.Get<NumericUpDown>("PR").Value);
				Assert.False(h.Get<CheckBox>("checkBoxADDSecurity").Checked);
				Assert.False(h.Get<Panel>("panelSecurity").Enabled);
				Assert.False(h.Get<CheckBox>("checkBoxMeta").Checked);
				Assert.False(h.Get<CheckBox>("checkBoxOpen").Checked);
				Assert.True(h.Get<CheckBox>("checkBoxSeparateFolder").Checked);
				Assert.True(h.Get<RadioButton>("radioHighPrinting").Checked);
				Assert.Equal(Environment.UserName, h.Get<TextBox>("txtAuthor").Text);
				Assert.EndsWith("Untitled.pdf", h.Get<TextBox>("textBoxSavepath").Text);
			}
		}
	}
}
