/*
 * Five retro method options with explicit int values; NULL is last, 4.
 */
namespace WorkBench.ComClasses
{
    public enum RetroMethod : int
    {
        TIME = 0,
        SAMPLES = 1,
        REALTIME = 2,
        WRAPPED = 3,
        NULL = 4
    }
}
