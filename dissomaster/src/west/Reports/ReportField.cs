/*
 * Wraps a PDF form field and names its kind by testing it against the text, button, choice and
 * signature field types, in that order.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Forms;


namespace west.reports
{
	internal class ReportField
	{
		private FormField mField;

		public ReportField(FormField f)
		{
			mField = f;
		}

		public FormField Field
		{
			get
			{
				return mField;

			}
		}

		/// <summary>
		/// A field matching none of the four types, including null, is reported as a container
		/// field.
		/// </summary>
		public string GetFieldType()
		{
			if (mField is TextField)
				return "Text Field";
			if (mField is ButtonField)
				return "Button Field";
			if (mField is ChoiceField)
				return "Choice Field";
			if (mField is SignatureField)
				return "Signature Field";

			return "Container Field";
		}
	}
}
