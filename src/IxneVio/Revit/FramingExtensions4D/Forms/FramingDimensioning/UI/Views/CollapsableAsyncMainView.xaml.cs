/*
 * A WPF window that can shrink to a narrow strip and grow back, with square corners and its view
 * model as DataContext. The first size change after the initial layout records the full width, and
 * from then on only the height follows the content, so the widths that the template's collapse
 * button sets later stay in effect. Each click on that button switches between the recorded width
 * and the fixed collapsed width, swaps the arrow icon, and clears or restores the title.
 * SetStartAsCollapsed can be called before that first recording; the flag it sets makes the size
 * handler collapse the window again once the width is known.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using IxneVio.Utilities;
using IxneVio.Wpf.Preload;
using IxneVio.Wpf.Styles.Controls;

namespace IxneVio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// Full width recorded by OnWindowSizeChanged. Zero means it has not been recorded yet;
        /// expanding sets the window back to this value.
        /// </summary>
        private double _widthOnStart;
        /// <summary>
        /// Width of the collapsed window; IsCollapsed and the collapse button compare the current
        /// width against it.
        /// </summary>
        private double _widthCollapsed = 59;
        private bool _startCollapsed;
        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            this._title = title;

            Preloader.Load();
            InitializeComponent();
            // Without a title argument, expanding restores the title the XAML gives.
            if (title == null)
                this._title = Title;
            DataContext = viewModel;
            this.SizeChanged += OnWindowSizeChanged;
            this.SourceInitialized += OnSourceInitialized;
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            // The native handle exists only once the window's source is initialized, so this runs
            // from SourceInitialized and not from the constructor.
            nint hwnd = new WindowInteropHelper(this).Handle;
            this.SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(nint hwnd)
        {
            DwmWindowCornerPreference preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The last argument is the byte size of the int-backed enum passed by reference.
            DwmSetWindowAttribute(hwnd, 33, ref preference, 4);
        }

        [DllImport("dwmapi.dll", PreserveSig = true)]
        private static extern int DwmSetWindowAttribute(nint hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }


        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // Works only for an element inside this window's control template, whose
            // TemplatedParent is the window itself.
            FrameworkElement childToClose = (FrameworkElement)sender;
            Window windowToClose = (Window)childToClose.TemplatedParent;
            windowToClose.Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double newWidth = e.NewSize.Width;
            double previousSize = e.PreviousSize.Width;

            // A zero previous width marks the first layout, so recording waits for the next
            // change. For example, 0 to 800 does nothing, then 800 to 820 records 820. After that
            // the check never passes again.
            if (_widthOnStart == 0 && previousSize != 0)
            {
                this._widthOnStart = newWidth;
                // Height keeps sizing to content but width is now fixed, so the assignments to
                // Width in this class take effect.
                this.SizeToContent = SizeToContent.Height;
                this.Width = newWidth;

                if (_startCollapsed)
                {
                    this.SetStartAsCollapsed();
                    this._startCollapsed = false;
                }
            }
        }

        /// <summary>
        /// When application of the template is complet , the event handler is attached on the Button click.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The button exists only in the applied template, so its click handler is wired here;
            // a template without it leaves collapsing unavailable.
            DependencyObject buttonCollapsObj = this.GetTemplateChild("btnCollapse");
            if (buttonCollapsObj != null)
            {
                ((System.Windows.Controls.Button)buttonCollapsObj).Click += btnCollapseClick;
            }

            base.OnApplyTemplate();
        }

        public void SetStartAsCollapsed()
        {
            this._startCollapsed = true;

            DependencyObject buttonCollapsObj = this.GetTemplateChild("btnCollapse");
            this.Width = _widthCollapsed;

            // Before the template is applied the lookup returns null, so only the width changes
            // and the icon keeps its XAML value.
            if (buttonCollapsObj != null)
            {
                XamlImage buttonImage = ((System.Windows.Controls.Button)buttonCollapsObj).Content as XamlImage;
                buttonImage.SetResourceReference(XamlImage.TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed()
        {
            // Allows a difference of under one unit, so a width of 59.4 counts as collapsed.
            return Math.Abs(Width - _widthCollapsed) < 1.0;
        }

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Exact comparison: at exactly the collapsed width the window expands to the recorded
            // width, and any other width collapses it.
            if (Width == _widthCollapsed)
            {
                this.Width = _widthOnStart;
                XamlImage buttonImage = ((System.Windows.Controls.Button)sender).Content as XamlImage;
                buttonImage.SetResourceReference(XamlImage.TemplateProperty, "Icon_ArrowsLeft");

                this.Title = _title;
            }
            else
            {
                this.Width = _widthCollapsed;
                XamlImage buttonImage = ((System.Windows.Controls.Button)sender).Content as XamlImage;
                buttonImage.SetResourceReference(XamlImage.TemplateProperty, "Icon_ArrowsRight");

                this.Title = "";
            }
        }

        /// <summary>
        /// Event caled if add on Window is opened to hide minimize buttons etc
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the corner handler above runs before the
            // buttons are hidden.
            base.OnSourceInitialized(e);

            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
