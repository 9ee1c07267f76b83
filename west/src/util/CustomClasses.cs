using System;
using System.Reflection;
using west.util;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using west.familysupport;

namespace west.util
{
    /// <summary>
    /// This simple object facilitates passing a field to a method BY VALUE rather than BY REFERENCE.  The problem this object
    /// solves is that once we set the Property Method to the object's delegate, C# will use the value that the object had when
    /// we made the copy.  Thus, switching the object's value (Property Method) will have no effect.  The solution to this is to
    /// keep track of the original object to which the Property Method belongs and the Property Method itself (as an attribute
    /// of the PropertyInfo class, since there is only one data-copying-free instance of the PropertyInfo object generated at
    /// run-time for a type).  The original object still exists in memory, so switching the Property Method value will operate
    /// on that still-current object.
    /// </summary>
    public class ObjectProperty
    {
        private Object mTargetObject;
        private PropertyInfo mProperty;


        /// <summary>
        /// Create a new ObjectProperty object; typically it is an instance variable of another class.
        /// </summary>
        /// <param name="o">
        /// The object whose property is to be targeted.
        /// </param>
        /// <param name="p">
        /// The PropertyInfo instance representing the property and property methods of the object to be targeted.
        /// </param>
        public ObjectProperty(Object o, PropertyInfo p)
        {
            mTargetObject = o;
            mProperty = p;
        }

        /// <summary>
        /// Another constructor for ObjectProperty.
        /// This allows a property to be targeted by supplying the name of a property in the object;
        /// </summary>
        /// <param name="o"></param>
        /// <param name="propName"></param>
        public ObjectProperty(Object o, string propName)
        {
            mTargetObject = o;
            // GetProperty returns null for an unknown name, so a misspelt propName is only noticed
            // when Property is used.
            mProperty = o.GetType().GetProperty(propName);
        }

        /// <summary>
        /// Get the object of interest.
        /// </summary>
        public Object TargetObject
        {
            get { return mTargetObject; }
        }

        /// <summary>
        /// Get the PropertyInfo intance holding the property's methods (i.e., set and get).
        /// </summary>
        public PropertyInfo Property
        {
            get { return mProperty; }
        }
    }

    /// <summary>
    /// Customize the ArrayList class to provide an interface for treating the array as a stack.
    /// </summary>
    public class StackArray : ArrayList
    {
        /// <summary>
        /// Initiates the StackArray with an empty ArrayList.
        /// </summary>
        public StackArray() : base() { }

        /// <summary>
        /// Initiates the StackArray with an ICollection.
        /// </summary>
        public StackArray(ICollection coll) : base(coll) { }

        /// <summary>
        /// Initiates the StackArray with an ArrayList of a specified capacity.
        /// </summary>
        public StackArray(int capacity) : base(capacity) { }

        /// <summary>
        /// Pushes an object into an ArrayList as if it were a stack.
        /// </summary>
        public void Push(object obj)
        {
            this.Add(obj);
        }

        /// <summary>
        /// Pops an item off the top of the ArrayStack and returns it to the caller.
        /// </summary>
        public object Pop()
        {
            return getTop(true);
        }

        /// <summary>
        /// Peeks at the top of the ArrayStack and returns it to the caller.
        /// </summary>
        /// <returns></returns>
        public object Peek()
        {
            return getTop(false);
        }

        /// <summary>
        /// Implementation of both Peek() and Pop(), which allows the programmer to either
        /// simply return the object at the top of the stack, or to remove it from the list and return it.
        /// </summary>
        /// <param name="remove">True to pop the object, false to just peek it.</param>
        /// <returns></returns>
        protected object getTop(bool remove)
        {
            object result = null;

            // Pop and Peek both throw on an empty stack instead of returning null; the top is the
            // last element added.
            if (Count > 0)
            {
                result = this[Count - 1];
                if (remove)
                    RemoveAt(Count - 1);
            }
            else
            {
                throw new System.InvalidOperationException("The stack is empty.");
            }

            return result;
        }
    }

