using System;
using System.Windows.Forms;

namespace BreadDesktop.Forms
{
    /// <summary>
    /// Shows an error message sent by a site's page.
    /// </summary>
    public partial class ErrorForm : Form
    {
        public ErrorForm(string msg)
        {
            InitializeComponent();
            this.msgTb.Text = msg;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
