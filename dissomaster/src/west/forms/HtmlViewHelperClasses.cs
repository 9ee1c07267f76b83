namespace west.forms
{
    /// <summary>
    /// Helper class, contains a Property, DMID and object for associating an HTML element with the corresponding input/output object.
    /// </summary>
    class ObjectProperty
    {
        // The object (eg. Q140)
        private object mTargetObject;
        // The PropertyInfo for Enabled/Visible/Selected/etc states
        private System.Reflection.PropertyInfo mProperty;
        // The index into multi choice property (eg. Q141[mIndex])
        private string mIndex;

        /// <summary>
        /// Index stays null when the two-argument constructor is used, so callers must treat a null
        /// Index as "not a multi choice property".
        /// </summary>
        public ObjectProperty(object o, System.Reflection.PropertyInfo p,string index)
        {
            mTargetObject = o;
            mProperty = p;
            mIndex = index;
        }
        public ObjectProperty(object o, System.Reflection.PropertyInfo p)
        {
            mTargetObject = o;
            mProperty = p;
        }
        /// <summary>
        /// GetProperty returns null when the type has no public property of that name, so Property
        /// can be null after this constructor; o must not be null.
        /// </summary>
        public ObjectProperty(object o, string propName, string index)
        {
            mTargetObject = o;
            mProperty = o.GetType().GetProperty(propName);
            mIndex = index;
        }

        // Returns target (object)
        public object TargetObject { get { return mTargetObject; } }
        // Target[].Property
        public System.Reflection.PropertyInfo Property { get { return mProperty; } }
        // Target[index]
        public string Index { get { return mIndex; } }
    }
    /// <summary>
    /// Pairs a live HTML element with its DMID so values can be pushed back to the page after the
    /// case data changes.
    /// </summary>
    class FormElementInfo
    {
        private System.Windows.Forms.HtmlElement mElement;
        private west.util.DmidDesciptor mId;

        public FormElementInfo(System.Windows.Forms.HtmlElement e, west.util.DmidDesciptor id)
        {
            mElement = e;
            mId = id;
        }

        public System.Windows.Forms.HtmlElement Element
        {
            get { return mElement; }
            set { mElement = value; }
        }

        public west.util.DmidDesciptor Dmid
        {
            get { return mId; }
            set { mId = value; }
        }

        public void SetInnerText(string html)
        {
            mElement.InnerText = html;
        }

        /// <summary>
        /// Checkboxes are driven through the "checked" attribute, other inputs through "value" and
        /// everything else through inner text; for a checkbox newVal must parse as a bool or bool.Parse throws.
        /// </summary>
        public void SetValue(string newVal)
        {
            if (string.Compare(mElement.TagName, "input", true) == 0)
            {
                if (string.Compare(mElement.GetAttribute("type"), "checkbox", true) == 0)
                {
                    // An empty "checked" value is used to clear the box, and the text "True" or
                    // "False" itself is written when it is set.
                    if (bool.Parse(newVal))
                        mElement.SetAttribute("checked", newVal);
                    else
                        mElement.SetAttribute("checked", "");
                }
                else
                    mElement.SetAttribute("value", newVal); // Handle else, otherwise values will just disappear from screen.
            }
            else
                SetInnerText(newVal);
        }

        /// <summary>
        /// Rebuilds a select element's option list from either the enum names of the property type
        /// or a List&lt;string&gt; on the support case named by OptionsListAttribute.
        /// </summary>
        public virtual void SetOptionsFromEnum(System.Reflection.PropertyInfo pi, string selected, west.support.CaseModel model)
        {
            string[] options = null;
            if (pi.PropertyType.IsEnum)
                options = System.Enum.GetNames(pi.PropertyType);
            else // If not an enum, we have to look for an attribute instead. Currently the only alternative is OptionsListAttribute
            {
                object[] attrs = pi.GetCustomAttributes(typeof(west.OptionsListAttribute), true);
                if (attrs.Length > 0)
                {
                    // The named property must exist on SupportCase and hold a List<string>,
                    // otherwise the cast or the GetValue call fails.
                    options = ((System.Collections.Generic.List<string>)model.SupportCase.GetType().GetProperty(((OptionsListAttribute)attrs[0]).mOptionsListProp).GetValue(model.SupportCase, null)).ToArray();
                }
                else
                    throw new System.Exception(string.Format("Cannot get a list of options for {0}. The property does not have an OptionsListAttribute applied.", pi.Name));
            }
            // Existing options are cleared first so repeated calls do not append duplicates.
            mElement.InnerHtml = "";
            foreach (string s in options)
            {
                System.Windows.Forms.HtmlElement option = mElement.Document.CreateElement("option");
                option.InnerText = s;
                option.SetAttribute("value", s);
                // Matching is exact and case sensitive; if nothing matches, no option is marked
                // selected and the browser shows its default.
                if (selected == s)
                    option.SetAttribute("selected", "true");
                mElement.AppendChild(option);
            }
        }
    }

    /// <summary>
    /// Helper class for JS calls. Header
    /// </summary>
    class JsonReturnValue : LitJson.JsonWriter
    {
        /// <summary>
        /// The "success" property is written as the string "true" or "false" according to successVal.
        /// </summary>
        public JsonReturnValue(bool successVal)
        {
            this.PrettyPrint = true;
            base.WriteObjectStart();
            this.WriteProperty("success", successVal ? "true" : "false");
        }
        /// <summary>
        /// should be called before ToString()
        /// </summary>
        /// <returns>string</returns>
        public string Complete()
        {
            base.WriteObjectEnd();
            return this.ToString();
        }
    }
}
