// Stand-in for the Excel object model the add-in calls (Microsoft.Office.Interop.Excel): the host
// program, not rebuilt. Only the members the add-in uses; cells hold their values in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    /// <summary>
    /// A property that takes arguments, as COM's Range[...] and Address[...] do.
    /// </summary>
    public class IndexedProperty<T>
    {
        private readonly Func<object[], T> _get;

        internal IndexedProperty(Func<object[], T> get)
        {
            _get = get;
        }

        public T this[params object[] args] => _get(args);
    }

    public class Application
    {
        internal Application()
        {
            Worksheets = new Sheets(this);
        }

        /// <summary>
        /// No window here: 0, which Windows Forms takes as no owner.
        /// </summary>
        public int Hwnd => 0;

        public object ActiveSheet { get; internal set; }

        public Sheets Worksheets { get; }

        /// <summary>
        /// Answers as a user who accepts the suggested value; Type 8 gives it as a Range.
        /// </summary>
        public dynamic InputBox(string Prompt, object Title, object Default, object Left, object Top, object HelpFile, object HelpContextID, object Type)
        {
            return Equals(Type, 8) ? ((Worksheet)ActiveSheet).Range[Default] : Default;
        }
    }

    public class Sheets : IEnumerable<Worksheet>
    {
        private readonly Application _application;
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        internal Sheets(Application application)
        {
            _application = application;
        }

        public int Count => _sheets.Count;

        /// <summary>
        /// As Excel does: a new sheet before the active one, named SheetN, and made active.
        /// </summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int number = 1;
            while (_sheets.Any(s => s.Name == "Sheet" + number))
                number++;
            var sheet = new Worksheet { Name = "Sheet" + number };
            int active = _sheets.IndexOf(_application.ActiveSheet as Worksheet);
            _sheets.Insert(active < 0 ? _sheets.Count : active, sheet);
            _application.ActiveSheet = sheet;
            return sheet;
        }

        public IEnumerator<Worksheet> GetEnumerator() => _sheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        internal Worksheet()
        {
            Range = new IndexedProperty<Range>(args => Excel.Range.Parse(this, (string)args[0]));
        }

        public string Name { get; set; }

        /// <summary>
        /// Range["A1:C4"], with or without $ signs.
        /// </summary>
        public IndexedProperty<Range> Range { get; }

        public Range Cells => new Range(this, 1, 1, 1048576, 16384);

        /// <summary>
        /// From the first used cell to the last; A1 on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                if (Values.Count == 0)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, Values.Keys.Min(k => k.Item1), Values.Keys.Min(k => k.Item2),
                    Values.Keys.Max(k => k.Item1), Values.Keys.Max(k => k.Item2));
            }
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _top, _left, _bottom, _right;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right)
        {
            _sheet = sheet;
            _top = top;
            _left = left;
            _bottom = bottom;
            _right = right;
            // RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo: always $A$1 style here.
            Address = new IndexedProperty<string>(args => Cell(_top, _left) + (CellCount == 1 ? "" : ":" + Cell(_bottom, _right)));
        }

        public IndexedProperty<string> Address { get; }

        private int CellCount => (_bottom - _top + 1) * (_right - _left + 1);

        /// <summary>
        /// The values as Excel gives them: a 1-based object[rows, columns], null for an empty cell.
        /// </summary>
        public object Value2
        {
            get
            {
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { _bottom - _top + 1, _right - _left + 1 }, new[] { 1, 1 });
                for (int row = _top; row <= _bottom; row++)
                    for (int column = _left; column <= _right; column++)
                    {
                        object value;
                        _sheet.Values.TryGetValue(Tuple.Create(row, column), out value);
                        values[row - _top + 1, column - _left + 1] = value;
                    }
                return values;
            }
        }

        /// <summary>
        /// Sets the value of a cell counted from this range's first cell.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                var key = Tuple.Create(_top + Convert.ToInt32(RowIndex) - 1, _left + Convert.ToInt32(ColumnIndex) - 1);
                if (value == null || value as string == "")
                    _sheet.Values.Remove(key);
                else
                    _sheet.Values[key] = value;
            }
        }

        internal static Range Parse(Worksheet sheet, string address)
        {
            var match = Regex.Match(address.Replace("$", "").Trim().ToUpperInvariant(), @"^([A-Z]{1,3})(\d+)(?::([A-Z]{1,3})(\d+))?$");
            if (!match.Success)
                throw new ArgumentException("Not a range address: " + address);
            int top = int.Parse(match.Groups[2].Value), left = ColumnNumber(match.Groups[1].Value);
            if (!match.Groups[3].Success)
                return new Range(sheet, top, left, top, left);
            int bottom = int.Parse(match.Groups[4].Value), right = ColumnNumber(match.Groups[3].Value);
            return new Range(sheet, Math.Min(top, bottom), Math.Min(left, right), Math.Max(top, bottom), Math.Max(left, right));
        }

        private static int ColumnNumber(string letters)
        {
            return letters.Aggregate(0, (number, letter) => number * 26 + letter - 'A' + 1);
        }

        private static string Cell(int row, int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return "$" + letters + "$" + row;
        }
    }
}
