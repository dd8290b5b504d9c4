// Stand-in for Excel and the VSTO runtime, which are the add-in's host and are not rebuilt: loads an
// add-in as VSTO would, holds the workbook in memory and carries out typed commands on the ribbon.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace ExcelStandIn
{
    public class Host
    {
        private readonly ApplicationFactory _factory = new ApplicationFactory();
        private AddInBase _addIn;

        /// <summary>
        /// Opens the CSV file as the active sheet, else an empty sheet.
        /// </summary>
        public Host(string csvPath = null)
        {
            var sheet = (Worksheet)Application.Worksheets.Add();
            if (csvPath == null)
                return;
            sheet.Name = Path.GetFileNameWithoutExtension(csvPath);
            var lines = File.ReadAllLines(csvPath);
            for (int row = 0; row < lines.Length; row++)
            {
                var fields = Regex.Matches(lines[row], "(?:^|,)(\"(?:[^\"]|\"\")*\"|[^,]*)").Cast<Match>()
                    .Select(m => m.Groups[1].Value).ToList();
                for (int column = 0; column < fields.Count; column++)
                {
                    string text = fields[column].StartsWith("\"") ? fields[column].Trim('"').Replace("\"\"", "\"") : fields[column];
                    double number;
                    // Only text that parses as a number in the invariant culture becomes a number,
                    // and any other text stays as it is. Excel, when it opens a CSV, also turns
                    // dates and similar text into values and reads numbers in the user's locale.
                    sheet.Cells[row + 1, column + 1] = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : text;
                }
            }
        }

        public Microsoft.Office.Interop.Excel.Application Application { get; } = new Microsoft.Office.Interop.Excel.Application();

        /// <summary>
        /// Starts the add-in: hands it its factory and Application, creates its ribbons, raises their
        /// Load, then raises Startup.
        /// </summary>
        public void LoadAddIn(Assembly assembly)
        {
            // The add-in class is the first concrete AddInBase subclass found in the assembly,
            // whereas VSTO takes the entry class named in the add-in's manifest.
            var type = assembly.GetTypes().First(t => typeof(AddInBase).IsAssignableFrom(t) && !t.IsAbstract);
            _addIn = (AddInBase)Activator.CreateInstance(type, true);
            _addIn.Initialize(_factory, Application);
            foreach (var ribbon in _addIn.CreateRibbonObjects())
                ribbon.OnLoad();
            _addIn.OnStartup();
        }

        public void Shutdown()
        {
            _addIn?.OnShutdown();
        }

        /// <summary>
        /// Presses a visible ribbon button by its label. An error of the add-in is printed, as Excel
        /// reports it, and the host goes on.
        /// </summary>
        public void Press(string label, TextWriter output)
        {
            var group = Tabs().SelectMany(t => t.Groups).FirstOrDefault(g => g.Items.OfType<RibbonButton>().Any(b => b.Label == label));
            var button = group?.Items.OfType<RibbonButton>().First(b => b.Label == label);
            if (button == null || !button.Visible || !group.Visible)
            {
                output.WriteLine("No visible button \"" + label + "\" on the ribbon.");
                return;
            }
            try
            {
                button.PerformClick();
            }
            catch (Exception ex)
            {
                output.WriteLine("The add-in raised an error: " + ex);
            }
        }

        public string RibbonText()
        {
            var text = new StringBuilder();
            foreach (var tab in Tabs())
            {
                text.AppendLine("Tab \"" + tab.Label + "\"");
                foreach (var group in tab.Groups)
                {
                    text.AppendLine("  Group " + group.Name + (group.Visible ? "" : " (hidden)"));
                    foreach (var item in group.Items)
                        text.AppendLine("    " + item.GetType().Name.Replace("Ribbon", "") + " \"" + item.Label + "\"" + (item.Visible ? "" : " (hidden)"));
                }
            }
            return text.ToString();
        }

        public string SheetText(string name = null)
        {
            var sheet = name == null ? (Worksheet)Application.ActiveSheet : Application.Worksheets.FirstOrDefault(s => s.Name == name);
            if (sheet == null)
                return "No sheet \"" + name + "\".\n";
            var values = (object[,])sheet.UsedRange.Value2;
            var text = new StringBuilder(sheet.Name + " " + sheet.UsedRange.Address[true, true, XlReferenceStyle.xlA1, false, null] + "\n");
            for (int row = 1; row <= values.GetLength(0); row++)
            {
                var cells = Enumerable.Range(1, values.GetLength(1)).Select(column => Convert.ToString(values[row, column], CultureInfo.InvariantCulture));
                text.AppendLine(string.Join(",", cells.Select(c => c.Contains(",") || c.Contains("\"") ? "\"" + c.Replace("\"", "\"\"") + "\"" : c)));
            }
            return text.ToString();
        }

        /// <summary>
        /// Carries out one typed command; false for quit.
        /// </summary>
        public bool Execute(string line, TextWriter output)
        {
            string command = line.Trim().Split(' ')[0].ToLowerInvariant();
            string argument = line.Trim().Substring(command.Length).Trim();
            switch (command)
            {
                case "ribbon":
                    output.Write(RibbonText());
                    break;
                case "press":
                    Press(argument, output);
                    break;
                case "sheet":
                    output.Write(SheetText(argument == "" ? null : argument));
                    break;
                case "sheets":
                    foreach (var sheet in Application.Worksheets)
                        output.WriteLine(sheet.Name + (sheet == Application.ActiveSheet ? " (active)" : ""));
                    break;
                case "quit":
                    return false;
                case "":
                    break;
                default:
                    output.WriteLine("Commands: ribbon | press <button label> | sheets | sheet [name] | quit");
                    break;
            }
            return true;
        }

        private System.Collections.Generic.IEnumerable<RibbonTab> Tabs()
        {
            return _factory.GetRibbonFactory().Ribbons.SelectMany(r => r.Tabs);
        }
    }
}
