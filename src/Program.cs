/*
 * Sets up WinForms visual styles and text rendering, records in GlobalVar whether the auto-run
 * argument was passed, then runs MainForm until it closes.
 */
using BreadDesktop.Forms;
using BreadDesktop.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BreadDesktop
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalVar.Instance.isAuto = args.Contains(AppUtil.AUTO_RUN_ARG);
            Application.Run(new MainForm());
        }
    }
}
