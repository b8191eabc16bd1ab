/*
 * Starts a Windows Forms application showing one empty main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace [!output SAFE_PROJECT_NAME]
{
	public class MainForm : Form
	{
		public MainForm()
		{
			Text = "[!output PROJECT_NAME]";
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
