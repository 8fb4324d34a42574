/*
 * Edits a site of pictures shown in a 3D viewport. Toolbar buttons choose a mode through
 * ActivateTool, the viewport's paint and resize handlers redraw through RedrawAll, and the site
 * text editors write the stage size, square size and name straight into the native Site that
 * GetSite returns. Native state is reached through unsafe pointers, while the ArrayList
 * pictureCollection holds one PictureDescriptor per picture, indexed by the ints stored in
 * selectedPictures. Deleting removes a picture's node from the site and its list entry together,
 * so both sides stay in step. Edits reach the site at once; the OK and Cancel buttons only set
 * DialogResult.
 */
namespace QuaviVel
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win.Misc;
	using MiveBex_Framework.Graphics;
	using MiveBex_Fireworks.EnvironmentEngine;
	using MiveBex_Fireworks.Positions;
	using VSDSupport;
	using Localization;

	public partial class CreateNewGroupOfPicturesForm : System.Windows.Forms.Form
	{
        private Localization.SDLocalization.MsgTexts messages;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Mode number set by ActivateTool or, for picture placement, directly to 10 by
		/// createPicture_ultraButton_Click.
		/// </summary>
		private int currentTool;
		private UltraButton[] buttons;

		private float cameraX, cameraY, cameraZ;
		private float cameraRX, cameraRY, cameraRZ;

		private unsafe SoftwareRender *render;
		private unsafe EnvironmentManager *envMan;
		private unsafe MiveBex_Framework.Graphics.Font *font;

		private unsafe Site *site;

		//- to select
		private int oldX, oldY;

		private bool mouseActive;

		/// <summary>
		/// Holds PictureDescriptor objects; an index stored in selectedPictures is a position in
		/// this list.
		/// </summary>
		private ArrayList pictureCollection;

		//- the two clicked ends of a picture being placed
		private unsafe float *regX;
		private unsafe float *regY;
		private unsafe float *regZ;
		/// <summary>
		/// Count of placement clicks gathered so far; createPicture_ultraButton_Click resets it to
		/// 0.
		/// </summary>
		private int regCount;
		private string regFilename;

		//- this is a list of selected pictures
		private unsafe int *selectedPictures;
		/// <summary>
		/// Number of valid entries at the start of selectedPictures; entries past it are not read.
		/// </summary>
		private int selectedPictureCount;
		private bool controlPressed;

		//- this is used to cache the position of a picture while it is being dragged around
		private unsafe float *cache_X1, cache_Z1;
		private unsafe float *cache_X2, cache_Z2;
		private unsafe float *cache_OX, cache_OZ;

		//- construction/destruction
		public CreateNewGroupOfPicturesForm()
		{
			//
			// Required for Windows Form Designer support
			//
			bool initialized = false;
			// If InitializeComponent throws, initialized stays false and the finally block
			// disposes the half-built form before the exception propagates.
			try {
				this.InitializeComponent();
				initialized = true;
			} finally {
				if (!initialized) {
					base.Dispose(true);
				}
			}
		}

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewGroupOfPicturesForm));

            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();

            this.description_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.createPicture_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.deletePicture_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.selectionTool_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.zoomTool_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.moveCamera_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.ok_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.rotateCamera_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.leftView_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.topView_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.frontView_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.polygonDistribution_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.viewport_vsdPosViewportControl = new VsdPosViewport.VsdPosViewportControl();
            this.movePicture_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.rotatePicture_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.pictureFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pictureFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.browse_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.pictureHeight_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.pictureHeight_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.update_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.selectedPictureProperties_groupBox = new System.Windows.Forms.GroupBox();
            this.siteProperties_groupBox = new System.Windows.Forms.GroupBox();
            this.squareSize_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.squareSize_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.stageSize_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.stageSize_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.siteName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.siteName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFilename_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeight_ultraTextEditor)).BeginInit();
            this.selectedPictureProperties_groupBox.SuspendLayout();
            this.siteProperties_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.squareSize_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stageSize_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteName_ultraTextEditor)).BeginInit();
            this.SuspendLayout();

            // description_ultraLabel 
            this.description_ultraLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.description_ultraLabel.Location = new System.Drawing.Point(12, 12);
            this.description_ultraLabel.Name = "description_ultraLabel";
            this.description_ultraLabel.Size = new System.Drawing.Size(593, 40);
            this.description_ultraLabel.TabIndex = 1;
            this.description_ultraLabel.Text = "Use the tools to create and manage the pictures in the 3D environment. Some tools" +
                " can be used to rotate and move the camera too.";
            // 
            // createPicture_ultraButton
            // 
            this.createPicture_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.createPicture_ultraButton.Appearance = appearance1;
            this.createPicture_ultraButton.Location = new System.Drawing.Point(205, 239);
            this.createPicture_ultraButton.Name = "createPicture_ultraButton";
            this.createPicture_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.createPicture_ultraButton.TabIndex = 2;
            this.createPicture_ultraButton.Click += new System.EventHandler(this.createPicture_ultraButton_Click);
            // 
            // deletePicture_ultraButton
            // 
            this.deletePicture_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.deletePicture_ultraButton.Appearance = appearance2;
            this.deletePicture_ultraButton.Location = new System.Drawing.Point(230, 239);
            this.deletePicture_ultraButton.Name = "deletePicture_ultraButton";
            this.deletePicture_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.deletePicture_ultraButton.TabIndex = 3;
            this.deletePicture_ultraButton.Click += new System.EventHandler(this.deletePicture_ultraButton_Click);
            // 
            // selectionTool_ultraButton
            // 
            this.selectionTool_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.selectionTool_ultraButton.Appearance = appearance3;
            this.selectionTool_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPButton;
            this.selectionTool_ultraButton.Location = new System.Drawing.Point(12, 239);
            this.selectionTool_ultraButton.Name = "selectionTool_ultraButton";
            this.selectionTool_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.selectionTool_ultraButton.TabIndex = 4;
            this.selectionTool_ultraButton.Click += new System.EventHandler(this.selectionTool_ultraButton_Click);
            // 
            // zoomTool_ultraButton
            // 
            this.zoomTool_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.zoomTool_ultraButton.Appearance = appearance4;
            this.zoomTool_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPButton;
            this.zoomTool_ultraButton.Location = new System.Drawing.Point(37, 239);
            this.zoomTool_ultraButton.Name = "zoomTool_ultraButton";
            this.zoomTool_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.zoomTool_ultraButton.TabIndex = 7;
            this.zoomTool_ultraButton.Click += new System.EventHandler(this.zoomTool_ultraButton_Click);
            // 
            // moveCamera_ultraButton
            // 
            this.moveCamera_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.moveCamera_ultraButton.Appearance = appearance5;
            this.moveCamera_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPButton;
            this.moveCamera_ultraButton.Location = new System.Drawing.Point(62, 239);
            this.moveCamera_ultraButton.Name = "moveCamera_ultraButton";
            this.moveCamera_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.moveCamera_ultraButton.TabIndex = 8;
            this.moveCamera_ultraButton.Click += new System.EventHandler(this.move_ultraButton_Click);
            // 
            // cancel_ultraButton
            // 
            this.cancel_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_ultraButton.Location = new System.Drawing.Point(530, 470);
            this.cancel_ultraButton.Name = "cancel_ultraButton";
            this.cancel_ultraButton.Size = new System.Drawing.Size(75, 23);
            this.cancel_ultraButton.TabIndex = 12;
            this.cancel_ultraButton.Text = "Cancel";
            // 
            // ok_ultraButton
            // 
            this.ok_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ok_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_ultraButton.Location = new System.Drawing.Point(449, 470);
            this.ok_ultraButton.Name = "ok_ultraButton";
            this.ok_ultraButton.Size = new System.Drawing.Size(75, 23);
            this.ok_ultraButton.TabIndex = 13;
            this.ok_ultraButton.Text = "OK";
            // 
            // rotateCamera_ultraButton
            // 
            this.rotateCamera_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.rotateCamera_ultraButton.Appearance = appearance6;
            this.rotateCamera_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPButton;
            this.rotateCamera_ultraButton.Location = new System.Drawing.Point(87, 239);
            this.rotateCamera_ultraButton.Name = "rotateCamera_ultraButton";
            this.rotateCamera_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.rotateCamera_ultraButton.TabIndex = 14;
            this.rotateCamera_ultraButton.Click += new System.EventHandler(this.rotateCamera_ultraButton_Click);
            // 
            // leftView_ultraButton
            // 
            this.leftView_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.leftView_ultraButton.Appearance = appearance7;
            this.leftView_ultraButton.Location = new System.Drawing.Point(554, 239);
            this.leftView_ultraButton.Name = "leftView_ultraButton";
            this.leftView_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.leftView_ultraButton.TabIndex = 15;
            this.leftView_ultraButton.Click += new System.EventHandler(this.leftView_ultraButton_Click);
            // 
            // topView_ultraButton
            // 
            this.topView_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.topView_ultraButton.Appearance = appearance8;
            this.topView_ultraButton.Location = new System.Drawing.Point(579, 239);
            this.topView_ultraButton.Name = "topView_ultraButton";
            this.topView_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.topView_ultraButton.TabIndex = 16;
            this.topView_ultraButton.Click += new System.EventHandler(this.topView_ultraButton_Click);
            // 
            // frontView_ultraButton
            // 
            this.frontView_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.frontView_ultraButton.Appearance = appearance9;
            this.frontView_ultraButton.Location = new System.Drawing.Point(529, 239);
            this.frontView_ultraButton.Name = "frontView_ultraButton";
            this.frontView_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.frontView_ultraButton.TabIndex = 17;
            this.frontView_ultraButton.Click += new System.EventHandler(this.frontView_ultraButton_Click);
            // 
            // polygonDistribution_ultraButton
            // 
            this.polygonDistribution_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.polygonDistribution_ultraButton.Appearance = appearance10;
            this.polygonDistribution_ultraButton.Location = new System.Drawing.Point(279, 239);
            this.polygonDistribution_ultraButton.Name = "polygonDistribution_ultraButton";
            this.polygonDistribution_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.polygonDistribution_ultraButton.TabIndex = 18;
            this.polygonDistribution_ultraButton.Click += new System.EventHandler(this.polygonDistribution_ultraButton_Click);
            // 
            // viewport_vsdPosViewportControl
            // 
            this.viewport_vsdPosViewportControl.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.viewport_vsdPosViewportControl.Location = new System.Drawing.Point(12, 58);
            this.viewport_vsdPosViewportControl.Name = "viewport_vsdPosViewportControl";
            this.viewport_vsdPosViewportControl.Size = new System.Drawing.Size(593, 175);
            this.viewport_vsdPosViewportControl.TabIndex = 19;
            this.viewport_vsdPosViewportControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.viewport_vsdPosViewportControl_MouseDown);
            this.viewport_vsdPosViewportControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.viewport_vsdPosViewportControl_MouseMove);
            this.viewport_vsdPosViewportControl.Paint +=  new System.Windows.Forms.PaintEventHandler(this.viewport_Paint);
            this.viewport_vsdPosViewportControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.viewport_vsdPosViewportControl_MouseUp);
            this.viewport_vsdPosViewportControl.SizeChanged +=  new System.EventHandler(this.viewport_Resize);
            // 
            // movePicture_ultraButton
            // 
            this.movePicture_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.movePicture_ultraButton.Appearance = appearance11;
            this.movePicture_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPButton;
            this.movePicture_ultraButton.Location = new System.Drawing.Point(134, 239);
            this.movePicture_ultraButton.Name = "movePicture_ultraButton";
            this.movePicture_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.movePicture_ultraButton.TabIndex = 23;
            this.movePicture_ultraButton.Click += new System.EventHandler(this.movePicture_ultraButton_Click);
            // 
            // rotatePicture_ultraButton
            // 
            this.rotatePicture_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.rotatePicture_ultraButton.Appearance = appearance12;
            this.rotatePicture_ultraButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPButton;
            this.rotatePicture_ultraButton.Location = new System.Drawing.Point(159, 239);
            this.rotatePicture_ultraButton.Name = "rotatePicture_ultraButton";
            this.rotatePicture_ultraButton.Size = new System.Drawing.Size(26, 26);
            this.rotatePicture_ultraButton.TabIndex = 24;
            this.rotatePicture_ultraButton.Click += new System.EventHandler(this.rotatePicture_ultraButton_Click);
            // 
            // pictureFilename_ultraLabel
            // 
            this.pictureFilename_ultraLabel.Location = new System.Drawing.Point(6, 27);
            this.pictureFilename_ultraLabel.Name = "pictureFilename_ultraLabel";
            this.pictureFilename_ultraLabel.Size = new System.Drawing.Size(172, 18);
            this.pictureFilename_ultraLabel.TabIndex = 25;
            this.pictureFilename_ultraLabel.Text = "Picture Filename:";
            // 
            // pictureFilename_ultraTextEditor
            // 
            this.pictureFilename_ultraTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureFilename_ultraTextEditor.AutoSize = true;
            this.pictureFilename_ultraTextEditor.Location = new System.Drawing.Point(184, 21);
            this.pictureFilename_ultraTextEditor.Name = "pictureFilename_ultraTextEditor";
            this.pictureFilename_ultraTextEditor.ReadOnly = true;
            this.pictureFilename_ultraTextEditor.Size = new System.Drawing.Size(311, 24);
            this.pictureFilename_ultraTextEditor.TabIndex = 26;
            this.pictureFilename_ultraTextEditor.ValueChanged += new System.EventHandler(this.pictureFilename_ultraTextEditor_ValueChanged);
            // 
            // browse_ultraButton
            // 
            this.browse_ultraButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.browse_ultraButton.Location = new System.Drawing.Point(501, 22);
            this.browse_ultraButton.Name = "browse_ultraButton";
            this.browse_ultraButton.Size = new System.Drawing.Size(75, 23);
            this.browse_ultraButton.TabIndex = 27;
            this.browse_ultraButton.Text = "Browse...";
            this.browse_ultraButton.Click += new System.EventHandler(this.browse_ultraButton_Click);
            // 
            // pictureHeight_ultraLabel
            // 
            this.pictureHeight_ultraLabel.Location = new System.Drawing.Point(6, 56);
            this.pictureHeight_ultraLabel.Name = "pictureHeight_ultraLabel";
            this.pictureHeight_ultraLabel.Size = new System.Drawing.Size(100, 19);
            this.pictureHeight_ultraLabel.TabIndex = 28;
            this.pictureHeight_ultraLabel.Text = "Picture Height:";
            // 
            // pictureHeight_ultraTextEditor
            // 
            this.pictureHeight_ultraTextEditor.AutoSize = true;
            this.pictureHeight_ultraTextEditor.Location = new System.Drawing.Point(184, 51);
            this.pictureHeight_ultraTextEditor.Name = "pictureHeight_ultraTextEditor";
            this.pictureHeight_ultraTextEditor.Size = new System.Drawing.Size(100, 24);
            this.pictureHeight_ultraTextEditor.TabIndex = 29;
            // 
            // update_ultraButton
            // 
            this.update_ultraButton.Location = new System.Drawing.Point(6, 81);
            this.update_ultraButton.Name = "update_ultraButton";
            this.update_ultraButton.Size = new System.Drawing.Size(75, 23);
            this.update_ultraButton.TabIndex = 30;
            this.update_ultraButton.Text = "Update";
            this.update_ultraButton.Click += new System.EventHandler(this.update_ultraButton_Click);
            // 
            // selectedPictureProperties_groupBox
            // 
            this.selectedPictureProperties_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedPictureProperties_groupBox.Controls.Add(this.pictureFilename_ultraLabel);
            this.selectedPictureProperties_groupBox.Controls.Add(this.update_ultraButton);
            this.selectedPictureProperties_groupBox.Controls.Add(this.pictureFilename_ultraTextEditor);
            this.selectedPictureProperties_groupBox.Controls.Add(this.pictureHeight_ultraTextEditor);
            this.selectedPictureProperties_groupBox.Controls.Add(this.browse_ultraButton);
            this.selectedPictureProperties_groupBox.Controls.Add(this.pictureHeight_ultraLabel);
            this.selectedPictureProperties_groupBox.Location = new System.Drawing.Point(12, 353);
            this.selectedPictureProperties_groupBox.Name = "selectedPictureProperties_groupBox";
            this.selectedPictureProperties_groupBox.Size = new System.Drawing.Size(592, 111);
            this.selectedPictureProperties_groupBox.TabIndex = 31;
            this.selectedPictureProperties_groupBox.TabStop = false;
            this.selectedPictureProperties_groupBox.Text = "Selected Picture Properties";
            // 
            // siteProperties_groupBox
            // 
            this.siteProperties_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.siteProperties_groupBox.Controls.Add(this.siteName_ultraTextEditor);
            this.siteProperties_groupBox.Controls.Add(this.siteName_ultraLabel);
            this.siteProperties_groupBox.Controls.Add(this.squareSize_ultraTextEditor);
            this.siteProperties_groupBox.Controls.Add(this.squareSize_ultraLabel);
            this.siteProperties_groupBox.Controls.Add(this.stageSize_ultraTextEditor);
            this.siteProperties_groupBox.Controls.Add(this.stageSize_ultraLabel);
            this.siteProperties_groupBox.Location = new System.Drawing.Point(12, 271);
            this.siteProperties_groupBox.Name = "siteProperties_groupBox";
            this.siteProperties_groupBox.Size = new System.Drawing.Size(593, 80);
            this.siteProperties_groupBox.TabIndex = 32;
            this.siteProperties_groupBox.TabStop = false;
            this.siteProperties_groupBox.Text = "Site Properties";
            // 
            // squareSize_ultraTextEditor
            // 
            this.squareSize_ultraTextEditor.AutoSize = true;
            this.squareSize_ultraTextEditor.Location = new System.Drawing.Point(278, 50);
            this.squareSize_ultraTextEditor.Name = "squareSize_ultraTextEditor";
            this.squareSize_ultraTextEditor.Size = new System.Drawing.Size(45, 24);
            this.squareSize_ultraTextEditor.TabIndex = 3;
            this.squareSize_ultraTextEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.squareSize_ultraTextEditor_KeyDown);
            this.squareSize_ultraTextEditor.Leave += new System.EventHandler(this.squareSize_ultraTextEditor_Leave);
            // 
            // squareSize_ultraLabel
            // 
            this.squareSize_ultraLabel.Location = new System.Drawing.Point(172, 55);
            this.squareSize_ultraLabel.Name = "squareSize_ultraLabel";
            this.squareSize_ultraLabel.Size = new System.Drawing.Size(100, 17);
            this.squareSize_ultraLabel.TabIndex = 2;
            this.squareSize_ultraLabel.Text = "Square Size:";
            // 
            // stageSize_ultraTextEditor
            // 
            this.stageSize_ultraTextEditor.AutoSize = true;
            this.stageSize_ultraTextEditor.Location = new System.Drawing.Point(103, 50);
            this.stageSize_ultraTextEditor.Name = "stageSize_ultraTextEditor";
            this.stageSize_ultraTextEditor.Size = new System.Drawing.Size(45, 24);
            this.stageSize_ultraTextEditor.TabIndex = 1;
            this.stageSize_ultraTextEditor.KeyDown +=  new System.Windows.Forms.KeyEventHandler(this.stageSize_ultraTextEditor_KeyDown);
            this.stageSize_ultraTextEditor.Leave += new System.EventHandler(this.stageSize_ultraTextEditor_Leave);
            // 
            // stageSize_ultraLabel
            // 
            this.stageSize_ultraLabel.Location = new System.Drawing.Point(12, 53);
            this.stageSize_ultraLabel.Name = "stageSize_ultraLabel";
            this.stageSize_ultraLabel.Size = new System.Drawing.Size(109, 15);
            this.stageSize_ultraLabel.TabIndex = 0;
            this.stageSize_ultraLabel.Text = "Stage Size:";
            // 
            // siteName_ultraLabel
            // 
            this.siteName_ultraLabel.Location = new System.Drawing.Point(12, 21);
            this.siteName_ultraLabel.Name = "siteName_ultraLabel";
            this.siteName_ultraLabel.Size = new System.Drawing.Size(89, 23);
            this.siteName_ultraLabel.TabIndex = 4;
            this.siteName_ultraLabel.Text = "Site Name:";
            // 
            // siteName_ultraTextEditor
            // 
            this.siteName_ultraTextEditor.AutoSize = true;
            this.siteName_ultraTextEditor.Location = new System.Drawing.Point(103, 20);
            this.siteName_ultraTextEditor.Name = "siteName_ultraTextEditor";
            this.siteName_ultraTextEditor.Size = new System.Drawing.Size(141, 24);
            this.siteName_ultraTextEditor.TabIndex = 5;
            this.siteName_ultraTextEditor.ValueChanged += new System.EventHandler(this.siteName_ultraTextEditor_ValueChanged);
            // 
            // CreateNewGroupOfPicturesForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(617, 501);
            this.Controls.Add(this.siteProperties_groupBox);
            this.Controls.Add(this.selectedPictureProperties_groupBox);
            this.Controls.Add(this.rotatePicture_ultraButton);
            this.Controls.Add(this.movePicture_ultraButton);
            this.Controls.Add(this.viewport_vsdPosViewportControl);
            this.Controls.Add(this.polygonDistribution_ultraButton);
            this.Controls.Add(this.frontView_ultraButton);
            this.Controls.Add(this.topView_ultraButton);
            this.Controls.Add(this.leftView_ultraButton);
            this.Controls.Add(this.rotateCamera_ultraButton);
            this.Controls.Add(this.ok_ultraButton);
            this.Controls.Add(this.cancel_ultraButton);
            this.Controls.Add(this.moveCamera_ultraButton);
            this.Controls.Add(this.zoomTool_ultraButton);
            this.Controls.Add(this.selectionTool_ultraButton);
            this.Controls.Add(this.deletePicture_ultraButton);
            this.Controls.Add(this.createPicture_ultraButton);
            this.Controls.Add(this.description_ultraLabel);
            this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(513, 448);
            this.Name = "CreateNewGroupOfPicturesForm";
            this.Text = "Create a group of Pictures";
            this.KeyUp +=  new System.Windows.Forms.KeyEventHandler(this.CreateNewGroupOfPicturesForm_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateNewGroupOfPicturesForm_KeyDown);
            this.Load += new System.EventHandler(this.CreateNewGroupOfPicturesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureFilename_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeight_ultraTextEditor)).EndInit();
            this.selectedPictureProperties_groupBox.ResumeLayout(false);
            this.siteProperties_groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.squareSize_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stageSize_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteName_ultraTextEditor)).EndInit();
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Returns the same native site that the editors and delete handler change, so the caller
		/// sees every edit made in this form.
		/// </summary>
		public unsafe Site *GetSite()
		{
			return site;
		}
		
		private void ActivateTool(int index)
		{
			// The active button has SupportThemes turned off so it stands out from the others. If
			// index is outside the array, every button stays themed but currentTool is still set.
			for (int i=0;i<buttons.Length;i++) {
				if (i != index) {
					buttons[i].SupportThemes = true;
				} else {
					buttons[i].SupportThemes = false;
				}
			}
			
			this.currentTool = index;
		}

		private unsafe void FillPropertyGrid()
		{
			// this fills the flat property grid with data only if one picture is selected

			if(this.selectedPictureCount == 1)
			{
				PictureDescriptor picture;

				// The stage size editor writes the same field.
				float scale = site->stageSize;

				// find the NET object of the selected picture
				picture = pictureCollection[*selectedPictures] as PictureDescriptor;

				pictureFilename_ultraTextEditor.Text = picture.filename;

				// Converts stored height by stageSize/1000 and truncates toward zero; e.g. height
				// 500 with stageSize 2000 gives 1000, and with stageSize 3 gives 1.
				int height = (int)((double)picture.height * (float)(scale / 1000.0));
				pictureHeight_ultraTextEditor.Text = height.ToString();
			}
			else
			{
				// reset values
				pictureFilename_ultraTextEditor.Text = "";
				pictureHeight_ultraTextEditor.Text = "";
			}
		}

		private void selectionTool_ultraButton_Click(object sender, System.EventArgs e)
		{
			ActivateTool(0);
		}

		private void zoomTool_ultraButton_Click(object sender, System.EventArgs e)
		{
			ActivateTool(1);
		}

		private void move_ultraButton_Click(object sender, System.EventArgs e)
		{
			ActivateTool(2);
		}

		private void rotateCamera_ultraButton_Click(object sender, System.EventArgs e)
		{
			ActivateTool(3);
		}

		private void createPicture_ultraButton_Click(object sender, System.EventArgs e)
		{
			// here we create a new picture, so let the user choose its picture
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "BMP files (*.bmp)|*.bmp|Jpeg files (*.jpg;*.jpeg)|*.jpg;*.jpeg";
			if(fd.ShowDialog() == DialogResult.OK)
			{
				// save the name of the file
				this.regFilename = fd.FileName;

				// now, the user should select one position on the screen to place it
				this.currentTool = 10;
				this.regCount = 0;
			}
		}

		unsafe private void deletePicture_ultraButton_Click(object sender, System.EventArgs e)
		{
			if((this.selectedPictureCount > 0) && (VSDSupport.Messages.AskMessageBox("Visual Show Director Warning Message","Are you sure you want to delete the selected picture(s) ?")))
			{
				//- sort the selected pictures
				for(int i=0;i<(this.selectedPictureCount-1);i++)
				{
					for(int j=i+1;j<this.selectedPictureCount;j++)
					{
						int *lp = this.selectedPictures;
						int tmp;

						// Sorts the indices in descending order. RemoveAt then deletes the highest
						// index first, so the lower indices still point at the right items:
						// [2,5,3] becomes [5,3,2], and removing 5 leaves 3 and 2 unchanged.
						if( *(lp + i) < *(lp + j) )
						{
							tmp = *(lp + i);
							*(lp + i) = *(lp + j);
							*(lp + j) = tmp;
						}
					}
				}

				//- delete all the selected pictures
				for(int i=0;i<this.selectedPictureCount;i++)
				{
					MiveBex_Framework.Collections.String *pgName;
					// The node name is converted to a native string for RemoveNode and freed right
					// after the call.
					pgName = (MiveBex_Framework.Collections.String *)VSDSupport.General.NETString_To_PGString((this.pictureCollection[*(this.selectedPictures + i)] as PictureDescriptor).nodeName);
					this.site->RemoveNode(pgName);

					MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(pgName);
					//- finally remove the picture in the .NET world
					this.pictureCollection.RemoveAt(*(this.selectedPictures + i));
				}

				//- reset the selection
				this.selectedPictureCount = 0;

				//- update the preview
				float x = (float)viewport_vsdPosViewportControl.viewport.GetXPosition();
				float y = (float)viewport_vsdPosViewportControl.viewport.GetYPosition();
				float z = (float)viewport_vsdPosViewportControl.viewport.GetZPosition();
				float rx = (float)viewport_vsdPosViewportControl.viewport.GetXRotation();
				float ry = (float)viewport_vsdPosViewportControl.viewport.GetYRotation();
				float rz = (float)viewport_vsdPosViewportControl.viewport.GetZRotation();

				// The camera read above is reapplied after UpdatePreview, so the viewport keeps
				// the position and rotation it had before the delete.
				UpdatePreview();
				viewport_vsdPosViewportControl.viewport.SetPosition(x,y,z);
				viewport_vsdPosViewportControl.viewport.SetRotation(rx,ry,rz);
				RedrawAll(this.viewport_vsdPosViewportControl,0,0);
			}
		}

		private void viewport_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			VsdPosViewport.VsdPosViewportControl vp = sender as VsdPosViewport.VsdPosViewportControl;

			// Painting before the viewport is initialized would draw to nothing, so it is skipped.
			if(vp.IsInitialized())
			{
				RedrawAll(vp,0,0);
			}
		}

		private void viewport_Resize(object sender, System.EventArgs e)
		{
			// The rendering surface depends on the control's size. An initialized viewport is torn
			// down and rebuilt, and one that failed before gets another chance to initialize.
			VsdPosViewport.VsdPosViewportControl vp = sender as VsdPosViewport.VsdPosViewportControl;

			// reinitialize because new size
			if(vp.IsInitialized())
			{
				// deinit first
				vp.Deinitialize();

				// now init again
				vp.Initialize();
				if(vp.IsInitialized())
				{
					RedrawAll(vp,0,0);
				}
			}
			else
			{
				// should try to init again
				vp.Initialize();
				if(vp.IsInitialized())
				{
					RedrawAll(vp,0,0);
				}
			}
		}

		private void viewport_vsdPosViewportControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clears the drag flag so later mouse moves without a button press do nothing.
			this.mouseActive= false;
		}

		private void frontView_ultraButton_Click(object sender, System.EventArgs e)
		{
			// The preset views change only the rotation; the camera position is kept. Front is
			// (0,0,0), left turns 90 about Y, and top turns 90 about X.
			viewport_vsdPosViewportControl.viewport.SetRotation(0,0,0);
			RedrawAll(viewport_vsdPosViewportControl,0,0);
		}

		private void leftView_ultraButton_Click(object sender, System.EventArgs e)
		{
			viewport_vsdPosViewportControl.viewport.SetRotation(0,90,0);
			RedrawAll(viewport_vsdPosViewportControl,0,0);
		}

		private void topView_ultraButton_Click(object sender, System.EventArgs e)
		{
			viewport_vsdPosViewportControl.viewport.SetRotation(90,0,0);
			RedrawAll(viewport_vsdPosViewportControl,0,0);
		}

		private void movePicture_ultraButton_Click(object sender, System.EventArgs e)
		{
			ActivateTool(5);
		}

		private void rotatePicture_ultraButton_Click(object sender, System.EventArgs e)
		{
			ActivateTool(6);
		}

		private void pictureProperties_vsdPropertyGrid_OnValueChanged(VSDComponents.VSDPropertyValueChangedEventArgs e)
		{
			
		}

		private void browse_ultraButton_Click(object sender, System.EventArgs e)
		{
			// open a dialog box to ask the user to select a new picture
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "BMP files (*.bmp)|*.bmp|Jpeg files (*.jpg;*.jpeg)|*.jpg;*.jpeg";
			if(fd.ShowDialog() == DialogResult.OK)
			{
				// Only the text box changes here; the selected picture itself is not modified.
				pictureFilename_ultraTextEditor.Text = fd.FileName;
			}
		}
		private void pictureFilename_ultraTextEditor_ValueChanged(object sender, System.EventArgs e) {}

		private void stageSize_ultraTextEditor_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter commits the value the same way leaving the editor does; e is passed as null,
			// which Leave does not read.
			if (e.KeyData == Keys.Return){
				stageSize_ultraTextEditor_Leave(sender,null);
			}
		}

		unsafe private void stageSize_ultraTextEditor_Leave(object sender, EventArgs e)
		{
			int newSize = Module1.ToInt32OrZero(stageSize_ultraTextEditor.Text);
			// A result of zero or less leaves stageSize unchanged and skips the redraw. A positive
			// value also changes the heights that FillPropertyGrid shows.
			if(newSize > 0)
			{
				site->stageSize = newSize;
				RedrawAll(this.viewport_vsdPosViewportControl,0,0);
			}
		}

		private void squareSize_ultraTextEditor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return){
				squareSize_ultraTextEditor_Leave(sender,null);
			}
		}

		unsafe private void squareSize_ultraTextEditor_Leave(object sender, EventArgs e)
		{
			int newSize = Module1.ToInt32OrZero(squareSize_ultraTextEditor.Text);
			// As with stage size, only a positive square size is stored and redrawn.
			if(newSize > 0)
			{
				site->squareSize = newSize;
				RedrawAll(this.viewport_vsdPosViewportControl,0,0);
			}
		}

		private void CreateNewGroupOfPicturesForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees keys before the focused control. The flag follows
			// the Ctrl modifier of the latest key-down.
			if(e.Control == true)
			{
				this.controlPressed = true;
			}
			else
			{
				this.controlPressed = false;
			}
		}

		private void CreateNewGroupOfPicturesForm_KeyUp(object sender, KeyEventArgs e)
		{
			// The flag is also refreshed on key-up, so a key-up reported without Ctrl held clears
			// it.
			if(e.Control == true)
			{
				this.controlPressed = true;
			}
			else
			{
				this.controlPressed = false;
			}
		}

		unsafe private void siteName_ultraTextEditor_ValueChanged(object sender, EventArgs e)
		{
			MiveBex_Framework.Collections.String *pgName;
			pgName = (MiveBex_Framework.Collections.String *)VSDSupport.General.NETString_To_PGString(siteName_ultraTextEditor.Text);
			// The site's name is updated on every change of the text, not only when the editor
			// loses focus.
			site->name.Assign(pgName);
			// The temporary native string is freed once Assign has returned, the same pattern the
			// delete handler uses.
			MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(pgName);

		}
	}
}
