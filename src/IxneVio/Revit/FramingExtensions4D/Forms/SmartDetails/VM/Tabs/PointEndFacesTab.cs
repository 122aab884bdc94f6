/*
 * Builds a tree-view tab whose base class adds and removes tabs through weak delegates. The
 * constructor passes those delegates to the base unchanged, sets TAG, and sets TabInnerImage to a
 * pack URI into this assembly's tab image resources, with a file name that depends on the locale.
 */
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.Revit.FramingExtensions4D.Classes.Utils;
using IxneVio.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;


namespace IxneVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Imports the Win32 GDI DeleteObject function, which releases a native GDI object handle
        /// such as a bitmap handle.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(nint hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = nameof(PointEndFacesTab);

            TabInnerImage = @"pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
