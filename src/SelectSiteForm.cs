using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VSDComponents;


namespace QuaviVel
{
	/// <summary>
	/// Summary description for SelectSiteForm.
	/// </summary>

	public partial class SelectSiteForm : System.Windows.Forms.Form
	{
		public Infragistics.Win.Misc.UltraLabel selectSites_ultraLabel;
		public Infragistics.Win.Misc.UltraButton apply_ultraButton;
		public Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		public System.Windows.Forms.ListView site_listView;
		
		private System.Collections.ArrayList siteList;
		public Localization.SDLocalization.MsgTexts messages;
		private System.ComponentModel.Container components;

	
		
		public SelectSiteForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			siteList = new System.Collections.ArrayList();
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources=new System.Resources.ResourceManager(typeof(SelectSiteForm));
			this.selectSites_ultraLabel=new Infragistics.Win.Misc.UltraLabel();
			this.site_listView=new System.Windows.Forms.ListView();
			this.apply_ultraButton=new Infragistics.Win.Misc.UltraButton();
			this.cancel_ultraButton=new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// selectSites_ultraLabel
			// 
			this.selectSites_ultraLabel.Location=new System.Drawing.Point(8, 8);
			this.selectSites_ultraLabel.Name="selectSites_ultraLabel";
			this.selectSites_ultraLabel.Size=new System.Drawing.Size(176, 16);
			this.selectSites_ultraLabel.TabIndex=0;
			this.selectSites_ultraLabel.Text="Select the sites to import:";
			// 
			// site_listView
			// 
			this.site_listView.Location=new System.Drawing.Point(8, 24);
			this.site_listView.Name="site_listView";
			this.site_listView.Size=new System.Drawing.Size(256, 128);
			this.site_listView.TabIndex=1;
			this.site_listView.View=System.Windows.Forms.View.List;
			// 
			// apply_ultraButton
			// 
			this.apply_ultraButton.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.apply_ultraButton.Location=new System.Drawing.Point(104, 160);
			this.apply_ultraButton.Name="apply_ultraButton";
			this.apply_ultraButton.Size=new System.Drawing.Size(80, 24);
			this.apply_ultraButton.TabIndex=2;
			this.apply_ultraButton.Text="Apply";
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location=new System.Drawing.Point(192, 160);
			this.cancel_ultraButton.Name="cancel_ultraButton";
			this.cancel_ultraButton.Size=new System.Drawing.Size(72, 24);
			this.cancel_ultraButton.TabIndex=3;
			this.cancel_ultraButton.Text="Cancel";
			// 
			// SelectSiteForm
			// 
			this.AutoScaleBaseSize=new System.Drawing.Size(5, 15);
			this.ClientSize=new System.Drawing.Size(274, 192);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.apply_ultraButton);
			this.Controls.Add(this.site_listView);
			this.Controls.Add(this.selectSites_ultraLabel);
			this.Font=new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon=MyResourceManager.GetResourceObject(resources, "$this.Icon") as System.Drawing.Icon;
			this.Name="SelectSiteForm";
			this.Text="Select Sites";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
