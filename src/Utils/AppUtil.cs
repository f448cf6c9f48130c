using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BreadDesktop.Utils
{
    public class AppUtil
    {
        /// <summary>
        /// Argument of the auto-run entry; Program.Main recognises it.
        /// </summary>
        public const string AUTO_RUN_ARG = "/autorun";

        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string RUN_NAME = "BreadDesktop";

        /// <summary>
        /// Writes (true) or removes (false) the current user's Run entry that starts this program with
        /// AUTO_RUN_ARG.
        /// </summary>
        public static void autoRunSetting(bool isAutoRun)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
            {
                if (isAutoRun)
                {
                    key.SetValue(RUN_NAME, "\"" + Application.ExecutablePath + "\" " + AUTO_RUN_ARG);
                }
                else
                {
                    key.DeleteValue(RUN_NAME, false);
                }
            }
        }

        /// <summary>
        /// Opens the address in the system's browser. Mono's shell execute opens no address, so on Unix the
        /// desktop's opener (xdg-open) is started with it.
        /// </summary>
        public static void internetExplorerOpen(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + url + "\"");
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
