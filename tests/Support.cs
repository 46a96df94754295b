using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using VIP音基;
using VIPYINJI.DA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VIPyinji.Tests
{
    /// <summary>
    /// Starts the back end stand-in (stubs/VipServer) once for the whole run, on a fresh data folder.
    /// </summary>
    public static class BackEnd
    {
        private static Process server_;
        public static string DataDir { get; private set; }

        public static void Start()
        {
            lock (typeof(BackEnd))
            {
                if (server_ != null)
                {
                    return;
                }
                // Under Mono the first SOAP proxy swaps in System.Web's configuration system, which reads the
                // entry exe's config but not this test assembly's: let the program's proxy make that one-time
                // swap here, then put the test assembly's configuration back.
                FieldInfo system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
                object own = system.GetValue(null);
                try { new WXWebservice.WXWebservice(); } catch { }
                system.SetValue(null, own);
                DataDir = Path.Combine(Path.GetTempPath(), "vipyinji-tests-" + Process.GetCurrentProcess().Id);
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VipServer.exe");
                var info = new ProcessStartInfo("mono", "\"" + exe + "\" --data \"" + DataDir + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                };
                server_ = Process.Start(info);
                AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
                var ready = new ManualResetEventSlim();
                server_.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("VipServer ready")) ready.Set(); };
                server_.BeginOutputReadLine();
                if (!ready.Wait(TimeSpan.FromMinutes(3)))
                {
                    throw new InvalidOperationException("VipServer did not start");
                }
            }
        }

        private static void Stop()
        {
            try { if (server_ != null && !server_.HasExited) server_.Kill(); } catch { }
        }

        /// <summary>Runs SQL against the stand-in through the program's own data access class.</summary>
        public static DataTable Query(string sql)
        {
            var db = new SqlServerDataBase();
            DataSet ds = db.Select(sql);
            Assert.True(ds != null, db.ErrorMessage);
            return ds.Tables[0];
        }

        public static string Scalar(string sql)
        {
            DataTable t = Query(sql);
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        public static void Execute(string sql)
        {
            var db = new SqlServerDataBase();
            Assert.True(db.Update(sql, null), db.ErrorMessage);
        }
    }

    /// <summary>
    /// All Windows Forms work of the tests runs on one thread, as in the program.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> queue_ = new BlockingCollection<Action>();
        private static Thread thread_;

        public static void Run(Action action)
        {
            BackEnd.Start();
            lock (queue_)
            {
                if (thread_ == null)
                {
                    thread_ = new Thread(() => { foreach (Action a in queue_.GetConsumingEnumerable()) a(); }) { IsBackground = true };
                    thread_.SetApartmentState(ApartmentState.STA);
                    thread_.Start();
                }
            }
            Exception error = null;
            var done = new ManualResetEventSlim();
            queue_.Add(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromMinutes(3)))
            {
                throw new TimeoutException("UI action did not finish");
            }
            if (error != null)
            {
                throw new Exception("UI action failed", error);
            }
        }

        /// <summary>Waits for the given time while the message loop keeps running.</summary>
        public static void Pump(int milliseconds)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            FieldInfo f = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.True(f != null, "no field " + name);
            return (T)f.GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        /// <summary>Calls a handler or method of a form by name, as its control would.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == (args.Length == 0 && x.GetParameters().Length == 2 ? 2 : args.Length));
            if (args.Length == 0 && m.GetParameters().Length == 2)
            {
                args = new object[] { owner, EventArgs.Empty };
            }
            try { return m.Invoke(owner, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }
    }

    /// <summary>
    /// Answers the modal windows that open while it is alive: message boxes are recorded and answered,
    /// other dialogs are handed to OnForm (which closes them).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public Action<Form> OnForm;
        private readonly System.Windows.Forms.Timer timer_ = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> seen_ = new HashSet<Form>();

        public Dialogs(Action<Form> onForm = null)
        {
            OnForm = onForm;
            foreach (Form f in Application.OpenForms) seen_.Add(f);
            timer_.Tick += Tick;
            timer_.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen_.Contains(f))
                {
                    continue;
                }
                seen_.Add(f);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.DialogResult = Answer;
                    f.Close();
                }
                else if (OnForm != null)
                {
                    // Run outside the tick, so that message boxes the handler opens are answered too.
                    Form form = f;
                    form.BeginInvoke(new Action(() => OnForm(form)));
                }
                else
                {
                    f.Close();
                }
            }
        }

        public string Last { get { return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; } }

        public void Dispose()
        {
            timer_.Stop();
            timer_.Dispose();
        }
    }

    /// <summary>
    /// Accounts of a test's own, and the program's start: FrmLogin, then the main window.
    /// </summary>
    public static class Accounts
    {
        private static int seq_;

        /// <summary>A new paid account in department 1, password 123456.</summary>
        public static string New(string prefix, int audioTeach = 0)
        {
            BackEnd.Start();
            string login = prefix + DateTime.Now.ToString("HHmmssfff") + (++seq_);
            BackEnd.Execute("insert into UserInfo (LoginID, UserName, UserPwd, ForWardDay, AfterDay, DeptID, UserType, UserState, AudioTeachFlag, OpenLessonFlag, LessonFlag, MP3Flag)"
                + " values ('" + login + "', '" + login + "', '123456', GETDATE(), DATEADD(year, 1, GETDATE()), 1, 2, 1, " + audioTeach + ", 0, 0, 0)");
            return login;
        }

        public static string Id(string login)
        {
            return BackEnd.Scalar("select UserID from UserInfo where LoginID='" + login + "'");
        }

        /// <summary>A teacher with a class of its own (made by the server's procedure) and one student in it.</summary>
        public static string NewClass(out string student, int audioTeach = 0)
        {
            string teacher = New("t", audioTeach);
            string classId = BackEnd.Scalar("EXEC PRO_CreateClass " + Id(teacher));
            student = New("s");
            BackEnd.Execute("insert into ClassUser (ClassID, UserID, AdminFlag, CreateTime) values (" + classId + ", " + Id(student) + ", 0, GETDATE())");
            return teacher;
        }

        /// <summary>Logs in through FrmLogin as the program does (UI thread).</summary>
        public static void LogIn(string login)
        {
            Pubvaraint.ClassID = "-1";
            Pubvaraint.ClassTeachFlag = "";
            using (var form = new FrmLogin())
            using (var dialogs = new Dialogs())
            {
                form.Show();
                Ui.Field<TextBoxX>(form, "TxtLoginID").Text = login;
                Ui.Field<TextBoxX>(form, "TxtPassword").Text = "123456";
                Ui.Call(form, "BtnLogin_Click");
                Assert.True(form.DialogResult == DialogResult.OK, dialogs.Last);
            }
        }

        /// <summary>Logs in and opens the main window, as the program starts (UI thread).</summary>
        public static Frmmain OpenMain(string login)
        {
            LogIn(login);
            var main = new Frmmain();
            main.Show();
            return main;
        }
    }

    /// <summary>
    /// Mono opens URLs with the xdg-open it finds on PATH: a recording one goes first on PATH.
    /// </summary>
    public static class Browser
    {
        private static readonly string dir_ = Path.Combine(Path.GetTempPath(), "vipyinji-xdg-" + Process.GetCurrentProcess().Id);
        private static readonly string log_ = Path.Combine(dir_, "urls.txt");

        public static void Install()
        {
            if (Directory.Exists(dir_))
            {
                return;
            }
            Directory.CreateDirectory(dir_);
            File.WriteAllText(Path.Combine(dir_, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + log_ + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(dir_, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir_ + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>The URLs opened since the last call.</summary>
        public static string[] Opened()
        {
            if (!File.Exists(log_)) return new string[0];
            string[] lines = File.ReadAllLines(log_).Where(l => l.Length > 0).ToArray();
            File.Delete(log_);
            return lines;
        }
    }
}
