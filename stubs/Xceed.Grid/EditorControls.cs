// Stand-in for Xceed Grid for WinForms (its Xceed.Editors and Xceed.UI parts), written from the program's callers:
// the numeric text box and combo box controls the grid edits with, and the padded, bordered base they share.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Xceed.Editors;

namespace Xceed.UI
{
	/// <summary>
	/// A bordered control that holds one inner editing control, set in from the border by its TextPadding.
	/// Focus given to it goes to the inner control.
	/// </summary>
	public class PaddedEditControl : Control
	{
		private Control mArea;
		private Margins mTextPadding = new Margins(2, 2, 1, 1);

		public PaddedEditControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			BackColor = SystemColors.Window;
		}

		/// <summary>Space between the border and the inner control.</summary>
		public Margins TextPadding
		{
			get { return mTextPadding; }
			set { mTextPadding = value; LayoutArea(); Invalidate(); }
		}

		protected void SetArea(Control area)
		{
			mArea = area;
			Controls.Add(area);
			LayoutArea();
		}

		private void LayoutArea()
		{
			if (mArea == null) return;
			int w = Math.Max(ClientSize.Width - 2 - mTextPadding.Left - mTextPadding.Right, 1);
			int h = Math.Max(ClientSize.Height - 2 - mTextPadding.Top - mTextPadding.Bottom, 1);
			mArea.SetBounds(1 + mTextPadding.Left, 1 + mTextPadding.Top, w, h);
			// A control that keeps its own height (a combo box) is centred instead of stretched.
			if (mArea.Height != h) mArea.Top = Math.Max((ClientSize.Height - mArea.Height) / 2, 0);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			LayoutArea();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutArea();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (mArea != null && mArea.CanFocus) mArea.Focus();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			if (mArea != null) mArea.BackColor = BackColor;
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size inner = mArea != null ? mArea.GetPreferredSize(Size.Empty) : new Size(Font.Height * 4, Font.Height);
			if (mArea is TextBoxBase) inner.Height = Font.Height;
			return new Size(inner.Width + 2 + mTextPadding.Left + mTextPadding.Right,
				inner.Height + 2 + mTextPadding.Top + mTextPadding.Bottom);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var pen = new Pen(Enabled ? SystemColors.ControlDark : SystemColors.ControlLight))
			{
				e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			}
		}
	}
}

namespace Xceed.Editors
{
	/// <summary>Space kept at the four sides of a text.</summary>
	public struct Margins
	{
		public Margins(int left, int right, int top, int bottom)
		{
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}

		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
	}

	/// <summary>What a numeric text box accepts.</summary>
	public enum NumericInputModes
	{
		/// <summary>Numbers with a fractional part.</summary>
		Decimal
	}

	/// <summary>The text area of a numeric text box; only characters of a number can be typed into it.</summary>
	public class NumericTextBoxArea : TextBox
	{
		private readonly WinNumericTextBox mOwner;

		internal NumericTextBoxArea(WinNumericTextBox owner)
		{
			mOwner = owner;
			BorderStyle = BorderStyle.None;
			AutoSize = false;
		}

		/// <summary>The text as typed, without any display formatting.</summary>
		public string RawText
		{
			get { return Text; }
			set { Text = value; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
			string c = e.KeyChar.ToString();
			bool allowed = char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
				|| c == nf.NegativeSign || c == nf.NumberGroupSeparator
				|| (mOwner.InputMode == NumericInputModes.Decimal && c == nf.NumberDecimalSeparator);
			if (!allowed) e.Handled = true;
			base.OnKeyPress(e);
		}
	}

	/// <summary>A text box for a number; Value follows what is typed (null while empty).</summary>
	public class WinNumericTextBox : Xceed.UI.PaddedEditControl
	{
		private decimal? mValue;
		private bool mSettingText;

		public WinNumericTextBox()
		{
			TextBoxArea = new NumericTextBoxArea(this) { TextAlign = System.Windows.Forms.HorizontalAlignment.Right };
			TextBoxArea.TextChanged += TextBoxArea_TextChanged;
			SetArea(TextBoxArea);
		}

		public NumericTextBoxArea TextBoxArea { get; }

		public NumericInputModes InputMode { get; set; } = NumericInputModes.Decimal;

		/// <summary>The number shown; setting it rewrites the text.</summary>
		public decimal? Value
		{
			get { return mValue; }
			set
			{
				if (mValue == value) return;
				mValue = value;
				mSettingText = true;
				try
				{
					TextBoxArea.Text = value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
				}
				finally
				{
					mSettingText = false;
				}
				OnValueChanged(EventArgs.Empty);
			}
		}

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			ValueChanged?.Invoke(this, e);
		}

