/*
 * A dialog for building a site from a ground picture: the user loads a BMP or JPEG, clicks two
 * reference points on a preview, and sees positions marked along the line between them. Positions
 * come either from a count or from a spacing in meters, which is scaled by the picture size
 * entered for the preview's width. Load localizes the texts, creates the back buffer, resets the
 * click state and starts the timer. Each timer tick then redraws the whole preview. The chosen
 * picture, the two points and the editors are public fields, so their values stay readable on the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
 using QuaviVel;
 using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace QuaviVel
{
	/// <summary>
	/// Summary description for CreateNewGroundPictureForm.
	/// </summary>
	public class CreateNewGroundPictureForm : System.Windows.Forms.Form
	{
		public Infragistics.Win.UltraWinEditors.UltraOptionSet creationMode_ultraOptionSet;
	    private Infragistics.Win.Misc.UltraLabel siteName_ultraLabel;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor siteName_ultraTextEditor;
        private Infragistics.Win.Misc.UltraLabel pictureFilename_ultraLabel;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor pictureFilename_ultraTextEditor;
	    public Infragistics.Win.UltraWinEditors.UltraTextEditor numberOfPositions_ultraTextEditor;
	    public Infragistics.Win.UltraWinEditors.UltraTextEditor positionsAtDistance_ultraTextEditor;
        private Infragistics.Win.Misc.UltraLabel pictureSize_ultraLabel;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor pictureSize_ultraTextEditor;
        public System.Windows.Forms.PictureBox preview_pictureBox;
	    private Infragistics.Win.Misc.UltraButton setPositions_ultraButton;
	    private Infragistics.Win.Misc.UltraLabel meters1_ultraLabel;
	    private Infragistics.Win.Misc.UltraLabel meters2_ultraLabel;
	    private System.Windows.Forms.Timer preview_timer;
	    private Infragistics.Win.Misc.UltraButton browse_ultraButton;
	    private Infragistics.Win.Misc.UltraLabel intro_ultraLabel;
	    private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
	    private Infragistics.Win.Misc.UltraButton ok_ultraButton;
		/// <summary>
		/// Offscreen frame matching the preview's size, created in Load. Each tick draws into it
		/// before copying it to the screen.
		/// </summary>
		private Bitmap backBuffer;
		/// <summary>
		/// Click progress: -1 means no point is set, 0 means the first point is set, and 1 means
		/// both points are set. The tick draws markers from this value.
		/// </summary>
		private int step;
		/// <summary>
		/// True only between a Set Positions click and the second click on the preview.
		/// </summary>
		private bool setPositionsActive;
		/// <summary>
		/// Preview pixel coordinates of the first and second reference points.
		/// </summary>
		public int x1, y1, x2, y2;
		public Bitmap picture;
		
		public CreateNewGroundPictureForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private System.ComponentModel.IContainer components;
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.preview_pictureBox = new System.Windows.Forms.PictureBox();
            this.siteName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.siteName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pictureFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pictureFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.browse_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.creationMode_ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.numberOfPositions_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.positionsAtDistance_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.setPositions_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.pictureSize_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pictureSize_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.meters1_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.meters2_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.ok_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.preview_timer = new System.Windows.Forms.Timer(this.components);
            this.intro_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.siteName_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFilename_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.creationMode_ultraOptionSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfPositions_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionsAtDistance_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSize_ultraTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // preview_pictureBox
            // 
            this.preview_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.preview_pictureBox.Location = new System.Drawing.Point(8, 64);
            this.preview_pictureBox.Name = "preview_pictureBox";
            this.preview_pictureBox.Size = new System.Drawing.Size(432, 296);
            this.preview_pictureBox.TabIndex = 0;
            this.preview_pictureBox.TabStop = false;
            this.preview_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.preview_pictureBox_MouseDown);
            // 
            // siteName_ultraLabel
            // 
            this.siteName_ultraLabel.Location = new System.Drawing.Point(8, 368);
            this.siteName_ultraLabel.Name = "siteName_ultraLabel";
            this.siteName_ultraLabel.Size = new System.Drawing.Size(128, 24);
            this.siteName_ultraLabel.TabIndex = 1;
            this.siteName_ultraLabel.Text = "Site Name:";
            // 
            // siteName_ultraTextEditor
            // 
            this.siteName_ultraTextEditor.Location = new System.Drawing.Point(136, 368);
            this.siteName_ultraTextEditor.Name = "siteName_ultraTextEditor";
            this.siteName_ultraTextEditor.Size = new System.Drawing.Size(104, 21);
            this.siteName_ultraTextEditor.TabIndex = 2;
            // 
            // pictureFilename_ultraLabel
            // 
            this.pictureFilename_ultraLabel.Location = new System.Drawing.Point(8, 400);
            this.pictureFilename_ultraLabel.Name = "pictureFilename_ultraLabel";
            this.pictureFilename_ultraLabel.Size = new System.Drawing.Size(128, 23);
            this.pictureFilename_ultraLabel.TabIndex = 3;
            this.pictureFilename_ultraLabel.Text = "Picture Filename:";
            // 
            // pictureFilename_ultraTextEditor
            // 
            this.pictureFilename_ultraTextEditor.Location = new System.Drawing.Point(136, 400);
            this.pictureFilename_ultraTextEditor.Name = "pictureFilename_ultraTextEditor";
            this.pictureFilename_ultraTextEditor.Size = new System.Drawing.Size(224, 21);
            this.pictureFilename_ultraTextEditor.TabIndex = 4;
            // 
            // browse_ultraButton
            // 
            this.browse_ultraButton.Location = new System.Drawing.Point(368, 400);
            this.browse_ultraButton.Name = "browse_ultraButton";
            this.browse_ultraButton.Size = new System.Drawing.Size(72, 24);
            this.browse_ultraButton.TabIndex = 7;
            this.browse_ultraButton.Text = "Browse...";
            this.browse_ultraButton.Click += new System.EventHandler(this.browse_ultraButton_Click);
            // 
            // creationMode_ultraOptionSet
            // 
            this.creationMode_ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.creationMode_ultraOptionSet.CheckedIndex = 0;
            this.creationMode_ultraOptionSet.ItemAppearance = appearance7;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Number of Positions";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Positions at distance";
            this.creationMode_ultraOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.creationMode_ultraOptionSet.ItemSpacingVertical = 20;
            this.creationMode_ultraOptionSet.Location = new System.Drawing.Point(8, 456);
            this.creationMode_ultraOptionSet.Name = "creationMode_ultraOptionSet";
            this.creationMode_ultraOptionSet.Size = new System.Drawing.Size(128, 64);
            this.creationMode_ultraOptionSet.TabIndex = 8;
            this.creationMode_ultraOptionSet.Text = "Number of Positions";
            this.creationMode_ultraOptionSet.ValueChanged += new System.EventHandler(this.creationMode_ultraOptionSet_ValueChanged);
            // 
            // numberOfPositions_ultraTextEditor
            // 
            this.numberOfPositions_ultraTextEditor.Location = new System.Drawing.Point(136, 464);
            this.numberOfPositions_ultraTextEditor.Name = "numberOfPositions_ultraTextEditor";
            this.numberOfPositions_ultraTextEditor.Size = new System.Drawing.Size(100, 21);
            this.numberOfPositions_ultraTextEditor.TabIndex = 9;
            // 
            // positionsAtDistance_ultraTextEditor
            // 
            this.positionsAtDistance_ultraTextEditor.Location = new System.Drawing.Point(136, 496);
            this.positionsAtDistance_ultraTextEditor.Name = "positionsAtDistance_ultraTextEditor";
            this.positionsAtDistance_ultraTextEditor.Size = new System.Drawing.Size(100, 21);
            this.positionsAtDistance_ultraTextEditor.TabIndex = 10;
            // 
            // setPositions_ultraButton
            // 
            this.setPositions_ultraButton.Location = new System.Drawing.Point(352, 368);
            this.setPositions_ultraButton.Name = "setPositions_ultraButton";
            this.setPositions_ultraButton.Size = new System.Drawing.Size(88, 23);
            this.setPositions_ultraButton.TabIndex = 11;
            this.setPositions_ultraButton.Text = "Set Positions";
            this.setPositions_ultraButton.Click += new System.EventHandler(this.setPositions_ultraButton_Click);
            // 
            // pictureSize_ultraLabel
            // 
            this.pictureSize_ultraLabel.Location = new System.Drawing.Point(8, 432);
            this.pictureSize_ultraLabel.Name = "pictureSize_ultraLabel";
            this.pictureSize_ultraLabel.Size = new System.Drawing.Size(128, 23);
            this.pictureSize_ultraLabel.TabIndex = 12;
            this.pictureSize_ultraLabel.Text = "Picture Size:";
            // 
            // pictureSize_ultraTextEditor
            // 
            this.pictureSize_ultraTextEditor.Location = new System.Drawing.Point(136, 432);
            this.pictureSize_ultraTextEditor.Name = "pictureSize_ultraTextEditor";
            this.pictureSize_ultraTextEditor.Size = new System.Drawing.Size(100, 21);
            this.pictureSize_ultraTextEditor.TabIndex = 13;
            // 
            // meters1_ultraLabel
            // 
            this.meters1_ultraLabel.Location = new System.Drawing.Point(240, 432);
            this.meters1_ultraLabel.Name = "meters1_ultraLabel";
            this.meters1_ultraLabel.TabIndex = 14;
            this.meters1_ultraLabel.Text = "meters";
            // 
            // meters2_ultraLabel
            // 
            this.meters2_ultraLabel.Location = new System.Drawing.Point(240, 496);
            this.meters2_ultraLabel.Name = "meters2_ultraLabel";
            this.meters2_ultraLabel.TabIndex = 15;
            this.meters2_ultraLabel.Text = "meters";
            // 
            // cancel_ultraButton
            // 
            this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_ultraButton.Location = new System.Drawing.Point(368, 528);
            this.cancel_ultraButton.Name = "cancel_ultraButton";
            this.cancel_ultraButton.Size = new System.Drawing.Size(72, 23);
            this.cancel_ultraButton.TabIndex = 16;
            this.cancel_ultraButton.Text = "Cancel";
            // 
            // ok_ultraButton
            // 
            this.ok_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_ultraButton.Location = new System.Drawing.Point(288, 528);
            this.ok_ultraButton.Name = "ok_ultraButton";
            this.ok_ultraButton.Size = new System.Drawing.Size(72, 23);
            this.ok_ultraButton.TabIndex = 17;
            this.ok_ultraButton.Text = "OK";
            // 
            // preview_timer
            // 
            this.preview_timer.Tick += new System.EventHandler(this.preview_timer_Tick);
            // 
            // intro_ultraLabel
            // 
            this.intro_ultraLabel.Location = new System.Drawing.Point(8, 8);
            this.intro_ultraLabel.Name = "intro_ultraLabel";
            this.intro_ultraLabel.Size = new System.Drawing.Size(432, 48);
            this.intro_ultraLabel.TabIndex = 18;
            this.intro_ultraLabel.Text = "Insert the site name, picture filename and picture site in the following boxes. C" +
                "lick on the \"Browse...\" button to select your picture. Click on the \"Set Positio" +
                "n\" button to establish the start and ending point for position creation.";
            // 
            // CreateNewGroundPictureForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(448, 560);
            this.Controls.Add(this.intro_ultraLabel);
            this.Controls.Add(this.ok_ultraButton);
            this.Controls.Add(this.cancel_ultraButton);
            this.Controls.Add(this.meters2_ultraLabel);
            this.Controls.Add(this.meters1_ultraLabel);
            this.Controls.Add(this.pictureSize_ultraTextEditor);
            this.Controls.Add(this.pictureSize_ultraLabel);
            this.Controls.Add(this.setPositions_ultraButton);
            this.Controls.Add(this.positionsAtDistance_ultraTextEditor);
            this.Controls.Add(this.numberOfPositions_ultraTextEditor);
            this.Controls.Add(this.creationMode_ultraOptionSet);
            this.Controls.Add(this.browse_ultraButton);
            this.Controls.Add(this.pictureFilename_ultraTextEditor);
            this.Controls.Add(this.pictureFilename_ultraLabel);
            this.Controls.Add(this.siteName_ultraTextEditor);
            this.Controls.Add(this.siteName_ultraLabel);
            this.Controls.Add(this.preview_pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CreateNewGroundPictureForm";
            this.Text = "Create site with ground picture";
            this.Load += new System.EventHandler(this.CreateNewGroundPictureForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.siteName_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFilename_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.creationMode_ultraOptionSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfPositions_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionsAtDistance_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSize_ultraTextEditor)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void browse_ultraButton_Click(object sender, System.EventArgs e)
		{
			// Load background picture
			System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
			op.Filter = "BMP files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg";
			op.FileName = "";
			
			if ( op.ShowDialog() == DialogResult.OK )
			{
				pictureFilename_ultraTextEditor.Text = op.FileName;
				// The picture picked before is released, and with it its file.
				if ( picture != null )
					picture.Dispose();
				// If the loaded image is not a Bitmap, the `as` cast yields null and the preview
				// stays black.
				picture = System.Drawing.Image.FromFile(op.FileName, true) as Bitmap;
			}
		}

		private void preview_timer_Tick(object sender, System.EventArgs e)
		{
			// A new Graphics is made on every tick and disposed after drawing.
			System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(backBuffer);
			
			// Clear canvas
			gr.Clear(Color.Black);
			
			// Draw background picture
			if ( picture != null )
			{
				// The picture is stretched to the preview size, so clicked pixel coordinates are
				// relative to the preview, not to the image file.
				gr.DrawImage(picture, 0, 0, preview_pictureBox.Width, preview_pictureBox.Height);
			
				// Mark reference point(s)
				if ( step > -1 )
				{
					gr.FillEllipse(Brushes.Red, x1-3, y1-3, 6, 6);
				}
				
				if ( step > 0 )
				{
					gr.FillEllipse(Brushes.Red, x2-3, y2-3, 6, 6);

					// Mark calculated positions
					if ( creationMode_ultraOptionSet.CheckedIndex == 0 )
					{
						int j;
						int numberOfPositions = Module1.ToInt32OrZero(numberOfPositions_ultraTextEditor.Text);

						if ( numberOfPositions > 0 )
						{
							if ( numberOfPositions > 1 )
							{
								for ( j = 0; j < numberOfPositions; j++ )
								{
									// Multiplying before dividing keeps the integer steps
									// accurate. For x1=0, x2=100 and 5 positions, x is 0, 25, 50,
									// 75 and 100, so the last marker sits on the second point. A
									// count of 1 takes the else branch, which avoids dividing by
									// zero.
									int x = x1 + (x2-x1)*j/(numberOfPositions-1);
									int y = y1 + (y2-y1)*j/(numberOfPositions-1);
								
									gr.FillEllipse(Brushes.Green, x-4, y-4, 8, 8);
								}
							}
							else
							{
								int x = x1;
								int y = y1;
								
								gr.FillEllipse(Brushes.Green, x-4, y-4, 8, 8);						
							}
						}
					}

					if ( creationMode_ultraOptionSet.CheckedIndex == 1 )
					{
						int j;
						int pictureSize = Module1.ToInt32OrZero(pictureSize_ultraTextEditor.Text);
						int positionsAtDistance = Module1.ToInt32OrZero(positionsAtDistance_ultraTextEditor.Text);

						if ( pictureSize > 0 && positionsAtDistance > 0 )
						{
							int dx = x2-x1;
							int dy = y2-y1;

							// The cast applies to the square root alone, so the pixel length of
							// the line is truncated before it is scaled to meters: a 216 px line,
							// a 100 m picture and a 432 px preview give 216*100/432 = 50.
							int lineLengthInMeters = (int)Math.Sqrt(dy*dy + dx*dx)*pictureSize/preview_pictureBox.Width;
							// This is ceiling division. A 50 m line with 10 m spacing gives
							// (10+49)/10 = 5 positions, at 0, 10, 20, 30 and 40 m, so the end
							// point gets no marker. A 0 m line gives 0 positions, so nothing is
							// drawn and the division in the loop below is never reached.
							int numberOfPositions = (positionsAtDistance+lineLengthInMeters-1)/positionsAtDistance;

							if ( numberOfPositions > 0 )
							{
								if ( numberOfPositions > 1 )
								{
									for ( j = 0; j < numberOfPositions; j++ )
									{
										// This moves j*spacing meters along the line. With 55 m
										// and 10 m spacing, the fraction at j=5 is 50/55, so x
										// lands at about 0.9 of the way along.
										int x = x1 + (x2-x1)*j*positionsAtDistance/lineLengthInMeters;
										int y = y1 + (y2-y1)*j*positionsAtDistance/lineLengthInMeters;
										gr.FillEllipse(Brushes.Green, x-4, y-4, 8, 8);
									}
								}
								else
								{
									int x = x1;
									int y = y1;
									
									gr.FillEllipse(Brushes.Green, x-4, y-4, 8, 8);						
								}
							}
						}
					}
				}
			}

			gr.Dispose();

			// Double buffering
			System.Drawing.Graphics screen = preview_pictureBox.CreateGraphics();
			// The finished frame is copied in one call, so the clear-to-black step is never
			// visible. Drawing goes straight to the control rather than through Paint, and the
			// next tick restores anything that covers it.
			screen.DrawImage(backBuffer, 0, 0);
			screen.Dispose();
		}

		private void CreateNewGroundPictureForm_Load(object sender, System.EventArgs e)
		{
			VSDSupport.VisualConfigFile settings = new VSDSupport.VisualConfigFile();
			// The settings file is read from a folder under the user's APPDATA.
			string path = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
			settings.Load(path + "\\visual.cfg");
			
			Localization.SDLocalization.MsgTexts SD_MsgText;
			
			SD_MsgText = new Localization.SDLocalization.MsgTexts();
			SD_MsgText.messageFileName = "QuaviVel";
			// The language stored in the settings picks which message texts getMessage returns.
			SD_MsgText.language(settings.GetValue("language"));
			
			// Set texts in the form
			intro_ultraLabel.Text = SD_MsgText.getMessage("Frm3DPCreateNewGroundPictureForm_Intro");
			siteName_ultraLabel.Text = SD_MsgText.getMessage("Frm3DPCreateNewGroundPictureForm_SiteName");
			pictureFilename_ultraLabel.Text = SD_MsgText.getMessage("Frm3DPCreateNewGroundPictureForm_PictureFilename");
			pictureSize_ultraLabel.Text = SD_MsgText.getMessage("Frm3DPCreateNewGroundPictureForm_PictureSize");
			creationMode_ultraOptionSet.Items[0].DisplayText = SD_MsgText.getMessage("Frm3DPCreateNewGroundPictureForm_NumberOfPositions");
			creationMode_ultraOptionSet.Items[1].DisplayText = SD_MsgText.getMessage("Frm3DPCreateNewGroundPictureForm_PositionsAtDistance");
			meters1_ultraLabel.Text = SD_MsgText.getMessage("Frm3DPToolContainerForm_Meters");
			meters2_ultraLabel.Text = SD_MsgText.getMessage("Frm3DPToolContainerForm_Meters");
			ok_ultraButton.Text = SD_MsgText.getMessage("Txt3DPOKButton");
			cancel_ultraButton.Text = SD_MsgText.getMessage("Txt3DPCancelButton");
			browse_ultraButton.Text = SD_MsgText.getMessage("Txt3DPBrowseButton");
			setPositions_ultraButton.Text = SD_MsgText.getMessage("Frm3DPCreateNewGroundPictureForm_SetPositions");
			
			// The buffer is sized once, here. The tick copies it at the preview's origin.
			backBuffer = new Bitmap(preview_pictureBox.Width, preview_pictureBox.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			picture = null;
			step = -1;
			setPositionsActive = false;
			// The timer starts only after backBuffer exists, because every tick draws into it.
			preview_timer.Enabled = true;
		}

		private void preview_pictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( setPositionsActive == true )
			{
				// Both checks run before the increment, so one click stores exactly one point: the
				// first click sets x1,y1 and makes step 0, and the second sets x2,y2 and makes
				// step 1.
				if ( step == -1 )
				{
					x1 = e.X;	
					y1 = e.Y;
				}
				
				if ( step == 0 )
				{
					x2 = e.X;
					y2 = e.Y;
				}

				step++;
				
				if ( step == 1 )
				{
					// After the second point, further clicks are ignored until the button is
					// pressed again.
					setPositionsActive = false;	
				}
			}
		}

		private void setPositions_ultraButton_Click(object sender, System.EventArgs e)
		{
			setPositionsActive = true;
			// Resetting step to -1 hides the old markers until new points are clicked.
			step = -1;
		}

		private void creationMode_ultraOptionSet_ValueChanged(object sender, System.EventArgs e)
		{
			// Only the editor for the chosen mode is editable. The tick itself picks its mode from
			// CheckedIndex, not from these flags.
			if ( creationMode_ultraOptionSet.CheckedIndex == 0 )
			{
				numberOfPositions_ultraTextEditor.ReadOnly = false;
				positionsAtDistance_ultraTextEditor.ReadOnly = true;
			}
			else
			{
				numberOfPositions_ultraTextEditor.ReadOnly = true;
				positionsAtDistance_ultraTextEditor.ReadOnly = false;
			}
		}
	}
}
