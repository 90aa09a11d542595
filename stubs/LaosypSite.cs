// Stand-in for the classifieds site: answers the two pages that the plug-in asks for from the data in site.json,
// the search page (/api/search?category=...&page=...) and the user page (/api/users/{id}).
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Obsalin.Core
{
	public static class LaosypSite
	{
		public const int PageSize = 3;

		private static readonly JObject Data = JObject.Parse(new StreamReader(typeof(LaosypSite).Assembly.GetManifestResourceStream("site.json")).ReadToEnd());

		public static string Answer(Uri url)
		{
			string[] path = url.AbsolutePath.Trim('/').Split('/');
			if (path.Length == 3 && path[1] == "users")
			{
				var user = Data["users"].FirstOrDefault(u => (string)u["id"] == path[2]);
				return user == null ? "" : new JObject { ["data"] = user }.ToString();
			}
			if (path.Last() != "search")
				return "";
			var query = url.Query.TrimStart('?').Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
			var offers = Data["offers"].Where(o => (string)o["category"] == query["category"]).ToList();
			int page = int.Parse(query["page"]);
			return new JObject
			{
				["data"] = new JArray(offers.Skip((page - 1) * PageSize).Take(PageSize)),
				["next"] = offers.Count > page * PageSize
			}.ToString();
		}
	}
}
