// Stand-in for the catalogue browser library: one browsing session over a catalogue data file
// (plain JSON, see sample/catalogue.json):
//   { "Products": [ { "Product": {Code, Name, Catalog}, "SwitchTo": [product codes], "AssetCode": "...",
//                     "Assets": [ {ItemType, ShapeUrl, Shape64} ] } ],
//     "Catalogs": [ { "Catalog": {Code, Name, Version}, "SwitchTo": [versions of the same catalogue] } ] }
// Every answer is looked up in that file; what the session does is logged to PCS.log in the log dir.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Zensania.CIC.PCS
{
	class ProductEntry
	{
		public Product Product { get; set; }
		public List<string> SwitchTo { get; set; } = new List<string>();
		public string AssetCode { get; set; }
		public List<GraphicalAsset> Assets { get; set; } = new List<GraphicalAsset>();
	}

	class CatalogEntry
	{
		public CatalogVersion Catalog { get; set; }
		public List<string> SwitchTo { get; set; } = new List<string>();
	}

	class CatalogueData
	{
		public List<ProductEntry> Products { get; set; } = new List<ProductEntry>();
		public List<CatalogEntry> Catalogs { get; set; } = new List<CatalogEntry>();
	}

	class Browser : IPCS, IContentBrowsable, IItemSwitchable
	{
		readonly CatalogueData fData;
		readonly string fLogFile;
		readonly ContentView fContentView;
		readonly SwitchItemView fSwitchItemView = new SwitchItemView();

		public event PCSEvents.UserHandler UserLogged;
		public event PCSEvents.UserHandler UserUnlogged;
		public event PCSEvents.ProductHandler AddProduct;
		public event PCSEvents.ProductHandler ReplaceProduct;
		public event PCSEvents.GraphicalAssetsHandler GraphicalAssetsReceived;
		public event PCSEvents.SwitchItemHandler SwitchItemCompleted;

		public Browser(POSTypeEnum posType, Version posVersion, string cultureCode, string logDirPath, string configFile)
		{
			fData = new JavaScriptSerializer().Deserialize<CatalogueData>(File.ReadAllText(configFile));
			string session = Guid.NewGuid().ToString("N");
			foreach (var entry in fData.Products)
				entry.Product.SessionId = session;
			fLogFile = Path.Combine(logDirPath, "PCS.log");
			fContentView = new ContentView(this);
			Log($"session {session} for {posType} {posVersion} {cultureCode}: {fData.Products.Count} products, {fData.Catalogs.Count} catalogue versions from {configFile}");
		}

		public UserControl ContentView => fContentView;
		public UserControl SwitchItemView => fSwitchItemView;
		public string DragDropIdentifier => "PCS-DRAG:";

		internal void Log(string line) => File.AppendAllText(fLogFile, line + Environment.NewLine);

		public void BrowseContent()
		{
			fContentView.ShowProducts(fData.Products.Select(e => e.Product));
			Log($"BrowseContent {fContentView.Width}x{fContentView.Height}: {fData.Products.Count} products");
		}

		public void BrowseSwitchItem()
		{
			fSwitchItemView.ShowProducts(fData.Products.Where(e => e.SwitchTo.Count > 0).Select(e => e.Product));
			Log("BrowseSwitchItem");
		}

		internal void OnAdd(Product product) => AddProduct?.Invoke(this, new ProductEventArgs { ProductInfo = product });
		internal void OnReplace(Product product) => ReplaceProduct?.Invoke(this, new ProductEventArgs { ProductInfo = product });
		internal void OnLogin(bool loggedIn) => (loggedIn ? UserLogged : UserUnlogged)?.Invoke(this, EventArgs.Empty);

		ProductEntry Find(string code) => fData.Products.FirstOrDefault(e => e.Product.Code == code);

		static SwitchStatus Status(bool known, int candidates) =>
			!known ? SwitchStatus.NotFound : candidates > 0 ? SwitchStatus.Switchable : SwitchStatus.NotSwitchable;

		/// <summary>The information names a product code.</summary>
		public Product GetDraggedProduct(string information) => Find(information)?.Product;

		public void SwitchItems(IList<Product> products, SwitchMode mode)
		{
			var info = new Dictionary<Product, SwitchItemContextInfo<Product>>();
			foreach (var product in products)
			{
				var entry = Find(product.Code);
				var items = (entry?.SwitchTo ?? new List<string>()).Select(Find).Where(e => e != null).Select(e => e.Product).ToList();
				info[product] = new SwitchItemContextInfo<Product> { Status = Status(entry != null, items.Count), Items = items };
			}
			Log($"SwitchItems {mode}: {products.Count} products");
			SwitchItemCompleted?.Invoke(this, new SwitchItemEventArgs { SwitchInfo = info });
		}

		public IDictionary<CatalogVersion, SwitchItemContextInfo<CatalogVersion>> GetSwitchableCatalogVersions(IList<CatalogVersion> catalogs)
		{
			var info = new Dictionary<CatalogVersion, SwitchItemContextInfo<CatalogVersion>>();
			foreach (var catalog in catalogs)
			{
				var same = fData.Catalogs.Where(e => e.Catalog.Code == catalog.Code);
				var entry = same.FirstOrDefault(e => e.Catalog.Version == catalog.Version);
				var items = same.Where(e => entry != null && entry.SwitchTo.Contains(e.Catalog.Version)).Select(e => e.Catalog).ToList();
				info[catalog] = new SwitchItemContextInfo<CatalogVersion> { Status = Status(entry != null, items.Count), Items = items };
			}
			return info;
		}

		public void GetGraphicalAssets(Product product)
		{
			var entry = Find(product.Code);
			Log($"GetGraphicalAssets {product.Code}: {entry?.Assets.Count ?? 0} assets");
			GraphicalAssetsReceived?.Invoke(this, new GraphicalAssetsEventArgs { SourceProduct = product, Assets = entry?.Assets ?? new List<GraphicalAsset>(), AssetCode = entry?.AssetCode });
		}
	}
}
