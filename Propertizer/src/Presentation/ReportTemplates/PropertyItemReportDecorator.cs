using Propertizer.Domain;
using System.Reflection;
using System.Windows.Controls;

namespace Propertizer.Presentation.ReportTemplates
{
    public class PropertyItemReportDecorator : PropertyItem
    {
        private PropertyItem mBaseItem;

        public PropertyItemReportDecorator(PropertyItem item)
            : base(false)
        {
            mBaseItem = item;
            // Copies the field values of the PropertyItem type so the decorator reports the same
            // values; reference fields are shared, not cloned, and private fields of base classes
            // are not returned.
            foreach (FieldInfo field in
                typeof(PropertyItem).GetFields
                (BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                field.SetValue(this, field.GetValue(item));
            }
        }

        public PropertyItem BaseItem
        {
            get
            {
                return mBaseItem;
            }
            set
            {
                mBaseItem = value;
            }
        }

        public FamilyLawFormBase ReportForm { get; set; }

        public Grid ItemGrid { get; set; }

        public int Row { get; set; }
    }
}
