/*
 * A hidden WinForms form hosts the PCS content browser and switch-item views inside a parent
 * process's window and relays traffic both ways over one registered window message. The parent
 * posts commands to this form's handle, with WParam holding an ermCommandMessage and LParam
 * holding either a window handle or a pointer to ANSI JSON text. WndProc routes these to
 * BrowseContent, FixCefWindows or HandleDataMessage, which deserializes the JSON and calls into
 * fControl. Events raised by fControl come back through PostTaskMessage, which serializes them to
 * JSON and posts them to fParent with a trmCicMessageData header in WParam. The message id must be
 * registered in the constructor before OnLoad posts StartUp, because both directions use it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Web.Script.Serialization;
using System.Diagnostics;

namespace Zensania.CIC.PCS
{
	internal class Container : Form
	{
		/// <summary>
		/// Free type passed to VirtualFreeEx, with a size of 0, when the incoming data buffer is
		/// released in HandleDataMessage.
		/// </summary>
		private const int MEM_RELEASE = 0x8000;
        /// <summary>
        /// Capacity of the StringBuilder that receives window class names in FixCefWindow.
        /// </summary>
        private const int MAX_PATH = 260;

		/// <summary>
		/// Static id returned by RegisterWindowMessage; the same id marks incoming commands and
		/// outgoing task messages.
		/// </summary>
		private static int fTaskMessage;
		const string kTaskExMessageName = "Tech.2020.PCS.PCSAuto";

		/// <summary>
		/// Created by PCS.GetPCS and cast to IContentBrowsable or IItemSwitchable on every use, so
		/// it must implement both interfaces or the casts throw InvalidCastException.
		/// </summary>
		private IPCS fControl = null;
		/// <summary>
		/// Window handle supplied by the parent process; every outgoing task message is posted to
		/// it.
		/// </summary>
		private IntPtr fParent = IntPtr.Zero;
		private string fLogPath = null;
		/// <summary>
		/// Prefix joined directly to asset file names by StreamedGraphicalAsset, so it must end
		/// with a directory separator for files to land inside the directory.
		/// </summary>
		private string fTempPath = null;

		#region Container initialization
		// Constructor
		public Container(IntPtr parent, POSTypeEnum posType, Version posVersion, string cultureCode, string logDirPath, string tempDirPath, string configFile) : base()
		{
			fParent = parent;

			// Must come first, because the views added to Controls below are taken from this
			// object.
			fControl = PCS.GetPCS(posType, posVersion, cultureCode, logDirPath, configFile);

            // Registered before the handle exists, so the StartUp post in OnLoad and the filter in
            // WndProc both see a valid id.
            fTaskMessage = RegisterWindowMessage(kTaskExMessageName);

			fLogPath = logDirPath;
			fTempPath = tempDirPath;
			// Set before the handle exists: Mono recreates the handle when it changes later, and runs
			// OnLoad again, which would register every event handler twice.
			ShowInTaskbar = false;

			// Initialize the browser and switch item viewer
			UserControl[] cefObjects = { ((IContentBrowsable)fControl).ContentView, ((IItemSwitchable)fControl).SwitchItemView };
			// Both views start hidden as children of this form; BrowseContent later moves the
			// content view into the parent's window.
			foreach (UserControl cefObj in cefObjects)
			{
				cefObj.Visible = false;
				this.Controls.Add(cefObj);
			}
		}

		// Load
		protected override void OnLoad(EventArgs args)
		{
			base.OnLoad(args);

			// The form itself is never shown; only its handle is used, as the target for commands.
			Visible = false;

			FormBorderStyle = FormBorderStyle.FixedToolWindow;

			// StartUp carries this form's handle in LParam so the parent knows where to send
			// commands; a length of 0 means no JSON payload.
			PostWindowMessage(ermTaskMessage.StartUp, 0, Handle);
			// Reading ContentView.Handle creates the view's window if it does not exist yet, so
			// the parent receives a real handle.
			PostWindowMessage(ermTaskMessage.ShowBrowser, 0, ((IContentBrowsable)fControl).ContentView.Handle);

			((IContentBrowsable)fControl).AddProduct += new PCSEvents.ProductHandler(OnAddProduct);
			((IContentBrowsable)fControl).GraphicalAssetsReceived += new PCSEvents.GraphicalAssetsHandler((s, e) => { StreamGraphicalAssets(e.SourceProduct, e.Assets, e.AssetCode); });
			((IItemSwitchable)fControl).SwitchItemCompleted += new PCSEvents.SwitchItemHandler((s, e) => { OnGotProducts(e.SwitchInfo); });
			((IContentBrowsable)fControl).ReplaceProduct += new PCSEvents.ProductHandler((s, e) => { OnReplaceProduct(e.ProductInfo); });
			// Login changes reach the parent as the JSON string "True" or "False", since
			// UserLoggedIn serializes bool.ToString().
			fControl.UserLogged += new PCSEvents.UserHandler((s, e) => { UserLoggedIn(true); });
			fControl.UserUnlogged += new PCSEvents.UserHandler((s, e) => { UserLoggedIn(false); });


			// Add a general unhandled exception handler.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler((s, e) => 
                {
                    // Writes the exception text to a timestamped file in the log directory before
                    // the process goes down.
                    PCSAuto.WriteCrashReport(e.ExceptionObject.ToString());
                });
		}

		protected  override void OnClosed(EventArgs e)
		{
			// Ensure explicit disposal of CEF controls
			UserControl[] cefObjects = { ((IContentBrowsable)fControl).ContentView, ((IItemSwitchable)fControl).SwitchItemView };
			foreach (UserControl c in cefObjects)
			{
				// Both views are disposed before base.OnClosed runs.
				c.Dispose();
			}
			base.OnClosed(e);
		}
		#endregion
		#region Window Procedure
		// Windows Procedure: This is where all the mesages come in
		[DllImport("user32", EntryPoint="SetParent")]
		static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}
		[DllImport("user32", EntryPoint = "GetWindowRect")]
		private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32", EntryPoint = "GetClassName")]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        [DllImport("user32", EntryPoint = "RegisterWindowMessage")]
        private static extern int RegisterWindowMessage(string message);
        [DllImport("user32", EntryPoint = "PostMessage")]
        private static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32", EntryPoint = "EnumChildWindows")]
        private static extern bool EnumChildWindows(IntPtr hWnd, IntPtr enumFunc, IntPtr lParam);
        [DllImport("user32", EntryPoint = "MoveWindow")]
        static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);
   
        [DllImport("kernel32.dll")]
        static extern bool VirtualFreeEx(IntPtr hProcess, IntPtr lpAddress, int dwSize, int dwFreeType);

		/// <summary>
		/// Only messages carrying the registered id and addressed to this form are consumed here
		/// and never reach base.WndProc. BrowseProducts and Resize treat LParam as a window handle;
		/// every other command treats it as a pointer to ANSI JSON.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// build the messages from the engine ... 
			if ((m.HWnd == this.Handle) && (fTaskMessage == m.Msg))
			{
				// A WParam with no matching enum member still converts and falls through to
				// HandleDataMessage, whose switch skips it while still freeing the buffer.
				ermCommandMessage wm = (ermCommandMessage)(int)m.WParam;

				if (wm == ermCommandMessage.BrowseProducts)
				{
					BrowseContent(m.LParam);
				}
				else if (wm == ermCommandMessage.Resize)
				{
					FixCefWindows(m.LParam);
				}
                else
                {
                    // Any exception thrown while handling data is discarded, so one bad payload
                    // does not end the message loop.
                    try
                    {
                        HandleDataMessage(wm, m.LParam);
                    }
                    catch (Exception)
                    {
                    }
                }
			}
			else
			{
				base.WndProc(ref m);
			}
		}
		#endregion
		#region Messages received from the engine
		/// <summary>
		/// Moves the content view into the window the parent supplies, sizes it to that window, and
		/// starts browsing. The switch-item view stays inside this hidden form at 1×1 pixel but is
		/// made Visible before BrowseSwitchItem is called. Configuration errors are swallowed, so a
		/// bad config leaves the views as they are instead of ending the process.
		/// </summary>
		private void BrowseContent(IntPtr parentWindow)
		{
            try
            {
                SetParent(((IContentBrowsable)fControl).ContentView.Handle, parentWindow);
                RECT rect;
                // Width and height come from screen coordinates; for example, a rect of
                // (100,50)-(900,650) gives 800×600.
                GetWindowRect(parentWindow, out rect);
                ((IContentBrowsable)fControl).ContentView.Width = rect.Right - rect.Left;
                ((IContentBrowsable)fControl).ContentView.Height = rect.Bottom - rect.Top;
                ((IContentBrowsable)fControl).ContentView.AutoSize = true;
                ((IContentBrowsable)fControl).ContentView.Visible = true;

                // Also resizes the inner window of class CefBrowserWindow to the same size.
                FixCefWindows(parentWindow);

                fControl.BrowseContent();

                // Initialize the switch item view
                ((IItemSwitchable)fControl).SwitchItemView.Width = 1;
                ((IItemSwitchable)fControl).SwitchItemView.Height = 1;
                ((IItemSwitchable)fControl).SwitchItemView.Visible = true;
                fControl.BrowseSwitchItem();
            }
            catch (System.Configuration.ConfigurationException)
            {
                // don't let the configuration exceptions crash out the
                // process
            }
		}

		// Add data messages to this list
		private void HandleDataMessage(ermCommandMessage command, IntPtr buffer)
		{
            // The buffer is read up to its first null byte before the switch runs; the finally
            // block releases it whatever the outcome.
            string data = Marshal.PtrToStringAnsi(buffer);
            try
            {
                switch (command)
                {
                    case ermCommandMessage.ProductInfo:
                        {
                            // Only strings that begin with the drag-drop prefix are handled. The
                            // prefix is cut off by its length: with a 4-character prefix,
                            // "ABCDpayload" becomes "payload", which is then resolved to a product
                            // and posted back as AddProductOnDrag.
                            if (data.StartsWith(((IContentBrowsable)fControl).DragDropIdentifier))
                            {
                                var information = data.Substring(((IContentBrowsable)fControl).DragDropIdentifier.Length);
                                var product = ((IContentBrowsable)fControl).GetDraggedProduct(information);
                                PostTaskMessage(ermTaskMessage.AddProductOnDrag, product);
                            }
                            break;
                        }
                    case ermCommandMessage.GetProducts:
                        {
                            // MaxJsonLength is raised to Int32.MaxValue so large product arrays
                            // are not rejected by the serializer's default limit.
                            Product[] products = (new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue }).Deserialize<Product[]>(data);
                            GetProducts(products);
                            break;
                        }
                    case ermCommandMessage.GraphicalAssets:
                        {
                            var product = (new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue }).Deserialize<Product>(data);
                            ((IContentBrowsable)fControl).GetGraphicalAssets(product);
                            break;
                        }
                    case ermCommandMessage.GetSwitchableCatalogues:
                        {
                            CatalogVersion[] cats = (new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue }).Deserialize<CatalogVersion[]>(data);
                            GetSwitchableCatalogues(cats);
                            break;
                        }
                }
            }
            finally
            {
                // VirtualFreeEx with MEM_RELEASE and size 0 requires the buffer to be the base
                // address of a region allocated in this process by VirtualAlloc or VirtualAllocEx.
                VirtualFreeEx(Process.GetCurrentProcess().Handle, buffer, 0, MEM_RELEASE);
            }
		}

		// Utilities
		private void PostWindowMessage(ermTaskMessage message, int length, IntPtr data)
		{
			// The header tells the receiver which task this is and how long the JSON text is.
			trmCicMessageData messageData = new trmCicMessageData();
			messageData.fMessage = message;
			messageData.fLength = length;
			// Once posted, the header and the data pointer are left to the receiver; nothing in
			// this class frees them.
			IntPtr header = Marshal.AllocHGlobal(Marshal.SizeOf(messageData));
			Marshal.StructureToPtr(messageData, header, false);
			// LParam holds the JSON string pointer, the own form handle at startup, the content view's
			// handle for ShowBrowser, or zero when there is no payload.
			PostMessage(fParent, fTaskMessage, header, data);
		}

		/// <summary>
		/// Serializes obj to JSON and copies it to unmanaged ANSI memory. A null obj posts a zero
		/// pointer with a length of 0.
		/// </summary>
		private void PostTaskMessage(ermTaskMessage message, object obj)
		{
			int length = 0;
			IntPtr data = IntPtr.Zero;
			if (obj != null)
			{
				// Increase the max JSON string size
				JavaScriptSerializer serializer = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
				string jsonData = serializer.Serialize(obj);
				data = Marshal.StringToHGlobalAnsi(jsonData);
				// fLength is the character count of the JSON string and does not include the
				// terminating null that StringToHGlobalAnsi appends.
				length = jsonData.Length;
			}
			PostWindowMessage(message, length, data);
		}

		private void OnAddProduct(object sender, ProductEventArgs e)
		{
			Product info = e.ProductInfo;
			PostTaskMessage(ermTaskMessage.AddProduct, info);
		}
        /// <summary>
        /// Wraps each asset and downloads it in turn on the UI thread. A failed download does not
        /// stop the loop; its status is kept on the asset in ErrorCode and ErrorDescription. Only
        /// the first asset gets assetCode, so with three assets the first carries the code and the
        /// other two carry "".
        /// </summary>
        void StreamGraphicalAssets(Product product, List<GraphicalAsset> assets, string assetCode)
		{
            // adding some logic here to download graphical assets from the shape serv and stream them.
            var myAssets = new List<StreamedGraphicalAsset>();
            bool codeAssigned = false;
            foreach (var asset in assets)
            {
                StreamedGraphicalAsset streamedAsset = new StreamedGraphicalAsset(product, asset, fTempPath);
                if (!codeAssigned)
                {
                    streamedAsset.AssetCode = assetCode;
                    codeAssigned = true;
                }
                streamedAsset.Download();
                myAssets.Add(streamedAsset);
            }
            // An empty asset list posts nothing at all.
            if (myAssets.Count > 0)
            {
                PostTaskMessage(ermTaskMessage.GotGraphicalAsset, myAssets);
            }
		}

		/// <summary>
		/// Deserialized products are handed to the switcher with SwitchMode.Replace.
		/// </summary>
		private void GetProducts(IList<Product> products)
		{
            ((IItemSwitchable)fControl).SwitchItems(products, SwitchMode.Replace);
		}

		/// <summary>
		/// Flattens the result so that each target item becomes one CatalogueSwitch, and a
		/// catalogue with no items becomes a single entry whose To is null. For example, catalogue
		/// A with two items and catalogue B with none give three entries: A→item1, A→item2 and
		/// B→null.
		/// </summary>
		private void GetSwitchableCatalogues(IList<CatalogVersion> cats)
		{
			var info = ((IItemSwitchable)fControl).GetSwitchableCatalogVersions(cats);
			List<CatalogueSwitch> switches = new List<CatalogueSwitch>();
			foreach (KeyValuePair<CatalogVersion, SwitchItemContextInfo<CatalogVersion>> kvp in info)
			{
				var so = kvp.Value;
				if (so.Items.Count > 0)
				{
					foreach (var i in so.Items)
					{
						var ps = new CatalogueSwitch(kvp.Key, so.Status, i);
						switches.Add(ps);
					}
					continue;
				}
				var p = new CatalogueSwitch(kvp.Key, so.Status, null);
				switches.Add(p);
			}
			PostTaskMessage(ermTaskMessage.GotSwitchedCatalogues, switches);
		}
		/// <summary>
		/// Applies the same flattening as GetSwitchableCatalogues, but to products, and posts the
		/// result as GotChangedProducts.
		/// </summary>
		private void OnGotProducts(IDictionary<Product, SwitchItemContextInfo<Product>> products)
		{
			List<ProductSwitch> switches = new List<ProductSwitch>();
			foreach (KeyValuePair<Product, SwitchItemContextInfo<Product>> kvp in products)
			{
				var so = kvp.Value;
				if (so.Items.Count > 0)
				{
					foreach (var i in so.Items)
					{
						var ps = new ProductSwitch(kvp.Key, so.Status, i);
						switches.Add(ps);
					}
					continue;
				}
				var p = new ProductSwitch(kvp.Key, so.Status, null);
				switches.Add(p);
			}
			PostTaskMessage(ermTaskMessage.GotChangedProducts, switches);
		}
		private void OnReplaceProduct(Product product)
		{
			PostTaskMessage(ermTaskMessage.ReplaceProduct, product);
		}

        private delegate bool EnumProc(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// Sizes the content view to the container's rectangle, then walks the view's child windows
        /// with FixCefWindow, passing the container handle through lParam.
        /// </summary>
        private void FixCefWindows(IntPtr container)
        {
            RECT rect;
            GetWindowRect(container, out rect);
            ((IContentBrowsable)fControl).ContentView.Width = rect.Right - rect.Left;
            ((IContentBrowsable)fControl).ContentView.Height = rect.Bottom - rect.Top;

            try
            {
                // The delegate is kept alive until the call returns, so it cannot be collected
                // while Windows is calling it.
                EnumProc enumProc = new EnumProc(FixCefWindow);
                EnumChildWindows(((IContentBrowsable)fControl).ContentView.Handle, Marshal.GetFunctionPointerForDelegate(enumProc), container);
                GC.KeepAlive(enumProc);
            }
            catch (NullReferenceException)
            {
                // the enum proc will throw a nullreference if you tell windows to stop running the enumeration.
            }
        }

        /// <summary>
        /// Returns false at the first window of class CefBrowserWindow, which stops the enumeration
        /// after that window is moved to (0,0) and sized to the container. Every other window
        /// returns true, so the search goes on.
        /// </summary>
        private bool FixCefWindow(IntPtr hWnd, IntPtr container)
        {
            bool ret = true;
            StringBuilder sb = new StringBuilder(MAX_PATH);
            GetClassName(hWnd, sb, MAX_PATH);
            // search for the render window and fix it's size.
            if ("CefBrowserWindow" == sb.ToString())
            {
                RECT rect;
                GetWindowRect(container, out rect);
                MoveWindow(hWnd, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
                ret = false;
            }
            return ret;
        }

		private void UserLoggedIn(bool loggedIn)
		{
			PostTaskMessage(ermTaskMessage.Userlogged, loggedIn.ToString());
		}
		#endregion
	}
}
