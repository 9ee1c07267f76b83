// Stand-in for ceTe.DynamicPDF (vendor PDF library, not served by any registry), written from the
// program's callers: the form field tree that the report generator walks, and the field kinds it
// tells apart.
using System.Collections.Generic;

namespace ceTe.DynamicPDF.Forms
{
	/// <summary>A field of a PDF form; container fields hold child fields.</summary>
	public abstract class FormField
	{
		private readonly FormFieldList mChildren = new FormFieldList();

		public bool HasChildFields { get { return mChildren.Count > 0; } }

		public FormFieldList ChildFields { get { return mChildren; } }
	}

	/// <summary>A text box.</summary>
	public sealed class TextField : FormField
	{
	}

	/// <summary>A push button, check box or radio button.</summary>
	public sealed class ButtonField : FormField
	{
	}

	/// <summary>A list or combo box.</summary>
	public sealed class ChoiceField : FormField
	{
	}

	/// <summary>A signature field.</summary>
	public sealed class SignatureField : FormField
	{
	}

	/// <summary>Form fields in order.</summary>
	public class FormFieldList
	{
		private readonly List<FormField> mFields = new List<FormField>();

		public int Count { get { return mFields.Count; } }

		public FormField this[int index] { get { return mFields[index]; } }
	}
}
