// Stand-in for Xceed Grid for WinForms (Xceed.Grid.Editors), written from the program's callers: cell editors,
// which put a control over the cell being edited, give it the cell's value and read the edited value back.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Editors;

namespace Xceed.Grid.Editors
{
	public delegate void CellEditorEventHandler(object sender, CellEditorEventArgs e);

	public class CellEditorEventArgs : EventArgs
	{
		public CellEditorEventArgs(Control control, Cell cell)
		{
			Control = control;
			Cell = cell;
		}

		public Control Control { get; }

		public Cell Cell { get; }
	}

	public delegate void QueryEditorInputKeyEventHandler(object sender, QueryEditorInputKeyEventArgs e);

	/// <summary>
	/// Asks, for a key pressed in an editor, whether the editor keeps it (true) or the grid may act on it:
	/// Enter keeps the edit, Escape cancels it, Tab keeps it and moves on.
	/// </summary>
	public class QueryEditorInputKeyEventArgs : EventArgs
	{
		public QueryEditorInputKeyEventArgs(Cell cell, Keys keyData, bool isInputKey)
		{
			Cell = cell;
			KeyData = keyData;
			IsInputKey = isInputKey;
		}

		public Cell Cell { get; }

		public Keys KeyData { get; }

		public bool IsInputKey { get; set; }
	}

	/// <summary>
	/// Edits a cell with a control. The base class edits through one property of the template control
	/// (e.g. a DateTimePicker's "Value"); derived editors override the Core methods.
	/// The template control itself is placed over the cell while it is edited, so an editor serves one cell at a time.
	/// </summary>
	public class CellEditorManager
	{
		private readonly string mPropertyName;

		/// <param name="inPlace">The stand-in always edits over the cell.</param>
		/// <param name="handleActivationClick">The stand-in does not pass the click that opened the editor on to the control.</param>
		public CellEditorManager(Control templateControl, string propertyName, bool inPlace, bool handleActivationClick)
		{
			TemplateControl = templateControl;
			mPropertyName = propertyName;
		}

		/// <summary>The control that edits; a disabled one keeps its cells from being edited.</summary>
		public Control TemplateControl { get; }

		/// <summary>The cell being edited, or null.</summary>
		protected Cell EditedCell { get; private set; }

		/// <summary>Raised when the control is about to be shown over a cell.</summary>
		public event CellEditorEventHandler ActivatingControl;

		/// <summary>Raised when the control is about to be taken away from the cell.</summary>
		public event CellEditorEventHandler DeactivatingControl;

		/// <summary>Raised after the control was given the cell's value.</summary>
		public event CellEditorEventHandler SettingControlValue;

		/// <summary>Raised for each key pressed in the control.</summary>
		public event QueryEditorInputKeyEventHandler QueryInputKey;

		/// <summary>The control that edits a cell; the template control unless overridden.</summary>
		protected virtual Control CreateControl()
		{
			return TemplateControl;
		}

		/// <summary>Gives the control the cell's value, through the editor's property.</summary>
		protected virtual void SetControlValueCore(Control control, Cell cell)
		{
			PropertyInfo p = control.GetType().GetProperty(mPropertyName);
			if (p == null || !p.CanWrite) return;
			object value = cell.Value;
			if (value == null)
			{
				if (!p.PropertyType.IsValueType || Nullable.GetUnderlyingType(p.PropertyType) != null) p.SetValue(control, null, null);
				return;
			}
			p.SetValue(control, ConvertTo(value, p.PropertyType), null);
		}

		/// <summary>Reads the edited value from the control, as returnDataType; throws when the content is no such value.</summary>
		protected virtual object GetControlValueCore(Control control, Cell cell, Type returnDataType)
		{
			PropertyInfo p = control.GetType().GetProperty(mPropertyName);
			if (p == null) throw new InvalidOperationException(string.Format("{0} has no property {1}.", control.GetType().Name, mPropertyName));
			return ConvertTo(p.GetValue(control, null), returnDataType);
		}

		protected virtual void ActivateControlCore(Control control, Cell cell)
		{
		}

		protected virtual void DeactivateControlCore(Control control, Cell cell)
		{
		}

		/// <summary>Whether the control keeps the key; by default Enter, Escape and Tab go to the grid.</summary>
		protected virtual bool IsInputKeyCore(Control control, Cell cell, Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			return key != Keys.Enter && key != Keys.Escape && key != Keys.Tab;
		}

		/// <summary>Height the control needs to edit the cell.</summary>
		public virtual int GetFittedHeight(Cell cell)
		{
			Control c = TemplateControl;
			if (c == null) return 0;
			c.Font = cell.Font;
			return c.GetPreferredSize(Size.Empty).Height;
		}

