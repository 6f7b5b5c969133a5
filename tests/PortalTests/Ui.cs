/*
 * Opens forms and answers the modal forms they raise, so tests can run without a person at the
 * screen. Reflection helpers reach private fields and methods by name. Open starts a timer that
 * looks for message boxes and dialog forms every 100 ms. The timer posts each close to the form's
 * own thread, so the closes only run while that thread pumps messages, as Pump does. The text of
 * each message box answered is added to Messages under a lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PortalTests
{
    // Drives the forms as a user would: reaches their controls and handlers by name, pumps the
    // message loop, answers message boxes (OK) and file dialogs (FilePath, Cancel when null) as they open.
    static class Ui
    {
        /// <summary>
        /// Static and non-public members are included, so Get and Call reach private handlers and
        /// statics alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly List<string> Messages = new List<string>();
        static string filePath;

        // The file a dialog is answered with. Mono's file dialog makes thumbnails of the images in the
        // folder it opens in and deadlocks when answered meanwhile: it is sent to an empty folder first.
        public static string FilePath
        {
            get { return filePath; }
            set
            {
                filePath = value;
                string dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "portaltests-dialogs")).FullName;
                // Setting this stored folder makes the next dialog open in the empty temp folder;
                // creating a folder that already exists does nothing.
                typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", dir });
            }
        }
        /// <summary>
        /// Its callbacks run on pool threads, so Answer never touches a form directly.
        /// </summary>
        static System.Threading.Timer watcher;

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Any).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, Any).Invoke(form, args);
        }

        public static void Click(object form, string field)
        {
            object c = Get<object>(form, field);
            // Anything other than a ToolStripItem is cast to Button.
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
            else ((Button)c).PerformClick();
        }

        public static string LastMessage
        {
            get { lock (Messages) return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; }
        }

        /// <summary>
        /// The condition is checked before each pump, so a condition that is already true returns
        /// at once; false means ms passed without it.
        /// </summary>
        public static bool Pump(Func<bool> until, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                if (sw.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Open<T>(T form) where T : Form
        {
            Watch();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Watch()
        {
            // Only the first call makes the timer, which then runs for the rest of the process.
            if (watcher == null)
                watcher = new System.Threading.Timer(_ => Answer(), null, 100, 100);
        }

        static void Answer()
        {
            Form[] forms;
            // Enumerating the list while another thread opens or closes forms throws; that tick is
            // skipped and the next one retries.
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form f in forms)
            {
                string type = f.GetType().Name;
                if (type != "MessageBoxForm" && type != "DialogForm") continue;
                // A form whose handle is not ready throws and is retried on the next tick; a form
                // may be posted several times before it closes.
                try { f.BeginInvoke((Action)(() => Close(f))); }
                catch (InvalidOperationException) { }
            }
        }

        static void Close(Form f)
        {
            // Drops the repeat posts for a form already closed.
            if (f.IsDisposed || !f.Visible) return;
            // Forms with an owner field set to anything but a FileDialog are left open.
            object owner = f.GetType().GetField("owner", Any) == null ? null : f.GetType().GetField("owner", Any).GetValue(f);
            if (owner is FileDialog)
            {
                if (FilePath != null)
                    typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner).GetType().GetProperty("Text").SetValue(typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner), FilePath);
                ((Button)typeof(FileDialog).GetField(FilePath == null ? "cancelButton" : "openSaveButton", Any).GetValue(owner)).PerformClick();
                return;
            }
            if (owner != null) return;
            // The text is recorded before the box closes, so a test can read LastMessage once Pump
            // returns.
            lock (Messages) Messages.Add(f.GetType().GetField("msgbox_text", Any).GetValue(f) as string);
            f.DialogResult = DialogResult.OK;
            f.Close();
        }
    }
}
