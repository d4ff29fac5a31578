using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bookmark;
using Microsoft.Win32;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;

namespace PDFSplitMerge
{
	public partial class Form1
	{
		// RemoveBlankPages deletes and recreates this folder whole, so it is the program's own
		// folder under the system temp folder, never the temp folder itself.
		private string systemTempPath = Path.Combine(Path.GetTempPath(), "PDFSplitMerge");
		// pdftk's password and permission arguments, built by SPLIT_MERGE_REMOVE for RemoveBlank.
		private string securityStrip = "";
		private string SecurityPermissions = "";
		// File counts of the input folder at the last two polls of the hot directory.
		private int fCount;
		private int fCount2;

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads the saved settings. On the very first run there are none yet, so the defaults
		/// are written first through buttonRestore_Click, which loads them itself.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			if (Registry.CurrentUser.OpenSubKey("Software\\CYDADOR") == null)
			{
				buttonRestore_Click(sender, e);
			}
			else
			{
				Reg_Load();
			}
		}

		/// <summary>
		/// The instance that the hot directory restarts goes on watching from the tray. This waits
		/// until the window is shown: hidden from the taskbar during Load, it is never mapped under Mono.
		/// </summary>
		private void Form1_Shown(object sender, EventArgs e)
		{
			if (checkBoxHotDirectory.Checked)
			{
				buttonMinimize_Click(sender, e);
			}
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			Reg_Save();
		}

		/// <summary>
		/// Reads HKCU\Software\CYDADOR into the controls. Each checkbox is set before the values
		/// that its CheckedChanged handler clears.
		/// </summary>
		private void Reg_Load()
		{
			RegistryKey rk1 = Registry.CurrentUser.OpenSubKey("Software\\CYDADOR");
			string action = rk1.GetValue("Action", "").ToString();
			RadioMerge.Checked = action == "Merge";
			RadioSplit.Checked = action == "Split";
			RadioRemove.Checked = action == "Remove";
			string method = rk1.GetValue("Method", "").ToString();
			radioAll.Checked = method == "All";
			radioOdd.Checked = method == "Odd";
			radioEven.Checked = method == "Even";
			radioPart.Checked = method == "Part";
			textBoxCustom.Text = rk1.GetValue("Part", "").ToString();
			numericPagesPerFile.Value = Convert.ToDecimal(rk1.GetValue("NoPages", "1"));
			checkBoxMeta.Checked = RegFlag(rk1, "PropertiesCheck");
			txtAuthor.Text = rk1.GetValue("Author", "").ToString();
			txtTitle.Text = rk1.GetValue("Title", "").ToString();
			txtSubject.Text = rk1.GetValue("Subject", "").ToString();
			txtKeyword.Text = rk1.GetValue("Keyword", "").ToString();
			checkBoxADDSecurity.Checked = RegFlag(rk1, "ADDSecurity");
			checkBoxUserPassword.Checked = RegFlag(rk1, "CheckUserPWD");
			txtUserPassword.Text = rk1.GetValue("uwd", "").ToString();
			checkBoxRestrictions.Checked = RegFlag(rk1, "CheckOwnerPWD");
			txtOwnerPassword.Text = rk1.GetValue("opwd", "").ToString();
			checkBoxFFilling.Checked = RegFlag(rk1, "FFill");
			checkBoxPrinting.Checked = RegFlag(rk1, "Printing");
			checkBoxCopying.Checked = RegFlag(rk1, "Copying");
			checkBoxModifying.Checked = RegFlag(rk1, "Modifying");
			checkBoxCommenting.Checked = RegFlag(rk1, "Comment");
			checkBoxCopyingAccessibility.Checked = RegFlag(rk1, "Copyforacces");
			radioHighPrinting.Checked = RegFlag(rk1, "PrintHigh");
			radioLowPrinting.Checked = !radioHighPrinting.Checked;
			checkBoxHotDirectory.Checked = RegFlag(rk1, "HotDir");
			txtInputDir.Text = rk1.GetValue("InputDirPath", "").ToString();
			txtOutputDir.Text = rk1.GetValue("OutputDirPath", "").ToString();
			checkBoxBookmark.Checked = RegFlag(rk1, "OldBookmark");
			checkBoxCreateBookmark.Checked = RegFlag(rk1, "NewBookmark");
			textBoxSavepath.Text = rk1.GetValue("OutputPath", "").ToString();
			checkBoxOpen.Checked = RegFlag(rk1, "Open");
			checkBoxSeparateFolder.Checked = RegFlag(rk1, "CreateFolder");
			string tab = rk1.GetValue("Tab", "").ToString();
			foreach (TabPage page in tabControl1.TabPages)
			{
				if (page.Text == tab)
				{
					tabControl1.SelectedTab = page;
				}
			}
			rk1.Close();
		}

