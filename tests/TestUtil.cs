using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share one database file beside the test assembly, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Insurance.Tests
{
    static class TestDb
    {
        static readonly string Dir;

        static TestDb()
        {
            // The test host gives the test domain its folder without the closing separator that
            // the program's paths (BaseDirectory + "Insurance.mdb") take for granted.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/")) setup.ApplicationBase += "/";
            Dir = AppDomain.CurrentDomain.BaseDirectory;
            // Nor has it an entry assembly, so the settings provider would read System.dll's
            // config: point it at the program's own, which a start of Insurance.exe reads, and
            // keep the user's settings beside the tests.
            object impl = typeof(System.Configuration.LocalFileSettingsProvider).GetField("impl", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(Properties.Settings.Default.Providers["LocalFileSettingsProvider"]);
            impl.GetType().GetMethod("CreateExeMap", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(impl, null);
            var map = (System.Configuration.ExeConfigurationFileMap)impl.GetType().GetField("exeMapCurrent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(impl);
            map.ExeConfigFilename = Dir + "Insurance.exe.config";
            map.LocalUserConfigFilename = Dir + "user.config";
        }

        /// <summary>Puts back the database the build made, and works in the output folder as the program does.</summary>
        public static void Reset()
        {
            Directory.SetCurrentDirectory(Dir);
            string db = Path.Combine(Dir, "Insurance.mdb"), clean = Path.Combine(Dir, "Insurance.clean");
            if (!File.Exists(clean)) File.Copy(db, clean);
            File.Copy(clean, db, true);
        }
    }

    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m == null) continue;
                try { return m.Invoke(obj, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
            throw new MissingMethodException(obj.GetType().Name, name);
        }

        public static object Click(object obj, string handler)
        {
            return Call(obj, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action while every message box it opens is answered with the given result;
        /// forms of the given types that open are closed. Returns the message texts and the
        /// closed forms' type names in order.
        /// </summary>
        public static List<string> Answer(DialogResult result, Action action, params Type[] closeForms)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = result;
                    }
                    else if (closeForms.Contains(f.GetType()))
                    {
                        texts.Add(f.GetType().Name);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
