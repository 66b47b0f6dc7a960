// Stand-in for the catalogue browser library's two views: plain UserControls with the least UI
// for a user to pick a product, add it, replace with it, and log in / log out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Zensania.CIC.PCS
{
	class ContentView : UserControl
	{
		readonly Browser fBrowser;
		readonly ListBox fList = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
		readonly Button fLogin = new Button { Name = "Login", Text = "Log in", Dock = DockStyle.Bottom };
		bool fLoggedIn;

		public ContentView(Browser browser)
		{
			fBrowser = browser;
			Controls.Add(fList);
			var add = new Button { Name = "Add", Text = "Add", Dock = DockStyle.Bottom };
			var replace = new Button { Name = "Replace", Text = "Replace", Dock = DockStyle.Bottom };
			add.Click += (s, e) => { if (fList.SelectedItem != null) fBrowser.OnAdd((Product)fList.SelectedItem); };
			replace.Click += (s, e) => { if (fList.SelectedItem != null) fBrowser.OnReplace((Product)fList.SelectedItem); };
			fLogin.Click += (s, e) =>
			{
				fLoggedIn = !fLoggedIn;
				fLogin.Text = fLoggedIn ? "Log out" : "Log in";
				fBrowser.OnLogin(fLoggedIn);
			};
			Controls.AddRange(new Control[] { add, replace, fLogin });
		}

		public void ShowProducts(IEnumerable<Product> products)
		{
			fList.Items.Clear();
			fList.Items.AddRange(products.ToArray());
			if (fList.Items.Count > 0)
				fList.SelectedIndex = 0;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			fBrowser?.Log($"ContentView {Width}x{Height}");
		}
	}

	class SwitchItemView : UserControl
	{
		readonly ListBox fList = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };

		public SwitchItemView()
		{
			Controls.Add(fList);
		}

		/// <summary>Lists the products that have something to switch to.</summary>
		public void ShowProducts(IEnumerable<Product> products)
		{
			fList.Items.Clear();
			fList.Items.AddRange(products.ToArray());
		}
	}
}
