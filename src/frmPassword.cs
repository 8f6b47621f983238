using System;
using System.Windows.Forms;

namespace RarToAnyConverter
{
    public partial class frmPassword : Form
    {
        /// <summary>
        /// The typed password after OK; stays null when the dialog is cancelled or closed.
        /// </summary>
        public String Password = null;

        public frmPassword()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Password = txtPassword.Text;
            Close();
        }
    }
}
