/*
 * Units a time value can carry: seconds, minutes, or no unit.
 */
namespace DrabeTro
{
    public enum TimeUnit
    {
        Seconds,
        Minutes,
        NoUnit,
    }
}
