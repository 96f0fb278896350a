/*
 * Builds one titled certificate section from key/value tables and renders it either as HTML lines
 * or as CSV rows. A caller creates a CertificateSection, fills SectionTable objects through AddRow
 * and AddAdditionalHtml, adds them with AddTable, then calls GetHTML or GetCSV. Both methods walk
 * the tables in the order they were added. The markup itself comes from HTMLComponents helpers,
 * each returning a string array that is appended line by line.
 */
using System.Collections.Generic;
using System.Linq;

namespace WorkBench
{
    public class CertificateSection
    {
        string title;
        /// <summary>
        /// The number of tables decides whether each table's own title is printed.
        /// </summary>
        List<SectionTable> tables = new List<SectionTable>();

        public CertificateSection(string title)
        {
            this.title = title;
        }

        public void AddTable(SectionTable table)
        {
            tables.Add(table);
        }

        public string[] GetHTML()
        {
            List<string> lines = new List<string>();

            // This outer no-break div wraps the section title together with the first table, so
            // the heading stays on the same page as that table.
            lines.AddRange(HTMLComponents.OpenDiv(true));
            lines.AddRange(HTMLComponents.SectionTitle(title));

            for(int t = 0; t < tables.Count; t++)
            {
                SectionTable table = tables[t];

                lines.AddRange(HTMLComponents.OpenDiv(true));
                // A table title appears only when the section holds two or more tables; a lone
                // table is labelled by the section title alone.
                if (tables.Count > 1)
                {
                    lines.AddRange(HTMLComponents.TableTitle(table.title));
                }

                if (table.additionalHtml_PreTable.Count > 0)
                {
                    lines.AddRange(table.additionalHtml_PreTable);
                }

                lines.AddRange(HTMLComponents.OpenTable(false));

                foreach (KeyValue kv in table.keyValuePairs)
                {
                    lines.AddRange(HTMLComponents.TableRow(kv.key, kv.value));
                }

                lines.AddRange(HTMLComponents.CloseTable());

                if (table.additionalHtml_PostTable.Count > 0)
                {
                    lines.AddRange(table.additionalHtml_PostTable);
                }

                lines.AddRange(HTMLComponents.CloseDiv());
                // Closes the outer div opened before the loop, so later tables each sit only in
                // their own div.
                if (t == 0) { lines.AddRange(HTMLComponents.CloseDiv()); }
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Each array is one CSV row: the title, a blank row, then for each table an optional title
        /// row, one two-cell row per pair and a blank separator. One table with two rows gives five
        /// rows in all.
        /// </summary>
        public List<string[]> GetCSV()
        {
            List<string[]> lines = new List<string[]>();

            lines.Add(new string[] { title });
            lines.Add(new string[] { "" });

            for (int t = 0; t < tables.Count; t++)
            {
                SectionTable table = tables[t];

                if (tables.Count > 1)
                {
                    lines.Add(new string[] { table.title });
                }

                foreach (KeyValue kv in table.keyValuePairs)
                {
                    lines.Add(new string[] { kv.key, kv.value });
                }
                lines.Add(new string[] { "" });
            }
            return lines;
        }
    }

    public class SectionTable
    {
        public string title = "";
        public List<KeyValue> keyValuePairs = new List<KeyValue>();
        /// <summary>
        /// Raw HTML lines placed inside the table's div, before and after the table element; GetCSV
        /// leaves them out.
        /// </summary>
        public List<string> additionalHtml_PreTable = new List<string>();
        public List<string> additionalHtml_PostTable = new List<string>();

        public SectionTable() { }
        public SectionTable(string title)
        {
            this.title = title;
        }

        public void AddRow(string key, string value)
        {
            keyValuePairs.Add(new KeyValue(key, value));
        }

        /// <summary>
        /// preTable picks which list receives the lines, and repeated calls append in order.
        /// </summary>
        public void AddAdditionalHtml(string[] html, bool preTable)
        {
            if(preTable)
            {
                additionalHtml_PreTable.AddRange(html);
            }
            else
            {
                additionalHtml_PostTable.AddRange(html);
            }
        }
    }

    public class KeyValue
    {
        public string key;
        public string value;

        public KeyValue(string key, string value)
        {this.key = key; this.value = value;}
    }


    /// <summary>
    /// Holds a lower and an upper bound as doubles.
    /// </summary>
    public class MinMax
    {
        public double min;
        public double max;

        public MinMax() { }
        public MinMax(double min, double max)
        {
            this.min = min;
            this.max = max;
        }
    }
}
