using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Infragistics.Win.UltraWinDock;
using MiveBex_Fireworks.Positions;
using Xunit;

// Mono's WinForms and GDI+ are not safe to use from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaviVel.Tests
{
    /// <summary>
    /// The main window as the program starts it (MainForm_Load), driven through its own methods.
    /// </summary>
    public class MainWindowTests
    {
        internal static MainForm StartMainForm()
        {
            string appData = Path.Combine(Path.GetTempPath(), "QuaviVelTests");
            Directory.CreateDirectory(Path.Combine(appData, "ShowDirector"));
            Environment.SetEnvironmentVariable("APPDATA", appData);
            MainForm mainForm = new MainForm();
            mainForm.Show();
            // The start wizard is modal: its timer must not tick while a test pumps messages.
            Field<System.Windows.Forms.Timer>(mainForm, "timer1").Enabled = false;
            return mainForm;
        }

        // Mono's reflection reads no pointer fields, so the library pointer is read through IL.
        internal static unsafe SiteLibrary* Library(MainForm mainForm)
        {
            DynamicMethod getter = new DynamicMethod("library", typeof(IntPtr), new[] { typeof(MainForm) }, typeof(MainForm), true);
            ILGenerator il = getter.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, typeof(MainForm).GetField("library", BindingFlags.Instance | BindingFlags.NonPublic));
            il.Emit(OpCodes.Ret);
            return (SiteLibrary*)(IntPtr)getter.Invoke(null, new object[] { mainForm });
        }

        internal static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method.Invoke(target, args);
        }

        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public unsafe void ProjectNamedAtTheStartIsOpenedByTheLoad()
        {
            MainForm first = StartMainForm();
            UndoTests.NewSite(first, "Stage");
            string file = Path.Combine(Path.GetTempPath(), "QuaviVelStart.pos");
            Library(first)->Save(UndoTests.Text(file));

            // What RunProject sets before the form is shown.
            MainForm mainForm = new MainForm();
            mainForm.GetType().GetField("projectToLoad", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mainForm, file);
            mainForm.Show();
            Field<System.Windows.Forms.Timer>(mainForm, "timer1").Enabled = false;

            Assert.True(mainForm.GetSitePointer("Stage") != null);
        }

        [Fact]
        public void LayoutSavedWithAClosedPaneComesBackClosed()
        {
            MainForm mainForm = StartMainForm();
            UltraDockManager dockManager = Field<UltraDockManager>(mainForm, "ultraDockManager1");
            string file = Path.GetTempFileName();

            dockManager.ControlPanes["library"].Close();
            Call(mainForm, "SaveLayout", file);
            dockManager.ControlPanes["library"].Show();
            Call(mainForm, "OpenLayout", file);

            Assert.True(dockManager.ControlPanes["library"].Closed);
            Assert.False(dockManager.ControlPanes["tool_options"].Closed);
        }
    }
}
