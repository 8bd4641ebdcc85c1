-- The tables of a budget file, in the plainest form. Columns computed in memory
-- (DataColumn expressions) are not stored.
CREATE TABLE [Category] (
    [CategoryID] SMALLINT NOT NULL,
    [Category] TEXT,
    [HeadingID] SMALLINT,
    [CategoryTypeID] VARCHAR(1),
    [CategoryDebtID] VARCHAR(1),
    [DefaultAccountID] SMALLINT,
    [OtherAccountID] SMALLINT,
    [DefaultPartyID] SMALLINT,
    [Periodicity] VARCHAR(1),
    [nPeriods] TINYINT,
    [Comment] TEXT,
    [Website] TEXT,
    [IsNet] BIT,
    [ReducePct] SINGLE,
    [LongCOSpend] BIT,
    PRIMARY KEY ([CategoryID])
);
CREATE TABLE [Heading] (
    [HeadingID] SMALLINT NOT NULL,
    [Heading] TEXT,
    [Seq] TINYINT,
    [PaymentTypeID] VARCHAR(1),
    [HeadingColor] TEXT,
    PRIMARY KEY ([HeadingID])
);
CREATE TABLE [Party] (
    [PartyID] SMALLINT NOT NULL,
    [Party] TEXT,
    PRIMARY KEY ([PartyID])
);
CREATE TABLE [Account] (
    [AccountID] SMALLINT NOT NULL,
    [Account] TEXT,
    [ReconciledDate] DATETIME,
    [ReconciledBalance] SINGLE,
    [LastKnownDate] DATETIME,
    [LastKnownBalance] SINGLE,
    [AccountTypeID] VARCHAR(1),
    [StartBalance] SINGLE,
    [IsFavorite] BIT,
    [StartDate] DATETIME,
    [ImportDate] DATETIME,
    [ReconcileOption] TEXT,
    [Indicator] TEXT,
    [ImportDateFormat] TEXT,
    [Website] TEXT,
    [AccessNo] TEXT,
    [DefaultCategoryID] SMALLINT,
    [ArrearsCategoryID] SMALLINT,
    [BalanceToDate] SINGLE,
    [ImportType] TEXT,
    [Secured] BIT,
    [RecentAdjust] SINGLE,
    [ReconcileAdjust] SINGLE,
    [BalanceToday] SINGLE,
    PRIMARY KEY ([AccountID])
);
CREATE TABLE [Schedule] (
    [ScheduleID] SMALLINT NOT NULL,
    [PartyID] SMALLINT,
    [Description] TEXT,
    [Reference] TEXT,
    [NextDate] DATETIME,
    [FirstDate] DATETIME,
    [LastDate] DATETIME,
    [Periodicity] VARCHAR(1),
    [nPeriods] TINYINT,
    [Note] TEXT,
    [EffectiveLastDate] DATETIME,
    PRIMARY KEY ([ScheduleID])
);
CREATE TABLE [ScheduleDetail] (
    [DetailID] INT NOT NULL,
    [ScheduleID] SMALLINT,
    [AccountID] SMALLINT,
    [NextDate] DATETIME,
    [Description] TEXT,
    [FreqDescription] TEXT,
    [AmountIn] SINGLE,
    [AmountOut] SINGLE,
    [AmountPerPeriod] SINGLE,
    [IsSeasonal] BIT,
    [PaymentTypeID] TEXT NOT NULL,
    [Amount] SINGLE,
    [CategoryID] SMALLINT,
    [DetailDescription] TEXT,
    [Reference] TEXT,
    [Include] BIT,
    [IsSplit] BIT,
    [M1] SINGLE,
    [M2] SINGLE,
    [M3] SINGLE,
    [M4] SINGLE,
    [M5] SINGLE,
    [M6] SINGLE,
    [M7] SINGLE,
    [M8] SINGLE,
    [M9] SINGLE,
    [M10] SINGLE,
    [M11] SINGLE,
    [M12] SINGLE,
    [PartyID] SMALLINT,
    [SeasonalFixed] BIT,
    [TransferScheduleID] SMALLINT,
    [Periodicity] TEXT,
    [InterestRate] SINGLE,
    [nPeriods] TINYINT,
    [ScenarioID] SMALLINT,
    PRIMARY KEY ([DetailID])
);
CREATE TABLE [TranDetail] (
    [TranID] INT NOT NULL,
    [DetailID] INT NOT NULL,
    [AmountIn] SINGLE,
    [AmountOut] SINGLE,
    [Amount] SINGLE,
    [AccountID] SMALLINT,
    [CategoryID] SMALLINT,
    [PaymentTypeID] TEXT NOT NULL,
    [TranDate] DATETIME,
    [SelectedBalance] SINGLE,
    [FindBalance] SINGLE,
    [Reference] TEXT NOT NULL,
    [Description] TEXT,
    [DebtBalanceDate] BIT,
    [AmountDue] SINGLE,
    [OpenBalance] SINGLE,
    [DetailDescription] TEXT,
    [IsSplit] BIT,
    [DebtOpenBalance] SINGLE,
    [AmountInterest] SINGLE,
    [PartyID] SMALLINT,
    [Mark] BIT,
    [Periodicity] TEXT,
    [InterestRate] SINGLE,
    [nPeriods] TINYINT,
    [CarryoverID] INT,
    PRIMARY KEY ([DetailID])
);
CREATE TABLE [Settings] (
    [GeneratedDate] DATETIME,
    [nMonthsHistory] TINYINT,
    [nMonthsAhead] TINYINT,
    [AutoUpdate] BIT,
    [ID] TEXT NOT NULL,
    [DefaultAccountID] SMALLINT,
    [BudgetPeriodicityID] TEXT,
    [HistoryMode] BIT,
    [CurrentView] TINYINT,
    [PrintTitle] TEXT,
    [ShowSpread] BIT,
    [CashAccountID] SMALLINT,
    [nPeriods] TINYINT,
    [Periodicity] TEXT,
    [FixedPeriodicity] BIT,
    [PeriodicityTranID] INT,
    [PeriodicityDate] DATETIME,
    [nPayPeriods] TINYINT,
    [FirstDataDate] DATETIME,
    [TrackTotal] BIT,
    [CashThreshold] INT,
    [nPreviousPeriods] TINYINT,
    [nFuturePeriods] TINYINT,
    [ShowAccounting] BIT,
    [UpdatePlanning] BIT,
    [StartReconOption] TEXT,
    [ListOptions] BIT,
    [AverageBudget] BIT,
    [ShowNetBalance] BIT,
    [BudgetDate] DATETIME,
    [ReportSummaries] BIT,
    [FutureDateFrom] DATETIME,
    [FutureDateTo] DATETIME,
    [ReportName] TEXT,
    [TrackToDate] DATETIME,
    [FutureDateCustom] BIT,
    [Currency] TEXT,
    [DataChecked] INT,
    [TrackToDateTemp] DATETIME,
    PRIMARY KEY ([ID])
);
CREATE TABLE [Budgetted] (
    [BudgettedID] INT NOT NULL,
    [AccountID] SMALLINT,
    [CategoryID] SMALLINT,
    [TranDate] DATETIME,
    [Amount] SINGLE,
    [Description] TEXT,
    [Periodicity] VARCHAR(1),
    [PaymentTypeID] VARCHAR(1),
    [DateAdded] DATETIME,
    PRIMARY KEY ([BudgettedID])
);
CREATE TABLE [ImportMatch] (
    [MatchID] SMALLINT NOT NULL,
    [MatchText] TEXT,
    [AccountID] SMALLINT,
    [CategoryID] SMALLINT,
    [PartyID] SMALLINT,
    [SeqID] INT,
    PRIMARY KEY ([MatchID])
);
CREATE TABLE [Transaction] (
    [TranID] INT NOT NULL,
    [TranDate] DATETIME,
    [PartyID] SMALLINT,
    [nPeriods] TINYINT,
    [Periodicity] VARCHAR(1),
    [Description] TEXT,
    [DueDate] DATETIME,
    [TranStatusID] VARCHAR(1),
    [Reference] TEXT,
    [ImportText] TEXT,
    [TranSourceID] VARCHAR(1),
    PRIMARY KEY ([TranID])
);
CREATE TABLE [Scenario] (
    [Scenario] VARCHAR(20),
    [Include] BIT,
    [Description] VARCHAR(100),
    [ScenarioID] SMALLINT NOT NULL,
    [Indicator] TEXT,
    PRIMARY KEY ([ScenarioID])
);
-- The rows a blank budget needs: its settings (the dates that are "today" are set when the
-- file is made), the default account they point at (with the balances opening works out for
-- it, so a blank budget opens unchanged), and the fixed "-1" (new) and "0" (none) entries that
-- the lists offer and filter out.
INSERT INTO [Account] ([AccountID], [Account], [AccountTypeID], [BalanceToDate], [BalanceToday]) VALUES (1, 'Main account', 'B', 0, 0);
INSERT INTO [Settings] ([ID], [DefaultAccountID], [BudgetPeriodicityID], [HistoryMode], [nMonthsHistory], [nMonthsAhead],
    [nPreviousPeriods], [nFuturePeriods], [nPeriods], [Periodicity], [nPayPeriods], [UpdatePlanning], [AverageBudget],
    [CashThreshold], [PrintTitle], [Currency])
    VALUES ('0', 1, 'M', 0, 12, 12, 12, 12, 1, 'M', 1, 0, 0, 0, '', '$');
INSERT INTO [Heading] ([HeadingID], [Heading]) VALUES (-1, '(New Group)');
INSERT INTO [Party] ([PartyID], [Party]) VALUES (-1, '(New Payee)');
INSERT INTO [Party] ([PartyID], [Party]) VALUES (0, '(None)');
INSERT INTO [Scenario] ([ScenarioID], [Scenario]) VALUES (0, '(None)');
