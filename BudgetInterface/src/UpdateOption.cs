using System;
using System.Windows.Forms;
using BudgetBusiness;

namespace BudgetInterface {
    /// <summary>
    /// Whether the views update by themselves after each change (the budget's AutoUpdate
    /// setting), and an Update Now button for when they do not. UpdateNow is raised by the button
    /// and when automatic updating is switched on.
    /// </summary>
    public partial class UpdateOption : UserControl {
        public event EventHandler UpdateNow;
        private BudDS CurrentDS;

        public UpdateOption() {
            InitializeComponent();
        }

        public void SetData(BudDS ds) {
            // Cleared first so loading the saved setting raises no UpdateNow.
            CurrentDS = null;
            if (!ds.CurrentSettings.IsAutoUpdateNull())
                autoUpdateCheckBox.Checked = ds.CurrentSettings.AutoUpdate;
            btnUpdateNow.Enabled = !autoUpdateCheckBox.Checked;
            CurrentDS = ds;
        }

        private void autoUpdateCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (CurrentDS == null) return;
            CurrentDS.CurrentSettings.AutoUpdate = autoUpdateCheckBox.Checked;
            btnUpdateNow.Enabled = !autoUpdateCheckBox.Checked;
            if (autoUpdateCheckBox.Checked && UpdateNow != null)
                UpdateNow(this, EventArgs.Empty);
        }

        private void btnUpdateNow_Click(object sender, EventArgs e) {
            if (UpdateNow != null)
                UpdateNow(this, EventArgs.Empty);
        }
    }
}
