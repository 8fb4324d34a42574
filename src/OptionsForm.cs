/*
 * A two-tab preferences dialog holds rendering switches, a mouse sensitivity slider from 0 to 31,
 * a vector length entry and one colour for each display item. The colours live in an unmanaged
 * block of packed ints that the constructor allocates and both colour handlers read. Choosing a
 * list item paints that item's colour into the swatch, and Change replaces the colour through a
 * colour dialog. Both tabs share the same Load and Save handlers. Their Apply and Cancel buttons
 * close the dialog through DialogResult. Save writes every setting to a text file, one value per
 * line.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Runtime.InteropServices;

namespace QuaviVel
{
	/// <summary>
	/// Summary description for OptionsForm.
	/// </summary>
	public class OptionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage rendering_tabPage;
		public System.Windows.Forms.TabPage fontAndColors_tabPage;
		public System.Windows.Forms.CheckBox textureFiltering_checkBox;
		public System.Windows.Forms.CheckBox wireframe_checkBox;
		public System.Windows.Forms.TrackBar mouseSensitivity_trackBar;
		public System.Windows.Forms.ListBox displayItem_listBox;
		private System.Windows.Forms.PictureBox color_pictureBox;
		public System.Windows.Forms.CheckBox showGrid_checkBox;
		public System.Windows.Forms.CheckBox flatShading_checkBox;
		public System.Windows.Forms.Label vectorLength_label;
		public System.Windows.Forms.GroupBox generalSettings_groupBox;
		public System.Windows.Forms.GroupBox movementSettings_groupBox;
		public System.Windows.Forms.Label mouseSensitivity_label;
		public System.Windows.Forms.GroupBox positionVectors_groupBox;
		public System.Windows.Forms.Label displayItem_label;
		public System.Windows.Forms.Label color_label;
		public Infragistics.Win.Misc.UltraButton ok_button;
		public Infragistics.Win.Misc.UltraButton cancel_button;
		public Infragistics.Win.Misc.UltraButton load_button;
		public Infragistics.Win.Misc.UltraButton save_button;
		public Infragistics.Win.Misc.UltraButton save2_button;
		public Infragistics.Win.Misc.UltraButton load2_button;
		public Infragistics.Win.Misc.UltraButton cancel2_button;
		public Infragistics.Win.Misc.UltraButton change_button;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor vectorLength_textBox;
		public Infragistics.Win.Misc.UltraButton ok2_button;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each entry packs one colour as 0xRRGGBB, red in bits 16-23 and blue in bits 0-7;
		/// displayItem_listBox indexes 0 to 12 select entries.
		/// </summary>
		public unsafe int* colors;

		/// <summary>
		/// Builds the controls first, then allocates 1024 bytes for colors, which is room for 256
		/// four-byte ints. Nothing here fills the block, so each entry holds whatever the
		/// allocation returned until it is written.
		/// </summary>
		public unsafe OptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();

				this.colors = (int*) Marshal.AllocHGlobal(1024).ToPointer();
			}
			catch
			{
				// If InitializeComponent or the allocation throws, the partly built form is
				// disposed before the exception is rethrown.
				this.Dispose(true);
				throw;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.rendering_tabPage = new System.Windows.Forms.TabPage();
			this.positionVectors_groupBox = new System.Windows.Forms.GroupBox();
			this.vectorLength_textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.save_button = new Infragistics.Win.Misc.UltraButton();
			this.load_button = new Infragistics.Win.Misc.UltraButton();
			this.cancel_button = new Infragistics.Win.Misc.UltraButton();
			this.ok_button = new Infragistics.Win.Misc.UltraButton();
			this.vectorLength_label = new System.Windows.Forms.Label();
			this.movementSettings_groupBox = new System.Windows.Forms.GroupBox();
			this.mouseSensitivity_trackBar = new System.Windows.Forms.TrackBar();
			this.mouseSensitivity_label = new System.Windows.Forms.Label();
			this.generalSettings_groupBox = new System.Windows.Forms.GroupBox();
			this.flatShading_checkBox = new System.Windows.Forms.CheckBox();
			this.showGrid_checkBox = new System.Windows.Forms.CheckBox();
			this.wireframe_checkBox = new System.Windows.Forms.CheckBox();
			this.textureFiltering_checkBox = new System.Windows.Forms.CheckBox();
			this.fontAndColors_tabPage = new System.Windows.Forms.TabPage();
			this.change_button = new Infragistics.Win.Misc.UltraButton();
			this.save2_button = new Infragistics.Win.Misc.UltraButton();
			this.load2_button = new Infragistics.Win.Misc.UltraButton();
			this.cancel2_button = new Infragistics.Win.Misc.UltraButton();
			this.ok2_button = new Infragistics.Win.Misc.UltraButton();
			this.color_pictureBox = new System.Windows.Forms.PictureBox();
			this.color_label = new System.Windows.Forms.Label();
			this.displayItem_listBox = new System.Windows.Forms.ListBox();
			this.displayItem_label = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.rendering_tabPage.SuspendLayout();
			this.positionVectors_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vectorLength_textBox)).BeginInit();
			this.movementSettings_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mouseSensitivity_trackBar)).BeginInit();
			this.generalSettings_groupBox.SuspendLayout();
			this.fontAndColors_tabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.rendering_tabPage);
			this.tabControl1.Controls.Add(this.fontAndColors_tabPage);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.HotTrack = true;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(330, 272);
			this.tabControl1.TabIndex = 0;
			// 
			// rendering_tabPage
			// 
			this.rendering_tabPage.Controls.Add(this.positionVectors_groupBox);
			this.rendering_tabPage.Controls.Add(this.movementSettings_groupBox);
			this.rendering_tabPage.Controls.Add(this.generalSettings_groupBox);
			this.rendering_tabPage.Location = new System.Drawing.Point(4, 22);
			this.rendering_tabPage.Name = "rendering_tabPage";
			this.rendering_tabPage.Size = new System.Drawing.Size(322, 246);
			this.rendering_tabPage.TabIndex = 0;
			this.rendering_tabPage.Text = "Rendering";
			// 
			// positionVectors_groupBox
			// 
			this.positionVectors_groupBox.BackColor = System.Drawing.Color.Transparent;
			this.positionVectors_groupBox.Controls.Add(this.vectorLength_textBox);
			this.positionVectors_groupBox.Controls.Add(this.save_button);
			this.positionVectors_groupBox.Controls.Add(this.load_button);
			this.positionVectors_groupBox.Controls.Add(this.cancel_button);
			this.positionVectors_groupBox.Controls.Add(this.ok_button);
			this.positionVectors_groupBox.Controls.Add(this.vectorLength_label);
			this.positionVectors_groupBox.Location = new System.Drawing.Point(0, 152);
			this.positionVectors_groupBox.Name = "positionVectors_groupBox";
			this.positionVectors_groupBox.Size = new System.Drawing.Size(320, 96);
			this.positionVectors_groupBox.TabIndex = 4;
			this.positionVectors_groupBox.TabStop = false;
			this.positionVectors_groupBox.Text = " Position Vectors ";
			// 
			// vectorLength_textBox
			// 
			this.vectorLength_textBox.Location = new System.Drawing.Point(96, 24);
			this.vectorLength_textBox.Name = "vectorLength_textBox";
			this.vectorLength_textBox.Size = new System.Drawing.Size(88, 21);
			this.vectorLength_textBox.TabIndex = 10;
			// 
			// save_button
			// 
			this.save_button.Location = new System.Drawing.Point(256, 64);
			this.save_button.Name = "save_button";
			this.save_button.Size = new System.Drawing.Size(48, 24);
			this.save_button.TabIndex = 9;
			this.save_button.Text = "Save";
			this.save_button.Click += new System.EventHandler(this.save_button_Click);
			// 
			// load_button
			// 
			this.load_button.Location = new System.Drawing.Point(184, 64);
			this.load_button.Name = "load_button";
			this.load_button.Size = new System.Drawing.Size(64, 24);
			this.load_button.TabIndex = 8;
			this.load_button.Text = "Load";
			this.load_button.Click += new System.EventHandler(this.load_button_Click);
			// 
			// cancel_button
			// 
			this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_button.Location = new System.Drawing.Point(104, 64);
			this.cancel_button.Name = "cancel_button";
			this.cancel_button.Size = new System.Drawing.Size(72, 24);
			this.cancel_button.TabIndex = 7;
			this.cancel_button.Text = "Cancel";
			// 
			// ok_button
			// 
			this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok_button.Location = new System.Drawing.Point(24, 64);
			this.ok_button.Name = "ok_button";
			this.ok_button.Size = new System.Drawing.Size(72, 24);
			this.ok_button.TabIndex = 6;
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
			this.movementSettings_groupBox.Controls.Add(this.mouseSensitivity_trackBar);
			this.movementSettings_groupBox.Controls.Add(this.mouseSensitivity_label);
			this.movementSettings_groupBox.Location = new System.Drawing.Point(0, 80);
			this.movementSettings_groupBox.Name = "movementSettings_groupBox";
			this.movementSettings_groupBox.Size = new System.Drawing.Size(322, 72);
			this.movementSettings_groupBox.TabIndex = 3;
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
			this.mouseSensitivity_trackBar.TabIndex = 1;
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
			this.generalSettings_groupBox.Controls.Add(this.flatShading_checkBox);
			this.generalSettings_groupBox.Controls.Add(this.showGrid_checkBox);
			this.generalSettings_groupBox.Controls.Add(this.wireframe_checkBox);
			this.generalSettings_groupBox.Controls.Add(this.textureFiltering_checkBox);
			this.generalSettings_groupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.generalSettings_groupBox.Location = new System.Drawing.Point(0, 0);
			this.generalSettings_groupBox.Name = "generalSettings_groupBox";
			this.generalSettings_groupBox.Size = new System.Drawing.Size(322, 80);
			this.generalSettings_groupBox.TabIndex = 2;
			this.generalSettings_groupBox.TabStop = false;
			this.generalSettings_groupBox.Text = " General Settings ";
			// 
			// flatShading_checkBox
			// 
			this.flatShading_checkBox.Location = new System.Drawing.Point(128, 48);
			this.flatShading_checkBox.Name = "flatShading_checkBox";
			this.flatShading_checkBox.Size = new System.Drawing.Size(88, 16);
			this.flatShading_checkBox.TabIndex = 3;
			this.flatShading_checkBox.Text = "Flat Shading";
			// 
			// showGrid_checkBox
			// 
			this.showGrid_checkBox.Location = new System.Drawing.Point(128, 24);
			this.showGrid_checkBox.Name = "showGrid_checkBox";
			this.showGrid_checkBox.Size = new System.Drawing.Size(80, 16);
			this.showGrid_checkBox.TabIndex = 2;
			this.showGrid_checkBox.Text = "Show Grid";
			// 
			// wireframe_checkBox
			// 
			this.wireframe_checkBox.Location = new System.Drawing.Point(8, 48);
			this.wireframe_checkBox.Name = "wireframe_checkBox";
			this.wireframe_checkBox.Size = new System.Drawing.Size(104, 16);
			this.wireframe_checkBox.TabIndex = 1;
			this.wireframe_checkBox.Text = "Wireframe";
			// 
			// textureFiltering_checkBox
			// 
			this.textureFiltering_checkBox.Location = new System.Drawing.Point(8, 24);
			this.textureFiltering_checkBox.Name = "textureFiltering_checkBox";
			this.textureFiltering_checkBox.Size = new System.Drawing.Size(112, 16);
			this.textureFiltering_checkBox.TabIndex = 0;
			this.textureFiltering_checkBox.Text = "Texture Filtering";
			// 
			// fontAndColors_tabPage
			// 
			this.fontAndColors_tabPage.BackColor = System.Drawing.Color.Transparent;
			this.fontAndColors_tabPage.Controls.Add(this.change_button);
			this.fontAndColors_tabPage.Controls.Add(this.save2_button);
			this.fontAndColors_tabPage.Controls.Add(this.load2_button);
			this.fontAndColors_tabPage.Controls.Add(this.cancel2_button);
			this.fontAndColors_tabPage.Controls.Add(this.ok2_button);
			this.fontAndColors_tabPage.Controls.Add(this.color_pictureBox);
			this.fontAndColors_tabPage.Controls.Add(this.color_label);
			this.fontAndColors_tabPage.Controls.Add(this.displayItem_listBox);
			this.fontAndColors_tabPage.Controls.Add(this.displayItem_label);
			this.fontAndColors_tabPage.Location = new System.Drawing.Point(4, 22);
			this.fontAndColors_tabPage.Name = "fontAndColors_tabPage";
			this.fontAndColors_tabPage.Size = new System.Drawing.Size(322, 246);
			this.fontAndColors_tabPage.TabIndex = 1;
			this.fontAndColors_tabPage.Text = "Font and Colors";
			// 
			// change_button
			// 
			this.change_button.Location = new System.Drawing.Point(256, 28);
			this.change_button.Name = "change_button";
			this.change_button.Size = new System.Drawing.Size(64, 24);
			this.change_button.TabIndex = 14;
			this.change_button.Text = "Change...";
			this.change_button.Click += new System.EventHandler(this.change_button_Click);
			// 
			// save2_button
			// 
			this.save2_button.Location = new System.Drawing.Point(256, 216);
			this.save2_button.Name = "save2_button";
			this.save2_button.Size = new System.Drawing.Size(48, 24);
			this.save2_button.TabIndex = 13;
			this.save2_button.Text = "Save";
			this.save2_button.Click += new System.EventHandler(this.save_button_Click);
			// 
			// load2_button
			// 
			this.load2_button.Location = new System.Drawing.Point(184, 216);
			this.load2_button.Name = "load2_button";
			this.load2_button.Size = new System.Drawing.Size(64, 24);
			this.load2_button.TabIndex = 12;
			this.load2_button.Text = "Load";
			this.load2_button.Click += new System.EventHandler(this.load_button_Click);
			// 
			// cancel2_button
			// 
			this.cancel2_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel2_button.Location = new System.Drawing.Point(104, 216);
			this.cancel2_button.Name = "cancel2_button";
			this.cancel2_button.Size = new System.Drawing.Size(72, 24);
			this.cancel2_button.TabIndex = 11;
			this.cancel2_button.Text = "Cancel";
			// 
			// ok2_button
			// 
			this.ok2_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok2_button.Location = new System.Drawing.Point(24, 216);
			this.ok2_button.Name = "ok2_button";
			this.ok2_button.Size = new System.Drawing.Size(72, 24);
			this.ok2_button.TabIndex = 10;
			this.ok2_button.Text = "Apply";
			// 
			// color_pictureBox
			// 
			this.color_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color_pictureBox.Location = new System.Drawing.Point(208, 24);
			this.color_pictureBox.Name = "color_pictureBox";
			this.color_pictureBox.Size = new System.Drawing.Size(40, 32);
			this.color_pictureBox.TabIndex = 3;
			this.color_pictureBox.TabStop = false;
			// 
			// color_label
			// 
			this.color_label.Location = new System.Drawing.Point(208, 8);
			this.color_label.Name = "color_label";
			this.color_label.Size = new System.Drawing.Size(40, 16);
			this.color_label.TabIndex = 2;
			this.color_label.Text = "Color:";
			// 
			// displayItem_listBox
			// 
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
			this.displayItem_listBox.Location = new System.Drawing.Point(8, 24);
			this.displayItem_listBox.Name = "displayItem_listBox";
			this.displayItem_listBox.Size = new System.Drawing.Size(192, 186);
			this.displayItem_listBox.TabIndex = 1;
			this.displayItem_listBox.SelectedIndexChanged += new System.EventHandler(this.displayItem_listBox_SelectedIndexChanged);
			// 
			// displayItem_label
			// 
			this.displayItem_label.Location = new System.Drawing.Point(8, 8);
			this.displayItem_label.Name = "displayItem_label";
			this.displayItem_label.Size = new System.Drawing.Size(72, 16);
			this.displayItem_label.TabIndex = 0;
			this.displayItem_label.Text = "Display item:";
			// 
			// OptionsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(330, 272);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "OptionsForm";
			this.Text = "Application Preferences";
			this.tabControl1.ResumeLayout(false);
			this.rendering_tabPage.ResumeLayout(false);
			this.positionVectors_groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.vectorLength_textBox)).EndInit();
			this.movementSettings_groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mouseSensitivity_trackBar)).EndInit();
			this.generalSettings_groupBox.ResumeLayout(false);
			this.fontAndColors_tabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions handling different events of this form

		/// <summary>
		/// Unpacks the selected item's colour and fills the whole client area of the swatch with
		/// it. The fill is drawn straight through CreateGraphics, so it lasts only until the
		/// picture box next repaints itself.
		/// </summary>
		private unsafe void displayItem_listBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A cleared selection (index -1) has no swatch to paint.
			if (displayItem_listBox.SelectedIndex < 0)
			{
				return;
			}
			int color = this.colors[displayItem_listBox.SelectedIndex];
			Color c;
			int b, g, r;

			// For example, 0xFF8000 unpacks to b = 0x00, g = 0x80 and r = 0xFF, which is red 255,
			// green 128, blue 0.
			b = color & 0xFF;
			g = (color >> 8) & 0xFF;
			r = (color >> 16) & 0xFF;

			Graphics gra = this.color_pictureBox.CreateGraphics();
			c = 
				Color.FromArgb(r, g, b);
			SolidBrush brush = new SolidBrush(c);
			gra.FillRectangle
				(brush, 
				0, 
				0, 
				this.color_pictureBox.ClientSize.Width, 
				this.color_pictureBox.ClientSize.Height );
			// The brush and the Graphics both wrap GDI handles, so they are released right after
			// the single fill.
			brush.Dispose();
			gra.Dispose();
        }

        /// <summary>
        /// Seeds a colour dialog with the selected item's current colour. On OK it stores the new
        /// colour and repaints the swatch. If the user cancels, or no item is selected, the entry
        /// is left unchanged.
        /// </summary>
        private unsafe void change_button_Click(object sender, System.EventArgs e)
        {
            int Current;
            Color c;
            int blue, green, red, color;

            Current = displayItem_listBox.SelectedIndex;
            if (Current < 0)
            {
                return;
            }
            color = this.colors[Current];
            blue = color & 0xFF;
            green = (color >> 8) & 0xFF;
            red = (color >> 16) & 0xFF;

            ColorDialog colorDlg = new ColorDialog();
            colorDlg.Color = Color.FromArgb(red, green, blue);

            if (colorDlg.ShowDialog() == DialogResult.OK) 
            {
				red = colorDlg.Color.R;
				green = colorDlg.Color.G;
				blue = colorDlg.Color.B;

				// This reverses the unpacking: red 255, green 128 and blue 0 give ((255<<8 |
				// 128)<<8) | 0 = 0xFF8000 = 16744448. Any alpha from the dialog is dropped.
				this.colors[Current] = (((red << 8) | green) << 8) | blue;
                
                Graphics gra = this.color_pictureBox.CreateGraphics();
                c = 
                    Color.FromArgb(red, green, blue);
                SolidBrush brush = new SolidBrush(c);
                gra.FillRectangle
                    (brush, 
                    0, 
                    0, 
                    this.color_pictureBox.ClientSize.Width, 
                    this.color_pictureBox.ClientSize.Height );
                brush.Dispose();
                gra.Dispose();
            }
        }

        /// <summary>
        /// The Load buttons on both tabs use this handler, and its filter accepts .3po and .3px
        /// files.
        /// </summary>
        private void load_button_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog opnDlg = new OpenFileDialog();

            opnDlg.Filter = "VSDPos Layout Files (*.3po;*.3px)|*.3po;*.3px";
            if (opnDlg.ShowDialog() == DialogResult.OK) 
            {
            }
        }

        /// <summary>
        /// The Save buttons on both tabs use this handler. The file lists four 0/1 flags (texture
        /// filtering, wireframe, grid, flat shading), then sensitivity, then 0, then the vector
        /// length text, then the colours. A reader depends on this exact line order.
        /// </summary>
        private unsafe void save_button_Click(object sender, System.EventArgs e)
        {
            StreamWriter writer = null;
            SaveFileDialog SaveDlg = new SaveFileDialog();
            SaveDlg.Filter = "VSDPos Layout Files (*.3px)|*.3px";

            if (SaveDlg.ShowDialog() == DialogResult.OK) 
            {
                string FileName = SaveDlg.FileName;
                try 
                {
                    writer = new StreamWriter(new FileStream(FileName, FileMode.Create));
                    if(textureFiltering_checkBox.Checked == true)
                    {
                        writer.WriteLine("1");
                    }
                    else
                    {
                        writer.WriteLine("0");
                    }
                    if(wireframe_checkBox.Checked == true)
                    {
                        writer.WriteLine("1");
                    }
                    else
                    {
                        writer.WriteLine("0");
                    }
                    if(showGrid_checkBox.Checked == true)
                    {
                        writer.WriteLine("1");
                    }
                    else
                    {
                        writer.WriteLine("0");
                    }
                    if(flatShading_checkBox.Checked == true)
                    {
                        writer.WriteLine("1");
                    }
                    else
                    {
                        writer.WriteLine("0");
                    }
                    writer.WriteLine(Convert.ToString(mouseSensitivity_trackBar.Value));
                    // The sixth line is always written as 0, which keeps the vector length on line
                    // seven.
                    writer.WriteLine("0");
                    writer.WriteLine(vectorLength_textBox.Text);
                    // Writes 256 entries, the full 1024-byte block, not just the 13 listed items.
                    // Each entry is written as a signed decimal int.
                    for(int a = 0; a < 256; a++)
                    {
                        writer.WriteLine(Convert.ToString(this.colors[a]));
                    }
                    // Closing flushes the writer's buffer; if it is skipped, the file can be left
                    // incomplete.
                    writer.Close();
                }
                catch (Exception ex) 
                {
                    // The user is told the settings were not saved, and the file is closed.
                    VSDSupport.Messages.ShowMessageBox("Visual Show Director System Message", ex.Message);
                    // writer stays null when opening the FileStream failed, so it is closed only
                    // if it was created.
                    if (writer != null)
                        writer.Close();
                }
            }
        }

        #endregion
	}
}