    /// <summary>
    /// This attribute can be applied to classes, properties, methods, enumerations, and fields.  It adds
    /// a string member, Description, to the object to which it is applied, allowing one to provide a
    /// short description of the object, for use in tooltips, extended GUI list boxes, etc.  Often when you
    /// design a GUI widget to reference the items of a class/object, enumeration, or enumeration value you
    /// don't want to use the name of the class/object item, but the more casual and user-friendly
    /// description.  This custom attribute allows the programmer to store the
    /// colloquial description within the class/object so that the programmer can easily reference and use
    /// it within the program as it is displayed to the user.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ShortDescriptionAttribute : System.Attribute
    {
        public static readonly ShortDescriptionAttribute Default = null;

        private string mDescription = "";

        /// <summary>
        /// Initiates the ShortDescriptionAttribute class with no description.
        /// </summary>
        public ShortDescriptionAttribute() : base() { }

        /// <summary>
        /// Initiates the ShortDescriptionAttribute with a description.
        /// </summary>
        public ShortDescriptionAttribute(string description)
        {
            this.mDescription = description;
        }

        /// <summary>
        /// Gets the ShortDescription
        /// </summary>
        public virtual string Description
        {
            get { return mDescription; }
        }
    }

    /// <summary>
    /// This attribute can be applied to enumeration fields.  It adds
    /// a string member, Alias, to the field to which it is applied, allowing one to provide an
    /// alias of the value, which is also accepted when parsing a string into the enumeration value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumAliasAttribute : System.Attribute
    {
        public static readonly EnumAliasAttribute Default = null;

        private string mAlias = "";

        /// <summary>
        /// Initiates the EnumAliasAttribute class with no description.
        /// </summary>
        public EnumAliasAttribute() : base() { }

        /// <summary>
        /// Initiates the EnumAliasAttribute with a description.
        /// </summary>
        public EnumAliasAttribute(string alias)
        {
            mAlias = alias;
        }

        /// <summary>
        /// Gets the EnumAlias
        /// </summary>
        public virtual string Alias
        {
            get { return mAlias; }
        }
    }

    public class EnumUtil
    {
        /// <summary>
        /// Builds StringEnumerator&lt;enumType&gt; so its static members can be reached through
        /// reflection when the enum type is known only at run time.
        /// </summary>
        protected static Type CreateStringEnumerator(Type enumType)
        {
            Type stringEnumType = typeof(west.util.StringEnumerator<>);
            Type[] genericParams = new Type[] { enumType };
            return stringEnumType.MakeGenericType(genericParams);
        }

        public static string ToString(object enumVal)
        {
            // Borrow DM's 'StringEnum' class to easily get the Description of the property.
            string result = null;
            // Non-enum values give null rather than throwing; a null enumVal throws on GetType.
            if (enumVal.GetType().IsEnum)
            {
                result = (string)CreateStringEnumerator(enumVal.GetType()).GetMethod("ToString",
                    BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { enumVal });
            }
            return result;
        }

        public static string ToString(PropertyInfo pi, Object obj)
        {
            // pi.GetValue with no index means pi must be a non-indexed property of obj.
            return ToString(pi.GetValue(obj, null));
        }

        public static object Parse(Type enumValType, string valStr)
        {
            object result = null;
            // Returns null for a non-enum type; for an enum, an unmatched string surfaces as a
            // TargetInvocationException wrapping the InvalidCastException from Parse.
            if (enumValType.IsEnum)
            {
                result = CreateStringEnumerator(enumValType).GetMethod("Parse", BindingFlags.Public | BindingFlags.Static).Invoke(
                    null, new object[] { valStr });
            }
            return result;
        }

        public static object Parse(PropertyInfo pi, string valStr)
        {
            object result = null;
            if (pi.PropertyType.IsEnum)
            {
                // Borrow DM's 'StringEnum' class to easily retrieve the enumeration values.
                result = CreateStringEnumerator(pi.PropertyType).GetMethod("Parse", BindingFlags.Public | BindingFlags.Static).Invoke(
                    null, new object[] { valStr });
            }
            return result;
        }

