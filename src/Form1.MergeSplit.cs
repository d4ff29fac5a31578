/*
 * Runs PDFsharp jobs over the files in listView1, reading each file's path from its fourth column
 * and its open password from its first. MergePart gathers the pages that textBoxCustom names from
 * every file into one document saved at textBoxSavepath. SplitByPageCount, SplitOdd and SplitEven
 * instead write one new file per chunk or per page into the textBoxSavepath folder. Each output
 * page gets a diagonal watermark, and each document gets info fields and, when checkBoxADDSecurity
 * is checked, passwords and permissions from the form before it is saved. progressBar1 is shared
 * by all four methods; a failure in one input file shows a message, resets and hides the bar, and
 * the loop goes on with the next file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PDFSplitMerge
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Builds one document by applying the same page list to each listed file in turn. For
		/// textBoxCustom "1,3-5" and two files of 4 pages each, the output holds pages 1, 3 and 4
		/// of the first file, then pages 1, 3 and 4 of the second; page 5 is skipped because
		/// neither file has it.
		/// </summary>
		private void MergePart()
		{
			
			try
			{
				progressBar1.Visible=true;
				progressBar1.Minimum=0;
				// The bar counts files, one step for each file whose entries were all handled.
				progressBar1.Maximum=listView1.Items.Count;

				// One output document collects pages across the whole loop and is saved only after
				// the loop ends.
				PdfSharp.Pdf.PdfDocument outputdoc = new PdfSharp.Pdf.PdfDocument();
		
				for(int i=0;i<listView1.Items.Count;i++)
				{
					string[] arr=null;

						// The list is split again for every file, so it applies to each file
						// alike. An empty box gives one empty entry, and Convert.ToInt32 throws on
						// it, so every file reports an error and adds nothing.
						arr = textBoxCustom.Text.Split(new char[]{','});
			
						try
						{
							// Import mode is what lets these pages be added to outputdoc, which is
							// a different document.
							PdfSharp.Pdf.PdfDocument doc1 = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[i].SubItems[3].Text,listView1.Items[i].SubItems[0].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
							int c = doc1.PageCount;
							// Entries are handled in the order typed, so "5,1" puts page 5 before
							// page 1.
							for (int j = 0; j <= arr.GetUpperBound(0); j++)
							{
								string[] ar = null;
								if (arr[j].Contains("-"))
								{
									// A range "a-b" adds pages a through b inclusive; when a is
									// greater than b the loop does not run, so "5-3" adds nothing.
									// Only the first two parts are read, so "1-2-9" acts as "1-2".
									// A missing bound, as in "2-", throws and stops this file's
									// remaining entries, while pages already added from it stay.
									ar = arr[j].Split(new char[]{'-'});
									for (int k = Convert.ToInt32(ar[0]); k <= Convert.ToInt32(ar[1]); k++)
									{
										// Page numbers are 1-based here and the page index is k-1;
										// numbers outside 1..PageCount are skipped without an
										// error.
										if (k>=1 && k<=doc1.PageCount)
										{

											outputdoc.AddPage(doc1.Pages[k-1]);
										}
									}
								}
								else
								{
									// A single number such as "3" adds page index 2.
									// Convert.ToInt32 accepts surrounding spaces, so "1, 3" works,
									// while text such as "a" throws.
									if (Convert.ToInt32(arr[j])>=1 && Convert.ToInt32(arr[j])<=doc1.PageCount)
									{

										outputdoc.AddPage(doc1.Pages[Convert.ToInt32(arr[j])-1]);
										
									}
								}

							}
							progressBar1.Value=progressBar1.Value+1;
						}
						catch (Exception ee)
						{
							// The message names the failing file. Pages already added from it stay
							// in outputdoc, and the loop goes on with the next file.
							MessageBox.Show(listView1.Items[i].SubItems[3].Text+"\n"+ee.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							progressBar1.Value=0;
							progressBar1.Visible=false;
						}
					


				}

				string text = "Purchase RalvoTec PDF Split & Merge to remove watermark";
				// The watermark is drawn after all files are merged, once per output page,
				// whichever file the page came from.
				foreach (PdfSharp.Pdf.PdfPage page in outputdoc.Pages)
				{
					// Append draws on top of the page's existing content rather than under it.
					PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
					PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Georgia", 25, PdfSharp.Drawing.XFontStyleEx.Bold);
					PdfSharp.Drawing.XSize size = gfx.MeasureString(text, font);
					// Translating to the centre, rotating, then translating back turns the drawing
					// about the page centre, so the centre stays in place.
					gfx.TranslateTransform(page.Width / 2, page.Height / 2);
					// The angle is minus the page's diagonal angle in degrees, so the text runs
					// from lower left to upper right. For a 595 by 842 point portrait page,
					// atan(842/595) is about 54.7 degrees, so the rotation is about -54.7.
					gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
					gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
					PdfSharp.Drawing.XStringFormat format = new PdfSharp.Drawing.XStringFormat();
					format.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
					format.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
					PdfSharp.Drawing.XBrush brush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
					// With Near alignment the point is the text's top-left corner. Subtracting
					// half the measured size from half the page size therefore puts the text's
					// centre on the page centre, which is the pivot of the rotation.
					gfx.DrawString(text, font, brush, new PdfSharp.Drawing.XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
					gfx.Dispose();
				}
				
				
				// The merged file always takes its info from the form fields; unlike the split
				// methods, this method does not look at checkBoxMeta.
				outputdoc.Info.Author=txtAuthor.Text;
				outputdoc.Info.Title=txtTitle.Text;
				outputdoc.Info.Subject=txtSubject.Text;
				outputdoc.Info.Keywords=txtKeyword.Text;
				outputdoc.Info.ModificationDate=DateTime.Now;
				outputdoc.Info.Creator="RalvoTec PDF Split & Merge";

				// Without checkBoxADDSecurity no password or permission is set. Passwords are
				// trimmed of surrounding spaces.
				if (checkBoxADDSecurity.Checked==true)
				{
					PdfSharp.Pdf.Security.PdfSecuritySettings securitySettings = outputdoc.SecuritySettings;

					
					if (checkBoxUserPassword.Checked==true)
					{
						
						securitySettings.UserPassword = txtUserPassword.Text.Trim();
					}

					// Permissions are set only together with an owner password; with
					// checkBoxRestrictions clear, the permission flags are left at PDFsharp's
					// defaults.
					if (checkBoxRestrictions.Checked==true)
					{
						securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
					
				
						if (checkBoxPrinting.Checked==true)
						{
							// High printing allows full-quality printing; otherwise printing is
							// allowed only at lower quality, and an unchecked checkBoxPrinting
							// forbids both.
							if (radioHighPrinting.Checked==true)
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
						if (checkBoxCopying.Checked==true)
						{
							securitySettings.PermitExtractContent = true;
						}
						else
						{
							securitySettings.PermitExtractContent = false;
						}
				
						if (checkBoxCommenting.Checked==true)
						{
							securitySettings.PermitAnnotations = true;
						}
						else
						{
							securitySettings.PermitAnnotations = false;
						}

						
						if (checkBoxFFilling.Checked==true)
						{
							securitySettings.PermitFormsFill = true;
						}
						else
						{
							securitySettings.PermitFormsFill = false;
						}
						if (checkBoxModifying.Checked==true)
						{
							securitySettings.PermitModifyDocument = true;
						}
						else
						{	
							securitySettings.PermitModifyDocument = false;
						}
						if (checkBoxAssemble.Checked==true)
						{
							securitySettings.PermitAssembleDocument = true;
						}
						else
						{
							securitySettings.PermitAssembleDocument = false;
						}
					}

				
				}


				// The file is saved even when some inputs failed, holding the pages that the other
				// files gave.
				outputdoc.Save(textBoxSavepath.Text.Trim()); 
				progressBar1.Value=0;
				progressBar1.Visible=false;

				if (checkBoxOpen.Checked==true)
				{
					// Opens the folder of the saved file, taken as the text before the last
					// backslash. A path without a backslash makes Substring throw, which the outer
					// catch reports after the file is already saved.
					System.Diagnostics.Process.Start(textBoxSavepath.Text.Substring(0,textBoxSavepath.Text.LastIndexOf("\\")));
				}
			}
			catch (Exception exc)
			{
				// Catches failures outside the per-file loop, such as drawing the watermark,
				// saving, or opening the folder.
				MessageBox.Show("Invalid Command! "+exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
		}

	
		/// <summary>
		/// Splits each listed file into chunks of numericPagesPerFile.Value pages and writes one PDF
		/// per chunk.
		/// </summary>
		private void SplitByPageCount()
		{
			
			// Minimum is set once here; Maximum and Value are reset for each file below.
			progressBar1.Visible=true;
			progressBar1.Minimum=0;

			
			for(int j=0;j<listView1.Items.Count;j++)
			{
			try
					{
						int k=0;
			// Each file has its own try, so an unreadable file or a wrong password skips only that
			// file.
			PdfSharp.Pdf.PdfDocument inputdoc = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[j].SubItems[3].Text,listView1.Items[j].SubItems[0].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
			int pagecount=inputdoc.PageCount;
			// The bar steps once per chunk, so against a Maximum equal to the page count it stops
			// short of full: 7 pages at 3 per file fill 3 of 7.
			progressBar1.Maximum=pagecount;
			progressBar1.Value=0;
			

			// i is the 0-based first page of each chunk. With numericPagesPerFile.Value 3 and 7
			// pages, the chunks start at 0, 3 and 6, and the last chunk holds one page.
			for (int i = 0; i < pagecount; i=i+Convert.ToInt32(numericPagesPerFile.Value))
			{
				PdfSharp.Pdf.PdfDocument outputdoc = new PdfSharp.Pdf.PdfDocument();
				k=i;
				// k runs over the chunk's indexes from i up to i plus the chunk size; the check
				// below drops those past the end, so in the 7-page example the last chunk tries 6,
				// 7 and 8 and keeps only 6.
				for (;k<(i+Convert.ToInt32(numericPagesPerFile.Value));k++)
				{
					if (k<inputdoc.PageCount)
					{
						
						outputdoc.AddPage(inputdoc.Pages[k]);
					}
				}
									
						// checkBoxMeta copies the source file's info into each piece; otherwise
						// every piece gets the form's fields.
						if (checkBoxMeta.Checked==true)
						{
							outputdoc.Info.Author=inputdoc.Info.Author;
							outputdoc.Info.Title=inputdoc.Info.Title;
							outputdoc.Info.Subject=inputdoc.Info.Subject;
							outputdoc.Info.Keywords=inputdoc.Info.Keywords;
						}
						else
						{
							outputdoc.Info.Author=txtAuthor.Text;
							outputdoc.Info.Title=txtTitle.Text;
							outputdoc.Info.Subject=txtSubject.Text;
							outputdoc.Info.Keywords=txtKeyword.Text;
						}
						// ModificationDate and Creator are set in both cases.
						outputdoc.Info.ModificationDate=DateTime.Now;
						outputdoc.Info.Creator="RalvoTec PDF Split & Merge";
									
									

						string text = "Purchase RalvoTec PDF Split & Merge to remove watermark";
						foreach (PdfSharp.Pdf.PdfPage page in outputdoc.Pages)
						{
							PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
							PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Georgia", 25, PdfSharp.Drawing.XFontStyleEx.Bold);
							PdfSharp.Drawing.XSize size = gfx.MeasureString(text, font);
							gfx.TranslateTransform(page.Width / 2, page.Height / 2);
							gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
							gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
							PdfSharp.Drawing.XStringFormat format = new PdfSharp.Drawing.XStringFormat();
							format.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
							format.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
							PdfSharp.Drawing.XBrush brush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
							gfx.DrawString(text, font, brush, new PdfSharp.Drawing.XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
							gfx.Dispose();
						}
						
						
				// Security is applied to every piece separately, using the same mapping from
				// checkboxes as MergePart.
				if (checkBoxADDSecurity.Checked==true)
				{
					PdfSharp.Pdf.Security.PdfSecuritySettings securitySettings = outputdoc.SecuritySettings;

					
					if (checkBoxUserPassword.Checked==true)
					{
						
						securitySettings.UserPassword = txtUserPassword.Text.Trim();
					}

					if (checkBoxRestrictions.Checked==true)
					{
						securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
					
				
						if (checkBoxPrinting.Checked==true)
						{
							if (radioHighPrinting.Checked==true)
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
						if (checkBoxCopying.Checked==true)
						{
							securitySettings.PermitExtractContent = true;
						}
						else
						{
							securitySettings.PermitExtractContent = false;
						}
				
						if (checkBoxCommenting.Checked==true)
						{
							securitySettings.PermitAnnotations = true;
						}
						else
						{
							securitySettings.PermitAnnotations = false;
						}

						
						if (checkBoxFFilling.Checked==true)
						{
							securitySettings.PermitFormsFill = true;
						}
						else
						{
							securitySettings.PermitFormsFill = false;
						}
						if (checkBoxModifying.Checked==true)
						{
							securitySettings.PermitModifyDocument = true;
						}
						else
						{	
							securitySettings.PermitModifyDocument = false;
						}
						if (checkBoxAssemble.Checked==true)
						{
							securitySettings.PermitAssembleDocument = true;
						}
						else
						{
							securitySettings.PermitAssembleDocument = false;
						}
					}

				
				}


						// The name is the source file name plus the 1-based first page of the
						// chunk, so "report.pdf" split 3 per file gives report_1.pdf, report_4.pdf
						// and report_7.pdf. With checkBoxSeparateFolder the pieces go into a
						// subfolder named after the source file; CreateDirectory does nothing when
						// that folder already exists.
						if (checkBoxSeparateFolder.Checked==true)
						{
							System.IO.Directory.CreateDirectory(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text));
							outputdoc.Save(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"_"+(i+1)+".pdf");
						}
						else
							outputdoc.Save(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"_"+(i+1)+".pdf");
						

				k=0;
				progressBar1.Value=progressBar1.Value+1;
			

			}
					}
					catch (Exception ee)
					{
						MessageBox.Show(listView1.Items[j].SubItems[3].Text+"\n"+ee.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						progressBar1.Value=0;
						progressBar1.Visible=false;
					}
				



			}

			// The output folder is opened once, after all files, whether or not some of them
			// failed.
			if (checkBoxOpen.Checked==true)
			{
				System.Diagnostics.Process.Start(textBoxSavepath.Text.Trim());
				
			}
			progressBar1.Value=0;
			progressBar1.Visible=false;
		}

		/// <summary>
		/// Writes each odd page (1, 3, 5, ...) of each listed file as its own file, with i stepping
		/// over the 0-based even indexes. A 5-page "a.pdf" gives a_1, a_3 and a_5.
		/// </summary>
		private void SplitOdd()
		{
			
			progressBar1.Visible=true;
			progressBar1.Minimum=0;

			for(int j=0;j<listView1.Items.Count;j++)
			{
			try
					{
			PdfSharp.Pdf.PdfDocument inputdoc = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[j].SubItems[3].Text,listView1.Items[j].SubItems[0].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
			int pagecount=inputdoc.PageCount;
			// The bar steps once per page written, so it reaches only about half of Maximum.
			progressBar1.Maximum=pagecount;
			progressBar1.Value=0;
							

				for (int i = 0; i < pagecount; i=i+2)
				{
					PdfSharp.Pdf.PdfDocument outputdoc = new PdfSharp.Pdf.PdfDocument();

					// i is always below pagecount here, so the index is in range and each piece
					// has exactly one page.
					outputdoc.AddPage(inputdoc.Pages[i]);
					// Metadata, watermark, security and naming follow SplitByPageCount, with i+1
					// as the page number in the name.
					if (checkBoxMeta.Checked==true)
					{
						outputdoc.Info.Author=inputdoc.Info.Author;
						outputdoc.Info.Title=inputdoc.Info.Title;
						outputdoc.Info.Subject=inputdoc.Info.Subject;
						outputdoc.Info.Keywords=inputdoc.Info.Keywords;
					}
					else
					{
						outputdoc.Info.Author=txtAuthor.Text;
						outputdoc.Info.Title=txtTitle.Text;
						outputdoc.Info.Subject=txtSubject.Text;
						outputdoc.Info.Keywords=txtKeyword.Text;
					}
					outputdoc.Info.ModificationDate=DateTime.Now;
					outputdoc.Info.Creator="RalvoTec PDF Split & Merge";
									
									

					string text = "Purchase RalvoTec PDF Split & Merge to remove watermark";
					foreach (PdfSharp.Pdf.PdfPage page in outputdoc.Pages)
					{
						PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
						PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Georgia", 25, PdfSharp.Drawing.XFontStyleEx.Bold);
						PdfSharp.Drawing.XSize size = gfx.MeasureString(text, font);
						gfx.TranslateTransform(page.Width / 2, page.Height / 2);
						gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
						gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
						PdfSharp.Drawing.XStringFormat format = new PdfSharp.Drawing.XStringFormat();
						format.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
						format.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
						PdfSharp.Drawing.XBrush brush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
						gfx.DrawString(text, font, brush, new PdfSharp.Drawing.XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
						gfx.Dispose();
					}
						
						
						if (checkBoxADDSecurity.Checked==true)
						{
							PdfSharp.Pdf.Security.PdfSecuritySettings securitySettings = outputdoc.SecuritySettings;

					
							if (checkBoxUserPassword.Checked==true)
							{
						
								securitySettings.UserPassword = txtUserPassword.Text.Trim();
							}

							if (checkBoxRestrictions.Checked==true)
							{
								securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
					
				
								if (checkBoxPrinting.Checked==true)
								{
									if (radioHighPrinting.Checked==true)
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
								if (checkBoxCopying.Checked==true)
								{
									securitySettings.PermitExtractContent = true;
								}
								else
								{
									securitySettings.PermitExtractContent = false;
								}
				
								if (checkBoxCommenting.Checked==true)
								{
									securitySettings.PermitAnnotations = true;
								}
								else
								{
									securitySettings.PermitAnnotations = false;
								}

						
								if (checkBoxFFilling.Checked==true)
								{
									securitySettings.PermitFormsFill = true;
								}
								else
								{
									securitySettings.PermitFormsFill = false;
								}
								if (checkBoxModifying.Checked==true)
								{
									securitySettings.PermitModifyDocument = true;
								}
								else
								{	
									securitySettings.PermitModifyDocument = false;
								}
								if (checkBoxAssemble.Checked==true)
								{
									securitySettings.PermitAssembleDocument = true;
								}
								else
								{
									securitySettings.PermitAssembleDocument = false;
								}
							}

				
						}


					if (checkBoxSeparateFolder.Checked==true)
					{
						System.IO.Directory.CreateDirectory(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text));
						outputdoc.Save(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"_"+(i+1)+".pdf");
					}
					else
						outputdoc.Save(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"_"+(i+1)+".pdf");
						
					
					
					progressBar1.Value=progressBar1.Value+1;
				}


					}
					catch (Exception ee)
					{
						MessageBox.Show(listView1.Items[j].SubItems[3].Text+"\n"+ee.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						progressBar1.Value=0;
						progressBar1.Visible=false;
					}

			}
			if (checkBoxOpen.Checked==true)
			{
				System.Diagnostics.Process.Start(textBoxSavepath.Text.Trim());
				
			}
			progressBar1.Value=0;
			progressBar1.Visible=false;
		}

		/// <summary>
		/// Writes each even page (2, 4, ...) as its own file, starting at index 1. A one-page file
		/// gives no output, and a 5-page "a.pdf" gives a_2 and a_4.
		/// </summary>
		private void SplitEven()
		{
			
			progressBar1.Visible=true;
			progressBar1.Minimum=0;

			
			for(int j=0;j<listView1.Items.Count;j++)
			{
				try
					{
			PdfSharp.Pdf.PdfDocument inputdoc = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[j].SubItems[3].Text,listView1.Items[j].SubItems[0].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
			int pagecount=inputdoc.PageCount;
			// Value is zeroed before Maximum is set; either order leaves the bar at 0 for the new
			// file.
			progressBar1.Value=0;
			progressBar1.Maximum=pagecount;
				for (int i = 1; i < pagecount; i=i+2)
				{
					PdfSharp.Pdf.PdfDocument outputdoc = new PdfSharp.Pdf.PdfDocument();
					outputdoc.AddPage(inputdoc.Pages[i]);
					if (checkBoxMeta.Checked==true)
					{
						outputdoc.Info.Author=inputdoc.Info.Author;
						outputdoc.Info.Title=inputdoc.Info.Title;
						outputdoc.Info.Subject=inputdoc.Info.Subject;
						outputdoc.Info.Keywords=inputdoc.Info.Keywords;
					}
					else
					{
						outputdoc.Info.Author=txtAuthor.Text;
						outputdoc.Info.Title=txtTitle.Text;
						outputdoc.Info.Subject=txtSubject.Text;
						outputdoc.Info.Keywords=txtKeyword.Text;
					}
					outputdoc.Info.ModificationDate=DateTime.Now;
					outputdoc.Info.Creator="RalvoTec PDF Split & Merge";
					
					
					string text = "Purchase RalvoTec PDF Split & Merge to remove watermark";
					foreach (PdfSharp.Pdf.PdfPage page in outputdoc.Pages)
					{
						PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
						PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Georgia", 25, PdfSharp.Drawing.XFontStyleEx.Bold);
						PdfSharp.Drawing.XSize size = gfx.MeasureString(text, font);
						gfx.TranslateTransform(page.Width / 2, page.Height / 2);
						gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
						gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);
						PdfSharp.Drawing.XStringFormat format = new PdfSharp.Drawing.XStringFormat();
						format.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
						format.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
						PdfSharp.Drawing.XBrush brush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
						gfx.DrawString(text, font, brush, new PdfSharp.Drawing.XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
						gfx.Dispose();
					}
					
					
					if (checkBoxADDSecurity.Checked==true)
					{
						PdfSharp.Pdf.Security.PdfSecuritySettings securitySettings = outputdoc.SecuritySettings;

					
						if (checkBoxUserPassword.Checked==true)
						{
						
							securitySettings.UserPassword = txtUserPassword.Text.Trim();
						}

						if (checkBoxRestrictions.Checked==true)
						{
							securitySettings.OwnerPassword = txtOwnerPassword.Text.Trim();
					
				
							if (checkBoxPrinting.Checked==true)
							{
								if (radioHighPrinting.Checked==true)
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
							if (checkBoxCopying.Checked==true)
							{
								securitySettings.PermitExtractContent = true;
							}
							else
							{
								securitySettings.PermitExtractContent = false;
							}
				
							if (checkBoxCommenting.Checked==true)
							{
								securitySettings.PermitAnnotations = true;
							}
							else
							{
								securitySettings.PermitAnnotations = false;
							}

						
							if (checkBoxFFilling.Checked==true)
							{
								securitySettings.PermitFormsFill = true;
							}
							else
							{
								securitySettings.PermitFormsFill = false;
							}
							if (checkBoxModifying.Checked==true)
							{
								securitySettings.PermitModifyDocument = true;
							}
							else
							{	
								securitySettings.PermitModifyDocument = false;
							}
							if (checkBoxAssemble.Checked==true)
							{
								securitySettings.PermitAssembleDocument = true;
							}
							else
							{
								securitySettings.PermitAssembleDocument = false;
							}
						}

				
					}
					
					// The number in the name is the 1-based page number, since i is the 0-based
					// index.
					if (checkBoxSeparateFolder.Checked==true)
					{
						System.IO.Directory.CreateDirectory(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text));
						outputdoc.Save(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"_"+(i+1)+".pdf");
					}
					else
						outputdoc.Save(textBoxSavepath.Text.Trim()+"\\"+Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[3].Text)+"_"+(i+1)+".pdf");
			

					progressBar1.Value=progressBar1.Value+1;
				}


					}
					catch (Exception ee)
					{
						MessageBox.Show(listView1.Items[j].SubItems[3].Text+"\n"+ee.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						progressBar1.Value=0;
						progressBar1.Visible=false;
					}
				
				
				
			}
			if (checkBoxOpen.Checked==true)
			{
				System.Diagnostics.Process.Start(textBoxSavepath.Text.Trim());
				
			}
			progressBar1.Value=0;
			progressBar1.Visible=false;
		}
		
	}
}
