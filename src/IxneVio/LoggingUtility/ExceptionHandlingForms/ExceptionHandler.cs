using System;
using System.Windows.Forms;

namespace IxneVio.LoggingUtility.ExceptionHandlingForms
{
    /// <summary>Shows an exception to the user.</summary>
    public static class ExceptionHandler
    {
        public static void Show(Exception ex)
        {
            MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + ex, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
