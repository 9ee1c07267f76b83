namespace west.support.state.ca
{
	/// <summary>
	/// Message contexts used by the guideline calculator when it logs to the results.
	/// </summary>
	public static class GdlMessage
	{
		public const MsgContext SsContext = MsgContext.Ss;
		public const MsgContext CsContext = MsgContext.Cs;
	}

	/// <summary>
	/// Index into the low-income adjustment range: TooLo is the award scaled down for a payor
	/// under the threshold, LowIncome the unscaled award.
	/// </summary>
	public enum CsLirRange
	{
		TooLo = 0,
		LowIncome = 1
	}
}
