using System;
using System.Windows.Forms;

namespace BreadDesktop.Forms
{
    /// <summary>
    /// Asks for a new site's title and domain; read title and domain after ShowDialog returns OK.
    /// </summary>
    public partial class SiteAddForm : Form
    {
        public string title;
        public string domain;

        public SiteAddForm()
        {
            InitializeComponent();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            if (this.domainTb.Text.Trim().Equals(""))
            {
                MessageBox.Show("도메인을 입력해 주세요.");
                return;
            }

            this.title = this.titleTb.Text.Trim();
            this.domain = this.domainTb.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
