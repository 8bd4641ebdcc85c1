// Stand-in for ClickOnce (System.Deployment.Application.ApplicationDeployment): Mono's
// System.Deployment.dll holds no types, so Program.CheckForShortcut could not even be compiled by the
// JIT and every start failed with a TypeLoadException. Here the program is never network deployed.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("The application is not network deployed."); }
        }

        public bool IsFirstRun
        {
            get { return false; }
        }
    }
}
