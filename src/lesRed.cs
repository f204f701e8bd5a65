using System;

namespace WindowsFormsApp8
{
    /// <summary>
    /// The plot editor: the record double-clicked in the plots window, or a new plot.
    /// </summary>
    public partial class lesRed : redForm
    {
        /// <summary>
        /// 1 when the editor adds a new plot from empty boxes.
        /// </summary>
        public int redak;

        public lesRed(loadBase baza) : base(baza)
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (redak == 1)
            {
                sql.insertRows("bd=otbor" + fields());
                baza.bazaOpen();
                Close();
            }
            else
                update("otbor");
        }
    }
}
