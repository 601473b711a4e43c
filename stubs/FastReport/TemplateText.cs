// Part of the report library's stand-in: fills a plain XML template with the registered data.
// Template format (the stand-in's own, written for the program's Wydruki folder):
//   <Report ReferencedAssemblies="a.dll,b.exe">
//     <Line>text with [fields]</Line>                 one output line
//     <Line If="Duplikat">...</Line>                  only when the parameter is true / non-zero
//     <Line If="CoPokazac=0">...</Line>               only when the parameter's text equals the value
//     <Band Source="qSzczegoly" If="...">             its lines once per row of a registered data source
//       <Line>[Row#]. [qSzczegoly.Nazwa]</Line>
//     </Band>
//   </Report>
// Fields: [Parametr], [Zrodlo.Kolumna] (the band's current row, else the first row; empty when the
// source has no rows), [Sum(Zrodlo.Kolumna)], [Row#]; each may end with :format (e.g. [x.Cena:N2]).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Linq;

namespace FastReport
{
    internal static class TemplateText
    {
        public static List<string> Render(XElement root, IDictionary<string, DataView> data, IDictionary<string, object> parameters)
        {
            var lines = new List<string>();
            RenderChildren(root, data, parameters, null, -1, lines);
            return lines;
        }

        private static void RenderChildren(XElement parent, IDictionary<string, DataView> data, IDictionary<string, object> parameters,
            string bandSource, int bandRow, List<string> lines)
        {
            foreach (XElement el in parent.Elements())
            {
                if (!Condition((string)el.Attribute("If"), parameters))
                    continue;
                if (el.Name.LocalName == "Line")
                {
                    lines.Add(Fill(el.Value, data, parameters, bandSource, bandRow));
                }
                else if (el.Name.LocalName == "Band")
                {
                    string source = (string)el.Attribute("Source");
                    DataView dv;
                    if (source == null || !data.TryGetValue(source, out dv))
                        continue;
                    for (int i = 0; i < dv.Count; i++)
                        RenderChildren(el, data, parameters, source, i, lines);
                }
            }
        }

        private static bool Condition(string cond, IDictionary<string, object> parameters)
        {
            if (string.IsNullOrEmpty(cond))
                return true;
            string[] parts = cond.Split(new[] { '=' }, 2);
            object value;
            parameters.TryGetValue(parts[0].Trim(), out value);
            if (parts.Length == 2)
                return Convert.ToString(value, CultureInfo.InvariantCulture) == parts[1].Trim();
            if (value is bool)
                return (bool)value;
            return value != null && value != DBNull.Value && Convert.ToString(value, CultureInfo.InvariantCulture) != "0"
                && Convert.ToString(value, CultureInfo.InvariantCulture) != string.Empty;
        }

        private static string Fill(string text, IDictionary<string, DataView> data, IDictionary<string, object> parameters,
            string bandSource, int bandRow)
        {
            var sb = new StringBuilder();
            int pos = 0;
            while (pos < text.Length)
            {
                int open = text.IndexOf('[', pos);
                int close = open < 0 ? -1 : text.IndexOf(']', open);
                if (close < 0)
                {
                    sb.Append(text, pos, text.Length - pos);
                    break;
                }
                sb.Append(text, pos, open - pos);
                string field = text.Substring(open + 1, close - open - 1);
                string format = null;
                int colon = field.IndexOf(':');
                if (colon >= 0)
                {
                    format = field.Substring(colon + 1);
                    field = field.Substring(0, colon);
                }
                bool found;
                object value = Value(field.Trim(), data, parameters, bandSource, bandRow, out found);
                sb.Append(found ? Format(value, format) : text.Substring(open, close - open + 1));
                pos = close + 1;
            }
            return sb.ToString();
        }

        private static object Value(string field, IDictionary<string, DataView> data, IDictionary<string, object> parameters,
            string bandSource, int bandRow, out bool found)
        {
            found = true;
            if (field == "Row#")
                return bandRow + 1;
            object value;
            if (parameters.TryGetValue(field, out value))
                return value;
            if (field.StartsWith("Sum(", StringComparison.OrdinalIgnoreCase) && field.EndsWith(")"))
            {
                DataView dv;
                string column;
                if (Column(field.Substring(4, field.Length - 5), data, out dv, out column))
                {
                    decimal sum = 0m;
                    foreach (DataRowView row in dv)
                        if (row[column] != DBNull.Value)
                            sum += Convert.ToDecimal(row[column]);
                    return sum;
                }
            }
            else
            {
                DataView dv;
                string column;
                if (Column(field, data, out dv, out column))
                {
                    int row = string.Equals(field.Substring(0, field.IndexOf('.')), bandSource, StringComparison.OrdinalIgnoreCase) ? bandRow : 0;
                    return row >= 0 && row < dv.Count ? dv[row][column] : null;
                }
            }
            found = false;
            return null;
        }

        private static bool Column(string field, IDictionary<string, DataView> data, out DataView dv, out string column)
        {
            dv = null;
            column = null;
            int dot = field.IndexOf('.');
            if (dot < 0 || !data.TryGetValue(field.Substring(0, dot), out dv))
                return false;
            column = field.Substring(dot + 1);
            return dv.Table.Columns.Contains(column);
        }

        private static string Format(object value, string format)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            if (format != null && value is IFormattable)
                return ((IFormattable)value).ToString(format, CultureInfo.CurrentCulture);
            // A bool prints as tak or nie, and a date prints with this fixed pattern. FastReport,
            // when no format is set, prints the value's own text in the current culture, such as
            // True or False for a bool.
            if (value is DateTime)
                return ((DateTime)value).ToString(((DateTime)value).TimeOfDay == TimeSpan.Zero ? "dd.MM.yyyy" : "dd.MM.yyyy HH:mm", CultureInfo.CurrentCulture);
            if (value is bool)
                return (bool)value ? "tak" : "nie";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
