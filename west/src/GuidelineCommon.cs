/*
 * Defines the fixed set of payment frequencies, which convert per-period amounts to yearly totals
 * and back. TimePeriodWrapper pairs a frequency with a caller-supplied index for display. The
 * StringValue attribute tags enum members with strings. EnumHelper uses reflection to map enum
 * members to those strings or to Description attributes and back, caching reverse lookups per enum
 * type.
 */
using System;

namespace west
{
	[Serializable]
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class TimePeriod
	{
		public static TimePeriod Weekly        { get; private set; }
		public static TimePeriod Bi_weekly     { get; private set; }
		public static TimePeriod Semi_monthly  { get; private set; }
		public static TimePeriod Monthly       { get; private set; }
		public static TimePeriod Bi_monthly    { get; private set; }
		public static TimePeriod Quarterly     { get; private set; }
		public static TimePeriod Semi_annual   { get; private set; }
		public static TimePeriod Yearly        { get; private set; }

		/// <summary>
		/// The shared instances are built once in the static constructor, and their private setters
		/// keep callers from changing them.
		/// </summary>
		static TimePeriod()
		{
			Weekly       = new TimePeriod { PeriodsPerYear = 52, Display = "Weekly" };
			Bi_weekly    = new TimePeriod { PeriodsPerYear = 26, Display = "Bi-weekly" };
			Semi_monthly = new TimePeriod { PeriodsPerYear = 24, Display = "Semi-monthly" };
			Monthly      = new TimePeriod { PeriodsPerYear = 12, Display = "Monthly" };
			Bi_monthly   = new TimePeriod { PeriodsPerYear =  6, Display = "Bi-monthly" };
			Quarterly    = new TimePeriod { PeriodsPerYear =  4, Display = "Quarterly" };
			Semi_annual  = new TimePeriod { PeriodsPerYear =  2, Display = "Semi-annual" };
			Yearly       = new TimePeriod { PeriodsPerYear =  1, Display = "Yearly" };
		}

		public int PeriodsPerYear { get; private set; }

		public string Display { get; private set; }

		/// <summary>
		/// Converts a per-period amount to a yearly one; 100 Weekly becomes 100 * 52 = 5200.
		/// </summary>
		public decimal Normalize(decimal amount)
		{
			return amount * PeriodsPerYear;
		}

		public decimal Denormalize(decimal amount)
		{
			// Converts a yearly amount to a per-period one with unrounded decimal division, so
			// 5200 Bi_weekly gives 200. A TimePeriod made with the implicit public constructor has
			// 0 periods and throws DivideByZeroException here.
			return amount / PeriodsPerYear;
		}

		public override string ToString()
		{
			// Falls back to the type name when Display is null or empty.
			if (!string.IsNullOrEmpty(Display)) return Display;
			return base.ToString();
		}

		public override bool Equals(object other)
		{
			if (other == null || !(other is TimePeriod)) return false;
			return Equals(other as TimePeriod);
		}

		public bool Equals(TimePeriod other)
		{
			if (ReferenceEquals(other, null)) return false;
			// Equality compares Display and PeriodsPerYear rather than references, so two
			// separately built Monthly-like instances compare equal.
			return Display == other.Display && PeriodsPerYear == other.PeriodsPerYear;
		}

		public static bool operator !=(TimePeriod a, TimePeriod b) { return !(a == b); }
		/// <summary>
		/// Two nulls are equal, and a null on just one side is unequal, without dereferencing it.
		/// </summary>
		public static bool operator ==(TimePeriod a, TimePeriod b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
	}

	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class TimePeriodWrapper
	{
		private readonly TimePeriod _timePeriod;

		public TimePeriodWrapper(TimePeriod p, int i)
		{
			_timePeriod = p;
			Index       = i;
		}

		public override string ToString()
		{
			// Monthly renders as "Monthly (12)", and a null period throws NullReferenceException.
			return string.Format("{0} ({1})", _timePeriod.ToString(), _timePeriod.PeriodsPerYear);
		}

		public TimePeriod Period { get { return _timePeriod; } }
		public int        Index  { get; private set; }
	}

	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class StringValue : Attribute
	{
		private string mValue;

		public StringValue(string value)
		{
			mValue = value;
		}

		public string Value
		{
			get { return mValue; }
		}
	}

	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public class EnumHelper
	{
		/// <summary>
		/// The cache is shared by every enum type and keyed by the enum type together with the
		/// string. It is also not synchronized.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, object> mCache = new System.Collections.Generic.Dictionary<string, object>();

		public static string GetStringValue(Enum value)
		{

			// Get the type
			string output = null;
			// The value must be a named member: for an undefined or combined value, GetField
			// returns null and the next lookup throws. StringValue takes precedence over
			// Description, and null is returned when neither is present.
			System.Type type = value.GetType();

			// Get fieldinfo for this type
			System.Reflection.FieldInfo fi = type.GetField(value.ToString());

			// Get the stringvalue attributes
			StringValue[] attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
			System.ComponentModel.DescriptionAttribute[] attrsD = fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true) as System.ComponentModel.DescriptionAttribute[];

			// Return the first if there was a match.
			if (attrs.Length > 0)
				output = attrs[0].Value;
			else if (attrsD.Length > 0)
				output = attrsD[0].Description;
			return output;
		}

		public static T GetEnumValue<T>(string s)
		{
			// On a cache miss, every member of T is cached under its StringValue if it has one,
			// otherwise under its name. A member tagged "wk" is therefore found only by "wk" and
			// not by its name. A string matching neither throws KeyNotFoundException, after the
			// whole type has been rescanned.
			if (!mCache.ContainsKey(typeof(T).AssemblyQualifiedName + "|" + s))
			{
				foreach (T tmp in Enum.GetValues(typeof(T)))
				{
					StringValue[] attrs = typeof(T).GetField(tmp.ToString()).GetCustomAttributes(typeof(StringValue), false) as StringValue[];
					if (attrs.Length > 0)
					{
						string key = attrs[0].Value.ToString();
						mCache[typeof(T).AssemblyQualifiedName + "|" + key] = tmp;
					}
					else
						mCache[typeof(T).AssemblyQualifiedName + "|" + tmp.ToString()] = tmp;
				}
			}

			return (T)mCache[typeof(T).AssemblyQualifiedName + "|" + s];
		}

		public static T GetValueFromEnumDescription<T>(string description) where T : Enum
		{
			// Members with a Description are matched on that text and members without one on their
			// name, using case-sensitive comparison; no match returns default(T), the zero value,
			// which may not be a defined member.
			foreach (System.Reflection.FieldInfo mi in typeof(T).GetFields())
			{
				System.ComponentModel.DescriptionAttribute attribute
				 = Attribute.GetCustomAttribute(mi, typeof(System.ComponentModel.DescriptionAttribute))
				   as System.ComponentModel.DescriptionAttribute;
				if (attribute != null)
				{
					if (attribute.Description == description)
						return (T)mi.GetValue(null);
				}
				else
				{
					if (mi.Name == description)
						return (T)mi.GetValue(null);
				}
			}
			return default(T);
		}
	}
}
