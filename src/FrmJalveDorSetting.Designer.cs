using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmJalveDorSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new UITabControl { Name = "Tab1", Location = new Point(0, 0), Size = new Size(480, 440), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            this.TabOptions = new TabPage { Name = "TabOptions" };
            this.TabFilters = new TabPage { Name = "TabFilters" };
            this.LblLogin = new UILabel { Name = "LblLogin", Location = new Point(10, 10), AutoSize = true };
            this.LblUsername = new UILabel { Name = "LblUsername", Location = new Point(25, 40), AutoSize = true };
            this.Username = new UITextBox { Name = "Username", Location = new Point(160, 37), Width = 200 };
            this.LblPassword = new UILabel { Name = "LblPassword", Location = new Point(25, 70), AutoSize = true };
            this.Password = new UITextBox { Name = "Password", Location = new Point(160, 67), Width = 200, PasswordChar = '*' };
            this.LblOptions = new UILabel { Name = "LblOptions", Location = new Point(10, 105), AutoSize = true };
            this.LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Text = "Phone format", Location = new Point(25, 135), AutoSize = true };
            this.PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(160, 132), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            this.LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Text = "Phone initials", Location = new Point(25, 165), AutoSize = true };
            this.FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(160, 162), Width = 200 };
            this.FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(160, 190), AutoSize = true };
            this.IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(25, 215), Width = 340 };
            this.LblInterval = new UILabel { Name = "LblInterval", Location = new Point(10, 250), AutoSize = true };
            this.LblIntervalList = new UILabel { Name = "LblIntervalList", Location = new Point(25, 280), AutoSize = true };
            this.IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(160, 277), Width = 50 };
            this.uiLabel11 = new UILabel { Name = "uiLabel11", Text = "-", Location = new Point(215, 280), AutoSize = true };
            this.IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(235, 277), Width = 50 };
            this.LblSecond1 = new UILabel { Name = "LblSecond1", Location = new Point(290, 280), AutoSize = true };
            this.LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Location = new Point(25, 310), AutoSize = true };
            this.IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(160, 307), Width = 50 };
            this.uiLabel7 = new UILabel { Name = "uiLabel7", Text = "-", Location = new Point(215, 310), AutoSize = true };
            this.IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(235, 307), Width = 50 };
            this.LblSecond2 = new UILabel { Name = "LblSecond2", Location = new Point(290, 310), AutoSize = true };
            this.LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Location = new Point(25, 340), AutoSize = true };
            this.IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(160, 337), Width = 50 };
            this.uiLabel1 = new UILabel { Name = "uiLabel1", Text = "-", Location = new Point(215, 340), AutoSize = true };
            this.IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(235, 337), Width = 50 };
            this.LblSecond3 = new UILabel { Name = "LblSecond3", Location = new Point(290, 340), AutoSize = true };
            this.BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(160, 375), AutoSize = true };
            this.LblFilterUrls = new UILabel { Name = "LblFilterUrls", Location = new Point(10, 10), AutoSize = true };
            this.FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(10, 35), Size = new Size(450, 360), Multiline = true, ScrollBars = ScrollBars.Vertical };

            this.PhoneFormat.Items.AddRange(new object[] { new AppSettings().PhoneFormat, "Laos (+856)", "Thailand (+66)", "Vietnam (+84)" });
            this.TabOptions.Controls.AddRange(new Control[] {
                this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
                this.LblOptions, this.LblPhoneFormat, this.PhoneFormat, this.LblFilterPhoneInitial, this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.IsSaveOnlyHasPhone,
                this.LblInterval, this.LblIntervalList, this.IntervalListMin, this.uiLabel11, this.IntervalListMax, this.LblSecond1,
                this.LblIntervalNextPage, this.IntervalNextPageMin, this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2,
                this.LblIntervalDetail, this.IntervalDetailMin, this.uiLabel1, this.IntervalDetailMax, this.LblSecond3, this.BtnReset });
            this.TabFilters.Controls.AddRange(new Control[] { this.LblFilterUrls, this.FilterUrls });
            this.Tab1.TabPages.AddRange(new TabPage[] { this.TabOptions, this.TabFilters });

            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            this.Load += new System.EventHandler(this.FrmLaosypComSetting_Load);

            this.ClientSize = new Size(480, 475);
            this.Controls.Add(this.Tab1);
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
