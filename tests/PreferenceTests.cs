using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace QuaviVel.Tests
{
    /// <summary>
    /// The options reach the window (ApplyOptions), the Preferences toolbar sets them and
    /// PreferenceForm's Save as Default is read at the next start.
    /// </summary>
    public class PreferenceTests
    {
        [Fact]
        public void ApplyOptionsColoursThePanelsAndChecksTheFlags()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            UltraToolbarsManager manager = MainWindowTests.Field<UltraToolbarsManager>(mainForm, "ultraToolbarsManager1");

            mainForm.options.colors[(int)COLOR_TYPE.COLOR_LIBRARY_BACK_COLOR] = 0x123456;
            mainForm.options.wireframe = true;
            mainForm.ApplyOptions();

            Assert.Equal(unchecked((int)0xFF123456), MainWindowTests.Field<Panel>(mainForm, "library_panel").BackColor.ToArgb());
            Assert.True((manager.Tools["wireframe"] as StateButtonTool).Checked);
        }

        [Fact]
        public void ShowGridButtonSetsTheFlag()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            UltraToolbarsManager manager = MainWindowTests.Field<UltraToolbarsManager>(mainForm, "ultraToolbarsManager1");
            StateButtonTool showGrid = manager.Tools["showGrid"] as StateButtonTool;

            // A click has toggled the button off before ToolClick is raised
            showGrid.Checked = false;
            MainWindowTests.Call(mainForm, "ultraToolbarsManager1_ToolClick_1", manager, new ToolClickEventArgs(showGrid));

            Assert.False(mainForm.options.showGrid);
        }

        [Fact]
        public unsafe void SaveAsDefaultIsReadAtTheNextStart()
        {
            MainForm mainForm = MainWindowTests.StartMainForm();
            string optionsFile = Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector\QuaviVel_Options.3px";
            PreferenceForm preferenceForm = new PreferenceForm();
            for (int i = 0; i < 256; i++)
                preferenceForm.colors[i] = mainForm.options.colors[i];
            preferenceForm.vectorLength_textBox.Text = "48";
            // 10 is the dialog's Grid Color
            preferenceForm.colors[10] = 0x00FF00;
            preferenceForm.showWizardAtStartup_checkBox.Checked = false;
            byte[] saved = File.Exists(optionsFile) ? File.ReadAllBytes(optionsFile) : null;
            try
            {
                MainWindowTests.Call(preferenceForm, "saveAsDefault_ultraButton_Click", null, EventArgs.Empty);

                Options options = MainWindowTests.StartMainForm().options;
                Assert.Equal(0x00FF00, options.colors[10]);
                Assert.False(options.showWizardAtStartup);

                // An empty Vector Length box still saves the rest, and Load without a name reads
                // the file that Save as Default wrote.
                preferenceForm.vectorLength_textBox.Text = "";
                preferenceForm.colors[10] = 0x0000FF;
                MainWindowTests.Call(preferenceForm, "saveAsDefault_ultraButton_Click", null, EventArgs.Empty);
                options = new Options();
                options.Load("");
                Assert.Equal(0x0000FF, options.colors[10]);
                Assert.Equal(0, options.vectorLength);
            }
            finally
            {
                // Other tests start from the options that were there
                if (saved == null)
                    File.Delete(optionsFile);
                else
                    File.WriteAllBytes(optionsFile, saved);
            }
        }
    }
}
