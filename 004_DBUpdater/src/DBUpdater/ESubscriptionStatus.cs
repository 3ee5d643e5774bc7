namespace DBUpdater
{
	/// <summary>
	/// ESubscriptionStatus - enums
	/// </summary>
	public enum ESubscriptionStatus
	{
		/// <summary>
		/// The numeric values may be stored, so existing numbers should not be changed.
		/// </summary>
		InTrialPeriod			= 0 ,
		TrialExpired			= 1 ,
		SubscriptionExpired		= 2 ,
		InExtendedTrialPeriod	= 3 ,
		ExtendedTrialExpired	= 4 ,
		SubscriptionActive		= 5 ,
	}
}
