/*
 * Names four tabs, valued 0 to 3 in declaration order.
 */
namespace TalroDor
{
    public enum VSTab
    {
        Welcome,
        ComboPack,
        RateSettings,
        ShareSettings
    }
}
