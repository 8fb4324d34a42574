namespace QuaviVel
{
	using Localization;
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.IO;
	using System.Windows.Forms;
	using VsdPosViewport;
	using System.Runtime.Serialization.Formatters.Soap;
	using VSDSupport;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTabControl;
	using Microsoft.Win32;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;

	/// <summary>
	/// Summary description for RearrangePathForm.
	/// </summary>
	public class RearrangePathForm : System.Windows.Forms.Form
	{
		private RichTextBox paths_richTextBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public RearrangePathForm()
		{
			//
			// Required for Windows Form Designer support
			//
			try {
				InitializeComponent();
			} catch { Dispose(); throw; }
		}
		/// <summary>
		/// Lists each entry as "[OK] - path" if the file exists and "[--] - path" if not, one line
		/// per entry in list order. An entry that is not a string reads as null, which File.Exists
		/// reports as missing, so it shows as "[--] - " with no path. The text box is created in
		/// the constructor, so this can run before the form is shown.
		/// </summary>
		public void SetPaths(ArrayList strings) {
			// Cleared first so a second call replaces the list rather than adding to it.
			paths_richTextBox.Text = "";
			int i, len = strings.Count;
			string str;
			for (i = 0; i < len; i++) {
				str = strings[i] as string;
				if (File.Exists(str)) {
					paths_richTextBox.Text += "[OK] - " + str + "\n";
				}
				else {
					paths_richTextBox.Text += "[--] - " + str + "\n";
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RearrangePathForm));
			this.caption1_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.caption2_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.caption3_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.rearrange_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.paths_richTextBox = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// caption1_ultraLabel
			// 
			this.caption1_ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.caption1_ultraLabel.Location = new System.Drawing.Point(8, 8);
			this.caption1_ultraLabel.Name = "caption1_ultraLabel";
			this.caption1_ultraLabel.Size = new System.Drawing.Size(424, 32);
			this.caption1_ultraLabel.TabIndex = 0;
			this.caption1_ultraLabel.Text = "The following is the list of all the files references in the .pos file. Files mar" +
				"ked with a [--] are missing in the selected media. ";
			// 
			// caption2_ultraLabel
			// 
			this.caption2_ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.caption2_ultraLabel.Location = new System.Drawing.Point(8, 48);
			this.caption2_ultraLabel.Name = "caption2_ultraLabel";
			this.caption2_ultraLabel.Size = new System.Drawing.Size(424, 32);
			this.caption2_ultraLabel.TabIndex = 1;
			this.caption2_ultraLabel.Text = "To rearrange the missing paths, please click on the Rearrange button.";
			// 
			// caption3_ultraLabel
			// 
			this.caption3_ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.caption3_ultraLabel.Location = new System.Drawing.Point(8, 80);
			this.caption3_ultraLabel.Name = "caption3_ultraLabel";
			this.caption3_ultraLabel.Size = new System.Drawing.Size(424, 23);
			this.caption3_ultraLabel.TabIndex = 2;
			this.caption3_ultraLabel.Text = "Note: the files will be restored to the .pos path";
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location = new System.Drawing.Point(352, 336);
			this.cancel_ultraButton.Name = "cancel_ultraButton";
			this.cancel_ultraButton.TabIndex = 3;
			this.cancel_ultraButton.Text = "Cancel";
			// 
			// rearrange_ultraButton
			// 
			this.rearrange_ultraButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.rearrange_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.rearrange_ultraButton.Location = new System.Drawing.Point(272, 336);
			this.rearrange_ultraButton.Name = "rearrange_ultraButton";
			this.rearrange_ultraButton.TabIndex = 2;
			this.rearrange_ultraButton.Text = "Rearrange";
			// 
			// paths_richTextBox
			// 
			this.paths_richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.paths_richTextBox.Location = new System.Drawing.Point(8, 104);
			this.paths_richTextBox.Name = "paths_richTextBox";
			this.paths_richTextBox.ReadOnly = true;
			this.paths_richTextBox.Size = new System.Drawing.Size(416, 224);
			this.paths_richTextBox.TabIndex = 1;
			this.paths_richTextBox.Text = "";
			// 
			// RearrangePathForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(440, 366);
			this.Controls.Add(this.paths_richTextBox);
			this.Controls.Add(this.rearrange_ultraButton);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.caption3_ultraLabel);
			this.Controls.Add(this.caption2_ultraLabel);
			this.Controls.Add(this.caption1_ultraLabel);
			this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(VSDComponents.MyResourceManager.GetResourceObject(resources, "$this.Icon")));
			this.Name = "RearrangePathForm";
			this.Text = "Rearrange Paths...";
			this.Load += new System.EventHandler(this.RearrangePathForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
		private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		private Infragistics.Win.Misc.UltraButton rearrange_ultraButton;
		private Infragistics.Win.Misc.UltraLabel caption1_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel caption2_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel caption3_ultraLabel;
		private Localization.SDLocalization.MsgTexts messages;

		/// <summary>
		/// Loads the language from visual.cfg and swaps the caption and button texts. The path list
		/// written by SetPaths is left as it is.
		/// </summary>
		private void RearrangePathForm_Load(object sender, System.EventArgs e)
		{
			VSDSupport.VisualConfigFile visualconfigfileobject=new VSDSupport.VisualConfigFile();
			string configurationfilepath=Environment.GetEnvironmentVariable("APPDATA")+"\\ShowDirector";
			visualconfigfileobject.Load(configurationfilepath+"\\visual.cfg");
			
			messages=new Localization.SDLocalization.MsgTexts();
			messages.messageFileName="QuaviVel";
			messages.language(visualconfigfileobject.GetValue("language"));

			caption1_ultraLabel.Text=messages.getMessage("Txt3DPRearrangeForm_Caption1");
			caption2_ultraLabel.Text=messages.getMessage("Txt3DPRearrangeForm_Caption2");
			caption3_ultraLabel.Text=messages.getMessage("Txt3DPRearrangeForm_Caption3");
			rearrange_ultraButton.Text=messages.getMessage("Txt3DPRearrangeForm_Rearrange");
			cancel_ultraButton.Text=messages.getMessage("Txt3DPRearrangeForm_Cancel");
		}
	}
}
