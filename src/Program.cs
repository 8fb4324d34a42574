using System;
using System.Windows.Forms;

namespace QuaviVel
{
	/// <summary>
	/// Start of the program: the splash screen in mode 0 (it closes itself), then the main window,
	/// with the project named on the command line when there is one.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			// An error in a command shows the standard error dialog, as .NET does by default:
			// Ignore goes on working, Abort ends the program.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
					if (dialog.ShowDialog() == DialogResult.Abort)
						Application.Exit();
			};
			Application.Run(new SplashScreen());

			MainForm mainForm = new MainForm();
			if (args.Length > 0)
				mainForm.RunProject(args[0]);
			else
				Application.Run(mainForm);
		}
	}
}
