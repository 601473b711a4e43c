/*
 * Starts the application. Outside terminal-server sessions, a mutex named after the product limits
 * it to one instance. Keyboard cues are switched on while F_Main runs and the saved setting is put
 * back afterwards. Exceptions escaping startup or the main form are shown in a message box.
 */
using lanroVio;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ZalneVo
{
	static class Program
	{
        const int SPI_SETKEYBOARDCUES = 0x100B; // 4107
		const int SPI_GETKEYBOARDCUES = 0x100A; // 4106
		const int SPIF_SENDWININICHANGE = 0x02;

		[DllImport("user32", EntryPoint = "SystemParametersInfo")]
		private static extern int SystemParametersInfo(int uAction, int uParam, int lpvParam, int fuWinIni);

		[DllImport("user32", EntryPoint = "SystemParametersInfo")]
		private static extern int SystemParametersInfo(int uAction, int uParam, ref int lpvParam, int fuWinIni);

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Mutex mutexProcessCounter = null;

			// In a terminal-server session no mutex is created, so the null check at the end must
			// stay.
			if (!SystemInformation.TerminalServerSession)
				mutexProcessCounter = new Mutex(false, Application.ProductName);

			try
			{
				// A zero timeout tests the mutex without blocking; if another process owns it,
				// this one warns and returns.
				if (!SystemInformation.TerminalServerSession && !mutexProcessCounter.WaitOne(0, false))
				{
					MessageBox.Show("Program jest już uruchomiony", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				int previousKeyboardCues = 0;
				// The current cue setting is read first so that it can be restored once the main
				// form closes.
				SystemParametersInfo(SPI_GETKEYBOARDCUES, 0, ref previousKeyboardCues, 0);
				// Passing 0 as fuWinIni applies the change without writing it to the user profile
				// or broadcasting it.
				SystemParametersInfo(SPI_SETKEYBOARDCUES, 0, 1, 0);

				Application.Run(new F_Main(args));

				SystemParametersInfo(SPI_SETKEYBOARDCUES, 0, previousKeyboardCues, 0);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Wystąpił nieoczekiwany błąd:\n" + ex.Message);
			}

			if (mutexProcessCounter != null)
				mutexProcessCounter.Dispose();
		}

	}
}
