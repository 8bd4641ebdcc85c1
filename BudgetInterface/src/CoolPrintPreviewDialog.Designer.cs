namespace BudgetInterface
{
    partial class CoolPrintPreviewDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnPageSetup = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cboZoom = new System.Windows.Forms.ToolStripComboBox();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.lblPage = new System.Windows.Forms.ToolStripLabel();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.settingsStrip = new System.Windows.Forms.ToolStrip();
            this.btnLandscape = new System.Windows.Forms.ToolStripButton();
            this.btnGridLines = new System.Windows.Forms.ToolStripButton();
            this.btnSummaryOnly = new System.Windows.Forms.ToolStripButton();
            this.btnInactives = new System.Windows.Forms.ToolStripButton();
            this.btnByPayPeriod = new System.Windows.Forms.ToolStripButton();
            this.btnPerBudgetPeriod = new System.Windows.Forms.ToolStripButton();
            this.btnOptions = new System.Windows.Forms.ToolStripButton();
            this.pnlPages = new System.Windows.Forms.Panel();
            this.picPages = new System.Windows.Forms.PictureBox();
            this.grdReport = new System.Windows.Forms.DataGridView();
            this.toolStrip.SuspendLayout();
            this.settingsStrip.SuspendLayout();
            this.pnlPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnPageSetup,
            this.btnCopy,
            this.toolStripSeparator1,
            this.cboZoom,
            this.btnFirst,
            this.btnPrevious,
            this.lblPage,
            this.btnNext,
            this.btnLast,
            this.toolStripSeparator2,
            this.btnClose});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(784, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(36, 22);
            this.btnPrint.Text = "&Print";
            this.btnPrint.ToolTipText = "Print the report on the printer chosen in Page Setup";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPageSetup
            // 
            this.btnPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPageSetup.Name = "btnPageSetup";
            this.btnPageSetup.Size = new System.Drawing.Size(72, 22);
            this.btnPageSetup.Text = "Page Set&up";
            this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCopy.Enabled = false;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(39, 22);
            this.btnCopy.Text = "C&opy";
            this.btnCopy.ToolTipText = "Copy the report to the clipboard, or export it to a csv file";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cboZoom
            // 
            this.cboZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZoom.Items.AddRange(new object[] {
            "Actual Size",
            "Full Page",
            "Page Width",
            "Two Pages"});
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.Size = new System.Drawing.Size(100, 25);
            this.cboZoom.SelectedIndexChanged += new System.EventHandler(this.cboZoom_SelectedIndexChanged);
            // 
            // btnFirst
            // 
            this.btnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(23, 22);
            this.btnFirst.Text = "|<";
            this.btnFirst.ToolTipText = "First page";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(23, 22);
            this.btnPrevious.Text = "<";
            this.btnPrevious.ToolTipText = "Previous page";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblPage
            // 
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(70, 22);
            this.lblPage.Text = "Page 1 of 1";
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(23, 22);
            this.btnNext.Text = ">";
            this.btnNext.ToolTipText = "Next page";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(23, 22);
            this.btnLast.Text = ">|";
            this.btnLast.ToolTipText = "Last page";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClose
            // 
            this.btnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 22);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // settingsStrip
            // 
            this.settingsStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.settingsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLandscape,
            this.btnGridLines,
            this.btnSummaryOnly,
            this.btnInactives,
            this.btnByPayPeriod,
            this.btnPerBudgetPeriod,
            this.btnOptions});
            this.settingsStrip.Location = new System.Drawing.Point(0, 25);
            this.settingsStrip.Name = "settingsStrip";
            this.settingsStrip.Size = new System.Drawing.Size(784, 25);
            this.settingsStrip.TabIndex = 1;
            // 
            // btnLandscape
            // 
            this.btnLandscape.CheckOnClick = true;
            this.btnLandscape.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnLandscape.Name = "btnLandscape";
            this.btnLandscape.Size = new System.Drawing.Size(67, 22);
            this.btnLandscape.Text = "&Landscape";
            this.btnLandscape.Click += new System.EventHandler(this.btnLandscape_Click);
            // 
            // btnGridLines
            // 
            this.btnGridLines.CheckOnClick = true;
            this.btnGridLines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnGridLines.Name = "btnGridLines";
            this.btnGridLines.Size = new System.Drawing.Size(63, 22);
            this.btnGridLines.Text = "&Grid Lines";
            this.btnGridLines.Click += new System.EventHandler(this.btnGridLines_Click);
            // 
            // btnSummaryOnly
            // 
            this.btnSummaryOnly.CheckOnClick = true;
            this.btnSummaryOnly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSummaryOnly.Name = "btnSummaryOnly";
            this.btnSummaryOnly.Size = new System.Drawing.Size(86, 22);
            this.btnSummaryOnly.Text = "&Summary Only";
            this.btnSummaryOnly.Click += new System.EventHandler(this.btnSummaryOnly_Click);
            // 
            // btnInactives
            // 
            this.btnInactives.CheckOnClick = true;
            this.btnInactives.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnInactives.Name = "btnInactives";
            this.btnInactives.Size = new System.Drawing.Size(91, 22);
            this.btnInactives.Text = "&Inactive Items";
            this.btnInactives.Click += new System.EventHandler(this.btnInactives_Click);
            // 
            // btnByPayPeriod
            // 
            this.btnByPayPeriod.CheckOnClick = true;
            this.btnByPayPeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnByPayPeriod.Name = "btnByPayPeriod";
            this.btnByPayPeriod.Size = new System.Drawing.Size(84, 22);
            this.btnByPayPeriod.Text = "By Pay Pe&riod";
            this.btnByPayPeriod.Click += new System.EventHandler(this.btnByPayPeriod_Click);
            // 
            // btnPerBudgetPeriod
            // 
            this.btnPerBudgetPeriod.CheckOnClick = true;
            this.btnPerBudgetPeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnPerBudgetPeriod.Name = "btnPerBudgetPeriod";
            this.btnPerBudgetPeriod.Size = new System.Drawing.Size(104, 22);
            this.btnPerBudgetPeriod.Text = "Per &Budget Period";
            this.btnPerBudgetPeriod.Click += new System.EventHandler(this.btnPerBudgetPeriod_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.CheckOnClick = true;
            this.btnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(53, 22);
            this.btnOptions.Text = "Op&tions";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // pnlPages
            // 
            this.pnlPages.AutoScroll = true;
            this.pnlPages.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlPages.Controls.Add(this.picPages);
            this.pnlPages.Controls.Add(this.grdReport);
            this.pnlPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPages.Location = new System.Drawing.Point(0, 50);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new System.Drawing.Size(784, 612);
            this.pnlPages.TabIndex = 2;
            this.pnlPages.Resize += new System.EventHandler(this.pnlPages_Resize);
            // 
            // picPages
            // 
            this.picPages.Location = new System.Drawing.Point(0, 0);
            this.picPages.Name = "picPages";
            this.picPages.Size = new System.Drawing.Size(100, 100);
            this.picPages.TabIndex = 0;
            this.picPages.TabStop = false;
            // 
            // grdReport
            // 
            this.grdReport.AllowUserToAddRows = false;
            this.grdReport.AllowUserToDeleteRows = false;
            this.grdReport.Location = new System.Drawing.Point(0, 0);
            this.grdReport.Name = "grdReport";
            this.grdReport.ReadOnly = true;
            this.grdReport.Size = new System.Drawing.Size(100, 100);
            this.grdReport.TabIndex = 1;
            this.grdReport.Visible = false;
            // 
            // CoolPrintPreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 662);
            this.Controls.Add(this.pnlPages);
            this.Controls.Add(this.settingsStrip);
            this.Controls.Add(this.toolStrip);
            this.MinimizeBox = false;
            this.Name = "CoolPrintPreviewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Preview";
            this.Load += new System.EventHandler(this.CoolPrintPreviewDialog_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.settingsStrip.ResumeLayout(false);
            this.settingsStrip.PerformLayout();
            this.pnlPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnPageSetup;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox cboZoom;
        private System.Windows.Forms.ToolStripButton btnFirst;
        private System.Windows.Forms.ToolStripButton btnPrevious;
        private System.Windows.Forms.ToolStripLabel lblPage;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.ToolStrip settingsStrip;
        private System.Windows.Forms.ToolStripButton btnLandscape;
        private System.Windows.Forms.ToolStripButton btnGridLines;
        private System.Windows.Forms.ToolStripButton btnSummaryOnly;
        private System.Windows.Forms.ToolStripButton btnInactives;
        private System.Windows.Forms.ToolStripButton btnByPayPeriod;
        private System.Windows.Forms.ToolStripButton btnPerBudgetPeriod;
        private System.Windows.Forms.ToolStripButton btnOptions;
        private System.Windows.Forms.Panel pnlPages;
        private System.Windows.Forms.PictureBox picPages;
        private System.Windows.Forms.DataGridView grdReport;
    }
}
