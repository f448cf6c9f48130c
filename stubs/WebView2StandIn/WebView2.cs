// Stand-in for the WebView2 control of the Microsoft.Web.WebView2 package, which needs Microsoft Edge's
// runtime and cannot run here. It renders no page: it shows the current address as text, keeps the
// navigation history, the host objects and the scripts it was given, and raises the events MainForm uses.
using Microsoft.Web.WebView2.Core;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2SourceChangedEventArgs> SourceChanged;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(this);
            }
            return Task.FromResult(0);
        }

        public Uri Source
        {
            get { return new Uri(CoreWebView2.Source); }
            set { CoreWebView2.Navigate(value.ToString()); }
        }

        public bool CanGoBack { get { return CoreWebView2.CanGoBack; } }
        public bool CanGoForward { get { return CoreWebView2.CanGoForward; } }
        public void GoBack() { CoreWebView2.GoBack(); }
        public void GoForward() { CoreWebView2.GoForward(); }

        internal void OnSourceChanged()
        {
            Text = CoreWebView2.Source;
            Invalidate();
            SourceChanged?.Invoke(this, new CoreWebView2SourceChangedEventArgs());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 4), ForeColor, TextFormatFlags.NoPrefix);
        }
    }
}
