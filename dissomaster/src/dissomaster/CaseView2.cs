using System.Windows.Forms;

namespace dissomaster
{
    /// <summary>
    /// The case screen: input grids and pages on the left, results, cash flow, tax data and help
    /// on the right. DmCaseViewController binds its controls to the case.
    /// </summary>
    public partial class CaseView2 : UserControl
    {
        public CaseView2()
        {
            InitializeComponent();
            // The children list keeps a fixed width once the page is laid out.
            TabChildren.Layout += (s, e) =>
            {
                if (SplKidSettings.Width > 400 && SplKidSettings.SplitterDistance != 170) SplKidSettings.SplitterDistance = 170;
            };
        }

        /// <summary>The control of the case screen that has the focus, or null.</summary>
        public Control FocusControl
        {
            get
            {
                Control c = ActiveControl;
                // Walk down through containers to the control that holds the focus.
                while (c is ContainerControl cc && cc.ActiveControl != null)
                    c = cc.ActiveControl;
                while (c != null && !c.Focused && c.ContainsFocus)
                {
                    Control inner = null;
                    foreach (Control child in c.Controls)
                    {
                        if (child.ContainsFocus) { inner = child; break; }
                    }
                    if (inner == null) break;
                    c = inner;
                }
                return c;
            }
        }

        /// <summary>Heading of the legal representative's page, e.g. "Attorney Information".</summary>
        public string RelationshipInformation
        {
            get { return GrpRelationship.Text; }
            set { GrpRelationship.Text = value; }
        }
    }
}
