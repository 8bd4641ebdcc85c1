namespace BudgetInterface
{
    /// <summary>
    /// Indexes into UI.imageList for the print and copy buttons; the same images as
    /// EImages.Printer and EImages.Copy.
    /// </summary>
    public enum BudEventImageTypes
    {
        Print = (int)EImages.Printer,
        Copy = (int)EImages.Copy
    }
}
