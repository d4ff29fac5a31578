using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Bookmark;
using Microsoft.Win32;
using System.Diagnostics;

namespace PDFSplitMerge
{
    /// <summary>
    /// Form object
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
         #region private area

        private void openInputFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void openOutputFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void btnHotDir_Help_Click(object sender, EventArgs e)
        {
            Form3 f = new Form3();
            f.Show();
        }

        /// <summary>
        /// Both branches hide the form to the tray. Only hot-directory mode also starts the polling
        /// timers.
        /// </summary>
        private void buttonMinimize_Click(object sender, EventArgs e)
        {
            // Under Mono a form hidden in the tray gets no FormClosing from Application.Exit, so
            // the settings that the restarted instance loads are saved here.
            Reg_Save();
            if (checkBoxHotDirectory.Checked)
            {
                notifyIcon1.Visible = true;

                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;

                notifyIcon1.ShowBalloonTip(500, "RalvoTec PDF Split & Merge", "Place PDF file(s) in hot directory now.", ToolTipIcon.Info);

                // Both timers start together: one handles dropped files, the other restarts once
                // the folder is empty.
                timerHotDir.Enabled = true;
                timerRestartPool.Enabled = true;
            }
            else
            {
                notifyIcon1.Visible = true;

                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// Removes the first selected item and moves the selection to the same index, or to the new
        /// last item if the removed one was last.
        /// </summary>
        private void RemoveSelectedFile()
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                listView1.Focus();

                // Get the currently selected item index.
                int index = listView1.SelectedIndices[0];

                // Remove the item from the list.
                listView1.Items.RemoveAt(index);

                if (listView1.Items.Count > 0)
                {
                    // If the currently selected item was the last item in the list,
                    // select the new last item... Otherwise, the item following the
                    // delete item is selected.
                    if (index < listView1.Items.Count)
                    {
                        listView1.Items[index].Selected = true;
                    }
                    else
                    {
                        listView1.Items[listView1.Items.Count - 1].Selected = true;
                    }

                }
                listView1.Focus();
            }
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Delete))
            {
                this.RemoveSelectedFile();
            }

        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires while minimized in hot-directory mode. Once the input folder holds no files, the
        /// app closes and starts a new instance from its own startup folder.
        /// </summary>
        private void timerRestartPool_Tick(object sender, EventArgs e)
        {
            int pdfFileAvailable = 0;
            // Without the input folder there is nothing to watch, and Directory.GetFiles would
            // throw.
            if (!Directory.Exists(txtInputDir.Text)) return;
            string[] files = Directory.GetFiles(txtInputDir.Text);
            // Counts every file, whatever its extension, so any leftover file keeps the current
            // instance running.
            foreach (string file in files)
            {
                pdfFileAvailable++;
            }
            if (pdfFileAvailable < 1)
            {
               // Application.Exit only asks the message loops to close and then returns, so the
               // new process below is still started.
               Application.Exit();
               Process.Start(Path.Combine(Application.StartupPath, "pdfsplitmergedemo.exe"));
            }
        }
        #endregion

        /// <summary>
        /// Open flag checkbox changed
        /// </summary>
        /// <param name="sender">object, but not used</param>
        /// <param name="e">EventArgs, but not used</param>
        private void checkBoxOpen_CheckedChanged(object sender, EventArgs e)
        {
            RegistryKey regkey, keyHKCU;

            keyHKCU = Microsoft.Win32.Registry.CurrentUser;
            // Opens the key writable, because SetValue fails on a read-only handle. The key is
            // created when it does not exist yet.
            regkey = keyHKCU.OpenSubKey(@"Software\CYDADOR", true);
            if (regkey == null)
            {
                regkey = keyHKCU.CreateSubKey(@"Software\CYDADOR");
            }
            if (checkBoxOpen.Checked)
            {
                // Options are stored as the strings "true" and "false", not as numbers.
                regkey.SetValue("Open", "true");
            }
            else
            {
                regkey.SetValue("Open", "false");
            }
            regkey.Close();
        }

        /// <summary>
        /// Create separate folder checkbox changed
        /// </summary>
        /// <param name="sender">object, but not used</param>
        /// <param name="e">EventArgs, but not used</param>
        private void checkBoxSeparateFolder_CheckedChanged(object sender, EventArgs e)
        {
            RegistryKey regkey, keyHKCU;

            keyHKCU = Microsoft.Win32.Registry.CurrentUser;
            regkey = keyHKCU.OpenSubKey(@"Software\CYDADOR", true);
            if (regkey == null)
            {
                regkey = keyHKCU.CreateSubKey(@"Software\CYDADOR");
            }
            if (checkBoxSeparateFolder.Checked)
            {
                regkey.SetValue("CreateFolder", "true");
            }
            else
            {
                regkey.SetValue("CreateFolder", "false");
            }
            regkey.Close();
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("RalvoTec PDF Split & Merge (Trial version)\n\nVersion 1.0.1.2 (Build 1.2)\n\nThis is evaluation copy of PDF Split & Merge.\nA watermark will be added in output PDF document.", "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonBuy_Click(object sender, EventArgs e)
        {
            // Open store Web page.
            System.Diagnostics.Process.Start("http://www.pdfstore.example/");
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the file with the shell's default PDF handler. Process.Start throws if the
            // file is missing.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\help.pdf");
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
