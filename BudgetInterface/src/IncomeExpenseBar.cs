using System;
using System.Drawing;
using System.Windows.Forms;

namespace BudgetInterface
{
    /// <summary>
    /// A small graph of income against expenses, shown in the status bar and in the Situation
    /// grid. Income is drawn above expenses, both to one scale, so the larger of the two fills
    /// the width and the shorter bar shows how far the other falls short.
    /// </summary>
    public class IncomeExpenseBar : Control
    {
        private double income;
        private double expense;

        public IncomeExpenseBar()
        {
            this.DoubleBuffered = true;
        }

        protected override Size DefaultSize
        {
            get { return new Size(40, 18); }
        }

        /// <summary>
        /// Sets the amounts to draw. Both are positive magnitudes.
        /// </summary>
        public void SetDatasource(double Income, double Expense)
        {
            income = Income;
            expense = Expense;
            Invalidate();
        }

        /// <summary>
        /// Draws the graph on the BackColor into a new image of the given size, e.g. for an image
        /// cell of a grid.
        /// </summary>
        public Image GetImage(int Width, int Height)
        {
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                Draw(g, new Rectangle(0, 0, Width, Height));
            }
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle r)
        {
            double scale = Math.Max(income, expense);
            // Nothing to compare: no bars.
            if (scale <= 0)
                return;
            int half = r.Height / 2;
            int incomeWidth = (int)Math.Round(r.Width * income / scale);
            int expenseWidth = (int)Math.Round(r.Width * expense / scale);
            using (Brush b = new SolidBrush(UI.IncomeColor))
                g.FillRectangle(b, r.Left, r.Top, incomeWidth, half - 1);
            using (Brush b = new SolidBrush(UI.ExpenseColor))
                g.FillRectangle(b, r.Left, r.Top + half, expenseWidth, r.Height - half - 1);
        }
    }
}
