/*
 * Runs four batch page operations over every PDF listed in listView1. Each one opens the source in
 * import mode, using the path in column 3 and the password in column 0, so its pages can be copied
 * into new documents. SplitPart writes one new file for each comma-separated token of
 * textBoxCustom. RemoveOdd, RemoveEven and RemovePart each write one file per source, holding the
 * pages they keep. Every saved output then takes the same steps in the same order: metadata from
 * the source or the text boxes, a diagonal text watermark on each page, optional password and
 * permission settings, then a save under textBoxSavepath. progressBar1 counts finished sources, a
 * failing source is reported in a message box before the loop moves on, and checkBoxOpen hands the
 * output folder to the shell at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Bookmark;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Content.Objects;

namespace PDFSplitMerge
{
	public partial class Form1
	{
		/// <summary>
		/// Reads the page list once, then turns each comma-separated token into its own output file
		/// for every source. A token with a dash is an inclusive range such as 3-5, and any other
		/// token is a single page number, both 1-based. Files are numbered by token position, not
		/// by page, so "2,5-7" gives name_1.pdf with page 2 and name_2.pdf with pages 5 to 7.
		/// </summary>
		private void SplitPart()
		{
			progressBar1.Visible = true;
			progressBar1.Minimum = 0;
			// The maximum is the number of sources because the bar moves one step per finished
			// source, not per output file.
			progressBar1.Maximum = listView1.Items.Count;
			string[] tmpSplit = null;

			// Split keeps empty entries, so a doubled or trailing comma yields an empty token.
			// Convert.ToInt32 throws on it, and the catch below ends that source after any files
			// already saved for earlier tokens.
			tmpSplit = textBoxCustom.Text.Split(',');
			for (int a = 0; a < listView1.Items.Count; a++)
			{
				try
				{
					// Import mode is what allows pages of origDoc to be added to other PdfDocument
					// instances with AddPage.
					PdfDocument origDoc = PdfReader.Open(listView1.Items[a].SubItems[3].Text,listView1.Items[a].SubItems[0].Text, PdfDocumentOpenMode.Import);
					// Each token is handled on its own, so overlapping tokens such as "1-3,2-4"
					// put pages 2 and 3 into both output files.
					for (int s = 0; s <= tmpSplit.GetUpperBound(0); s++)
					{
						string[] tmpSplit2 = null;
						if (tmpSplit[s].Contains("-"))
						{
							// A fresh document per token keeps each output independent of the
							// others.
							PdfDocument newDoc = new PdfDocument();
							newDoc.Info.ModificationDate = DateTime.Now;
							// Only the first two parts of the split are read, so text after a
							// second dash is ignored. A start above the end, as in "7-3", runs no
							// iterations and leaves the document empty.
							tmpSplit2 = tmpSplit[s].Split('-');
							for (int d = Convert.ToInt32(tmpSplit2[0]); d <= Convert.ToInt32(tmpSplit2[1]); d++)
							{
                                // Page numbers past the end are skipped, so "8-12" on a 10-page
                                // file gives pages 8 to 10. A start of 0 or less is skipped the
                                // same way.
                                if (d >= 1 && d <= origDoc.PageCount)
                                {
                                    // Page numbers in the token are 1-based while Pages is
                                    // 0-based, hence d-1.
                                    PdfPage page = origDoc.Pages[d-1];
                                    newDoc.AddPage(page);
                                }                                                              
							}
							// An empty document is not saved, but s still advances, so the file
							// numbering keeps gaps: "1-2,50,3" on a 10-page source writes _1 and
							// _3 and no _2.
							if (newDoc.PageCount >= 1)
							{
								// checkBoxMeta decides whether Author, Title, Subject and Keywords
								// come from the source or from the four text boxes.
								if (checkBoxMeta.Checked)
								{
									newDoc.Info.Author = origDoc.Info.Author;
									newDoc.Info.Title = origDoc.Info.Title;
									newDoc.Info.Subject = origDoc.Info.Subject;
									newDoc.Info.Keywords = origDoc.Info.Keywords;                                    
								}
								else
								{

									newDoc.Info.Author = txtAuthor.Text;
									newDoc.Info.Title = txtTitle.Text;
									newDoc.Info.Subject = txtSubject.Text;
									newDoc.Info.Keywords = txtKeyword.Text;
                                    
								}
								newDoc.Info.ModificationDate = DateTime.Now;
								// Creator is set only on split outputs; the Remove methods leave
								// it unset.
								newDoc.Info.Creator = "RalvoTec PDF Split & Merge";

                                String wmClaim = "Purchase RalvoTec PDF Split & Merge to remove watermark";
                                // Stamps the same text on every page. The coordinate system is
                                // rotated about the page centre so that the text lies along the
                                // page diagonal, from lower left to upper right.
                                foreach (PdfPage ppage in newDoc.Pages)
                                {
                                    // Append draws over the page's existing content rather than
                                    // beneath it.
                                    XGraphics gfx = XGraphics.FromPdfPage(ppage, XGraphicsPdfPageOptions.Append);
                                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                                    // The text is measured with the same font it is drawn with, so
                                    // the centring offsets below match the drawn size.
                                    XSize size = gfx.MeasureString(wmClaim, font);
                                    // Translating to the centre, rotating, then translating back
                                    // makes the rotation pivot on the page centre instead of the
                                    // top-left origin.
                                    gfx.TranslateTransform(ppage.Width / 2, ppage.Height / 2);
                                    // The angle is that of the page diagonal in degrees. For a 595
                                    // by 842 point portrait page, atan(842/595) is about 54.7
                                    // degrees, and the minus sign turns it counter-clockwise in
                                    // XGraphics' downward-y space.
                                    gfx.RotateTransform(-Math.Atan(ppage.Height / ppage.Width) * 180 / Math.PI);
                                    gfx.TranslateTransform(-ppage.Width / 2, -ppage.Height / 2);
                                    XStringFormat format = new XStringFormat();
                                    // With Near alignment on both axes, the point given to
                                    // DrawString is the top-left corner of the text box.
                                    format.Alignment = XStringAlignment.Near;
                                    format.LineAlignment = XLineAlignment.Near;
                                    // Alpha 255 with zero colour channels makes the text fully
                                    // opaque black.
                                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0)); 
                                    // The offsets centre the measured box on the pivot. A
                                    // 500-point-wide text on a 595-point page starts at x = 47.5,
                                    // so its middle sits at the page centre.
                                    gfx.DrawString(wmClaim, font, brush, new XPoint((ppage.Width - size.Width) / 2, (ppage.Height - size.Height) / 2), format);
                                    // Each page's XGraphics is disposed before the next page is
                                    // drawn and before the document is saved.
                                    gfx.Dispose();
                                }
                                // Nothing here runs unless checkBoxADDSecurity is ticked, and the
                                // permission flags are only set when checkBoxRestrictions is
                                // ticked as well.
                                if (checkBoxADDSecurity.Checked)
                                {
                                    PdfSecuritySettings securitySettings = newDoc.SecuritySettings;                                  
                                      // open document
                                    if (checkBoxUserPassword.Checked)
                                    {
                                        // Trim removes spaces at either end, so a password typed
                                        // with leading or trailing spaces is stored without them.
                                        securitySettings.UserPassword = txtUserPassword.Text.Trim();
                                    }
                                    if (checkBoxRestrictions.Checked)
                                    {
                                          // The owner password is set together with the permission
                                          // flags. A ticked restrictions box with an empty owner
                                          // field still passes an empty string.
                                          securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
                                          if (checkBoxPrinting.Checked)
                                          {
                                              // Printing has three outcomes: high quality sets
                                              // both print flags, low quality permits printing but
                                              // not full-quality printing, and an unticked
                                              // checkBoxPrinting denies both.
                                              if(radioHighPrinting.Checked)
                                              {
                                                  securitySettings.PermitPrint = true;
                                                  securitySettings.PermitFullQualityPrint = true;
                                              }
                                              else
                                              {
                                                   securitySettings.PermitPrint = true;
                                                  securitySettings.PermitFullQualityPrint = false;
                                              }
                                              
                                          }
                                          else
                                          {
                                              securitySettings.PermitPrint = false;
                                              securitySettings.PermitFullQualityPrint = false;
                                          }
                                          // Each remaining flag follows one check box directly,
                                          // set to true or false, so every flag gets an explicit
                                          // value whenever restrictions apply.
                                          if (checkBoxCopying.Checked)
                                          {
                                              securitySettings.PermitExtractContent = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitExtractContent = false;
                                          }
                                          if (checkBoxCommenting.Checked)
                                          {
                                              securitySettings.PermitAnnotations = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitAnnotations = false;
                                          }
                                          if (checkBoxFFilling.Checked)
                                          {
                                              securitySettings.PermitFormsFill = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitFormsFill = false;
                                          }
                                          if (checkBoxModifying.Checked)
                                          {
                                              securitySettings.PermitModifyDocument = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitModifyDocument = false;
                                          }
                                          if (checkBoxAssemble.Checked)
                                          {
                                              securitySettings.PermitAssembleDocument = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitAssembleDocument = false;
                                          }
                                      }
                                    
                                }



								// Separate-folder mode puts all outputs of one source in a
								// subfolder named after the source without its extension.
								// CreateDirectory returns normally when the folder already exists,
								// so later tokens reuse it.
								if (checkBoxSeparateFolder.Checked)
								{
									Directory.CreateDirectory(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text));
                                    // Example: with save path out and source report.pdf, the
                                    // second token is saved as out\report\report_2.pdf.
                                    newDoc.Save(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text) + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text) + "_" + (s + 1) + ".pdf");
								}
								else
								{
                                    // Without the subfolder the same name goes straight into the
                                    // save folder, so two sources with the same file name from
                                    // different folders produce the same output paths.
                                    newDoc.Save(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text) + "_" + (s + 1) + ".pdf");
								}
							}
						}
						else
						{
							// A token without a dash is one page number, giving a one-page output.
							// An out-of-range number leaves the document empty, so no file is
							// written for it.
							PdfDocument newDoc = new PdfDocument();
							newDoc.Info.ModificationDate = DateTime.Now;
							// A non-numeric token throws here, and the catch stops work on this
							// source.
							if (Convert.ToInt32(tmpSplit[s]) >= 1 && Convert.ToInt32(tmpSplit[s]) <= origDoc.PageCount)
                            {
                                PdfPage page = origDoc.Pages[Convert.ToInt32(tmpSplit[s]) - 1];
                                newDoc.AddPage(page);
                            }
							if (newDoc.PageCount >= 1)
							{
								// From here the single-page branch repeats the range branch step
								// for step: metadata, Creator, watermark, security, then save.
								if (checkBoxMeta.Checked)
								{
									newDoc.Info.Author = origDoc.Info.Author;
									newDoc.Info.Title = origDoc.Info.Title;
									newDoc.Info.Subject = origDoc.Info.Subject;
									newDoc.Info.Keywords = origDoc.Info.Keywords;
								}
								else
								{

									newDoc.Info.Author = txtAuthor.Text;
									newDoc.Info.Title = txtTitle.Text;
									newDoc.Info.Subject = txtSubject.Text;
									newDoc.Info.Keywords = txtKeyword.Text;
								}
								newDoc.Info.ModificationDate = DateTime.Now;
								newDoc.Info.Creator = "RalvoTec PDF Split & Merge";

                                String wmClaim = "Purchase RalvoTec PDF Split & Merge to remove watermark";
                                // Same diagonal, centred watermark as in the range branch.
                                foreach (PdfPage ppage in newDoc.Pages)
                                {
                                    XGraphics gfx = XGraphics.FromPdfPage(ppage, XGraphicsPdfPageOptions.Append);
                                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                                    XSize size = gfx.MeasureString(wmClaim, font);
                                    gfx.TranslateTransform(ppage.Width / 2, ppage.Height / 2);
                                    gfx.RotateTransform(-Math.Atan(ppage.Height / ppage.Width) * 180 / Math.PI);
                                    gfx.TranslateTransform(-ppage.Width / 2, -ppage.Height / 2);
                                    XStringFormat format = new XStringFormat();
                                    format.Alignment = XStringAlignment.Near;
                                    format.LineAlignment = XLineAlignment.Near;
                                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0)); 
                                    gfx.DrawString(wmClaim, font, brush, new XPoint((ppage.Width - size.Width) / 2, (ppage.Height - size.Height) / 2), format);
                                    gfx.Dispose();
                                }
                                // Same opt-in security rules as in the range branch.
                                if (checkBoxADDSecurity.Checked)
                                {
                                    PdfSecuritySettings securitySettings = newDoc.SecuritySettings;                                  
                                      // open document
                                    if (checkBoxUserPassword.Checked)
                                    {
                                        securitySettings.UserPassword = txtUserPassword.Text.Trim();
                                    }
                                    if (checkBoxRestrictions.Checked)
                                    {
                                          securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
                                          if (checkBoxPrinting.Checked)
                                          {
                                              if(radioHighPrinting.Checked)
                                              {
                                                  securitySettings.PermitPrint = true;
                                                  securitySettings.PermitFullQualityPrint = true;
                                              }
                                              else
                                              {
                                                   securitySettings.PermitPrint = true;
                                                  securitySettings.PermitFullQualityPrint = false;
                                              }
                                              
                                          }
                                          else
                                          {
                                              securitySettings.PermitPrint = false;
                                              securitySettings.PermitFullQualityPrint = false;
                                          }
                                          if (checkBoxCopying.Checked)
                                          {
                                              securitySettings.PermitExtractContent = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitExtractContent = false;
                                          }
                                          if (checkBoxCommenting.Checked)
                                          {
                                              securitySettings.PermitAnnotations = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitAnnotations = false;
                                          }
                                          if (checkBoxFFilling.Checked)
                                          {
                                              securitySettings.PermitFormsFill = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitFormsFill = false;
                                          }
                                          if (checkBoxModifying.Checked)
                                          {
                                              securitySettings.PermitModifyDocument = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitModifyDocument = false;
                                          }
                                          if (checkBoxAssemble.Checked)
                                          {
                                              securitySettings.PermitAssembleDocument = true;
                                          }
                                          else
                                          {
                                              securitySettings.PermitAssembleDocument = false;
                                          }
                                      }
                                    
                                }
								// The suffix is still the token position s + 1, not the page
								// number, so "7" as the third token is saved as _3.
								if (checkBoxSeparateFolder.Checked)
								{
									Directory.CreateDirectory(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text));
                                    newDoc.Save(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text) + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text) + "_" + (s + 1) + ".pdf");
								}
								else
								{
                                    newDoc.Save(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileNameWithoutExtension(listView1.Items[a].SubItems[3].Text) + "_" + (s + 1) + ".pdf");
								}
							}
						}
					}
					// The bar advances only after all tokens of a source are done. A source that
					// throws does not advance it.
					progressBar1.Value = progressBar1.Value + 1;
				}
				catch (Exception ee)
				{
					// The message names the failing source path. Outputs already saved for it stay
					// on disk, and the loop goes on to the next source.
					MessageBox.Show(listView1.Items[a].SubItems[3].Text + "\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The bar is reset and hidden here, yet later sources still run and count up
					// from 0 again.
					progressBar1.Value = 0;
					progressBar1.Visible = false;
				}
			}
			// Hands the output folder to the shell to open. This happens even when some sources
			// failed.
			if (checkBoxOpen.Checked)
			{
				System.Diagnostics.Process.Start(textBoxSavepath.Text.Trim());
			}
			// Leaves the bar hidden and at zero for the next operation.
			progressBar1.Value = 0;
			progressBar1.Visible = false;
		}

		/// <summary>
		/// Drops the odd-numbered pages of each source and saves the rest as one output per source,
		/// named after the source.
		/// </summary>
		private void RemoveOdd()
		{
			progressBar1.Visible = true;
			progressBar1.Minimum = 0;
			progressBar1.Maximum = listView1.Items.Count;
			for (int s = 0; s < listView1.Items.Count; s++)
			{
				// newDoc is created before the try, one per source, so every source starts from an
				// empty document.
				PdfDocument newDoc = new PdfDocument();
				try
				{
					PdfDocument origDoc = PdfReader.Open(listView1.Items[s].SubItems[3].Text, listView1.Items[s].SubItems[0].Text,PdfDocumentOpenMode.Import);
					int count = origDoc.PageCount;
					// Starting at index 1 with a step of 2 keeps the even page numbers. A one-page
					// file yields an empty document, which PDFsharp will not save; the catch shows why.
					for (int a = 1; a < count; a = a + 2)
					{

						// Example: a 5-page source gives indices 1 and 3, which are pages 2 and 4.
						PdfPage page = origDoc.Pages[a];
						newDoc.AddPage(page);

					}
					// Metadata comes from the source or the text boxes, as in SplitPart.
					if (checkBoxMeta.Checked)
					{
						newDoc.Info.Author = origDoc.Info.Author;
						newDoc.Info.Title = origDoc.Info.Title;
						newDoc.Info.Subject = origDoc.Info.Subject;
						newDoc.Info.Keywords = origDoc.Info.Keywords;
					}
					else
					{

						newDoc.Info.Author = txtAuthor.Text;
						newDoc.Info.Title = txtTitle.Text;
						newDoc.Info.Subject = txtSubject.Text;
						newDoc.Info.Keywords = txtKeyword.Text;
					}
					// Unlike SplitPart, Creator is not set here.
					newDoc.Info.ModificationDate = DateTime.Now;

                    String wmClaim = "Purchase RalvoTec PDF Split & Merge to remove watermark";
                    // The watermark is drawn exactly as in SplitPart, on the kept pages only.
                    foreach (PdfPage ppage in newDoc.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(ppage, XGraphicsPdfPageOptions.Append);
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                        XSize size = gfx.MeasureString(wmClaim, font);
                        gfx.TranslateTransform(ppage.Width / 2, ppage.Height / 2);
                        gfx.RotateTransform(-Math.Atan(ppage.Height / ppage.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-ppage.Width / 2, -ppage.Height / 2);
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0)); 
                        gfx.DrawString(wmClaim, font, brush, new XPoint((ppage.Width - size.Width) / 2, (ppage.Height - size.Height) / 2), format);
                        gfx.Dispose();
                    }
                    // Password and permission settings follow the same check boxes and rules as in
                    // SplitPart.
                    if (checkBoxADDSecurity.Checked)
                    {
                        PdfSecuritySettings securitySettings = newDoc.SecuritySettings;                                  
                          // open document
                        if (checkBoxUserPassword.Checked)
                        {
                            securitySettings.UserPassword = txtUserPassword.Text.Trim();
                        }
                        if (checkBoxRestrictions.Checked)
                        {
                              securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
                              if (checkBoxPrinting.Checked)
                              {
                                  if(radioHighPrinting.Checked)
                                  {
                                      securitySettings.PermitPrint = true;
                                      securitySettings.PermitFullQualityPrint = true;
                                  }
                                  else
                                  {
                                       securitySettings.PermitPrint = true;
                                      securitySettings.PermitFullQualityPrint = false;
                                  }
                                  
                              }
                              else
                              {
                                  securitySettings.PermitPrint = false;
                                  securitySettings.PermitFullQualityPrint = false;
                              }
                              if (checkBoxCopying.Checked)
                              {
                                  securitySettings.PermitExtractContent = true;
                              }
                              else
                              {
                                  securitySettings.PermitExtractContent = false;
                              }
                              if (checkBoxCommenting.Checked)
                              {
                                  securitySettings.PermitAnnotations = true;
                              }
                              else
                              {
                                  securitySettings.PermitAnnotations = false;
                              }
                              if (checkBoxFFilling.Checked)
                              {
                                  securitySettings.PermitFormsFill = true;
                              }
                              else
                              {
                                  securitySettings.PermitFormsFill = false;
                              }
                              if (checkBoxModifying.Checked)
                              {
                                  securitySettings.PermitModifyDocument = true;
                              }
                              else
                              {
                                  securitySettings.PermitModifyDocument = false;
                              }
                              if (checkBoxAssemble.Checked)
                              {
                                  securitySettings.PermitAssembleDocument = true;
                              }
                              else
                              {
                                  securitySettings.PermitAssembleDocument = false;
                              }
                          }
                        
                    } 

                    // Path.GetFileName keeps the extension, so the output carries the source's own
                    // name. The output path equals the source path when textBoxSavepath is the
                    // source's folder.
                    newDoc.Save(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(listView1.Items[s].SubItems[3].Text));
					// One step per source that was saved without an exception.
					progressBar1.Value = progressBar1.Value + 1;
				}
				catch (Exception ee)
				{
					// A failing source is reported and skipped. This includes a one-page source,
					// whose empty result fails when it is saved.
					MessageBox.Show(listView1.Items[s].SubItems[3].Text + "\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					progressBar1.Value = 0;
					progressBar1.Visible = false;
				}
			}
			// The output folder opens once, after all sources.
			if (checkBoxOpen.Checked)
			{
				System.Diagnostics.Process.Start(textBoxSavepath.Text.Trim());
			}
			progressBar1.Value = 0;
			progressBar1.Visible = false;
		}

		/// <summary>
		/// Keeps indices 0, 2, 4 and onward, which are page numbers 1, 3, 5 and onward, so the
		/// even-numbered pages are dropped. Otherwise it follows the same steps as RemoveOdd.
		/// </summary>
		private void RemoveEven()
		{
			progressBar1.Visible = true;
			progressBar1.Minimum = 0;
			progressBar1.Maximum = listView1.Items.Count;
			for (int s = 0; s < listView1.Items.Count; s++)
			{
				PdfDocument newDoc = new PdfDocument();
				try
				{
					PdfDocument origDoc = PdfReader.Open(listView1.Items[s].SubItems[3].Text, listView1.Items[s].SubItems[0].Text,PdfDocumentOpenMode.Import);
					int count = origDoc.PageCount;
					// Example: a 5-page source keeps pages 1, 3 and 5. A one-page source keeps its
					// only page, so unlike RemoveOdd it does not end empty.
					for (int a = 0; a < count; a = a + 2)
					{

						PdfPage page = origDoc.Pages[a];
						newDoc.AddPage(page);

					}
					// Same metadata choice as the other methods.
					if (checkBoxMeta.Checked)
					{
						newDoc.Info.Author = origDoc.Info.Author;
						newDoc.Info.Title = origDoc.Info.Title;
						newDoc.Info.Subject = origDoc.Info.Subject;
						newDoc.Info.Keywords = origDoc.Info.Keywords;
					}
					else
					{

						newDoc.Info.Author = txtAuthor.Text;
						newDoc.Info.Title = txtTitle.Text;
						newDoc.Info.Subject = txtSubject.Text;
						newDoc.Info.Keywords = txtKeyword.Text;
					}
					// Creator is left unset here too, as in RemoveOdd.
					newDoc.Info.ModificationDate = DateTime.Now;

                    String wmClaim = "Purchase RalvoTec PDF Split & Merge to remove watermark";
                    // Same centred diagonal watermark as in SplitPart.
                    foreach (PdfPage ppage in newDoc.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(ppage, XGraphicsPdfPageOptions.Append);
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                        XSize size = gfx.MeasureString(wmClaim, font);
                        gfx.TranslateTransform(ppage.Width / 2, ppage.Height / 2);
                        gfx.RotateTransform(-Math.Atan(ppage.Height / ppage.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-ppage.Width / 2, -ppage.Height / 2);
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0)); 
                        gfx.DrawString(wmClaim, font, brush, new XPoint((ppage.Width - size.Width) / 2, (ppage.Height - size.Height) / 2), format);
                        gfx.Dispose();
                    }
					
					// Same opt-in password and permission rules as the other methods.
					if (checkBoxADDSecurity.Checked)
                    {
                        PdfSecuritySettings securitySettings = newDoc.SecuritySettings;                                  
                          // open document
                        if (checkBoxUserPassword.Checked)
                        {
                            securitySettings.UserPassword = txtUserPassword.Text.Trim();
                        }
                        if (checkBoxRestrictions.Checked)
                        {
                              securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
                              if (checkBoxPrinting.Checked)
                              {
                                  if(radioHighPrinting.Checked)
                                  {
                                      securitySettings.PermitPrint = true;
                                      securitySettings.PermitFullQualityPrint = true;
                                  }
                                  else
                                  {
                                       securitySettings.PermitPrint = true;
                                      securitySettings.PermitFullQualityPrint = false;
                                  }
                                  
                              }
                              else
                              {
                                  securitySettings.PermitPrint = false;
                                  securitySettings.PermitFullQualityPrint = false;
                              }
                              if (checkBoxCopying.Checked)
                              {
                                  securitySettings.PermitExtractContent = true;
                              }
                              else
                              {
                                  securitySettings.PermitExtractContent = false;
                              }
                              if (checkBoxCommenting.Checked)
                              {
                                  securitySettings.PermitAnnotations = true;
                              }
                              else
                              {
                                  securitySettings.PermitAnnotations = false;
                              }
                              if (checkBoxFFilling.Checked)
                              {
                                  securitySettings.PermitFormsFill = true;
                              }
                              else
                              {
                                  securitySettings.PermitFormsFill = false;
                              }
                              if (checkBoxModifying.Checked)
                              {
                                  securitySettings.PermitModifyDocument = true;
                              }
                              else
                              {
                                  securitySettings.PermitModifyDocument = false;
                              }
                              if (checkBoxAssemble.Checked)
                              {
                                  securitySettings.PermitAssembleDocument = true;
                              }
                              else
                              {
                                  securitySettings.PermitAssembleDocument = false;
                              }
                          }
                        
                    }
					// Same naming rule as RemoveOdd: the source file name in the save folder.
					newDoc.Save(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(listView1.Items[s].SubItems[3].Text));
					// Counts this source as done only after a successful save.
					progressBar1.Value = progressBar1.Value + 1;
				}
				catch (Exception ee)
				{
					// Reports the source and moves on; the bar restarts from 0 for the sources
					// that follow.
					MessageBox.Show(listView1.Items[s].SubItems[3].Text + "\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					progressBar1.Value = 0;
					progressBar1.Visible = false;
				}
			}
			// The output folder opens once, after every source has been tried.
			if (checkBoxOpen.Checked)
			{
				System.Diagnostics.Process.Start(textBoxSavepath.Text.Trim());
			}
			progressBar1.Value = 0;
			progressBar1.Visible = false;
		}

		/// <summary>
		/// Drops the pages listed in textBoxCustom, using the same token syntax as SplitPart, and
		/// saves every page not listed into one file per source.
		/// </summary>
		private void RemovePart()
		{
			// One step per source, as in the other methods.
			progressBar1.Visible = true;
			progressBar1.Minimum = 0;
			progressBar1.Maximum = listView1.Items.Count;
			for (int s = 0; s < listView1.Items.Count; s++)
			{
				// One result document per source, created before the try.
				PdfDocument newDoc = new PdfDocument();
				try
				{
					PdfDocument origDoc = PdfReader.Open(listView1.Items[s].SubItems[3].Text, listView1.Items[s].SubItems[0].Text,PdfDocumentOpenMode.Import);
					int count = origDoc.PageCount;
					string[] newstr = null;
					// The list text is read once, before the page loop, so every page is tested
					// against the same text.
					string pageNumbers1 = textBoxCustom.Text;
					// For each page index w the whole list is split and scanned again. flag ends
					// as 1 when any token covers the page, and only pages left at 0 are kept.
					for (int w = 0; w < origDoc.PageCount; w++)
					{

						int flag = 0;
						string[] tmpSplit = null;
						tmpSplit = pageNumbers1.Split(',');
						for (int a = 0; a <= tmpSplit.GetUpperBound(0); a++)
						{
							if (tmpSplit[a].Contains("-"))
							{
								newstr = null;
								newstr = tmpSplit[a].Split('-');
								// Range bounds are made 0-based by subtracting 1 and are
								// inclusive, so "4-5" matches w of 3 and 4. Example: "2,4-5" on a
								// 6-page source keeps pages 1, 3 and 6, and a reversed range such
								// as "5-2" matches no page.
								if (w >= Convert.ToInt32(newstr[0]) - 1 && w <= Convert.ToInt32(newstr[1]) - 1)
								{
									flag = 1;
								}
							}else
							{
								// A single number matches exactly one index. A token that is not a
								// number throws while the first page is tested, so the whole
								// source is skipped.
								if (Convert.ToInt32(tmpSplit[a]) -1 == w)
								{
									flag = 1;
								}
							}
						}
						// Listed numbers past the end simply match no page. If every page is
						// listed, the document has no pages and its save fails into the catch.
						if (flag == 0)
						{
							// Kept pages stay in their original order because w runs upward.
							PdfPage page = origDoc.Pages[w];
							newDoc.AddPage(page);
						}
					}
					// Same metadata choice as the other methods; Creator is not set.
					if (checkBoxMeta.Checked)
					{
						newDoc.Info.Author = origDoc.Info.Author;
						newDoc.Info.Title = origDoc.Info.Title;
						newDoc.Info.Subject = origDoc.Info.Subject;
						newDoc.Info.Keywords = origDoc.Info.Keywords;
					}
					else
					{

						newDoc.Info.Author = txtAuthor.Text;
						newDoc.Info.Title = txtTitle.Text;
						newDoc.Info.Subject = txtSubject.Text;
						newDoc.Info.Keywords = txtKeyword.Text;
					}
					newDoc.Info.ModificationDate = DateTime.Now;

                    String wmClaim = "Purchase RalvoTec PDF Split & Merge to remove watermark";
                    // Same centred diagonal watermark as in SplitPart.
                    foreach (PdfPage ppage in newDoc.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(ppage, XGraphicsPdfPageOptions.Append);
                        XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                        XSize size = gfx.MeasureString(wmClaim, font);
                        gfx.TranslateTransform(ppage.Width / 2, ppage.Height / 2);
                        gfx.RotateTransform(-Math.Atan(ppage.Height / ppage.Width) * 180 / Math.PI);
                        gfx.TranslateTransform(-ppage.Width / 2, -ppage.Height / 2);
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0)); 
                        gfx.DrawString(wmClaim, font, brush, new XPoint((ppage.Width - size.Width) / 2, (ppage.Height - size.Height) / 2), format);
                        gfx.Dispose();
                    }
                    // Same opt-in password and permission rules as the other methods.
                    if (checkBoxADDSecurity.Checked)
                    {
                        PdfSecuritySettings securitySettings = newDoc.SecuritySettings;                                  
                          // open document
                        if (checkBoxUserPassword.Checked)
                        {
                            securitySettings.UserPassword = txtUserPassword.Text.Trim();
                        }
                        if (checkBoxRestrictions.Checked)
                        {
                              securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
                              if (checkBoxPrinting.Checked)
                              {
                                  if(radioHighPrinting.Checked)
                                  {
                                      securitySettings.PermitPrint = true;
                                      securitySettings.PermitFullQualityPrint = true;
                                  }
                                  else
                                  {
                                       securitySettings.PermitPrint = true;
                                      securitySettings.PermitFullQualityPrint = false;
                                  }
                                  
                              }
                              else
                              {
                                  securitySettings.PermitPrint = false;
                                  securitySettings.PermitFullQualityPrint = false;
                              }
                              if (checkBoxCopying.Checked)
                              {
                                  securitySettings.PermitExtractContent = true;
                              }
                              else
                              {
                                  securitySettings.PermitExtractContent = false;
                              }
                              if (checkBoxCommenting.Checked)
                              {
                                  securitySettings.PermitAnnotations = true;
                              }
                              else
                              {
                                  securitySettings.PermitAnnotations = false;
                              }
                              if (checkBoxFFilling.Checked)
                              {
                                  securitySettings.PermitFormsFill = true;
                              }
                              else
                              {
                                  securitySettings.PermitFormsFill = false;
                              }
                              if (checkBoxModifying.Checked)
                              {
                                  securitySettings.PermitModifyDocument = true;
                              }
                              else
                              {
                                  securitySettings.PermitModifyDocument = false;
                              }
                              if (checkBoxAssemble.Checked)
                              {
                                  securitySettings.PermitAssembleDocument = true;
                              }
                              else
                              {
                                  securitySettings.PermitAssembleDocument = false;
                              }
                          }
                        
                    }
					// Saved under the source file name in the output folder, as in RemoveOdd and
					// RemoveEven.
					newDoc.Save(textBoxSavepath.Text.Trim() + "\\" + Path.GetFileName(listView1.Items[s].SubItems[3].Text));
					// Advances only when the save succeeded.
					progressBar1.Value = progressBar1.Value + 1;
				}
				catch (Exception ee)
				{
					// Reports the failing source, resets the bar and continues with the next one.
					MessageBox.Show(listView1.Items[s].SubItems[3].Text + "\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					progressBar1.Value = 0;
					progressBar1.Visible = false;
				}
			}
			// The output folder opens once, after all sources.
			if (checkBoxOpen.Checked)
			{
				System.Diagnostics.Process.Start(textBoxSavepath.Text.Trim());
			}
			// Leaves the bar hidden and at zero for the next operation.
			progressBar1.Value = 0;
			progressBar1.Visible = false;
		}
	}
}
