// Stand-in for the catalogue browser library's public surface: only the types and members that
// PCSAuto's Container.cs and Messages.cs use.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zensania.CIC.PCS
{
	public enum POSTypeEnum { Retail, Online }

	public enum SwitchMode { Replace }

	public enum SwitchStatus { Switchable, NotSwitchable, NotFound }

	public class Product
	{
		public string Code { get; set; }
		public string Name { get; set; }
		public string Catalog { get; set; }
		public string SessionId { get; set; }
	}

	public class CatalogVersion
	{
		public string Code { get; set; }
		public string Name { get; set; }
		public string Version { get; set; }
	}

	public class GraphicalAsset
	{
		public string ItemType { get; set; }
		public string ShapeUrl { get; set; }
		public string Shape64 { get; set; }
	}

	public class SwitchItemContextInfo<T>
	{
		public SwitchStatus Status { get; set; }
		public List<T> Items { get; set; }
	}

	public class ProductEventArgs : EventArgs
	{
		public Product ProductInfo { get; set; }
	}

	public class GraphicalAssetsEventArgs : EventArgs
	{
		public Product SourceProduct { get; set; }
		public List<GraphicalAsset> Assets { get; set; }
		public string AssetCode { get; set; }
	}

	public class SwitchItemEventArgs : EventArgs
	{
		public IDictionary<Product, SwitchItemContextInfo<Product>> SwitchInfo { get; set; }
	}

	public static class PCSEvents
	{
		public delegate void ProductHandler(object sender, ProductEventArgs e);
		public delegate void GraphicalAssetsHandler(object sender, GraphicalAssetsEventArgs e);
		public delegate void SwitchItemHandler(object sender, SwitchItemEventArgs e);
		public delegate void UserHandler(object sender, EventArgs e);
	}

	public interface IPCS
	{
		event PCSEvents.UserHandler UserLogged;
		event PCSEvents.UserHandler UserUnlogged;
		void BrowseContent();
		void BrowseSwitchItem();
	}

	public interface IContentBrowsable
	{
		UserControl ContentView { get; }
		string DragDropIdentifier { get; }
		event PCSEvents.ProductHandler AddProduct;
		event PCSEvents.ProductHandler ReplaceProduct;
		event PCSEvents.GraphicalAssetsHandler GraphicalAssetsReceived;
		Product GetDraggedProduct(string information);
		void GetGraphicalAssets(Product product);
	}

	public interface IItemSwitchable
	{
		UserControl SwitchItemView { get; }
		event PCSEvents.SwitchItemHandler SwitchItemCompleted;
		void SwitchItems(IList<Product> products, SwitchMode mode);
		IDictionary<CatalogVersion, SwitchItemContextInfo<CatalogVersion>> GetSwitchableCatalogVersions(IList<CatalogVersion> catalogs);
	}

	public static class PCS
	{
		/// <summary>Opens a browser session on the catalogue data file named by configFile.</summary>
		public static IPCS GetPCS(POSTypeEnum posType, Version posVersion, string cultureCode, string logDirPath, string configFile)
		{
			return new Browser(posType, posVersion, cultureCode, logDirPath, configFile);
		}
	}
}
