/*
 * Registers the service for installation so it runs as LocalSystem and starts automatically.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace VEGA_PRESTA_SERVİCE
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
