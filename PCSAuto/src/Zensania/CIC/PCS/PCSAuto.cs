/*
 * Entry point of the helper process. It reads its launch settings from a text file named by
 * args[0], one value per line at the kArg indices. It checks the POS type, watches the parent
 * process, builds the Container and runs its message loop. The result is returned as an
 * ermCiCErrors exit code. The process kills itself when the parent exits or an unhandled exception
 * occurs; sLogPath is set here and read by WriteCrashReport.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Zensania.CIC.PCS
{
	internal class PCSAuto
	{
		const int kArgParentProcessId = 0;
		const int kArgHwndParent = 1;
		const int kArgPosType = 2;
		const int kArgLangCode = 3;
		const int kArgLogPath = 4;
		const int kArgTempPath = 5;
		const int kArgConfigFile = 6;
		const int kArgMax = 7;

		static string sLogPath;

		static int Main(string[] args)
		{
			ermCiCErrors rc = ermCiCErrors.None;

			Container con = null;
			
            POSTypeEnum posType = default(POSTypeEnum);

			// A missing args[0], or a settings file with fewer than seven lines, throws before any
			// error code can be set.
			string[] lines = File.ReadAllLines(args[0], Encoding.UTF8);

			// Enum.TryParse is case-sensitive and also accepts numeric text.
			if (rc == ermCiCErrors.None && !Enum.TryParse(lines[kArgPosType], out posType))
			{
				rc = ermCiCErrors.PosType;
			}

			// Get the parent process
			if (rc == ermCiCErrors.None)
			{
				Process parent = null;
				try
				{
					// The process id and the window handle are hex text; for example, "1A2C"
					// parses to 6700.
					parent = Process.GetProcessById(int.Parse(lines[kArgParentProcessId], NumberStyles.HexNumber));
				}
				catch (ArgumentException)
				{
					// The process is no longer running.
				}
				if (parent == null)
				{
					rc = ermCiCErrors.NoProcess;
				}
				else
				{
					// Without EnableRaisingEvents the Exited event is never raised.
					parent.EnableRaisingEvents = true;
					parent.Exited += (s, e) =>
					{
						HaveANiceDeath();
					};
					// catch other messages that we may get from poser processes like me that can't handle
					// errors well.
					Application.ThreadException += (s, e) =>
					{
                        HaveANiceDeath();
					};

					AppDomain.CurrentDomain.UnhandledException += (s, e) =>
					{
						HaveANiceDeath();
					};
				}
			}

			// Get the container handle and the user data
			if (rc == ermCiCErrors.None)
			{
				string cultureCode = lines[kArgLangCode];
				sLogPath = lines[kArgLogPath];
				string tempPath = lines[kArgTempPath];
				string configFile = lines[kArgConfigFile];
				try
				{
					// The handle is parsed as a 32-bit int before it becomes an IntPtr.
					IntPtr parent = (IntPtr)int.Parse(lines[kArgHwndParent], NumberStyles.HexNumber);
                    Version assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
					con = new Container(parent, posType, assemblyVersion, cultureCode, sLogPath, tempPath, configFile);
					if (con == null)
					{
						rc = ermCiCErrors.NoControl;
					}
				}
				catch (Exception e)
				{
					using (StreamWriter sw = new StreamWriter(sLogPath + "\\PCSAuto.err.log"))
					{
						sw.WriteLine(e.ToString());
					}
					rc = ermCiCErrors.NoControl;
				}

			}

			if (rc == ermCiCErrors.None && con != null)
			{
				// Create
				Application.Run(con); // Blocks here until application closes
			}

			// 0 after the form closes normally; otherwise the negative code of the first step that
			// failed.
			return (int)rc;
		}

		/// <summary>
		/// The file name has one-second resolution and the writer appends, so two reports in the
		/// same second go into the same file.
		/// </summary>
		public static void WriteCrashReport(string message)
		{
			using (StreamWriter errLog = new StreamWriter(sLogPath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".err", true))
			{
				errLog.Write(message);
			}
		}

		/// <summary>
		/// Tries to end the message loop, ignores any failure doing so, and then kills its own
		/// process in finally whatever happened.
		/// </summary>
		static private void HaveANiceDeath()
		{
			try
			{
				Application.ExitThread();
			}
			catch (Exception )
			{

			}
			finally
			{
				Process.GetCurrentProcess().Kill();
			}
		}
	}
}