		/// <summary>
		/// Writes the controls to HKCU\Software\CYDADOR under the names that buttonRestore_Click
		/// and Reg_Load use.
		/// </summary>
		private void Reg_Save()
		{
			RegistryKey rk1 = Registry.CurrentUser.CreateSubKey("Software\\CYDADOR");
			rk1.SetValue("Action", RadioSplit.Checked ? "Split" : RadioRemove.Checked ? "Remove" : "Merge");
			rk1.SetValue("Method", radioOdd.Checked ? "Odd" : radioEven.Checked ? "Even" : radioPart.Checked ? "Part" : "All");
			rk1.SetValue("Part", textBoxCustom.Text);
			rk1.SetValue("NoPages", numericPagesPerFile.Value.ToString());
			rk1.SetValue("PropertiesCheck", RegFlag(checkBoxMeta.Checked));
			rk1.SetValue("Author", txtAuthor.Text);
			rk1.SetValue("Title", txtTitle.Text);
			rk1.SetValue("Subject", txtSubject.Text);
			rk1.SetValue("Keyword", txtKeyword.Text);
			rk1.SetValue("ADDSecurity", RegFlag(checkBoxADDSecurity.Checked));
			rk1.SetValue("CheckUserPWD", RegFlag(checkBoxUserPassword.Checked));
			rk1.SetValue("CheckOwnerPWD", RegFlag(checkBoxRestrictions.Checked));
			rk1.SetValue("uwd", txtUserPassword.Text);
			rk1.SetValue("opwd", txtOwnerPassword.Text);
			rk1.SetValue("FFill", RegFlag(checkBoxFFilling.Checked));
			rk1.SetValue("Printing", RegFlag(checkBoxPrinting.Checked));
			rk1.SetValue("Copying", RegFlag(checkBoxCopying.Checked));
			rk1.SetValue("Modifying", RegFlag(checkBoxModifying.Checked));
			rk1.SetValue("Comment", RegFlag(checkBoxCommenting.Checked));
			rk1.SetValue("Copyforacces", RegFlag(checkBoxCopyingAccessibility.Checked));
			rk1.SetValue("PrintHigh", RegFlag(radioHighPrinting.Checked));
			rk1.SetValue("HotDir", RegFlag(checkBoxHotDirectory.Checked));
			rk1.SetValue("InputDirPath", txtInputDir.Text);
			rk1.SetValue("OutputDirPath", txtOutputDir.Text);
			rk1.SetValue("OldBookmark", RegFlag(checkBoxBookmark.Checked));
			rk1.SetValue("NewBookmark", RegFlag(checkBoxCreateBookmark.Checked));
			rk1.SetValue("OutputPath", textBoxSavepath.Text);
			rk1.SetValue("Open", RegFlag(checkBoxOpen.Checked));
			rk1.SetValue("CreateFolder", RegFlag(checkBoxSeparateFolder.Checked));
			rk1.Close();
		}

		private static string RegFlag(bool flag)
		{
			return flag ? "true" : "false";
		}

