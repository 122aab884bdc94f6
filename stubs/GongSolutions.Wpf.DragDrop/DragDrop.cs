// Stand-in for gong-wpf-dragdrop (GongSolutions.Wpf.DragDrop.DragDrop), which NuGet does not serve
// here: an items control marked as drag source and drop target lets its items be reordered by
// dragging, as the package's default handlers do.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        static Point dragStart;
        static object draggedItem;

        public static void SetIsDragSource(UIElement target, bool value) => target.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);

        static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.PreviewMouseLeftButtonDown -= OnDragSourceMouseDown;
            element.PreviewMouseMove -= OnDragSourceMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += OnDragSourceMouseDown;
                element.PreviewMouseMove += OnDragSourceMouseMove;
            }
        }

        static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.AllowDrop = (bool)e.NewValue;
            element.Drop -= OnDropTargetDrop;
            if ((bool)e.NewValue)
                element.Drop += OnDropTargetDrop;
        }

        static void OnDragSourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            dragStart = e.GetPosition(null);
            draggedItem = ItemUnder((ItemsControl)sender, e.OriginalSource);
        }

        static void OnDragSourceMouseMove(object sender, MouseEventArgs e)
        {
            if (draggedItem == null || e.LeftButton != MouseButtonState.Pressed)
                return;
            Vector moved = e.GetPosition(null) - dragStart;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            object item = draggedItem;
            draggedItem = null;
            System.Windows.DragDrop.DoDragDrop((DependencyObject)sender, new DataObject(typeof(object), item), DragDropEffects.Move);
        }

        static void OnDropTargetDrop(object sender, DragEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            IList items = itemsControl.ItemsSource as IList ?? itemsControl.Items;
            object item = e.Data.GetData(typeof(object));
            if (item == null || !items.Contains(item))
                return;
            object target = ItemUnder(itemsControl, e.OriginalSource);
            items.Remove(item);
            items.Insert(target == null ? items.Count : items.IndexOf(target), item);
        }

        static object ItemUnder(ItemsControl itemsControl, object source)
        {
            DependencyObject container = source is DependencyObject d ? ItemsControl.ContainerFromElement(itemsControl, d) : null;
            return container == null ? null : itemsControl.ItemContainerGenerator.ItemFromContainer(container);
        }
    }
}
