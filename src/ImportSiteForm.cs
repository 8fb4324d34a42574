using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuaviVel
{
	/// <summary>
	/// Summary description for ImportSiteForm.
	/// </summary>
	public class ImportSiteForm : System.Windows.Forms.Form
	{
		public Infragistics.Win.Misc.UltraLabel sitesToImport_ultraLabel;
		public Infragistics.Win.Misc.UltraLabel siteFilename_ultraLabel;
		public Infragistics.Win.Misc.UltraButton importFromProject_ultraButton;
		public Infragistics.Win.Misc.UltraButton convertOldProject_ultraButton;
		public Infragistics.Win.Misc.UltraButton apply_ultraButton;
		public Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		public System.Windows.Forms.ListView site_listView;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor siteFilename_ultraTextEditor;
		public Infragistics.Win.Misc.UltraButton deleteSelectedSites_ultraButton;
		public Localization.SDLocalization.MsgTexts messages;
		private System.Windows.Forms.Button importSite_button;
		public System.Collections.ArrayList siteList;
		private System.ComponentModel.Container components;

		public ImportSiteForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Holds SiteDescriptor entries only, since UpdateList and the selection handler cast
			// each entry back to that type.
			siteList = new System.Collections.ArrayList();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(ImportSiteForm));
			this.sitesToImport_ultraLabel=new Infragistics.Win.Misc.UltraLabel();
			this.site_listView=new System.Windows.Forms.ListView();
			this.siteFilename_ultraLabel=new Infragistics.Win.Misc.UltraLabel();
			this.siteFilename_ultraTextEditor=new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.importFromProject_ultraButton=new Infragistics.Win.Misc.UltraButton();
			this.convertOldProject_ultraButton=new Infragistics.Win.Misc.UltraButton();
			this.apply_ultraButton=new Infragistics.Win.Misc.UltraButton();
			this.cancel_ultraButton=new Infragistics.Win.Misc.UltraButton();
			this.deleteSelectedSites_ultraButton=new Infragistics.Win.Misc.UltraButton();
			this.importSite_button=new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.siteFilename_ultraTextEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// sitesToImport_ultraLabel
			// 
			this.sitesToImport_ultraLabel.Location=new System.Drawing.Point(8, 8);
			this.sitesToImport_ultraLabel.Name="sitesToImport_ultraLabel";
			this.sitesToImport_ultraLabel.Size=new System.Drawing.Size(176, 16);
			this.sitesToImport_ultraLabel.TabIndex=0;
			this.sitesToImport_ultraLabel.Text="Sites to import:";
			// 
			// site_listView
			// 
			this.site_listView.Location=new System.Drawing.Point(8, 24);
			this.site_listView.Name="site_listView";
			this.site_listView.Size=new System.Drawing.Size(176, 147);
			this.site_listView.TabIndex=1;
			this.site_listView.UseCompatibleStateImageBehavior=false;
			this.site_listView.View=System.Windows.Forms.View.List;
			this.site_listView.SelectedIndexChanged+=new System.EventHandler(this.site_listView_SelectedIndexChanged);
			// 
			// siteFilename_ultraLabel
			// 
			this.siteFilename_ultraLabel.Location=new System.Drawing.Point(192, 8);
			this.siteFilename_ultraLabel.Name="siteFilename_ultraLabel";
			this.siteFilename_ultraLabel.Size=new System.Drawing.Size(176, 16);
			this.siteFilename_ultraLabel.TabIndex=2;
			this.siteFilename_ultraLabel.Text="Site Filename:";
			// 
			// siteFilename_ultraTextEditor
			// 
			this.siteFilename_ultraTextEditor.AutoSize=true;
			this.siteFilename_ultraTextEditor.Location=new System.Drawing.Point(192, 24);
			this.siteFilename_ultraTextEditor.Name="siteFilename_ultraTextEditor";
			this.siteFilename_ultraTextEditor.Size=new System.Drawing.Size(280, 24);
			this.siteFilename_ultraTextEditor.TabIndex=2;
			// 
			// importFromProject_ultraButton
			// 
			this.importFromProject_ultraButton.Location=new System.Drawing.Point(192, 54);
			this.importFromProject_ultraButton.Name="importFromProject_ultraButton";
			this.importFromProject_ultraButton.Size=new System.Drawing.Size(120, 24);
			this.importFromProject_ultraButton.TabIndex=3;
			this.importFromProject_ultraButton.Text="Import from project";
			this.importFromProject_ultraButton.Click+=new System.EventHandler(this.importFromProject_ultraButton_Click);
			// 
			// convertOldProject_ultraButton
			// 
			this.convertOldProject_ultraButton.Location=new System.Drawing.Point(192, 86);
			this.convertOldProject_ultraButton.Name="convertOldProject_ultraButton";
			this.convertOldProject_ultraButton.Size=new System.Drawing.Size(120, 24);
			this.convertOldProject_ultraButton.TabIndex=4;
			this.convertOldProject_ultraButton.Text="Convert old project";
			this.convertOldProject_ultraButton.Click+=new System.EventHandler(this.convertOldProject_ultraButton_Click);
			// 
			// apply_ultraButton
			// 
			this.apply_ultraButton.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.apply_ultraButton.Location=new System.Drawing.Point(320, 176);
			this.apply_ultraButton.Name="apply_ultraButton";
			this.apply_ultraButton.Size=new System.Drawing.Size(80, 24);
			this.apply_ultraButton.TabIndex=6;
			this.apply_ultraButton.Text="Apply";
			// 
			// cancel_ultraButton
			// 
			this.cancel_ultraButton.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.cancel_ultraButton.Location=new System.Drawing.Point(408, 176);
			this.cancel_ultraButton.Name="cancel_ultraButton";
			this.cancel_ultraButton.Size=new System.Drawing.Size(72, 24);
			this.cancel_ultraButton.TabIndex=7;
			this.cancel_ultraButton.Text="Cancel";
			// 
			// deleteSelectedSites_ultraButton
			// 
			this.deleteSelectedSites_ultraButton.Location=new System.Drawing.Point(192, 118);
			this.deleteSelectedSites_ultraButton.Name="deleteSelectedSites_ultraButton";
			this.deleteSelectedSites_ultraButton.Size=new System.Drawing.Size(120, 24);
			this.deleteSelectedSites_ultraButton.TabIndex=5;
			this.deleteSelectedSites_ultraButton.Text="Delete selected sites";
			this.deleteSelectedSites_ultraButton.Click+=new System.EventHandler(this.deleteSelectedSites_ultraButton_Click);
			// 
			// importSite_button
			// 
			this.importSite_button.Location=new System.Drawing.Point(192, 148);
			this.importSite_button.Name="importSite_button";
			this.importSite_button.Size=new System.Drawing.Size(120, 23);
			this.importSite_button.TabIndex=8;
			this.importSite_button.Text="Import site...";
			this.importSite_button.UseVisualStyleBackColor=true;
			this.importSite_button.Click+=new System.EventHandler(this.importSite_button_Click);
			// 
			// ImportSiteForm
			// 
			this.AutoScaleBaseSize=new System.Drawing.Size(5, 15);
			this.ClientSize=new System.Drawing.Size(490, 208);
			this.Controls.Add(this.importSite_button);
			this.Controls.Add(this.deleteSelectedSites_ultraButton);
			this.Controls.Add(this.cancel_ultraButton);
			this.Controls.Add(this.apply_ultraButton);
			this.Controls.Add(this.convertOldProject_ultraButton);
			this.Controls.Add(this.importFromProject_ultraButton);
			this.Controls.Add(this.siteFilename_ultraTextEditor);
			this.Controls.Add(this.siteFilename_ultraLabel);
			this.Controls.Add(this.site_listView);
			this.Controls.Add(this.sitesToImport_ultraLabel);
			this.Font=new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon=resources.GetObject("$this.Icon") as System.Drawing.Icon;
			this.Name="ImportSiteForm";
			this.Text="Import sites";
			((System.ComponentModel.ISupportInitialize)(this.siteFilename_ultraTextEditor)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public void UpdateList()
		{
			string[] itemText = new string[1];
			site_listView.Items.Clear();
			for(int i = 0; i < siteList.Count; i++){
				SiteDescriptor site = (SiteDescriptor)(siteList[i]);
				itemText[0] = site.siteName;
				// An old project's tag takes precedence, so a site with both flags shows only "
				// [old project]".
				if(site.oldProject) itemText[0] += " [old project]";
				else if(site.externalSite) itemText[0] += " [extern site]";
				ListViewItem item = new ListViewItem(itemText);
				site_listView.Items.Add(item);
			}
		}

		private void importFromProject_ultraButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			
			openFileDialog1.Filter = "Visual Show Director 3D Position Files (*.POS)|*.pos";
			if(openFileDialog1.ShowDialog() ==	DialogResult.OK )
			{
				SelectSiteForm selectSiteForm = new SelectSiteForm();
				selectSiteForm.messages = this.messages;
				
				selectSiteForm.site_listView.BackColor = this.site_listView.BackColor;
				selectSiteForm.site_listView.ForeColor = this.site_listView.ForeColor;
				selectSiteForm.BackColor = this.BackColor;
				
				selectSiteForm.Text = messages.getMessage("Frm3DPSelectSiteForm_Title");
				selectSiteForm.selectSites_ultraLabel.Text = messages.getMessage("Frm3DPSelectSiteForm_SelectTheSitesToImport");
				
				selectSiteForm.LoadProject(openFileDialog1.FileName);
				
				// Sites are added only if the user confirmed with at least one row selected. Every
				// added site points to the same project file and differs only by name.
				if( (selectSiteForm.ShowDialog()==DialogResult.OK) && (selectSiteForm.site_listView.SelectedIndices.Count > 0) ){
					int selCount = selectSiteForm.site_listView.SelectedIndices.Count;
					for(int i = 0; i < selCount; i++){
						SiteDescriptor site = new SiteDescriptor();
						site.siteFilename = openFileDialog1.FileName;
						site.siteName = selectSiteForm.site_listView.Items[selectSiteForm.site_listView.SelectedIndices[i]].SubItems[0].Text;
						site.oldProject = false;
						site.externalSite = false;
						siteList.Add(site);
					}
					UpdateList();
				}
				// The selection dialog is disposed whether or not anything was imported.
				selectSiteForm.Dispose();
			}
		}

		private void convertOldProject_ultraButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Filter = "Visual Show Director Old 3D Position Files (*.POS)|*.pos";
			if(openFileDialog1.ShowDialog() ==	DialogResult.OK )
			{
				SiteDescriptor site = new SiteDescriptor();
				site.siteFilename = openFileDialog1.FileName;
				// The site name is the part after the last backslash, e.g. "C:\shows\a.pos" gives
				// "a.pos". With no backslash the index becomes -1, so the whole filename is kept.
				int charIndexStart = openFileDialog1.FileName.LastIndexOf("\\");
				if((charIndexStart < 0)||(charIndexStart >= openFileDialog1.FileName.Length))
					charIndexStart = -1;
				site.siteName = openFileDialog1.FileName.Substring(charIndexStart + 1);
				site.oldProject = true;
				site.externalSite = false;
				siteList.Add(site);
				UpdateList();
			}
			
		}

		private void site_listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// List view rows follow siteList order because UpdateList rebuilds them in that order,
			// so a row index is also a siteList index. With no row or several rows selected, the
			// filename box is cleared.
			if(site_listView.SelectedIndices.Count == 1){
				int selectedIndex = site_listView.SelectedIndices[0];
				this.siteFilename_ultraTextEditor.Text = ((SiteDescriptor)siteList[selectedIndex]).siteFilename;
			}else
				this.siteFilename_ultraTextEditor.Text = "";
		}

		private void deleteSelectedSites_ultraButton_Click(object sender, System.EventArgs e)
		{
			if((site_listView.SelectedIndices.Count > 0)&&(VSDSupport.Messages.AskMessageBox("","")))
			{
				int n = site_listView.SelectedIndices.Count;
				int[] selectedIndices = new int[n];
				// Remove from the highest index down, so each RemoveAt leaves the lower indices
				// still to be removed in place. With 1 and 3 selected in five sites, index 3 goes
				// first, then 1.
				int max = -1;
				for(int i = 0; i < n; i++){
					selectedIndices[i] = site_listView.SelectedIndices[i];
					if(selectedIndices[i] > max)max = selectedIndices[i];
				}
				for(int i = max; i >= 0; i--){
					for(int k = 0; k < n; k++){
						if(selectedIndices[k] == i){
							siteList.RemoveAt(i);
							break;
						}
					}
				}
				UpdateList();
			}
		}

		private void importSite_button_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			
			openFileDialog1.Filter = "Visual Show Director Site File (*.ste)|*.ste";
			if(openFileDialog1.ShowDialog() ==	DialogResult.OK )
			{
				SiteDescriptor site = new SiteDescriptor();
				site.siteFilename = openFileDialog1.FileName;
				// Same name rule as for old projects: the part after the last backslash, or the
				// whole filename if there is none.
				int charIndexStart = openFileDialog1.FileName.LastIndexOf("\\");
				if((charIndexStart < 0)||(charIndexStart >= openFileDialog1.FileName.Length))
					charIndexStart = -1;
				site.siteName = openFileDialog1.FileName.Substring(charIndexStart + 1);
				site.oldProject = false;
				site.externalSite = true;
				siteList.Add(site);
				UpdateList();
			}
		}
	}
}