		// Settings are stored as the strings "true" and "false".
		private static bool RegFlag(RegistryKey key, string name)
		{
			return key.GetValue(name, "false").ToString() == "true";
		}

		/// <summary>
		/// The page count for the list, counted from the page objects in the file's text. It does
		/// not open the file through PDFsharp, so a protected file is counted too.
		/// </summary>
		private int GetNoOfPagesPDF(string file)
		{
			using (StreamReader doc = new StreamReader(file))
			{
				return new Regex(@"/Type\s*/Page[^s]").Matches(doc.ReadToEnd()).Count;
			}
		}

		/// <summary>
		/// Runs pdftk with cmdString as its arguments in the program's own folder, where the
		/// inism.dat that the arguments name ships, and waits until it ends. The arguments' paths
		/// are joined with backslashes, which become this system's separator.
		/// </summary>
		private void CreatePdf(string cmdString)
		{
			ProcessStartInfo info = new ProcessStartInfo("pdftk", cmdString.Replace('\\', Path.DirectorySeparatorChar));
			info.UseShellExecute = false;
			info.CreateNoWindow = true;
			info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Process.Start(info).WaitForExit();
		}

		/// <summary>
		/// Builds pdftk's security arguments when security is on, then runs the job of the
		/// selected action and method.
		/// </summary>
		private void SPLIT_MERGE_REMOVE()
		{
			if (checkBoxADDSecurity.Checked)
			{
				securityStrip = "";
				SecurityPermissions = "";
				if (checkBoxUserPassword.Checked)
				{
					securityStrip = "user_pw " + txtUserPassword.Text.Trim();
				}
				if (checkBoxRestrictions.Checked)
				{
					securityStrip = securityStrip + " owner_pw " + txtOwnerPassword.Text.Trim();
					if (checkBoxPrinting.Checked)
					{
						SecurityPermissions = SecurityPermissions + (radioHighPrinting.Checked ? " Printing" : " DegradedPrinting");
					}
					if (checkBoxCopying.Checked)
					{
						SecurityPermissions = SecurityPermissions + " CopyContents";
					}
					if (checkBoxCopyingAccessibility.Checked)
					{
						SecurityPermissions = SecurityPermissions + " ScreenReaders";
					}
					if (checkBoxCommenting.Checked)
					{
						SecurityPermissions = SecurityPermissions + " ModifyAnnotations";
					}
					if (checkBoxFFilling.Checked)
					{
						SecurityPermissions = SecurityPermissions + " FillIn";
					}
					if (checkBoxModifying.Checked)
					{
						SecurityPermissions = SecurityPermissions + " ModifyContents";
					}
					if (checkBoxAssemble.Checked)
					{
						SecurityPermissions = SecurityPermissions + " Assembly";
					}
				}
			}
			if (RadioMerge.Checked)
			{
				if (radioAll.Checked) MergePages(0, 1);
				else if (radioOdd.Checked) MergePages(0, 2);
				else if (radioEven.Checked) MergePages(1, 2);
				else if (radioPart.Checked) MergePart();
			}
			else if (RadioSplit.Checked)
			{
				if (radioAll.Checked) SplitByPageCount();
				else if (radioOdd.Checked) SplitOdd();
				else if (radioEven.Checked) SplitEven();
				else if (radioPart.Checked) SplitPart();
			}
			else if (RadioRemove.Checked)
			{
				if (radioAll.Checked) RemoveBlankPages();
				else if (radioOdd.Checked) RemoveOdd();
				else if (radioEven.Checked) RemoveEven();
				else if (radioPart.Checked) RemovePart();
			}
		}

