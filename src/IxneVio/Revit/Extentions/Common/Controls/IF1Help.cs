using System.Windows.Forms;

namespace IxneVio.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// A dialog that opens its help page when F1 is pressed.
    /// </summary>
    public interface IF1Help
    {
        void OpenHelp(object sender, HelpEventArgs hlpevent);
    }
}
