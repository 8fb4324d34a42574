using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using VSDComponents;
using VSDSupport;
using VsdPosViewport;
using MiveBex_Framework.Collections;
using MiveBex_Fireworks.Positions;
using String = MiveBex_Framework.Collections.String;

namespace QuaviVel
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Site wizard option 1: a new site over a ground picture, with positions laid out on the
        /// line clicked on the picture's preview.
        /// </summary>
        public void CreateNewGroundPicture()
        {
            CreateNewGroundPictureForm form = new CreateNewGroundPictureForm();
            if (form.ShowDialog() == DialogResult.OK)
                AddGroundPictureSite(form);
        }

        /// <summary>
        /// Adds the site of the form's values (a free name, the picture as terrain, a stage as large
        /// as the picture) and its positions, then shows it in the tree and grids and opens its window.
        /// Preview pixels become meters as the preview counts them (picture size over preview width,
        /// on both axes), meters become site units (1000 over the stage size); the preview's centre
        /// is the stage's centre and its top is far (+z).
        /// </summary>
        private unsafe void AddGroundPictureSite(CreateNewGroundPictureForm form)
        {
            SiteLibrary* lib = (SiteLibrary*)library;
            string siteName = form.siteName_ultraTextEditor.Text.Trim();
            String* name = (String*)General.NETString_To_PGString(GetFreeSiteName((siteName.Length > 0) ? siteName : "Site"));
            lib->AddSite(name);
            Site* site = lib->GetSite(name);
            Pointer<String>.DestructorOperatorDelete(name);

            int pictureSize = Module1.ToInt32OrZero(form.pictureSize_ultraTextEditor.Text);
            AssignText(&site->terrainFilename, form.pictureFilename_ultraTextEditor.Text);
            site->stageSize = (pictureSize > 0) ? pictureSize : DefaultStageSize;
            site->squareSize = site->stageSize / 10f;
            site->tileUV.Set(1, 1);

            // Where on the line (0 start, 1 end) each position goes: count - 1 equal gaps, or one
            // every distance meters over the line's length in meters (both as the preview draws).
            int width = form.preview_pictureBox.Width;
            ArrayList steps = new ArrayList();
            if (form.creationMode_ultraOptionSet.CheckedIndex == 0)
            {
                int count = Module1.ToInt32OrZero(form.numberOfPositions_ultraTextEditor.Text);
                for (int j = 0; j < count; j++)
                    steps.Add((count > 1) ? (float)j / (count - 1) : 0f);
            }
            else
            {
                int distance = Module1.ToInt32OrZero(form.positionsAtDistance_ultraTextEditor.Text);
                int dx = form.x2 - form.x1, dy = form.y2 - form.y1;
                int length = (int)Math.Sqrt(dy * dy + dx * dx) * pictureSize / width;
                int count = (pictureSize > 0 && distance > 0) ? (distance + length - 1) / distance : 0;
                for (int j = 0; j < count; j++)
                    steps.Add((count > 1) ? (float)j * distance / length : 0f);
            }

            float unitsPerPixel = (float)pictureSize / width * 1000f / site->stageSize;
            string siteKey = General.PGString_To_NETString(&site->name);
            foreach (float t in steps)
            {
                String* key = (String*)General.NETString_To_PGString(GetFreePositionName(siteKey, "P"));
                site->AddPosition(key);
                Position* p = site->GetPosition(key);
                Pointer<String>.DestructorOperatorDelete(key);
                p->coordinates_x = (form.x1 + (form.x2 - form.x1) * t - width / 2f) * unitsPerPixel;
                p->coordinates_z = (form.preview_pictureBox.Height / 2f - (form.y1 + (form.y2 - form.y1) * t)) * unitsPerPixel;
            }

            RefreshLibraryTree();
            LoadGrids();
            CreateFormForSite(site);
            projectModified = true;
        }
    }
}
