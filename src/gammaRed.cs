using System;

namespace WindowsFormsApp8
{
    /// <summary>
    /// The editor of a гамма measurement double-clicked in its window.
    /// </summary>
    public partial class gammaRed : redForm
    {
        public gammaRed(loadBase baza) : base(baza)
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            update("gamma");
        }
    }
}
