/*
 * Starts a Windows Forms MDI parent window whose File > New item opens a blank child form inside
 * it.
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
			IsMdiContainer = true;
			MenuItem file = new MenuItem("&File");
			file.MenuItems.Add("&New", new EventHandler(OnNew));
			Menu = new MainMenu(new MenuItem[] { file });
		}

		private void OnNew(object sender, EventArgs e)
		{
			Form child = new Form();
			// Needs IsMdiContainer set in the constructor, or assigning MdiParent throws.
			child.MdiParent = this;
			child.Show();
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
