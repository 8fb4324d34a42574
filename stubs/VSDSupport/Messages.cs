// Stand-in for the maker's message box helpers: a notice box and a Yes/No confirm box.
using System.Windows.Forms;

namespace VSDSupport
{
	public static class Messages
	{
		public static void ShowMessageBox(string title, string text)
		{
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>True when the user answers Yes.</summary>
		public static bool AskMessageBox(string title, string text)
		{
			return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}
	}
}
