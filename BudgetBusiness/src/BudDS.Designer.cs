#pragma warning disable 1591

using System;
using System.Collections.Generic;

namespace BudgetBusiness {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("BudDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class BudDS : System.Data.DataSet {

		public bool PromptCustomFutureDate;
		public bool HadOpeningWarnings;
		public int ShowSpread;
		public static bool CoverEnabled;
		public static Exception CreationError;
		public bool AccountingShowAllHistory;
		public bool AccountingShowTodayOnly;
		public int CashflowCategories;
		public int PayPeriodCategories;
		public bool TrackingShowTodayOnly;
		public bool BalancesSnapshot;
		public bool ShowStoppedPayments;
		private List<short> CategoriesToForecast;
		private bool blnBeenBackedUp;
	
		#region Passwording
		private bool hasPassword;
		private static Dictionary<String, String> Passwords=new Dictionary<String, String>();
		#endregion
		
		#region Default Categories
		private static Dictionary<String, Dictionary<String, String>> Calcs=new Dictionary<String, Dictionary<String, String>>();
		private static List<String> CalcsRemoved = new List<String>();
		#endregion

		public static string DateFormat="dd MMM yyyy";
		private String ConnectionString;
		private String filename;
		#region Periodicities
		
		static SortedList<EPeriodicity, String> Abbrevs=new SortedList<EPeriodicity, String>();
		static SortedList<EPeriodicity, float> nDays=new SortedList<EPeriodicity, float>();
		static SortedList<EPeriodicity, short> nPDsPerYear=new SortedList<EPeriodicity, short>();
		#endregion

		#region Tables
		private BudDS.CategoryDataTable tableCategory;
		private BudDS.HeadingDataTable tableHeading;
		private BudDS.PartyDataTable tableParty;
		private BudDS.AccountDataTable tableAccount;
		private BudDS.ScheduleDataTable tableSchedule;
		private BudDS.ScheduleDetailDataTable tableScheduleDetail;
		private BudDS.TranDetailDataTable tableTranDetail;
		private BudDS.SettingsDataTable tableSettings;
		private BudDS.ForecastDataTable tableForecast;
		private BudDS.AccountTypeDataTable tableAccountType;
		private BudDS.PeriodicitiesDataTable tablePeriodicities;
		private BudDS.TranStatusDataTable tableTranStatus;
		private BudDS.BudgettedDataTable tableBudgetted;
		private BudDS.ImportMatchDataTable tableImportMatch;
		private BudDS.TranSourceDataTable tableTranSource;
		private BudDS.TransactionDataTable tableTransaction;
		private BudDS.ScenarioDataTable tableScenario;
		private BudDS.PaymentTypeDataTable tablePaymentType;
		private BudDS.BankPaymentDataTable tableBankPayment;
		private BudDS.CategoryDebtDataTable tableCategoryDebt;
		private BudDS.CategoryTypeDataTable tableCategoryType;
		#endregion

		#region DataRelations
		private System.Data.DataRelation relationAccount_CategoryOther;
		
		private System.Data.DataRelation relationPartySchedule;
		
		private System.Data.DataRelation relationScheduleScheduleDetail;
		
		private System.Data.DataRelation relationScenarioScheduleDetail;
		
		private System.Data.DataRelation relationFK_Party_ImportMatch;
		
		private System.Data.DataRelation relationCategory_BankPayment;
		
		private System.Data.DataRelation relationAccountScheduleDetail;
		
		private System.Data.DataRelation relationAccountTranDetail;
		
		private System.Data.DataRelation relationAccountForecast;
		
		private System.Data.DataRelation relationAccountSettings;
		
		private System.Data.DataRelation relationAccountSettings1;
		
		private System.Data.DataRelation relationScheduleCoverTransfer;
		
		private System.Data.DataRelation relationParty_BankPayment;
		
		private System.Data.DataRelation relationAccountType_Account;
		
		private System.Data.DataRelation relationAccount_CategoryDefault;
		
		private System.Data.DataRelation relationAccount_BankPayment;
		
		private System.Data.DataRelation relationPartyTransaction;
		
		private System.Data.DataRelation relationScheduleDetail_Forecast;
		
		private System.Data.DataRelation relationAccount_BankPayment_Rule;
		
		private System.Data.DataRelation relationAccount_Budgetted;
		
		private System.Data.DataRelation relationTransactionTranDetail;
		
		private System.Data.DataRelation relationPeriodicities_TranDetail;
		
		private System.Data.DataRelation relationCategoryDebt_Category;
		
		private System.Data.DataRelation relationCategoryBudgetted;
		
		private System.Data.DataRelation relationFK_Category_ImportMatch;
		
		private System.Data.DataRelation relationHeadingCategory;
		
		private System.Data.DataRelation relationCategoryTranDetail;
		
		private System.Data.DataRelation relationPartyCategory;
		
		private System.Data.DataRelation relationCategoryForecastTranDetail;
		
		private System.Data.DataRelation relationCategoryScheduleDetail;
		
		private System.Data.DataRelation relationCategory_Account;
		#endregion

		#region Events
		public event EventHandler OnBudgetted;
		#endregion

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// BudDS
			// 
			this.DataSetName = "m";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		
		public void DefaultSettings()
		{
			AccountingReportHistory=true;
			AccountingShowAllHistory=false;
			AccountingShowTodayOnly=false;
			TrackingShowAllHistory=false;
			TrackingShowTodayOnly=false;
			BalancesSnapshot=true;
			ShowStoppedPayments=false;
		}
		
		public bool HasPassword
		{
			get { return hasPassword;}
		}
		
		public bool BeenBackup
		{
			get { return blnBeenBackedUp;}
		}
		
		public bool BackupExists
		{
			get { return System.IO.File.Exists(Filename+".bak");}
		}
		
		public String BackupDateTime
		{
			get { 
				DateTime dt=System.IO.File.GetLastWriteTime(Filename+".bak");
				return FileDate(dt);}
		}
		
		public bool NeedsForecasting
		{
			get {return CategoriesToForecast==null ||  CategoriesToForecast.Count>0;}
		}
		
		public void CategoryNeedsForecasting(BudDS.CategoryRow ct)
		{
			if (ct==null) return;
			if (CategoriesToForecast==null) return;
			if (CategoriesToForecast.Contains(ct.CategoryID)) return;
			CategoriesToForecast.Add(ct.CategoryID);
		}
		
		public void CategoryNeedsForecasting(Int16 ct)
		{
			if (CategoriesToForecast==null) return;
			if (CategoriesToForecast.Contains(ct)) return;
			CategoriesToForecast.Add(ct);
		}
		
		public void AllNeedForecasting(bool ForecastNow)
		{
			CategoriesToForecast=null;
			if (ForecastNow) ForecastTransactions();
		}
		
		public static String FileDate(DateTime FileDate)
		{
			if (FileDate.Date==DateTime.Today)
				return FileDate.ToString("hh:mm tt");
			else if (FileDate.Date==DateTime.Today.AddDays(-1.0))
				return "Yesterday";
			else return FileDate.ToString(DateFormat);
		}
		
		public bool PasswordIs(String TestPassword)
		{
			return Password==TestPassword;
		}
		
		#region Load/Unload
        public BudDS(String Filename, bool FillHistory)
            : this()
		{
			BudDS.CreationError=null;
			WhenOpened=DateTime.Today;
            SetupDS(Filename);
			GetCalcs();
            if (!System.IO.File.Exists(filename)) throw new Exception("File not found", null);
            if (CheckPassword())
            {
                hasPassword = true;
                return;
            }
			try
			{ FillDSAll(FillHistory);}
			catch (Exception exc)
			{ Disconnect(); CreationError=new Exception(exc.Message, exc); return;}
			LoadFile(FillHistory);
		}

		#region GenerateTransactions
		public void GenerateTransactions(bool GenerateIfEmpty)
		{
			GenerateTransactions(GenerateIfEmpty, false);
		}

		private void GenerateTransactions(bool GenerateIfEmpty, bool SaveBeforeForecast)
		{
			DateTime OldDate=Settings[0].GeneratedDate;
			if (OldDate<DateTime.Today) OldDate=DateTime.Today;
			if (Settings[0].UpdatePlanning)
			{
				DateTime dt=Settings[0].CalcPlanningDate(DateTime.MaxValue);
				if (dt!=OldDate)
				{
					OldDate=dt;
				}
			}
			DateTime NewPlan= PlanningDate;
			if (Settings[0].UpdatePlanning && OldDate<NewPlan)
				this.DeleteGeneratedTransactions(OldDate, false, false, true, null);
			if (this.Account.Select("AccountGroup<>0 AND NOT LastKnownDate is NULL", "").Length==0 ||
				GenerateIfEmpty || OldDate>DateTime.Today || Transaction.Rows.Count>0 || Budgetted.Rows.Count>0)
				this.GenerateTransactions(NewPlan, OldDate, true, true, true, null, false, true, SaveBeforeForecast);
			else
			{
				if (Settings[0].GeneratedDate!=OldDate) Settings[0].GeneratedDate=OldDate;
				if (SaveBeforeForecast && HasChanges()) SaveDSAll();
				AllNeedForecasting(true);
				newTrans = 0;
			}
		}
		#endregion
		
		private void LoadFile(bool FillHistory)
		{
            try
            {
                bool blnTemp = HasChanges();
                Account.InitialiseBalances();
                this.SwitchHandlers(true);
                Account.CheckDebt();
               
                if (FillHistory)
                {
                    GenerateTransactions(false, true);
                }
                else
                {
                    ClearAccountBalances(DateTime.MaxValue, true, true, false);
                    Account.Reset();
                    if (Settings[0].GeneratedDate < DateTime.Today)
                        Settings[0].GeneratedDate = DateTime.Today;
                    else
                        AllNeedForecasting(true);
                    if (FillHistory)
                        if (HasChanges())
                            this.SaveDSAll();

                    // this must be last as it determines whether the file is changed
                    Account.ReCalcBalances();
                }
            }
            catch (Exception exc)
            {
                String Mess = "The budget file data has been read but there was an error during intialisation\n";
                throw new Exception(Mess + exc.Message, exc);
            }
		}
		
		private void SetConnections()
		{
			ConnectionString="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Filename+";";
			if (Passwords.ContainsKey(Filename))
                Password = Passwords[filename];
            if (Password != "")
                ConnectionString += ";Jet OLEDB:Database Password=" + Password;
			taSettings.Connection.ConnectionString=ConnectionString;
			taHeading.Connection.ConnectionString=ConnectionString;
			taCategory.Connection.ConnectionString=ConnectionString;
			taSchedule.Connection.ConnectionString=ConnectionString;
			taScheduleDetail.Connection.ConnectionString=ConnectionString;
			taScenario.Connection.ConnectionString=ConnectionString;
			taTransaction.Connection.ConnectionString=ConnectionString;
			taTranDetail.Connection.ConnectionString=ConnectionString;
			taBudgetted.Connection.ConnectionString=ConnectionString;
			taAccount.Connection.ConnectionString=ConnectionString;
			taParty.Connection.ConnectionString=ConnectionString;
			taIMportMatch.Connection.ConnectionString=ConnectionString;
		}
		
		private void SetupDS(String Filename)
		{
			filename=Filename; 
			TranDetail.Columns["Today"].Expression="'"+DateTime.Today.ToString("dd MMM yyyy")+"'";
			Schedule.Columns["Today"].Expression="'"+DateTime.Today.ToString("dd MMM yyyy")+"'";
			SetConnections();
			CategoriesToForecast=null; 
			taHeading.AdjustUpdater();
			taCategory.AdjustUpdater();
			taSchedule.AdjustUpdater();
			taScheduleDetail.AdjustUpdater();
			taScenario.AdjustUpdater();
			taTransaction.AdjustUpdater();
			taTranDetail.AdjustUpdater();
			taBudgetted.AdjustUpdater();
			taParty.AdjustUpdater();
			taAccount.AdjustUpdater();
			taIMportMatch.AdjustUpdater();
		}

        internal bool CheckPassword()
        {
            try
            {
                taSettings.Fill(Settings);
            }
            catch (Exception exc)
            {
                if (exc.Message.Contains("password")) return true;
            }
            return false;
        }

        public void SetPassword(String Password, bool FillHistory)
        {
            this.Password = Password;
            SetConnections();
            try
            {
                FillDSAll(FillHistory);
                if (Password != "")
                    if (!Passwords.ContainsKey(filename)) Passwords.Add(filename, Password);
            }
            catch (Exception exc)
            { Disconnect(); throw new Exception(exc.Message, exc); }
            LoadFile(FillHistory);
        }


		#endregion
		
		#region Operations
		public static void RenameBackup(String oldName, String newName)
		{
		
			if (System.IO.File.Exists(newName)) 
				System.IO.File.Delete(newName);
			System.IO.File.Copy(oldName, newName);
		}

		public void SaveAs(String NewFilename, bool blnSwitchToThisFile, bool SaveDataNow)
		{	

			if (NewFilename==Filename) { if (SaveDataNow) SaveDSAll(); return; }
			try
			{
				if (System.IO.File.Exists(NewFilename))
					System.IO.File.Delete(NewFilename);
				if (System.IO.File.Exists(NewFilename+".bak"))
					System.IO.File.Delete(NewFilename+".bak");
				System.IO.File.Copy(Filename, NewFilename);
				if (!blnSwitchToThisFile) return;
				filename=NewFilename;
				SetConnections();
				if (SaveDataNow) SaveDSAll();
			}
			catch (Exception) 
			{if (!blnSwitchToThisFile) throw; this.filename="";}
			
		}
		
        public void Backup()
        {
            SaveAs(filename + ".bak", false, true);
            blnBeenBackedUp = true;
        }

        public bool AddPassword(String Password)
        {
            if ((Password != null && Password.Contains("]")) || (this.Password != null && this.Password.Contains("]")))
                return false;

            System.Data.OleDb.OleDbConnection con = null;
            try
            {
                con = new System.Data.OleDb.OleDbConnection(ConnectionString + ";Mode=Share Deny Read|Share Deny Write");
                con.Open();
                System.Data.OleDb.OleDbCommand com = new System.Data.OleDb.OleDbCommand();
                com.Connection = con;

                //			ALTER DATABASE PASSWORD password_expression [ new_password_expression ]
                com.CommandText = "ALTER DATABASE PASSWORD ";
                if (Password != "")
                    com.CommandText += "[" + Password + "]";
                else
                    com.CommandText += " NULL ";
                if (this.Password != "")
                    com.CommandText += "[" + this.Password + "]";
                else
                    com.CommandText += " NULL";
                com.ExecuteNonQuery();
                com.Connection.Close();
                if (Passwords.ContainsKey(filename)) Passwords[filename] = Password;
            }
            catch (Exception)
            {
                if (con != null) con.Close();
                return false;
            }
            this.Password = Password;
            hasPassword = Password != "";
            SetConnections();
            return true;
        }
		private void AddScenarios(System.Data.OleDb.OleDbCommand com)
		{
			try
			{
				com.CommandText="Create table Scenario ( ScenarioID INT  CONSTRAINT ScenarioPK PRIMARY KEY)";
				com.ExecuteNonQuery();

				com.CommandText="ALTER TABLE [Scenario] Add COLUMN [Scenario] varchar(20) ";
				com.ExecuteNonQuery();
				com.CommandText="ALTER TABLE [Scenario] Add COLUMN [Include] bit ";
				com.ExecuteNonQuery();
				com.CommandText="ALTER TABLE [Scenario] Add COLUMN [Description] varchar(100) ";
				com.ExecuteNonQuery();
				
				
				com.CommandText="INSERT into [Scenario] values(1,'Extra Income',1,'Possible extra income and what I would spend it on') ";
				com.ExecuteNonQuery();
				com.CommandText="INSERT into [Scenario] values(2,'Exp Current Level',1,'Expenses at their current levels') ";
				com.ExecuteNonQuery();
				com.CommandText="INSERT into [Scenario] values(3,'Exp Lower Level',0,'Expenses at lower levels') ";
				com.ExecuteNonQuery();
				com.CommandText="INSERT into [Scenario] values(4,'Debts consolidated',0,'Cost of possible debt consolidation loan') ";
				com.ExecuteNonQuery();
				com.CommandText="INSERT into [Scenario] values(5,'Debt repayments',1,'All debt repayments that could be consolidated') ";
				com.ExecuteNonQuery();
				com.CommandText="INSERT into [Scenario] values(6,'Unnecessary expenses',1,'Expenses that could be cut if necessary') ";
				com.ExecuteNonQuery();
			}
			catch {}
			 
		}
		private void CheckFuture(DateTime Date)
		{
			System.Data.OleDb.OleDbCommand com= new System.Data.OleDb.OleDbCommand();
			try
			
			{
				com.Connection=new System.Data.OleDb.OleDbConnection(ConnectionString);
				com.Connection.Open();
				//delete detail
				com.CommandText="Delete from TranDetail where TranSourceID<>'L' AND TranID in (SELECT TranID FROM [transaction] where Trandate>#"+Date.ToString("dd MMM yyyy")+"#)";
				com.ExecuteNonQuery();
				//delete header
				com.CommandText="Delete from [Transaction] where not TranID IN (SELECT TranID FROM TranDetail)";
				com.ExecuteNonQuery();
			}
			catch {}
			finally
			{
				if (com.Connection!=null) com.Connection.Close();
				com.Dispose();
			}
		}

		#region Compact
        public bool Compact()
        {
            return Compact(filename);
        }
        public static bool Compact(String Filename)
        {
            try
            {
                String ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Filename + ";";
                string SourceConnection = ConnectionString;
                string destConnection = (SourceConnection.Substring(0, SourceConnection.Length - 1) + ".mdb");
                string strSQL1 = SourceConnection;

                JRO.IJetEngine objJetEngine = new JRO.JetEngineClass();
                objJetEngine.CompactDatabase(strSQL1, destConnection + ";Jet OLEDB:Engine Type=5");
                System.IO.File.Delete(Filename);
                System.IO.File.Move(Filename + ".mdb", Filename);
                return true;
            }
            catch { }
            return false;
        }
		#endregion
		#endregion
		
        public void SetPeriodicity(String Per)
        {
            CurrentSettings.BudgetPeriodicityID = Per.Substring(0, 1);
            ScheduleDetail.CalcAmountPerPeriod(Settings[0].BudgetDate, nPeriodsPerYear);
        }
    }
}
#pragma warning restore 1591
