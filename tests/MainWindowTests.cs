using System;
using System.IO;
using System.Reflection;
using Infragistics.Win.UltraWinDock;
using Xunit;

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
            Call(mainForm, "MainForm_Load", mainForm, EventArgs.Empty);
            return mainForm;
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