		/// <summary>
		/// Converts a value to the given type: null or empty text gives null, and text or numbers are
		/// converted with the current culture. Throws FormatException when it cannot be done.
		/// </summary>
		protected static object ConvertTo(object value, Type type)
		{
			if (value == null || type == null || type == typeof(object) || type.IsInstanceOfType(value)) return value;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (value is string s && s.Trim().Length == 0) return null;
			try
			{
				if (target.IsEnum) return value is string es ? Enum.Parse(target, es, true) : Enum.ToObject(target, value);
				if (target == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
				if (value is IConvertible) return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
				TypeConverter tc = TypeDescriptor.GetConverter(target);
				if (tc.CanConvertFrom(value.GetType())) return tc.ConvertFrom(null, CultureInfo.CurrentCulture, value);
			}
			catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
			{
				throw new FormatException(string.Format("'{0}' is not a valid {1}.", value, target.Name), ex);
			}
			throw new FormatException(string.Format("'{0}' is not a valid {1}.", value, target.Name));
		}

		// The grid's calls.

		internal Control Activate(Cell cell)
		{
			Control control = CreateControl();
			if (control == null || !control.Enabled) return null;
			EditedCell = cell;
			ActivatingControl?.Invoke(this, new CellEditorEventArgs(control, cell));
			control.Font = cell.Font;
			SetControlValueCore(control, cell);
			SettingControlValue?.Invoke(this, new CellEditorEventArgs(control, cell));
			ActivateControlCore(control, cell);
			return control;
		}

		internal object GetValue(Control control, Cell cell, Type returnDataType)
		{
			return GetControlValueCore(control, cell, returnDataType);
		}

		internal void Deactivate(Control control, Cell cell)
		{
			DeactivatingControl?.Invoke(this, new CellEditorEventArgs(control, cell));
			DeactivateControlCore(control, cell);
			EditedCell = null;
		}

		internal bool IsInputKey(Control control, Cell cell, Keys keyData)
		{
			var e = new QueryEditorInputKeyEventArgs(cell, keyData, IsInputKeyCore(control, cell, keyData));
			QueryInputKey?.Invoke(this, e);
			return e.IsInputKey;
		}
	}

	/// <summary>Edits a cell as text.</summary>
	public class TextEditor : CellEditorManager
	{
		public TextEditor()
			: base(new TextBox { BorderStyle = BorderStyle.None, AutoSize = false }, "Text", true, true)
		{
		}

		protected override void SetControlValueCore(Control control, Cell cell)
		{
			control.Text = cell.Value == null ? string.Empty : Convert.ToString(cell.Value, CultureInfo.CurrentCulture);
			((TextBox)control).SelectAll();
		}

		public override int GetFittedHeight(Cell cell)
		{
			return cell.Font.Height + 4;
		}
	}

	/// <summary>Edits a number in a WinNumericTextBox.</summary>
	public class NumericEditor : CellEditorManager
	{
		/// <param name="showCalculator">The stand-in has no drop-down calculator.</param>
		public NumericEditor(bool showCalculator)
			: base(new WinNumericTextBox(), "Value", true, true)
		{
		}

		public new WinNumericTextBox TemplateControl
		{
			get { return (WinNumericTextBox)base.TemplateControl; }
		}

		protected override void SetControlValueCore(Control control, Cell cell)
		{
			var box = (WinNumericTextBox)control;
			decimal? value = null;
			if (cell.Value is IConvertible && !(cell.Value is string s && s.Trim().Length == 0))
			{
				try { value = Convert.ToDecimal(cell.Value, CultureInfo.CurrentCulture); }
				catch (FormatException) { }
				catch (InvalidCastException) { }
			}
			box.Value = value;
			box.TextBoxArea.Text = value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
		}

		protected override object GetControlValueCore(Control control, Cell cell, Type returnDataType)
		{
			var box = (WinNumericTextBox)control;
			if (!box.TryParseText(out decimal? value))
				throw new FormatException(string.Format("'{0}' is not a number.", box.TextBoxArea.Text));
			return ConvertTo(value, returnDataType);
		}

		protected override void ActivateControlCore(Control control, Cell cell)
		{
			((WinNumericTextBox)control).TextBoxArea.SelectAll();
		}
	}

	/// <summary>Edits a cell by choosing an item of a WinComboBox; choosing one ends the edit.</summary>
	public class ComboBoxEditor : CellEditorManager
	{
		public ComboBoxEditor(WinComboBox templateControl)
			: base(templateControl, "Value", true, true)
		{
			templateControl.SelectionCommitted += (s, e) => EditedCell?.LeaveEdit(true);
		}

		public new WinComboBox TemplateControl
		{
			get { return (WinComboBox)base.TemplateControl; }
		}
	}
}
