using System.Windows.Forms;
using Sunny.UI;
using Obsalin.Core;
using Obsalin.Core.Object;
using Timer = System.Timers.Timer;

namespace Obsalin
{
	partial class FrmJalveDor
	{
		private FlowLayoutPanel PnlTop;
		private UIComboBox Category;
		private UIIntegerUpDown LimitResults;
		private UIComboBox SaveToList;
		private UISymbolButton BtnRefreshList;
		private UISymbolButton BtnAddList;
		private UISymbolButton BtnProses;
		private UISymbolButton BtnContinue;
		private UISymbolButton BtnOtherOptions;
		private UISymbolButton BtnActions;
		private UISymbolButton BtnExportToExcel;
		private UILabel Waiting;
		private UIProcessBar Progres;
		private WebView2Browser Browser;
		private ResultView<Lead> Result;
		private Timer timerSaveSetting;
		private Timer timerSaveToDb;
		private Timer TimerWaiting;

		private void InitializeComponent()
		{
			PnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 72 };
			Category = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
			LimitResults = new UIIntegerUpDown { Minimum = 1, Maximum = 100000, Width = 70 };
			SaveToList = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
			BtnRefreshList = new UISymbolButton { Text = "Refresh", AutoSize = true };
			BtnAddList = new UISymbolButton { Text = "Add list", AutoSize = true };
			BtnProses = new UISymbolButton { Text = "Start", AutoSize = true };
			BtnContinue = new UISymbolButton { Text = "Continue", AutoSize = true, Visible = false };
			BtnOtherOptions = new UISymbolButton { Text = "Options", AutoSize = true };
			BtnActions = new UISymbolButton { Text = "Actions", AutoSize = true };
			BtnExportToExcel = new UISymbolButton { Text = "Export to Excel", AutoSize = true, Visible = false };
			Waiting = new UILabel { Text = "Waiting...", AutoSize = true, Visible = false };
			Progres = new UIProcessBar { Width = 200, Visible = false };
			Browser = new WebView2Browser { Dock = DockStyle.Bottom, Height = 160 };
			Result = new ResultView<Lead> { Dock = DockStyle.Fill };
			timerSaveSetting = new Timer(60000) { SynchronizingObject = this };
			timerSaveToDb = new Timer(10000) { SynchronizingObject = this };
			TimerWaiting = new Timer { AutoReset = false, SynchronizingObject = this };

			PnlTop.Controls.AddRange(new Control[] {
				new UILabel { Text = "Category", AutoSize = true }, Category,
				new UILabel { Text = "Limit results", AutoSize = true }, LimitResults,
				new UILabel { Text = "Save to list", AutoSize = true }, SaveToList, BtnRefreshList, BtnAddList,
				BtnProses, BtnContinue, BtnOtherOptions, BtnActions, BtnExportToExcel, Progres, Waiting });
			BtnRefreshList.Click += new System.EventHandler(BtnRefreshList_Click);
			BtnAddList.Click += new System.EventHandler(BtnAddList_Click);
			BtnProses.Click += new System.EventHandler(BtnProses_Click);
			BtnContinue.Click += new System.EventHandler(BtnContinue_Click);
			BtnOtherOptions.Click += new System.EventHandler(BtnOtherOptions_Click);
			BtnExportToExcel.Click += new System.EventHandler(BtnExportToExcel_Click);
			Browser.Ready += new System.EventHandler(OnBrowserReady);
			timerSaveSetting.Elapsed += new System.Timers.ElapsedEventHandler(timerSaveSetting_Elapsed);
			timerSaveToDb.Elapsed += new System.Timers.ElapsedEventHandler(timerSaveToDb_Elapsed);
			TimerWaiting.Elapsed += new System.Timers.ElapsedEventHandler(TimerWaiting_Elapsed);
			FormClosing += new FormClosingEventHandler(FrmJalveDor_FormClosing);

			ClientSize = new System.Drawing.Size(1080, 640);
			Controls.AddRange(new Control[] { Result, Browser, PnlTop });
		}
	}
}
