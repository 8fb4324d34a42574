using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using VsdPosViewport;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// File > Print: PrintSetupForm chooses a view of the active site window, which is then
        /// printed on the default printer.
        /// </summary>
        private void PrintActiveSite()
        {
            SiteForm siteForm = ActiveMdiChild as SiteForm;
            if (siteForm == null)
                return;

            PrintSetupForm printSetupForm = new PrintSetupForm();
            printSetupForm.messages = messages;
            if (printSetupForm.ShowDialog(this) == DialogResult.OK)
                PrintView(siteForm, printSetupForm.printingOptions_ultraOptionSet.CheckedIndex);
        }

        /// <summary>
        /// Prints one view (0 front, 1 left, 2 top, 3 perspective) as it is drawn on screen, under
        /// the site's name and scaled to fill the page's margins with its proportions kept.
        /// </summary>
        private void PrintView(SiteForm siteForm, int viewIndex)
        {
            VsdPosViewportControl[] views = { siteForm.frontView, siteForm.leftView, siteForm.topView, siteForm.perspectiveView };
            VsdPosViewportControl view = views[viewIndex];

            // The view paints a fresh frame into the picture, as it does on screen
            Bitmap picture = new Bitmap(Math.Max(view.ClientSize.Width, 1), Math.Max(view.ClientSize.Height, 1));
            view.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));

            PrintDocument document = new PrintDocument();
            document.DocumentName = siteForm.Text;
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // The name is filled as a path: Mono's printing drops a page's plain text once
                // the page holds a picture. Page units are hundredths of an inch.
                Rectangle area = e.MarginBounds;
                using (GraphicsPath title = new GraphicsPath())
                {
                    title.AddString(siteForm.Text, Font.FontFamily, (int)FontStyle.Bold, 20, area.Location, StringFormat.GenericDefault);
                    e.Graphics.FillPath(Brushes.Black, title);
                }
                int top = area.Top + 40;
                float scale = Math.Min((float)area.Width / picture.Width, (float)(area.Bottom - top) / picture.Height);
                e.Graphics.DrawImage(picture, area.Left, top, picture.Width * scale, picture.Height * scale);
            };
            document.Print();
            picture.Dispose();
        }
    }
}
