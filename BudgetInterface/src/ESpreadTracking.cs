namespace TableEnums
{
    /// <summary>
    /// How tracking figures are spread over time, stored in BudDS.ShowSpread: 0 none, 1 on the
    /// due date, 2 smoothed (see Utils.GetSmoothTitle).
    /// </summary>
    public enum ESpreadTracking { None = 0, Due = 1, Spread = 2 }
}
