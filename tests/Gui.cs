using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PritaVan.GUI.Forms;
using PritaVan.GUI.PanelField;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PritaVan.Tests
{
    /// <summary>
    /// Runs the program's main window on one UI thread for all the tests, with the preset files
    /// and the stand-in unit's file in a folder of their own, and works it as a user would.
    /// </summary>
    public static class Gui
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "PritaVanTests-" + Guid.NewGuid().ToString("N"));
        public static readonly string UnitFile = Path.Combine(Folder, "unit.txt");
        public static FRM_UDI_Manager Window { get; private set; }

        static Gui()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
            Environment.SetEnvironmentVariable("UDI_UNIT", UnitFile);
            // The UI thread touches no static field of this class, which is still being made.
            ManualResetEvent shown = new ManualResetEvent(false);
            FRM_UDI_Manager window = null;
            Thread thread = new Thread(() =>
            {
                window = new FRM_UDI_Manager();
                window.Shown += (s, e) => shown.Set();
                Application.Run(window);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
            Window = window;
        }

        public static Mediator TheMediator
        {
            get { return Mediator.getInstance(null); }
        }

        public static UserControl Current
        {
            get { return Ui(() => (UserControl)Window.Controls[0]); }
        }

        public static T Ui<T>(Func<T> f)
        {
            return (T)Window.Invoke(f);
        }

        public static void Ui(Action a)
        {
            Window.Invoke(a);
        }

        /// <summary>
        /// Starts an action that opens a dialog, without waiting for it to end.
        /// </summary>
        public static void Post(Action a)
        {
            Window.BeginInvoke(a);
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        public static T Find<T>(Control root, string nameOrText) where T : Control
        {
            return Ui(() => All(root).OfType<T>().First(c => c.Name == nameOrText || c.Text == nameOrText));
        }

        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToList();
        }

        public static void Click(Control root, string nameOrText)
        {
            Ui(() => Find<Button>(root, nameOrText).PerformClick());
        }

        /// <summary>
        /// Raises a control's event as a user's mouse would, through its protected On method.
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            Ui(() => typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e }));
        }

        public static T Dialog<T>() where T : Form
        {
            T dialog = null;
            WaitFor(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault()) != null);
            return dialog;
        }

        public static string MessageOf(FRM_MsgBox box)
        {
            return Find<Label>(box, "lblContent").Text;
        }

        /// <summary>
        /// Waits for the message box, checks its message and answers it.
        /// </summary>
        public static void ExpectMessage(string message, DialogResult answer)
        {
            FRM_MsgBox box = Dialog<FRM_MsgBox>();
            Assert.Equal(message, MessageOf(box));
            Answer(box, answer);
        }

        public static void Answer(Form dialog, DialogResult result)
        {
            // The dialog is over once its backdrop, its owner, is closed too.
            Form backdrop = Ui(() => dialog.Owner);
            Ui(() => dialog.DialogResult = result);
            WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => f == dialog || f == backdrop));
        }

        /// <summary>
        /// Answers the name dialog that the action opens; the action's own step then goes on.
        /// </summary>
        public static void EnterName(Action openDialog, string name)
        {
            Post(openDialog);
            FRM_PresetGroupName dialog = Dialog<FRM_PresetGroupName>();
            Ui(() => Find<TextBox>(dialog, "txtName").Text = name);
            Click(dialog, "OK");
        }

        public static void StoreUsers(string name, params string[] items)
        {
            string value = string.Concat(items.Select(i => i.PadRight(Common.UserMaxStringLength)));
            UdiPresetsManager.getInstance().createPreset(PresetType.User, new UdiPreset(name, value, DateTime.Now));
        }

        /// <summary>
        /// Clicks the listed group of this name, which opens it.
        /// </summary>
        public static void ClickGroup(string name)
        {
            Raise(Ui(() => All(Current).OfType<PresetGroupPanelField>().First(g => g.Preset.name == name)), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Plugs in a unit with these details and lists, and waits until Mediator has read it.
        /// </summary>
        public static void Plug(string serial, string boot = "", string software = "UDI28-WON8-1.0")
        {
            string temp = UnitFile + ".new";
            File.WriteAllLines(temp, new[] { "serial=" + serial, "software=" + software, "boot=" + boot, "table=1",
                "user=DANA", "user=ELI", "user=ALL", "user=BOAT", "message=LOW AIR", "message=ALL DIVERS", "message=EMERGENCY" });
            File.Move(temp, UnitFile);
            WaitFor(() => TheMediator.UdiConnectionStatus == ConnectionStatus.Connected && TheMediator.CurrentUdiSerialNumber == serial);
        }

        /// <summary>
        /// Goes to the main screen and unplugs the unit, so that each test starts alike.
        /// </summary>
        public static void Reset()
        {
            Ui(() => TheMediator.SetScreen(PritaVan.Screen.Main, PresetType.none, null));
            File.Delete(UnitFile);
            WaitFor(() => TheMediator.UdiConnectionStatus == ConnectionStatus.Disconnected);
        }
    }
}
