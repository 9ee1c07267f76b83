/*
 * Declares attributes that mark classes and properties for a custom serializer and carry naming,
 * reference, formatting and tracking options. The only logic is getName, which derives the
 * serialized name from the attribute's settings.
 */
using System;

namespace west
{
	[AttributeUsage(AttributeTargets.Property)]
	public class XCpmSerialAttrib : DMSerializationAttribute
	{
		/// <summary>
		/// XCpmSerialAttrib adds this control value to the base serialization options, starting at
		/// All.
		/// </summary>
		public XCpmSerialAttribCtl Control = XCpmSerialAttribCtl.All;
		public XCpmSerialAttrib()
			: base()
		{
			// noop
		}
		public XCpmSerialAttrib(string n)
			: base(n)
		{
			// noop
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class DmFormatAttribute : Attribute
	{
		public string Format = "";
		public DmFormatAttribute()
			: base()
		{
			// noop
		}
		public DmFormatAttribute(string format)
			: base()
		{
			Format = format;
		}
	}

	/// <summary>
	/// Having no AttributeUsage, this attribute may be applied to any target.
	/// </summary>
	public class DmIgnoreAttribute : Attribute
	{
		public DmIgnoreAttribute()
			: base()
		{
			// noop
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public class DMSerializationAttribute : Attribute
	{
		public string Name = "";
		public string NamePrefix = "";
		public bool FirstLetterLc;
		public bool Recurse;
		public bool Ref;
		public bool NoRefs;
		public bool KeyIsOid;
		public bool ChildDependant;
		public DMSerializationAttribute()
			: base()
		{
			// noop
		}
		public DMSerializationAttribute(string n)
			: base()
		{
			Name = n;
		}

		public string getName(string fieldName)
		{
			return getName(fieldName,"");
		}
		/// <summary>
		/// A non-empty Name is returned unchanged. Otherwise the caller's prefix and NamePrefix are
		/// joined and prepended, and FirstLetterLc lowercases the first letter only when that
		/// joined prefix is empty. For fieldName "Amount" with FirstLetterLc, no prefixes give
		/// "amount", while prefix "x" gives "xAmount". An empty fieldName in the lowercasing case
		/// makes Substring throw.
		/// </summary>
		public string getName(string fieldName, string prefix)
		{
			string nameVal = fieldName;
			string prefixVal = prefix + NamePrefix;
			if (Name != null && Name != "")
			{
				return Name;
			}
			else
			{
				if (FirstLetterLc)
				{
					if (prefixVal == null || prefixVal == "")
					{
						nameVal = nameVal.Substring(0, 1).ToLower() + nameVal.Substring(1);
					}
				}
				return prefixVal + nameVal;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public class ATI : Attribute
	{
		public ATI() : base()
		{
			// noop
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class DmTrackSettingAttribute : Attribute
	{
		public bool CompareToFalse = false;
		public string Description = "";
		public DmTrackSettingAttribute()
			: base()
		{
			// noop
		}
		public DmTrackSettingAttribute(string description)
			: this()
		{
			Description = description;
		}
		/// <summary>
		/// Chaining through the single-argument constructor sets Description before CompareToFalse
		/// is assigned.
		/// </summary>
		public DmTrackSettingAttribute(string description, bool compareToFalse)
			: this(description)
		{
			CompareToFalse = compareToFalse;
		}
	}
}
