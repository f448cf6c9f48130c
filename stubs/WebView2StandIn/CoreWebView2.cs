// Stand-in for the core types of the Microsoft.Web.WebView2 package (see WebView2.cs): navigation history,
// host objects and scripts are kept in memory and written to standard output; no page is loaded or run.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2EnvironmentOptions
    {
    }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2Settings
    {
        public bool IsGeneralAutofillEnabled { get; set; } = true;
    }

    public class CoreWebView2SourceChangedEventArgs : EventArgs
    {
    }

    public class CoreWebView2NewWindowRequestedEventArgs : EventArgs
    {
        public CoreWebView2NewWindowRequestedEventArgs(string uri) { Uri = uri; }
        public string Uri { get; private set; }
        public bool Handled { get; set; }
    }

    public class CoreWebView2
    {
        private static readonly Regex WindowOpen = new Regex(@"window\.open\(\s*'([^']*)'");

        private readonly WinForms.WebView2 owner;
        private readonly List<string> history = new List<string>();
        private int current = -1;

        /// <summary>Host objects by name, as a page would reach them through hostObjects.</summary>
        public readonly Dictionary<string, object> HostObjects = new Dictionary<string, object>();
        /// <summary>Every script given to ExecuteScriptAsync, in order.</summary>
        public readonly List<string> ExecutedScripts = new List<string>();

        internal CoreWebView2(WinForms.WebView2 owner)
        {
            this.owner = owner;
        }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;

        public string Source { get { return current < 0 ? "about:blank" : history[current]; } }

        public bool CanGoBack { get { return current > 0; } }
        public bool CanGoForward { get { return current < history.Count - 1; } }

        public void Navigate(string uri)
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(uri);
            Move(history.Count - 1, "navigate");
        }

        public void GoBack() { if (CanGoBack) Move(current - 1, "back"); }
        public void GoForward() { if (CanGoForward) Move(current + 1, "forward"); }
        public void Reload() { Console.WriteLine("[WebView2 stand-in] reload " + Source); }

        private void Move(int index, string how)
        {
            current = index;
            Console.WriteLine("[WebView2 stand-in] " + how + " " + Source);
            owner.OnSourceChanged();
        }

        public void AddHostObjectToScript(string name, object rawObject)
        {
            HostObjects[name] = rawObject;
        }

        /// <summary>Keeps the script; a window.open(...) in it raises NewWindowRequested, and an unhandled
        /// request opens the address in this view. Answers "null", as for a script without a result.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            ExecutedScripts.Add(javaScript);
            Console.WriteLine("[WebView2 stand-in] script " + javaScript.Trim());
            Match open = WindowOpen.Match(javaScript);
            if (open.Success)
            {
                var args = new CoreWebView2NewWindowRequestedEventArgs(open.Groups[1].Value);
                NewWindowRequested?.Invoke(this, args);
                if (!args.Handled)
                {
                    Navigate(args.Uri);
                }
            }
            return Task.FromResult("null");
        }
    }
}