        public static object NextValue(PropertyInfo pi, object val)
        {
            object result = null;
            if (pi.PropertyType.IsEnum)
            {
                // Determine the next value by searching the fields of the target object in order
                // by the order that they were defined in the source code.
                FieldInfo[] oFields = pi.PropertyType.GetFields();
                for (int i = 0; i < oFields.Length; i++)
                {
                    // Check to see if the present field is the current field.  If so, then
                    // get the next field.  If no more fields, then go to 0.  We also keep
                    // looking until we find a field that is not special and not ignored (i.e., skipped).
                    if (oFields[i].IsSpecialName == false && val.Equals(oFields[i].GetValue(null)))
                    {
                        int nextIdx = i + 1;
                        // Loops until a non-special, non-ignored field is found, wrapping to index
                        // 0 past the end. If every candidate is ignored the loop never ends, so an
                        // enumeration must keep at least one value without DmIgnore.
                        while (result == null)
                        {
                            if (nextIdx >= oFields.Length)
                            {
                                nextIdx = 0;
                            }

                            FieldInfo nextField = oFields[nextIdx];
                            object[] attrs = nextField.GetCustomAttributes(typeof(DmIgnoreAttribute), true);

                            if (nextField.IsSpecialName == false && attrs.Length == 0)
                            {
                                result = nextField.GetValue(null);
                            }

                            // if it has already been found, don't increment or it would skip a value
                            if (result == null)
                            {
                                nextIdx++;
                            }
                        }
                        // Stops at the first field equal to val, so two names sharing one
                        // underlying value always advance from the earlier declared one.
                        break;
                    }
                }
            }
            return result;
        }

