// Stand-in for the host program that loads the plug-in: its plug-in interface, the account, the window classes,
// App, and FrmMenu, the host's main window, which keeps its lead lists in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin.Shared
{
	public interface IPlugin2
	{
		string Name();
		FrmTemplate PluginForm();
		Task Start();
		void Stop();
		void ResetCount();
	}

	public class Account
	{
		public int Id { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
	}

	public class FrmTemplate : Form
	{
		public FrmTemplate(Account account, object frmMenu, Form plugin)
		{
			Text = account.Name;
			Size = new Size(1100, 700);
			plugin.TopLevel = false;
			plugin.FormBorderStyle = FormBorderStyle.None;
			plugin.Dock = DockStyle.Fill;
			Controls.Add(plugin);
			plugin.Show();
		}
	}

	public class FrmMenu : Form
	{
		// List id, then lead id, then the lead's values as JSON.
		public readonly Dictionary<string, Dictionary<string, string>> Lists = new Dictionary<string, Dictionary<string, string>>();

		public Dictionary<string, string> GetLists()
		{
			return Lists.Keys.ToDictionary(id => id, id => "List " + id);
		}

		public void AddList()
		{
			Lists[(Lists.Count + 1).ToString()] = new Dictionary<string, string>();
		}

		// The numbers of leads inserted, updated and ignored (known with the same values).
		public int[] SaveLeads(string listId, IEnumerable leads)
		{
			var counts = new int[3];
			foreach (dynamic lead in leads)
			{
				string id = lead.Id, values = JsonConvert.SerializeObject(lead);
				counts[!Lists[listId].TryGetValue(id, out string old) ? 0 : old == values ? 2 : 1]++;
				Lists[listId][id] = values;
			}
			return counts;
		}
	}
}

namespace Obsalin
{
	public class FrmWithCallBack : Form { }

	public static class SelectOptionForm
	{
		public const string PROCESS_PROSES_DETAIL = "PROSES_DETAIL";
	}

	public static class App
	{
		public static List<Form> TranslateForms { get; } = new List<Form>();

		public static void Debug(string message, string type)
		{
			Console.WriteLine(type + ": " + message);
		}
	}
}
