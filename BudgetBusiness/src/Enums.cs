namespace BudgetBusiness {

    /// <summary>
    /// Periodicity of a payment. A member's value is the letter stored in the Periodicity columns
    /// ('M' for monthly), and its name starts with that letter, since the letter is also taken
    /// from the name (BudDS.ScheduleDetail.Handlers.cs UpdateCategoryPeriodicity). Yearly is declared between
    /// its two other names so that the name Mono gives the value is Yearly.
    /// </summary>
    public enum EPeriodicity {
        NoTotal = 0,
        ForEach = 1,
        Daily = 'D',
        Weekly = 'W',
        Fortnightly = 'F',
        Monthly = 'M',
        Quarterly = 'Q',
        Annual = Yearly,
        Yearly = 'Y',
        Annually = Yearly,
        OneOff = 'O',
        Once = OneOff,
    }

    /// <summary>
    /// Payment type of a heading, category or payment: 0 income ('A'), 1 expenses ('E'), 2 cash
    /// out ('S'), 3 transfers ('T'), in the order the views and reports use as numbers. Reports
    /// head each section with Enum.GetNames(typeof(EPaymentType))[n].ToUpper(), so 0 to 3 carry
    /// one name each (INCOME, EXPENSES, CASH_OUT, TRANSFERS, as the category tree and grids
    /// label them); None sorts last and TransferNeg (transfers out of an account) comes after 3.
    /// </summary>
    public enum EPaymentType {
        None = -1,
        Income = 0,
        Expenses = 1,
        Cash_Out = 2,
        Transfers = 3,
        TransferNeg = 4,
        TransferOut = TransferNeg,
    }

    /// <summary>
    /// Account types: a member's value is the letter stored in AccountTypeID; the three groups
    /// carry the AccountGroup numbers (0 accounts, -1 debts, 1 assets).
    /// </summary>
    public enum EAccountType {
        AccountsGroup = 0,
        DebtsGroup = -1,
        AssetsGroup = 1,
        Both = 2,
        Savings = 3,
        CreditLine = 4,
        CreditorOrMortgage = 5,
        Cash = 'S',
        Journal = 'J',
        BANK = 'B',
        CC = 'C',
        AcDebitBalance = 'O',
        Loan = 'L',
        INVEST = 'V',
        Cheque = BANK,
        CreditCard = CC,
        Loans = Loan,
        Debt = Loan,
        _3InvestmentAccount = INVEST,
    }

    public enum EAccountGroup {
        Activity = 0,
    }

    /// <summary>
    /// Debt setting of a category: None (0, stored 'N') or the letter stored in CategoryDebtID.
    /// </summary>
    public enum ECategoryDebt {
        None = 0,
        Account_ODInterest = 'I',
        Account_InterestIncome = 'C',
        DebtInterestOnly = 'O',
        Debt = 'D',
        Asset = 'V',
        Borrowing = 1,
        CalcInterestAndAddToDebt = 2,
        DebtInterestInOut = 3,
        FixedRate = 4,
        VariableRate = 5,
        Loan = 6,
        Mortgage = 7,
        ReverseMortgage = 8,
        Other = 9,
        OtherSpecify = 10,
        Repayment = 11,
        NoDebt = None,
        _0NotSpecified = None,
        InterestOnly = DebtInterestOnly,
        DebtRegular = Debt,
        Liability = Debt,
        Investment = 12,
        _5Loan = Loan,
    }

    /// <summary>
    /// Category type: a member's value is the letter stored in CategoryTypeID; one name each, since
    /// the budget item editor shows the name.
    /// </summary>
    public enum ECategoryType {
        Regular = 'R',
        Irregular = 'I',
        OneOff = 'O',
        Saving = 'U',
        LongCarryOver = 'C',
        ShortCarryOver = 'P',
    }

    /// <summary>
    /// Status of a transaction: a member's value is the letter stored in TranStatusID.
    /// </summary>
    public enum ETranStatus {
        Processed = 1,
        Confirmed = 'C',
        Adjusted = 'T',
        Edited = 'E',
    }

    /// <summary>
    /// Source of a transaction: a member's value is the letter stored in TranSourceID.
    /// </summary>
    public enum ETranSource {
        CarryOver = 'C',
    }

    public enum EComment {
        Indicator = 0,
    }

    /// <summary>
    /// What a total adds up. The order counts: the first three are recorded payments (the savings
    /// section of a report shows a type below 3 as Recorded, Reporting.Account.cs ShowSavings), payments
    /// and forecasts run up to CashForecast (IncomeExpenseReport shows debt movement for those),
    /// and the budget types start at BudgetByPeriod (UI.PieChart and GetComparisonOverall take
    /// their savings from BudgetHistory for those). The snapshot budget at a date has the names
    /// of BudgetCurrent and the budget averaged over a range those of BudgetAverage, since
    /// Reporting.CalcBudget, which knows only those two, is given the others by the callers that
    /// choose between them on Settings.AverageBudget. What was scheduled, the budgetted amounts
    /// up to the planning date and the forecasts after it, is ScheduledForecast ("Scheduled" in
    /// the reports), which the Tracking View names BudgetHistory and Transaction; Transactions
    /// are the recorded payments.
    /// </summary>
    public enum EDataType {
        Actual,
        Payment,
        Recorded,
        Confirmed,
        History,
        Transactions,
        Expenditure,
        Saving,
        OneOff,
        StartAmount,
        DataTypeDollar,
        Forecast,
        ScheduledForecast,
        CashForecast,
        BudgetAverage,
        BudgetCurrent,
        BudgettedY1,
        BudgetVariance,
        DifferenceBudgetActual,
        BudgetByPeriod = BudgetAverage,
        AvgBudgetted = BudgetAverage,
        ExpenditureAndSavings_OneOffByPeriod = BudgetAverage,
        Total = BudgetAverage,
        Budget = BudgetCurrent,
        Budgetted = BudgetCurrent,
        Budgeted = BudgetCurrent,
        ExpenditureAndSavings = BudgetCurrent,
        BudgetHistory = ScheduledForecast,
        Transaction = ScheduledForecast,
        Savings = Saving,
        Spending = Expenditure,
    }

    /// <summary>
    /// What the bank import does with a payment; one name each, since the import grid shows the name.
    /// </summary>
    public enum EImportAction {
        Select,
        SelectMatch,
        Match_Payment,
        Add_to_Transactions,
        Delay_Payment,
        Delete_From_Bank,
        Combine,
        SubtractCarryOver,
        Update_Description,
        Matched,
        Match_with,
        Budget_reduced,
        Region,
    }
}
