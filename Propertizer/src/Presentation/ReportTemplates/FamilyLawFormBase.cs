/*
 * Base WPF control for a printable family-law report page. It keeps the property items placed on
 * the page and derives money totals from them, including per-party equity read through the
 * PropertizerModel singleton. Its form fields are found by name through reflection. It wraps
 * itself in a FixedPage and a PageContent. The FixedPage is built lazily on first access and the
 * PageContent is built from it. resetChildren drops both so they are rebuilt at the current size.
 * LayoutPage forces a layout pass so PageHasResized and GridHasResized can spot content that
 * outgrew its declared height.
 */
using Propertizer.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Propertizer.Presentation.ReportTemplates
{
    public class FamilyLawFormBase : UserControl
    {
        #region Fields

        /// <summary>
        /// WPF device-independent units are 1/96 inch, so LANDSCAPE is 1056 x 816 and PORTRAIT is
        /// 816 x 1056.
        /// </summary>
        public static readonly double UNITS_PER_INCH = 96;

        public static readonly Size LANDSCAPE = new Size(
            UNITS_PER_INCH * 11, UNITS_PER_INCH * 8.5);

        public static readonly Size PORTRAIT = new Size(
            UNITS_PER_INCH * 8.5, UNITS_PER_INCH * 11);

        private PageContent mPageContent;
        private FixedPage mFixedPage;
        /// <summary>
        /// Every Total property sums over this list, so totals change as soon as items are added or
        /// removed.
        /// </summary>
        private List<PropertyItem> mItemsOnPage = new List<PropertyItem>();
        #endregion

        #region Constructors

        public FamilyLawFormBase() : base()
        {
            IsFull = false;
        }
        #endregion

        #region Properties

        public IList<PropertyItem> ItemsOnPage
        {
            get
            {
                return mItemsOnPage;
            }
        }

        /// <summary>
        /// An item counts as debt-only when its FMV is exactly zero; TotalAssetLiability covers the
        /// remaining items.
        /// </summary>
        public IEnumerable<PropertyItem> TotalDebtOnlyItems
        {
            get
            {
                return ItemsOnPage.Where(x => x.FMV == 0);
            }
        }

        public PageContent PageContent
        {
            get
            {
                // The first access also creates FixedPage. The size is copied only once, so later
                // Height or Width changes are ignored until resetChildren.
                if (mPageContent == null)
                {
                    mPageContent = new PageContent();
                    mPageContent.Child = FixedPage;
                    mPageContent.Height = FixedPage.Height;
                    mPageContent.Width = FixedPage.Width;
                }
                return mPageContent;
            }
        }

        public FixedPage FixedPage
        {
            get
            {
                if (mFixedPage == null)
                {
                    mFixedPage = new FixedPage();
                    mFixedPage.Height = this.Height;
                    mFixedPage.Width = this.Width;
                    // This control becomes the FixedPage's content, and the page takes the
                    // control's Height and Width as read at this moment.
                    mFixedPage.Children.Add(this);
                }
                return mFixedPage;
            }
        }

        public FamilyLawFormNumber FormNumber { get; protected set; }

        public Size PageSize
        {
            get
            {
                return new Size(Width, Height);
            }
        }

        public Rect PageRect
        {
            get
            {
                return new Rect(new Point(0, 0), PageSize);
            }
        }

        public decimal TotalFMV
        {
            get
            {
                return ItemsOnPage.Sum(x => x.FMV);
            }
        }

        public decimal TotalDebt
        {
            get
            {
                return ItemsOnPage.Sum(x => x.Debt);
            }
        }

        public decimal TotalDebtOnly
        {
            get
            {
                return TotalDebtOnlyItems.Sum(x => x.Debt);
            }
        }

        /// <summary>
        /// Example: items (FMV 100, Debt 40) and (FMV 0, Debt 25) give TotalDebt 65, TotalDebtOnly
        /// 25 and TotalAssetLiability 40.
        /// </summary>
        public decimal TotalAssetLiability
        {
            get
            {
                return ItemsOnPage.Where(x => x.FMV != 0).Sum(x => x.Debt);
            }
        }

        public decimal TotalPetitioner
        {
            get
            {
                // Each item's pre-tax equity is taken for the petitioner's Number, so Petitioner
                // must be set on the model before this is read.
                return ItemsOnPage.Sum
                    (x => x.getPreTaxEquity(PropertizerModel.Instance.Petitioner.Number));
            }
        }

        public decimal TotalRespondent
        {
            get
            {
                return ItemsOnPage.Sum
                    (x => x.getPreTaxEquity(PropertizerModel.Instance.Respondent.Number));
            }
        }

        public decimal TotalEquity
        {
            get
            {
                return ItemsOnPage.Sum(x => x.Equity);
            }
        }

        public decimal TotalPetitionerDebt
        {
            get
            {
                // Same per-party sum, but only over debt-only items where FMV is zero.
                return TotalDebtOnlyItems.Sum
                    (x => x.getPreTaxEquity(PropertizerModel.Instance.Petitioner.Number));
            }
        }

        public decimal TotalRespondentDebt
        {
            get
            {
                return TotalDebtOnlyItems.Sum
                (x => x.getPreTaxEquity(PropertizerModel.Instance.Respondent.Number));
            }
        }

        public bool IsFull { get; set; }

        public bool IsContinuationForm
        {
            get
            {
                Type thisType = this.GetType();

                // Exact type match, so subclasses of these three forms do not count as
                // continuation forms.
                return
                    (thisType == typeof(fl142_cont)) ||
                    (thisType == typeof(fl161_1)) ||
                    (thisType == typeof(fl161_2));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The key names a non-public instance field, matched without regard to case. A TextBlock
        /// is appended to or replaced according to append, while a Label is always replaced.
        /// Returns false when no field matches or it is another control type.
        /// </summary>
        public bool appendTextToTextBlock
            (string key, string value, bool append = true)
        {
            FieldInfo field = getField(key);

            if (field == null)
                return false;

            if (field.FieldType == typeof(TextBlock))
            {
                TextBlock textBlock = field.GetValue(this) as TextBlock;

                if (append)
                    textBlock.Text += value;
                else
                    textBlock.Text = value;

                field.SetValue(this, textBlock);
            }
            else if (field.FieldType == typeof(Label))
            {
                Label label = field.GetValue(this) as Label;
                label.Content = value;
                field.SetValue(this, label);
            }
            else
                return false;
            return true;
        }

        internal static void RemoveChildrenFromGrid
            (Grid grid, int startIndex, int count = 1)
        {
            // Rows startIndex through lastIndex inclusive; startIndex 3 and count 2 removes
            // elements in rows 3 and 4.
            int lastIndex = startIndex + count - 1;
            // Children is copied to a list first because removing from it while enumerating would
            // break the loop.
            var listOfElements =
                grid.Children.Cast<UIElement>().ToList();

            var items = listOfElements.
                Where(element => Grid.GetRow(element) >= startIndex &&
                                    Grid.GetRow(element) <= lastIndex).ToList();

            foreach (var element in items)
            {
                grid.Children.Remove(element);
            }
        }

        internal static FamilyLawFormBase CreateNewForm(Type type)
        {
            // Needs a parameterless constructor, and yields null when the type is not a
            // FamilyLawFormBase.
            return Activator.CreateInstance(type) as FamilyLawFormBase;
        }

        internal static void RemoveRowFromGrid
            (Grid grid, int rowIndex, int count = 1)
        {
            try
            {
                // Only row definitions are removed; child elements keep their Grid.Row values and
                // are not moved or removed here.
                grid.RowDefinitions.RemoveRange(rowIndex, count);
            }
            catch (IndexOutOfRangeException iore)
            {
                Console.WriteLine(iore.ToString());
                System.Diagnostics.Debugger.Break();
            }
        }

        internal static bool GridHasResized(FrameworkElement grid)
        {
            // Meaningful only after a layout pass such as LayoutPage; true means the content is
            // taller than the declared Height.
            return grid.ActualHeight > grid.Height;
        }

        internal bool PageHasResized()
        {
            return this.ActualHeight > this.Height;
        }

        internal void setImageVisibility(string key, bool isVisible)
        {
            FieldInfo field = getField(key);

            if (field != null)
            {
                Image image = field.GetValue(this) as Image;

                // Hidden keeps the image's layout space, unlike Collapsed, so the form layout does
                // not shift.
                image.Visibility = isVisible ? Visibility.Visible : Visibility.Hidden;
            }
        }

        internal void resetChildren()
        {
            // The next access to FixedPage or PageContent builds new wrappers from the current
            // Width and Height.
            mFixedPage = null;
            mPageContent = null;
        }

        internal FieldInfo getField(string key)
        {
            // Matches non-public instance fields of the runtime type, such as named XAML elements,
            // and returns null when none matches.
            return this.GetType().
                GetField(
                key, BindingFlags.Instance |
                BindingFlags.NonPublic |
                BindingFlags.IgnoreCase);
        }

        internal void LayoutPage()
        {
            // Measure, Arrange and UpdateLayout run at page size so ActualHeight is current before
            // the resize checks.
            Measure(PageSize);
            Arrange(PageRect);
            UpdateLayout();
        }
        #endregion
    }
}
