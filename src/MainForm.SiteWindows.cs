using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VsdPosViewport;
using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the site in an MDI SiteForm titled and tagged with its name, its views' handlers
        /// subscribed and the site's saved dock layout restored. A window already open for the
        /// site is brought forward instead.
        /// </summary>
        public unsafe void CreateFormForSite(void* site)
        {
            string name = VSDSupport.General.PGString_To_NETString(&((Site*)site)->name);
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Tag != null && string.Compare(this.MdiChildren[i].Tag as string, name) == 0)
                {
                    this.MdiChildren[i].Activate();
                    return;
                }
            }

            SiteForm siteForm = new SiteForm();
            siteForm.MdiParent = this;
            siteForm.Text = name;
            siteForm.Tag = name;
            siteForm.selectedObjects = new ArrayList();
            siteForm.activeTool = (TOOL_TYPE)this.currentTool;
            siteForm.previousTool = siteForm.activeTool;

            // The key handler keeps ctrlPressed in step on both key events.
            VsdPosViewportControl[] views = { siteForm.leftView, siteForm.frontView, siteForm.topView, siteForm.perspectiveView };
            foreach (VsdPosViewportControl view in views)
            {
                view.Paint += new PaintEventHandler(siteForm.childSiteForm_Paint);
                view.Resize += new EventHandler(siteForm.childSiteForm_Resize);
                view.KeyDown += new KeyEventHandler(siteForm.childSiteForm_KeyUp);
                view.KeyUp += new KeyEventHandler(siteForm.childSiteForm_KeyUp);
                view.MouseDown += new MouseEventHandler(siteForm.view_MouseDown);
                view.MouseMove += new MouseEventHandler(siteForm.view_MouseMove);
                view.MouseUp += new MouseEventHandler(siteForm.view_MouseUp);
            }

            // UpdateLayout keeps the layout bytes in the site.
            Site* s = (Site*)site;
            if (s->layoutSize > 0)
            {
                MemoryStream stream = new MemoryStream();
                for (int i = 0; i < s->layoutSize; i++)
                    stream.WriteByte((byte)s->layoutBuffer[i]);
                stream.Seek(0L, SeekOrigin.Begin);
                siteForm.SetLayoutData(stream);
            }

            siteForm.refreshActive = true;
            siteForm.Show();
        }

        /// <summary>
        /// Makes the tool the current one and the active tool of every site window (the one before
        /// becomes previousTool); the option panel of the tool before is cleared.
        /// </summary>
        public void SetActiveTool(TOOL_TYPE tool)
        {
            this.currentTool = (int)tool;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                SiteForm siteForm = this.MdiChildren[i] as SiteForm;
                siteForm.previousTool = siteForm.activeTool;
                siteForm.activeTool = tool;
                siteForm.toolStep = 0;
            }
            this.ClearPanelComponents();
        }
    }
}
