/*
 * Spousal support methods: counties, a user-specified payment or a user-specified formula, with
 * display names given through Description attributes.
 */
using System.ComponentModel;
using west.util;

namespace west.support.state.ca
{
	public enum SpousalSupportMethod
	{
		[Description("Santa Clara")]
		SantaClara,
		Alameda,
		Humboldt,
		Marin,
		Kings,
		[Description("San Diego")]
		[DmIgnore()]
		SanDiego,
		Yolo,
		[Description("User-specified Payment")]
		[EnumAlias("User-Specified")]
		UserSpecified,
		[Description("User-specified Formula")]
		Formula
	}
}
