/*
 * Previews a report by drawing every page of a PrintDocument into in-memory bitmaps, then showing
 * one or two of them, scaled, in a scrolling panel. On load it raises RefreshData, and the handler
 * is expected to assign Document. The Document setter calls RenderPages, which prints through
 * PageImageController into pages and then calls ShowPages to build the picture on screen. Each
 * settings button stores its new state in Settings.Default or MainForm.pgSettings and raises
 * RefreshData again, so every change rebuilds the whole document. Printing replays the stored page
 * images instead of redrawing the report. MainForm must be assigned before ShowSettings, page
 * setup or the Landscape button is used.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BudgetInterface.Properties;

namespace BudgetInterface
{
    /// <summary>
    /// The print preview window. RefreshData is raised when it opens and again whenever a setting
    /// shown in it changes; the handler builds the document and sets Document, whose pages are then
    /// drawn here. Printing prints the same document.
    /// </summary>
    public partial class CoolPrintPreviewDialog : Form
    {
        public event EmptyEventHandler RefreshData;

        private PrintDocument document;
        /// <summary>
        /// Page images from the latest render, indexed by startPage; RenderPages clears and refills
        /// the list on every new document.
        /// </summary>
        private PageImageList pages = new PageImageList();
        /// <summary>
        /// The cast in the constructor and in cboZoom_SelectedIndexChanged treats this enum's value
        /// as the zoom combo's item index, so ZoomMode's order must match the items: Actual Size,
        /// Full Page, Page Width, Two Pages.
        /// </summary>
        private ZoomMode zoomMode = ZoomMode.FullPage;
        /// <summary>
        /// Zero-based index of the first page shown; RenderPages resets it to 0 when a new document
        /// has fewer pages.
        /// </summary>
        private int startPage;
        /// <summary>
        /// The report being previewed, for copying and export; null for a document drawn by its
        /// caller.
        /// </summary>
        private DataPrinter printer;
        internal FrmMain MainForm;

        public CoolPrintPreviewDialog()
        {
            InitializeComponent();
            // Setting the index raises SelectedIndexChanged, which calls ShowPages; with no pages
            // yet, it shows "No pages".
            cboZoom.SelectedIndex = (int)zoomMode;
        }

        public PrintDocument Document
        {
            get { return document; }
            set
            {
                // A document is rendered as soon as it is assigned; assigning null leaves an empty
                // preview.
                document = value;
                RenderPages();
            }
        }

        /// <summary>
        /// Only the report settings that matter to the report being previewed are shown.
        /// </summary>
        internal void ShowSettings(bool SummaryOnly, bool Inactives, bool ByPayPeriod, bool PerBudgetPeriod, bool Options)
        {
            btnSummaryOnly.Visible = SummaryOnly;
            btnInactives.Visible = Inactives;
            btnByPayPeriod.Visible = ByPayPeriod;
            btnPerBudgetPeriod.Visible = PerBudgetPeriod;
            btnOptions.Visible = Options;
            // Checked states come from the saved settings even for buttons hidden above, so they
            // still match the settings.
            btnSummaryOnly.Checked = Settings.Default.SummaryOnly;
            btnInactives.Checked = Settings.Default.ReportInactives;
            btnByPayPeriod.Checked = Settings.Default.ReportByPayPeriod;
            btnPerBudgetPeriod.Checked = Settings.Default.ReportPerBudgetPeriod;
            btnOptions.Checked = Settings.Default.ShowOptions;
            btnGridLines.Checked = Settings.Default.ShowGridLines;
            btnLandscape.Checked = MainForm.UserSetLandscape();
        }

        /// <summary>
        /// A report previewed from a DataPrinter can also be copied or exported; its contents are
        /// loaded into the report grid for that.
        /// </summary>
        internal void SetReport(DataPrinter dp)
        {
            printer = dp;
            // The hidden grid is filled only when the printer has loaded data but no grid of its
            // own; btnCopy_Click uses the printer's grid when there is one.
            if (dp != null && dp.DataGrid == null && dp.isLoaded)
            {
                dp.DrawDataView(grdReport);
            }
            btnCopy.Enabled = dp != null && dp.isLoaded;
        }

        private void OnRefreshData()
        {
            if (RefreshData != null)
            {
                // A failing handler is reported in a message box and does not escape a click or
                // Load handler; if it fails before assigning Document, the previous pages stay on
                // screen.
                try
                {
                    RefreshData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The report could not be produced: " + ex.Message, Text);
                }
            }
        }

        /// <summary>
        /// Draws every page of the document once and keeps the page images.
        /// </summary>
        private void RenderPages()
        {
            pages.Clear();
            if (document != null)
            {
                // Swapping the controller makes Print draw into bitmaps instead of on a printer;
                // the finally block restores a standard controller even when a page handler
                // throws, and the exception then passes to the caller.
                document.PrintController = new PageImageController(pages);
                try
                {
                    document.Print();
                }
                finally
                {
                    document.PrintController = new StandardPrintController();
                }
            }
            // A still-valid page is kept, so a refresh keeps the view in place; for example, index
            // 3 after a refresh down to 2 pages resets to 0.
            if (startPage >= pages.Count)
            {
                startPage = 0;
            }
            ShowPages();
        }

        /// <summary>
        /// Draws each page on an image of the page, a pixel to a hundredth of an inch, turned
        /// for landscape. It needs no printer.
        /// </summary>
        private class PageImageController : PrintController
        {
            private PageImageList Pages;

            public PageImageController(PageImageList Pages)
            {
                this.Pages = Pages;
            }

            public override bool IsPreview
            {
                get { return true; }
            }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // The paper size is given upright.
                Size size = new Size(e.PageSettings.PaperSize.Width, e.PageSettings.PaperSize.Height);
                if (e.PageSettings.Landscape)
                {
                    size = new Size(size.Height, size.Width);
                }
                Bitmap page = new Bitmap(size.Width, size.Height);
                // At 100 dpi one pixel is one hundredth of an inch, the unit of PaperSize and of
                // the document's page drawing, so the image has the paper's true size.
                page.SetResolution(100, 100);
                // The bitmap is kept in the list and outlives this page; the graphics returned is
                // what the document draws on.
                Pages.Add(page);
                Graphics g = Graphics.FromImage(page);
                g.Clear(Color.White);
                return g;
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                // Only the graphics is disposed; the page bitmap stays in the list for display and
                // printing.
                e.Graphics.Dispose();
            }
        }

        /// <summary>
        /// Shows the current page, or two pages side by side, at the zoom chosen.
        /// </summary>
        private void ShowPages()
        {
            const int gap = 10;
            // With a single page all four navigation buttons are disabled.
            btnFirst.Enabled = btnPrevious.Enabled = startPage > 0;
            btnNext.Enabled = btnLast.Enabled = startPage < pages.Count - 1;
            btnPrint.Enabled = pages.Count > 0;
            if (pages.Count == 0)
            {
                lblPage.Text = "No pages";
                picPages.Image = null;
                return;
            }
            lblPage.Text = "Page " + (startPage + 1).ToString() + " of " + pages.Count.ToString();
            int nPages = 1;
            // On the last page two-page mode shows one page, because there is no following page.
            if (zoomMode == ZoomMode.TwoPages && startPage < pages.Count - 1)
            {
                nPages = 2;
            }
            // Actual size shows a hundredth of an inch as 0.96 of a screen pixel.
            Size page = new Size(pages[startPage].Width * 96 / 100, pages[startPage].Height * 96 / 100);
            Size area = pnlPages.ClientSize;
            double zoom = 1;
            // Worked example for a Letter page (850 by 1100 becomes 816 by 1056 screen pixels) in
            // a 784 by 612 panel at Full Page: zoom = min(764/816, 592/1056) ≈ min(0.936, 0.561) =
            // 0.561, giving a 457 by 592 page. Actual Size keeps zoom 1. Page Width leaves room
            // for a vertical scroll bar, since the page is then taller than the panel.
            switch (zoomMode)
            {
                case ZoomMode.PageWidth:
                    zoom = (area.Width - 2 * gap - SystemInformation.VerticalScrollBarWidth) / (double)page.Width;
                    break;
                case ZoomMode.FullPage:
                case ZoomMode.TwoPages:
                    zoom = Math.Min((area.Width - (nPages + 1) * gap) / (double)(nPages * page.Width), (area.Height - 2 * gap) / (double)page.Height);
                    break;
            }
            // A panel smaller than its gaps gives a zero or negative zoom; 0.1 keeps the bitmap
            // sizes below positive.
            if (zoom <= 0)
            {
                zoom = 0.1;
            }
            int w = (int)(page.Width * zoom);
            int h = (int)(page.Height * zoom);
            // The width allows one gap before each page and one after the last; the height allows
            // a gap above and below.
            Bitmap bmp = new Bitmap(nPages * (w + gap) + gap, h + 2 * gap);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(pnlPages.BackColor);
                for (int i = 0; i < nPages; i++)
                {
                    Rectangle rect = new Rectangle(gap + i * (w + gap), gap, w, h);
                    g.FillRectangle(Brushes.White, rect);
                    g.DrawImage(pages[startPage + i], rect);
                    g.DrawRectangle(Pens.Black, rect);
                }
            }
            // Each call makes a new bitmap, so the previous one is disposed rather than left to
            // pile up.
            if (picPages.Image != null)
            {
                picPages.Image.Dispose();
            }
            picPages.Image = bmp;
            picPages.Size = bmp.Size;
            // The picture is centred when it is smaller than the panel, otherwise placed at the
            // origin; adding AutoScrollPosition, which is negative once scrolled, keeps it right
            // under the current scroll offset.
            picPages.Location = new Point(Math.Max(0, (area.Width - bmp.Width) / 2) + pnlPages.AutoScrollPosition.X,
                Math.Max(0, (area.Height - bmp.Height) / 2) + pnlPages.AutoScrollPosition.Y);
        }

        private void CoolPrintPreviewDialog_Load(object sender, EventArgs e)
        {
            // The first document is built when the form loads, through the same path as every
            // later refresh.
            OnRefreshData();
        }

        private void pnlPages_Resize(object sender, EventArgs e)
        {
            // A resize only refits the existing page images; the document is not rendered again.
            ShowPages();
        }

        private void cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            zoomMode = (ZoomMode)cboZoom.SelectedIndex;
            ShowPages();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            startPage = 0;
            ShowPages();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            startPage = Math.Max(0, startPage - 1);
            ShowPages();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            startPage = Math.Min(pages.Count - 1, startPage + 1);
            ShowPages();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Math.Max keeps startPage at 0 when there are no pages.
            startPage = Math.Max(0, pages.Count - 1);
            ShowPages();
        }

        /// <summary>
        /// Prints the pages as previewed. Under Mono the printer's graphics place text in other
        /// units than lines, while a page image prints true to size.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A fresh document replays the stored images with the same printer, paper and name, so
            // the print matches the preview. The Print button is enabled only when pages exist, so
            // document and pages[0] are present here.
            PrintDocument doc = new PrintDocument();
            doc.PrinterSettings = document.PrinterSettings;
            doc.DefaultPageSettings = document.DefaultPageSettings;
            doc.DocumentName = document.DocumentName;
            int pageNo = 0;
            // pageNo is captured by the delegate and starts at 0 on each click; HasMorePages turns
            // false after the last image.
            doc.PrintPage += delegate(object s, PrintPageEventArgs pe)
            {
                // Image sizes are in hundredths of an inch, the page unit here, so each page
                // prints at its true size.
                pe.Graphics.DrawImage(pages[pageNo], 0, 0, pages[pageNo].Width, pages[pageNo].Height);
                pageNo++;
                pe.HasMorePages = pageNo < pages.Count;
            };
            try
            {
                doc.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot print: " + ex.Message, "Print");
            }
        }

        private void btnPageSetup_Click(object sender, EventArgs e)
        {
            // The dialog works on MainForm's own settings objects; on OK the Landscape button is
            // resynced from them and the report is rebuilt.
            PageSetupDialog dlg = new PageSetupDialog();
            dlg.PageSettings = MainForm.pgSettings;
            dlg.PrinterSettings = MainForm.prtSettings;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                btnLandscape.Checked = MainForm.UserSetLandscape();
                OnRefreshData();
            }
        }

        private void btnLandscape_Click(object sender, EventArgs e)
        {
            // Like the buttons below, it stores the new checked state and then raises RefreshData;
            // nothing is redrawn until the handler assigns Document.
            MainForm.pgSettings.Landscape = btnLandscape.Checked;
            OnRefreshData();
        }

        private void btnGridLines_Click(object sender, EventArgs e)
        {
            Settings.Default.ShowGridLines = btnGridLines.Checked;
            OnRefreshData();
        }

        private void btnSummaryOnly_Click(object sender, EventArgs e)
        {
            Settings.Default.SummaryOnly = btnSummaryOnly.Checked;
            OnRefreshData();
        }

        private void btnInactives_Click(object sender, EventArgs e)
        {
            Settings.Default.ReportInactives = btnInactives.Checked;
            OnRefreshData();
        }

        private void btnByPayPeriod_Click(object sender, EventArgs e)
        {
            Settings.Default.ReportByPayPeriod = btnByPayPeriod.Checked;
            OnRefreshData();
        }

        private void btnPerBudgetPeriod_Click(object sender, EventArgs e)
        {
            Settings.Default.ReportPerBudgetPeriod = btnPerBudgetPeriod.Checked;
            OnRefreshData();
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            Settings.Default.ShowOptions = btnOptions.Checked;
            OnRefreshData();
        }

        /// <summary>
        /// Copies the report to the clipboard and offers to export it to a csv file.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            DataGridView grd = grdReport;
            // printer is never null here, because SetReport enables this button only for a
            // non-null, loaded printer.
            if (printer.DataGrid != null)
            {
                grd = printer.DataGrid;
            }
            UI.CopyGrid(grd, true, MainForm.ReportBeingPrinted, MainForm.CurrentDS);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
