/*
 * Shows the patch window only when this process is the first to hold the named local mutex; if
 * another process already holds it, the user is told to exit the running application first.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Patch
{
	static class Program
	{
	    public static bool firstInstance;
	    public static Mutex mutex;
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
		    // firstInstance is true only when this call created the mutex, and the Local\ prefix
		    // limits the name to the current session.
		    mutex = new Mutex(false, @"Local\Renmemex_LCK_application", out firstInstance);
		    if(firstInstance){
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new Form1());
			}else{
				MessageBox.Show("Error: You need to exit Renmemex before applying this software update."); 

			}
	
		}
	}
}
