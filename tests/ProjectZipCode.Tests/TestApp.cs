using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProjectZipCode.Tests
{
    /// <summary>
    /// Sets the process up as Program.Main does, on a fresh database made from src/ldsout26.sql,
    /// and drives forms on an STA thread, answering the dialogs they open.
    /// </summary>
    internal static class TestApp
    {
        private static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        /// <summary>
        /// All forms run on this one thread, as in the program: Mono's synchronization context,
        /// through which a background worker reports back, serves the first thread that used it.
        /// </summary>
        private static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();
        private static readonly Thread UiThread = StartUiThread();
        private static Exception failure;
        private static readonly List<Form> Shown = new List<Form>();

        private static Thread StartUiThread()
        {
            var thread = new Thread(() =>
            {
                foreach (Action work in UiWork.GetConsumingEnumerable())
                    work();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public static void Start()
        {
            // Disposed on their own thread, as the program's Main does with its dialogs: under Mono
            // a form finalized together with its owner can fail and end the process.
            Run(() => Shown.ForEach(form => form.Dispose()));
            Shown.Clear();
            string file = Path.Combine(Path.GetTempPath(), "pzc-test-" + Guid.NewGuid().ToString("N") + ".sdf");
            File.WriteAllBytes(file, new byte[0]);
            Program.PZCDatabaseConnection = new SqlCeConnection("Data Source=" + file + ";");
            Program.PZCDatabaseConnection.Open();
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ldsout26.sql")));
            Program.PoMapping = new ClsMapping();
            Program.ClsXml = new ClsXML();
        }

        public static int Execute(string sql)
        {
            return new SqlCeCommand(sql, Program.PZCDatabaseConnection).ExecuteNonQuery();
        }

        public static DataTable Query(string sql)
        {
            var table = new DataTable();
            new SqlCeDataAdapter(sql, Program.PZCDatabaseConnection).Fill(table);
            return table;
        }

        /// <summary>Puts matched members into ldsout1 as a download leaves them.</summary>
        public static void AddMatchedMembers()
        {
            Execute("Insert Into ldsout1 (ID, FNAME, MNAME, LNAME, ADDR1, CITY, STATE, ZIP5, COUNTYNAME, censuscode, FedSenCode, FedHoucode, StaSenCode, StaHouCode) Values " +
                    "('1', 'Ann', 'B', 'Young', '1 Main St', 'Salt Lake City', 'UT', '84101', 'Salt Lake', '49035', 'UT-USS', 'UT-USH-01', 'UT-SS-01', 'UT-SH-01'), " +
                    "('2', 'Bob', 'C', 'Adams', '2 \"Oak\" Ave', 'Provo', 'UT', '84601', 'Utah', '49049', 'UT-USS', 'UT-USH-02', 'UT-SS-02', 'UT-SH-02'), " +
                    "('3', 'Cy', '', 'Moss', '3 Pine Rd', 'Boise', 'ID', '83702', 'Ada', '16001', 'ID-USS', 'ID-USH-01', 'ID-SS-01', 'ID-SH-01'), " +
                    "('4', 'Di', '', 'Zane', '4 Elm St', 'Sandy', 'UT', '84070', 'Salt Lake', '49035', 'UT-USS', 'UT-USH-01', 'UT-SS-01', 'UT-SH-02')");
        }

        /// <summary>Makes a form (or anything else) on the forms' thread.</summary>
        public static T Create<T>(Func<T> make)
        {
            T made = default(T);
            Run(() => made = make());
            return made;
        }

        /// <summary>
        /// Runs body on the forms' thread. Each modal form it opens is handed, once shown, to
        /// answer; a message box that answer leaves alone is closed. Returns the message boxes' texts.
        /// </summary>
        public static List<string> Run(Action body, Func<Form, bool> answer = null)
        {
            var messages = new List<string>();
            Exception error = null;
            var done = new ManualResetEvent(false);
            UiWork.Add(() =>
            {
                var seen = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!form.Visible || !form.Modal || !seen.Add(form))
                            continue;
                        bool isMessage = form.GetType() == MessageBoxForm;
                        if (isMessage)
                            messages.Add(MessageText(form));
                        When(form, () => true, () =>
                        {
                            if (!(answer?.Invoke(form) ?? false) && isMessage)
                                form.Close();
                        });
                    }
                };
                timer.Start();
                failure = null;
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                timer.Dispose();
                error = failure;
                done.Set();
            });
            if (!done.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("A dialog was left open.");
            if (error != null)
                throw new TargetInvocationException(error);
            return messages;
        }

        /// <summary>Runs act; a failure is kept for Run to throw, and closes the form.</summary>
        private static void Safely(Form form, Action act)
        {
            try
            {
                act();
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                form.Close();
            }
        }

        private static string MessageText(Form messageBox)
        {
            return (string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
        }

        /// <summary>Shows form modally and runs act on it once it is shown, closing it afterwards.</summary>
        public static List<string> Show(Form form, Action act, Func<Form, bool> answer = null)
        {
            return Run(() =>
            {
                form.Shown += (s, e) => Safely(form, () =>
                {
                    act();
                    if (form.Visible)
                        form.Close();
                });
                Shown.Add(form);
                form.ShowDialog();
            }, answer);
        }

        /// <summary>
        /// Runs act on form once ready holds (or ten seconds have passed), from a timer of its own:
        /// the message loop keeps running meanwhile, so a background load can finish first, and a
        /// dialog that act opens is answered too.
        /// </summary>
        public static void When(Form form, Func<bool> ready, Action act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime end = DateTime.Now.AddSeconds(10);
            timer.Tick += (s, e) =>
            {
                if (!ready() && DateTime.Now < end)
                    return;
                timer.Dispose();
                Safely(form, act);
            };
            timer.Start();
        }
    }
}