		/// <summary>
		/// Merges pages first, first+step, ... (0-based) of every listed file, in list order, into
		/// the one file textBoxSavepath, with the bookmarks that checkBoxBookmark and
		/// checkBoxCreateBookmark ask for.
		/// </summary>
		private void MergePages(int first, int step)
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				progressBar1.Maximum = listView1.Items.Count;
				PdfDocument outputdoc = new PdfDocument();
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					try
					{
						PdfDocument doc1 = PdfReader.Open(listView1.Items[i].SubItems[3].Text, listView1.Items[i].SubItems[0].Text, PdfDocumentOpenMode.Import);
						// Each source page that is merged, with the page that it became.
						Dictionary<PdfPage, PdfPage> merged = new Dictionary<PdfPage, PdfPage>();
						for (int k = first; k < doc1.PageCount; k = k + step)
						{
							merged[doc1.Pages[k]] = outputdoc.AddPage(doc1.Pages[k]);
						}
						if (checkBoxBookmark.Checked && merged.Count > 0)
						{
							PdfOutlineCollection outlines = outputdoc.Outlines;
							if (checkBoxCreateBookmark.Checked)
							{
								outlines = outlines.Add(listView1.Items[i].SubItems[2].Text, merged[doc1.Pages[first]], true).Outlines;
							}
							BookmarkCopier.Copy(doc1.Outlines, merged, outlines);
						}
						progressBar1.Value = progressBar1.Value + 1;
					}
					catch (Exception ee)
					{
						MessageBox.Show(listView1.Items[i].SubItems[3].Text + "\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						progressBar1.Value = 0;
						progressBar1.Visible = false;
					}
				}

				string text = "Purchase RalvoTec PDF Split & Merge to remove watermark";
				foreach (PdfPage page in outputdoc.Pages)
				{
					XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
					XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
					XSize size = gfx.MeasureString(text, font);
					gfx.TranslateTransform(page.Width / 2, page.Height / 2);
					gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
					gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
					XStringFormat format = new XStringFormat();
					format.Alignment = XStringAlignment.Near;
					format.LineAlignment = XLineAlignment.Near;
					XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
					gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
					gfx.Dispose();
				}

				outputdoc.Info.Author = txtAuthor.Text;
				outputdoc.Info.Title = txtTitle.Text;
				outputdoc.Info.Subject = txtSubject.Text;
				outputdoc.Info.Keywords = txtKeyword.Text;
				outputdoc.Info.ModificationDate = DateTime.Now;
				outputdoc.Info.Creator = "RalvoTec PDF Split & Merge";

				if (checkBoxADDSecurity.Checked)
				{
					PdfSecuritySettings securitySettings = outputdoc.SecuritySettings;
					if (checkBoxUserPassword.Checked)
					{
						securitySettings.UserPassword = txtUserPassword.Text.Trim();
					}
					if (checkBoxRestrictions.Checked)
					{
						securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
						securitySettings.PermitPrint = checkBoxPrinting.Checked;
						securitySettings.PermitFullQualityPrint = checkBoxPrinting.Checked && radioHighPrinting.Checked;
						securitySettings.PermitExtractContent = checkBoxCopying.Checked;
						securitySettings.PermitAnnotations = checkBoxCommenting.Checked;
						securitySettings.PermitFormsFill = checkBoxFFilling.Checked;
						securitySettings.PermitModifyDocument = checkBoxModifying.Checked;
						securitySettings.PermitAssembleDocument = checkBoxAssemble.Checked;
					}
				}

				outputdoc.Save(textBoxSavepath.Text.Trim());
				progressBar1.Value = 0;
				progressBar1.Visible = false;
				if (checkBoxOpen.Checked)
				{
					Process.Start(textBoxSavepath.Text.Substring(0, textBoxSavepath.Text.LastIndexOf("\\")));
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Invalid Command! " + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
		}

		private void buttonAddFolder_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				ADDFOLDER(folderBrowserDialog1.SelectedPath);
			}
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			SPLIT_MERGE_REMOVE();
		}

		/// <summary>
		/// Lets the user type the open password of the selected row into its first column;
		/// listView1_AfterLabelEdit checks it.
		/// </summary>
		private void enterPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count > 0)
			{
				listView1.LabelEdit = true;
				listView1.SelectedItems[0].BeginEdit();
			}
		}
	}
}
