using System;
using System.Windows.Forms;

namespace IxneVio.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// Asks the user for one value (the caller asks for text).
    /// </summary>
    public class FormGetValue : Form
    {
        public Label labelValue = new Label { Name = "labelValue", Dock = DockStyle.Top, Height = 30 };
        public string ReturnValue = "";
        private readonly TextBox textBoxValue = new TextBox { Name = "textBoxValue", Dock = DockStyle.Top };

        public FormGetValue(string caption, Type valueType)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 110);

            Button buttonOK = new Button { Name = "buttonOK", Text = "OK", Dock = DockStyle.Right };
            Button buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            buttonOK.Click += buttonOK_Click;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { buttonOK, buttonCancel });
            Controls.AddRange(new Control[] { buttons, textBoxValue, labelValue });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Ac.Mui.Localization.SetControlsText(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ReturnValue = textBoxValue.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
