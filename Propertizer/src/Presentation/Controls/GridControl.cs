/*
 * A Grid that draws borders around its cells. While useRectangles is set, which is its initial
 * value, each render adds a transparent, stroked Rectangle child over every cell holding a child,
 * matching that child's position and spans. Otherwise, with ShowCustomGridLines on, it draws row
 * and column lines straight into the drawing context, leaving gaps where children span several
 * columns unless DrawAllLines is on. Line colour and thickness come from GridLineBrush and
 * GridLineThickness.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Shapes;
using Propertizer.Applications;

namespace Propertizer.Presentation.Controls
{
    public class GridControl : Grid
    {
        /// <summary>
        /// Each entry holds a spanning child's column, row and column span, in that order. The list
        /// is refilled by CalculateColumnSpanGeometry and read by DrawTableLines.
        /// </summary>
        List<Tuple<int, int, int>> colspans = new List<Tuple<int, int, int>>();
        bool useRectangles = true;

        /// <summary>
        /// Defaults are black lines, 1 unit thick, custom lines off and spans respected.
        /// </summary>
        public static readonly DependencyProperty GridLineBrushProperty = DependencyProperty.Register("GridLineBrush", typeof(Brush), typeof(GridControl), new UIPropertyMetadata(Brushes.Black));
        public static readonly DependencyProperty DrawAllLinesProperty = DependencyProperty.Register("DrawAllLines", typeof(bool), typeof(GridControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty GridLineThicknessProperty = DependencyProperty.Register("GridLineThickness", typeof(double), typeof(GridControl), new UIPropertyMetadata((double)1));
        public static readonly DependencyProperty ShowCustomGridLinesProperty = DependencyProperty.Register("ShowCustomGridLines", typeof(bool), typeof(GridControl), new UIPropertyMetadata(false));

        static GridControl()
        {
            // Makes WPF look up the default style by GridControl's own type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridControl), new FrameworkPropertyMetadata(typeof(GridControl)));
        }

        public bool ShowCustomGridLines
        {
            get { return (bool)GetValue(ShowCustomGridLinesProperty); }
            set { SetValue(ShowCustomGridLinesProperty, value); }
        }

        public bool DrawAllLines
        {
            get { return (bool)GetValue(DrawAllLinesProperty); }
            set { SetValue(DrawAllLinesProperty, value); }
        }

        public Pen DrawingPen
        {
            // A new Pen is built on each read from the current brush and thickness.
            get { return new Pen(GridLineBrush, GridLineThickness); }
        }

        public Brush GridLineBrush
        {
            get { return (Brush)GetValue(GridLineBrushProperty); }
            set { SetValue(GridLineBrushProperty, value); }
        }

        public double GridLineThickness
        {
            get { return (double)GetValue(GridLineThicknessProperty); }
            set { SetValue(GridLineThicknessProperty, value); }
        }

        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            if (useRectangles)
            {
                // The rectangles become ordinary children, so base rendering and layout draw them;
                // none of the line drawing below runs on this path.
                DrawRectanglesInCells(dc);
                base.OnRender(dc);
                return;
            }

            if (ShowCustomGridLines)
            {
                if (!DrawAllLines)
                    CalculateColumnSpanGeometry(dc);

                DrawTableLines(dc);
            }

            base.OnRender(dc);
        }

        /// <summary>
        /// Prototype for drawing rectangles in cells
        /// </summary>
        void DrawRectanglesInCells(System.Windows.Media.DrawingContext dc)
        {
            // Copying to an array first lets the loop add children without changing the collection
            // it is iterating.
            var children = new FrameworkElement[Children.Count];
            Children.CopyTo(children, 0);
            foreach (FrameworkElement child in children)
            {
                // A cell that already holds a Rectangle gets no new one, whether that Rectangle
                // was added on an earlier render or is a child itself, so repeated renders don't
                // stack borders.
                if (children.Where(x => x is Rectangle && GetRow(x) == GetRow(child) && GetColumn(x) == GetColumn(child)).ToList().Count > 0)
                    continue;

                // The border copies the child's visibility at this moment, so a collapsed child
                // gets no visible border.
                Rectangle r = new Rectangle()
                {
                    Fill = System.Windows.Media.Brushes.Transparent,
                    Stroke = GridLineBrush,
                    StrokeThickness = GridLineThickness,
                    Visibility = child.Visibility,
                };

                SetRow(r, GetRow(child));
                SetColumn(r, GetColumn(child));
                SetRowSpan(r, GetRowSpan(child));
                SetColumnSpan(r, GetColumnSpan(child));

                Children.Add(r);
            }
        }

        void CalculateColumnSpanGeometry(System.Windows.Media.DrawingContext dc)
        {
            // Cleared first so spans from a previous render don't linger.
            colspans.Clear();

            foreach (FrameworkElement child in Children)
            {
                if (GetColumnSpan(child) > 1)
                    colspans.Add(new Tuple<int, int, int>(GetColumn(child), GetRow(child), GetColumnSpan(child)));
            }
        }

        /// <summary>
        /// Draws table lines
        /// </summary>
        protected void DrawTableLines(System.Windows.Media.DrawingContext dc)
        {
            // Draws one horizontal line across the full width at the top of each row; the bottom
            // edge comes from the outer rectangle drawn last.
            foreach (RowDefinition row in RowDefinitions)
                dc.DrawLine(new Pen(GridLineBrush, GridLineThickness), new System.Windows.Point(0, row.Offset), new System.Windows.Point(this.ActualWidth, row.Offset));

            // The second way - just calculate (works for any Grids with or without spans)
            foreach (ColumnDefinition col in ColumnDefinitions)
            {
                int columnNumber = ColumnDefinitions.IndexOf(col);

                // Finds spans covering this column, where start <= column <= start + span - 1. For
                // example, a child at column 1 spanning 3 covers columns 1, 2 and 3.
                var multCol = colspans.Where(tuple => columnNumber >= tuple.Item1 && columnNumber <= (tuple.Item1 + tuple.Item3 - 1)).ToList();
                if (multCol.Count > 0)
                {
                    // In a row that holds a covering span, the segment at this column's left edge
                    // is left out. In the example, that child's row gets no segment at columns 1,
                    // 2 and 3, while every other row gets one segment per column.
                    foreach (RowDefinition row in RowDefinitions)
                    {
                        // Second check - for a line to not intersect with a rectangle from above (or below)

                        if (multCol.Where(x => x.Item2 == RowDefinitions.IndexOf(row)).ToList().Count > 0)
                            continue;

                        dc.DrawLine(this.DrawingPen, new System.Windows.Point(col.Offset, row.Offset), new System.Windows.Point(col.Offset, row.Offset + row.ActualHeight));
                    }
                }
                else
                    dc.DrawLine(this.DrawingPen, new System.Windows.Point(col.Offset, 0), new System.Windows.Point(col.Offset, this.ActualHeight));
            }

            // Draws the outer border, which also closes the right and bottom edges that no row or
            // column offset reaches.
            dc.DrawRectangle(System.Windows.Media.Brushes.Transparent, DrawingPen, new Rect(0, 0, this.ActualWidth, this.ActualHeight));
        }
    }
}
