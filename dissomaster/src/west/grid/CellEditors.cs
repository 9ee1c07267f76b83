using System;
using System.Globalization;
using System.Windows.Forms;
using west.support;
using west.util;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace west.grid
{
    /// <summary>
    /// Edits a cell that holds one of two values: entering the edit flips the value to the other
    /// one and ends the edit at once, so a click on the cell toggles it.
    /// For an enum type the two values are the enum's two values; otherwise the two given values.
    /// </summary>
    public class ToggleEditor<T> : CellEditorManager
    {
        private readonly T mFirst;
        private readonly T mSecond;

        /// <summary>Toggles between the first two values of the enum T.</summary>
        public ToggleEditor()
            : this(EnumValue(0), EnumValue(1))
        {
        }

        public ToggleEditor(T first, T second)
            : base(new Label { TextAlign = System.Drawing.ContentAlignment.MiddleCenter }, "Text", true, true)
        {
            mFirst = first;
            mSecond = second;
        }

        internal static T EnumValue(int index)
        {
            T[] keys = StringEnumerator<T>.GetKeys();
            return keys.Length > index ? keys[index] : default(T);
        }

        /// <summary>The value the cell changes to: the other of the two values.</summary>
        private T Toggled(object value)
        {
            if (value is T current)
                return Equals(current, mFirst) ? mSecond : mFirst;
            if (value != null && Equals(value.ToString(), mFirst.ToString()))
                return mSecond;
            return mFirst;
        }

        protected override void SetControlValueCore(Control control, Cell cell)
        {
            T next = Toggled(cell.Value);
            control.Tag = next;
            control.Text = ToggleViewer<T>.Describe(next);
        }

        protected override object GetControlValueCore(Control control, Cell cell, Type returnDataType)
        {
            object next = control.Tag;
            if (returnDataType == null || returnDataType == typeof(object) || returnDataType.IsInstanceOfType(next))
                return next;
            return ConvertTo(next, returnDataType);
        }

        protected override void ActivateControlCore(Control control, Cell cell)
        {
            // The new value is kept as soon as the editor is shown: the edit ends once the grid
            // has placed the control.
            GridControl grid = cell.ParentGrid;
            if (grid != null && grid.IsHandleCreated)
                grid.BeginInvoke((MethodInvoker)(() => cell.LeaveEdit(true)));
        }
    }

    /// <summary>Shows a two-valued cell as text: an enum value by its description.</summary>
    public class ToggleViewer<T> : Xceed.Grid.Viewers.TextViewer
    {
        public ToggleViewer()
        {
        }

        public ToggleViewer(T first, T second)
        {
        }

        internal static string Describe(object value)
        {
            if (value == null) return string.Empty;
            if (value is Enum) return EnumUtil.ToString(value) ?? value.ToString();
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        protected override string GetTextToPaint(Cell cell)
        {
            return Describe(cell.Value);
        }
    }

    /// <summary>
    /// Edits an enum cell with a drop-down list of the enum's descriptions; the chosen
    /// description is stored as the enum value.
    /// </summary>
    public class EnumComboBoxEditor<T> : ComboBoxEditor
    {
        public EnumComboBoxEditor(WinComboBox templateControl)
            : base(templateControl)
        {
        }

        protected override void SetControlValueCore(Control control, Cell cell)
        {
            ((WinComboBox)control).Value = cell.Value == null ? null : ToggleViewer<T>.Describe(cell.Value);
        }

        protected override object GetControlValueCore(Control control, Cell cell, Type returnDataType)
        {
            object chosen = ((WinComboBox)control).Value;
            if (chosen == null) return cell.Value;
            return StringEnumerator<T>.Parse(chosen.ToString());
        }
    }

    /// <summary>Shows an enum cell by the value's description.</summary>
    public class EnumTextViewer<T> : Xceed.Grid.Viewers.TextViewer
    {
        protected override string GetTextToPaint(Cell cell)
        {
            return ToggleViewer<T>.Describe(cell.Value);
        }
    }

    /// <summary>Edits a yes/no cell: a click on the cell flips the value.</summary>
    public class CustomBoolEditor : ToggleEditor<bool>
    {
        public CustomBoolEditor()
            : base(true, false)
        {
        }
    }

    /// <summary>Shows a yes/no cell as "Yes" or "No".</summary>
    public class CustomBoolViewer : Xceed.Grid.Viewers.TextViewer
    {
        protected override string GetTextToPaint(Cell cell)
        {
            if (cell.Value == null) return string.Empty;
            return Convert.ToBoolean(cell.Value, CultureInfo.CurrentCulture) ? "Yes" : "No";
        }
    }

    /// <summary>Edits a text cell by choosing one of a list of texts.</summary>
    public class StringOptionsComboBoxEditor : ComboBoxEditor
    {
        public StringOptionsComboBoxEditor(WinComboBox templateControl)
            : base(templateControl)
        {
        }

        protected override void SetControlValueCore(Control control, Cell cell)
        {
            ((WinComboBox)control).Value = cell.Value == null ? null : cell.Value.ToString();
        }

        protected override object GetControlValueCore(Control control, Cell cell, Type returnDataType)
        {
            object chosen = ((WinComboBox)control).Value;
            return chosen == null ? cell.Value : chosen.ToString();
        }
    }

    /// <summary>Shows the text chosen in a drop-down cell.</summary>
    public class CustomComboBoxTextViewer : Xceed.Grid.Viewers.TextViewer
    {
        protected override string GetTextToPaint(Cell cell)
        {
            return ToggleViewer<string>.Describe(cell.Value);
        }
    }

    /// <summary>Shows a date cell in the short date format.</summary>
    public class CustomDateViewer : Xceed.Grid.Viewers.TextViewer
    {
        protected override string GetTextToPaint(Cell cell)
        {
            if (cell.Value is DateTime d) return d.ToShortDateString();
            return ToggleViewer<string>.Describe(cell.Value);
        }
    }

    /// <summary>Shows a cell as a link: its value as text (an enum value by its description).</summary>
    public class TextLinkViewer : Xceed.Grid.Viewers.TextViewer
    {
        protected override string GetTextToPaint(Cell cell)
        {
            return ToggleViewer<string>.Describe(cell.Value);
        }
    }

    /// <summary>Edits a user-entered payment: its amount and the partner who pays it.</summary>
    public class CellPaymentEditor : NumericEditor
    {
        public CellPaymentEditor()
            : base(false)
        {
        }

        /// <summary>The partner who pays.</summary>
        public PartnerComposite Payer { get; set; }

        /// <summary>The amount of the payment: the number in the editor.</summary>
        public decimal Amount
        {
            get { return TemplateControl.Value ?? 0M; }
            set { TemplateControl.Value = value; }
        }
    }
}
