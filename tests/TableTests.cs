/*
 * Tests open the main window and its table windows and check what the user sees. They cover the
 * button texts, the disabled button while its table is open, column headers, hidden id and
 * colours, and the first row. Rows are added on the server after opening to show that the refresh
 * items reload. Filtering is cleared, and a right click followed by the delete item removes one
 * row from both the server and the grid.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp8.Tests
{
    public class TableTests : Lab
    {
        [Fact]
        public void Start_shows_the_main_window_with_a_button_per_table()
        {
            string[] buttons = null;
            answer(form =>
            {
                Form2 main = form as Form2;
                if (main == null)
                    return false;
                buttons = new[] { main.button1.Text, main.button2.Text, main.button3.Text };
                main.Close();
                return true;
            });
            // Main blocks in its message loop; the timer reads the button texts and closes the
            // main window, which lets Main return.
            typeof(Form2).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal(new[] { "Участки", "Бета", "Гамма" }, buttons);
        }

        [Theory]
        [InlineData(1, "Код участка", "У-1")]
        [InlineData(2, "Имя файла спектра", "b0001.spe")]
        [InlineData(3, "Имя файла спектра", "g0001.spe")]
        public void A_button_opens_its_table_and_stays_disabled_until_it_closes(int baze, string header, string first)
        {
            Form2 main = new Form2();
            main.Show();
            // Clicking the button leaves exactly one window owned by the main window, the table.
            button(main, baze).PerformClick();
            loadBase table = (loadBase)main.OwnedForms.Single();
            // The button stays disabled while its table is open; closing the table enables it
            // again, as the last assertion checks.
            Assert.False(button(main, baze).Enabled);
            Assert.Equal(button(main, baze).Text, table.Text);
            Assert.False(table.dgv.Columns[0].Visible);
            Assert.Equal(header, table.dgv.Columns[1].HeaderText);
            // Column 14 is Aqua in the beta and gamma tables and has no colour set in the plot
            // table.
            Assert.Equal(baze == 1 ? Color.Empty : Color.Aqua, table.dgv.Columns[14].DefaultCellStyle.BackColor);
            Assert.Equal(first, table.dgv[1, 0].Value);
            table.Close();
            Assert.True(button(main, baze).Enabled);
        }

        [Fact]
        public void Both_Refresh_items_reload_the_table_and_keep_its_columns()
        {
            loadBase table = open(2);
            // The row is inserted after the table loaded, so it can show only after the refresh;
            // index fails through First if it is missing.
            sql.insertRows("bd=beta&f1=refresh1.spe&f3=У-1");
            click(table, "обновитьToolStripMenuItem");
            index(table, "refresh1.spe");
            sql.insertRows("bd=beta&f1=refresh2.spe&f3=У-1");
            click(table, "обновитьToolStripMenuItem1");
            index(table, "refresh2.spe");
            // After both reloads, the hidden id column, a header and a colour are checked to be
            // applied again.
            Assert.False(table.dgv.Columns[0].Visible);
            Assert.Equal("Масса, г", table.dgv.Columns[10].HeaderText);
            Assert.Equal(Color.LightBlue, table.dgv.Columns[20].DefaultCellStyle.BackColor);
        }

        [Fact]
        public void Clear_filter_shows_every_row_again()
        {
            sql.insertRows("bd=otbor&f1=filter.spe");
            loadBase table = open(1);
            filter(table, "filter.spe");
            Assert.Equal(1, table.dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            click(table, "очиститьФильтрToolStripMenuItem");
            // With the filter cleared, the grid count equals every plot row on the server.
            Assert.Equal(rows("otbor").Length, table.dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }

        [Fact]
        public void Delete_removes_the_clicked_row_from_the_server_and_the_grid()
        {
            sql.insertRows("bd=gamma&f1=delete.spe&f3=У-1");
            loadBase table = open(3);
            int r = index(table, "delete.spe");
            // The row is scrolled into view because GetCellDisplayRectangle returns an empty
            // rectangle for rows not on screen.
            table.dgv.FirstDisplayedScrollingRowIndex = r;
            table.dgv.CurrentCell = table.dgv[1, r];
            Rectangle cell = table.dgv.GetCellDisplayRectangle(1, r, false);
            // The handler gets a right button press 5 pixels inside the cell, as a real click
            // there would send.
            raise(table, "dgv_MouseDown", table.dgv, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0));
            click(table, "удалитьToolStripMenuItem");
            Assert.DoesNotContain(rows("gamma"), g => (string)g["f1"] == "delete.spe");
            Assert.DoesNotContain(table.dgv.Rows.Cast<DataGridViewRow>(), g => Equals(g.Cells[1].Value, "delete.spe"));
            // Another gamma row remains on the server, so the delete removed just the chosen row.
            Assert.Contains(rows("gamma"), g => (string)g["f1"] == "g0001.spe");
        }
    }
}
