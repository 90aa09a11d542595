// The host's part: it creates the plug-in for an account, starts it and shows its window; closing the window stops it.
using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;

static class Program
{
	[STAThread]
	static void Main()
	{
		var plugin = new AppPlugin(new Account { Id = 1, Code = "demo", Name = "Demo account" }, new FrmMenu());
		plugin.Start();
		Form form = plugin.PluginForm();
		form.FormClosing += (sender, e) => plugin.Stop();
		Application.Run(form);
	}
}
