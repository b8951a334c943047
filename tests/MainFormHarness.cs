using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

[assembly: Capture.Tests.FreshStart]

namespace Capture.Tests
{
    /// <summary>
    /// Every test starts as the program does on a first run: the default user's first-run settings
    /// on file and loaded, no objectives in memory, the microscope closed.
    /// </summary>
    public sealed class FreshStartAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo test)
        {
            TestData.Init();
            MainFormHarness.DetachClosedWindows();
            var user = UserSettings.User.Factory.CreateDefault();
            foreach (var mode in S.Manager.GetModesForUserName(user.Name))
                new UserSettings.MyXmlSerialiser<CaptureUserSettings.Settings>().Serialise(
                    Path.Combine(TestData.Root, "user_settings", user.Name, mode + "_settings.xml"), new CaptureUserSettings.Settings());
            MainFormHarness.Ui(() => S.Manager.SetUser(user));
            FormCalibrate.g_SystemObjectives.Clear();
            NiMicNET.GallafenNiMic.Close();
        }
    }

    /// <summary>
    /// Runs the main window on one UI thread, begun behind the licence check: the test sets
    /// GallafenLicManager's module state itself and runs the code from where a valid licence
    /// hands on (connect, InitialUI_Update), then the handlers.
    /// </summary>
    public sealed class MainFormHarness : IDisposable
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static MainFormHarness()
        {
            // Mono posts every window's await continuations to the thread that made the first control,
            // so the UI thread makes it before any test can make one on its own thread.
            var t = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var a in Queue.GetConsumingEnumerable()) a();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>Runs f on the UI thread and returns its result, rethrowing its exception.</summary>
        public static T Ui<T>(Func<T> f)
        {
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Queue.Add(() => { try { result = f(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null)
                throw error is TargetInvocationException && error.InnerException != null ? error.InnerException : error;
            return result;
        }

        public static void Ui(Action a) => Ui(() => { a(); return 0; });

        public static void License(params string[] moduleFields)
        {
            var lic = typeof(MainForm).Assembly.GetType("Capture.GallafenLicManager");
            foreach (var f in lic.GetFields(All))
                if (f.FieldType == typeof(bool))
                    f.SetValue(null, Array.IndexOf(moduleFields, f.Name) >= 0 || (f.Name == "m_bLicensed" && moduleFields.Length > 0));
        }

        /// <summary>
        /// The program has one main window a run; a test run opens many, and the settings are
        /// process-wide, so the windows of earlier tests are taken off the settings' events.
        /// </summary>
        public static void DetachClosedWindows()
        {
            Detach(UserSettings.Settings<CaptureUserSettings.Settings>.Current);
            Detach(CaptureUserSettings.Settings.CameraSettingsModule.Current);
        }

        static void Detach(object o)
        {
            if (o == null || o is string || o.GetType().IsValueType)
                return;
            var t = o.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(UserSettings.Setting<>))
            {
                var ev = t.GetField("Updated", All);
                var list = ((Delegate)ev.GetValue(o))?.GetInvocationList();
                ev.SetValue(o, Delegate.Combine(list?.Where(d => d.Target?.GetType().Assembly != typeof(MainForm).Assembly).ToArray()));
            }
            else if (o is Array a)
                foreach (var item in a) Detach(item);
            else if (t.Assembly == typeof(CaptureUserSettings.Settings).Assembly)
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.GetIndexParameters().Length == 0) Detach(p.GetValue(o));
        }

        public readonly MainForm Form;

        /// <summary>Opens the main window; with connect, the camera stand-in is connected and grabbing.</summary>
        public MainFormHarness(bool connect, params string[] moduleFields)
        {
            DetachClosedWindows();
            License(moduleFields);
            Form = Ui(() =>
            {
                var f = new MainForm();
                Set(f, "ignoreCameraConnection", true);
                f.Show();
                Pump(200);
                if (connect)
                {
                    Call(f, "BGWorkerConnect_DoWork", null, null);
                    Call(f, "InitialUI_Update");
                    Set(f, "m_bUpdateDisplay", true);
                    Call(f, "UpdateGUI");
                }
                return f;
            });
            if (connect)
                Wait(() => Get(Form, "m_ImgDisp") is ZENNERIO.ImgDisp[] d && d[0].Width() > 0);
        }

        public static object Call(object o, string method, params object[] args)
        {
            try { return o.GetType().GetMethod(method, All).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static object Get(object o, string field) => o.GetType().GetField(field, All).GetValue(o);
        public static void Set(object o, string field, object v) => o.GetType().GetField(field, All).SetValue(o, v);
        public T Control<T>(string field) => (T)Get(Form, field);

        /// <summary>Calls a handler of the main window on the UI thread.</summary>
        public object Do(string method, params object[] args) => Ui(() => { var r = Call(Form, method, args); Pump(50); return r; });

        /// <summary>Calls a handler that may open a modal T, and runs act on T once it shows; T is then closed.</summary>
        public bool Dialog<T>(string handler, Action<T> act) where T : Form
        {
            Exception err = null;
            bool shown = false;
            Ui(() =>
            {
                using (var t = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    t.Tick += (s, e) =>
                    {
                        var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                        if (f == null) return;
                        t.Stop();
                        shown = true;
                        try { act(f); } catch (Exception x) { err = x; } finally { if (f.Visible) f.Close(); }
                    };
                    t.Start();
                    Call(Form, handler, null, EventArgs.Empty);
                }
            });
            if (err != null) throw err;
            return shown;
        }

        static System.Windows.Forms.Timer answering;

        /// <summary>Answers the next modal window (a MessageBox) with r; answered[0] tells whether one came within 5 s.</summary>
        public static bool[] Answer(DialogResult r)
        {
            var answered = new bool[1];
            Ui(() =>
            {
                int ticks = 0;
                answering?.Stop();
                var t = answering = new System.Windows.Forms.Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    if (++ticks > 50) t.Stop();
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f.Visible) { t.Stop(); answered[0] = true; f.DialogResult = r; return; }
                };
                t.Start();
            });
            return answered;
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>Pumps the UI until cond holds, failing after 10 seconds.</summary>
        public void Wait(Func<bool> cond, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!Ui(() => { Pump(20); return cond(); }))
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
        }

        public void Dispose()
        {
            Ui(() =>
            {
                var mgr = Get(Form, "m_CapMngr") as ZENNERIO.CaptureManager;
                // the camera keeps its user sets between connections: they go back to its factory set
                if (mgr?.Device(0) is ZENNERIO.CaptureDevice cam && cam.LoadCamSettings(0))
                    Array.ForEach(new[] { 1, 2 }, n => cam.SaveCamSettings(n));
                mgr?.CloseAllCameras();
                Set(Form, "m_CapMngr", null);
                Form.Hide();
                Pump(50);
            });
            License();
        }
    }
}
