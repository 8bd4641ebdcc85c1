namespace BudgetBusiness {
    public partial class BudDS : System.Data.DataSet {
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		internal void InitVars(bool initTable) {
			this.tableCategory = ((CategoryDataTable)(base.Tables["Category"]));
			if ((initTable == true)) {
				if ((this.tableCategory != null)) {
					this.tableCategory.InitVars();
				}
			}
			this.tableHeading = ((HeadingDataTable)(base.Tables["Heading"]));
			if ((initTable == true)) {
				if ((this.tableHeading != null)) {
					this.tableHeading.InitVars();
				}
			}
			this.tableParty = ((PartyDataTable)(base.Tables["Party"]));
			if ((initTable == true)) {
				if ((this.tableParty != null)) {
					this.tableParty.InitVars();
				}
			}
			this.tableAccount = ((AccountDataTable)(base.Tables["Account"]));
			if ((initTable == true)) {
				if ((this.tableAccount != null)) {
					this.tableAccount.InitVars();
				}
			}
			this.tableSchedule = ((ScheduleDataTable)(base.Tables["Schedule"]));
			if ((initTable == true)) {
				if ((this.tableSchedule != null)) {
					this.tableSchedule.InitVars();
				}
			}
			this.tableScheduleDetail = ((ScheduleDetailDataTable)(base.Tables["ScheduleDetail"]));
			if ((initTable == true)) {
				if ((this.tableScheduleDetail != null)) {
					this.tableScheduleDetail.InitVars();
				}
			}
			this.tableTranDetail = ((TranDetailDataTable)(base.Tables["TranDetail"]));
			if ((initTable == true)) {
				if ((this.tableTranDetail != null)) {
					this.tableTranDetail.InitVars();
				}
			}
			this.tableSettings = ((SettingsDataTable)(base.Tables["Settings"]));
			if ((initTable == true)) {
				if ((this.tableSettings != null)) {
					this.tableSettings.InitVars();
				}
			}
			this.tableForecast = ((ForecastDataTable)(base.Tables["Forecast"]));
			if ((initTable == true)) {
				if ((this.tableForecast != null)) {
					this.tableForecast.InitVars();
				}
			}
			this.tableAccountType = ((AccountTypeDataTable)(base.Tables["AccountType"]));
			if ((initTable == true)) {
				if ((this.tableAccountType != null)) {
					this.tableAccountType.InitVars();
				}
			}
			this.tablePeriodicities = ((PeriodicitiesDataTable)(base.Tables["Periodicities"]));
			if ((initTable == true)) {
				if ((this.tablePeriodicities != null)) {
					this.tablePeriodicities.InitVars();
				}
			}
			this.tableTranStatus = ((TranStatusDataTable)(base.Tables["TranStatus"]));
			if ((initTable == true)) {
				if ((this.tableTranStatus != null)) {
					this.tableTranStatus.InitVars();
				}
			}
			this.tableBudgetted = ((BudgettedDataTable)(base.Tables["Budgetted"]));
			if ((initTable == true)) {
				if ((this.tableBudgetted != null)) {
					this.tableBudgetted.InitVars();
				}
			}
			this.tableImportMatch = ((ImportMatchDataTable)(base.Tables["ImportMatch"]));
			if ((initTable == true)) {
				if ((this.tableImportMatch != null)) {
					this.tableImportMatch.InitVars();
				}
			}
			this.tableTranSource = ((TranSourceDataTable)(base.Tables["TranSource"]));
			if ((initTable == true)) {
				if ((this.tableTranSource != null)) {
					this.tableTranSource.InitVars();
				}
			}
			this.tableTransaction = ((TransactionDataTable)(base.Tables["Transaction"]));
			if ((initTable == true)) {
				if ((this.tableTransaction != null)) {
					this.tableTransaction.InitVars();
				}
			}
			this.tableScenario = ((ScenarioDataTable)(base.Tables["Scenario"]));
			if ((initTable == true)) {
				if ((this.tableScenario != null)) {
					this.tableScenario.InitVars();
				}
			}
			this.tablePaymentType = ((PaymentTypeDataTable)(base.Tables["PaymentType"]));
			if ((initTable == true)) {
				if ((this.tablePaymentType != null)) {
					this.tablePaymentType.InitVars();
				}
			}
			this.tableBankPayment = ((BankPaymentDataTable)(base.Tables["BankPayment"]));
			if ((initTable == true)) {
				if ((this.tableBankPayment != null)) {
					this.tableBankPayment.InitVars();
				}
			}
			this.tableCategoryDebt = ((CategoryDebtDataTable)(base.Tables["CategoryDebt"]));
			if ((initTable == true)) {
				if ((this.tableCategoryDebt != null)) {
					this.tableCategoryDebt.InitVars();
				}
			}
			this.tableCategoryType = ((CategoryTypeDataTable)(base.Tables["CategoryType"]));
			if ((initTable == true)) {
				if ((this.tableCategoryType != null)) {
					this.tableCategoryType.InitVars();
				}
			}
			this.relationAccount_CategoryOther = this.Relations["Account_CategoryOther"];
			this.relationPartySchedule = this.Relations["PartySchedule"];
			this.relationScheduleScheduleDetail = this.Relations["ScheduleScheduleDetail"];
			this.relationScenarioScheduleDetail = this.Relations["ScenarioScheduleDetail"];
			this.relationFK_Party_ImportMatch = this.Relations["FK_Party_ImportMatch"];
			this.relationCategory_BankPayment = this.Relations["Category_BankPayment"];
			this.relationAccountScheduleDetail = this.Relations["AccountScheduleDetail"];
			this.relationAccountTranDetail = this.Relations["AccountTranDetail"];
			this.relationAccountForecast = this.Relations["AccountForecast"];
			this.relationAccountSettings = this.Relations["AccountSettings"];
			this.relationAccountSettings1 = this.Relations["AccountSettings1"];
			this.relationScheduleCoverTransfer = this.Relations["ScheduleCoverTransfer"];
			this.relationParty_BankPayment = this.Relations["Party_BankPayment"];
			this.relationAccountType_Account = this.Relations["AccountType_Account"];
			this.relationAccount_CategoryDefault = this.Relations["Account_CategoryDefault"];
			this.relationAccount_BankPayment = this.Relations["Account_BankPayment"];
			this.relationPartyTransaction = this.Relations["PartyTransaction"];
			this.relationScheduleDetail_Forecast = this.Relations["ScheduleDetail_Forecast"];
			this.relationAccount_BankPayment_Rule = this.Relations["Account_BankPayment_Rule"];
			this.relationAccount_Budgetted = this.Relations["Account_Budgetted"];
			this.relationTransactionTranDetail = this.Relations["TransactionTranDetail"];
			this.relationPeriodicities_TranDetail = this.Relations["Periodicities_TranDetail"];
			this.relationCategoryDebt_Category = this.Relations["CategoryDebt_Category"];
			this.relationCategoryBudgetted = this.Relations["CategoryBudgetted"];
			this.relationFK_Category_ImportMatch = this.Relations["FK_Category_ImportMatch"];
			this.relationHeadingCategory = this.Relations["HeadingCategory"];
			this.relationCategoryTranDetail = this.Relations["CategoryTranDetail"];
			this.relationPartyCategory = this.Relations["PartyCategory"];
			this.relationCategoryForecastTranDetail = this.Relations["CategoryForecastTranDetail"];
			this.relationCategoryScheduleDetail = this.Relations["CategoryScheduleDetail"];
			this.relationCategory_Account = this.Relations["Category_Account"];
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private void InitClass() {
			this.DataSetName = "BudDS";
			this.Prefix = "";
			this.Namespace = "http://tempuri.org/BudDS.xsd";
			this.EnforceConstraints = true;
			this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.tableCategory = new CategoryDataTable(false);
			base.Tables.Add(this.tableCategory);
			this.tableHeading = new HeadingDataTable();
			base.Tables.Add(this.tableHeading);
			this.tableParty = new PartyDataTable();
			base.Tables.Add(this.tableParty);
			this.tableAccount = new AccountDataTable(false);
			base.Tables.Add(this.tableAccount);
			this.tableSchedule = new ScheduleDataTable(false);
			base.Tables.Add(this.tableSchedule);
			this.tableScheduleDetail = new ScheduleDetailDataTable(false);
			base.Tables.Add(this.tableScheduleDetail);
			this.tableTranDetail = new TranDetailDataTable(false);
			base.Tables.Add(this.tableTranDetail);
			this.tableSettings = new SettingsDataTable();
			base.Tables.Add(this.tableSettings);
			this.tableForecast = new ForecastDataTable(false);
			base.Tables.Add(this.tableForecast);
			this.tableAccountType = new AccountTypeDataTable();
			base.Tables.Add(this.tableAccountType);
			this.tablePeriodicities = new PeriodicitiesDataTable();
			base.Tables.Add(this.tablePeriodicities);
			this.tableTranStatus = new TranStatusDataTable();
			base.Tables.Add(this.tableTranStatus);
			this.tableBudgetted = new BudgettedDataTable(false);
			base.Tables.Add(this.tableBudgetted);
			this.tableImportMatch = new ImportMatchDataTable(false);
			base.Tables.Add(this.tableImportMatch);
			this.tableTranSource = new TranSourceDataTable();
			base.Tables.Add(this.tableTranSource);
			this.tableTransaction = new TransactionDataTable(false);
			base.Tables.Add(this.tableTransaction);
			this.tableScenario = new ScenarioDataTable();
			base.Tables.Add(this.tableScenario);
			this.tablePaymentType = new PaymentTypeDataTable();
			base.Tables.Add(this.tablePaymentType);
			this.tableBankPayment = new BankPaymentDataTable();
			base.Tables.Add(this.tableBankPayment);
			this.tableCategoryDebt = new CategoryDebtDataTable();
			base.Tables.Add(this.tableCategoryDebt);
			this.tableCategoryType = new CategoryTypeDataTable();
			base.Tables.Add(this.tableCategoryType);
			System.Data.ForeignKeyConstraint fkc;
			fkc = new System.Data.ForeignKeyConstraint("Account_CategoryOther", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableCategory.OtherAccountIDColumn});
			this.tableCategory.Constraints.Add(fkc);
			fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = System.Data.Rule.SetNull;
			fkc.UpdateRule = System.Data.Rule.Cascade;
			fkc = new System.Data.ForeignKeyConstraint("PartySchedule", new System.Data.DataColumn[] {
						this.tableParty.PartyIDColumn}, new System.Data.DataColumn[] {
						this.tableSchedule.PartyIDColumn});
			this.tableSchedule.Constraints.Add(fkc);
			fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = System.Data.Rule.None;
			fkc.UpdateRule = System.Data.Rule.None;
			fkc = new System.Data.ForeignKeyConstraint("ScheduleScheduleDetail", new System.Data.DataColumn[] {
						this.tableSchedule.ScheduleIDColumn}, new System.Data.DataColumn[] {
						this.tableScheduleDetail.ScheduleIDColumn});
			this.tableScheduleDetail.Constraints.Add(fkc);
			fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = System.Data.Rule.Cascade;
			fkc.UpdateRule = System.Data.Rule.None;
			fkc = new System.Data.ForeignKeyConstraint("ScenarioScheduleDetail", new System.Data.DataColumn[] {
						this.tableScenario.ScenarioIDColumn}, new System.Data.DataColumn[] {
						this.tableScheduleDetail.ScenarioIDColumn});
			this.tableScheduleDetail.Constraints.Add(fkc);
			fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = System.Data.Rule.SetNull;
			fkc.UpdateRule = System.Data.Rule.Cascade;
			fkc = new System.Data.ForeignKeyConstraint("FK_Party_ImportMatch", new System.Data.DataColumn[] {
						this.tableParty.PartyIDColumn}, new System.Data.DataColumn[] {
						this.tableImportMatch.PartyIDColumn});
			this.tableImportMatch.Constraints.Add(fkc);
			fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = System.Data.Rule.Cascade;
			fkc.UpdateRule = System.Data.Rule.Cascade;
			fkc = new System.Data.ForeignKeyConstraint("Category_BankPayment", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableBankPayment.CategoryIDColumn});
			this.tableBankPayment.Constraints.Add(fkc);
			fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = System.Data.Rule.Cascade;
			fkc.UpdateRule = System.Data.Rule.Cascade;
			this.relationAccount_CategoryOther = new System.Data.DataRelation("Account_CategoryOther", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableCategory.OtherAccountIDColumn}, false);
			this.Relations.Add(this.relationAccount_CategoryOther);
			this.relationPartySchedule = new System.Data.DataRelation("PartySchedule", new System.Data.DataColumn[] {
						this.tableParty.PartyIDColumn}, new System.Data.DataColumn[] {
						this.tableSchedule.PartyIDColumn}, false);
			this.Relations.Add(this.relationPartySchedule);
			this.relationScheduleScheduleDetail = new System.Data.DataRelation("ScheduleScheduleDetail", new System.Data.DataColumn[] {
						this.tableSchedule.ScheduleIDColumn}, new System.Data.DataColumn[] {
						this.tableScheduleDetail.ScheduleIDColumn}, false);
			this.Relations.Add(this.relationScheduleScheduleDetail);
			this.relationScenarioScheduleDetail = new System.Data.DataRelation("ScenarioScheduleDetail", new System.Data.DataColumn[] {
						this.tableScenario.ScenarioIDColumn}, new System.Data.DataColumn[] {
						this.tableScheduleDetail.ScenarioIDColumn}, false);
			this.Relations.Add(this.relationScenarioScheduleDetail);
			this.relationFK_Party_ImportMatch = new System.Data.DataRelation("FK_Party_ImportMatch", new System.Data.DataColumn[] {
						this.tableParty.PartyIDColumn}, new System.Data.DataColumn[] {
						this.tableImportMatch.PartyIDColumn}, false);
			this.Relations.Add(this.relationFK_Party_ImportMatch);
			this.relationCategory_BankPayment = new System.Data.DataRelation("Category_BankPayment", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableBankPayment.CategoryIDColumn}, false);
			this.Relations.Add(this.relationCategory_BankPayment);
			this.relationAccountScheduleDetail = new System.Data.DataRelation("AccountScheduleDetail", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableScheduleDetail.AccountIDColumn}, false);
			this.Relations.Add(this.relationAccountScheduleDetail);
			this.relationAccountTranDetail = new System.Data.DataRelation("AccountTranDetail", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableTranDetail.AccountIDColumn}, false);
			this.Relations.Add(this.relationAccountTranDetail);
			this.relationAccountForecast = new System.Data.DataRelation("AccountForecast", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableForecast.AccountIDColumn}, false);
			this.Relations.Add(this.relationAccountForecast);
			this.relationAccountSettings = new System.Data.DataRelation("AccountSettings", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableSettings.CashAccountIDColumn}, false);
			this.Relations.Add(this.relationAccountSettings);
			this.relationAccountSettings1 = new System.Data.DataRelation("AccountSettings1", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableSettings.DefaultAccountIDColumn}, false);
			this.Relations.Add(this.relationAccountSettings1);
			this.relationScheduleCoverTransfer = new System.Data.DataRelation("ScheduleCoverTransfer", new System.Data.DataColumn[] {
						this.tableSchedule.ScheduleIDColumn}, new System.Data.DataColumn[] {
						this.tableScheduleDetail.TransferScheduleIDColumn}, false);
			this.Relations.Add(this.relationScheduleCoverTransfer);
			this.relationParty_BankPayment = new System.Data.DataRelation("Party_BankPayment", new System.Data.DataColumn[] {
						this.tableParty.PartyIDColumn}, new System.Data.DataColumn[] {
						this.tableBankPayment.PartyIDColumn}, false);
			this.Relations.Add(this.relationParty_BankPayment);
			this.relationAccountType_Account = new System.Data.DataRelation("AccountType_Account", new System.Data.DataColumn[] {
						this.tableAccountType.AccountTypeIDColumn}, new System.Data.DataColumn[] {
						this.tableAccount.AccountTypeIDColumn}, false);
			this.Relations.Add(this.relationAccountType_Account);
			this.relationAccount_CategoryDefault = new System.Data.DataRelation("Account_CategoryDefault", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableCategory.DefaultAccountIDColumn}, false);
			this.Relations.Add(this.relationAccount_CategoryDefault);
			this.relationAccount_BankPayment = new System.Data.DataRelation("Account_BankPayment", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableBankPayment.AccountIDColumn}, false);
			this.Relations.Add(this.relationAccount_BankPayment);
			this.relationPartyTransaction = new System.Data.DataRelation("PartyTransaction", new System.Data.DataColumn[] {
						this.tableParty.PartyIDColumn}, new System.Data.DataColumn[] {
						this.tableTransaction.PartyIDColumn}, false);
			this.Relations.Add(this.relationPartyTransaction);
			this.relationScheduleDetail_Forecast = new System.Data.DataRelation("ScheduleDetail_Forecast", new System.Data.DataColumn[] {
						this.tableScheduleDetail.DetailIDColumn}, new System.Data.DataColumn[] {
						this.tableForecast.ScheduleDetailIDColumn}, false);
			this.Relations.Add(this.relationScheduleDetail_Forecast);
			this.relationAccount_BankPayment_Rule = new System.Data.DataRelation("Account_BankPayment_Rule", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableBankPayment.MatchIDColumn}, false);
			this.Relations.Add(this.relationAccount_BankPayment_Rule);
			this.relationAccount_Budgetted = new System.Data.DataRelation("Account_Budgetted", new System.Data.DataColumn[] {
						this.tableAccount.AccountIDColumn}, new System.Data.DataColumn[] {
						this.tableBudgetted.AccountIDColumn}, false);
			this.Relations.Add(this.relationAccount_Budgetted);
			this.relationTransactionTranDetail = new System.Data.DataRelation("TransactionTranDetail", new System.Data.DataColumn[] {
						this.tableTransaction.TranIDColumn}, new System.Data.DataColumn[] {
						this.tableTranDetail.TranIDColumn}, false);
			this.Relations.Add(this.relationTransactionTranDetail);
			this.relationPeriodicities_TranDetail = new System.Data.DataRelation("Periodicities_TranDetail", new System.Data.DataColumn[] {
						this.tablePeriodicities.PeriodicityColumn}, new System.Data.DataColumn[] {
						this.tableTranDetail.PeriodicityColumn}, false);
			this.Relations.Add(this.relationPeriodicities_TranDetail);
			this.relationCategoryDebt_Category = new System.Data.DataRelation("CategoryDebt_Category", new System.Data.DataColumn[] {
						this.tableCategoryDebt.CategoryDebtIDColumn}, new System.Data.DataColumn[] {
						this.tableCategory.CategoryDebtIDColumn}, false);
			this.Relations.Add(this.relationCategoryDebt_Category);
			this.relationCategoryBudgetted = new System.Data.DataRelation("CategoryBudgetted", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableBudgetted.CategoryIDColumn}, false);
			this.Relations.Add(this.relationCategoryBudgetted);
			this.relationFK_Category_ImportMatch = new System.Data.DataRelation("FK_Category_ImportMatch", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableImportMatch.CategoryIDColumn}, false);
			this.Relations.Add(this.relationFK_Category_ImportMatch);
			this.relationHeadingCategory = new System.Data.DataRelation("HeadingCategory", new System.Data.DataColumn[] {
						this.tableHeading.HeadingIDColumn}, new System.Data.DataColumn[] {
						this.tableCategory.HeadingIDColumn}, false);
			this.Relations.Add(this.relationHeadingCategory);
			this.relationCategoryTranDetail = new System.Data.DataRelation("CategoryTranDetail", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableTranDetail.CategoryIDColumn}, false);
			this.Relations.Add(this.relationCategoryTranDetail);
			this.relationPartyCategory = new System.Data.DataRelation("PartyCategory", new System.Data.DataColumn[] {
						this.tableParty.PartyIDColumn}, new System.Data.DataColumn[] {
						this.tableCategory.DefaultPartyIDColumn}, false);
			this.Relations.Add(this.relationPartyCategory);
			this.relationCategoryForecastTranDetail = new System.Data.DataRelation("CategoryForecastTranDetail", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableForecast.CategoryIDColumn}, false);
			this.Relations.Add(this.relationCategoryForecastTranDetail);
			this.relationCategoryScheduleDetail = new System.Data.DataRelation("CategoryScheduleDetail", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableScheduleDetail.CategoryIDColumn}, false);
			this.Relations.Add(this.relationCategoryScheduleDetail);
			this.relationCategory_Account = new System.Data.DataRelation("Category_Account", new System.Data.DataColumn[] {
						this.tableCategory.CategoryIDColumn}, new System.Data.DataColumn[] {
						this.tableAccount.DefaultCategoryIDColumn}, false);
			this.Relations.Add(this.relationCategory_Account);
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeCategory() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeHeading() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeParty() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeAccount() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeSchedule() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeScheduleDetail() {
			return false;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		private bool ShouldSerializeTranDetail() {
			return false;
		}
	}
}
