/*
 * Event-argument types carry a chosen category to handlers: one holds just the row, the other
 * bundles the filter, payment type, tree node, row list and edit flag, and derives a display title
 * and ID list while constructing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BudgetInterface
{
    internal class PageImageList : List<Image>
    {
        public PageImageList()
            : base()
        {
        }
    }
}
