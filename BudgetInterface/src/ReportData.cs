/*
 * Holds one tabular report: title lines, a ten-column DataTable, per-column grid styles and
 * widths, and footer texts. The constructor builds the fixed column layout with default number
 * styles. SetCaptions, SetFormat and SetColumnWidths then adjust captions, styles and widths by
 * column index. ShowInGrid binds the table to a DataGridView, applies the styles, turns off
 * sorting and hides columns whose width is zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace BudgetInterface
{
    public class ReportData
    {
        public List<string> Titles = new List<string>();
        public List<string> LeftTitles = new List<string>();
        public DataTable Data;
        /// <summary>
        /// Keys are DataTable column indexes, and ShowInGrid uses them unchanged as grid column
        /// indexes.
        /// </summary>
        public Dictionary<Int32, DataGridViewCellStyle> ColumnStyles;
        public Dictionary<DataRow, byte> RowHeadingLevels;
        /// <summary>
        /// Starts as ten zeros, so any column not given a width through SetColumnWidths is hidden
        /// by ShowInGrid.
        /// </summary>
        public int [] ColumnWidths;
        public string NaNText = "";
        public string Explanation = "";
        public string Summary = "";
        public string SignatureClause = "";

        public bool VlineColumn4;

        public ReportData()
        {
            ColumnStyles = new Dictionary<Int32, DataGridViewCellStyle>();
            RowHeadingLevels = new Dictionary<DataRow, byte>();
            ColumnWidths = new int[10] ;

            Data = new DataTable();
            DataColumn Col;
            Col = Data.Columns.Add("Heading", typeof(string));
            Col.Caption = "";
            Col = Data.Columns.Add("Category", typeof(string));
            Col.Caption = "";
            DataGridViewCellStyle Style = new DataGridViewCellStyle();
            Style = new DataGridViewCellStyle();
            Style.Format = "#,##0.00";
            Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Col = Data.Columns.Add("Amount0", typeof(double));
            // This one Style object is shared by columns 2, 3, 5, 7 and 8, so editing its
            // properties changes all of them; SetFormat replaces the entry instead.
            ColumnStyles.Add(2, Style);
            Col = Data.Columns.Add("Amount1", typeof(double));
            ColumnStyles.Add(3, Style);
            Col = Data.Columns.Add("Text", typeof(string));
            Col.Caption = "";
            Col = Data.Columns.Add("Amount2", typeof(double));
            ColumnStyles.Add(5, Style);
            Col = Data.Columns.Add("Varies", typeof(string));
            Col = Data.Columns.Add("Amount3", typeof(double));
            ColumnStyles.Add(7, Style);
            Col = Data.Columns.Add("Amount4", typeof(double));
            ColumnStyles.Add(8, Style);
            Col = Data.Columns.Add("Percent", typeof(string));
            // The Percent column holds strings, so it gets alignment only and no number format.
            Style = new DataGridViewCellStyle();
            Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            ColumnStyles.Add(9, Style);
        }

        public void InserColumn()
        {
        }

        public void SetCaptions(string[] ColumnCaptions)
        {
            for(int i = 0; i < ColumnCaptions.Length; i++)
            {
                int j = i;
                // With fewer than ten captions, column 2 is skipped: for nine captions, entries 0
                // and 1 go to columns 0 and 1, and entries 2 to 8 go to columns 3 to 9.
                if(i > 1 && ColumnCaptions.Length<10)
                    j = i + 1;  // add an empty average column caption
                // A null or empty entry keeps the caption already on that column.
                if(ColumnCaptions[i] != null && ColumnCaptions[i] != "")
                    Data.Columns[j].Caption = ColumnCaptions[i];
            }
        }

        public void SetFormat(ESummaryColumn enmColumn, string Format, string Caption)
        {
            DataGridViewCellStyle Style = new DataGridViewCellStyle();
            Style.Format = Format;
            Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The enum value is taken as the column index, and that column gets its own new style.
            ColumnStyles[(int)enmColumn] = Style;
            if (Caption != "")
                Data.Columns[(int)enmColumn].Caption = Caption;
        }


        public void SetColumnWidths(int[] ColumnWidths)
        {
            for (int i = 0; i < ColumnWidths.Length; i++)
            {
                int j = i;
                // Uses the same shift as SetCaptions, so column 2 keeps its width of 0 and is
                // hidden.
                if (i > 1 && ColumnWidths.Length<10)
                    j = i + 1;  // skip the average column
                this.ColumnWidths[j] = ColumnWidths[i];
            }
        }

        public void ShowInGrid(DataGridView grd)
        {
            // The grid columns are generated in table order, which lets the style and width
            // indexes match.
            grd.DataSource = Data;
            foreach (Int32 i in ColumnStyles.Keys)
            {
                grd.Columns[i].DefaultCellStyle = ColumnStyles[i];
            }
            foreach (DataGridViewColumn col in grd.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            // hide the columns with zero width
            for (int i = 0; i < ColumnWidths.Length; i++)
            {
                if (ColumnWidths[i] == 0)
                    grd.Columns[i].Visible = false;
            }
        }
    }
}
