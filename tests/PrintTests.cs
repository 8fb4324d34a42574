using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuaviVel.Tests
{
    /// <summary>
    /// A site view printed on the CUPS-PDF printer that .ci/run sets up.
    /// </summary>
    public class PrintTests
    {
        [Fact]
        public void PrintedTopViewArrivesAsAPdfPageWithThePicture()
        {
            SiteForm siteForm = SiteWindowTests.OpenSite(out MainForm mainForm);
            Application.DoEvents();
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            DateTime start = DateTime.Now.AddSeconds(-1);

            MainWindowTests.Call(mainForm, "PrintView", siteForm, 2);

            // CUPS hands the page to the PDF printer a moment later
            string page = null;
            for (int i = 0; i < 60 && page == null; i++)
            {
                Thread.Sleep(500);
                if (Directory.Exists(folder))
                    page = Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start && new FileInfo(f).Length > 0);
            }
            Assert.NotNull(page);
            Assert.Contains("/Image", Encoding.ASCII.GetString(File.ReadAllBytes(page)));
        }
    }
}
