using Obsalin.Shared;
using System.Windows.Forms;
using System.Security.Policy;
using Newtonsoft.Json;
using AngleSharp.Common;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmIndonetworkCoIdSetting : Sunny.UI.UIEditForm
    {
        private void InitializeComponent()
        {
            Tabs = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tabs.TabPages.Add(TabOptions);
            Tabs.TabPages.Add(TabFilters);

            LblLogin = Put(TabOptions, new UILabel(), 10, 10, 300);
            LblUsername = Put(TabOptions, new UILabel(), 10, 40, 115);
            Username = Put(TabOptions, new UITextBox(), 130, 40, 200);
            LblPassword = Put(TabOptions, new UILabel(), 10, 70, 115);
            Password = Put(TabOptions, new UITextBox { PasswordChar = '*' }, 130, 70, 200);
            LblOptions = Put(TabOptions, new UILabel(), 10, 105, 300);
            LblPhoneFormat = Put(TabOptions, new UILabel { Text = "Phone format" }, 10, 135, 115);
            PhoneFormat = Put(TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 130, 135, 200);
            PhoneFormat.Items.AddRange(new object[] { "+48 ### ### ###", "### ### ###", "+48 ## ### ## ##" });
            LblFilterPhoneInitial = Put(TabOptions, new UILabel { Text = "Phone initials" }, 10, 165, 115);
            FilterPhoneInitial = Put(TabOptions, new UITextBox(), 130, 165, 200);
            FilterPhoneInitialInfo = Put(TabOptions, new UILabel(), 130, 192, 400);
            IsSaveOnlyHasPhone = Put(TabOptions, new UICheckBox(), 10, 220, 320);
            LblInterval = Put(TabOptions, new UILabel(), 10, 255, 300);
            LblIntervalList = Put(TabOptions, new UILabel(), 10, 285, 115);
            IntervalListMin = Put(TabOptions, new UITextBox(), 130, 285, 50);
            LblIntervalListDash = Put(TabOptions, new UILabel { Text = "-" }, 185, 285, 15);
            IntervalListMax = Put(TabOptions, new UITextBox(), 205, 285, 50);
            LblSecond1 = Put(TabOptions, new UILabel(), 260, 285, 100);
            LblIntervalNextPage = Put(TabOptions, new UILabel(), 10, 315, 115);
            IntervalNextPageMin = Put(TabOptions, new UITextBox(), 130, 315, 50);
            LblIntervalNextPageDash = Put(TabOptions, new UILabel { Text = "-" }, 185, 315, 15);
            IntervalNextPageMax = Put(TabOptions, new UITextBox(), 205, 315, 50);
            LblSecond2 = Put(TabOptions, new UILabel(), 260, 315, 100);
            LblIntervalDetail = Put(TabOptions, new UILabel(), 10, 345, 115);
            IntervalDetailMin = Put(TabOptions, new UITextBox(), 130, 345, 50);
            LblIntervalDetailDash = Put(TabOptions, new UILabel { Text = "-" }, 185, 345, 15);
            IntervalDetailMax = Put(TabOptions, new UITextBox(), 205, 345, 50);
            LblSecond3 = Put(TabOptions, new UILabel(), 260, 345, 100);
            BtnReset = Put(TabOptions, new UISymbolButton(), 10, 378, 160);

            LblFilterUrls = Put(TabFilters, new UILabel(), 10, 10, 300);
            FilterUrls = Put(TabFilters, new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, 10, 35, 500);
            FilterUrls.Height = 250;

            Controls.Add(Tabs);
            Tabs.BringToFront();
            ClientSize = new System.Drawing.Size(560, 480);

            Load += FrmIndonetworkCoIdSetting_Load;
            // OK's work runs as the dialog closes with OK (Mono closes it before OK's Click handlers), so a refused value keeps it open.
            FormClosing += (s, e) => { if (DialogResult != DialogResult.OK) return; btnOK_Click(s, e); e.Cancel = DialogResult == DialogResult.None; };
            BtnReset.Click += BtnReset_Click;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
        }

        private static T Put<T>(Control parent, T control, int left, int top, int width) where T : Control
        {
            control.SetBounds(left, top, width, control.Height);
            parent.Controls.Add(control);
            return control;
        }
    }
}
