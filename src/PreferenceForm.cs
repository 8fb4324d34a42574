/*
 * Edits viewer preferences in a two-tab dialog: rendering switches, mouse sensitivity and vector
 * length on one tab, and a 256-entry colour palette on the other. The palette lives in an
 * unmanaged int buffer made by the constructor and shared by the load, save, colour-picker and
 * list-selection handlers. Loading reads an options file into the controls and the buffer. Saving
 * first loads the target file, overwrites the edited fields from the controls and the buffer, then
 * writes it back. Each palette entry packs red, green and blue into its low three bytes, and every
 * swatch repaint decodes it the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;

namespace QuaviVel
{
	/// <summary>
	/// Summary description for PreferenceForm.
	/// </summary>
	public class PreferenceForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer Variables
	
		public Infragistics.Win.UltraWinTabControl.UltraTabPageControl rendering_ultraTabPageControl;

		public Infragistics.Win.UltraWinTabControl.UltraTabPageControl colors_ultraTabPageControl;

		public System.Windows.Forms.CheckBox showSky_checkBox;

		public System.Windows.Forms.CheckBox showTerrain_checkBox;

		public Infragistics.Win.Misc.UltraButton saveAsDefault_ultraButton;

		public Infragistics.Win.Misc.UltraButton saveAsDefault2_ultraButton;

		/// <summary>
		/// Its DialogResult is OK, so a click closes the dialog when it is shown modally.
		/// </summary>
		public Infragistics.Win.Misc.UltraButton close_button;

		public Infragistics.Win.Misc.UltraButton close2_button;

		public System.Windows.Forms.Label vectorLength_label;

		public System.Windows.Forms.CheckBox showWizardAtStartup_checkBox;

		/// <summary>
		/// Holds 256 packed colours as 0x00RRGGBB. AllocHGlobal leaves the memory uninitialised, so
		/// entries hold real colours only after LoadOptions copies them in.
		/// </summary>
		public unsafe int* colors;

		public Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;

		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;

		public System.Windows.Forms.GroupBox positionVectors_groupBox;

		public Infragistics.Win.UltraWinEditors.UltraTextEditor vectorLength_textBox;

		public Infragistics.Win.Misc.UltraButton save_button;

		public Infragistics.Win.Misc.UltraButton load_button;

		public Infragistics.Win.Misc.UltraButton ok_button;

		public System.Windows.Forms.GroupBox movementSettings_groupBox;

		/// <summary>
		/// Its range is 0 to 31, and both Scroll and ValueChanged refresh mouseSensitivity_label.
		/// </summary>
		public System.Windows.Forms.TrackBar mouseSensitivity_trackBar;

		public System.Windows.Forms.Label mouseSensitivity_label;

		public System.Windows.Forms.GroupBox generalSettings_groupBox;

		public System.Windows.Forms.CheckBox flatShading_checkBox;

		public System.Windows.Forms.CheckBox showGrid_checkBox;

		public System.Windows.Forms.CheckBox wireframe_checkBox;

		public System.Windows.Forms.CheckBox textureFiltering_checkBox;

		public Infragistics.Win.Misc.UltraButton change_button;

		public Infragistics.Win.Misc.UltraButton save2_button;

		public Infragistics.Win.Misc.UltraButton load2_button;

		public Infragistics.Win.Misc.UltraButton ok2_button;

		private System.Windows.Forms.PictureBox color_pictureBox;

		public System.Windows.Forms.Label color_label;

		/// <summary>
		/// The index of each of its 13 items picks the palette entry in colors, so the item order
		/// decides which entry each colour name edits.
		/// </summary>
		public System.Windows.Forms.ListBox displayItem_listBox;

		public System.Windows.Forms.Label displayItem_label;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor

		public unsafe PreferenceForm()
		{		
			//
			// Required for Windows Form Designer support
			//
			bool success = false;
			// The success flag lets the finally block dispose the form only when
			// InitializeComponent or the allocation throws, so a failed construction doesn't leave
			// partly built controls behind.
			try
			{
				InitializeComponent();

				// This is 256 ints, or 1024 bytes, the same count the load and save loops copy.
				this.colors = (int*) Marshal.AllocHGlobal(sizeof(int) * 256);

				success = true;
			}
			finally
			{
				if (!success)
				{
					Dispose(true);
				}
			}
		}

		#endregion

		#region Load/Save Options Methods

		private unsafe void LoadOptions(string filename)
		{
			Options options = new Options();

			// Options.Load fills every field before any control is touched.
			options.Load(filename);

			textureFiltering_checkBox.Checked = options.textureFiltering;
			wireframe_checkBox.Checked = options.wireframe;
			showGrid_checkBox.Checked = options.showGrid;
			flatShading_checkBox.Checked = options.flatShading;

			showSky_checkBox.Checked = options.showSky;
			showTerrain_checkBox.Checked = options.showTerrain;
			// The value must lie between 0 and 31, or TrackBar throws. Setting it fires
			// ValueChanged, which also updates the sensitivity label.
			mouseSensitivity_trackBar.Value = options.mouseSensitivity;

			vectorLength_textBox.Text = options.vectorLength.ToString();

			// The do-while copies exactly 256 entries, which matches the buffer size.
			int i = 0;
			do
			{
				this.colors[i] = options.colors[i];
				++i;			
			}
			while(i < 256);

			// With nothing selected there is no swatch to refresh, and index -1 would read in
			// front of the buffer.
			if (this.displayItem_listBox.SelectedIndex < 0)
			{
				return;
			}

			int palette_color = this.colors[this.displayItem_listBox.SelectedIndex];
			
			// For example, 0x00FF8000 gives blue 0, green 0x80 (128) and red 0xFF (255). The top
			// byte is ignored.
			int blue = (palette_color & 0x000000FF);
			int green = (palette_color & 0x0000FF00) >> 8;
			int red = (palette_color & 0x00FF0000) >> 16;
		
			Graphics graphics = this.color_pictureBox.CreateGraphics();
			Size pict_size = this.color_pictureBox.ClientSize;
			Color color = Color.FromArgb(red, green, blue);
			SolidBrush brush = new SolidBrush(color);
			graphics.FillRectangle(brush, 0, 0, pict_size.Width, pict_size.Height);
			brush.Dispose();
			graphics.Dispose();
		}

		private unsafe void SaveOptions(string filename)
		{
			Options options = new Options();

			// Loading the target file first lets options this form doesn't show keep the values
			// already stored there instead of being reset.
			options.Load(filename);

			options.textureFiltering = textureFiltering_checkBox.Checked;
			options.wireframe = wireframe_checkBox.Checked;
			options.showGrid = showGrid_checkBox.Checked;
			options.flatShading = flatShading_checkBox.Checked;

			options.showSky = showSky_checkBox.Checked;
			options.showTerrain = showTerrain_checkBox.Checked;
			options.showWizardAtStartup = showWizardAtStartup_checkBox.Checked;
			options.mouseSensitivity = mouseSensitivity_trackBar.Value;

			// An empty or non-numeric vector length is saved as 0, as the main window reads it.
			options.vectorLength = Module1.ToInt32OrZero(vectorLength_textBox.Text);

			// Writes all 256 buffer entries back, including the ones no list item selects.
			int i = 0;
			do
			{
				options.colors[i] = this.colors[i];
				++i;
			}
			while(i < 256);

			options.Save(filename);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab colors_ultraTab;
			Infragistics.Win.UltraWinTabControl.UltraTab rendering_ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab[] ultraTabArray;
			Infragistics.Win.Appearance colors_appearance;
			Infragistics.Win.Appearance rendering_appearance = new Infragistics.Win.Appearance();
			colors_ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
			colors_appearance = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(PreferenceForm));
			this.rendering_ultraTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.positionVectors_groupBox = new System.Windows.Forms.GroupBox();
			this.saveAsDefault_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.vectorLength_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.save_button = new Infragistics.Win.Misc.UltraButton();
			this.load_button = new Infragistics.Win.Misc.UltraButton();
			this.close_button = new Infragistics.Win.Misc.UltraButton();
			this.ok_button = new Infragistics.Win.Misc.UltraButton();
			this.vectorLength_label = new System.Windows.Forms.Label();
			this.movementSettings_groupBox = new System.Windows.Forms.GroupBox();
			this.mouseSensitivity_trackBar = new System.Windows.Forms.TrackBar();
			this.mouseSensitivity_label = new System.Windows.Forms.Label();
			this.generalSettings_groupBox = new System.Windows.Forms.GroupBox();
			this.showWizardAtStartup_checkBox = new System.Windows.Forms.CheckBox();
			this.showTerrain_checkBox = new System.Windows.Forms.CheckBox();
			this.showSky_checkBox = new System.Windows.Forms.CheckBox();
			this.flatShading_checkBox = new System.Windows.Forms.CheckBox();
			this.showGrid_checkBox = new System.Windows.Forms.CheckBox();
			this.wireframe_checkBox = new System.Windows.Forms.CheckBox();
			this.textureFiltering_checkBox = new System.Windows.Forms.CheckBox();
			this.colors_ultraTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.saveAsDefault2_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.change_button = new Infragistics.Win.Misc.UltraButton();
			this.save2_button = new Infragistics.Win.Misc.UltraButton();
			this.load2_button = new Infragistics.Win.Misc.UltraButton();
			this.close2_button = new Infragistics.Win.Misc.UltraButton();
			this.ok2_button = new Infragistics.Win.Misc.UltraButton();
			this.color_pictureBox = new System.Windows.Forms.PictureBox();
			this.color_label = new System.Windows.Forms.Label();
			this.displayItem_listBox = new System.Windows.Forms.ListBox();
			this.displayItem_label = new System.Windows.Forms.Label();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.rendering_ultraTabPageControl.SuspendLayout();
			this.positionVectors_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.vectorLength_textBox)).BeginInit();
			this.movementSettings_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.mouseSensitivity_trackBar)).BeginInit();
			this.generalSettings_groupBox.SuspendLayout();
			this.colors_ultraTabPageControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// rendering_ultraTabPageControl
			// 
			this.rendering_ultraTabPageControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																										this.positionVectors_groupBox,
																										this.movementSettings_groupBox,
																										this.generalSettings_groupBox});
			this.rendering_ultraTabPageControl.Location = new System.Drawing.Point(2, 22);
			this.rendering_ultraTabPageControl.Name = "rendering_ultraTabPageControl";
			this.rendering_ultraTabPageControl.Size = new System.Drawing.Size(446, 272);
			// 
			// positionVectors_groupBox
			// 
			this.positionVectors_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.positionVectors_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																								   this.saveAsDefault_ultraButton,
																								   this.vectorLength_textBox,
																								   this.save_button,
																								   this.load_button,
																								   this.close_button,
																								   this.ok_button,
																								   this.vectorLength_label});
			this.positionVectors_groupBox.Location = new System.Drawing.Point(0, 176);
			this.positionVectors_groupBox.Name = "positionVectors_groupBox";
			this.positionVectors_groupBox.Size = new System.Drawing.Size(440, 96);
			this.positionVectors_groupBox.TabIndex = 7;
			this.positionVectors_groupBox.TabStop = false;
			this.positionVectors_groupBox.Text = " Position Vectors ";
			// 
			// saveAsDefault_ultraButton
			// 
			this.saveAsDefault_ultraButton.Location = new System.Drawing.Point(328, 68);
			this.saveAsDefault_ultraButton.Name = "saveAsDefault_ultraButton";
			this.saveAsDefault_ultraButton.Size = new System.Drawing.Size(104, 24);
			this.saveAsDefault_ultraButton.TabIndex = 13;
			this.saveAsDefault_ultraButton.Text = "Save as Default";
			this.saveAsDefault_ultraButton.Click += new System.EventHandler(this.saveAsDefault_ultraButton_Click);
			// 
			// vectorLength_textBox
			// 
			this.vectorLength_textBox.Location = new System.Drawing.Point(96, 24);
			this.vectorLength_textBox.Name = "vectorLength_textBox";
			this.vectorLength_textBox.Size = new System.Drawing.Size(88, 24);
			this.vectorLength_textBox.TabIndex = 8;
			// 
			// save_button
			// 
			this.save_button.Location = new System.Drawing.Point(248, 68);
			this.save_button.Name = "save_button";
			this.save_button.Size = new System.Drawing.Size(72, 24);
			this.save_button.TabIndex = 12;
			this.save_button.Text = "Save";
			this.save_button.Click += new System.EventHandler(this.save_button_Click);
			// 
			// load_button
			// 
			this.load_button.Location = new System.Drawing.Point(168, 68);
			this.load_button.Name = "load_button";
			this.load_button.Size = new System.Drawing.Size(72, 24);
			this.load_button.TabIndex = 11;
			this.load_button.Text = "Load";
			this.load_button.Click += new System.EventHandler(this.load_button_Click);
			// 
			// close_button
			// 
			this.close_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.close_button.Location = new System.Drawing.Point(88, 68);
			this.close_button.Name = "close_button";
			this.close_button.Size = new System.Drawing.Size(72, 24);
			this.close_button.TabIndex = 10;
			this.close_button.Text = "Close";
			// 
			// ok_button
			// 
			this.ok_button.Location = new System.Drawing.Point(8, 68);
			this.ok_button.Name = "ok_button";
			this.ok_button.Size = new System.Drawing.Size(72, 24);
			this.ok_button.TabIndex = 9;
			this.ok_button.Text = "Apply";
			// 
			// vectorLength_label
			// 
			this.vectorLength_label.Location = new System.Drawing.Point(8, 24);
			this.vectorLength_label.Name = "vectorLength_label";
			this.vectorLength_label.Size = new System.Drawing.Size(80, 16);
			this.vectorLength_label.TabIndex = 0;
			this.vectorLength_label.Text = "Vector Length:";
			// 
			// movementSettings_groupBox
			// 
			this.movementSettings_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.movementSettings_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.mouseSensitivity_trackBar,
																									this.mouseSensitivity_label});
			this.movementSettings_groupBox.Location = new System.Drawing.Point(0, 104);
			this.movementSettings_groupBox.Name = "movementSettings_groupBox";
			this.movementSettings_groupBox.Size = new System.Drawing.Size(440, 72);
			this.movementSettings_groupBox.TabIndex = 6;
			this.movementSettings_groupBox.TabStop = false;
			this.movementSettings_groupBox.Text = " Movement Settings ";
			// 
			// mouseSensitivity_trackBar
			// 
			this.mouseSensitivity_trackBar.BackColor = System.Drawing.SystemColors.Control;
			this.mouseSensitivity_trackBar.Location = new System.Drawing.Point(104, 16);
			this.mouseSensitivity_trackBar.Maximum = 31;
			this.mouseSensitivity_trackBar.Name = "mouseSensitivity_trackBar";
			this.mouseSensitivity_trackBar.Size = new System.Drawing.Size(192, 45);
			this.mouseSensitivity_trackBar.TabIndex = 7;
			this.mouseSensitivity_trackBar.Scroll += new System.EventHandler(this.mouseSensitivity_trackBar_Scroll);
			this.mouseSensitivity_trackBar.ValueChanged += new System.EventHandler(this.mouseSensitivity_trackBar_Scroll);
			// 
			// mouseSensitivity_label
			// 
			this.mouseSensitivity_label.Location = new System.Drawing.Point(8, 24);
			this.mouseSensitivity_label.Name = "mouseSensitivity_label";
			this.mouseSensitivity_label.Size = new System.Drawing.Size(96, 16);
			this.mouseSensitivity_label.TabIndex = 0;
			this.mouseSensitivity_label.Text = "Mouse Sensitivity:";
			// 
			// generalSettings_groupBox
			// 
			this.generalSettings_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.generalSettings_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.showWizardAtStartup_checkBox,
																									this.showTerrain_checkBox,
																									this.showSky_checkBox,
																									this.flatShading_checkBox,
																									this.showGrid_checkBox,
																									this.wireframe_checkBox,
																									this.textureFiltering_checkBox});
			this.generalSettings_groupBox.Location = new System.Drawing.Point(0, 0);
			this.generalSettings_groupBox.Name = "generalSettings_groupBox";
			this.generalSettings_groupBox.Size = new System.Drawing.Size(440, 104);
			this.generalSettings_groupBox.TabIndex = 5;
			this.generalSettings_groupBox.TabStop = false;
			this.generalSettings_groupBox.Text = " General Settings ";
			// 
			// showWizardAtStartup_checkBox
			// 
			this.showWizardAtStartup_checkBox.Location = new System.Drawing.Point(8, 72);
			this.showWizardAtStartup_checkBox.Name = "showWizardAtStartup_checkBox";
			this.showWizardAtStartup_checkBox.Size = new System.Drawing.Size(176, 24);
			this.showWizardAtStartup_checkBox.TabIndex = 7;
			this.showWizardAtStartup_checkBox.Text = "Show Wizard at Startup";
			// 
			// showTerrain_checkBox
			// 
			this.showTerrain_checkBox.Location = new System.Drawing.Point(304, 48);
			this.showTerrain_checkBox.Name = "showTerrain_checkBox";
			this.showTerrain_checkBox.Size = new System.Drawing.Size(128, 16);
			this.showTerrain_checkBox.TabIndex = 6;
			this.showTerrain_checkBox.Text = "Show Terrain";
			// 
			// showSky_checkBox
			// 
			this.showSky_checkBox.Location = new System.Drawing.Point(304, 24);
			this.showSky_checkBox.Name = "showSky_checkBox";
			this.showSky_checkBox.Size = new System.Drawing.Size(128, 16);
			this.showSky_checkBox.TabIndex = 3;
			this.showSky_checkBox.Text = "Show Sky";
			// 
			// flatShading_checkBox
			// 
			this.flatShading_checkBox.Location = new System.Drawing.Point(160, 48);
			this.flatShading_checkBox.Name = "flatShading_checkBox";
			this.flatShading_checkBox.Size = new System.Drawing.Size(136, 16);
			this.flatShading_checkBox.TabIndex = 5;
			this.flatShading_checkBox.Text = "Flat Shading";
			// 
			// showGrid_checkBox
			// 
			this.showGrid_checkBox.Location = new System.Drawing.Point(160, 24);
			this.showGrid_checkBox.Name = "showGrid_checkBox";
			this.showGrid_checkBox.Size = new System.Drawing.Size(136, 16);
			this.showGrid_checkBox.TabIndex = 2;
			this.showGrid_checkBox.Text = "Show Grid";
			// 
			// wireframe_checkBox
			// 
			this.wireframe_checkBox.Location = new System.Drawing.Point(8, 48);
			this.wireframe_checkBox.Name = "wireframe_checkBox";
			this.wireframe_checkBox.Size = new System.Drawing.Size(144, 16);
			this.wireframe_checkBox.TabIndex = 4;
			this.wireframe_checkBox.Text = "Wireframe";
			// 
			// textureFiltering_checkBox
			// 
			this.textureFiltering_checkBox.Location = new System.Drawing.Point(8, 24);
			this.textureFiltering_checkBox.Name = "textureFiltering_checkBox";
			this.textureFiltering_checkBox.Size = new System.Drawing.Size(144, 16);
			this.textureFiltering_checkBox.TabIndex = 1;
			this.textureFiltering_checkBox.Text = "Texture Filtering";
			// 
			// colors_ultraTabPageControl
			// 
			this.colors_ultraTabPageControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.saveAsDefault2_ultraButton,
																									  this.change_button,
																									  this.save2_button,
																									  this.load2_button,
																									  this.close2_button,
																									  this.ok2_button,
																									  this.color_pictureBox,
																									  this.color_label,
																									  this.displayItem_listBox,
																									  this.displayItem_label});
			this.colors_ultraTabPageControl.Location = new System.Drawing.Point(-10000, -10000);
			this.colors_ultraTabPageControl.Name = "colors_ultraTabPageControl";
			this.colors_ultraTabPageControl.Size = new System.Drawing.Size(486, 248);
			// 
			// saveAsDefault2_ultraButton
			// 
			this.saveAsDefault2_ultraButton.Location = new System.Drawing.Point(328, 220);
			this.saveAsDefault2_ultraButton.Name = "saveAsDefault2_ultraButton";
			this.saveAsDefault2_ultraButton.Size = new System.Drawing.Size(104, 24);
			this.saveAsDefault2_ultraButton.TabIndex = 7;
			this.saveAsDefault2_ultraButton.Text = "Save as Default";
			this.saveAsDefault2_ultraButton.Click += new System.EventHandler(this.saveAsDefault_ultraButton_Click);
			// 
			// change_button
			// 
			this.change_button.Location = new System.Drawing.Point(255, 28);
			this.change_button.Name = "change_button";
			this.change_button.Size = new System.Drawing.Size(64, 24);
			this.change_button.TabIndex = 2;
			this.change_button.Text = "Change...";
			this.change_button.Click += new System.EventHandler(this.change_button_Click);
			// 
			// save2_button
			// 
			this.save2_button.Location = new System.Drawing.Point(248, 220);
			this.save2_button.Name = "save2_button";
			this.save2_button.Size = new System.Drawing.Size(72, 24);
			this.save2_button.TabIndex = 6;
			this.save2_button.Text = "Save";
			this.save2_button.Click += new System.EventHandler(this.save_button_Click);
			// 
			// load2_button
			// 
			this.load2_button.Location = new System.Drawing.Point(168, 220);
			this.load2_button.Name = "load2_button";
			this.load2_button.Size = new System.Drawing.Size(72, 24);
			this.load2_button.TabIndex = 5;
			this.load2_button.Text = "Load";
			this.load2_button.Click += new System.EventHandler(this.load_button_Click);
			// 
			// close2_button
			// 
			this.close2_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.close2_button.Location = new System.Drawing.Point(88, 220);
			this.close2_button.Name = "close2_button";
			this.close2_button.Size = new System.Drawing.Size(72, 24);
			this.close2_button.TabIndex = 4;
			this.close2_button.Text = "Close";
			// 
			// ok2_button
			// 
			this.ok2_button.Location = new System.Drawing.Point(8, 220);
			this.ok2_button.Name = "ok2_button";
			this.ok2_button.Size = new System.Drawing.Size(72, 24);
			this.ok2_button.TabIndex = 3;
			this.ok2_button.Text = "Apply";
			// 
			// color_pictureBox
			// 
			this.color_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color_pictureBox.Location = new System.Drawing.Point(207, 24);
			this.color_pictureBox.Name = "color_pictureBox";
			this.color_pictureBox.Size = new System.Drawing.Size(40, 32);
			this.color_pictureBox.TabIndex = 18;
			this.color_pictureBox.TabStop = false;
			// 
			// color_label
			// 
			this.color_label.Location = new System.Drawing.Point(207, 8);
			this.color_label.Name = "color_label";
			this.color_label.Size = new System.Drawing.Size(40, 16);
			this.color_label.TabIndex = 17;
			this.color_label.Text = "Color:";
			// 
			// displayItem_listBox
			// 
			this.displayItem_listBox.ItemHeight = 15;
			this.displayItem_listBox.Items.AddRange(new object[] {
														  "X Position Vector Color",
														  "Y Position Vector Color",
														  "Z Position Vector Color",
														  "X World Vector Color",
														  "Y World Vector Color",
														  "Z World Vector Color",
														  "Viewport Background Color",
														  "Wireframe Color",
														  "Position Text Color",
														  "Highlight Position Text Color",
														  "Grid Color",
														  "Tools Color 1",
														  "Tools Color 2"});
			this.displayItem_listBox.Location = new System.Drawing.Point(7, 24);
			this.displayItem_listBox.Name = "displayItem_listBox";
			this.displayItem_listBox.Size = new System.Drawing.Size(192, 184);
			this.displayItem_listBox.TabIndex = 1;
			this.displayItem_listBox.SelectedIndexChanged += new System.EventHandler(this.displayItem_listBox_SelectedIndexChanged);
			// 
			// displayItem_label
			// 
			this.displayItem_label.Location = new System.Drawing.Point(7, 8);
			this.displayItem_label.Name = "displayItem_label";
			this.displayItem_label.Size = new System.Drawing.Size(72, 16);
			this.displayItem_label.TabIndex = 15;
			this.displayItem_label.Text = "Display item:";
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.BackColor = System.Drawing.SystemColors.Control;
			this.ultraTabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.ultraTabSharedControlsPage1,
																							this.rendering_ultraTabPageControl,
																							this.colors_ultraTabPageControl});
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(450, 296);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.OutlookTab3D;
			this.ultraTabControl1.SupportThemes = false;
			this.ultraTabControl1.TabIndex = 0;
			rendering_appearance.FontData.Name = "Arial Unicode ML";
			rendering_ultraTab.Appearance = rendering_appearance;
			rendering_ultraTab.TabPage = this.rendering_ultraTabPageControl;
			rendering_ultraTab.Text = "Rendering";
			colors_appearance.FontData.Name = "Arial Unicode ML";
			colors_ultraTab.Appearance = colors_appearance;
			colors_ultraTab.TabPage = this.colors_ultraTabPageControl;
			colors_ultraTab.Text = "Colors";
			ultraTabArray = new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																				   rendering_ultraTab,
																				   colors_ultraTab};
			this.ultraTabControl1.Tabs.AddRange(ultraTabArray);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(446, 272);
			// 
			// PreferenceForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(450, 296);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ultraTabControl1});
			this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = VSDComponents.MyResourceManager.GetResourceObject(manager, "$this.Icon") as System.Drawing.Icon;
			this.Name = "PreferenceForm";
			this.Text = "PreferenceForm";
			this.rendering_ultraTabPageControl.ResumeLayout(false);
			this.positionVectors_groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.vectorLength_textBox)).EndInit();
			this.movementSettings_groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.mouseSensitivity_trackBar)).EndInit();
			this.generalSettings_groupBox.ResumeLayout(false);
			this.colors_ultraTabPageControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		unsafe private void change_button_Click(object sender, System.EventArgs e)
		{
			int selected_item = this.displayItem_listBox.SelectedIndex;
			if (selected_item < 0)
			{
				return;
			}

			// Decodes the current entry so the dialog opens on the existing colour.
			int palette_color = this.colors[selected_item];
			int blue = (palette_color & 0x000000FF);
			int green = (palette_color & 0x0000FF00) >> 8;
			int red = (palette_color & 0x00FF0000) >> 16;

			ColorDialog color_dialog = new System.Windows.Forms.ColorDialog();
			color_dialog.Color = Color.FromArgb(red, green, blue);
			// Cancelling leaves the palette entry and the swatch unchanged.
			if(color_dialog.ShowDialog() == DialogResult.OK)
			{
				red = color_dialog.Color.R;
				green = color_dialog.Color.G;
				blue = color_dialog.Color.B;

				// Repacks with blue in the low byte. Red 255, green 128, blue 0 gives (0xFF00 |
				// 0x80) << 8 | 0 = 0x00FF8000, the layout the decoders read. Any alpha from the
				// dialog is dropped.
				this.colors[selected_item] = ((red << 8) | green) << 8 | blue;

				Graphics graphics = this.color_pictureBox.CreateGraphics();
				Size pict_size = this.color_pictureBox.ClientSize;
				Color color = Color.FromArgb(red, green, blue);
				SolidBrush brush = new SolidBrush(color);
				graphics.FillRectangle(brush, 0, 0, pict_size.Width, pict_size.Height);
				brush.Dispose();
				graphics.Dispose();
			}
		}

		/// <summary>
		/// The Load buttons on both tabs share this handler.
		/// </summary>
		private void load_button_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog open_dialog = new OpenFileDialog();
			// Loading accepts both .3po and .3px files, while saving offers only .3px.
			open_dialog.Filter = "ZENTARELPos Layout Files (*.3po;*.3px)|*.3po;*.3px";

			if(open_dialog.ShowDialog() == DialogResult.OK)
			{
				String filename = open_dialog.FileName;

				LoadOptions(filename);
			}
		}

		/// <summary>
		/// The Save buttons on both tabs share this handler.
		/// </summary>
		private void save_button_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog save_dialog = new SaveFileDialog();
			save_dialog.Filter = "ZENTARELPos Layout Files (*.3px)|*.3px";

			if(save_dialog.ShowDialog() == DialogResult.OK)
			{
				String filename = save_dialog.FileName;

				SaveOptions(filename);
			}
		}

		unsafe private void displayItem_listBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A cleared selection (index -1) has no swatch to paint.
			if (this.displayItem_listBox.SelectedIndex < 0)
			{
				return;
			}

			// The decoding and painting here match LoadOptions, so the swatch shows the entry for
			// the newly selected item.
			int palette_color = this.colors[this.displayItem_listBox.SelectedIndex];
			
			int blue = (palette_color & 0x000000FF);
			int green = (palette_color & 0x0000FF00) >> 8;
			int red = (palette_color & 0x00FF0000) >> 16;
		
			Graphics graphics = this.color_pictureBox.CreateGraphics();
			Size pict_size = this.color_pictureBox.ClientSize;
			Color color = Color.FromArgb(red, green, blue);
			SolidBrush brush = new SolidBrush(color);
			graphics.FillRectangle(brush, 0, 0, pict_size.Width, pict_size.Height);
			brush.Dispose();
			graphics.Dispose();
		}

		// The label beside the track bar shows the value it is set to.
		private void mouseSensitivity_trackBar_Scroll(object sender, System.EventArgs e)
		{
			mouseSensitivity_label.Text = "Mouse Sensitivity: " + mouseSensitivity_trackBar.Value;
		}

		/// <summary>
		/// The Save-as-Default buttons on both tabs share this handler.
		/// </summary>
		unsafe private void saveAsDefault_ultraButton_Click(object sender, System.EventArgs e)
		{
			// The file goes in a ShowDirector subfolder of the APPDATA folder. SaveOptions loads
			// this same path before writing it.
			string appDirPath = System.Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";
			SaveOptions(appDirPath + "\\QuaviVel_Options.3px");		
		}
	}
}
