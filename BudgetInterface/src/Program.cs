/*
 * Starts the Windows Forms application. It enables visual styles, registers a handler for
 * exceptions thrown on the UI thread, and on the first run of a network deployment copies the
 * start-menu shortcut to the desktop. It then runs FrmMain. Exceptions escaping Main's try block,
 * or reaching the handler, have their message and stack trace copied to the clipboard and are
 * shown in FrmError. The shared AlreadyClosing flag suppresses the handler's dialog.
 */
using System;
using System.Windows.Forms;
using WMBNET=BudgetBusiness;
using System.Deployment.Application;
using System.IO;
using System.Reflection;

namespace BudgetInterface
{
	static class Program
	{
		private static string ErrorMsg = "";
		/// <summary>
		/// When true, ShowThreadExceptionDialog returns DialogResult.None without showing a form,
		/// so the handler does not exit the application.
		/// </summary>
		public static bool AlreadyClosing = false;
		
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			ThreadExceptionHandler Handler=new ThreadExceptionHandler();
			// Registered before Application.Run so exceptions thrown on the UI thread while
			// FrmMain runs reach this handler.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Handler.Application_ThreadException);

			try
			{
				CheckForShortcut();

				FrmMain f=new FrmMain();
				Application.Run(f);
			}
			catch(Exception ex)
			{
				// Clipboard failures are swallowed so the error form is still shown.
				try{
					Clipboard.Clear();
					Clipboard.SetText(ex.Message + '\n' + ex.StackTrace);
				}
				catch{}
				
				FrmError fe=new FrmError();
				fe.SettError("Budget View cannot be opened",ex,true,true);
				fe.ShowDialog();
			}
		}
		
		private static void CheckForShortcut()
		{
			try
			{
				if (ApplicationDeployment.IsNetworkDeployed)
				{
					ApplicationDeployment currentDeployment = ApplicationDeployment.CurrentDeployment;
					if (currentDeployment.IsFirstRun)
					{
						Assembly executingAssembly = Assembly.GetExecutingAssembly();
						string companyName = "";
						string productName = "";
						if (Attribute.IsDefined(executingAssembly, typeof(AssemblyCompanyAttribute)))
						{
							AssemblyCompanyAttribute attribute2 = (AssemblyCompanyAttribute) Attribute.GetCustomAttribute(executingAssembly, typeof(AssemblyCompanyAttribute));
							companyName = attribute2.Company;
						}
						if (Attribute.IsDefined(executingAssembly, typeof(AssemblyProductAttribute)))
						{
							AssemblyProductAttribute attribute3 = (AssemblyProductAttribute) Attribute.GetCustomAttribute(executingAssembly, typeof(AssemblyProductAttribute));
							productName = attribute3.Product;
						}

						string desktopShortcutPath = string.Empty;
						// For a product name "X", the target is Desktop\X.appref-ms and the source
						// is Programs\X\X.appref-ms.
						desktopShortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + productName + ".appref-ms";
						string startMenuShortcutPath = string.Empty;
						startMenuShortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + @"\" + productName + @"\" + productName + ".appref-ms";

						// Overwrites any existing desktop shortcut. Any failure here, such as a
						// missing start-menu file, is swallowed by the empty catch so startup
						// continues.
						File.Copy(startMenuShortcutPath, desktopShortcutPath, true);
					}
				}
			}
			catch
			{
			}
		}

		internal class ThreadExceptionHandler
		{
		    public void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		    {
			try
			{
					try{
						Clipboard.Clear();
						Clipboard.SetText(e.Exception.Message + '\n' + e.Exception.StackTrace);
					}
					catch{}
				DialogResult result = ShowThreadExceptionDialog(e.Exception);
				// Only an Abort result exits the application. Any other result lets the message
				// loop continue.
				if(result == DialogResult.Abort)
					Application.Exit();
			}
			catch
			{
				// If copying or showing the dialog throws, the finally block still exits the
				// application.
				try
				{
				}
				finally
				{
					Application.Exit();
				}
			}
		    }

		    DialogResult ShowThreadExceptionDialog(Exception ex)
		    {
				if(Program.AlreadyClosing)
				{ return DialogResult.None; }
				
				FrmError fe=new FrmError();
				fe.SettError("Unhandled Exception",ex,true,false);
				return fe.ShowDialog();
		    }
		}
	}
}
