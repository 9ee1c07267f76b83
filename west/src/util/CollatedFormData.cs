/*
 * Holds tabular form data: a named collection of labelled lines, where each line keeps a list of
 * values and optional notes keyed by value. Readers go from CollatedFormData.Data to each
 * CollatedFormLine, then to Values and GetAnnotation by index.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace west.util
{
	public class CollatedFormLine
	{
		private string mLabel = "";
		private string mDesc = "";
		private List<object> mValues = new List<object>();
		private Dictionary<object, List<string>> mAnnotations = new Dictionary<object, List<string>>();

		public CollatedFormLine()
		{
		}

		public CollatedFormLine(string label, string description)
		{
			mLabel = label;
			mDesc = description;
		}

		public string Label { get { return mLabel; } }
		public string Description { get { return mDesc; } }
		public List<object> Values { get { return mValues; } }
		public Dictionary<object, List<string>> Annotations { get { return mAnnotations; } }

		public List<string> GetAnnotation(int indexOfVal)
		{
			List<string> ret = null;
			// An index outside Values throws, and a null value or a value with no entry in
			// Annotations gives null. Notes are keyed by the value object, so equal values share
			// one list.
			object val = mValues[indexOfVal];
			if (val != null && mAnnotations.ContainsKey(val))
			{
				ret = mAnnotations[val];
			}
			return ret;
		}
	}

	public class CollatedFormData
	{
        private string mID;

        /// <summary>
        /// Each token is removed literally: Regex.Escape makes "+", "?" and the others match
        /// themselves inside the alternation.
        /// </summary>
        string[] replaceables = new string[] {"+", "&&", "||", "!", "(", ")", "{", "}", "[", "]", "^", "~", "*", "?", ":", "\\", "\"", " ", ",", "/"};

		private List<CollatedFormLine> mData = new List<CollatedFormLine>();

		public CollatedFormData()
		{

		}

		public string Name { get; set; }

		public string ID
        {
			get 
			{ 
                // Computed once from Name and cached; it is recomputed only after ID is set to
                // null or empty. For example, Name "Child Support (2)" gives "ChildSupport2".
                if( string.IsNullOrEmpty(mID))
                {
                    List<string> escaped = new List<string>();
                    foreach (string c in replaceables)
                    {
                        escaped.Add(Regex.Escape(c));
                    }

                    string pattern = string.Join("|", escaped);

                    mID = Regex.Replace(Name, pattern, string.Empty);
                }
                return mID;
            }
			set { mID = value; }
		}

		public List<CollatedFormLine> Data { get { return mData; } }
	}
}
