/*
 * Draws tabular data onto printed pages, one page per DrawData call, from either a ReportData
 * table wrapped in a DataView or a live DataGridView. Each page starts with a header block (a name
 * line, the print date, the page number, centred titles and, on the first page, left titles). Rows
 * are then drawn with GDI+ until the page is full, and grid lines are drawn only when the
 * ShowGridLines setting is on. Paging state lives in fields between calls: PageCount numbers the
 * pages, RowCount holds the next row to print, and for grids LastColumn records the rightmost
 * column printed so that wide grids are split into column strips. DrawData returns true while
 * pages remain, and page numbering restarts once a job finishes or fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using BudgetBusiness;
using System.Collections.Generic;

namespace BudgetInterface {
    public class DataPrinter {
        /// <summary>
        /// One-based number of the page being drawn, shown by PrintTitles and incremented after the
        /// titles are drawn. DrawData resets it to 1 when printing ends, and the value 1 also tells
        /// DrawDataView to rerun its setup.
        /// </summary>
        private int PageCount = 1;
        /// <summary>
        /// Multiplier in the end-of-page height test of both row loops; with 1 the threshold is one
        /// page height.
        /// </summary>
        public int PageNumber = 1;
        /// <summary>
        /// In grid printing, a rule is drawn under the column headings when this is true or when
        /// printing starts past row 1.
        /// </summary>
        public bool LineUnderHeading = true;
        /// <summary>
        /// Printed width of each column, in the same units as the page settings. A zero width hides
        /// a column, and in report printing a width of 1 survives rescaling unchanged and
        /// suppresses that column's heading.
        /// </summary>
        private int[] ColumnWidths = new int[0];
        /// <summary>
        /// Right edge of each column printed on the current grid page, measured from the left
        /// margin; zero for columns not on the page. DrawGridLines uses it to place the vertical
        /// rules.
        /// </summary>
        private int[] ColumnRights = new int[0];
        private PageSettings PageSettings = new PageSettings();
        private DataView DataView;
        private DataGridViewCellStyle DefaultStyle = new DataGridViewCellStyle();
        public DataGridView DataGrid;
        private StringFormat DefaultStringFormat = new StringFormat();
        /// <summary>
        /// Fonts indexed by row heading level 0 to 5, filled by SetupRows; titles use indexes 1 and
        /// up.
        /// </summary>
        private Font[] RowHeadingFonts = new Font[6];
        private StringFormat[] ColumnStringFormats = new StringFormat[0];
        private string[] ColumnFormats = new string[0];
        /// <summary>
        /// Number of leading grid rows that hold headings. When it is above zero, headings are read
        /// from row 0 instead of the column header text.
        /// </summary>
        private int HeaderLines;
        private Dictionary<int, DataGridViewCellStyle> ColumnStyles;
        /// <summary>
        /// Maps report rows to a heading level that picks their font. Levels 6 and 7 are markers
        /// handled in DrawDataView.
        /// </summary>
        private Dictionary<DataRow, byte> RowHeadingLevels;
        public List<string> Titles = new List<string>();
        public List<string> LeftTitles = new List<string>();
        public bool IsLandscape;
        public int PageWidth = 100;
        public int PageHeight = 100;
        public int TopMargin = 10;
        public int BottomMargin = 10;
        /// <summary>
        /// Index of the next row to print; kept between calls so each page continues where the last
        /// one stopped.
        /// </summary>
        public int RowCount;
        /// <summary>
        /// Index of the last grid column printed on the previous page. The value 0 is treated as
        /// "start from the first column".
        /// </summary>
        private int LastColumn;
        /// <summary>
        /// Count of leading frozen grid columns; these are repeated at the left of every column
        /// strip.
        /// </summary>
        private int nFrozenCol;
        public string NaNText = "";
        public string Explanation = "";
        public string Summary = "";
        /// <summary>
        /// When true, DrawLinesDataView always draws a vertical rule after column 4, even if that
        /// column is hidden.
        /// </summary>
        public bool VlineColumn4;
        string SignatureClause = "";

        /// <summary>
        /// Copies the table, styles, heading levels, widths and texts from the report. A null
        /// report leaves DataView null, so isLoaded stays false and DrawData draws nothing.
        /// </summary>
        public DataPrinter(ReportData ReportData) {
            if (ReportData == null) return;
            this.DataView = new DataView(ReportData.Data);
            this.ColumnStyles = ReportData.ColumnStyles;
            this.RowHeadingLevels = ReportData.RowHeadingLevels;
            this.ColumnWidths = ReportData.ColumnWidths;
            this.Titles = ReportData.Titles;
            this.LeftTitles = ReportData.LeftTitles;
            this.NaNText = ReportData.NaNText;
            this.Explanation = ReportData.Explanation;
            this.Summary = ReportData.Summary;
            SignatureClause = ReportData.SignatureClause;
            this.VlineColumn4 = ReportData.VlineColumn4;
        }
        /// <summary>
        /// Prints straight from a grid. The loop counts how many columns from index 0 are frozen
        /// and stops at the first unfrozen one; for example, frozen, frozen, unfrozen, frozen gives
        /// 2.
        /// </summary>
        public DataPrinter(DataGridView ReportDataGrid, List<string> Titles, int HeaderLines) {
            this.DataGrid = ReportDataGrid;
            this.HeaderLines = HeaderLines;
            nFrozenCol = 0;
            while (nFrozenCol < DataGrid.Columns.Count) {
                if (DataGrid.Columns[nFrozenCol].Frozen == false) break;
                nFrozenCol++;
            }
            this.Titles = Titles;
        }

        public bool isLoaded {
            get {
                // True when either data source is set; the non-short-circuit | makes no difference
                // here because both sides are plain null checks.
                return DataGrid != null | DataView != null;
            }
        }
        /// <summary>
        /// Draws one page from whichever source is set and returns true if more pages follow. If
        /// both sources are set, the grid's result is the one returned.
        /// </summary>
        public bool DrawData(Graphics g) {
            bool ret = true;
            if (DataView != null) {
                ret = DrawDataView(g);
            }
            if (DataGrid != null) {
                ret=DrawDataGrid(g);
            }
            // A finished or failed job resets numbering so the next job starts at page 1 and
            // DrawDataView reruns its setup.
            if (ret==false) PageCount = 1;
            return ret;
        }


        private void SetupRows() {
            Font myFont = DefaultStyle.Font;
            // Base font is 9 point generic sans serif. Level 1 is 11 point bold, level 2 is 10
            // point, level 3 is 9 point, level 4 shares the base instance and level 5 is 7 point
            // italic.
            myFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
            RowHeadingFonts[0] = myFont;
            RowHeadingFonts[1] = new Font(myFont.FontFamily, myFont.SizeInPoints + 2, FontStyle.Bold);
            RowHeadingFonts[2] = new Font(myFont.FontFamily, myFont.SizeInPoints + 1, FontStyle.Regular);
            RowHeadingFonts[3] = new Font(myFont.FontFamily, myFont.SizeInPoints, FontStyle.Regular);
            RowHeadingFonts[4]=myFont;
            RowHeadingFonts[5] = new Font(myFont.FontFamily, myFont.SizeInPoints - 2, FontStyle.Italic);
        }
        /// <summary>
        /// PaperSize gives portrait dimensions, so landscape swaps them. Margins from the same
        /// PageSettings are subtracted from these values throughout, so the units match.
        /// </summary>
        public void SetupPagesize() {
            if (!IsLandscape) {
                PageWidth = PageSettings.PaperSize.Width;
                PageHeight = PageSettings.PaperSize.Height;
            } else {
                 PageHeight = PageSettings.PaperSize.Width;
                PageWidth = PageSettings.PaperSize.Height;
            }
        }
        /// <summary>
        /// Prepares report columns: widths fitted to the printable width, plus a .NET format string
        /// and a text alignment for each column. ColumnWidths must have at least as many entries as
        /// the table has columns, and ColumnStyles must be set.
        /// </summary>
        public void SetupColumns() {
            StringFormat myFormat = (StringFormat)DefaultStringFormat.Clone();
            myFormat.Alignment = StringAlignment.Near;
            myFormat.FormatFlags = StringFormatFlags.NoClip;

            int nCols = this.DataView.Table.Columns.Count;

            // With no widths given, the printable width is split evenly using integer division;
            // for example, page 850 with margins 100 and 100 over 5 columns gives 650 / 5 = 130
            // each.
            if (ColumnWidths.Length == 0) {
                ColumnWidths = new int[nCols];
                for (int i = 0; i < nCols; i++) {
                    ColumnWidths[i] = (PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right) / nCols;
                }
            } else {
                // The total includes entries of 0 and 1, but only entries above 1 are rescaled.
                // For example, widths 0, 200, 100, 100 on a printable width of 650 become 0, 325,
                // 162, 162.
                int total = 0;
                for (int i = 0; i < nCols; i++) {
                    total += ColumnWidths[i];
                }
                int fixedWidth = 0;
                for (int i = 0; i < nCols; i++) {
                    if (ColumnWidths[i] > 1) {
                        fixedWidth += ColumnWidths[i];
                        // The array may be the one passed in through ReportData or
                        // SetColumnWidths, so the rescaling is written back into that same array.
                        ColumnWidths[i] = ((ColumnWidths[i] * (PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right)) / total);
                    }
                }
            }
            ColumnFormats = new string[DataView.Table.Columns.Count];
            ColumnStringFormats = new StringFormat[DataView.Table.Columns.Count];
            // Columns with no style stay left-aligned with no format string. A styled column maps
            // MiddleLeft to Near, MiddleRight to Far, and every other alignment to Center.
            for (int i = 0; i < DataView.Table.Columns.Count; i++) {
                ColumnStringFormats[i] = (StringFormat)myFormat.Clone();
                ColumnFormats[i] = "";
                if (ColumnStyles.ContainsKey(i)) {
                    DataGridViewCellStyle columnStyle = ColumnStyles[i];
                    ColumnFormats[i] = columnStyle.Format;
                    switch (columnStyle.Alignment) {
                        case DataGridViewContentAlignment.MiddleLeft: {
                                    ColumnStringFormats[i].Alignment = StringAlignment.Near;
                                    break;
                                }
                        case DataGridViewContentAlignment.MiddleRight: {
                                    ColumnStringFormats[i].Alignment = StringAlignment.Far;
                                    break;
                                }
                        default: {
                                    ColumnStringFormats[i].Alignment = StringAlignment.Center;
                                    break;
                                }
                    }
                }
            }
        }

        /// <summary>
        /// Ratio of printable width to the total on-screen width of the visible grid columns wider
        /// than 6. It refreshes PageWidth and PageHeight as a side effect, and returns 1 when no
        /// grid is set. If no column qualifies, the double division yields infinity rather than
        /// throwing.
        /// </summary>
        public double ColumnProportion {
            get {
                SetupPagesize();
                if (DataGrid == null) return 1;
                int nCols = DataGrid.ColumnCount;
                int fixedWidth = 0;
                for (int i = 0; i < nCols; i++) {
                    if (DataGrid.Columns[i].Visible && DataGrid.Columns[i].Width>6) {
                        fixedWidth += DataGrid.Columns[i].Width;
                    }
                }
                double Proportion = (PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right);
                Proportion = Proportion / fixedWidth;
                return Proportion;
            }
        }
        /// <summary>
        /// Derives printed widths from on-screen widths scaled by 1.2; for example, 100 becomes
        /// 120. Hidden columns, columns 6 wide or less, and any column named "color" (in any case)
        /// get 0 and are not printed.
        /// </summary>
        private void SetupColumnsGrid() {
            StringFormat myFormat = (StringFormat)DefaultStringFormat.Clone();
            myFormat.Alignment = StringAlignment.Near;
            myFormat.FormatFlags = StringFormatFlags.NoClip;
            double scale = 1.2;

            int nCols = DataGrid.ColumnCount;

            ColumnWidths = new int[nCols];
            for (int i = 0; i < nCols; i++) {
                if (DataGrid.Columns[i].Visible && DataGrid.Columns[i].Width > 6 && DataGrid.Columns[i].Name.ToLower() != "color") {
                    ColumnWidths[i] = (int)(scale * DataGrid.Columns[i].Width);
                    if (DataGrid.Columns[i].GetType() == typeof(DataGridViewComboBoxColumn) && !DataGrid.Columns[i].ReadOnly) {
                        // Editable combo box columns are reduced by 28 after scaling, so a width
                        // of 100 prints as 92.
                        ColumnWidths[i] -= 28;
                    }
                } else {
                    ColumnWidths[i] = 0;
                }
            }
        }

        public void SetColumnWidths(int[] ColumnWidths) {
            this.ColumnWidths = ColumnWidths;
        }
        public void SetPageSettings(PageSettings PageSettings) {
            this.PageSettings = PageSettings;
        }

        /// <summary>
        /// Draws the page header and advances TotalHeight past it; all positions are offsets below
        /// the top margin. The first line carries the advisor name setting on the left, or the
        /// fixed program name when that setting is empty, and the print date on the right. The
        /// second line adds the fixed name on the left only if the advisor name took the first
        /// line, and the page number on the right.
        /// </summary>
        private void PrintTitles(Graphics g, ref float TotalHeight, int VerticalSpace, SolidBrush ForeBrush) {
            RectangleF linebounds = new RectangleF(0, 0, 0, 0);
            int xPosition = PageSettings.Margins.Left;
            Font RowFont = RowHeadingFonts[1];
            StringFormat myFormat = new StringFormat();
            linebounds.X = 0;
            linebounds.Width = PageWidth;

            RowFont = RowHeadingFonts[5];
            linebounds.Height = RowFont.SizeInPoints + VerticalSpace;
            linebounds.Y = PageSettings.Margins.Top + TotalHeight;
            RectangleF bounds2 = new RectangleF(xPosition,
                PageSettings.Margins.Top + TotalHeight,
                PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right,
                RowFont.SizeInPoints + VerticalSpace);
            myFormat.Alignment = StringAlignment.Near;
            if (Properties.Settings.Default.AdvisorName == "") {
                g.DrawString("Watch My Budget", RowFont, ForeBrush, bounds2, myFormat);
            } else {
                g.DrawString(Properties.Settings.Default.AdvisorName, RowFont, ForeBrush, bounds2, myFormat);
            }
            myFormat.Alignment = StringAlignment.Far;
            g.DrawString("Printed: " + DateTime.Today.ToString(BudDS.DateFormat), RowFont, ForeBrush, bounds2, myFormat);
            TotalHeight += RowFont.SizeInPoints + VerticalSpace;
            bounds2 = new RectangleF(xPosition,
                PageSettings.Margins.Top + TotalHeight,
                PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right,
                RowFont.SizeInPoints + VerticalSpace);
            myFormat.Alignment = StringAlignment.Near;
            if (Properties.Settings.Default.AdvisorName != "") {
                g.DrawString("Watch My Budget", RowFont, ForeBrush, bounds2, myFormat);
            }
            myFormat.Alignment = StringAlignment.Far;
            g.DrawString("Page: " + PageCount.ToString(), RowFont, ForeBrush, bounds2, myFormat);
            TotalHeight += RowFont.SizeInPoints + VerticalSpace;

            myFormat.Alignment = StringAlignment.Center;
            // Non-empty titles are centred, and title i uses font i + 1, so the first is 11 point
            // bold. The six-font array allows at most five titles.
            for (int i = 0; i < Titles.Count; i++) {
                if (Titles[i] != "") {
                    RowFont = RowHeadingFonts[1 + i];
                    linebounds.Height = RowFont.SizeInPoints + VerticalSpace;
                    linebounds.Y = PageSettings.Margins.Top + TotalHeight;
                    bounds2 = new RectangleF(xPosition,
                        PageSettings.Margins.Top + TotalHeight,
                        PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right,
                        RowFont.SizeInPoints + VerticalSpace + 1);
                    g.DrawString(Titles[i], RowFont, ForeBrush, bounds2, myFormat);
                    TotalHeight += RowFont.SizeInPoints + VerticalSpace + 1;
                }
            }
            // Leaves a blank gap the height of the last font used, which is the 7 point font if no
            // title was drawn.
            TotalHeight += RowFont.SizeInPoints + VerticalSpace;
        }
        /// <summary>
        /// Draws multi-line text one line per step. The whole remaining text is drawn into a box
        /// one line high, so only its first line shows; the text is then cut after the first
        /// newline. For example, "A\nB" draws "A", then "B", then returns because no newline is
        /// left. A null or empty text draws nothing.
        /// </summary>
        private void PrintExplanation(Graphics g, ref float TotalHeight, int VerticalSpace, SolidBrush ForeBrush,string Explanation) {
            if (Explanation == null)return;
            if (Explanation == "") return;
            RectangleF linebounds = new RectangleF(0, 0, 0, 0);
            linebounds.X = 0;
            linebounds.Width = PageWidth;

            int xPosition = PageSettings.Margins.Left;
            StringFormat myFormat = new StringFormat();
            myFormat.Alignment = StringAlignment.Near;
            Font RowFont = new Font(RowHeadingFonts[5], FontStyle.Italic);
            linebounds.Y = PageSettings.Margins.Top + TotalHeight;

            linebounds.Height = RowFont.SizeInPoints + VerticalSpace * 4;
            while (Explanation.Length > 0) {
                RectangleF bounds2 = new RectangleF(xPosition, PageSettings.Margins.Top + TotalHeight,
                    PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right,
                    RowFont.SizeInPoints + VerticalSpace);
                g.DrawString(Explanation, RowFont, ForeBrush, bounds2, myFormat);
                TotalHeight += RowFont.SizeInPoints + VerticalSpace;
                if (Explanation.IndexOf('\n') == -1) return;
                Explanation = Explanation.Substring(Explanation.IndexOf('\n') + 1);
            }
        }
        private void PrintSignature(Graphics g, ref float TotalHeight, int VerticalSpace, SolidBrush ForeBrush) {
            if (SignatureClause=="") return;
            RectangleF linebounds = new RectangleF(0, 0, 0, 0);
            linebounds.X = 0;
            linebounds.Width = PageWidth;

            int xPosition = PageSettings.Margins.Left;
            StringFormat myFormat = new StringFormat();
            myFormat.Alignment = StringAlignment.Near;
            Font RowFont = new Font(RowHeadingFonts[3], FontStyle.Italic);
            linebounds.Y = PageSettings.Margins.Top + TotalHeight;

            linebounds.Height = RowFont.SizeInPoints + VerticalSpace * 4;
            string signature = SignatureClause ?? "";
            while (signature.Length > 0) {
                RectangleF bounds2 = new RectangleF(xPosition, PageSettings.Margins.Top + TotalHeight,
                    PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right,
                    RowFont.SizeInPoints + VerticalSpace);
                g.DrawString(signature, RowFont, ForeBrush, bounds2, myFormat);
                TotalHeight += RowFont.SizeInPoints + VerticalSpace;
                if (signature.IndexOf('\n') == -1) return;
                signature = signature.Substring(signature.IndexOf('\n') + 1);
            }
        }

        /// <summary>
        /// Draws each left title on its own left-aligned line in the 9 point font. Callers do this
        /// only on the first page.
        /// </summary>
        private void PrintLeftTitles(Graphics g, ref float TotalHeight, int VerticalSpace, SolidBrush ForeBrush) {
            RectangleF linebounds = new RectangleF(0, 0, 0, 0);
            linebounds.X = 0;
            linebounds.Width = PageWidth;

            int xPosition = PageSettings.Margins.Left;
            StringFormat myFormat = new StringFormat();
            myFormat.Alignment = StringAlignment.Near;
            Font RowFont = RowHeadingFonts[3];
            for (int j = 0; j < LeftTitles.Count; j++) {
                linebounds.Y = PageSettings.Margins.Top + TotalHeight;

                linebounds.Height = RowFont.SizeInPoints + VerticalSpace;
                RectangleF bounds2 = new RectangleF(xPosition, PageSettings.Margins.Top + TotalHeight,
                    PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right,
                    RowFont.SizeInPoints + VerticalSpace);
                g.DrawString(LeftTitles[j], RowFont, ForeBrush, bounds2, myFormat);
                TotalHeight += RowFont.SizeInPoints + VerticalSpace;
                RowFont = RowHeadingFonts[3];
            }
        }

        /// <summary>
        /// Fills an on-screen grid as a preview of the report rather than drawing a page. It runs
        /// the same setup as printing, adds one text column for each column with a non-zero width,
        /// and binds the table.
        /// </summary>
        public void DrawDataView(DataGridView grd) {
            try {
                grd.DataSource = null;
                SetupPagesize();
                SetupRows();
                SetupColumns();
                grd.ColumnCount = 0;
                grd.RowCount = 1;
                grd.AutoGenerateColumns = false;
                for (int i = 0; i < DataView.Table.Columns.Count; i++) {
                    if (ColumnWidths[i] != 0) {
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                        grd.Columns.Add(column);
                        column.Name = DataView.Table.Columns[i].ColumnName;
                        column.HeaderText = DataView.Table.Columns[i].Caption;
                        column.DataPropertyName = column.Name;
                        // Any column that is not left-aligned, whether right or centre, shows as a
                        // right-aligned number with format "#,##0.00".
                        if (ColumnStringFormats[i].Alignment != StringAlignment.Near) {
                            column.DefaultCellStyle.Format = "#,##0.00";
                            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        // Column 0 keeps its default width; later columns use the absolute printed
                        // width, but never less than the column's minimum width.
                        if (i > 0) {
                            column.Width = Math.Max(column.MinimumWidth, Math.Abs(ColumnWidths[i]));
                        }
                    }
                }
                grd.AllowUserToAddRows = false;
                grd.AllowUserToDeleteRows = false;
                grd.DataSource = this.DataView.Table;
                // Resizing to content runs after binding, so it overrides the widths set above.
                grd.AutoResizeColumns();
            } catch(Exception ex) {
                MessageBox.Show("Error while printing: " + ex.Message, "Print");
            }
        }

        /// <summary>
        /// Draws a rule from the left margin to the absolute x position "width" and returns y. It
        /// returns 0 when grid lines are off, so callers that keep the result as a top line get 0
        /// then, but their vertical rules are also skipped.
        /// </summary>
        private float DrawHLine(Graphics g, float y, float width) {
            if (!Properties.Settings.Default.ShowGridLines) return 0f;
            g.DrawLine(new Pen(Color.Black), PageSettings.Margins.Left, y, width, y);
            return y;
        }
        private float DrawHLine(Graphics g, float y) {
            return DrawHLine(g, y, PageWidth - PageSettings.Margins.Right);
         }
        private void DrawVLine(Graphics g, float x, float y1, float y2) {
            if (!Properties.Settings.Default.ShowGridLines) return;
            g.DrawLine(new Pen(Color.Black),  x,  y1, x, y2);
        }
        /// <summary>
        /// Draws one report page starting at row RowCount; returns true if more pages follow and
        /// false when finished or on error. Any exception, including the too-small-page case below,
        /// shows a message and ends the job.
        /// </summary>
        private bool DrawDataView(Graphics g) {
            int defaultVerticalSpace = 8;
            int unexplainedOffset = 2;
            SolidBrush ForeBrush = new SolidBrush(Color.Black);

            // Fonts, page size and columns are prepared only for the first page of a job; later
            // pages reuse them.
            if (PageCount == 1) {
                SetupRows();
                SetupPagesize();
                SetupColumns();
            }
            try {
                float TotalHeight = 0;
                int nextRow = RowCount;
                RectangleF linebounds = new RectangleF(0, 0, 0, 0);
                PrintTitles(g, ref TotalHeight, defaultVerticalSpace, ForeBrush);
                if (RowCount == 0) PrintLeftTitles(g, ref TotalHeight, defaultVerticalSpace, ForeBrush);
                int xPosition = PageSettings.Margins.Left;
                float topline=DrawHLine(g,PageSettings.Margins.Top+TotalHeight);
                // Incremented after PrintTitles, so the header shows the current page number and
                // the next page gets the following one.
                PageCount++;
                int lastRowLevel = 0;
                linebounds.Y = PageSettings.Margins.Top + TotalHeight;
                Font RowFont = RowHeadingFonts[0];
                bool ShowColumnHeadings = false;
                // Column headings are printed only if at least one shown column has a non-blank
                // caption.
                for (int i = 0; i < DataView.Table.Columns.Count; i++) {
                    if (xPosition + ColumnWidths[i] <= PageWidth && ColumnWidths[i] != 0) {
                        if (DataView.Table.Columns[i].Caption.Trim() != "")
                            ShowColumnHeadings = true;
                        if (i < DataView.Table.Columns.Count - 5)
                            unexplainedOffset += ColumnWidths[i];
                    }
                }
                if (ShowColumnHeadings) {
                    for (int i = 0; i < DataView.Table.Columns.Count; i++) {
                        RectangleF bounds1 = new RectangleF(xPosition,
                            PageSettings.Margins.Top + TotalHeight,
                            ColumnWidths[i],
                            RowFont.SizeInPoints + defaultVerticalSpace);
                        // Widths of 0 or 1 skip the caption, but xPosition still advances by the
                        // width.
                        if (xPosition + ColumnWidths[i] <= PageWidth && ColumnWidths[i] > 1) {
                            string rowdata = DataView.Table.Columns[i].Caption;
                            g.DrawString(rowdata, RowFont, ForeBrush, bounds1, ColumnStringFormats[i]);
                        }
                        xPosition += ColumnWidths[i];
                    }
                    TotalHeight += RowFont.SizeInPoints + defaultVerticalSpace;
                    DrawHLine(g, PageSettings.Margins.Top + TotalHeight);
                }
                // Once set by a level 7 row, horizontal rules stay off for the rest of this page.
                bool DontDrawHLine = false;
                for (int rowIteration = nextRow; rowIteration < DataView.Count; rowIteration++) {
                    xPosition = PageSettings.Margins.Left;
                    int RowLevel = 0;
                    if (RowHeadingLevels.ContainsKey(DataView[rowIteration].Row)) {
                        RowLevel = RowHeadingLevels[DataView[rowIteration].Row];
                        // Level 7 closes the grid lines drawn so far, prints the row as level 2,
                        // and turns off further rules on this page.
                        if (RowLevel == 7) {
                            DrawLinesDataView(g, TotalHeight,topline);
                            RowLevel = 2;
                            DontDrawHLine = true;
                        }
                        // Level 6 is a page-break marker. RowCount moves past the marker row and
                        // the page ends, so the next page starts at the following row. If the
                        // marker is the last row, it prints as level 4.
                        if (RowLevel == 6) {
                            if (rowIteration < DataView.Count - 1) {
                                RowCount++;
                                return true;
                            }
                            RowLevel = 4;
                        }
                    }
                    // A separator goes above a row whose level differs from the previous row,
                    // unless the previous row's level was 5 or more.
                    if (!DontDrawHLine && RowLevel != lastRowLevel && lastRowLevel < 5)
                        DrawHLine(g, PageSettings.Margins.Top + TotalHeight);
                    lastRowLevel = RowLevel;
                    // Levels must be in the range 0 to 5 by this point, or the font lookup throws
                    // and printing stops with a message.
                    RowFont = RowHeadingFonts[RowLevel];
                    linebounds.X = 0;
                    linebounds.Y = PageSettings.Margins.Top + TotalHeight;
                    linebounds.Height = RowFont.SizeInPoints + defaultVerticalSpace;
                    linebounds.Width = PageWidth;
                    // If this row would cross the bottom margin, the page ends without counting
                    // the row, so it is printed again at the top of the next page. If it is the
                    // first row on the page, no row can ever fit, so printing fails with a page
                    // setup message.
                    if (linebounds.Y + RowFont.SizeInPoints > PageHeight - PageSettings.Margins.Bottom ) {
                        if (rowIteration == nextRow) {
                            throw new Exception("Invalid page size or margins - use the File/Page Setup function.");
                        }
                        if (!DontDrawHLine) DrawLinesDataView(g, TotalHeight , topline);
                        return true;
                    }
                    for (int i = 0; i < DataView.Table.Columns.Count; i++) {
                        RectangleF bounds1 = new RectangleF(xPosition,
                            PageSettings.Margins.Top + TotalHeight,
                            ColumnWidths[i],
                            RowFont.SizeInPoints + defaultVerticalSpace);
                        // Left-aligned text may run on over the following empty cells, up to the
                        // first non-null cell. For example, with widths 100, 80, 80 and the row
                        // "Total", null, 5, the first cell gets a box 180 wide.
                        if (ColumnStringFormats[i].Alignment == StringAlignment.Near) { //left-aligned text may run on
                            int w = ColumnWidths[i];  //over the following empty cells
                            for (int j=i+1;j<DataView.Table.Columns.Count;j++){
                                if (DataView[rowIteration][j]!=DBNull.Value) break;
                                w+= ColumnWidths[j];
                                bounds1 = new RectangleF(xPosition,
                            PageSettings.Margins.Top + TotalHeight,
                            w,
                            RowFont.SizeInPoints + defaultVerticalSpace);
                            }
                        }
                        if (xPosition + ColumnWidths[i] <= PageWidth) {
                            string rowdata = DataView[rowIteration][i].ToString();
                            // A column format is applied only to non-null values, and those values
                            // must implement IFormattable or the cast throws.
                            if (DataView[rowIteration][i] != DBNull.Value && ColumnFormats[i] != "") {
                                rowdata = ((IFormattable)DataView[rowIteration][i]).ToString(ColumnFormats[i], null);
                            }
                            if (rowdata != "") {
                                g.DrawString(rowdata, RowFont, ForeBrush, bounds1, ColumnStringFormats[i]);
                            }
                        }
                        xPosition += ColumnWidths[i];
                    }

                    RowCount++;
                    TotalHeight += RowFont.SizeInPoints + defaultVerticalSpace;
                    if (!DontDrawHLine) 
                        DrawHLine(g, PageSettings.Margins.Top + TotalHeight);
                    // Second end-of-page test. For example, with height 1100, page number 1, and
                    // bottom and top margins of 100 each, the page ends once TotalHeight passes
                    // 1100.
                    if (TotalHeight > PageHeight*PageNumber - (PageSettings.Margins.Bottom - PageSettings.Margins.Top)) {
                        DrawLinesDataView(g, TotalHeight, topline);
                        return true;
                    }
                }
                // The summary is printed only after the last row, and then RowCount returns to 0
                // for the next job.
                if (!DontDrawHLine) DrawLinesDataView(g, TotalHeight, topline);
                PrintExplanation(g, ref TotalHeight, defaultVerticalSpace, ForeBrush, Summary);
            } catch (Exception ex) {
                MessageBox.Show("Error while printing: " + ex.Message, "Print");
                return false;
            }
            RowCount = 0;
            return false;
        }
        /// <summary>
        /// Draws the frame of the report table (left edge, right edge and bottom rule) and then
        /// interior vertical rules. w adds up column widths starting from 1. The loop stops before
        /// the last column because the right edge closes it.
        /// </summary>
        private void DrawLinesDataView(Graphics g, float TotalHeight, float topline) {
            if (!Properties.Settings.Default.ShowGridLines) return;
            DrawVLine(g, PageSettings.Margins.Left, topline, PageSettings.Margins.Top + TotalHeight);
            DrawVLine(g, PageWidth - PageSettings.Margins.Right, topline, PageSettings.Margins.Top + TotalHeight);
            DrawHLine(g, PageSettings.Margins.Top + TotalHeight);
            int x = PageSettings.Margins.Left;
            int w = 1;
            for (int i = 0; i < DataView.Table.Columns.Count - 1; i++) {
                if ((x + ColumnWidths[i] <= PageWidth && ColumnWidths[i] != 0) || (i == 4 && VlineColumn4)) {
                    w += ColumnWidths[i];
                    // A rule follows column i if it is one of the last six columns, if it is
                    // column 4 with VlineColumn4 set, or if column 2 is shown and column i is past
                    // the first and wider than 1.
                    if (i >= DataView.Table.Columns.Count - 6 || (i == 4 && VlineColumn4) || (ColumnWidths[2] != 0 && i > 0 && ColumnWidths[i]>1)) {
                        // Rules within 5 units of the right margin are skipped so they do not
                        // double the right edge.
                        if (PageSettings.Margins.Left + w < PageWidth - PageSettings.Margins.Right - 5) {
                            DrawVLine(g, PageSettings.Margins.Left + w, topline, PageSettings.Margins.Top + TotalHeight);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws one grid page. The grid is printed in bands of rows, and each band is printed once
        /// for each column strip before the next band starts. Frozen columns are repeated at the
        /// left of every strip. Returns true if more pages follow, and false when done or on any
        /// exception; the exception is swallowed without a message.
        /// </summary>
        public bool DrawDataGrid(Graphics g) {
            int nextRow = RowCount;
            int defaultVerticalSpace = 8;
            SolidBrush ForeBrush = new SolidBrush(Color.Black);
            float TotalHeight = 0;
            float topline=0;
            int TotalColumns=0;
            int nCols = DataGrid.Columns.Count;
            try {
                // The strip starts just after the previous page's last column, or at column 0 when
                // LastColumn is 0.
                int xfirstColumn = LastColumn + 1;
                if (LastColumn == 0) xfirstColumn = 0;
                // With column headers hidden, row 0 is skipped on the first page.
                if (RowCount == 0 && !DataGrid.ColumnHeadersVisible) nextRow = 1;
                RectangleF linebounds = new RectangleF(0, 0, 0, 0);
                int xPosition = PageSettings.Margins.Left;
                // Setup runs only at the very start of a job. Only right-aligned and centred
                // columns get a string format; other entries stay null.
                if (RowCount == 0 && LastColumn == 0) {
                    SetupPagesize();
                    SetupRows();
                    SetupColumnsGrid();
                    ColumnStringFormats = new StringFormat[DataGrid.Columns.Count];
                    StringFormat myFormat = (StringFormat)DefaultStringFormat.Clone();
                    for (int i = 0; i < DataGrid.Columns.Count; i++) {
                        if (DataGrid.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) {
                            ColumnStringFormats[i] = (StringFormat)myFormat.Clone();
                            ColumnStringFormats[i].Alignment = StringAlignment.Far;
                        }
                        if (DataGrid.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter) {
                            ColumnStringFormats[i] = (StringFormat)myFormat.Clone();
                            ColumnStringFormats[i].Alignment = StringAlignment.Center;
                        }
                    }
                }
                if (LastColumn==ColumnWidths.Length) {
                    xfirstColumn = 0;
                    RowCount = 0;
                }
                // Scrolling columns start after the frozen ones, which are printed separately on
                // every page.
                if (LastColumn < nFrozenCol) {
                    xfirstColumn = nFrozenCol;
                    LastColumn = nFrozenCol-1;
                }
                ColumnRights = new int[ColumnWidths.Length];
                // Frozen columns take width first, and ColumnRights records each one's right edge.
                for (int i = 0; i < nFrozenCol; i++) {
                    if (DataGrid.Columns[i].Visible && DataGrid.Columns[i].Width>6) {
                        if (TotalColumns > PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right) break;
                        TotalColumns += ColumnWidths[i];
                        ColumnRights[i] = TotalColumns;
                    }
                }
                int LastVisibleColumn;
                // Columns are added while they fit the printable width. For example, with
                // printable width 650, one frozen column of 120 and then columns of 200: 120, 320,
                // 520, and the next would reach 720, so the strip ends before it. The next page
                // begins there.
                for (LastVisibleColumn = xfirstColumn; LastVisibleColumn < ColumnWidths.Length; LastVisibleColumn++) {
                    if (DataGrid.Columns[LastVisibleColumn].Visible && DataGrid.Columns[LastVisibleColumn].Width>6) {
                        if (TotalColumns + ColumnWidths[LastVisibleColumn] > PageWidth - PageSettings.Margins.Left - PageSettings.Margins.Right) break;
                        TotalColumns += ColumnWidths[LastVisibleColumn];
                        ColumnRights[LastVisibleColumn] = TotalColumns;
                    }
                }
                LastColumn = LastVisibleColumn-1;
                Font RowFont = RowHeadingFonts[1];
                PrintTitles(g, ref TotalHeight, defaultVerticalSpace, ForeBrush);
                if (RowCount == 0 && LastColumn==0) PrintLeftTitles(g, ref TotalHeight, defaultVerticalSpace, ForeBrush);
                topline=DrawHLine(g,PageSettings.Margins.Top + TotalHeight, PageSettings.Margins.Left + TotalColumns);
                PageCount++;
                linebounds.Width = PageWidth;
                linebounds.Y = PageSettings.Margins.Top + TotalHeight;

                RowFont = RowHeadingFonts[2];
                PrintColumnHeadings(g, xfirstColumn , LastColumn, ref TotalHeight, defaultVerticalSpace);

                // With header rows, printing starts at row HeaderLines - 1, because row 0 supplies
                // the headings; for example, 2 header lines start at row 1.
                if (nextRow == 0 && HeaderLines > 0) nextRow = HeaderLines - 1;
                TotalHeight += RowFont.SizeInPoints + defaultVerticalSpace;
                if (LineUnderHeading || nextRow > 1) DrawHLine(g, PageSettings.Margins.Top + TotalHeight, PageSettings.Margins.Left + TotalColumns);
                // True while the previous row printed nothing. It starts true, so no extra rule is
                // drawn above a bold row that directly follows the headings.
                bool DontDrawHLine = true;
                for (int rowIteration = nextRow; rowIteration < DataGrid.Rows.Count; rowIteration++) {
                    RowFont = RowHeadingFonts[3];
                    // Rows whose style font is bold print in the 10 point font, with a rule above
                    // them unless the previous row was blank.
                    if (DataGrid.Rows[rowIteration].DefaultCellStyle.Font != null) {
                        if (DataGrid.Rows[rowIteration].DefaultCellStyle.Font.Bold) {
                            RowFont = RowHeadingFonts[2];
                            if (!DontDrawHLine)
                                DrawHLine(g, PageSettings.Margins.Top + TotalHeight, PageSettings.Margins.Left + TotalColumns);
                        }
                    }
                    xPosition = PageSettings.Margins.Left;
                    linebounds.X = 0;
                    linebounds.Y = PageSettings.Margins.Top + TotalHeight;
                    linebounds.Height = RowFont.SizeInPoints + defaultVerticalSpace;
                    linebounds.Width = PageWidth;
                    // On overflow, if columns remain to the right, RowCount goes back to the
                    // band's first row so the next strip reprints the same rows. Otherwise
                    // LastColumn returns to 0 and RowCount stays after the last printed row, which
                    // starts the next band.
                    if (linebounds.Y + RowFont.SizeInPoints > PageHeight - PageSettings.Margins.Bottom) {
                        if (LastColumn < DataGrid.Columns.Count - 1) {
                            RowCount = nextRow;
                        } else {
                            LastColumn = 0;
                        }
                        DrawGridLines(g, TotalHeight, topline, TotalColumns);
                        return true;
                    }
                    // PrintOneColumn returns true for an empty cell, so the && chain leaves this
                    // true only when every printed cell in the row was empty.
                    DontDrawHLine = true;
                    for (int i = 0; i < nFrozenCol; i++) {
                        DontDrawHLine = PrintOneColumn(g, rowIteration, i,
                            ref xPosition, RowFont, TotalHeight, ForeBrush, defaultVerticalSpace) && DontDrawHLine;
                    }
                    for (int i = xfirstColumn; i <= LastColumn; i++) {
                        DontDrawHLine = PrintOneColumn(g, rowIteration, i,
                        ref xPosition, RowFont, TotalHeight, ForeBrush, defaultVerticalSpace) && DontDrawHLine;
                    }

                    TotalHeight += RowFont.SizeInPoints + defaultVerticalSpace;
                    DrawHLine(g, PageSettings.Margins.Top + TotalHeight,PageSettings.Margins.Left + TotalColumns);
                    // The row after this one is recorded as next, which the band logic below may
                    // override.
                    RowCount = rowIteration + 1;
                    if (TotalHeight > PageHeight * PageNumber - (PageSettings.Margins.Bottom - PageSettings.Margins.Top)) {
                        if (LastColumn < DataGrid.Columns.Count - 1) {
                            RowCount = nextRow;
                        } else {
                            LastColumn = 0;
                        }
                        DrawGridLines(g, TotalHeight, topline, TotalColumns);
                        return true;
                    }
                }
            } catch (Exception) {
                return false;
            }

            // All rows fit but columns remain, so the next page prints the next strip of the same
            // band.
            if (LastColumn < DataGrid.Columns.Count - 1) {
                RowCount = nextRow;
                DrawGridLines(g, TotalHeight, topline, TotalColumns);
                return true;
            }
            LastColumn = 0;
            RowCount = 0;
            DrawGridLines(g, TotalHeight, topline, TotalColumns);
            return false;
        }
        /// <summary>
        /// Draws the bottom rule, the left and right edges of the strip, and a vertical rule at
        /// each recorded right edge that is greater than the previous one. Columns not on this page
        /// have an edge of 0, so they are skipped.
        /// </summary>
        private void DrawGridLines(Graphics g, float TotalHeight,float topline, int TotalColumns) {
            if (!Properties.Settings.Default.ShowGridLines) return;
            DrawHLine(g, PageSettings.Margins.Top + TotalHeight, PageSettings.Margins.Left + TotalColumns);
            DrawVLine(g, PageSettings.Margins.Left, topline, PageSettings.Margins.Top + TotalHeight);
            DrawVLine(g, PageSettings.Margins.Left + TotalColumns, topline, PageSettings.Margins.Top + TotalHeight);
            for (int i = 0; i < ColumnWidths.Length; i++) {
                if (i == 0 || ColumnRights[i] > ColumnRights[i - 1]) {
                    DrawVLine(g, PageSettings.Margins.Left + ColumnRights[i], topline, PageSettings.Margins.Top + TotalHeight);
                }
            }
        }
        /// <summary>
        /// Draws the cell at row i, column j and advances the x position by the column width.
        /// Hidden or zero-width columns draw nothing and do not advance. Returns true when nothing
        /// was drawn.
        /// </summary>
        private bool PrintOneColumn(Graphics g,int i,int j,ref int startxPosition,
            Font RowFont, float TotalHeight, Brush ForeBrush, int VerticalSpace) {
            string ItemData = "";
            if (DataGrid.Columns[j].Visible && ColumnWidths[j] != 0) {
                RectangleF bounds1 = new RectangleF(startxPosition,
                    PageSettings.Margins.Top + TotalHeight,
                    ColumnWidths[j],
                    RowFont.SizeInPoints + VerticalSpace);
                if (startxPosition + ColumnWidths[j] <= PageWidth && DataGrid[j,i].EditedFormattedValue!=null) {
                    ItemData = DataGrid[j,i].EditedFormattedValue.ToString();
                    // Boolean cells print blank for False and as a check mark for True.
                    if (ItemData == "False") ItemData = "";
                    if (ItemData == "True") ItemData = "√";
                    // Image cells print a check mark only if the row's TranStatusID cell reads
                    // "Confirmed". Any failure, such as the grid having no such column, leaves the
                    // cell blank.
                    if (ItemData == "System.Drawing.Bitmap") {
                        ItemData = "";
                        try {
                            if (DataGrid[DataGrid.Columns["TranStatusID"].Index, i].EditedFormattedValue.ToString() == "Confirmed") ItemData = "√";
                        } catch { }
                    }
                    if (ItemData != "") {
                        g.DrawString(ItemData, RowFont, ForeBrush, bounds1, ColumnStringFormats[j]);
                    }
                }
                startxPosition = startxPosition + ColumnWidths[j];
                return (ItemData == "");
            }
            return true;
        }

        /// <summary>
        /// Draws the heading line for the frozen columns and then for columns FirstCol to LastCol,
        /// in the 9 point font. The caller advances TotalHeight afterwards. When HeaderLines is
        /// above 0, the text comes from row 0's cell values, so a null value there throws and the
        /// caller's exception handler ends printing.
        /// </summary>
        private void PrintColumnHeadings(Graphics g, int FirstCol, int LastCol, ref float TotalHeight,  int VerticalSpace) {
            Font RowFont = RowHeadingFonts[3];
            SolidBrush ForeBrush = new SolidBrush(Color.Black);
            int xPosition = PageSettings.Margins.Left;
            for (int j = 0; j < nFrozenCol; j++) {
                RectangleF bounds1 = new RectangleF(xPosition,
                    PageSettings.Margins.Top + TotalHeight,
                    ColumnWidths[j],
                    RowFont.SizeInPoints + VerticalSpace);
                if (DataGrid.Columns[j].Visible && ColumnWidths[j]!=0) {
                    if (xPosition + ColumnWidths[j] <= PageWidth ) {
                        string rowdata = DataGrid.Columns[j].HeaderText;
                        if (HeaderLines > 0) {
                            rowdata = DataGrid[j, 0].Value.ToString();
                        }
                        g.DrawString(rowdata, RowFont, ForeBrush, bounds1, ColumnStringFormats[j]);
                    }
                    xPosition += ColumnWidths[j];
                }
            }
            for (int j = FirstCol; j <= LastCol; j++) {
                RectangleF bounds1 = new RectangleF(xPosition,
                    PageSettings.Margins.Top + TotalHeight,
                    ColumnWidths[j],
                    RowFont.SizeInPoints + VerticalSpace);
                if (DataGrid.Columns[j].Visible && ColumnWidths[j]!=0) {
                    if (xPosition + ColumnWidths[j] <= PageWidth ) {
                        string rowdata = DataGrid.Columns[j].HeaderText;
                        if (HeaderLines > 0) {
                            rowdata = DataGrid[j, 0].Value.ToString();
                        }
                        g.DrawString(rowdata, RowFont, ForeBrush, bounds1, ColumnStringFormats[j]);
                    }
                    xPosition +=  ColumnWidths[j];
                }
            }
        }
    }
}
