/*
 * Starts the player window on an STA thread, after hooking handlers that show unhandled exception
 * messages in a message box.
 */
using System;
using System.Threading;
using System.Windows.Forms;
 
namespace HRP
{
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Program entry point.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// UI-thread exceptions go here; the message is shown and the application keeps
			// running.
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Program_UnhandledException);
            
            Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}

		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			MessageBox.Show(Form.ActiveForm, e.Exception.Message, "エラー");
		}

		static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// ExceptionObject may not be an Exception, so other objects are ignored.
			Exception ex = e.ExceptionObject as Exception;
			if (ex != null)
			{
				MessageBox.Show(Form.ActiveForm, ex.Message, "エラー");
			}
		}
	}
}
