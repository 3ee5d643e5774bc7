/*
 * Subscription states numbered implicitly from InTrialPeriod 0 to SubscriptionActive 5.
 */
namespace PellaNex.General
{
    public enum ESubscriptionStatus
    {
        InTrialPeriod = 0,
        TrialExpired,
        SubscriptionExpired,
        InExtendedTrialPeriod,
        ExtendedTrialExpired,
        SubscriptionActive,
    }
}
