// Stand-in for the POS host that starts PCSAuto: writes the args file, runs PCSAuto's real Main on an STA
// thread in this process, reads the messages PCSAuto posts to the host window (the Win32 stand-in prints
// them on stdout, which this host reads back), and posts the commands of a commands file to the Container.
//
// Usage: PosHost.exe <commands file> [catalogue file]   (default: the stand-in's sample catalogue)
// The args file (pcsauto.args), log/ and temp/ are made beside the commands file. One command a line:
//   <ermCommandMessage name> <text>   the text goes in an ANSI buffer (ProductInfo, GetProducts, ...)
//   BrowseProducts                    passes the host's browser panel (640x480)
//   Resize <W>x<H>                    sizes the browser panel, then passes it
//   click <Add|Replace|Login>         a user's click on that button of the content view
// Files under the catalogue's folder are served on http://127.0.0.1:8089/ (the sample's asset URLs).
// Prints every message PCSAuto posts, then "PCSAuto exit code N" when its Main returns.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

static class PosHost
{
	[DllImport("user32")] static extern int RegisterWindowMessage(string name);
	[DllImport("libc")] static extern int pipe(int[] fds);
	[DllImport("libc")] static extern int dup(int fd);
	[DllImport("libc")] static extern int dup2(int fd, int fd2);
	[DllImport("libc")] static extern int close(int fd);
	[DllImport("libc")] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
	[DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

	const int WM_CLOSE = 0x10, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;
	static IntPtr sContainer, sView;
	static readonly ManualResetEvent sStarted = new ManualResetEvent(false);

	static int Main(string[] args)
	{
		string dir = Path.GetDirectoryName(Path.GetFullPath(args[0]));
		string catalogue = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue", "catalogue.json"));
		Directory.CreateDirectory(Path.Combine(dir, "log"));
		Directory.CreateDirectory(Path.Combine(dir, "temp"));
		ServeFiles(Path.GetDirectoryName(catalogue));
		AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.WriteLine("PosHost: unhandled " + e.ExceptionObject);
		int stdout = dup(1);
		Thread reader = ReadPostedMessages(stdout);

		Assembly pcsAuto = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PCSAuto.exe"));
		HostWindow host = null;
		IntPtr hostWindow = IntPtr.Zero, browserWindow = IntPtr.Zero;
		int rc = 0;
		var ui = new Thread(() =>
		{
			host = new HostWindow { Text = "POS host", ClientSize = new Size(640, 480) };
			host.Show();
			hostWindow = host.Handle;
			browserWindow = host.BrowserPanel.Handle;
			string argsFile = Path.Combine(dir, "pcsauto.args");
			File.WriteAllLines(argsFile, new[] { Process.GetCurrentProcess().Id.ToString("X"), hostWindow.ToString("X"), "Retail", "en-GB",
				Path.Combine(dir, "log"), Path.Combine(dir, "temp") + Path.DirectorySeparatorChar, catalogue });
			rc = (int)pcsAuto.EntryPoint.Invoke(null, new object[] { new[] { argsFile } });
		});
		ui.SetApartmentState(ApartmentState.STA);
		ui.Start();
		while (!sStarted.WaitOne(100) && ui.IsAlive) { }

		if (ui.IsAlive)
		{
			int taskMessage = RegisterWindowMessage("Tech.2020.PCS.PCSAuto");
			Type commands = pcsAuto.GetType("ermCommandMessage");
			foreach (string line in File.ReadAllLines(args[0]).Where(l => l.Trim() != ""))
			{
				string[] parts = line.Split(new[] { ' ' }, 2);
				string text = parts.Length > 1 ? parts[1] : "";
				if (parts[0] == "click")
				{
					// The user's press and release in the middle of the button.
					host.Invoke((Action)(() =>
					{
						Control button = Control.FromHandle(sView).Controls.Find(text, true)[0];
						var middle = (IntPtr)((button.Height / 2 << 16) | button.Width / 2);
						Post(button.Handle, WM_LBUTTONDOWN, (IntPtr)1, middle);
						Post(button.Handle, WM_LBUTTONUP, IntPtr.Zero, middle);
					}));
				}
				else
				{
					if (parts[0] == "Resize")
					{
						int[] size = text.Split('x').Select(int.Parse).ToArray();
						host.Invoke((Action)(() => host.ClientSize = new Size(size[0], size[1])));
					}
					bool window = parts[0] == "BrowseProducts" || parts[0] == "Resize";
					Post(sContainer, taskMessage, (IntPtr)(int)Enum.Parse(commands, parts[0]), window ? browserWindow : Marshal.StringToHGlobalAnsi(text));
				}
				// Posted messages are handled in order: once this one is reached, the command has been handled.
				Post(hostWindow, HostWindow.Reached, IntPtr.Zero, IntPtr.Zero);
				host.ReachedEvent.WaitOne();
			}
			Post(sContainer, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
		}
		ui.Join();
		dup2(stdout, 1);
		reader.Join();
		Console.WriteLine("PCSAuto exit code " + rc);
		return rc;
	}

	// What is written on stdout goes through a pipe: echoed to the real stdout, and the StartUp (task 0) and
	// ShowBrowser (task 7) messages give the Container's and the content view's handles.
	static Thread ReadPostedMessages(int stdout)
	{
		var fds = new int[2];
		pipe(fds);
		dup2(fds[1], 1);
		close(fds[1]);
		var thread = new Thread(() =>
		{
			var buffer = new byte[4096];
			var text = new StringBuilder();
			int n;
			while ((n = (int)read(fds[0], buffer, (IntPtr)buffer.Length)) > 0)
			{
				write(stdout, buffer, (IntPtr)n);
				text.Append(Encoding.Default.GetString(buffer, 0, n));
				for (int end; (end = text.ToString().IndexOf('\n')) >= 0; text.Remove(0, end + 1))
				{
					Match m = Regex.Match(text.ToString(0, end), @"task=(0|7) length=0 handle=0x([0-9a-f]+)");
					if (!m.Success)
						continue;
					IntPtr handle = (IntPtr)Convert.ToInt64(m.Groups[2].Value, 16);
					if (m.Groups[1].Value == "0")
						sContainer = handle;
					else
					{
						sView = handle;
						sStarted.Set();
					}
				}
			}
		});
		thread.Start();
		return thread;
	}

	// The host's PostMessage: Mono's WinForms driver delivers it to the window's WndProc on its own thread.
	static void Post(IntPtr window, int message, IntPtr wParam, IntPtr lParam)
	{
		Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
		typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI")
			.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
			.Invoke(null, new object[] { window, Enum.ToObject(msg, message), wParam, lParam });
	}

	static void ServeFiles(string root)
	{
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:8089/");
		try
		{
			listener.Start();
		}
		catch (Exception e)
		{
			Console.WriteLine("PosHost: no file server on 127.0.0.1:8089: " + e.Message);
			return;
		}
		new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext c = listener.GetContext();
				string file = Path.Combine(root, c.Request.Url.AbsolutePath.TrimStart('/'));
				if (File.Exists(file))
				{
					byte[] data = File.ReadAllBytes(file);
					c.Response.OutputStream.Write(data, 0, data.Length);
				}
				else
					c.Response.StatusCode = 404;
				c.Response.Close();
			}
		}) { IsBackground = true }.Start();
	}
}

class HostWindow : Form
{
	public const int Reached = 0x8001;
	public readonly AutoResetEvent ReachedEvent = new AutoResetEvent(false);
	public readonly Panel BrowserPanel = new Panel { Dock = DockStyle.Fill };

	public HostWindow()
	{
		Controls.Add(BrowserPanel);
	}

	protected override void WndProc(ref Message m)
	{
		if (m.Msg == Reached)
			ReachedEvent.Set();
		else
			base.WndProc(ref m);
	}
}
