using System;
using System.Linq;
using System.Windows.Forms;

namespace TorraRa
{
    /// <summary>
    /// Starts the SQL credential dialog.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Runs the dialog with the services named on the command line: SPC, GST, SISAUDIT.
        /// </summary>
        /// <param name="args">The names of the services.</param>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.Run(Create(args));
        }

        /// <summary>
        /// Creates the dialog with the services named.
        /// </summary>
        /// <param name="args">The names of the services.</param>
        /// <returns>The dialog.</returns>
        internal static frmConnectionString Create(string[] args)
        {
            return new frmConnectionString
            {
                HasSPCService = args.Contains("SPC"),
                HasGSTService = args.Contains("GST"),
                HasSISAUDITService = args.Contains("SISAUDIT")
            };
        }
    }
}
