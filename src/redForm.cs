using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace WindowsFormsApp8
{
    /// <summary>
    /// What the editors lesRed, betaRed and gammaRed share. Box textBoxK holds grid column K-1 of the
    /// table window baza, so textBox1 is the hidden id, and each other box is captioned with the
    /// header of its column.
    /// </summary>
    public class redForm : Form
    {
        protected loadBase baza;
        protected ApiSql sql = new ApiSql();
        /// <summary>
        /// The grid row that a save writes back to.
        /// </summary>
        public int IndexRow;

        public redForm(loadBase baza)
        {
            this.baza = baza;
        }

        private TextBox box(int k)
        {
            return (TextBox)Controls["textBox" + k];
        }

        /// <summary>
        /// How many boxes the editor has, textBox1 included.
        /// </summary>
        private int count()
        {
            int n = 1;
            while (Controls.ContainsKey("textBox" + (n + 1)))
                n++;
            return n;
        }

        protected override void OnLoad(EventArgs e)
        {
            for (int k = 2, n = count(); k <= n; k++)
                Controls.Add(new Label { Text = baza.MyDataGridView.Columns[k - 1].HeaderText, AutoSize = true, Location = new Point(box(k).Left - 190, box(k).Top + 3) });
            base.OnLoad(e);
        }

        /// <summary>
        /// "&amp;f1=…&amp;f2=…" from textBox2 on, each value escaped for the form body.
        /// </summary>
        protected string fields()
        {
            string form = "";
            for (int k = 2, n = count(); k <= n; k++)
                form += "&f" + (k - 1) + "=" + WebUtility.UrlEncode(box(k).Text);
            return form;
        }

        /// <summary>
        /// Saves the boxes as the record whose id is in textBox1, on the server and in grid row
        /// IndexRow.
        /// </summary>
        protected void update(string table)
        {
            sql.updateRows("bd=" + table + "&id=" + box(1).Text + fields());
            DataGridViewRow row = baza.MyDataGridView.Rows[IndexRow];
            for (int k = 2, n = count(); k <= n; k++)
                row.Cells[k - 1].Value = box(k).Text;
            Close();
        }
    }
}
