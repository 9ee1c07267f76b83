/*
 * Time units from shortest to longest, Hour = 0 through Year = 4.
 */
namespace west.support.state
{
    public enum TimeUnit
    {
        Hour,
        Day,
        Week,
        Month,
        Year,
    }
}