		/// <summary>Reads the typed text as a number: null when empty, false when it is not a number.</summary>
		internal bool TryParseText(out decimal? value)
		{
			string text = TextBoxArea.Text.Trim();
			value = null;
			if (text.Length == 0) return true;
			if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d))
			{
				value = d;
				return true;
			}
			return false;
		}

		private void TextBoxArea_TextChanged(object sender, EventArgs e)
		{
			if (mSettingText) return;
			// Text that is not (yet) a number, such as a lone "-", leaves the value as it was.
			if (TryParseText(out decimal? v) && v != mValue)
			{
				mValue = v;
				OnValueChanged(EventArgs.Empty);
			}
		}
	}

	/// <summary>An item of a WinComboBox: one value per column; the first one is shown.</summary>
	public class WinComboBoxItem
	{
		internal WinComboBoxItem(object[] values)
		{
			Values = values ?? new object[0];
		}

		public object[] Values { get; }

		public override string ToString()
		{
			return Values.Length > 0 && Values[0] != null ? Values[0].ToString() : string.Empty;
		}
	}

	public class WinComboBoxItemList
	{
		private readonly ComboBox mCombo;

		internal WinComboBoxItemList(ComboBox combo)
		{
			mCombo = combo;
		}

		/// <summary>Adds an item holding the given column values.</summary>
		public WinComboBoxItem Add(object[] values)
		{
			var item = new WinComboBoxItem(values);
			mCombo.Items.Add(item);
			return item;
		}
	}

	/// <summary>A drop-down list; Value is the first column value of the chosen item, or the typed text.</summary>
	public class WinComboBox : Xceed.UI.PaddedEditControl
	{
		private readonly ComboBox mCombo;

		public WinComboBox()
		{
			mCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat };
			Items = new WinComboBoxItemList(mCombo);
			mCombo.SelectedIndexChanged += (s, e) => OnValueChanged(EventArgs.Empty);
			mCombo.TextUpdate += (s, e) => OnValueChanged(EventArgs.Empty);
			mCombo.SelectionChangeCommitted += (s, e) => SelectionCommitted?.Invoke(this, EventArgs.Empty);
			TextPadding = new Margins(0, 0, 0, 0);
			SetArea(mCombo);
			mDropDownWidth = mCombo.DropDownWidth;
		}

		private int mDropDownWidth;

		/// <summary>The combo box gets its width only when placed in a cell; the list follows it.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			mCombo.DropDownWidth = Math.Max(mDropDownWidth, mCombo.Width);
		}

		public WinComboBoxItemList Items { get; }

		/// <summary>Whether text other than the items' may be typed.</summary>
		public bool AllowFreeText
		{
			get { return mCombo.DropDownStyle == ComboBoxStyle.DropDown; }
			set { mCombo.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
		}

		/// <summary>Size of the drop-down list; the list is never narrower than the combo box itself.</summary>
		public Size DropDownSize
		{
			get { return new Size(mDropDownWidth, mCombo.DropDownHeight); }
			set
			{
				mDropDownWidth = Math.Max(value.Width, 1);
				mCombo.DropDownWidth = Math.Max(mDropDownWidth, mCombo.Width);
				mCombo.DropDownHeight = Math.Max(value.Height, 1);
			}
		}

		/// <summary>The drop-down list of this stand-in has no resizing grip, so this only records the wish.</summary>
		public bool DropDownResizable { get; set; }

		public bool IntegralHeight
		{
			get { return mCombo.IntegralHeight; }
			set { mCombo.IntegralHeight = value; }
		}

		public int ItemHeight
		{
			get { return mCombo.ItemHeight; }
			set { mCombo.ItemHeight = value; }
		}

		public object Value
		{
			get
			{
				if (mCombo.SelectedItem is WinComboBoxItem item) return item.Values.Length > 0 ? item.Values[0] : null;
				return AllowFreeText && mCombo.Text.Length > 0 ? mCombo.Text : null;
			}
			set
			{
				int index = -1;
				for (int i = 0; i < mCombo.Items.Count && value != null; i++)
				{
					object first = ((WinComboBoxItem)mCombo.Items[i]).Values.Length > 0 ? ((WinComboBoxItem)mCombo.Items[i]).Values[0] : null;
					if (Equals(first, value) || (first != null && first.ToString() == value.ToString()))
					{
						index = i;
						break;
					}
				}
				mCombo.SelectedIndex = index;
				if (index < 0 && AllowFreeText) mCombo.Text = value?.ToString() ?? string.Empty;
			}
		}

		public event EventHandler ValueChanged;

		/// <summary>Raised when the user picks an item.</summary>
		internal event EventHandler SelectionCommitted;

		protected virtual void OnValueChanged(EventArgs e)
		{
			ValueChanged?.Invoke(this, e);
		}
	}
}
