/*
 * Checks that Restore resets the controls and that chosen settings outlast the window. The first
 * harness sets the controls and closes its form, and a second harness built without a restore
 * reads them back. The second test also expects a ticked hot directory to send the new window to
 * the tray with its polling timer running.
 */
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
				// The controls are moved away from their defaults first, so each assertion below
				// shows a real reset.
				h.Tick("RadioSplit", "radioPart", "checkBoxADDSecurity", "checkBoxMeta", "checkBoxOpen");
				h.Get<NumericUpDown>("numericPagesPerFile").Value = 5;
				h.Get<Button>("buttonRestore").PerformClick();
				Assert.True(h.Get<RadioButton>("RadioMerge").Checked);
				Assert.True(h.Get<RadioButton>("radioAll").Checked);
				Assert.Equal(1, h.Get<NumericUpDown>("numericPagesPerFile").Value);
				Assert.False(h.Get<CheckBox>("checkBoxADDSecurity").Checked);
				// The security panel follows its checkbox, so unticking the box also disables the
				// panel.
				Assert.False(h.Get<Panel>("panelSecurity").Enabled);
				Assert.False(h.Get<CheckBox>("checkBoxMeta").Checked);
				Assert.False(h.Get<CheckBox>("checkBoxOpen").Checked);
				Assert.True(h.Get<CheckBox>("checkBoxSeparateFolder").Checked);
				Assert.True(h.Get<RadioButton>("radioHighPrinting").Checked);
				Assert.Equal(Environment.UserName, h.Get<TextBox>("txtAuthor").Text);
				Assert.EndsWith("Untitled.pdf", h.Get<TextBox>("textBoxSavepath").Text);
			}
		}

		[Fact]
		public void ChosenSettingsComeBackInTheNextWindowWhichWatchesFromTheTray()
		{
			string input;
			using (Harness h = new Harness())
			{
				input = h.In;
				h.Tick("RadioRemove", "radioPart", "checkBoxADDSecurity", "checkBoxRestrictions", "checkBoxPrinting", "radioLowPrinting",
					"checkBoxHotDirectory", "checkBoxBookmark", "checkBoxCreateBookmark", "checkBoxOpen");
				h.Get<TextBox>("textBoxCustom").Text = "2-3";
				h.Get<NumericUpDown>("numericPagesPerFile").Value = 4;
				h.Get<TextBox>("txtTitle").Text = "T";
				h.Get<TextBox>("txtOwnerPassword").Text = "o";
				h.Get<TextBox>("txtInputDir").Text = h.In;
				h.Get<CheckBox>("checkBoxSeparateFolder").Checked = false;
				// The form is closed explicitly before the harness disposes it, and the settings
				// are expected to be saved by this point.
				h.Form.Close();
			}
			// Passing false skips the restore, so the defaults and the harness output path do not
			// overwrite the loaded settings.
			using (Harness h = new Harness(false))
			{
				// DoEvents lets pending window messages run before the controls are checked.
				Application.DoEvents();
				Assert.True(h.Get<RadioButton>("RadioRemove").Checked);
				Assert.True(h.Get<RadioButton>("radioPart").Checked);
				Assert.Equal("2-3", h.Get<TextBox>("textBoxCustom").Text);
				Assert.Equal(4, h.Get<NumericUpDown>("numericPagesPerFile").Value);
				Assert.Equal("T", h.Get<TextBox>("txtTitle").Text);
				Assert.True(h.Get<CheckBox>("checkBoxRestrictions").Checked);
				Assert.Equal("o", h.Get<TextBox>("txtOwnerPassword").Text);
				Assert.True(h.Get<CheckBox>("checkBoxPrinting").Checked);
				Assert.True(h.Get<RadioButton>("radioLowPrinting").Checked);
				Assert.True(h.Get<CheckBox>("checkBoxCreateBookmark").Checked);
				Assert.True(h.Get<CheckBox>("checkBoxOpen").Checked);
				Assert.False(h.Get<CheckBox>("checkBoxSeparateFolder").Checked);
				Assert.Equal(input, h.Get<TextBox>("txtInputDir").Text);
				Assert.True(h.Get<NotifyIcon>("notifyIcon1").Visible);
				Assert.True(h.Get<Timer>("timerHotDir").Enabled);
				h.Get<CheckBox>("checkBoxHotDirectory").Checked = false;
			}
		}
	}
}
