// Stand-in for ClickOnce's ApplicationDeployment, whose types Mono's System.Deployment does not
// hold. A local build is never network-deployed, so Form1 shows "Not Published".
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
            get { throw new InvalidOperationException("The application is not network-deployed."); }
        }

        public Version CurrentVersion
        {
            get { return null; }
        }
    }
}
