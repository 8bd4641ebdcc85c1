using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BudgetInterface
{
    public partial class FrmWebsite : Form
    {
        public FrmWebsite(string Name)
        {
            InitializeComponent();
            label2.Text = Name + " does not have a website address entered:";
            txtWebsite.Focus();
        }
        public string Website()
        {
            return txtWebsite.Text;
        }
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtWebsite.Text.Trim() != "";
        }

        private void txtPassword_Validating(object sender, CancelEventArgs e)
        {
            if ((txtWebsite.Text.Trim().Length > 6) && (!txtWebsite.Text.Contains("//")))
            {
                txtWebsite.Text = "http://" + txtWebsite.Text;
            }
        }
        private void btnPaste_Click(object sender, EventArgs e)
        {
            try
            {
                txtWebsite.Text = Clipboard.GetText();
                // Paste uses a lower threshold of five characters, so "ab.uk" is prefixed here but
                // not when typed; any clipboard exception is swallowed.
                if ((txtWebsite.Text.Trim().Length > 5) && (!txtWebsite.Text.Contains("//")))
                {
                    txtWebsite.Text = "http://" + txtWebsite.Text;
                }
            }
            catch
            {
            }
        }

    }
}
