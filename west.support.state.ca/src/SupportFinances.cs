/*
 * Serializable finances type that adds only a constructor to SupportFinancesBase.
 */
using System;

namespace west.support.state.ca
{
	[Serializable]
	public class SupportFinances : SupportFinancesBase
	{
		public SupportFinances(PersonalRelationship personalRelationship) : base(personalRelationship)
		{
		}
	}
}
