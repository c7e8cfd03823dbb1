// Stand-in for the SunnyUI control library (Sunny.UI), which is not served here: thin subclasses
// of the matching WinForms controls, with only the members the plug-in calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIButton : Button { }
    public class UISymbolButton : Button { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UITabControl : TabControl { }
    public class UIProcessBar : ProgressBar { }
    public class UIProgressIndicator : ProgressBar
    {
        public UIProgressIndicator() { Style = ProgressBarStyle.Marquee; }
    }

    /// <summary>A tree of choices; SelectedIndex is the index of the selected top-level node.</summary>
    public class UIComboTreeView : TreeView
    {
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return SelectedNode == null ? -1 : SelectedNode.Index; }
            set { SelectedNode = value >= 0 && value < Nodes.Count ? Nodes[value] : null; }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SelectedIndexChanged?.Invoke(this, e);
        }
    }

    /// <summary>A dialog with OK and Cancel buttons along its bottom edge.</summary>
    public class UIEditForm : Form
    {
        protected UIButton btnOK = new UIButton { Text = "OK", DialogResult = DialogResult.OK };
        protected UIButton btnCancel = new UIButton { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.Add(btnCancel);
            bar.Controls.Add(btnOK);
            Controls.Add(bar);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 420);
        }
    }
}
