// Stand-in for GongSolutions.Wpf.DragDrop (no registry here serves it): the two attached properties the
// add-in sets. On an ItemsControl they let the user drag an item and drop it elsewhere in the same list;
// the item moves in the bound IList.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        private const string Format = "GongSolutions.Wpf.DragDrop.Item";

        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        public static void SetIsDragSource(UIElement target, bool value) => target.SetValue(IsDragSourceProperty, value);

        public static bool GetIsDragSource(UIElement target) => (bool)target.GetValue(IsDragSourceProperty);

        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);

        public static bool GetIsDropTarget(UIElement target) => (bool)target.GetValue(IsDropTargetProperty);

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl itemsControl)
            {
                itemsControl.PreviewMouseMove -= OnPreviewMouseMove;
                if ((bool)e.NewValue)
                    itemsControl.PreviewMouseMove += OnPreviewMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl itemsControl)
            {
                itemsControl.AllowDrop = (bool)e.NewValue;
                itemsControl.Drop -= OnDrop;
                if ((bool)e.NewValue)
                    itemsControl.Drop += OnDrop;
            }
        }

        private static void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            // The library starts a drag only after the pointer moves past the system's minimum
            // drag distance, but this stub starts one on any mouse move while the left button is
            // down.
            if (e.LeftButton != MouseButtonState.Pressed)
                return;
            var item = GetItemAt(itemsControl, e.OriginalSource as DependencyObject);
            if (item != null)
                System.Windows.DragDrop.DoDragDrop(itemsControl, new DataObject(Format, item), DragDropEffects.Move);
        }

        private static void OnDrop(object sender, DragEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            if (!(itemsControl.ItemsSource is IList list) || !e.Data.GetDataPresent(Format))
                return;
            var item = e.Data.GetData(Format);
            var oldIndex = list.IndexOf(item);
            // This stub ignores an item dragged from another list, whereas the library's default
            // drop handler also moves or copies items between lists.
            if (oldIndex < 0)
                return;
            var target = GetItemAt(itemsControl, e.OriginalSource as DependencyObject);
            var newIndex = target == null ? list.Count - 1 : list.IndexOf(target);
            list.RemoveAt(oldIndex);
            list.Insert(newIndex, item);
            e.Handled = true;
        }

        private static object GetItemAt(ItemsControl itemsControl, DependencyObject source)
        {
            var container = source;
            while (container != null && itemsControl.ItemContainerGenerator.ItemFromContainer(container) == DependencyProperty.UnsetValue)
                container = VisualTreeHelper.GetParent(container);
            return container == null ? null : itemsControl.ItemContainerGenerator.ItemFromContainer(container);
        }
    }
}
