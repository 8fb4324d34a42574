namespace QuaviVel
{
	using Localization;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using VsdPosViewport;
	using System.Runtime.Serialization.Formatters.Soap;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTabControl;
	using Microsoft.Win32;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;

	/// <summary>
	/// Description of PrintSetupForm.
	/// </summary>
	public class PrintSetupForm : System.Windows.Forms.Form
	{
		public void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintSetupForm));
			Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			this.printingOptions_groupBox = new System.Windows.Forms.GroupBox();
			this.printingOptions_ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.ok_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.printingOptions_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.printingOptions_ultraOptionSet)).BeginInit();
			this.SuspendLayout();
			// 
			// printingOptions_groupBox
			// 
			this.printingOptions_groupBox.Controls.Add(this.printingOptions_ultraOptionSet);
			this.printingOptions_groupBox.Location = new System.Drawing.Point(0, 0);
			this.printingOptions_groupBox.Name = "printingOptions_groupBox";
			this.printingOptions_groupBox.Size = new System.Drawing.Size(208, 96);
			this.printingOptions_groupBox.TabIndex = 0;
			this.printingOptions_groupBox.TabStop = false;
			this.printingOptions_groupBox.Text = "Printing Options";
			// 
			// printingOptions_ultraOptionSet
			// 
			this.printingOptions_ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.printingOptions_ultraOptionSet.ItemAppearance = appearance136;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Front View";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Left View";
			valueListItem3.DataValue = "ValueListItem2";
			valueListItem3.DisplayText = "Top View";
			valueListItem4.DataValue = "ValueListItem3";
			valueListItem4.DisplayText = "Perspective View";
			this.printingOptions_ultraOptionSet.Items.Add(valueListItem1);
			this.printingOptions_ultraOptionSet.Items.Add(valueListItem2);
			this.printingOptions_ultraOptionSet.Items.Add(valueListItem3);
			this.printingOptions_ultraOptionSet.Items.Add(valueListItem4);
			this.printingOptions_ultraOptionSet.Location = new System.Drawing.Point(8, 24);
			this.printingOptions_ultraOptionSet.Name = "printingOptions_ultraOptionSet";
			this.printingOptions_ultraOptionSet.Size = new System.Drawing.Size(192, 64);
			this.printingOptions_ultraOptionSet.TabIndex = 0;
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location = new System.Drawing.Point(128, 104);
			this.cancel_ultraButton.Name = "cancel_ultraButton";
			this.cancel_ultraButton.TabIndex = 1;
			this.cancel_ultraButton.Text = "Cancel";
			// 
			// ok_ultraButton
			// 
			this.ok_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok_ultraButton.Location = new System.Drawing.Point(48, 104);
			this.ok_ultraButton.Name = "ok_ultraButton";
			this.ok_ultraButton.TabIndex = 2;
			this.ok_ultraButton.Text = "OK";
			// 
			// PrintSetupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(208, 134);
			this.Controls.Add(this.ok_ultraButton);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.printingOptions_groupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(VSDComponents.MyResourceManager.GetResourceObject(resources, "$this.Icon")));
			this.Name = "PrintSetupForm";
			this.Text = "Printing Options";
			this.Load += new System.EventHandler(this.PrintSetupForm_Load);
			this.printingOptions_groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.printingOptions_ultraOptionSet)).EndInit();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.GroupBox printingOptions_groupBox;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet printingOptions_ultraOptionSet;
		private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		private Infragistics.Win.Misc.UltraButton ok_ultraButton;
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Must be assigned before the form is shown: the Load handler reads it with no null check,
		/// and this class never assigns it.
		/// </summary>
		public Localization.SDLocalization.MsgTexts messages;
		private void PrintSetupForm_Load(object sender, System.EventArgs e)
		{
			printingOptions_groupBox.Text=messages.getMessage("Txt3DPPrintOptionsForm_PrintingOptions");
			// The designer items are dropped and rebuilt with localized text. The order front,
			// left, top, perspective gives the indexes 0 to 3 that CheckedIndex reports.
			printingOptions_ultraOptionSet.Items.Clear();
			printingOptions_ultraOptionSet.Items.Add(messages.getMessage("Txt3DPPrintOptionsForm_FrontView"));
			printingOptions_ultraOptionSet.Items.Add(messages.getMessage("Txt3DPPrintOptionsForm_LeftView"));
			printingOptions_ultraOptionSet.Items.Add(messages.getMessage("Txt3DPPrintOptionsForm_TopView"));
			printingOptions_ultraOptionSet.Items.Add(messages.getMessage("Txt3DPPrintOptionsForm_PerspectiveView"));
			// The items are new, so the first view starts checked.
			printingOptions_ultraOptionSet.CheckedIndex = 0;
			ok_ultraButton.Text=messages.getMessage("Txt3DPOKButton");
			cancel_ultraButton.Text=messages.getMessage("Txt3DPCancelButton");
		}
		/// <summary>
		/// A throw from InitializeComponent disposes the form before rethrowing.
		/// </summary>
		public PrintSetupForm () {
			//
			// Required for Windows Form Designer support
			//
			try {
				InitializeComponent();
			} catch { Dispose(); throw; }
		}
	}
}
