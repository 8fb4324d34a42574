namespace QuaviVel
{
	using Localization;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Data;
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
	/// Summary description for MainWizardForm.
	/// </summary>
	public class MainWizardForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.title_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.message_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.options_ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ok_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.showWizard_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.options_ultraOptionSet)).BeginInit();
			this.SuspendLayout();
			// 
			// title_ultraLabel
			// 
			this.title_ultraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.title_ultraLabel.Location = new System.Drawing.Point(8, 16);
			this.title_ultraLabel.Name = "title_ultraLabel";
			this.title_ultraLabel.Size = new System.Drawing.Size(464, 23);
			this.title_ultraLabel.TabIndex = 0;
			this.title_ultraLabel.Text = "Welcome to the QuaviVel Project Wizard!";
			// 
			// message_ultraLabel
			// 
			this.message_ultraLabel.Location = new System.Drawing.Point(8, 64);
			this.message_ultraLabel.Name = "message_ultraLabel";
			this.message_ultraLabel.Size = new System.Drawing.Size(168, 23);
			this.message_ultraLabel.TabIndex = 1;
			this.message_ultraLabel.Text = "Select the proper operation:";
			// 
			// options_ultraOptionSet
			// 
			this.options_ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.options_ultraOptionSet.CheckedIndex = 0;
			this.options_ultraOptionSet.ItemAppearance = appearance1;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Create a new Project";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Import an old Project";
			this.options_ultraOptionSet.Items.Add(valueListItem1);
			this.options_ultraOptionSet.Items.Add(valueListItem2);
			this.options_ultraOptionSet.ItemSpacingVertical = 40;
			this.options_ultraOptionSet.Location = new System.Drawing.Point(96, 120);
			this.options_ultraOptionSet.Name = "options_ultraOptionSet";
			this.options_ultraOptionSet.Size = new System.Drawing.Size(296, 104);
			this.options_ultraOptionSet.TabIndex = 2;
			this.options_ultraOptionSet.Text = "Create a new Project";
			// 
			// ok_ultraButton
			// 
			this.ok_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok_ultraButton.Location = new System.Drawing.Point(320, 264);
			this.ok_ultraButton.Name = "ok_ultraButton";
			this.ok_ultraButton.TabIndex = 3;
			this.ok_ultraButton.Text = "Ok";
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location = new System.Drawing.Point(400, 264);
			this.cancel_ultraButton.Name = "cancel_ultraButton";
			this.cancel_ultraButton.TabIndex = 5;
			this.cancel_ultraButton.Text = "Cancel";
			// 
			// showWizard_ultraCheckEditor
			// 
			this.showWizard_ultraCheckEditor.Location = new System.Drawing.Point(8, 264);
			this.showWizard_ultraCheckEditor.Name = "showWizard_ultraCheckEditor";
			this.showWizard_ultraCheckEditor.Size = new System.Drawing.Size(216, 20);
			this.showWizard_ultraCheckEditor.TabIndex = 6;
			this.showWizard_ultraCheckEditor.Text = "Show Wizard at startup";
			// 
			// MainWizardForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(482, 296);
			this.ControlBox = false;
			this.Controls.Add(this.showWizard_ultraCheckEditor);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.ok_ultraButton);
			this.Controls.Add(this.title_ultraLabel);
			this.Controls.Add(this.message_ultraLabel);
			this.Controls.Add(this.options_ultraOptionSet);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MainWizardForm";
			this.Text = "QuaviVel Project Wizard";
			this.Load += new System.EventHandler(this.MainWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.options_ultraOptionSet)).EndInit();
			this.ResumeLayout(false);

		}
		private Infragistics.Win.Misc.UltraLabel title_ultraLabel;
		private Infragistics.Win.Misc.UltraLabel message_ultraLabel;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet options_ultraOptionSet;
		private Infragistics.Win.Misc.UltraButton ok_ultraButton;
		private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor showWizard_ultraCheckEditor;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// If InitializeComponent throws, the half-built form is disposed before the exception goes
		/// on, so the controls made so far are released.
		/// </summary>
		public MainWizardForm()
		{
			//
			// Required for Windows Form Designer support
			//
			try {
				InitializeComponent();
			} catch { Dispose(); throw; }
		}

		/// <summary>
		/// Replaces the designer's English texts with ones from the QuaviVel message file. The
		/// language is the "language" key of visual.cfg in the ShowDirector folder under APPDATA.
		/// </summary>
		private void MainWizardForm_Load(object sender, System.EventArgs e) {
			VSDSupport.VisualConfigFile visualConfigFile=new VSDSupport.VisualConfigFile();
			string configurationFolder=Environment.GetEnvironmentVariable("APPDATA")+"\\ShowDirector";
			visualConfigFile.Load(configurationFolder+"\\visual.cfg");

			Localization.SDLocalization.MsgTexts messages=new Localization.SDLocalization.MsgTexts();
			messages.messageFileName="QuaviVel";
			messages.language(visualConfigFile.GetValue("language"));
			
			title_ultraLabel.Text=messages.getMessage("Frm3DPProjectWizard_Title");
			message_ultraLabel.Text=messages.getMessage("Frm3DPProjectWizard_Message1");
			// Index 0 is the create option and index 1 the import option, so CheckedIndex 0 means
			// create; this order must match the designer's two items.
			options_ultraOptionSet.Items[0].DisplayText=messages.getMessage("Frm3DPProjectWizard_CreateNewProject");
			options_ultraOptionSet.Items[1].DisplayText=messages.getMessage("Frm3DPProjectWizard_ImportOldProject");
			showWizard_ultraCheckEditor.Text=messages.getMessage("Frm3DPProjectWizard_ShowWizardAtStartup");
			ok_ultraButton.Text=messages.getMessage("Txt3DPOKButton");
			cancel_ultraButton.Text=messages.getMessage("Txt3DPCancelButton");
		}
	}
}
