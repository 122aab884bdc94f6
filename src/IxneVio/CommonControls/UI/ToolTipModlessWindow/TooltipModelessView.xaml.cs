/*
 * Topmost window that shows tooltip help and cannot be moved. Once its native handle exists, a
 * message hook swallows the system move command, so the window stays where its view model places
 * it.
 */
using IxneVio.CommonControls.UI.ToolTipModlessWindow;
using System;
using System.Windows;
using System.Windows.Interop;

namespace IxneVio.CommonControls.UI.ToolTipModlessWindow
{
    /// <summary>
    /// Interaction logic for TooltipModlessView.xaml
    /// </summary>
    public partial class TooltipModelessView : Window
    {
        public TooltipModelessView()
        {
            InitializeComponent();
            DataContext = new TooltipModlessViewModel();
            Topmost = true;
            Activate();
            // The hook needs the native window handle, which exists only from SourceInitialized
            // on.
            SourceInitialized += TooltipModelessView_SourceInitialized;
        }

        private void TooltipModelessView_SourceInitialized(object sender, EventArgs e)
        {
            var source = new WindowInteropHelper(this);
            HwndSource.FromHwnd(source.Handle).AddHook(WndProc);
        }

        const int WM_SYSCOMMAND = 0x112;

        // SC_MOVE + HTCAPTION: mouse down on title bar
        const int SC_MOVE = 0xF010;

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Windows uses the low four bits of wParam internally, so they are masked off before
            // comparing with SC_MOVE. Marking the message handled stops both dragging and the
            // system menu's Move.
            if (msg == WM_SYSCOMMAND && (wParam.ToInt32() & 0xFFF0) == SC_MOVE)
            {
                handled = true;
            }
            return IntPtr.Zero;
        }
    }
}
