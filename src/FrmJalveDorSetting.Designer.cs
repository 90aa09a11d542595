using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmJalveDorSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            LblLogin = new UILabel { Location = new Point(10, 10), AutoSize = true };
            LblUsername = new UILabel { Location = new Point(25, 40), AutoSize = true };
            Username = new UITextBox { Location = new Point(160, 37), Width = 200 };
            LblPassword = new UILabel { Location = new Point(25, 70), AutoSize = true };
            Password = new UITextBox { Location = new Point(160, 67), Width = 200, PasswordChar = '*' };
            LblOptions = new UILabel { Location = new Point(10, 105), AutoSize = true };
            LblPhoneFormat = new UILabel { Text = "Phone format", Location = new Point(25, 135), AutoSize = true };
            PhoneFormat = new UIComboBox { Location = new Point(160, 132), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            LblFilterPhoneInitial = new UILabel { Text = "Phone initials", Location = new Point(25, 165), AutoSize = true };
            FilterPhoneInitial = new UITextBox { Location = new Point(160, 162), Width = 200 };
            FilterPhoneInitialInfo = new UILabel { Location = new Point(160, 190), AutoSize = true };
            IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(25, 215), Width = 340 };
            LblInterval = new UILabel { Location = new Point(10, 250), AutoSize = true };
            LblIntervalList = new UILabel { Location = new Point(25, 280), AutoSize = true };
            IntervalListMin = new UITextBox { Location = new Point(160, 277), Width = 50 };
            uiLabel11 = new UILabel { Text = "-", Location = new Point(215, 280), AutoSize = true };
            IntervalListMax = new UITextBox { Location = new Point(235, 277), Width = 50 };
            LblSecond1 = new UILabel { Location = new Point(290, 280), AutoSize = true };
            LblIntervalNextPage = new UILabel { Location = new Point(25, 310), AutoSize = true };
            IntervalNextPageMin = new UITextBox { Location = new Point(160, 307), Width = 50 };
            uiLabel7 = new UILabel { Text = "-", Location = new Point(215, 310), AutoSize = true };
            IntervalNextPageMax = new UITextBox { Location = new Point(235, 307), Width = 50 };
            LblSecond2 = new UILabel { Location = new Point(290, 310), AutoSize = true };
            LblIntervalDetail = new UILabel { Location = new Point(25, 340), AutoSize = true };
            IntervalDetailMin = new UITextBox { Location = new Point(160, 337), Width = 50 };
            uiLabel1 = new UILabel { Text = "-", Location = new Point(215, 340), AutoSize = true };
            IntervalDetailMax = new UITextBox { Location = new Point(235, 337), Width = 50 };
            LblSecond3 = new UILabel { Location = new Point(290, 340), AutoSize = true };
            BtnReset = new UISymbolButton { Location = new Point(160, 375), AutoSize = true };
            LblFilterUrls = new UILabel { Location = new Point(10, 10), AutoSize = true };
            FilterUrls = new UITextBox { Location = new Point(10, 35), Size = new Size(450, 360), Multiline = true, ScrollBars = ScrollBars.Vertical };

            PhoneFormat.Items.AddRange(new object[] { new AppSettings().PhoneFormat, "Laos (+856)", "Thailand (+66)", "Vietnam (+84)" });
            TabOptions.Controls.AddRange(new Control[] {
                LblLogin, LblUsername, Username, LblPassword, Password,
                LblOptions, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, IsSaveOnlyHasPhone,
                LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1.TabPages.AddRange(new TabPage[] { TabOptions, TabFilters });

            PhoneFormat.SelectedIndexChanged += new System.EventHandler(PhoneFormat_SelectedIndexChanged);
            FilterPhoneInitial.TextChanged += new System.EventHandler(FilterPhoneInitial_TextChanged);
            IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(IsSaveOnlyHasPhone_CheckedChanged);
            BtnReset.Click += new System.EventHandler(BtnReset_Click);
            Load += new System.EventHandler(FrmJalveDorSetting_Load);

            ClientSize = new Size(480, 475);
            Controls.Add(Tab1);
            Tab1.BringToFront();
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
