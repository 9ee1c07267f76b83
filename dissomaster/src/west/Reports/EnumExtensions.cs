using System;
using west;

namespace west.reports
{
	/// <summary>
	/// Enum text for report titles.
	/// </summary>
	internal static class EnumExtensions
	{
		/// <summary>
		/// The enum value's StringValue (or Description) text, as EnumHelper.GetStringValue gives it.
		/// </summary>
		public static string GetStringValue(this Enum value)
		{
			return EnumHelper.GetStringValue(value);
		}
	}
}
