/*
 * Builds a fixed-size window holding one label that fills it and explains, in plain text, how to
 * set up and use the hot directory.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PDFSplitMerge
{
	/// <summary>
	/// The hot directory's help window.
	/// </summary>
	public class Form3 : Form
	{
		public Form3()
		{
			Label label = new Label();
			// With Dock set to Fill, the label sizes itself to the client area set below, less the
			// 10-pixel padding on every side.
			label.Dock = DockStyle.Fill;
			label.Padding = new Padding(10);
			label.Text = "How the hot directory works\n\n"
				+ "1. Tick \"Watch a hot directory\", then choose an input folder and an output: a file for Merge, a folder for Split and Remove.\n"
				+ "2. Choose the action, the pages and the other options as for a job of your own.\n"
				+ "3. Press \"Minimize to tray\". The program waits in the tray and looks into the input folder every second.\n\n"
				+ "When files arrive, it waits until their number has stayed the same for three seconds. Then it runs the chosen job on every PDF file in the input folder, writes the result to the output, and deletes every file of the input folder, PDF or not.\n\n"
				+ "After each batch, and every minute while the input folder is empty, the program restarts itself and goes on watching with the same settings.\n\n"
				+ "Double-click the tray icon to open the window again; the tray menu also opens the folders or ends the program.";
			Controls.Add(label);
			// The label has no scroll bar, so the 460 by 300 client area limits how much of the
			// text shows.
			ClientSize = new Size(460, 300);
			Text = "Hot directory";
		}
	}
}
