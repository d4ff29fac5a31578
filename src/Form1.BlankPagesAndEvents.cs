/*
 * Removes pages judged blank from the listed PDFs, and holds the form's handlers for options, the
 * tray icon, the hot folder and saved settings. RemoveBlankPages splits each listed file into
 * one-page PDFs in the temp folder, scans their raw text for font and image references, and passes
 * the numbers of pages with neither to RemoveBlank through textBoxCustom. RemoveBlank rebuilds the
 * file without those pages, sets metadata, stamps a diagonal watermark, saves the result to the
 * temp folder and then passes each temp file to CreatePdf along with the security fields. Each
 * list row keeps the password or its status in column 0 and the full path in column 3; ADDFOLDER
 * fills these columns and listView1_AfterLabelEdit checks the password. The hot-folder timers wait
 * until the input folder's file count stops changing, then run SPLIT_MERGE_REMOVE on that folder
 * and start a new process.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using PdfSharp.Drawing;
using System.Text.RegularExpressions;
using Bookmark;
namespace PDFSplitMerge
{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Writes a copy of list row j without the pages listed in textBoxCustom (for example
        /// "1,3-5"). The copy gets metadata and a watermark in the temp folder, then every temp
        /// file is copied to the save path through CreatePdf, with security options applied.
        /// </summary>
        private void RemoveBlank(int j)
        {
            // The bar has one step, for the temp save; the copy phase below sets Maximum again, to
            // the number of temp files.
            progressBar1.Visible = true;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 1;
            // Kept pages collect here. The document is created outside the try, so both the plain
            // open and the password retry in the catch add their pages to it.
            PdfDocument document0 = new PdfDocument();
            try
            {
                // Import mode is what PDFsharp requires before pages of one document can be added
                // to another.
                PdfDocument document1 = PdfReader.Open(listView1.Items[j].SubItems[3].Text, PdfDocumentOpenMode.Import);
                string[] strFind = null;
                // Each comma-separated entry is either a single page number or a range "a-b", both
                // counted from 1.
                strFind = textBoxCustom.Text.Split(',');
                for (int k = 0; k < document1.PageCount; k++)
                {
                    int intMatch = 0;
                    // Example with "1,3-5": k=0 matches "1", and k=2, 3 and 4 match "3-5" because
                    // both ends are shifted to 0-based. Pages 2 and 6 onward are kept. A reversed
                    // range such as "5-3" matches no page. An entry that is not a number makes
                    // Convert.ToInt32 throw, and the catch below reports that as an error, so
                    // nothing is saved.
                    for (int m = 0; m <= strFind.GetUpperBound(0); m++)
                    {
                        if (strFind[m].Contains("-"))
                        {
                            string[] strRemove = null;
                            strRemove = strFind[m].Split('-');
                            if (k >= (Convert.ToInt32(strRemove[0]) - 1) && k <= (Convert.ToInt32(strRemove[1]) - 1))
                            {
                                intMatch = 1;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(strFind[m]) - 1 == k)
                            {
                                intMatch = 1;
                            }
                        }
                    }
                    // intMatch is still 0 only when no entry covered page k, so only those pages
                    // are kept.
                    if (intMatch == 0)
                    {
                        PdfPage page = document1.Pages[k];
                        document0.AddPage(page);
                    }
                }
                // When checked, the source's metadata is carried over and the text boxes are
                // ignored. When unchecked, the four text boxes replace it.
                if (checkBoxMeta.Checked)
                {
                    document0.Info.Author = document1.Info.Author;
                    document0.Info.Title = document1.Info.Title;
                    document0.Info.Subject = document1.Info.Subject;
                    document0.Info.Keywords = document1.Info.Keywords;
                }
                else
                {
                    document0.Info.Author = txtAuthor.Text;
                    document0.Info.Title = txtTitle.Text;
                    document0.Info.Subject = txtSubject.Text;
                    document0.Info.Keywords = txtKeyword.Text;
                }
                document0.Info.ModificationDate = System.DateTime.Now;
                
                // The fixed text is drawn on each kept page, after the pages have been selected.
                string strg = "Purchase RalvoTec PDF Split & Merge to remove watermark";
                foreach (PdfPage page in document0.Pages)
                {
                    // Drawing on an existing page puts the text over its content. Each page gets
                    // its own XGraphics, which is disposed at the end of the loop.
                    XGraphics gfx = XGraphics.FromPdfPage(page);
                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize size = gfx.MeasureString(strg, font);
                    // Translating to the centre, rotating and translating back turns the drawing
                    // about the page centre. For a 595 x 842 pt page, atan(842/595) is about 54.7
                    // degrees, so the rotation is -54.7 degrees and the text follows the diagonal
                    // from lower left to upper right.
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                    XStringFormat format = new XStringFormat();
                    format.Alignment = XStringAlignment.Near;
                    format.LineAlignment = XLineAlignment.Near;
                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                    // With Near alignment the point is the top-left corner of the text box.
                    // Offsetting it by half the measured size therefore centres the string on the
                    // page centre.
                    gfx.DrawString(strg, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                    gfx.Dispose();
                }


                // The output keeps the source file name, and the copy phase writes that same name
                // into the save folder.
                document0.Save(systemTempPath + "\\" + Path.GetFileName(listView1.Items[j].SubItems[3].Text));
                progressBar1.Value = progressBar1.Value + 1;
            }
            catch (Exception ee)
            {
                // The password case is recognised by its message text, compared without regard to
                // case. Any other error is shown, and this file gets no temp output.
                if (ee.Message.ToLower() == "A password is required to open the pdf document.".ToLower())
                {
                    try
                    {
                        // The password is taken from column 0, the label that
                        // listView1_AfterLabelEdit verified. The steps that follow repeat the
                        // unprotected path above.
                        PdfDocument document1 = PdfReader.Open(listView1.Items[j].SubItems[3].Text, listView1.Items[j].SubItems[0].Text, PdfDocumentOpenMode.Import);
                        string[] strFind = null;
                        strFind = textBoxCustom.Text.Split(',');
                        for (int k = 0; k < document1.PageCount; k++)
                        {
                            int intMatch = 0;
                            for (int m = 0; m <= strFind.GetUpperBound(0); m++)
                            {
                                if (strFind[m].Contains("-"))
                                {
                                    string[] strRemove = null;
                                    strRemove = strFind[m].Split('-');
                                    if (k >= (Convert.ToInt32(strRemove[0]) - 1) && k <= (Convert.ToInt32(strRemove[1]) - 1))
                                    {
                                        intMatch = 1;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToInt32(strFind[m]) - 1 == k)
                                    {
                                        intMatch = 1;
                                    }
                                }
                            }
                            if (intMatch == 0)
                            {
                                PdfPage page = document1.Pages[k];
                                document0.AddPage(page);
                            }
                        }
                        if (checkBoxMeta.Checked)
                        {
                            document0.Info.Author = document1.Info.Author;
                            document0.Info.Title = document1.Info.Title;
                            document0.Info.Subject = document1.Info.Subject;
                            document0.Info.Keywords = document1.Info.Keywords;
                        }
                        else
                        {
                            document0.Info.Author = txtAuthor.Text;
                            document0.Info.Title = txtTitle.Text;
                            document0.Info.Subject = txtSubject.Text;
                            document0.Info.Keywords = txtKeyword.Text;
                        }
                        document0.Info.ModificationDate = System.DateTime.Now;
                        string strg = "Purchase RalvoTec PDF Split & Merge to remove watermark";
                    foreach (PdfPage page in document0.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(page);
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                        XSize size = gfx.MeasureString(strg, font);
                        gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                        gfx.DrawString(strg, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                        gfx.Dispose();
                    }
                        document0.Save(systemTempPath + "\\" + Path.GetFileName(listView1.Items[j].SubItems[3].Text));
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    catch (Exception ee1)
                    {
                        // A failure here hides the bar, but the method still goes on to the copy
                        // phase, which then has no new file for this row.
                        MessageBox.Show(ee1.Message);
                        progressBar1.Value = 0;
                        progressBar1.Visible = false;

                    }
                }
                else
                {
                    MessageBox.Show(listView1.Items[j].SubItems[3].Text + "\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // The sleep blocks the UI thread for one second before the bar is reset.
            Thread.Sleep(1000);
            progressBar1.Value = 0;
            try
            {
                // Every file in the temp folder is processed, not only the one just written, so
                // the folder has to hold only this run's output. RemoveBlankPages deletes and
                // recreates it before each call.
                string[] filePaths = Directory.GetFiles(systemTempPath);
                // cnt ends up equal to filePaths.Length and sets how many steps the bar has.
                int cnt = 0;
                foreach (string file in filePaths)
                {
                    cnt = cnt + 1;
                }
                progressBar1.Value = 0;
                progressBar1.Maximum = cnt;
                foreach (string file in filePaths)
                {
                    // The command names the temp file as input, then update_info with inism.dat,
                    // then an output in the save folder under the same file name.
                    string cmdString = "";
                    if (checkBoxADDSecurity.Checked)
                    {
                        // SecurityPermissions is appended straight after " allow" with no
                        // separator; for example, " Printing" would give "allow Printing". When it
                        // is empty the allow keyword is left out and only securityStrip is added.
                        if (SecurityPermissions != "")
                        {
                            cmdString = "\"" + file + "\" update_info \"inism.dat\" output \"" + textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(file) + "\" " + securityStrip + " allow" + SecurityPermissions;
                        }
                        else
                        {
                            cmdString = "\"" + file + "\" update_info \"inism.dat\" output \"" + textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(file) + "\" " + securityStrip;
                        }
                    }
                    else
                    {
                        cmdString = "\"" + file + "\" update_info \"inism.dat\" output \"" + textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(file) + "\"";
                    }
                    // An existing file at the output path is deleted first. Both branches then
                    // call CreatePdf in the same way.
                    if (File.Exists(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(file)))
                    {
                        File.Delete(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(file));
                        CreatePdf(cmdString);
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        
                        CreatePdf(cmdString);
                        progressBar1.Value = progressBar1.Value + 1;
                    }

                    // DoEvents lets the form repaint and the bar update between files.
                    Application.DoEvents();
                }
            }
            catch (Exception j3)
            {
                // An exception ends the loop, so any temp files after the failing one are not
                // copied.
                MessageBox.Show(j3.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
            progressBar1.Value = 0;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Runs blank-page detection and removal for each list row in turn. A failure on one row is
        /// reported, and the loop continues with the next row after a one-second pause. The save
        /// folder is opened at the end if checkBoxOpen is set.
        /// </summary>
        private void RemoveBlankPages()
        {
            for (int j = 0; j < listView1.Items.Count; j++)
            {
                try
                {
                    // The file is opened without a password first. A protected file throws, and
                    // the catch retries the same steps with the password from column 0.
                    PdfDocument document1 = PdfReader.Open(listView1.Items[j].SubItems[3].Text, PdfDocumentOpenMode.Import);
                    int intPageCount = document1.PageCount;

                    progressBar1.Visible = true;
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = document1.PageCount;
                    // Each page is saved as its own one-page PDF, so the text of each file
                    // reflects only that page. For example, a 3-page "Report.pdf" becomes
                    // temp\Report\1.pdf, 2.pdf and 3.pdf.
                    for (int p = 0; p < intPageCount; p++)
                    {
                        PdfDocument document0 = new PdfDocument();
                        document0.AddPage(document1.Pages[p]);
                        // CreateDirectory does nothing if the folder already exists, so calling it
                        // once per page is harmless.
                        Directory.CreateDirectory(systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text));
                        document0.Save(systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text) + "\\" + (p + 1) + ".pdf");
                        progressBar1.Value = progressBar1.Value + 1;
                        Application.DoEvents();
                    }
                    string[] filePath;
                    // The file count kk stands in for the page count. The loop below opens files
                    // 1.pdf to kk.pdf by number, so this folder must hold only the split pages.
                    filePath = Directory.GetFiles(systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text));
                    int kk = 0;
                    foreach (string file in filePath)
                    {
                        kk = kk + 1;

                    }
                    string Savestr = "";
                    for (int ii = 1; ii < kk + 1; ii++)
                    {
                        int intFont = 0;
                        int intImage = 0;
                        string readpath = systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text) + "\\" + ii + ".pdf";
                        FileStream stream = new FileStream(readpath, FileMode.Open, FileAccess.Read);
                        StreamReader doc = new StreamReader(stream);
                        String contents = doc.ReadToEnd();
                        // Each regex counts every occurrence of the text "/Font" or "/Image"
                        // anywhere in the file; the trailing \s* does not change the count.
                        intFont = Regex.Matches(contents, @"/Font\s*").Count;
                        intImage = Regex.Matches(contents, @"/Image\s*").Count;


                        // The handles are released here, before Directory.Delete below removes
                        // this folder. A file still open would make that delete fail on Windows.
                        stream.Dispose();
                        doc.Dispose();
                        Application.DoEvents();
                        // A page with no font and no image reference is treated as blank. For
                        // example, blank pages 2 and 5 give Savestr "2,5".
                        if (intFont == 0 && intImage == 0)
                        {
                            if (Savestr == "")
                            {
                                Savestr = ii.ToString();
                            }
                            else
                            {
                                Savestr = Savestr + "," + ii.ToString();
                            }
                        }
                    }
                    // When no page is blank, the user is told, RemoveBlank is not called, and no
                    // output is written for this file.
                    if (Savestr == "")
                    {
                        MessageBox.Show("No Blank pages found by the software in " + listView1.Items[j].SubItems[3].Text + ".", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    progressBar1.Value = 0;
                    progressBar1.Visible = false;
                    // The temp folder is wiped, split pages included, so that RemoveBlank's copy
                    // phase finds only the file it writes.
                    if (!System.IO.Directory.Exists(systemTempPath))
                    {
                        System.IO.Directory.CreateDirectory(systemTempPath);
                    }
                    else
                    {

                        System.IO.Directory.Delete(systemTempPath, true);
                        System.IO.Directory.CreateDirectory(systemTempPath);
                    }
                    // textBoxCustom carries the page list into RemoveBlank, and its text is
                    // overwritten here. When no blank page was found the list is empty, and
                    // RemoveBlank is not called.
                    textBoxCustom.Text = Savestr;
                    if (Savestr != "") RemoveBlank(j);


                }
                catch (Exception ee)
                {
                    // This is the same password check by message text as in RemoveBlank. Any other
                    // error is shown with the file path.
                    if (ee.Message.ToLower() == "A password is required to open the pdf document.".ToLower())
                    {
                        try
                        {
                            // This repeats the split, scan and removal above, opening the file
                            // with the password stored in column 0.
                            PdfDocument document1 = PdfReader.Open(listView1.Items[j].SubItems[3].Text, listView1.Items[j].SubItems[0].Text, PdfDocumentOpenMode.Import);
                            int intPageCount = document1.PageCount;
                            progressBar1.Visible = true;
                            progressBar1.Minimum = 0;
                            progressBar1.Maximum = document1.PageCount;
                            for (int p = 0; p < intPageCount; p++)
                            {
                                PdfDocument document0 = new PdfDocument();
                                document0.AddPage(document1.Pages[p]);
                                Directory.CreateDirectory(systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text));
                                document0.Save(systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text) + "\\" + (p + 1) + ".pdf");
                                progressBar1.Value = progressBar1.Value + 1;
                                Application.DoEvents();
                            }
                            string[] filePath1;
                            filePath1 = Directory.GetFiles(systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text));
                            int k1 = 0;
                            foreach (string file1 in filePath1)
                            {
                                k1 = k1 + 1;

                            }
                            string Savestr = "";
                            for (int i = 1; i < k1 + 1; i++)
                            {
                                int intFont = 0;
                                int intImage = 0;
                                string readpath = systemTempPath + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text) + "\\" + i + ".pdf";
                                FileStream stream = new FileStream(readpath, FileMode.Open, FileAccess.Read);
                                StreamReader doc = new StreamReader(stream);
                                String contents = doc.ReadToEnd();
                                intFont = Regex.Matches(contents, @"/Font\s*").Count;
                                intImage = Regex.Matches(contents, @"/Image\s*").Count;

                                stream.Dispose();
                                doc.Dispose();
                                Application.DoEvents();
                                if (intFont == 0 && intImage == 0)
                                {
                                    if (Savestr == "")
                                    {
                                        Savestr = i.ToString();
                                    }
                                    else
                                    {
                                        Savestr = Savestr + "," + i.ToString();
                                    }
                                }
                            }
                            if (Savestr == "")
                            {
                                MessageBox.Show("No Blank pages found by the software in " + listView1.Items[j].SubItems[3].Text + ".", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            progressBar1.Value = 0;
                            progressBar1.Visible = false;
                            if (!System.IO.Directory.Exists(systemTempPath))
                            {
                                System.IO.Directory.CreateDirectory(systemTempPath);
                            }
                            else
                            {

                                System.IO.Directory.Delete(systemTempPath, true);
                                System.IO.Directory.CreateDirectory(systemTempPath);
                            }
                            textBoxCustom.Text = Savestr;
                            if (Savestr != "") RemoveBlank(j);
                        }
                        catch (Exception ee1)
                        {
                            // An error in the retry is shown, the bar is hidden, and the loop
                            // moves on to the next row.
                            MessageBox.Show(ee1.Message);
                            progressBar1.Value = 0;
                            progressBar1.Visible = false;

                        }
                    }
                    else
                    {
                        MessageBox.Show(listView1.Items[j].SubItems[3].Text + "\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                // The UI thread is blocked for one second after each row.
                Thread.Sleep(1000);
            }
            // The save folder is opened once, after all rows have been processed.
            if (checkBoxOpen.Checked)
            {

                Process.Start(textBoxSavepath.Text.Trim());
            }
        }
        /// <summary>
        /// Editing a row's label is how a password is entered. The label is the item Text, which is
        /// column 0, where RemoveBlank and RemoveBlankPages read the password. e.Label is null when
        /// the edit ends without a change, so nothing is checked in that case.
        /// </summary>
        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                try
                {
                    // A successful open in Modify mode proves the password. The opened document is
                    // not kept.
                    PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[e.Item].SubItems[3].Text, e.Label, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
                    listView1.Items[e.Item].ForeColor = Color.Green;
                    listView1.Items[e.Item].ImageIndex = 1;
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Only the invalid-password message marks the row red; other errors are just
                    // shown. The literal is already lowercase, so the comparison works.
                    if (ee.Message.ToLower() == "the specified password is invalid.")
                    {
                        listView1.Items[e.Item].ForeColor = Color.Red;
                        // LabelEdit is turned on before BeginEdit, which throws if label editing
                        // is off. Cancelling the typed label and reopening the editor lets the
                        // user try again.
                        listView1.LabelEdit = true;
                        listView1.Items[e.Item].Text = "Wrong!";
                        e.CancelEdit = true;
                        listView1.Items[e.Item].BeginEdit();
                        listView1.Items[e.Item].ImageIndex = 0;
                    }
                }
            }
        }

        private void checkBoxMeta_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, RemoveBlank copies the source metadata, so the manual metadata fields
            // are disabled.
            if (checkBoxMeta.Checked)
            {
                panelMeta.Enabled = false;
            }
            else
            {
                panelMeta.Enabled = true;
                txtAuthor.Focus();
            }
        }

        private void checkBoxUserPassword_CheckedChanged(object sender, EventArgs e)
        {
            txtUserPassword.Focus();
        }

        private void checkBoxPrinting_CheckedChanged(object sender, EventArgs e)
        {
            // The print-quality choices only matter when printing is allowed, so they follow this
            // box.
            if (checkBoxPrinting.Checked)
            {
                radioLowPrinting.Enabled = true;
                radioHighPrinting.Enabled = true;
            }
            else
            {
                radioLowPrinting.Enabled = false;
                radioHighPrinting.Enabled = false;
            }
        }

        private void checkBoxCopying_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxModifying_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxADDSecurity_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears securityStrip and SecurityPermissions, which RemoveBlank reads
            // when it builds the command. Setting the two boxes to false runs their handlers when
            // their state changes, and those handlers clear the password and permission fields.
            if (checkBoxADDSecurity.Checked)
            {
                panelSecurity.Enabled = true;
            }
            else
            {
                panelSecurity.Enabled = false;
                checkBoxUserPassword.Checked = false;
                checkBoxRestrictions.Checked = false;
                securityStrip = "";
                SecurityPermissions = "";
            }
        }

        private void checkBoxRestrictions_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears every permission box and the owner password, so no restriction
            // from the earlier selection survives.
            if (checkBoxRestrictions.Checked)
            {
                panelRestrictions.Enabled = true;
                txtOwnerPassword.Enabled = true;
                txtOwnerPassword.Focus();
            }
            else
            {
                checkBoxPrinting.Checked = false;
                checkBoxCopying.Checked = false;
                checkBoxModifying.Checked = false;
                checkBoxCommenting.Checked = false;
                txtOwnerPassword.Text = "";
                panelRestrictions.Enabled = false;
                txtOwnerPassword.Enabled = false;
            }
        }

        private void checkBoxUserPassword_CheckedChanged_1(object sender, EventArgs e)
        {
            // The text is cleared when the box is unchecked, so a disabled field does not keep an
            // old password.
            if (checkBoxUserPassword.Checked)
            {
                txtUserPassword.Enabled = true;
                txtUserPassword.Focus();
            }
            else
            {
                txtUserPassword.Text = "";
                txtUserPassword.Enabled = false;
            }
        }
        private void checkBoxHotDirectory_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking stops all three timers, even if a check is part-way through.
            if (checkBoxHotDirectory.Checked)
            {
                panelHotDir.Enabled = true;
            }
            else
            {
                panelHotDir.Enabled = false;
                timerHotDir.Enabled = false;
                timerFileCheck.Enabled = false;
                timerRestartPool.Enabled = false;
            }
        }

        /// <summary>
        /// Brings the window back from the tray: it is shown in the taskbar, restored to normal
        /// size, and the tray icon is hidden.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
            Application.DoEvents();
        }

        private void checkBoxBookmark_CheckedChanged(object sender, EventArgs e)
        {
            // Creating a bookmark can only be chosen while checkBoxBookmark is checked.
            if (checkBoxBookmark.Checked)
            {
                checkBoxCreateBookmark.Enabled = true;
            }
            else
            {
                checkBoxCreateBookmark.Enabled = false;
            }
            
        }

        private void radioPart_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting this option clears textBoxCustom. RemoveBlankPages also overwrites that
            // box with its page list.
            if (radioPart.Checked)
            {
                textBoxCustom.Enabled = true;
                textBoxCustom.Text = "";
                textBoxCustom.Focus();
            }
            else
            {
                textBoxCustom.Enabled = false;
            }
        }

        /// <summary>
        /// This timer polls the input folder. fCount holds the file count found here, which
        /// timerFileCheck compares against on its next tick.
        /// </summary>
        private void timerHotDir_Tick(object sender, EventArgs e)
        {
            try
            {
                fCount = 0;
                string[] iFiles = Directory.GetFiles(txtInputDir.Text);

                foreach (string file in iFiles)
                {
                    fCount = fCount + 1;
                }
                // As soon as any file is present, polling passes to timerFileCheck, and this timer
                // stops.
                if (fCount > 0)
                {
                    GC.Collect();
                    timerFileCheck.Enabled = true;
                    timerHotDir.Enabled = false;
                }
            }
            catch (Exception )
            {

            }
        }

        /// <summary>
        /// Checks whether the input folder has settled. A count that has changed since
        /// timerHotDir's tick sends control back to polling; an unchanged count starts processing.
        /// </summary>
        private void timerFileCheck_Tick(object sender, EventArgs e)
        {
            try
            {
                fCount2 = 0;
                string[] iFiles1 = Directory.GetFiles(txtInputDir.Text);

                foreach (string file1 in iFiles1)
                {
                    fCount2 = fCount2 + 1;
                }
                // For example, timerHotDir sees 3 files and this tick sees 5, so polling resumes.
                // timerHotDir then records 5, and if the next check also sees 5 the folder is
                // processed.
                if (fCount != fCount2)
                {
                    GC.Collect();
                    timerHotDir.Enabled = true;
                    timerFileCheck.Enabled = false;
                }
                else
                {
                    timerHotDir.Enabled = false;
                    timerFileCheck.Enabled = false;

                    // Both timers stop, and the folder's PDFs are loaded into the list. The output
                    // folder becomes the save path before SPLIT_MERGE_REMOVE runs.
                    listView1.Items.Clear();
                    ADDFOLDER(txtInputDir.Text);
                    textBoxSavepath.Text = txtOutputDir.Text;
                    SPLIT_MERGE_REMOVE();
                    listView1.Items.Clear();

                    // Only the files listed at this tick are deleted, PDF or not. Files that
                    // arrive later stay in the folder.
                    foreach (string file in iFiles1)
                    {
                        File.Delete(file);
                    }
                    fCount = 0;
                    fCount2 = 0;
                    GC.Collect();
                    // Application.Exit returns to this method, so Process.Start still runs and
                    // launches the executable from the startup folder.
                    Application.Exit();
                    Process.Start(Path.Combine(Application.StartupPath, "pdfsplitmergedemo.exe"));
                    
                }
            }
            catch (Exception )
            {
                    
                    // Any failure during the check or the processing also ends with exit and a
                    // fresh start.
                    Application.Exit();
                    Process.Start(Path.Combine(Application.StartupPath, "pdfsplitmergedemo.exe"));
            }
        }
        /// <summary>
        /// Adds the PDFs in a folder to the list in sorted path order, and marks the rows that need
        /// a password.
        /// </summary>
        private void ADDFOLDER(string InDirPath)
        {            
            string[] iFiles = Directory.GetFiles(InDirPath);
            Array.Sort(iFiles);

            foreach (string file in iFiles)
            {                
                try
                {
                    // The extension check ignores case, so ".PDF" files are included too.
                    if (file.ToLower().EndsWith(".pdf"))
                    {
                        // The columns are: 0 password status ("N/A" until known), 1 page count, 2
                        // file name, 3 full path.
                        ListViewItem pdfFile = new ListViewItem("N/A");
                        pdfFile.SubItems.Add(GetNoOfPagesPDF(file).ToString());
                        pdfFile.SubItems.Add(Path.GetFileName(file));
                        pdfFile.SubItems.Add(file);
                        
                        listView1.Items.Add(pdfFile);
                        // This open only tests for a password. The row is added first, so the
                        // catch can mark the last row as the protected one.
                        PdfReader.Open(file);
                        Application.DoEvents();
                    }
                }
                catch (Exception ee)
                {
                    // Errors other than the password message are ignored, and the folder scan goes
                    // on.
                    if (ee.Message.ToLower() == "A password is required to open the pdf document.".ToLower())
                    {
                        listView1.Items[listView1.Items.Count - 1].SubItems[0].Text = "Required";
                        listView1.Items[listView1.Items.Count - 1].SubItems[0].ForeColor = Color.Red;
                        listView1.Items[listView1.Items.Count - 1].ImageIndex = 0;
                        // The tip is shown for 10,000 ms.
                        toolTip2.Show("Some files need open password. Please right click on red marked files to enter password.", listView1, listView1.Location.X + 40, listView1.Location.Y + 50, 10000);

                        Application.DoEvents();
                    }
                }

            }
        }


        /// <summary>
        /// Opens the input folder in the shell; any failure, such as an empty path, is ignored.
        /// </summary>
        private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
        {
            try
            {
                Process.Start(txtInputDir.Text);
            }
            catch (Exception )
            { }
        }


        private void btnInputDir_Click(object sender, EventArgs e)
        {
            DialogResult resInDir = folderBrowserDialog1.ShowDialog();
            if (resInDir == DialogResult.OK)
            {
                txtInputDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnOutputDir_Click(object sender, EventArgs e)
        {
            DialogResult resOutDir;
            // A merge writes one file, so its output is picked with a save dialog; other actions
            // pick a folder.
            if (RadioMerge.Checked)
            {
                resOutDir = saveFileDialog1.ShowDialog();
                if (resOutDir == DialogResult.OK)
                {
                    txtOutputDir.Text = saveFileDialog1.FileName;
                }
            }
            else
            {
                resOutDir = folderBrowserDialog1.ShowDialog();
                if (resOutDir == DialogResult.OK)
                {
                    txtOutputDir.Text = folderBrowserDialog1.SelectedPath;
                }
            }
        }

        private void btnOpenInDir_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(txtInputDir.Text);
            }
            catch (Exception )
            { }
        }

        private void btnOpenOutDir_Click(object sender, EventArgs e)
        {
            try
            {
                // For a .pdf output the folder part is cut off at the last backslash; for example,
                // "C:\out\merged.pdf" opens "C:\out". The match is case-sensitive, so a path
                // ending in ".PDF" is passed through whole. A path with no backslash makes
                // Substring throw, and the catch swallows it.
                if (txtOutputDir.Text.EndsWith(".pdf"))
                {
                    Process.Start(txtOutputDir.Text.Substring(0, txtOutputDir.Text.LastIndexOf("\\")));
                }
                else
                {
                    Process.Start(txtOutputDir.Text);
                }
            }
            catch (Exception )
            { }
        }

        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPage3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the selected tab under HKCU\Software\CYDADOR, creating the key if it is not
        /// there.
        /// </summary>
        private void tabControl1_Click(object sender, EventArgs e)
        {
            RegistryKey rk = Registry.CurrentUser;
            RegistryKey rk1 = rk.OpenSubKey("Software\\CYDADOR", true);
            if (rk1 == null)
            {
                rk1 = rk.CreateSubKey("Software\\CYDADOR");
            }
            rk1.SetValue("Tab", tabControl1.SelectedTab.Text);
            rk1.Close();
        }

        /// <summary>
        /// Writes the default settings, all stored as strings, into the same registry key as
        /// tabControl1_Click, then calls Reg_Load to apply them to the form.
        /// </summary>
        private void buttonRestore_Click(object sender, EventArgs e)
        {
            RegistryKey rk = Registry.CurrentUser;
            RegistryKey rk1 = rk.OpenSubKey("Software\\CYDADOR", true);
            if (rk1 == null)
            {
                rk1 = rk.CreateSubKey("Software\\CYDADOR");
            }
            rk1.SetValue("Action", "Merge");
            rk1.SetValue("Method", "All");
            rk1.SetValue("Part", "");
            rk1.SetValue("NoPages", "1");
            rk1.SetValue("PropertiesCheck", "false");
            rk1.SetValue("Author", "");
            rk1.SetValue("Title", "");
            rk1.SetValue("Subject", "");
            rk1.SetValue("Keyword", "");
            rk1.SetValue("ADDSecurity", "false");
            rk1.SetValue("CheckUserPWD", "false");            
            rk1.SetValue("CheckOwnerPWD", "false");
            rk1.SetValue("uwd", "");
            rk1.SetValue("opwd", "");
            rk1.SetValue("FFill", "false");
            rk1.SetValue("Printing", "false");
            rk1.SetValue("Copying", "false");
            rk1.SetValue("Modifying", "false");
            rk1.SetValue("Comment", "false");            
            rk1.SetValue("Copyforacces", "false");
            rk1.SetValue("PrintHigh", "true");
            rk1.SetValue("HotDir", "false");            
            rk1.SetValue("InputDirPath", "");
            rk1.SetValue("OutputDirPath", "");
            rk1.SetValue("OldBookmark", "false");
            rk1.SetValue("NewBookmark", "false");
            // The default output is Untitled.pdf on the current user's desktop.
            rk1.SetValue("OutputPath", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\Untitled.pdf");
            rk1.SetValue("Open", "false");
            rk1.SetValue("CreateFolder", "true");


            
            Reg_Load();
            // This is set after Reg_Load, so the user name is what the author box ends up showing.
            txtAuthor.Text = Environment.UserName;
        }

        /// <summary>
        /// Does the same as a tray-icon double-click: shows the window in the taskbar, restores it
        /// and hides the tray icon.
        /// </summary>
        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
            Application.DoEvents();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
