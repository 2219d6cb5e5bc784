using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PribeLix.Tests
{
    /// <summary>
    /// Runs the program as its Main does, with a test's steps run inside the main window's loop,
    /// against a fresh stand-in service folder with one account.
    /// </summary>
    public abstract class Wizard : IDisposable
    {
        public const string Email = "alice@example.com", Password = "secret", Token = "TOKEN1";
        protected const string AppKey = "SOFTWARE\\DorteRo TECHNOLOGIES, Inc.\\PribeLix";
        protected readonly string Server = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected XMain Main;

        protected Wizard()
        {
            Directory.CreateDirectory(Server);
            File.WriteAllText(Path.Combine(Server, "accounts.txt"), "alice\t" + Email + "\t" + Password + "\t" + Token + "\tAlice Liddell\n");
            Environment.SetEnvironmentVariable("STUB_SERVER_DIR", Server);
            Registry.CurrentUser.DeleteSubKeyTree(AppKey, false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(AppKey, false);
            Directory.Delete(Server, true);
        }

        /// <summary>
        /// Windows Forms under Mono keeps its message queues per thread, so every run of the
        /// program goes to this one thread.
        /// </summary>
        static readonly BlockingCollection<Action> UiWork = StartUiThread();

        static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Starts the program through its Main and runs the steps once the main window is up. Then
        /// the program is given time to end by itself; else its windows are closed and it is
        /// ended. Returns whether it ended by itself.
        /// </summary>
        protected bool Run(Action steps)
        {
            bool ended = false;
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                UiWork.Add(() =>
                {
                    try
                    {
                        ended = RunHere(steps);
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                error.Throw();
            return ended;
        }

        bool RunHere(Action steps)
        {
            ExceptionDispatchInfo error = null;
            bool ended = true;
            var start = new System.Windows.Forms.Timer { Interval = 1 };
            var stop = new System.Windows.Forms.Timer { Interval = 500 };
            start.Tick += delegate
            {
                Main = Application.OpenForms.OfType<XMain>().FirstOrDefault();
                if (Main == null || Window == null || !Window.Visible)
                    return;
                start.Stop();
                Window.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        steps();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    stop.Start();
                }));
            };
            stop.Tick += delegate
            {
                stop.Stop();
                ended = false;
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is XMain)).ToList())
                    form.Close();
                Application.Exit();
            };
            start.Start();
            typeof(XMain).Assembly.EntryPoint.Invoke(null, null);
            stop.Stop();
            if (error != null)
                error.Throw();
            return ended;
        }

        protected XMainWindow Window
        {
            get { return Get<XMainWindow>(Main, "m_oMainWindow"); }
        }

        /// <summary>
        /// Pumps the window messages until the condition holds.
        /// </summary>
        protected static void Until(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        protected static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        protected static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        protected static void Raise(Control control, string handler, EventArgs e)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Answers Yes to the next message box, once it is up.
        /// </summary>
        protected static void ClickYes()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Stop();
                    box.DialogResult = DialogResult.Yes;
                    box.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The terms page of the service ("YT" or "FB") enables Upload only while it is agreed to.
        /// </summary>
        protected static void AssertUploadFollowsAgreement(Form terms, string service)
        {
            Button upload = Get<Button>(terms, service + "_COPY_BTN_UPLOAD");
            CheckBox agree = Get<CheckBox>(terms, service + "_COPY_CHECK_AGREE");
            Assert.False(upload.Enabled);
            agree.Checked = true;
            Assert.True(upload.Enabled);
            agree.Checked = false;
            Assert.False(upload.Enabled);
        }

        /// <summary>
        /// Agrees to the terms and uploads, until XMain's status dialog (its field) is up.
        /// </summary>
        protected void Upload(Form terms, string service, string dialog)
        {
            Get<CheckBox>(terms, service + "_COPY_CHECK_AGREE").Checked = true;
            Get<Button>(terms, service + "_COPY_BTN_UPLOAD").PerformClick();
            Until(() => Get<Form>(Main, dialog) != null);
        }

        /// <summary>
        /// Confirms the status dialog's Cancel while the upload is held, then lets the upload go on.
        /// </summary>
        protected static void CancelHeldUpload(Form state, string service, Held held)
        {
            ClickYes();
            Raise(Get<Label>(state, service + "_STATE_STATIC_CANCEL"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Pump();
            held.Release();
        }

        /// <summary>
        /// Holds what the upload stand-ins hand to the UI thread until it is released, as a slow
        /// upload would.
        /// </summary>
        protected sealed class Held : SynchronizationContext
        {
            readonly SynchronizationContext ui = Current;
            readonly List<Action> posts = new List<Action>();
            bool released;

            public Held()
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SetSynchronizationContext(this);
            }

            public override void Post(SendOrPostCallback callback, object state)
            {
                if (released)
                    ui.Post(callback, state);
                else
                    posts.Add(() => ui.Post(callback, state));
            }

            public void Release()
            {
                released = true;
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SetSynchronizationContext(ui);
                posts.ForEach(post => post());
            }
        }

        protected string Video(string name, long size = 3000)
        {
            string path = Path.Combine(Server, name);
            using (var file = File.Create(path))
            {
                file.SetLength(size);
            }
            return path;
        }
    }
}
