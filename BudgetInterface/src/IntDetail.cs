/*
 * Plain holder of interest figures: day and month counts, rates, balance and dates.
 */
using System;

public class IntDetail
{
  public int nDays, nMonths;
  public float Interest, InterestRateDaily, Balance;
  public DateTime Date, StartDate;
}
