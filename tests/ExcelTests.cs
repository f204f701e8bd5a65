/*
 * Tests drive the export and join menu items of a table window and check the tab-separated file
 * that appears beside the named template once the sheet is shown. They expect it to hold the
 * template's header line followed by the filtered grid row, with the join also putting the
 * matching plot's columns first. The error tests read the message box through Lab's timer-based
 * answer and check the status label.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp8.Tests
{
    public class ExcelTests : Lab
    {
        /// <summary>
        /// The lines of the sheet that the Excel stand-in writes once Excel is shown.
        /// </summary>
        static string[] sheet(string template, Action start)
        {
            // Deleting first keeps a file left by an earlier test from satisfying the wait before
            // start has written a new one.
            File.Delete(template + ".tsv");
            start();
            string[] lines = null;
            wait(() =>
            {
                // FileNotFoundException is an IOException, so a missing or still-locked file is
                // swallowed and the poll tries again on the next round.
                try { lines = File.ReadAllLines(template + ".tsv"); }
                catch (IOException) { }
                return lines != null;
            });
            return lines;
        }

        static string shown(loadBase table, int r)
        {
            // Skip(1) drops column 0, the hidden id column, so the line holds only the shown
            // values joined by tabs.
            return string.Join("\t", table.dgv.Rows[r].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));
        }

        [Fact]
        public void Export_writes_the_grid_below_the_template_header_without_the_id()
        {
            loadBase table = open(3);
            filter(table, "g0001.spe");
            string[] lines = sheet("Гамма.xls", () => click(table, "выводВExcelToolStripMenuItem"));
            // TrimEnd strips the template's trailing newline, so the sheet is expected to be
            // exactly two lines: the header, then the grid row.
            Assert.Equal(new[] { File.ReadAllText("Гамма.xls").TrimEnd('\n'), shown(table, 0) }, lines);
        }

        [Fact]
        public void Export_without_the_server_shows_the_error()
        {
            loadBase table = open(3);
            Func<string> said = message();
            // Port 1 makes the request fail, and the finally restores LAB_SERVER so later tests in
            // the non-parallel collection reach the real server.
            Properties.Settings.Default["server"] = "http://localhost:1/";
            try
            {
                click(table, "выводВExcelToolStripMenuItem");
                wait(() => said() != null);
            }
            finally { Properties.Settings.Default["server"] = Environment.GetEnvironmentVariable("LAB_SERVER"); }
            Assert.StartsWith("Ошибка: ", said());
        }

        [Fact]
        public void Join_writes_each_row_beside_its_plot()
        {
            loadBase table = open(2);
            filter(table, "b0001.spe");
            string[] lines = sheet("BetaUchastki.xlsx", () =>
            {
                click(table, "объединитьСУчасткамиToolStripMenuItem");
                click(table, "объединитьСУчасткамиToolStripMenuItem");
            });
            var plot = row("otbor", "У-1");
            // The expected prefix is plot fields f1 to f12 and f14, skipping f13, in that order.
            string plotColumns = string.Join("\t", new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 14 }.Select(f => (string)plot["f" + f]));
            Assert.Equal(new[] { File.ReadAllText("BetaUchastki.xlsx").TrimEnd('\n'), plotColumns + "\t" + shown(table, 0) }, lines);
            // The label turns to "Окончено" once the join has finished, after the sheet appears.
            wait(() => ((Label)field(table, "label1")).Text == "Окончено");
        }

        [Fact]
        public void Join_of_a_row_without_a_plot_shows_the_error()
        {
            // The new beta row's f3 is "Нет", for which no plot exists, so the join has nothing to
            // pair it with.
            sql.insertRows("bd=beta&f1=lost.spe&f3=Нет");
            loadBase table = open(2);
            filter(table, "lost.spe");
            Func<string> said = message();
            click(table, "объединитьСУчасткамиToolStripMenuItem");
            wait(() => said() != null);
            Assert.StartsWith("Ошибка: ", said());
            Assert.Equal("Ошибка", ((Label)field(table, "label1")).Text);
        }
    }
}
