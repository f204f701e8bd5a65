using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp8.Tests
{
    public class EditorTests : Lab
    {
        [Theory]
        [InlineData(1, "otbor")]
        [InlineData(2, "beta")]
        [InlineData(3, "gamma")]
        public void Double_click_edits_the_record_on_the_server_and_in_the_grid(int baze, string name)
        {
            sql.insertRows("bd=" + name + "&f1=edit.spe&f3=У-1");
            loadBase table = open(baze);
            int r = index(table, "edit.spe");
            table.dgv.ClearSelection();
            table.dgv.Rows[r].Selected = true;
            raise(table, "dgv_CellClick", table.dgv, new DataGridViewCellEventArgs(1, r));
            answer(form =>
            {
                if (!(form is redForm))
                    return false;
                Assert.Equal("edit.spe", form.Controls["textBox2"].Text);
                form.Controls["textBox11"].Text = "42.5";
                click(form, "button1");
                return true;
            });
            raise(table, "dgv_DoubleClick", table.dgv, null);
            Assert.Equal("42.5", table.dgv[10, r].Value);
            var saved = row(name, "edit.spe");
            Assert.Equal("42.5", (string)saved["f10"]);
            Assert.Equal("У-1", (string)saved["f3"]);
        }

        [Fact]
        public void A_new_plot_is_saved_as_typed_and_shown_in_the_plots_window()
        {
            loadBase table = open(1);
            click(table, "добавитьЗаписиToolStripMenuItem1");
            lesRed editor = (lesRed)Application.OpenForms["lesRed"];
            editor.textBox2.Text = "У-2";
            editor.textBox5.Text = "+5 & 10";
            editor.textBox32.Text = "Смирнова";
            click(editor, "button1");
            var plot = row("otbor", "У-2");
            Assert.Equal("+5 & 10", (string)plot["f4"]);
            Assert.Equal("Смирнова", (string)plot["f31"]);
            Assert.Equal("+5 & 10", table.dgv[4, index(table, "У-2")].Value);
        }
    }
}
