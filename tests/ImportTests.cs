/*
 * Tests run the "add records" menu item against a folder of spectrum files and check what the
 * server holds afterwards. The import helper answers the folder dialog from a timer by setting the
 * window's folder browser path and pressing OK, then captures the closing message. Running the
 * same folder a second time checks that the duplicate count matches the files already stored. One
 * test builds an empty and then a broken folder to reach the refusal and abort messages; the last
 * checks the duplicate finder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp8.Tests
{
    public class ImportTests : Lab
    {
        static readonly string spectra = Path.Combine(Application.StartupPath, "spectra");

        /// <summary>
        /// Меню → Добавить записи, the folder chosen in the dialog; returns the closing message.
        /// </summary>
        static string import(loadBase table, string folder)
        {
            // Clearing patchSave lets the beta test see that the import stores the chosen folder
            // there.
            Properties.Settings.Default.patchSave = "";
            answer(form =>
            {
                // Returning false for any other window keeps the timer ticking until the dialog
                // opens.
                if (form.GetType().Name != "DialogForm")
                    return false;
                ((FolderBrowserDialog)field(table, "folderBrowserDialog1")).SelectedPath = folder;
                form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                return true;
            });
            Func<string> said = message();
            click(table, "добавитьЗаписиToolStripMenuItem1");
            // PerformClick runs the handler synchronously and the message box is closed from
            // inside its modal loop, so the text is already set here.
            return said();
        }

        [Fact]
        public void Beta_import_takes_the_Kuveta_spectra_and_counts_them_as_duplicates_next_time()
        {
            loadBase table = open(2);
            Assert.Equal("Обработка закончена! Обнаружено дубликатов:0", import(table, spectra));
            Assert.Equal(spectra, Properties.Settings.Default.patchSave);
            var first = row("beta", "b1001.spe");
            // Fields f2 to f13 of the first beta spectrum, in column order.
            Assert.Equal(new[] { "Б-1001", "У-1", "Почва", "0-5 см", "Лес & луг", "Сухая", "2024.05.14", "Kuveta", "10.2", "3600", "УМФ-2000", "Сидоров" },
                Enumerable.Range(2, 12).Select(f => (string)first["f" + f]));
            // Fields f14 to f22 hold the measured values, with "<МДА" where none was given.
            Assert.Equal(new[] { "150", "12", "6", "410", "14", "28", "<МДА", "<МДА", "<МДА" },
                Enumerable.Range(14, 9).Select(f => (string)first["f" + f]));
            var second = row("beta", "b1002.spe");
            Assert.Equal(new[] { "95", "15", "7", "<МДА", "<МДА", "<МДА", "22", "30", "5" },
                Enumerable.Range(14, 9).Select(f => (string)second["f" + f]));
            // The beta import must skip the gamma spectrum that lies in the same folder.
            Assert.DoesNotContain(rows("beta"), b => (string)b["f1"] == "g1001.spe");
            int count = rows("beta").Length;
            // Both beta files are already stored, so the second run counts 2 duplicates and the
            // row count stays unchanged.
            Assert.Equal("Обработка закончена! Обнаружено дубликатов:2", import(table, spectra));
            Assert.Equal(count, rows("beta").Length);
        }

        [Fact]
        public void Gamma_import_takes_the_other_spectra_and_keeps_the_МДА_of_a_value_below_it()
        {
            loadBase table = open(3);
            Assert.Equal("Обработка закончена! Обнаружено дубликатов:0", import(table, spectra));
            var spectrum = row("gamma", "g1001.spe");
            Assert.Equal(new[] { "Сухая+влажная", "2024.05.16", "Marinelli", "402.7", "7200", "Canberra", "Орлова" },
                Enumerable.Range(7, 7).Select(f => (string)spectrum["f" + f]));
            // Fields f14 to f25 of the gamma spectrum; the two "<МДА" entries keep the MDA of a
            // value below it.
            Assert.Equal(new[] { "310", "6", "3", "520", "9", "20", "<МДА", "<МДА", "7", "18", "25", "8" },
                Enumerable.Range(14, 12).Select(f => (string)spectrum["f" + f]));
            // No beta file, whose name starts with b1, may land in the gamma table.
            Assert.DoesNotContain(rows("gamma"), g => ((string)g["f1"]).StartsWith("b1"));
            // Only the one gamma file repeats, so one duplicate is counted.
            Assert.Equal("Обработка закончена! Обнаружено дубликатов:1", import(table, spectra));
        }

        [Fact]
        public void A_folder_without_readable_spectra_is_refused()
        {
            // A GUID folder name keeps runs from sharing files.
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Assert.Equal("Проверьте файлы", import(open(2), empty));
            // An .fp3 file with unclosed tags makes both the beta and the gamma import stop with
            // an error message.
            File.WriteAllText(Path.Combine(empty, "broken.fp3"), "<fp3><b3>");
            Assert.StartsWith("Обработка прервана: ", import(open(2), empty));
            Assert.StartsWith("Обработка прервана: ", import(open(3), empty));
            Directory.Delete(empty, true);
        }

        [Fact]
        public void Find_duplicates_shows_the_rows_that_share_a_spectrum_file()
        {
            // Two rows share f1 and differ only in f2, so the result can tell them apart.
            sql.insertRows("bd=gamma&f1=twin.spe&f3=У-1&f2=first");
            sql.insertRows("bd=gamma&f1=twin.spe&f3=У-1&f2=second");
            loadBase table = open(3);
            click(table, "найтиДубликатыToolStripMenuItem");
            var shown = table.dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            Assert.Equal(new[] { "first", "second" }, shown.Where(r => Equals(r.Cells[1].Value, "twin.spe")).Select(r => r.Cells[2].Value));
            var all = rows("gamma");
            // Each shown row's file must occur more than once among all gamma rows on the server.
            Assert.All(shown, r => Assert.True(all.Count(g => Equals((string)g["f1"], r.Cells[1].Value)) > 1));
        }
    }
}
