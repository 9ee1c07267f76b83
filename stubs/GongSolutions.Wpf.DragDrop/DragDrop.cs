// Stand-in for the DragDrop attached properties of GongSolutions.Wpf.DragDrop (not served): an
// ItemsControl marked IsDragSource / IsDropTarget hands drags of its items to the handlers given
// by DragHandler / DropHandler, or to the default handlers.

using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static IDragSource DefaultDragHandler { get; } = new DefaultDragHandler();
        public static IDropTarget DefaultDropHandler { get; } = new DefaultDropHandler();

        const string DataFormat = "GongSolutions.Wpf.DragDrop";

        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new UIPropertyMetadata(false, IsDragSourceChanged));
        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new UIPropertyMetadata(false, IsDropTargetChanged));
        public static readonly DependencyProperty DragHandlerProperty = DependencyProperty.RegisterAttached(
            "DragHandler", typeof(IDragSource), typeof(DragDrop));
        public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.RegisterAttached(
            "DropHandler", typeof(IDropTarget), typeof(DragDrop));

        public static bool GetIsDragSource(UIElement target) => (bool)target.GetValue(IsDragSourceProperty);
        public static void SetIsDragSource(UIElement target, bool value) => target.SetValue(IsDragSourceProperty, value);
        public static bool GetIsDropTarget(UIElement target) => (bool)target.GetValue(IsDropTargetProperty);
        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);
        public static IDragSource GetDragHandler(UIElement target) => (IDragSource)target.GetValue(DragHandlerProperty);
        public static void SetDragHandler(UIElement target, IDragSource value) => target.SetValue(DragHandlerProperty, value);
        public static IDropTarget GetDropHandler(UIElement target) => (IDropTarget)target.GetValue(DropHandlerProperty);
        public static void SetDropHandler(UIElement target, IDropTarget value) => target.SetValue(DropHandlerProperty, value);

        static DragInfo pendingDrag;
        static Point dragStart;

        static void IsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.PreviewMouseLeftButtonDown -= SourceMouseDown;
            element.PreviewMouseMove -= SourceMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += SourceMouseDown;
                element.PreviewMouseMove += SourceMouseMove;
            }
        }

        static void IsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.AllowDrop = (bool)e.NewValue;
            element.PreviewDragOver -= TargetDragOver;
            element.PreviewDrop -= TargetDrop;
            if ((bool)e.NewValue)
            {
                element.PreviewDragOver += TargetDragOver;
                element.PreviewDrop += TargetDrop;
            }
        }

        static void SourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            var itemsControl = sender as ItemsControl;
            var container = ContainerAt(itemsControl, e.OriginalSource as DependencyObject);
            pendingDrag = container == null ? null
                : new DragInfo(itemsControl.ItemContainerGenerator.ItemFromContainer(container), itemsControl.ItemsSource ?? itemsControl.Items);
            dragStart = e.GetPosition((IInputElement)sender);
        }

        static void SourceMouseMove(object sender, MouseEventArgs e)
        {
            if (pendingDrag == null || e.LeftButton != MouseButtonState.Pressed) return;
            var delta = e.GetPosition((IInputElement)sender) - dragStart;
            if (Math.Abs(delta.X) < SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(delta.Y) < SystemParameters.MinimumVerticalDragDistance) return;

            var source = (UIElement)sender;
            var handler = GetDragHandler(source) ?? DefaultDragHandler;
            var dragInfo = pendingDrag;
            pendingDrag = null;
            if (!handler.CanStartDrag(dragInfo)) return;
            handler.StartDrag(dragInfo);
            if (dragInfo.Effects == DragDropEffects.None || dragInfo.Data == null) return;

            try
            {
                var data = new DataObject(DataFormat, dragInfo);
                var result = System.Windows.DragDrop.DoDragDrop(source, data, dragInfo.Effects);
                if (result == DragDropEffects.None) handler.DragCancelled();
            }
            catch (Exception ex)
            {
                if (!handler.TryCatchOccurredException(ex)) throw;
            }
        }

        static DropInfo MakeDropInfo(object sender, DragEventArgs e)
        {
            var itemsControl = sender as ItemsControl;
            var dragInfo = e.Data.GetData(DataFormat) as DragInfo;
            if (itemsControl == null || dragInfo == null) return null;
            var target = (IEnumerable)itemsControl.ItemsSource ?? itemsControl.Items;
            if (target is System.ComponentModel.ICollectionView view) target = view.SourceCollection;
            var container = ContainerAt(itemsControl, e.OriginalSource as DependencyObject);
            int index = itemsControl.Items.Count;
            if (container != null)
            {
                index = itemsControl.ItemContainerGenerator.IndexFromContainer(container);
                // The lower half of a row inserts after it.
                if (e.GetPosition(container).Y > container.RenderSize.Height / 2) index++;
            }
            return new DropInfo(dragInfo, target, index);
        }

        static void TargetDragOver(object sender, DragEventArgs e)
        {
            var dropInfo = MakeDropInfo(sender, e);
            if (dropInfo != null) (GetDropHandler((UIElement)sender) ?? DefaultDropHandler).DragOver(dropInfo);
            e.Effects = dropInfo?.Effects ?? DragDropEffects.None;
            e.Handled = true;
        }

        static void TargetDrop(object sender, DragEventArgs e)
        {
            var dropInfo = MakeDropInfo(sender, e);
            if (dropInfo == null) return;
            (GetDropHandler((UIElement)sender) ?? DefaultDropHandler).Drop(dropInfo);
            (GetDragHandler((UIElement)sender) ?? DefaultDragHandler).Dropped(dropInfo);
            e.Handled = true;
        }

        static FrameworkElement ContainerAt(ItemsControl itemsControl, DependencyObject element)
        {
            if (itemsControl == null) return null;
            while (element != null && element != itemsControl)
            {
                if (element is FrameworkElement fe && itemsControl.ItemContainerGenerator.IndexFromContainer(fe) >= 0)
                    return fe;
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return null;
        }

        class DragInfo : IDragInfo
        {
            public DragInfo(object sourceItem, IEnumerable sourceCollection)
            {
                SourceItem = sourceItem;
                SourceCollection = sourceCollection;
            }

            public object SourceItem { get; }
            public IEnumerable SourceCollection { get; }
            public object Data { get; set; }
            public DragDropEffects Effects { get; set; }
        }

        class DropInfo : IDropInfo
        {
            public DropInfo(IDragInfo dragInfo, IEnumerable targetCollection, int insertIndex)
            {
                DragInfo = dragInfo;
                TargetCollection = targetCollection;
                InsertIndex = insertIndex;
            }

            public object Data => DragInfo.Data;
            public IDragInfo DragInfo { get; }
            public IEnumerable TargetCollection { get; }
            public int InsertIndex { get; }
            public DragDropEffects Effects { get; set; }
        }
    }
}
