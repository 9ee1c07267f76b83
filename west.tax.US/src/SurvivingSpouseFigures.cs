using System.Collections.Generic;
using System.Reflection;

namespace west.tax.us
{
	/// <summary>
	/// Adds the qualifying widow(er) (SurvivingSpouse) entry to a year's filing-status figures. That
	/// filer uses the joint rate schedule, standard deduction, AMT and phase-out figures, while the
	/// child tax credit phase-out, the Additional Medicare Tax threshold and the Social Security
	/// benefits worksheet base amounts are those of a single filer. The entry is a copy, so it is
	/// added after the other entries are final.
	/// </summary>
	public static class SurvivingSpouseFigures
	{
		private static readonly string[] SingleFigures = { "CtcPhaseout", "AdditionalMedicareBracket", "FicaWkshtLine8", "FicaWkshtLine10" };
		private static readonly MethodInfo ShallowCopy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		public static void Add<T>(IDictionary<FilingStatus, T> data) where T : class
		{
			T single = data[FilingStatus.Single];
			T entry = (T)ShallowCopy.Invoke(data[FilingStatus.MarriedFilingJoint], null);
			foreach (string name in SingleFigures)
			{
				PropertyInfo figure = typeof(T).GetProperty(name);
				if (figure != null && figure.CanWrite)
					figure.SetValue(entry, figure.GetValue(single, null), null);
			}
			data[FilingStatus.SurvivingSpouse] = entry;
		}
	}
}
