/*
 * Property-only attribute holding one flag, IsPeriodic, set when it is applied.
 */
using System;

namespace west
{
	[AttributeUsage(AttributeTargets.Property)]
    public class PeriodicAttribute : Attribute
	{
		public bool IsPeriodic;
		
		public PeriodicAttribute(bool isPeriodic)
		{
			IsPeriodic = isPeriodic;
		}
	}
}
