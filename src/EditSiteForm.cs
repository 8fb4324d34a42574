/*
 * Implements a dialog for editing a site: its name, stage file, sky and terrain image files,
 * terrain U and V tile values, stage and square sizes, and a use-stage-as-ground option. The
 * controls are public fields. The OK and Cancel buttons set DialogResult, so either one closes the
 * dialog with that result. Each of the three Browse buttons opens a file dialog and copies the
 * chosen path into its text editor. The stage Browse button's filter and checks depend on
 * isVersion51, which must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace QuaviVel
{
	/// <summary>
	/// Summary description for EditSiteForm.
	/// </summary>
	public class EditSiteForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label siteName_label;
		public System.Windows.Forms.Label stageFilename_label;
		public System.Windows.Forms.Label stageSize_label;
		public System.Windows.Forms.Label squareSize_label;
		public UltraTextEditor siteName_text;
		public UltraTextEditor stageFilename_text;
		public UltraTextEditor stageSize_text;
		public UltraTextEditor squareSize_text;
		public UltraButton browse_button;
		public UltraButton createApply_ultraButton;
		public UltraButton cancel_ultraButton;
		public System.Windows.Forms.Label skyFilename_label;
		public System.Windows.Forms.Label terrainFilename_label;
		public UltraButton skyFilenameBrowse_ultraButton;
		public UltraButton terrainFilenameBrowse_ultraButton;
		public UltraTextEditor uTile_ultraTextEditor;
		public UltraTextEditor vTile_ultraTextEditor;
		public System.Windows.Forms.Label uTile_label;
		public System.Windows.Forms.Label vTile_label;
		public UltraTextEditor skyFilename_ultraTextEditor;
		public UltraTextEditor terrainFilename_ultraTextEditor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		public System.ComponentModel.Container components = null;

		public System.Windows.Forms.CheckBox useStageAsGround_checkBox;
		/// <summary>
		/// Set by the caller before the form is shown. It is read only in browse_button_Click.
		/// </summary>
		public bool isVersion51;

		public EditSiteForm()
		{
			//
			// Required for Windows Form Designer support
			//
			bool bCleanInit = false;
			try {
				// If InitializeComponent throws, bCleanInit stays false and the finally block
				// disposes the partly built form before the exception moves on to the caller.
				InitializeComponent();
				bCleanInit = true;
			}
			finally {
				if (!bCleanInit) {
					Dispose(true); // Explicit call need. (See MSDN) :(
				}
			}
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuaviVel.EditSiteForm));
			this.siteName_label = new System.Windows.Forms.Label();
			this.stageFilename_label = new System.Windows.Forms.Label();
			this.stageSize_label = new System.Windows.Forms.Label();
			this.squareSize_label = new System.Windows.Forms.Label();
			this.siteName_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.stageFilename_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.stageSize_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.squareSize_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.browse_button = new Infragistics.Win.Misc.UltraButton();
			this.createApply_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.skyFilename_label = new System.Windows.Forms.Label();
			this.terrainFilename_label = new System.Windows.Forms.Label();
			this.skyFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.terrainFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.skyFilenameBrowse_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.terrainFilenameBrowse_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.uTile_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.vTile_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uTile_label = new System.Windows.Forms.Label();
			this.vTile_label = new System.Windows.Forms.Label();
			this.useStageAsGround_checkBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.siteName_text)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stageFilename_text)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stageSize_text)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.squareSize_text)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.skyFilename_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.terrainFilename_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTile_ultraTextEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vTile_ultraTextEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// siteName_label
			// 
			this.siteName_label.Location = new System.Drawing.Point(8, 12);
			this.siteName_label.Name = "siteName_label";
			this.siteName_label.Size = new System.Drawing.Size(168, 16);
			this.siteName_label.TabIndex = 0;
			this.siteName_label.Text = "Site Name:";
			// 
			// stageFilename_label
			// 
			this.stageFilename_label.Location = new System.Drawing.Point(8, 36);
			this.stageFilename_label.Name = "stageFilename_label";
			this.stageFilename_label.Size = new System.Drawing.Size(168, 16);
			this.stageFilename_label.TabIndex = 1;
			this.stageFilename_label.Text = "Stage Filename:";
			// 
			// stageSize_label
			// 
			this.stageSize_label.Location = new System.Drawing.Point(8, 180);
			this.stageSize_label.Name = "stageSize_label";
			this.stageSize_label.Size = new System.Drawing.Size(168, 16);
			this.stageSize_label.TabIndex = 2;
			this.stageSize_label.Text = "Stage Size (in meters):";
			// 
			// squareSize_label
			// 
			this.squareSize_label.Location = new System.Drawing.Point(8, 204);
			this.squareSize_label.Name = "squareSize_label";
			this.squareSize_label.Size = new System.Drawing.Size(168, 16);
			this.squareSize_label.TabIndex = 3;
			this.squareSize_label.Text = "Square Size (in meters):";
			// 
			// siteName_text
			// 
			this.siteName_text.Location = new System.Drawing.Point(184, 8);
			this.siteName_text.Name = "siteName_text";
			this.siteName_text.Size = new System.Drawing.Size(224, 24);
			this.siteName_text.TabIndex = 1;
			// 
			// stageFilename_text
			// 
			this.stageFilename_text.Location = new System.Drawing.Point(184, 32);
			this.stageFilename_text.Name = "stageFilename_text";
			this.stageFilename_text.Size = new System.Drawing.Size(224, 24);
			this.stageFilename_text.TabIndex = 2;
			// 
			// stageSize_text
			// 
			this.stageSize_text.Location = new System.Drawing.Point(184, 176);
			this.stageSize_text.Name = "stageSize_text";
			this.stageSize_text.Size = new System.Drawing.Size(64, 24);
			this.stageSize_text.TabIndex = 10;
			// 
			// squareSize_text
			// 
			this.squareSize_text.Location = new System.Drawing.Point(184, 200);
			this.squareSize_text.Name = "squareSize_text";
			this.squareSize_text.Size = new System.Drawing.Size(64, 24);
			this.squareSize_text.TabIndex = 11;
			// 
			// browse_button
			// 
			this.browse_button.Location = new System.Drawing.Point(416, 32);
			this.browse_button.Name = "browse_button";
			this.browse_button.Size = new System.Drawing.Size(80, 24);
			this.browse_button.TabIndex = 3;
			this.browse_button.Text = "Browse...";
			this.browse_button.Click += new System.EventHandler(this.browse_button_Click);
			// 
			// createApply_ultraButton
			// 
			this.createApply_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.createApply_ultraButton.Location = new System.Drawing.Point(344, 224);
			this.createApply_ultraButton.Name = "createApply_ultraButton";
			this.createApply_ultraButton.TabIndex = 12;
			this.createApply_ultraButton.Text = "OK";
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location = new System.Drawing.Point(424, 224);
			this.cancel_ultraButton.Name = "cancel_ultraButton";
			this.cancel_ultraButton.TabIndex = 13;
			this.cancel_ultraButton.Text = "Cancel";
			// 
			// skyFilename_label
			// 
			this.skyFilename_label.Location = new System.Drawing.Point(8, 84);
			this.skyFilename_label.Name = "skyFilename_label";
			this.skyFilename_label.Size = new System.Drawing.Size(168, 20);
			this.skyFilename_label.TabIndex = 23;
			this.skyFilename_label.Text = "Sky Filename:";
			// 
			// terrainFilename_label
			// 
			this.terrainFilename_label.Location = new System.Drawing.Point(8, 108);
			this.terrainFilename_label.Name = "terrainFilename_label";
			this.terrainFilename_label.Size = new System.Drawing.Size(168, 20);
			this.terrainFilename_label.TabIndex = 24;
			this.terrainFilename_label.Text = "Terrain Filename:";
			// 
			// skyFilename_ultraTextEditor
			// 
			this.skyFilename_ultraTextEditor.Location = new System.Drawing.Point(184, 80);
			this.skyFilename_ultraTextEditor.Name = "skyFilename_ultraTextEditor";
			this.skyFilename_ultraTextEditor.Size = new System.Drawing.Size(224, 24);
			this.skyFilename_ultraTextEditor.TabIndex = 4;
			// 
			// terrainFilename_ultraTextEditor
			// 
			this.terrainFilename_ultraTextEditor.Location = new System.Drawing.Point(184, 104);
			this.terrainFilename_ultraTextEditor.Name = "terrainFilename_ultraTextEditor";
			this.terrainFilename_ultraTextEditor.Size = new System.Drawing.Size(224, 24);
			this.terrainFilename_ultraTextEditor.TabIndex = 6;
			// 
			// skyFilenameBrowse_ultraButton
			// 
			this.skyFilenameBrowse_ultraButton.Location = new System.Drawing.Point(416, 80);
			this.skyFilenameBrowse_ultraButton.Name = "skyFilenameBrowse_ultraButton";
			this.skyFilenameBrowse_ultraButton.Size = new System.Drawing.Size(80, 24);
			this.skyFilenameBrowse_ultraButton.TabIndex = 5;
			this.skyFilenameBrowse_ultraButton.Text = "Browse...";
			this.skyFilenameBrowse_ultraButton.Click += new System.EventHandler(this.skyFilenameBrowse_ultraButton_Click);
			// 
			// terrainFilenameBrowse_ultraButton
			// 
			this.terrainFilenameBrowse_ultraButton.Location = new System.Drawing.Point(416, 104);
			this.terrainFilenameBrowse_ultraButton.Name = "terrainFilenameBrowse_ultraButton";
			this.terrainFilenameBrowse_ultraButton.Size = new System.Drawing.Size(80, 24);
			this.terrainFilenameBrowse_ultraButton.TabIndex = 7;
			this.terrainFilenameBrowse_ultraButton.Text = "Browse...";
			this.terrainFilenameBrowse_ultraButton.Click += new System.EventHandler(this.terrainFilenameBrowse_ultraButton_Click);
			// 
			// uTile_ultraTextEditor
			// 
			this.uTile_ultraTextEditor.Location = new System.Drawing.Point(184, 128);
			this.uTile_ultraTextEditor.Name = "uTile_ultraTextEditor";
			this.uTile_ultraTextEditor.Size = new System.Drawing.Size(64, 24);
			this.uTile_ultraTextEditor.TabIndex = 8;
			// 
			// vTile_ultraTextEditor
			// 
			this.vTile_ultraTextEditor.Location = new System.Drawing.Point(184, 152);
			this.vTile_ultraTextEditor.Name = "vTile_ultraTextEditor";
			this.vTile_ultraTextEditor.Size = new System.Drawing.Size(64, 24);
			this.vTile_ultraTextEditor.TabIndex = 9;
			// 
			// uTile_label
			// 
			this.uTile_label.Location = new System.Drawing.Point(8, 132);
			this.uTile_label.Name = "uTile_label";
			this.uTile_label.Size = new System.Drawing.Size(168, 16);
			this.uTile_label.TabIndex = 31;
			this.uTile_label.Text = "Terrain U Tile:";
			// 
			// vTile_label
			// 
			this.vTile_label.Location = new System.Drawing.Point(8, 156);
			this.vTile_label.Name = "vTile_label";
			this.vTile_label.Size = new System.Drawing.Size(168, 16);
			this.vTile_label.TabIndex = 32;
			this.vTile_label.Text = "Terrain V Tile:";
			// 
			// useStageAsGround_checkBox
			// 
			this.useStageAsGround_checkBox.Location = new System.Drawing.Point(184, 56);
			this.useStageAsGround_checkBox.Name = "useStageAsGround_checkBox";
			this.useStageAsGround_checkBox.Size = new System.Drawing.Size(224, 24);
			this.useStageAsGround_checkBox.TabIndex = 33;
			this.useStageAsGround_checkBox.Text = "Use Stage as Ground";
			// 
			// EditSiteForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(506, 256);
			this.Controls.Add(this.useStageAsGround_checkBox);
			this.Controls.Add(this.vTile_label);
			this.Controls.Add(this.uTile_label);
			this.Controls.Add(this.vTile_ultraTextEditor);
			this.Controls.Add(this.uTile_ultraTextEditor);
			this.Controls.Add(this.terrainFilenameBrowse_ultraButton);
			this.Controls.Add(this.skyFilenameBrowse_ultraButton);
			this.Controls.Add(this.terrainFilename_ultraTextEditor);
			this.Controls.Add(this.skyFilename_ultraTextEditor);
			this.Controls.Add(this.terrainFilename_label);
			this.Controls.Add(this.skyFilename_label);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.createApply_ultraButton);
			this.Controls.Add(this.browse_button);
			this.Controls.Add(this.squareSize_text);
			this.Controls.Add(this.stageSize_text);
			this.Controls.Add(this.stageFilename_text);
			this.Controls.Add(this.siteName_text);
			this.Controls.Add(this.squareSize_label);
			this.Controls.Add(this.stageSize_label);
			this.Controls.Add(this.stageFilename_label);
			this.Controls.Add(this.siteName_label);
			this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = VSDComponents.MyResourceManager.GetResourceObject(resources, "$this.Icon") as System.Drawing.Icon;
			this.Name = "EditSiteForm";
			this.Text = "Edit Current Site";
			((System.ComponentModel.ISupportInitialize)(this.siteName_text)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stageFilename_text)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stageSize_text)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.squareSize_text)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.skyFilename_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.terrainFilename_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTile_ultraTextEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vTile_ultraTextEditor)).EndInit();
			this.ResumeLayout(false);

		}
		#region UI Event Handlers
		private void browse_button_Click(object sender, System.EventArgs e)
		{
			// With isVersion51 set, the picker offers only BMP and JPEG, and a .3ds or .skp pick
			// is refused.
			if (isVersion51)
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "BMP files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";
				openFileDialog .FileName = "" ;

				if (openFileDialog.ShowDialog()==DialogResult.OK)
				{
                    // Lowercasing makes the extension test case-insensitive: "Stage.3DS" becomes
                    // "stage.3ds" and is refused, leaving the stage text unchanged. The original
                    // casing is stored on success.
                    string filePath = openFileDialog.FileName.ToLower();
                    if (!filePath.EndsWith(".3ds") && !filePath.EndsWith(".skp"))
                    {
						stageFilename_text .Text = openFileDialog.FileName ;
					}
					else
					{
						VSDSupport.Messages.ShowMessageBox("Visual Show Director System Message","Can't open 3d files!!!");
					}
				}
			}
			else
			{
                // Without isVersion51, 3DS and SketchUp files are offered too, and the chosen path
                // is stored with no extension check.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "3DStudio files (*.3ds)|*.3ds|Google Sketchup 6 files (*.skp)|*.skp|BMP files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";
                openFileDialog.FileName = "";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    stageFilename_text.Text = openFileDialog.FileName;
                }
            }
		}

		private void skyFilenameBrowse_ultraButton_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog leaves the sky filename as it was.
			OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "BMP files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";
				
			openFileDialog .FileName = "" ;

			if (openFileDialog.ShowDialog()==DialogResult.OK)
			{
				skyFilename_ultraTextEditor.Text = openFileDialog.FileName;
			}
		}

		private void terrainFilenameBrowse_ultraButton_Click(object sender, System.EventArgs e)
		{
			// Uses the same BMP/JPEG filter as the sky picker and also keeps the existing text on
			// Cancel.
			OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "BMP files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";

			openFileDialog .FileName = "" ;

			if (openFileDialog.ShowDialog()==DialogResult.OK)
			{
				terrainFilename_ultraTextEditor.Text = openFileDialog.FileName;
			}
		}

		#endregion
	}
}
