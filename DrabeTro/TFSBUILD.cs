/*
 * Holds the build string that InfoPage shows in its Build row.
 */
namespace DrabeTro
{
    public static class TFSBUILD
    {

        public static string build = "1.0.15";
    }
}
