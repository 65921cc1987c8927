// Stand-in for the Csv library's CsvReader, CsvWriter, CsvOptions, HeaderMode and ICsvLine (read by
// column number; Comparer and Aliases, for reading by header name, are kept only). Fields
// are split on Separator ('\0': the first of , ; tab | found in the first row), may be enclosed in
// double quotes (and single quotes when allowed), with "" or \" for a quote inside; enclosed fields
// may span lines when allowed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Csv
{
    public enum HeaderMode
    {
        HeaderPresent,
        HeaderAbsent,
    }

    public class CsvOptions
    {
        public int RowsToSkip { get; set; }
        public Func<string, int, bool> SkipRow { get; set; }
        public char Separator { get; set; }
        public bool TrimData { get; set; }
        public IEqualityComparer<string> Comparer { get; set; }
        public HeaderMode HeaderMode { get; set; }
        public bool ValidateColumnCount { get; set; }
        public bool ReturnEmptyForMissingColumn { get; set; }
        public ICollection<string[]> Aliases { get; set; }
        public bool AllowNewLineInEnclosedFieldValues { get; set; }
        public bool AllowBackSlashToEscapeQuote { get; set; }
        public bool AllowSingleQuoteToEncloseFieldValues { get; set; }
        public string NewLine { get; set; } = Environment.NewLine;
    }

    public interface ICsvLine
    {
        /// <summary>
        /// This stub reads by column number only; the library's ICsvLine also reads by header name
        /// and exposes Headers and Values.
        /// </summary>
        string this[int index] { get; }
    }

    internal class CsvLine : ICsvLine
    {
        private readonly string[] values;
        private readonly int index;
        private readonly CsvOptions options;

        public CsvLine(string[] values, int index, CsvOptions options)
        {
            this.values = values;
            this.index = index;
            this.options = options;
        }

        public string this[int column]
        {
            get
            {
                if (column < values.Length) return values[column];
                if (options.ReturnEmptyForMissingColumn) return "";
                throw new IndexOutOfRangeException("Column " + column + " is missing in line " + index + ".");
            }
        }
    }

    public static class CsvReader
    {
        public static IEnumerable<ICsvLine> ReadFromText(string csv, CsvOptions options = null)
        {
            options = options ?? new CsvOptions();
            List<string> rows = SplitRows(csv ?? "", options);
            int columns = -1;
            char separator = options.Separator;
            int index = 0;
            for (int r = 0; r < rows.Count; r++)
            {
                string row = rows[r];
                if (r < options.RowsToSkip || (options.SkipRow != null && options.SkipRow(row, r))) continue;
                if (separator == '\0') separator = new[] { ',', ';', '\t', '|' }.FirstOrDefault(c => row.IndexOf(c) >= 0) is char c && c != '\0' ? c : ',';
                string[] values = SplitFields(row, separator, options);
                if (columns < 0)
                {
                    columns = values.Length;
                    if (options.HeaderMode == HeaderMode.HeaderPresent) continue;
                }
                if (options.ValidateColumnCount && values.Length != columns)
                    throw new InvalidOperationException("Expected " + columns + " columns, got " + values.Length + " in line " + (index + 1) + ".");
                yield return new CsvLine(values, ++index, options);
            }
        }

        // Rows end at a line break outside an enclosed field (inside one when AllowNewLine... is set).
        private static List<string> SplitRows(string text, CsvOptions options)
        {
            var rows = new List<string>();
            var sb = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quote != '\0')
                {
                    if (ch == '\\' && options.AllowBackSlashToEscapeQuote && i + 1 < text.Length && text[i + 1] == quote) { sb.Append(ch).Append(text[++i]); continue; }
                    if (ch == quote) quote = '\0';
                    else if ((ch == '\r' || ch == '\n') && !options.AllowNewLineInEnclosedFieldValues) quote = '\0';
                }
                else if (ch == '"' || (ch == '\'' && options.AllowSingleQuoteToEncloseFieldValues)) quote = ch;

                if (quote == '\0' && (ch == '\r' || ch == '\n'))
                {
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    rows.Add(sb.ToString());
                    sb.Clear();
                    continue;
                }
                sb.Append(ch);
            }
            if (sb.Length > 0) rows.Add(sb.ToString());
            return rows;
        }

        private static string[] SplitFields(string row, char separator, CsvOptions options)
        {
            var fields = new List<string>();
            var sb = new StringBuilder();
            char quote = '\0';
            bool enclosed = false;
            for (int i = 0; i < row.Length; i++)
            {
                char ch = row[i];
                if (quote != '\0')
                {
                    if (ch == '\\' && options.AllowBackSlashToEscapeQuote && i + 1 < row.Length && row[i + 1] == quote) sb.Append(row[++i]);
                    else if (ch == quote && i + 1 < row.Length && row[i + 1] == quote) sb.Append(row[++i]);
                    else if (ch == quote) quote = '\0';
                    else sb.Append(ch);
                }
                else if ((ch == '"' || (ch == '\'' && options.AllowSingleQuoteToEncloseFieldValues)) && sb.ToString().Trim().Length == 0)
                {
                    sb.Clear();
                    quote = ch;
                    enclosed = true;
                }
                else if (ch == separator)
                {
                    fields.Add(Finish(sb, enclosed, options));
                    enclosed = false;
                }
                else sb.Append(ch);
            }
            fields.Add(Finish(sb, enclosed, options));
            return fields.ToArray();
        }

        private static string Finish(StringBuilder sb, bool enclosed, CsvOptions options)
        {
            string v = sb.ToString();
            sb.Clear();
            return options.TrimData && !enclosed ? v.Trim() : v;
        }
    }

    public static class CsvWriter
    {
        public static string WriteToText(string[] headers, IEnumerable<string[]> lines, char separator = ',')
        {
            var sb = new StringBuilder();
            WriteRow(sb, headers, separator);
            foreach (string[] line in lines) WriteRow(sb, line, separator);
            return sb.ToString();
        }

        private static void WriteRow(StringBuilder sb, string[] values, char separator)
        {
            for (int i = 0; i < values.Length; i++)
            {
                if (i > 0) sb.Append(separator);
                string v = values[i] ?? "";
                if (v.IndexOfAny(new[] { separator, '"', '\r', '\n' }) >= 0 || v.StartsWith(" ") || v.EndsWith(" "))
                    v = "\"" + v.Replace("\"", "\"\"") + "\"";
                sb.Append(v);
            }
            sb.AppendLine();
        }
    }
}
