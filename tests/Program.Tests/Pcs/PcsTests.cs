// PCSAuto's jobs, each through its own Main and Container in a child process: mostly under the POS host
// stand-in (stubs/PosHost), which prints what PCSAuto posts as "PostMessage ... task=N length=L json=...".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Web.Script.Serialization;
using Xunit;

namespace Program.Tests.Pcs;

public class PcsTests
{
	/// <summary>
	/// Bin is where the built executables are; Sample is the bundled catalogue that most tests pass
	/// to the host.
	/// </summary>
	static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory, Sample = Path.Combine(Bin, "catalogue", "catalogue.json");
	// An X connection held by the test process, so that Xvfb does not reset (and refuse connections)
	// each time the last child process leaves.
	static readonly object sDisplay = System.Windows.Forms.SystemInformation.WorkingArea;
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own directory for the
	/// command, args, log and temp files.
	/// </summary>
	readonly string fDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pcs-" + Guid.NewGuid().ToString("N"))).FullName;

	static Process Start(string exe, string args)
	{
		// Each executable runs under mono with stdout redirected, so a test can read what it
		// posted.
		var info = new ProcessStartInfo("mono", $"\"{Path.Combine(Bin, exe)}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true };
		// MONO_IOMAP=all has Mono ignore case and path-separator differences in file paths used by
		// the child.
		info.EnvironmentVariables["MONO_IOMAP"] = "all";
		return Process.Start(info);
	}

	/// <summary>
	/// Writes the command lines to a file, runs PosHost on it with an optional catalogue path,
	/// reads all output and then waits up to a minute for the host to exit.
	/// </summary>
	string Host(string commands, string catalogue = null)
	{
		File.WriteAllText(Path.Combine(fDir, "commands"), commands);
		using Process p = Start("PosHost.exe", $"\"{fDir}/commands\" {catalogue}");
		string output = p.StandardOutput.ReadToEnd();
		Assert.True(p.WaitForExit(60000));
		return output;
	}

	/// <summary>
	/// Takes the lines whose task number matches, keeps the text after "json=" and deserializes it;
	/// a JSON array yields one entry per element, a single object yields one entry.
	/// </summary>
	static List<Dictionary<string, object>> Posted(string output, int task) =>
		output.Split('\n').Where(l => l.Contains($" task={task} ")).Select(l => l.Substring(l.IndexOf("json=") + 5))
			.SelectMany(j => j.StartsWith("[") ? new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(j) : new List<Dictionary<string, object>> { new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(j) }).ToList();

	/// <summary>
	/// A null product gives null, so a missing "To" shows as nothing when concatenated.
	/// </summary>
	static string Code(object product) => product == null ? null : (string)((Dictionary<string, object>)product)["Code"];

	/// <summary>
	/// The args file is PCSAuto's only argument: the host's process id in hex, then "1234", the POS
	/// type, the culture, the log directory, the working directory with a trailing slash and the
	/// catalogue path.
	/// </summary>
	string ArgsFile(int hostPid, string posType, string config)
	{
		string file = Path.Combine(fDir, "args");
		Directory.CreateDirectory(Path.Combine(fDir, "log"));
		File.WriteAllLines(file, new[] { hostPid.ToString("X"), "1234", posType, "en-GB", fDir + "/log", fDir + "/", config });
		return file;
	}

	[Fact]
	public void StartUpAndShowBrowserReachTheHost()
	{
		// With no commands, PosHost still reports tasks 0 and 7 with length 0 and a handle, and
		// PCSAuto exits with 0.
		string output = Host("");
		Assert.Contains(" task=0 length=0 handle=0x", output);
		Assert.Contains(" task=7 length=0 handle=0x", output);
		Assert.Contains("PCSAuto exit code 0", output);
	}

	[Fact]
	public void APosTypeThatIsNoPosTypeExitsMinus102()
	{
		using Process p = Start("PCSAuto.exe", ArgsFile(Process.GetCurrentProcess().Id, "Nonsense", Sample));
		p.WaitForExit();
		// The OS keeps only the exit code's low byte: -102 & 0xFF is 154.
		Assert.Equal(-102 & 0xFF, p.ExitCode);
	}

	[Fact]
	public void AContainerFailureIsLoggedAndExitsMinus103()
	{
		// A catalogue path that does not exist makes the container fail; PCSAuto exits with -103
		// and logs the FileNotFoundException.
		Assert.Contains("PCSAuto exit code -103", Host("", fDir + "/none.json"));
		Assert.Contains("FileNotFoundException", File.ReadAllText(fDir + "/log/PCSAuto.err.log"));
	}

	[Fact]
	public void BrowseProductsAndResizeSizeTheViewToTheHostWindow()
	{
		Host("BrowseProducts\nResize 800x600");
		string[] log = File.ReadAllLines(fDir + "/log/PCS.log");
		// The view starts at 640x480 showing the sample's four products; after Resize the last log
		// line reports 800x600.
		Assert.Contains("BrowseContent 640x480: 4 products", log);
		Assert.Equal("ContentView 800x600", log.Last());
	}

	[Fact]
	public void ProductInfoWithTheDragPrefixGivesAddProductOnDrag()
	{
		// Of the two ProductInfo commands only the PCS-DRAG one posts on task 6, with the code
		// following the prefix.
		var dragged = Posted(Host("ProductInfo PCS-DRAG:W300\nProductInfo W300"), 6);
		Assert.Equal("W300", Code(Assert.Single(dragged)));
	}

	[Fact]
	public void GetProductsGivesAnEntryPerCandidate()
	{
		var switches = Posted(Host("GetProducts [{\"Code\":\"B600\"},{\"Code\":\"W300\"}]"), 8);
		// B600 has two candidates and gives one entry for each; W300 has none and gives one entry
		// whose To is null, shown as "W300>".
		Assert.Equal(new[] { "B600>B600A", "B600>B600W", "W300>" }, switches.Select(s => Code(s["From"]) + ">" + Code(s["To"])));
	}

	[Fact]
	public void GetSwitchableCataloguesGivesAnEntryPerCandidate()
	{
		var switches = Posted(Host("GetSwitchableCatalogues [{\"Code\":\"KIT\",\"Version\":\"2024\"},{\"Code\":\"KIT\",\"Version\":\"2025\"}]"), 11);
		// The first catalogue gets a To with version 2025; the second gets To null.
		Assert.Equal(new object[] { "2025", null }, switches.Select(s => s["To"] == null ? null : ((Dictionary<string, object>)s["To"])["Version"]));
	}

	[Fact]
	public void BrowserEventsReachTheHost()
	{
		string output = Host("BrowseProducts\nclick Add\nclick Replace\nclick Login\nclick Login");
		Assert.Equal("B600", Code(Assert.Single(Posted(output, 1))));
		Assert.Equal("B600", Code(Assert.Single(Posted(output, 10))));
		// Each Login click posts on task 9, first "True" then "False"; the lengths 6 and 7 count
		// the quotes too.
		Assert.Contains(" task=9 length=6 json=\"True\"\n", output);
		Assert.Contains(" task=9 length=7 json=\"False\"\n", output);
	}

	[Fact]
	public void AMalformedPayloadIsSwallowed()
	{
		// The truncated GetProducts JSON is dropped without stopping PCSAuto, so the next command
		// still posts exactly once on task 6.
		Assert.Single(Posted(Host("GetProducts [{\"Code\":\nProductInfo PCS-DRAG:B600"), 6));
	}

	[Fact]
	public void TheProcessEndsWhenTheHostExits()
	{
		using Process host = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
		using Process p = Start("PCSAuto.exe", ArgsFile(host.Id, "Retail", Sample));
		// The sleep process stands in for the host; reading task 0 waits until PCSAuto has started
		// before the host is killed.
		Assert.Contains(" task=0 ", p.StandardOutput.ReadLine());
		host.Kill();
		// With its host gone, PCSAuto has to exit on its own within 20 seconds.
		Assert.True(p.WaitForExit(20000));
	}

	static void Serve(IAsyncResult request)
	{
		var http = (HttpListener)request.AsyncState;
		// Once the listener is stopped, a pending callback returns here instead of calling
		// EndGetContext.
		if (!http.IsListening)
			return;
		HttpListenerContext c = http.EndGetContext(request);
		// The next request is accepted before this one is answered, so several asset downloads can
		// be served one after another.
		http.BeginGetContext(Serve, http);
		if (c.Request.Url.AbsolutePath == "/front.dxf")
			c.Response.OutputStream.Write(new byte[] { 70, 82, 79, 78, 84 }, 0, 5);
		else
			c.Response.StatusCode = 404;
		c.Response.Close();
	}

	// Assets: a catalogue whose URLs point at a loopback server that serves front.dxf only.
	List<Dictionary<string, object>> Assets(string assets)
	{
		// Binding to port 0 lets the OS pick a free port, which is read and then freed for the
		// HttpListener.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		string server = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
		listener.Stop();
		using var http = new HttpListener();
		http.Prefixes.Add(server);
		http.Start();
		http.BeginGetContext(Serve, http);
		// The catalogue holds one product P1 whose asset URLs have SERVER/ replaced by the
		// loopback address; the GraphicalAssets reply is what is returned.
		File.WriteAllText(fDir + "/catalogue.json", "{\"Products\":[{\"Product\":{\"Code\":\"P1\"},\"AssetCode\":\"SHP-P1\",\"Assets\":[" + assets.Replace("SERVER/", server) + "]}]}");
		return Posted(Host("GraphicalAssets {\"Code\":\"P1\"}", fDir + "/catalogue.json"), 4);
	}

	[Fact]
	public void GraphicalAssetsAreWrittenToTheTempDir()
	{
		var assets = Assets("{\"ShapeUrl\":\"plan.dxf\",\"Shape64\":\"UExBTg==\"},{\"ShapeUrl\":\"SERVER/front.dxf\"}");
		// By these expectations only the first asset carries AssetCode "SHP-P1", and the second
		// has an empty string.
		Assert.Equal(new[] { "SHP-P1", "" }, assets.Select(a => a["AssetCode"]));
		// The asset given inline as Shape64 is written as plan.dxf, and the downloaded one as
		// front.dxf, both in the temp folder.
		Assert.Equal("PLAN", File.ReadAllText(fDir + "/temp/plan.dxf"));
		Assert.Equal("FRONT", File.ReadAllText(fDir + "/temp/front.dxf"));
	}

	[Fact]
	public void AssetFailuresCarryTheirErrorAndAFileThereIsKept()
	{
		Directory.CreateDirectory(fDir + "/temp");
		File.WriteAllText(fDir + "/temp/front.dxf", "kept");
		var assets = Assets("{\"ShapeUrl\":\"SERVER/missing.dxf\"},{\"ShapeUrl\":\"http://127.0.0.1:1/gone.dxf\"},{\"ShapeUrl\":\"SERVER/front.dxf\"}");
		// A missing path gives the server's 404, port 1 on loopback gives 500 because nothing
		// answers there, and the served file gives 0.
		Assert.Equal(new object[] { 404, 500, 0 }, assets.Select(a => a["ErrorCode"]));
		Assert.Equal("Not Found", assets[0]["ErrorDescription"]);
		Assert.NotEqual("", assets[1]["ErrorDescription"]);
		// front.dxf was already present with other content, and it is left unchanged rather than
		// overwritten by the download.
		Assert.Equal("kept", File.ReadAllText(fDir + "/temp/front.dxf"));
	}
}
