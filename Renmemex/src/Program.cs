using System;
using System.Windows.Forms;
using System.Threading;

namespace Renmemex
{
	static class Program
	{
		public static bool firstInstance;
		public static Mutex mutex;
		/// <summary>
		/// The main entry point for the application; the mutex tells Patch that Renmemex runs.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Mono's X11 input method is not safe with windows on several threads, as Renmemex opens them.
			Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
			// The mutex sits in a static field so it lives for the whole run. Local\ limits its
			// name to the current session.
			mutex = new Mutex(false, @"Local\Renmemex_LCK_application", out firstInstance);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}
	}
}
