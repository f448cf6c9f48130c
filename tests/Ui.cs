/*
 * Sets up the environment once in a static constructor, then Run hands each test body to one STA
 * thread that drains a work queue. A 50 ms timer on that thread answers modal dialogs, but it only
 * ticks while the body pumps messages through Until, Pump or a dialog's own loop. Reset wipes
 * data, registry and browser log before each body, and Run disposes every open form afterwards.
 * The remaining helpers reach private fields, non-public methods and protected On... methods by
 * reflection, so tests can drive forms without real input.
 */
using BreadDesktop.Data.Site;
using BreadDesktop.Forms;
using BreadDesktop.Utils;
using CentrexApiStandIn;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BreadDesktop.Tests
{
    /// <summary>
    /// Runs every test body on one UI thread, against a fresh data file and registry key, with the REST stand-in
    /// on 127.0.0.1, the phone stand-in's line port and a recording xdg-open. Modal dialogs are answered: a
    /// message box's text goes to Messages and it is answered with MessageAnswer; other dialogs go to OnDialog.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Credentials the local REST server accepts; tests compare stored settings and check
        /// results against them.
        /// </summary>
        public const string TelId = "07012345678";
        public const string TelPassword = "secret";
        /// <summary>
        /// File the xdg-open script appends each address to; Opened reads it and Reset deletes it.
        /// </summary>
        public static readonly string BrowserLog;
        public static readonly int LinePort;
        public static readonly List<string> Messages = new List<string>();
        public static Action<Form> OnDialog;
        public static DialogResult MessageAnswer;

        /// <summary>
        /// Queue of test bodies; only the UI thread consumes it, so bodies run one at a time.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Modal forms already handled, so each dialog is answered once although the timer ticks
        /// every 50 ms; cleared per test.
        /// </summary>
        private static readonly HashSet<Form> answered = new HashSet<Form>();

        static Ui()
        {
            // A per-run temp folder becomes XDG_CONFIG_HOME, and a shell script named xdg-open is
            // placed first on PATH, so each address the app opens is appended to BrowserLog
            // instead of launching a browser.
            string temp = Path.Combine(Path.GetTempPath(), "bread-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(temp, "bin"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", temp);
            BrowserLog = Path.Combine(temp, "browser.log");
            string opener = Path.Combine(temp, "bin", "xdg-open");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> '" + BrowserLog + "'\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Path.Combine(temp, "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));

            // The REST server gets a free port and CENTREX_API_URL points at it; LinePort goes out
            // through LGU_STANDIN_PORT for the phone line connection.
            int apiPort = FreePort();
            CentrexApiServer.Start(apiPort, TelId, TelPassword);
            Environment.SetEnvironmentVariable("CENTREX_API_URL", "http://127.0.0.1:" + apiPort);
            LinePort = FreePort();
            Environment.SetEnvironmentVariable("LGU_STANDIN_PORT", LinePort.ToString());

            // The thread is STA as Windows Forms needs and background so it cannot keep the
            // process alive; the timer is created on it so its ticks run there.
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            // Run blocks the test thread until the body ends. An exception is caught on the UI
            // thread and rethrown here with its own stack, and the 60-second wait turns a hung
            // body into a failure.
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    Reset();
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    // OpenForms is copied first because disposing a form changes that collection.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    Pump(50);
                    done.Set();
                }
            });
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "the test body did not finish");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Empties the four tables, the app's registry key and the browser log, resets the dialog
        /// hooks and sets isAuto back to false. DeleteSubKeyTree with false does nothing for a
        /// missing key, and File.Delete does nothing for a missing file.
        /// </summary>
        private static void Reset()
        {
            Messages.Clear();
            answered.Clear();
            OnDialog = null;
            MessageAnswer = DialogResult.OK;
            GlobalVar.Instance.isAuto = false;
            SQLiteHelper.Instance.exec("delete from config; delete from site; delete from tel; delete from tel_caller;", null);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\BreadDesktop", false);
            File.Delete(BrowserLog);
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Skips modeless forms and any form seen before, since HashSet.Add returns false
                // for a repeat.
                if (!form.Modal || !answered.Add(form))
                {
                    continue;
                }
                // Message boxes are recognised by type name and their text read from msgbox_text;
                // setting DialogResult closes the modal box and returns MessageAnswer to its
                // caller.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Field<string>(form, "msgbox_text"));
                    form.DialogResult = MessageAnswer;
                }
                else if (OnDialog != null)
                {
                    // Run from the message loop, not inside this tick: a timer does not tick again while its
                    // handler runs, so a message box that the dialog opens would wait for ever.
                    Action<Form> onDialog = OnDialog;
                    // OnDialog is copied first so a later reassignment does not change which
                    // handler this form gets.
                    form.BeginInvoke(new Action(() => onDialog(form)));
                }
                else
                {
                    // A modal dialog with no handler is closed so the body does not block.
                    form.Close();
                }
            }
        }

        public static void Pump(int milliseconds)
        {
            // The condition never holds, so this pumps messages for the whole time.
            Until(() => false, milliseconds);
        }

        /// <summary>Pumps the UI thread's messages until the condition holds; false when time ran out.</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 5000)
        {
            // A condition that already holds returns at once without pumping; otherwise it checks
            // again about every 5 ms.
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public static MainForm StartMain()
        {
            var main = new MainForm();
            main.Show();
            // Pumping after Show lets work queued while showing run before the test inspects the
            // form.
            Pump(100);
            return main;
        }

        public static Site AddSite(string title, string domain)
        {
            var site = new Site { Title = title, Domain = domain, IsAutoLogin = "N" };
            // Copies the number insert returns onto the site so tests can pass it on.
            site.SiteNumber = new SiteService().insert(site);
            return site;
        }

        public static DraggableTabControl Tabs(MainForm main)
        {
            return Field<DraggableTabControl>(main, "tabControl");
        }

        public static SiteTabPage SitePage(MainForm main, int index)
        {
            // The cast fails on index 0, the phone tab.
            return (SiteTabPage)Tabs(main).TabPages[index];
        }

        /// <summary>The host object a site's page calls as jsCallbacks.</summary>
        public static JSCallbacks Page(MainForm main, int index)
        {
            return (JSCallbacks)SitePage(main, index).webBrowser.CoreWebView2.HostObjects["jsCallbacks"];
        }

        public static T OpenForm<T>() where T : Form
        {
            // Null when no form of that type is open.
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        /// <summary>The addresses handed to the system's browser, once at least count have come.</summary>
        public static List<string> Opened(int count = 1)
        {
            // The script runs in its own process, so this waits up to 3 seconds. It returns
            // whatever is logged even if fewer than count arrived, leaving the caller's assertion
            // to fail.
            Func<List<string>> read = () => File.Exists(BrowserLog) ? File.ReadAllLines(BrowserLog).ToList() : new List<string>();
            Until(() => read().Count >= count, 3000);
            return read();
        }

        public static T Field<T>(object target, string name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class. MissingFieldException names the runtime type and field when none
            // matches.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Only the target's own type is searched, and a TargetInvocationException is unwrapped
            // so the handler's own exception reaches the test.
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                return null;
            }
        }

        /// <summary>Raises a control's event the way Windows Forms does, through its protected On... method.</summary>
        public static void Raise(Control control, string onMethod, EventArgs args)
        {
            // The Control method taking the argument's exact type is tried first, for example
            // OnMouseDown with MouseEventArgs; if Control has none, the control's own type is
            // searched by name.
            MethodInfo method = typeof(Control).GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                ?? control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                method.Invoke(control, new object[] { args });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        public static void Click(object owner, string control)
        {
            // OnClick is invoked directly, so Enabled and Visible are not checked the way
            // PerformClick checks them.
            Raise(Field<Control>(owner, control), "OnClick", EventArgs.Empty);
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port, which is read and released for the
            // caller to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
