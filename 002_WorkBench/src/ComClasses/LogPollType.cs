/*
 * Three log polling kinds with explicit int values 0, 1 and 2.
 */
namespace WorkBench.ComClasses
{
    public enum LogPollType : int
    {
        RRP = 0
        , RP = 1
        , WP = 2
    }
}
