using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORDERIO;
using TORDERIO.Database;
using Xunit;

namespace TORDERIO.Tests
{
    /// <summary>
    /// Behind the licence check: a test sets the active tool itself and opens a database made from the
    /// template through the main window's own OpenDatabase, as File > New does with a path.
    /// </summary>
    internal static class TestProgram
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "torderio-tests-" + Guid.NewGuid().ToString("N"));
        private static frmMain main;

        static TestProgram()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("TORDERIO_SETTINGS_PATH", Path.Combine(Folder, "settings.xml"));
            DBUpdater.ActiveMode = DBUpdater.Mode.Automatic;
            // frmReport reads its templates from Application.StartupPath\Templates: under the test runner that
            // is the runner's folder, so the built templates are put there.
            string to = Path.Combine(Application.StartupPath, "Templates");
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(frmReport).Assembly.Location), "Templates"), "*.docx"))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
        }

        public static string NewPath(string name)
        {
            return Path.Combine(Folder, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".fadt");
        }

        /// <summary>The main window, set up for the tool, on a new database; its licence timer is stopped.</summary>
        public static frmMain Start(CToolControl.ToolName tool, string dbPath = null)
        {
            CToolControl.ActiveTool = tool;
            if (main == null)
            {
                main = new frmMain();
                main.AddDataListeners();
            }
            Assert.True(main.EvaluateDatabaseOpenResult(main.OpenDatabase(dbPath ?? NewPath(tool.ToString()), OpeningMode.Open_New)));
            main.SetupFormForSelectedTool(false);
            Get<Timer>(main, "tmrLicenseCheck").Enabled = false;
            main.ReloadDataFromDatabase();
            return main;
        }

        /// <summary>The field or property of that name declared on the object's type (on a type itself, for its
        /// static ones) or a base type.</summary>
        private static MemberInfo Member(object o, string name)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
            {
                MemberInfo m = (MemberInfo)t.GetField(name, All | BindingFlags.DeclaredOnly) ?? t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (m != null) return m;
            }
            throw new MissingMemberException(name);
        }

        public static object Get(object o, string name)
        {
            MemberInfo m = Member(o, name);
            object target = o is Type ? null : o;
            return m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target);
        }

        public static T Get<T>(object o, string name) => (T)Get(o, name);

        public static void Set(object o, string name, object value)
        {
            MemberInfo m = Member(o, name);
            object target = o is Type ? null : o;
            if (m is FieldInfo f) f.SetValue(target, value); else ((PropertyInfo)m).SetValue(target, value);
        }

        /// <summary>Calls the method of that name and number of arguments on the object (a type for its static
        /// ones); out and ref values come back in args.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(i => i.Name == name && i.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o is Type ? null : o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Clicks a button of the window through its handler, as the button's Click does (or as the
        /// window calls the handler itself, with no sender).</summary>
        public static void Click(Form form, string button, bool byUser = true)
        {
            Call(form, button + "_Click", byUser ? Get(form, button) : null, EventArgs.Empty);
        }

        /// <summary>Runs the action while a timer answers each modal window it shows (by default: closes it), then
        /// disposes them (Mono's finalizer would lay them out after their fonts are freed); returns their captions.</summary>
        public static List<string> ClosingBoxes(Action action, Action<Form> answer = null)
        {
            var captions = new List<string>();
            var boxes = new List<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        captions.Add(f.Text);
                        boxes.Add(f);
                        (answer ?? (b => b.Close()))(f);
                    }
                };
                timer.Start();
                action();
            }
            boxes.ForEach(b => b.Dispose());
            return captions;
        }

        /// <summary>Shows the window modally and clicks its Cancel once it is up: it closes with Cancel, and the
        /// click throws nothing.</summary>
        public static void CancelShown(Form dlg)
        {
            Exception error = null;
            using (Timer click = new Timer { Interval = 50 })
            {
                click.Tick += delegate
                {
                    click.Stop();
                    try { Get<Button>(dlg, "cmdCancel").PerformClick(); }
                    catch (Exception e) { error = e; dlg.Hide(); }
                };
                click.Start();
                Assert.Equal(DialogResult.Cancel, dlg.ShowDialog());
            }
            Assert.Null(error);
        }

        /// <summary>Shows a dialog by the given call and presses its Ok, then its Cancel; true when Ok left it open
        /// for the Cancel.</summary>
        public static bool OkKeepsOpen(Action show)
        {
            int clicks = 0;
            ClosingBoxes(show, box => Get<Button>(box, clicks++ == 0 ? "cmdOk" : "cmdCancel").PerformClick());
            return clicks == 2;
        }
    }
}
