/*
 * Formats float, double and decimal values with the en-GB culture, so the result uses a decimal
 * point on any machine: 1.5 gives "1.5" even where the system culture would give "1,5".
 */
using System.Globalization;

namespace WorkBench.Helpers
{
    static public class StringFormatting
    {
        static string cultureSett = "en-GB"; //"en-GB" will represent decimal numbers with a decimal POINT ( . not a comma )

        public static string ToString_WithDecDot(float fl)
        {
            return  fl.ToString(CultureInfo.GetCultureInfo(cultureSett));
        }

        public static string ToString_WithDecDot(double dub)
        {
            return dub.ToString(CultureInfo.GetCultureInfo(cultureSett));
        }

        public static string ToString_WithDecDot(decimal dec)
        {
            return dec.ToString(CultureInfo.GetCultureInfo(cultureSett));
        }

    }
}
