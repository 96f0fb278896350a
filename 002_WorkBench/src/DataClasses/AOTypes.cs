/*
 * Output signal kinds NONE, 0–10 V and 4–20 mA, implicitly numbered 0 to 2.
 */
namespace WorkBench.DataClasses
{
    public enum AOTypes : int
    {
        NONE, ZERO_TO_10_V, FOUR_TO_20_mA
    }
}
