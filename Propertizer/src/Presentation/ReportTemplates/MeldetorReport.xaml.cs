/*
 * Lays out a single-item report form bound to a MeldetorViewModel and can wrap it in a fixed page.
 * Create builds it from a PropertyItem, sizes it and forces layout before it is used.
 */
#region Using Directives

using System.Windows;
using System.Windows.Documents;
using Propertizer.Applications.ViewModels;
using Propertizer.Domain;

#endregion

namespace Propertizer.Presentation.ReportTemplates
{
    public partial class MeldetorReport : FamilyLawFormBase
    {
        #region Public Constructors

        public MeldetorReport ()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Measure, Arrange and UpdateLayout are run by hand so the control gets a layout at its
        /// set size without ever being shown; it returns itself for chaining.
        /// </summary>
        public MeldetorReport Render()
        {
            Measure(new Size(Width, Height));
            Arrange(new Rect(new Size(Width, Height)));
            UpdateLayout();
            return this;
        }
        #endregion

        public MeldetorReport ( MeldetorViewModel vm ) : this()
        {
            DataContext = vm;
            ItemName.Text = vm.PropertyName;
        }

        public MeldetorReport ( PropertyItem item ) : this(new MeldetorViewModel(item))
        {
        }

        #region Public Properties

        /// <summary>
        /// Each read builds a new FixedPage holding this control, and a WPF element takes only one
        /// parent, so read this once per instance.
        /// </summary>
        public PageContent PageContent
        {
            get
            {
                FixedPage page = new FixedPage();
                PageContent content = new PageContent();
                page.Children.Add(this);
                content.Child = page;
                return content;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Leaving out s gives a size of 0 by 0.
        /// </summary>
        internal static MeldetorReport Create ( PropertyItem m , Size s=default(Size) )
        {
            return new MeldetorReport(m){Height=s.Height,Width=s.Width}.Render();
       }

        #endregion
    }
}
