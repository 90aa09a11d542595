// Stand-in for the maker's WebView2 browser control and result grid (no renderer here). The browser answers every URL
// from the classifieds site replacement (LaosypSite) by its path and query, so nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Obsalin.Core
{
	public class WebView2Browser : TextBox
	{
		private string[] BlockedUrls = new string[0];

		// Raised on the UI thread once a page is loaded; a blocked page is ready with no content.
		public event EventHandler Ready;

		public string Content { get; private set; } = "";

		public WebView2Browser()
		{
			Multiline = ReadOnly = true;
			ScrollBars = ScrollBars.Both;
		}

		public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
		{
			BlockedUrls = urls.Where(u => u.Trim() != "").ToArray();
		}

		public void Navigate(string url)
		{
			Content = BlockedUrls.Any(url.Contains) ? "" : LaosypSite.Answer(new Uri(url));
			Text = url + Environment.NewLine + Content;
			BeginInvoke(new Action(() => Ready?.Invoke(this, EventArgs.Empty)));
		}
	}
}

namespace Obsalin.Core.Object
{
	public class ResultView<T> : DataGridView
	{
		public List<T> Datas { get; set; } = new List<T>();

		public ResultView()
		{
			ReadOnly = true;
			AllowUserToAddRows = false;
		}

		public void RefreshData()
		{
			DataSource = null;
			DataSource = Datas;
		}
	}
}
