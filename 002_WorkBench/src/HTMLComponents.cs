/*
 * Produces small HTML fragments for certificate output, each returned as a string array so callers
 * can append it directly with AddRange. Title helpers map to heading levels 1 to 3, and row
 * helpers emit tr blocks with a th key cell and td value cells. Open and close helpers for tables
 * and divs must be paired by the caller, because nothing here tracks nesting. Text passed in is
 * concatenated into the markup as given.
 */
namespace WorkBench
{
    public static class HTMLComponents
    {
        const string classNoBreak = "nopagebreak";


        public static string[] MainTitle(string title)
        {
            return TitleGen(1, title);
        }

        public static string[] SectionTitle(string title)
        {
            return TitleGen(2, title);
        }

        public static string[] TableTitle(string title)
        {
            return TitleGen(3, title);
        }

        /// <summary>
        /// Builds one heading line; for hNum 2 and the title "Results" it returns
        /// "&lt;h2&gt;Results&lt;/h2&gt;".
        /// </summary>
        static string[] TitleGen(int hNum, string title)
        {
            return new string[] { "<h" + hNum + ">" + title + "</h" + hNum + ">" };
        }


        public static string[] Note(string text)
        {
            return new string[] { "<p>" + text + "</p>" };
        }



        public static string[] TableRow(string key, string value)
        {
            return new string[] { "<tr>", "<th>" + key + "</th>", "<td>" + value + "</td>", "</tr>" };
        }

        /// <summary>
        /// Header row for three columns: the key cell holds a non-breaking space so it stays empty,
        /// while both value cells carry the subhead class.
        /// </summary>
        public static string[] TableRow_2Vals_Header(string value1, string value2)
        {
            return new string[] { "<tr>", "<th>&nbsp;</th>", "<td class=\"subhead\">" + value1 + "</td>", "<td class=\"col3 subhead\">" + value2 + "</td>", "</tr>" };
        }
        /// <summary>
        /// Puts &amp;nbsp; in the key cell so the row still has three cells and lines up with keyed
        /// rows.
        /// </summary>
        public static string[] TableRow_2Vals(string value1, string value2)
        {
            return TableRow_2Vals("&nbsp;", value1, value2);
        }
        public static string[] TableRow_2Vals(string key, string value1, string value2)
        {
            return new string[] { "<tr>", "<th scope=\"row\">" + key + "</th>", "<td>" + value1 + "</td>", "<td class=\"col3\">" + value2 + "</td>", "</tr>" };
        }


        public static string[] OpenTableFullWidth()
        {
            return new string[] { "<table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">" };
        }
        public static string[] OpenTable(bool noBreak)
        {
            // With noBreak true the tag becomes <table class="nopagebreak">; otherwise it is a
            // bare <table>.
            string nb = noBreak ? " class=\"nopagebreak\"" : "";
            return new string[] { "<table" + nb + ">" };
        }
        public static string[] CloseTable()
        {
            return new string[] { "</table>" };
        }

        public static string[] OpenDiv(bool noBreak)
        {
            string nb = noBreak ? " class=\"nopagebreak\"" : "";
            return new string[] { "<div" + nb + ">" };
        }
        public static string[] CloseDiv()
        {
            return new string[] { "</div>" };
        }
    }
}
