/*
 * Lays out a fixed-border dialog with four labelled text editors for the project name, author,
 * description and password, plus Create and Cancel buttons that set DialogResult to OK or Cancel.
 * Every control is a public field, so values can be read or preset from outside once the
 * constructor has run InitializeComponent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace QuaviVel
{
	/// <summary>
	/// Dialog for creating or editing the current project's details.
	/// </summary>
	public class EditProjectForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label projectName_label;
		public System.Windows.Forms.Label author_label;
		public System.Windows.Forms.Label description_label;
		public System.Windows.Forms.Label password_label;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor projectName_text;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor author_text;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor description_text;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor password_text;
		public Infragistics.Win.Misc.UltraButton createApply_ultraButton;
		public Infragistics.Win.Misc.UltraButton cancel_ultraButton;
        // Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;

		public EditProjectForm()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				
				InitializeComponent();
				

			}
			catch
			{
				// On a failure while building controls, the form is disposed and the original
				// exception rethrown unchanged.
				Dispose(true);
				throw;
			}
		}

	
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditProjectForm));
            this.projectName_label = new System.Windows.Forms.Label();
            this.author_label = new System.Windows.Forms.Label();
            this.description_label = new System.Windows.Forms.Label();
            this.password_label = new System.Windows.Forms.Label();
            this.projectName_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.author_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.description_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.password_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.createApply_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.projectName_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.author_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.password_text)).BeginInit();
            this.SuspendLayout();
            // 
            // projectName_label
            // 
            this.projectName_label.Location = new System.Drawing.Point(8, 8);
            this.projectName_label.Name = "projectName_label";
            this.projectName_label.Size = new System.Drawing.Size(128, 16);
            this.projectName_label.TabIndex = 0;
            this.projectName_label.Text = "Project Name:";
            // 
            // author_label
            // 
            this.author_label.Location = new System.Drawing.Point(8, 32);
            this.author_label.Name = "author_label";
            this.author_label.Size = new System.Drawing.Size(128, 16);
            this.author_label.TabIndex = 2;
            this.author_label.Text = "Author:";
            // 
            // description_label
            // 
            this.description_label.Location = new System.Drawing.Point(8, 56);
            this.description_label.Name = "description_label";
            this.description_label.Size = new System.Drawing.Size(128, 16);
            this.description_label.TabIndex = 4;
            this.description_label.Text = "Description:";
            // 
            // password_label
            // 
            this.password_label.Location = new System.Drawing.Point(8, 80);
            this.password_label.Name = "password_label";
            this.password_label.Size = new System.Drawing.Size(128, 16);
            this.password_label.TabIndex = 6;
            this.password_label.Text = "Password:";
            // 
            // projectName_text
            // 
            this.projectName_text.Location = new System.Drawing.Point(144, 4);
            this.projectName_text.Name = "projectName_text";
            this.projectName_text.Size = new System.Drawing.Size(152, 24);
            this.projectName_text.TabIndex = 1;
            // 
            // author_text
            // 
            this.author_text.Location = new System.Drawing.Point(144, 28);
            this.author_text.Name = "author_text";
            this.author_text.Size = new System.Drawing.Size(152, 24);
            this.author_text.TabIndex = 2;
            // 
            // description_text
            // 
            this.description_text.Location = new System.Drawing.Point(144, 52);
            this.description_text.Name = "description_text";
            this.description_text.Size = new System.Drawing.Size(152, 24);
            this.description_text.TabIndex = 3;
            // 
            // password_text
            // 
            this.password_text.Location = new System.Drawing.Point(144, 76);
            this.password_text.Name = "password_text";
            this.password_text.Size = new System.Drawing.Size(152, 24);
            this.password_text.TabIndex = 4;
            // 
            // createApply_ultraButton
            // 
            this.createApply_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.createApply_ultraButton.Location = new System.Drawing.Point(144, 104);
            this.createApply_ultraButton.Name = "createApply_ultraButton";
            this.createApply_ultraButton.Size = new System.Drawing.Size(72, 24);
            this.createApply_ultraButton.TabIndex = 5;
            this.createApply_ultraButton.Text = "Create";
            // 
            // cancel_ultraButton
            // 
            this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_ultraButton.Location = new System.Drawing.Point(224, 104);
            this.cancel_ultraButton.Name = "cancel_ultraButton";
            this.cancel_ultraButton.Size = new System.Drawing.Size(72, 24);
            this.cancel_ultraButton.TabIndex = 6;
            this.cancel_ultraButton.Text = "Cancel";
            // 
            // EditProjectForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(306, 136);
            this.Controls.Add(this.cancel_ultraButton);
            this.Controls.Add(this.createApply_ultraButton);
            this.Controls.Add(this.password_text);
            this.Controls.Add(this.description_text);
            this.Controls.Add(this.author_text);
            this.Controls.Add(this.projectName_text);
            this.Controls.Add(this.password_label);
            this.Controls.Add(this.description_label);
            this.Controls.Add(this.author_label);
            this.Controls.Add(this.projectName_label);
            this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = VSDComponents.MyResourceManager.GetResourceObject(resources, "$this.Icon") as System.Drawing.Icon;
            this.Name = "EditProjectForm";
            this.Text = "Edit Current Project";
            ((System.ComponentModel.ISupportInitialize)(this.projectName_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.author_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.password_text)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