        public static string NextValue(PropertyInfo pi, string valStr)
        {
            string result = null;
            if (pi.PropertyType.IsEnum)
            {
                // Borrow DM's 'StringEnum' class to easily get the Description of the property.
                List<string> strList = (List<string>)(CreateStringEnumerator(pi.PropertyType).GetMethod("ToList",
                    BindingFlags.Public | BindingFlags.Static).Invoke(null, null));

                // And search the list for the current value.  Have to iterate around the list
                // to get to the next value after the current value (if necessary).  Values
                // with the DmIgnore attribute are not in the list.
                int valIdx = strList.IndexOf(valStr);
                // A string not in the list, such as an ignored value or an alias, gives null
                // rather than the first entry.
                if (valIdx >= 0)
                {
                    valIdx++;
                    // Wraps from the last displayed value back to the first, e.g. with 3 entries
                    // index 2 becomes 0.
                    if (valIdx >= strList.Count)
                    {
                        valIdx = 0;
                    }
                    result = strList[valIdx];
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other helpers there is no IsEnum check, so a non-enum property type returns
        /// whatever StringEnumerator&lt;T&gt;.ToArray gives for that type.
        /// </summary>
        public static string[] GetNames(PropertyInfo pi)
        {
            // Borrow DM's 'StringEnum' class to easily get the enumeration values (and their Description) as strings.
            object result = CreateStringEnumerator(pi.PropertyType).GetMethod("ToArray",
                BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { });
            return (string[])result;
        }
    }

    /// <summary>
    /// This class includes a number of handy methods which help expose the Description and EnumAlias
    /// properties of an enumeration value.  Here, StringEnumator simply takes the name of the enumeration
    /// field and converts it into a string for you, and also checks if the field has a Description
    /// attribute, and if so, returns it as the string, so that enumerations can be shown as
    /// human-readable strings.  When parsing, the EnumAlias attribute is accepted as well.
    /// </summary>
    public class StringEnumerator<T>
    {
        /// <summary>
        /// Parses a string into an enumeration value.
        /// </summary>
        /// <param name="enumString">The string name for the enumeration value.</param>
        /// <returns>A type cast enumeration value.</returns>
        public static T Parse(string enumString)
        {
            // Cache the current type info to avoid continuously getting it.
            Type thisType = typeof(T);

            // Iterate through the enumeration values that have little markers (the attributes) on them.
            FieldInfo[] fieldInfo = thisType.GetFields();
            foreach (FieldInfo fi in fieldInfo)
            {
                // Check the name first.
                if (fi.Name.ToLower() == enumString.ToLower())
                {
                    // Name match is tried before the Description and EnumAlias of the same field,
                    // and fields are scanned in declaration order, so the first field whose name,
                    // description or alias matches case-insensitively wins. An alias that equals a
                    // later field's name resolves to the earlier field.
                    return (T)fi.GetValue(null);
                }
                object[] attr;

                // Check for the Description attribute.
                attr = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                foreach (DescriptionAttribute desc in attr)
                {
                    if (desc.Description.ToLower() == enumString.ToLower())
                    {
                        return (T)fi.GetValue(null);
                    }
                }

                // And finally, check for the EnumAlias attribute.
                attr = fi.GetCustomAttributes(typeof(EnumAliasAttribute), false);
                foreach (EnumAliasAttribute alias in attr)
                {
                    if (alias.Alias.ToLower() == enumString.ToLower())
                    {
                        return (T)fi.GetValue(null);
                    }
                }
            }
            // Reached for an unmatched string, including one that matches only an ignored value's
            // name; callers that need a non-throwing path use TryParse.
            throw new System.InvalidCastException(string.Format("Can't convert {0} to {1}", enumString, thisType.ToString()));
        }

        /// <summary>
        /// Tries to parse a string into an enumeration value.
        /// </summary>
        /// <param name="enumString">The string name for the enumeration value.</param>
        /// <param name="enumerator">Receives the enumeration value when parsing succeeds.</param>
        /// <returns>True if the string matched an enumeration value.</returns>
        public static bool TryParse(string enumString, ref T enumerator)
        {
            // Cache the current type info to avoid continuously getting it.
            Type thisType = typeof(T);

            // Iterate through the enumeration values that have little markers (the attributes) on them.
            FieldInfo[] fieldInfo = thisType.GetFields();
            // Unlike Parse, this loop does not check EnumAlias, so a string accepted by Parse
            // through an alias makes TryParse return false and leaves enumerator unchanged.
            foreach (FieldInfo fi in fieldInfo)
            {
                // Check the name first.
                if (fi.Name.ToLower() == enumString.ToLower())
                {
                    enumerator = (T)fi.GetValue(null);
                    return true;
                }
                object[] attr;

                // Check for the Description attribute.
                attr = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                foreach (DescriptionAttribute desc in attr)
                {
                    if (desc.Description.ToLower() == enumString.ToLower())
                    {
                        enumerator = (T)fi.GetValue(null);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Converts an enumeration value to its short string equivalent.  If the enumeration value
        /// lacks an ShortDescription attribute, then this function defaults to ToString.
        /// </summary>
        /// <param name="enumValue">An enumeration value.</param>
        /// <returns>A string result.</returns>
        public static string ToShortString(T enumValue)
        {
            // GetField on enumValue.ToString() returns null for a combined flags value or an
            // undefined number, and the call then throws.
            object[] attr =
                typeof(T).GetField(enumValue.ToString()).GetCustomAttributes(typeof(ShortDescriptionAttribute), false);
            if (attr.Length > 0)
            {
                ShortDescriptionAttribute sda = attr[0] as ShortDescriptionAttribute;
                if (sda != null)
                {
                    return sda.Description;
                }
            }
            // Falls back to the Description, and from there to the value name, so callers always
            // get some label.
            return StringEnumerator<T>.ToString(enumValue);
        }

        /// <summary>
        /// Converts an enumeration value to its string equivalent, using its Description attribute.
        /// If the attribute is not present, it will default to the enumeration value's name.
        /// </summary>
        /// <param name="enumValue">An enumeration value.</param>
        /// <returns>A string result.</returns>
        public static string ToString(T enumValue)
        {
            object[] attr =
                typeof(T).GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attr.Length > 0)
            {
                DescriptionAttribute da = attr[0] as DescriptionAttribute;
                if (da != null)
                {
                    return da.Description;
                }
            }
            return enumValue.ToString();
        }

        /// <summary>
        /// Converts the given enumeration to an array of strings with the custom attributes in mind.
        /// </summary>
        /// <returns>An array of strings with the correct custom names for an enumeration.</returns>
        public static string[] ToArray()
        {
            List<string> enumsStr = StringEnumerator<T>.ToList();
            return enumsStr.ToArray();
        }

        /// <summary>
        /// Converts the given enumeration to an array of strings with the custom attributes in mind.
        /// </summary>
        /// <returns>An array of strings with the correct custom names for an enumeration.</returns>
        public static List<string> ToList()
        {
            List<string> items = new List<string>();

            // Query the attributes for the enumeration using Reflection...
            foreach (FieldInfo fi in typeof(T).GetFields())
            {
                // Same filter as GetKeys and ToDictionary, so the string list and key array line
                // up by index only while this filter and the Description rule stay in step.
                if (fi.GetCustomAttributes(typeof(DmIgnoreAttribute), true).Length == 0 && fi.IsSpecialName == false)
                {
                    object[] attr = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if (attr.Length > 0)
                    {
                        DescriptionAttribute da = attr[0] as DescriptionAttribute;
                        if (da != null)
                        {
                            items.Add(da.Description);
                        }
                    }

                    // If the value does not have a 'Description' (custom name) attribute, then
                    // use the ToString() method of the enumeration as a default.
                    else
                    {
                        T instance = (T)fi.GetValue(null);
                        items.Add(instance.ToString());
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Converts an enumeration to a dictionary with the dictionary entries consisting of the enumeration
        /// values mapped to custom-attribute-aware strings.
        /// </summary>
        /// <returns>Dictionary of enumeration values mapped to strings that have been mapped to custom attributes.</returns>
        public static Dictionary<T, string> ToDictionary()
        {
            Dictionary<T, string> enumMap = new Dictionary<T, string>();

            // Query the attributes for the enumeration using Reflection...
            foreach (FieldInfo fi in typeof(T).GetFields())
            {
                if (fi.GetCustomAttributes(typeof(DmIgnoreAttribute), true).Length == 0 && fi.IsSpecialName == false)
                {
                    T inst = (T)fi.GetValue(null);
                    object[] attr = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if (attr.Length > 0)
                    {
                        DescriptionAttribute da = attr[0] as DescriptionAttribute;
                        if (da != null)
                        {
                            // Dictionary.Add throws on a duplicate key, so two non-ignored names
                            // with the same underlying value make ToDictionary fail.
                            enumMap.Add(inst, da.Description);
                        }
                    }

                    // If the value does not have a 'Description' (custom name) attribute, then
                    // use the ToString() method of the enumeration as a default.
                    else
                    {
                        enumMap.Add(inst, inst.ToString());
                    }
                }
            }

            return enumMap;
        }

        /// <summary>
        /// Converts the given enumeration to an array of T.
        /// </summary>
        /// <returns>An array of the enumeration values that are not ignored.</returns>
        public static T[] GetKeys()
        {
            List<T> keys = new List<T>();

            foreach (FieldInfo fi in typeof(T).GetFields())
            {
                if (fi.GetCustomAttributes(typeof(DmIgnoreAttribute), true).Length == 0 && fi.IsSpecialName == false)
                {
                    T inst = (T)fi.GetValue(null);
                    keys.Add(inst);

                }
            }

            return keys.ToArray();
        }

        public static string AppendStringValue(string stringToAppend, string otherValueToAppend)
        {
            return stringToAppend + otherValueToAppend;
        }
    }

    public class UserPaymentComposite : CompositeBase
    {
        private SupportCaseComposite mCase;


        public UserPaymentComposite(SupportCaseComposite suppCase)
        {
            mCase = suppCase;
        }

        public virtual decimal Payment
        {
            // The base holds no amount; subclasses supply storage, and writes here are discarded.
            get { return 0; }
            set { }
        }

        public PartnerComposite Partner
        {
            get
            {
                return this.Payor;
            }
            set
            {
                this.Payor = value;
            }
        }
        
        public SupportCaseComposite SupportCase
        {
            get
            {
                return mCase;
            }
            set
            {
                mCase = value;
            }
        }


        public virtual PartnerComposite Payor
        {
            get
            {
                // RawPayor is the stored value; a new PartnerComposite wrapper is built on every
                // read, so reference equality between two reads never holds.
                if (RawPayor == null) {
                    return null;
                }

                return new PartnerComposite(RawPayor, mCase);
            }
            set
            {
                // A null or non-PartnerComposite value throws NullReferenceException here;
                // clearing the payor goes through RawPayor or PayorNameOrRole instead.
                this.RawPayor = (value as PartnerComposite).Partner;
            }
        }

        public virtual Partner RawPayor
        {
            get;
            set;
        }

        public List<string> PayorOptions
        {
            get
            {
                return mCase.PartnerOptions;
            }
        }

        [OptionsList("PayorOptions")]
        public string PayorNameOrRole
        {
            get
            {
                if (Payor == null) {
                    return null;
                }
                return Payor.NameOrRole;
            }
            set
            {
                // An unknown name or role clears the payor rather than keeping the old one.
                PartnerComposite suppPartner = mCase.GetByNameOrRole(value);
                this.RawPayor = (suppPartner == null) ? null : suppPartner.Partner;
            }
        }

        public CaseRole PartnerRole
        {
            get
            {
                if (Payor == null) {
                    return CaseRole.None;
                }
                return mCase.SupportCase.GetRole(Payor.Partner);
            }
            set
            {
                // Setting a role with no payor is silently ignored.
                if (Payor != null)
                {
                    Payor.Role = value;
                }
            }
        }

        /// <summary>
        /// Returns the payment signed from p's side: positive when p pays, negative otherwise, e.g.
        /// Payment 500 gives 500 for the payor and -500 for anyone else, and 0 with no payor.
        /// </summary>
        public decimal GetRelativePayment(Partner p)
        {
            if (Payor == null)
            {
                return 0;
            }
            else if ((object)p != (object)Payor.Partner)
            {
                return -Payment;
            }
            else
            {
                return Payment;
            }
        }

        public override TimePeriod TargetPeriod
        {
            get { return mCase.DisplayPeriod; }
        }
    }

    public class UserCsPaymentComposite : UserPaymentComposite
    {
        public UserCsPaymentComposite(SupportCaseComposite suppCase) : base(suppCase) { }

        public override decimal Payment
        {
            get
            {
                // Stored on the case itself, unlike FsPaymentComposite which stores in an
                // FsPayment.
                return SupportCase.UserDefinedChildSupportPayment;
            }
            set
            {
                SupportCase.UserDefinedChildSupportPayment = value;
            }
        }

        public override Partner RawPayor
        {
            get
            {
                return SupportCase.UserDefinedChildSupportPayer;
            }
            set
            {
                SupportCase.UserDefinedChildSupportPayer = value;
            }
        }

        public override PartnerComposite Payor
        {
            get
            {
                return base.Payor;
            }
            set
            {
                RawPayor = (value as PartnerComposite).Partner;
            }
        }
    }

    public class UserSsPaymentComposite : UserPaymentComposite
    {
        public UserSsPaymentComposite(SupportCaseComposite suppCase) : base(suppCase) { }

        public override decimal Payment
        {
            get
            {
                return SupportCase.UserDefinedSpousalSupportPayment;
            }
            set
            {
                SupportCase.UserDefinedSpousalSupportPayment = value;
            }
        }

        public override Partner RawPayor
        {
            get
            {
                return SupportCase.UserDefinedSpousalSupportPayer;
            }
            set
            {
                SupportCase.UserDefinedSpousalSupportPayer = value;
            }
        }

        public override PartnerComposite Payor
        {
            get
            {
                return base.Payor;
            }
            set
            {
                RawPayor = (value as PartnerComposite).Partner;
            }
        }
    }

    public class FsPaymentComposite : UserPaymentComposite
    {
        private FsPayment mFsPayment;


        public FsPaymentComposite(SupportCaseComposite suppCase, FsPayment fsPayment) : base(suppCase)
        {
            mFsPayment = fsPayment;
        }

        public override decimal Payment
        {
            get
            {
                // Stored amounts are normalized and shown converted for TargetPeriod, the case's
                // display period, so edits are entered in that period's units.
                return display(mFsPayment.Payment);
            }
            set
            {
                mFsPayment.Payment = normalize(value);
            }
        }

        public override Partner RawPayor
        {
            get
            {
                return mFsPayment.Payor;
            }
            set
            {
                mFsPayment.Payor = value;
            }
        }
    }

    public class FsSettingsComposite : CompositeBase
    {
        protected SupportCaseComposite mCase;


        public FsSettingsComposite(SupportCaseComposite suppCase)
        {
            mCase = suppCase;
        }


        public override TimePeriod TargetPeriod
        {
            get { return mCase.DisplayPeriod; }
        }

        public west.familysupport.FsSettings FsSettings
        {
            // Read from the case each time, so replacing the case's settings object is picked up
            // by every property here.
            get { return mCase.SupportCase.FamilySupportSettings; }
        }

        public west.familysupport.FamilySupportCalculator.Tactic Tactic
        {
            get
            {
                return FsSettings.Tactic;
            }
            set
            {
                FsSettings.Tactic = value;
            }
        }

        public west.familysupport.FamilySupportCalculator.Subtactic Subtactic
        {
            get
            {
                return FsSettings.Subtactic;
            }
            set
            {
                FsSettings.Subtactic = value;
            }
        }

        public FsPaymentComposite T1DeductiblePayment
        {
            // A fresh wrapper on each read; edits pass through to the FsPayment held in the
            // settings, so nothing is lost by not caching it.
            get { return new FsPaymentComposite(mCase, FsSettings.T1DeductiblePayment); }
        }

        public FsPaymentComposite T1NondeductiblePayment
        {
            get { return new FsPaymentComposite(mCase, FsSettings.T1NondeductiblePayment); }
        }

        public decimal T2Nsi
        {
            get
            {
                // Like payments, T2Nsi is stored normalized and shown for the display period.
                return display(FsSettings.T2Nsi);
            }
            set
            {
                FsSettings.T2Nsi = normalize(value);
            }
        }

        public decimal T3Nsi
        {
            get
            {
                return display(FsSettings.T3Nsi);
            }
            set
            {
                FsSettings.T3Nsi = normalize(value);
            }
        }

        public decimal T4PercentCombinedNsiToParty1
        {
            get
            {
                // Stored as a fraction and shown as a percentage, e.g. 0.25 is shown as 25 and an
                // entry of 40 is stored as 0.4.
                return FsSettings.T4PercentCombinedNsiToParty1 * 100;
            }
            set
            {
                // Decimal division, so entries like 33.3 keep their precision; no range check is
                // made, so values over 100 or negative pass through.
                FsSettings.T4PercentCombinedNsiToParty1 = value / 100;
            }
        }

        public decimal T5PercentCombinedNsiToParty2
        {
            get
            {
                return FsSettings.T5PercentCombinedNsiToParty2 * 100;
            }
            set
            {
                FsSettings.T5PercentCombinedNsiToParty2 = value / 100;
            }
        }

        public decimal T6PercentIncreaseOverGdlToParty1
        {
            get
            {
                return FsSettings.T6PercentIncreaseOverGdlToParty1 * 100;
            }
            set
            {
                FsSettings.T6PercentIncreaseOverGdlToParty1 = value / 100;
            }
        }

        public decimal T7PercentIncreaseOverGdlToParty2
        {
            get
            {
                return FsSettings.T7PercentIncreaseOverGdlToParty2 * 100;
            }
            set
            {
                FsSettings.T7PercentIncreaseOverGdlToParty2 = value / 100;
            }
        }

        public FsPaymentComposite SubtacticCPayment
        {
            get { return new FsPaymentComposite(mCase, FsSettings.SubtacticCPayment); }
        }

        public FsPaymentComposite SubtacticDPayment
        {
            get { return new FsPaymentComposite(mCase, FsSettings.SubtacticDPayment); }
        }

        public FsPaymentComposite SubtacticEPayment
        {
            get { return new FsPaymentComposite(mCase, FsSettings.SubtacticEPayment); }
        }

        public bool ReleaseDependentExemptions
        {
            get
            {
                return FsSettings.ReleaseDependentExemptions;
            }
            set
            {
                FsSettings.ReleaseDependentExemptions = value;
            }
        }
    }
}
