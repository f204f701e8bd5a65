using System;

namespace WindowsFormsApp8
{
    /// <summary>
    /// The editor of a бета measurement double-clicked in its window.
    /// </summary>
    public partial class betaRed : redForm
    {
        public betaRed(loadBase baza) : base(baza)
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            update("beta");
        }
    }
}
