// Stand-in for the default drag and drop handlers of GongSolutions.Wpf.DragDrop (not served):
// the dragged item is moved within, or copied into, the target collection.

using System;
using System.Collections;
using System.Linq;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>
    /// Starts a move of the source item.
    /// </summary>
    public class DefaultDragHandler : IDragSource
    {
        public virtual void StartDrag(IDragInfo dragInfo)
        {
            dragInfo.Data = dragInfo.SourceItem;
            dragInfo.Effects = dragInfo.Data != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        public virtual bool CanStartDrag(IDragInfo dragInfo) => dragInfo.SourceItem != null;

        public virtual void Dropped(IDropInfo dropInfo)
        {
        }

        public virtual void DragCancelled()
        {
        }

        public virtual bool TryCatchOccurredException(Exception exception) => false;
    }

    /// <summary>
    /// Accepts data of the target collection's item type and inserts it at InsertIndex. When the
    /// data came from the same collection it is moved, otherwise it is added.
    /// </summary>
    public class DefaultDropHandler : IDropTarget
    {
        public virtual void DragOver(IDropInfo dropInfo)
        {
            dropInfo.Effects = CanAccept(dropInfo) ? DragDropEffects.Move : DragDropEffects.None;
        }

        public virtual void Drop(IDropInfo dropInfo)
        {
            if (!CanAccept(dropInfo)) return;
            var list = (IList)dropInfo.TargetCollection;
            int insertIndex = Math.Max(0, Math.Min(dropInfo.InsertIndex, list.Count));
            int oldIndex = list.IndexOf(dropInfo.Data);

            if (oldIndex >= 0)
            {
                // Removing first shifts the later indices down by one.
                if (oldIndex < insertIndex) insertIndex--;
                if (oldIndex == insertIndex) return;
                list.RemoveAt(oldIndex);
            }
            list.Insert(insertIndex, dropInfo.Data);
        }

        static bool CanAccept(IDropInfo dropInfo)
        {
            if (dropInfo.Data == null || !(dropInfo.TargetCollection is IList list) || list.IsReadOnly || list.IsFixedSize)
                return false;
            var itemType = dropInfo.TargetCollection.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            return itemType == null || itemType.IsInstanceOfType(dropInfo.Data);
        }
    }
}
