/*
 * Names five zoom settings, from actual size and full page to custom.
 */
using System.Windows.Forms;


namespace BudgetInterface
{
    internal enum ZoomMode { ActualSize, FullPage, PageWidth, TwoPages, Custom }
}
