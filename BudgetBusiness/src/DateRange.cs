using System;
using System.Collections.Generic;

namespace BudgetBusiness {

    /// <summary>
    /// A span of dates from StartDate up to EndDateExcl, optionally broken into period
    /// boundaries (Dates). A range made from a single date is that point in time: it starts and
    /// ends on the date. Periodicity and nPeriods describe the span of the whole range; when not
    /// given they are found from the dates the first time they are read.
    /// </summary>
    public partial class DateRange {
        private List<DateTime> dates;
        private EPeriodicity periodicity;
        private short nperiods;
        private bool periodFound;

        public DateRange(DateTime Date) {
            dates = new List<DateTime>();
            dates.Add(Date);
            dates.Add(Date);
        }

        public DateRange(DateTime StartDate, DateTime EndDateExcl) {
            dates = new List<DateTime>();
            dates.Add(StartDate);
            dates.Add(EndDateExcl);
        }

        public DateRange(List<DateTime> Dates) {
            dates = Dates;
        }

        public DateRange(List<DateTime> Dates, EPeriodicity Periodicity, short nPeriods) {
            dates = Dates;
            this.Periodicity = Periodicity;
            this.nPeriods = nPeriods;
        }

        public List<DateTime> Dates {
            get { return dates; }
        }

        public DateTime StartDate {
            get { return dates[0]; }
        }

        public DateTime EndDateExcl {
            get { return dates[dates.Count - 1]; }
        }

        public DateTime EndDateIncl {
            get { return EndDateExcl.AddDays(-1); }
        }

        public int nDates {
            get { return dates.Count; }
        }

        public int nDays {
            get { return (EndDateExcl - StartDate).Days; }
        }

        public EPeriodicity Periodicity {
            get {
                FindPeriod();
                return periodicity;
            }
            set {
                periodicity = value;
                periodFound = true;
            }
        }

        public short nPeriods {
            get {
                FindPeriod();
                return nperiods;
            }
            set {
                nperiods = value;
                periodFound = true;
            }
        }

        private void FindPeriod() {
            if (periodFound) return;
            BudDS.FindPeriodicity(dates, ref nperiods, ref periodicity);
            periodFound = true;
        }

        public string GetDateFilter() {
            return BudDS.GetDateFilter(StartDate, EndDateExcl);
        }
    }
}
