// Stand-in for the handler interfaces of GongSolutions.Wpf.DragDrop (not served): what a drag
// source and a drop target are told while items are dragged.

using System;
using System.Collections;
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>
    /// What is known about a drag when it starts.
    /// </summary>
    public interface IDragInfo
    {
        object SourceItem { get; }
        IEnumerable SourceCollection { get; }
        object Data { get; set; }
        DragDropEffects Effects { get; set; }
    }

    /// <summary>
    /// What is known about a drag while it is over a drop target.
    /// </summary>
    public interface IDropInfo
    {
        object Data { get; }
        IDragInfo DragInfo { get; }
        IEnumerable TargetCollection { get; }
        /// <summary>
        /// Index in TargetCollection before which the dragged data would be inserted.
        /// </summary>
        int InsertIndex { get; }
        DragDropEffects Effects { get; set; }
    }

    public interface IDragSource
    {
        void StartDrag(IDragInfo dragInfo);
        bool CanStartDrag(IDragInfo dragInfo);
        void Dropped(IDropInfo dropInfo);
        void DragCancelled();
        bool TryCatchOccurredException(Exception exception);
    }

    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);
        void Drop(IDropInfo dropInfo);
    }
}
