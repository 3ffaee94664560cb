using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using StandInServer;
using Telerik.WinControls.UI;

namespace ItemSaleAnalysis.Tests
{
    /// <summary>
    /// The program's window as Program.Main opens it, on a UI thread of its own, with the
    /// stand-in server of stubs/ answering for the sites and the update service. The dialogs the
    /// program opens are answered from a queue of answers, in the order they open.
    /// </summary>
    public sealed class App : IDisposable
    {
        public const string FirstHostItem = "http://item.taobao.com/item.htm?id=1001";
        public const string SecondHostItem = "http://detail.tmall.com/item.htm?id=2002";
        public const string Done = "分析完毕,现在可以查看分析结果";

        public static readonly Server Server;
        public readonly Form_Main Form;
        public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
        private readonly ConcurrentQueue<Action<Form>> answers = new ConcurrentQueue<Action<Form>>();
        private readonly Thread watcher;
        private volatile bool disposed;
        private Exception answerFailure;

        static App()
        {
            Server = StartServer();
        }

        private App()
        {
            watcher = new Thread(WatchDialogs) { IsBackground = true };
            watcher.Start();
            Form = new Form_Main();
            Form.Show();
            Pump(() => Form.Text.Contains("  "));
        }

        /// <summary>Runs body with a new window on a new UI thread and waits for it.</summary>
        public static void Run(Action<App> body)
        {
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    using (App app = new App())
                    {
                        body(app);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        private static Server StartServer()
        {
            Uri service = new Uri(new GoToServer.UpDate().Url);
            Server server = new Server(service.Port, AppDomain.CurrentDomain.BaseDirectory);
            server.Start();
            // As http_proxy does for the program: the sites are reached through the stand-in.
            WebRequest.DefaultWebProxy = new WebProxy(service.GetLeftPart(UriPartial.Authority));
            return server;
        }

        /// <summary>Processes the window's messages until done holds.</summary>
        public static void Pump(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Waited " + seconds + " s in vain.");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form_Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(Form_Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form_Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Click(string button)
        {
            Get<RadButton>(button).PerformClick();
        }

        /// <summary>What a double click on a status label raises.</summary>
        public void DoubleClick(string label)
        {
            typeof(ToolStripItem).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<RadLabelElement>(label), new object[] { EventArgs.Empty });
        }

        /// <summary>The rows of a grid as text, cell by cell.</summary>
        public string[][] Rows(string grid)
        {
            return Get<RadGridView>(grid).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
        }

        public string State
        {
            get { return Get<RadLabelElement>("lbl_State").Text; }
        }

        public Thread[] Workers
        {
            get { return Enumerable.Range(1, 10).Select(i => Get<Thread>("thread" + i)).ToArray(); }
        }

        /// <summary>Analyses the item at url as a user does: the address, 开始分析, then waits.</summary>
        public void Analyse(string url)
        {
            StartAnalysis(url);
            WaitForAnalysis();
        }

        public void StartAnalysis(string url)
        {
            Get<RadTextBox>("txt_ItemUrl").Text = url;
            Click("btn_Start");
        }

        /// <summary>Starts analysing url, each record page taking delay ms, until a page was read.</summary>
        public void StartSlowAnalysis(string url, int delay)
        {
            Server.RecordPageDelay = delay;
            int before = Server.RecordPagesServed;
            StartAnalysis(url);
            Pump(() => Server.RecordPagesServed > before);
        }

        public void WaitForAnalysis()
        {
            Pump(() => State == Done && Get<RadButton>("btn_Start").Text == "开始分析");
        }

        /// <summary>Answers the next dialog by clicking its button with this text.</summary>
        public void Answer(string button)
        {
            answers.Enqueue(form =>
            {
                Messages.Enqueue((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                Button[] buttons = (Button[])form.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                buttons.First(b => b != null && b.Text == button).PerformClick();
            });
        }

        /// <summary>Answers the next dialog, a save dialog, by typing path and clicking Save.</summary>
        public void SaveAs(string path)
        {
            answers.Enqueue(form =>
            {
                object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
            });
        }

        /// <summary>Waits until every queued answer was given and its dialog closed.</summary>
        public void WaitForAnswers()
        {
            Pump(() => answerFailure != null || answers.IsEmpty && Application.OpenForms.Cast<Form>().All(f => f is Form_Main));
            if (answerFailure != null)
            {
                throw new InvalidOperationException("A dialog could not be answered.", answerFailure);
            }
        }

        private void WatchDialogs()
        {
            HashSet<Form> answered = new HashSet<Form>();
            while (!disposed)
            {
                Thread.Sleep(50);
                Form dialog = null;
                try
                {
                    dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is Form_Main) && !answered.Contains(f) && f.Visible && f.IsHandleCreated);
                }
                catch (InvalidOperationException)
                {
                }
                Action<Form> answer;
                if (dialog != null && answers.TryDequeue(out answer))
                {
                    answered.Add(dialog);
                    Thread.Sleep(200);
                    dialog.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            answer(dialog);
                        }
                        catch (Exception e)
                        {
                            answerFailure = e;
                        }
                    }));
                }
            }
        }

        public void Dispose()
        {
            disposed = true;
            Server.RecordPageDelay = 0;
            Get<System.Windows.Forms.Timer>("timer").Stop();
            // A worker left paused by a failed test would hold what the next test needs.
            foreach (Thread worker in Workers.Where(w => w != null && (w.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0))
            {
                worker.Resume();
            }
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            watcher.Join();
        }
    }
}
