/*
 * Dialog that asks for a list name; OK adds a list under the session's tenant, and a blank name
 * keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using Obsalin.Repositories;
using Sunny.UI;

namespace Obsalin.Forms
{
    /// <summary>Asks for a list name and, on OK, adds that list for the session's tenant.</summary>
    public class FrmGroupNames : UIEditForm
    {
        private readonly AppSession Session;
        private readonly UITextBox GroupName = new UITextBox { Left = 10, Top = 35, Width = 300 };

        public FrmGroupNames(AppSession session)
        {
            Session = session;
            Text = "Add list";
            ClientSize = new System.Drawing.Size(330, 110);
            Controls.Add(new UILabel { Left = 10, Top = 10, Width = 300, Text = "List name" });
            Controls.Add(GroupName);
            ActiveControl = GroupName;
            btnOK.Click += btnOK_Click;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The inherited OK button carries DialogResult.OK, which would close the dialog;
            // resetting it to None on a blank or all-space name keeps the dialog open and adds
            // nothing.
            if (GroupName.Text.Trim().Length == 0)
            {
                DialogResult = DialogResult.None;
                return;
            }
            PasarelasRepository.Insert(Session.TenantId, GroupName.Text.Trim());
        }
    }
}
