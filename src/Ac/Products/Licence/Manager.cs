using System.Windows.Forms;
using Ac.Mui;
using Sp.Agent;

namespace Ac.Products.Licence
{
    /// <summary>The about box of a package's component, with its licence state on request.</summary>
    public static class Manager
    {
        public static void ShowAboutInfo(InstalledPackage installedPackage, Package package, string componentId, string aboutText, bool showLicButton)
        {
            using (var form = new Form { Text = Localization.GetString("commandAbout"), Width = 420, Height = 240, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MaximizeBox = false, MinimizeBox = false })
            {
                form.Controls.Add(new Label
                {
                    Dock = DockStyle.Fill,
                    Padding = new Padding(12),
                    Text = package.DisplayName + " " + package.Definition.VersionMajor + "." + package.VersionMinor + "." + package.VersionBuild
                        + "\n" + componentId + " (" + installedPackage.Language + ")\n\n" + aboutText
                });
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(ok);
                if (showLicButton)
                {
                    var licence = new Button { Text = Localization.GetString("labelLicence"), AutoSize = true };
                    licence.Click += (s, e) =>
                    {
                        LicenceServer.RequestLicence(package.Definition.Id, componentId, out string state);
                        MessageBox.Show(form, state, Localization.GetString("labelLicence"));
                    };
                    buttons.Controls.Add(licence);
                }
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.ShowDialog();
            }
        }
    }
}
