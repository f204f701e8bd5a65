using System;
using System.Windows.Forms;

namespace WindowsFormsApp8
{
    /// <summary>
    /// The main window: one button per table. A button stays disabled while its table's window is
    /// open, and loadBase_FormClosing enables it again.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            open(1, button1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            open(2, button2);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            open(3, button3);
        }

        private void open(int baze, Button button)
        {
            loadBase table = new loadBase();
            table.baze = baze;
            table.nameBase = button.Text;
            table.Owner = this;
            table.Show();
            button.Enabled = false;
        }
    }
}
