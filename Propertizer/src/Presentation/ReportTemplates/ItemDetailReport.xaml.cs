/*
 * Builds the pages of the item detail report from the model's items, filtered by the
 * SuppressIgnoredItems setting, with each page taking what it can and passing its leftovers to the
 * next.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Propertizer.Domain;
using Propertizer.Properties;

#endregion

namespace Propertizer.Presentation.ReportTemplates
{
    public class ItemDetailReport 
    {
        #region Constructors

        public ItemDetailReport(bool rotateLandscapePages)
        {
            Pages = new List<ItemDetailReportPage>();
            IEnumerable<PropertyItem> _items = ReportGenerator.GetItems(PropertizerModel.Instance.items, Settings.Default.SuppressIgnoredItems);

            // The loop ends once a page leaves nothing in ItemsToPrint; with no items at all,
            // Pages stays empty and the totals check below is skipped.
            while (_items.Count() > 0)
            {
                var page = new ItemDetailReportPage(_items, rotateLandscapePages);
                Pages.Add(page);
                _items = page.ItemsToPrint;
            }

            // When ShowTotals on the last page returns false, an extra empty page is added and
            // asked to show them instead.
            if (Pages.Count > 0 && !Pages.Last().ShowTotals())
            {
                var page = new ItemDetailReportPage(new List<PropertyItem>(),rotateLandscapePages);
                page.ShowTotals();
                Pages.Add(page);
            }

        }

        #endregion

        #region Public Properties

        public List<ItemDetailReportPage> Pages { get; set; }

        #endregion
       
    }
}
