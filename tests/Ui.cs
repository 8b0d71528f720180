using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccessLogic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Access.Track.Tests
{
    /// <summary>
    /// Drives the screens as a user would: reads their controls, clicks their buttons and answers the
    /// dialogs they open.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The program's logic over the test database (ACCESSTRACK_DB, else the setting's).</summary>
        public static AccessTrack Track()
        {
            string connection = Properties.Settings.Default.ConnectionString;
            string database = Environment.GetEnvironmentVariable("ACCESSTRACK_DB");
            if (!string.IsNullOrEmpty(database))
                connection = connection.Replace("Database=accesstrack", "Database=" + database);
            return new AccessTrack(connection);
        }

        /// <summary>The main window, shown, as the licence opens it.</summary>
        public static FormMain Main()
        {
            FormMain main = new FormMain(Track());
            main.WindowState = FormWindowState.Normal;
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Clicks a ribbon button of the main window and returns the screen it shows in the info view.</summary>
        public static T Open<T>(FormMain main, string ribbonButton) where T : Control
        {
            Get<DevExpress.XtraBars.BarItem>(main, ribbonButton).PerformClick();
            Application.DoEvents();
            return Shown<T>(main);
        }

        /// <summary>The screen shown in the info view of the main window.</summary>
        public static T Shown<T>(FormMain main) where T : Control
        {
            return (T)Get<Control>(main, "containerInfoView").Controls[0];
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
                PropertyInfo property = type.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                if (property != null) return (T)property.GetValue(owner);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo found = type.GetMethod(method, Any | BindingFlags.DeclaredOnly);
                if (found != null) return found.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        /// <summary>Clicks an enabled button of a screen.</summary>
        public static void Click(object screen, string button)
        {
            Button control = Get<Button>(screen, button);
            Assert.True(control.Enabled, button + " is disabled");
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs action, answering each dialog it opens with answer; returns the texts the dialogs showed.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (!form.Modal) continue;
                    shown.Add(Texts(form));
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        /// <summary>Runs action, saving to path through the Save button of its file dialogs (Mono's only way).</summary>
        public static void SaveAs(string path, Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                    if (form.Modal && form.AcceptButton != null)
                    {
                        foreach (ComboBox box in form.Controls.OfType<ComboBox>()) if (box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = path;
                        form.AcceptButton.PerformClick();
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        private static string Texts(Control control)
        {
            string text = control.Text;
            FieldInfo message = control.GetType().GetField("msgbox_text", Any);
            if (message != null) text += " " + message.GetValue(control);
            foreach (Control child in control.Controls) text += " " + Texts(child);
            return text;
        }
    }
}
