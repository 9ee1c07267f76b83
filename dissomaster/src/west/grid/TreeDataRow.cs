using System;
using System.Collections.Generic;
using System.Drawing;
using Xceed.Grid;

namespace west.grid
{
    /// <summary>
    /// A data row that can hold child rows, shown under it as a tree. The first cell of the row
    /// shows a plus or minus sign while the row has children; clicking it expands or collapses
    /// the row. The children of a collapsed row (and their own children) are hidden.
    /// </summary>
    public class TreeDataRow : DataRow
    {
        private static readonly Image sExpandImage = CreateSignImage(false);
        private static readonly Image sCollapseImage = CreateSignImage(true);

        private readonly List<TreeDataRow> mChildren = new List<TreeDataRow>();
        private bool mIsExpanded;
        private bool mShown = true;
        private bool mTreeHidden;
        private Cell mToggleCell;

        /// <summary>Raised after the row was expanded.</summary>
        public event EventHandler Expanded;

        /// <summary>Raised after the row was collapsed.</summary>
        public event EventHandler Collapsed;

        /// <summary>The row this row is a child of, or null for a top-level row.</summary>
        public TreeDataRow ParentRow { get; private set; }

        /// <summary>The child rows, in the order they were added.</summary>
        public List<TreeDataRow> Children
        {
            get { return mChildren; }
        }

        /// <summary>Whether the children of the row are shown.</summary>
        public bool IsExpanded
        {
            get { return mIsExpanded; }
        }

        /// <summary>
        /// Whether the row is shown: false when hidden by the program or when an ancestor is
        /// collapsed. Setting it hides or shows the row itself; a row under a collapsed parent
        /// stays hidden until the parent is expanded.
        /// </summary>
        public override bool Visible
        {
            get { return base.Visible; }
            set
            {
                mShown = value;
                ApplyVisibility();
            }
        }

        public void AddChild(TreeDataRow row)
        {
            if (row.ParentRow != null) row.ParentRow.RemoveChild(row);
            row.ParentRow = this;
            mChildren.Add(row);
            row.ApplyVisibility();
            UpdateImage();
        }

        public void RemoveChild(TreeDataRow row)
        {
            if (!mChildren.Remove(row)) return;
            row.ParentRow = null;
            row.ApplyVisibility();
            UpdateImage();
        }

        /// <summary>Detaches every child row; the rows stay in the grid until removed from it.</summary>
        public void RemoveAllChildren()
        {
            foreach (TreeDataRow row in mChildren.ToArray())
            {
                RemoveChild(row);
            }
        }

        public void Expand()
        {
            if (mIsExpanded) return;
            mIsExpanded = true;
            foreach (TreeDataRow row in mChildren) row.ApplyVisibility();
            UpdateImage();
            Expanded?.Invoke(this, EventArgs.Empty);
        }

        public void Collapse()
        {
            if (!mIsExpanded) return;
            mIsExpanded = false;
            foreach (TreeDataRow row in mChildren) row.ApplyVisibility();
            UpdateImage();
            Collapsed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows in the first cell the sign of the row's state: plus while collapsed with
        /// children, minus while expanded with children, nothing without children. The cell also
        /// becomes the row's expand/collapse button.
        /// </summary>
        public void UpdateImage()
        {
            if (Cells.Count == 0) return;
            Cell cell = Cells[0];
            if (mToggleCell != cell)
            {
                mToggleCell = cell;
                cell.Click += ToggleCell_Click;
            }
            cell.Value = mChildren.Count == 0 ? null : (mIsExpanded ? sCollapseImage : sExpandImage);
        }

        public override void Remove()
        {
            if (ParentRow != null) ParentRow.RemoveChild(this);
            base.Remove();
        }

        private void ToggleCell_Click(object sender, EventArgs e)
        {
            if (mChildren.Count == 0) return;
            if (mIsExpanded) Collapse();
            else Expand();
        }

        private void ApplyVisibility()
        {
            mTreeHidden = ParentRow != null && (!ParentRow.mIsExpanded || !ParentRow.Visible);
            base.Visible = mShown && !mTreeHidden;
            foreach (TreeDataRow row in mChildren) row.ApplyVisibility();
        }

        private static Image CreateSignImage(bool minus)
        {
            var bmp = new Bitmap(9, 9);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, 8, 8);
                g.DrawLine(Pens.Black, 2, 4, 6, 4);
                if (!minus) g.DrawLine(Pens.Black, 4, 2, 4, 6);
            }
            return bmp;
        }
    }
}
