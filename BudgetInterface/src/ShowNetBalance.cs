/*
 * A user control where the user enters a starting balance and can tick a box to use it. The box
 * follows the dataset's ShowNetBalance setting. UpdateNow is raised when the box changes, or when
 * an edited amount passes validation.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BudgetBusiness;
using BudgetInterface.Properties;

namespace BudgetInterface {
    public partial class ShowNetBalance : UserControl {
        private EventHandler updateNowHandler;
        private bool showCheckbox = false;

        public event EventHandler UpdateNow {
            add { updateNowHandler += value; }
            remove { updateNowHandler -= value; }
        }
        public ShowNetBalance() {
            InitializeComponent();
        }
        public void SetData(BudDS ds, string Title) {
            // Clearing CurrentDS first makes the CheckedChanged handler return early, so loading
            // the stored setting into the box raises no UpdateNow.
            CurrentDS = null;

            if (!ds.CurrentSettings.IsShowNetBalanceNull())
                optShow.Checked = ds.CurrentSettings.ShowNetBalance;

            CurrentDS = ds;
            ds.Settings.ShowNetBalanceChanged += new EventHandler(UpdateCheck);

            lbl.Text = "Start accounts balance from " + ds.Currency + ":";
        }

        /// <summary>
        /// Assigns only when the values differ, so a matching setting fires no CheckedChanged and
        /// no extra UpdateNow.
        /// </summary>
        private void UpdateCheck(object sender, EventArgs e) {
            if (optShow.Checked != CurrentDS.Settings[0].ShowNetBalance)
                optShow.Checked = CurrentDS.Settings[0].ShowNetBalance;
        }

        private void autoUpdateCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (CurrentDS == null) return;

            if (showCheckbox)
                txtAmount.Enabled = optShow.Checked;
            else
                txtAmount.Enabled = true;
            updateNowHandler(this, EventArgs.Empty);
        }

        public float Amount {
            get {
                // float.MinValue is returned as a marker when multiple accounts are allowed and
                // the box is unticked.
                if (Settings.Default.AllowMultipleAccounts && !optShow.Checked)
                    return float.MinValue;

                if (txtAmount.Text == "")
                    return 0;
                else
                    return float.Parse(txtAmount.Text);
            }
            set {
                // Rounds to two decimals with thousands separators, e.g. 1234.567 shows as
                // "1,234.57".
                txtAmount.Text = value.ToString("#,##0.##");
            }
        }


        /// <summary>
        /// Without a visible box, the amount always counts as chosen.
        /// </summary>
        public bool Checked() {
            if (!showCheckbox)
                return true;
            else
                return optShow.Checked;
        }


        public bool ShowCheckbox {
            get { return showCheckbox; }
            set {
                showCheckbox = value;
                optShow.Visible = value;
                if (value)
                    txtAmount.Enabled = optShow.Checked;
                else
                    txtAmount.Enabled = true;
            }
        }

        private void txtAmount_Validating(object sender, CancelEventArgs e) {
            if (txtAmount.Text == "")
                return;
            float d = 0;
            // Cancelling keeps focus in the box until the text parses, while valid input is
            // reformatted, e.g. "1000" becomes "1,000".
            if (!float.TryParse(txtAmount.Text, out d))
                e.Cancel = true;
            else
                txtAmount.Text = d.ToString("#,##0.##");
        }

        /// <summary>
        /// Set by any text change, reformatting included, and cleared once Validated has raised
        /// UpdateNow, so each edit notifies once.
        /// </summary>
        private bool Changed = false;
        private void txtAmount_Validated(object sender, EventArgs e) {
            if (!Changed) return;
            Changed = false;
            updateNowHandler(this,EventArgs.Empty);
        }

        /// <summary>
        /// Enter after an edit moves focus to the label, which runs validation and then UpdateNow.
        /// </summary>
        private void txtAmount_KeyDown(object sender, KeyEventArgs e) {
            if (!Changed) return;
            if (e.KeyCode == Keys.Return) 
                lbl.Focus();
        }

        private void txtAmount_TextChanged(object sender, EventArgs e) {
            Changed = true;
        }
    }
}
