using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Propertizer.Domain;

namespace Propertizer.Presentation.ReportTemplates
{
    /// <summary>
    /// One landscape page of the item detail report: a heading row, then one row per item with
    /// number, name, value, debt, equity and each party's pre-tax share. Items past the page's
    /// rows are left in ItemsToPrint for the next page.
    /// </summary>
    public partial class ItemDetailReportPage : FamilyLawFormBase
    {
        /// <summary>
        /// Rows a page holds, the heading row included.
        /// </summary>
        public const int RowsPerPage = 24;

        private const string NUMBER_FORMAT = "#,##0";

        /// <summary>
        /// Lays the page out landscape. With rotateLandscapePages the page itself is portrait and
        /// the content is turned a quarter, for printers that don't turn landscape pages.
        /// </summary>
        public ItemDetailReportPage(IEnumerable<PropertyItem> items, bool rotateLandscapePages)
        {
            InitializeComponent();
            if (rotateLandscapePages)
            {
                Width = PORTRAIT.Width;
                Height = PORTRAIT.Height;
                ((FrameworkElement)Content).Width = LANDSCAPE.Width;
                ((FrameworkElement)Content).Height = LANDSCAPE.Height;
                ((FrameworkElement)Content).LayoutTransform = new RotateTransform(90);
            }
            else
            {
                Width = LANDSCAPE.Width;
                Height = LANDSCAPE.Height;
            }

            var model = PropertizerModel.Instance;
            AddRow(FontWeights.Bold, "#", "Item", "Value", "Debt", "Equity", model.PartyOne.FullName, model.PartyTwo.FullName);

            var list = items.ToList();
            var onPage = list.Take(RowsPerPage - 1).ToList();
            foreach (var item in onPage)
            {
                AddRow(FontWeights.Normal, item.Number.ToString(), item.Name, item.FMV.ToString(NUMBER_FORMAT), item.Debt.ToString(NUMBER_FORMAT),
                    item.Equity.ToString(NUMBER_FORMAT), item.getPreTaxEquity(PartyNumber.One).ToString(NUMBER_FORMAT), item.getPreTaxEquity(PartyNumber.Two).ToString(NUMBER_FORMAT));
                ItemsOnPage.Add(item);
            }
            ItemsToPrint = list.Skip(onPage.Count).ToList();
        }

        /// <summary>
        /// The items that did not fit on this page.
        /// </summary>
        public IEnumerable<PropertyItem> ItemsToPrint { get; private set; }

        /// <summary>
        /// Adds the case totals as the last row when the page has room for it, and tells whether
        /// it did.
        /// </summary>
        public bool ShowTotals()
        {
            if (ItemsGrid.RowDefinitions.Count >= RowsPerPage) return false;
            var model = PropertizerModel.Instance;
            var included = model.items.Where(p => p.IncludeInTotal).ToList();
            AddRow(FontWeights.Bold, string.Empty, "Totals", model.TotalJointFMV.ToString(NUMBER_FORMAT), model.TotalJointDebt.ToString(NUMBER_FORMAT),
                model.TotalJointEquity.ToString(NUMBER_FORMAT), included.Sum(p => p.getPreTaxEquity(PartyNumber.One)).ToString(NUMBER_FORMAT),
                included.Sum(p => p.getPreTaxEquity(PartyNumber.Two)).ToString(NUMBER_FORMAT));
            return true;
        }

        private void AddRow(FontWeight weight, params string[] cells)
        {
            int row = ItemsGrid.RowDefinitions.Count;
            ItemsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (int col = 0; col < cells.Length; col++)
            {
                var text = new TextBlock
                {
                    Text = cells[col],
                    FontWeight = weight,
                    Margin = new Thickness(2, 0, 2, 0),
                    TextAlignment = col >= 2 ? TextAlignment.Right : TextAlignment.Left,
                    TextTrimming = TextTrimming.CharacterEllipsis
                };
                Grid.SetRow(text, row);
                Grid.SetColumn(text, col);
                ItemsGrid.Children.Add(text);
            }
        }
    }
}
