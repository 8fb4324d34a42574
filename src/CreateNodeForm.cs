/*
 * Builds a small fixed-border dialog with a label, a text editor for the node name, and OK and
 * Cancel buttons whose DialogResult values close it; the editor is public so the typed name can be
 * read once the dialog returns.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;


namespace QuaviVel
{
	/// <summary>
	/// Dialog asking for the name of a new node.
	/// </summary>
	public class CreateNodeForm : System.Windows.Forms.Form
	{
		public Infragistics.Win.Misc.UltraLabel nodeName_ultraLabel;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor nodeName_ultraTextEditor;
		public Infragistics.Win.Misc.UltraButton cancel_ultraButton;
		public Infragistics.Win.Misc.UltraButton ok_ultraButton;
        // Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;
        
		public CreateNodeForm()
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
				// If building the controls throws, the form is disposed before the exception is
				// rethrown unchanged.
				Dispose(true);
				throw;
			}
		}
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.nodeName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.nodeName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.ok_ultraButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.nodeName_ultraTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // nodeName_ultraLabel
            // 
            this.nodeName_ultraLabel.Location = new System.Drawing.Point(8, 8);
            this.nodeName_ultraLabel.Name = "nodeName_ultraLabel";
            this.nodeName_ultraLabel.Size = new System.Drawing.Size(120, 16);
            this.nodeName_ultraLabel.TabIndex = 0;
            this.nodeName_ultraLabel.Text = "Node Name:";
            // 
            // nodeName_ultraTextEditor
            // 
            this.nodeName_ultraTextEditor.Location = new System.Drawing.Point(128, 8);
            this.nodeName_ultraTextEditor.Name = "nodeName_ultraTextEditor";
            this.nodeName_ultraTextEditor.Size = new System.Drawing.Size(160, 21);
            this.nodeName_ultraTextEditor.TabIndex = 1;
            // 
            // cancel_ultraButton
            // 
            this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_ultraButton.Location = new System.Drawing.Point(216, 40);
            this.cancel_ultraButton.Name = "cancel_ultraButton";
            this.cancel_ultraButton.TabIndex = 2;
            this.cancel_ultraButton.Text = "Cancel";
            // 
            // ok_ultraButton
            // 
            this.ok_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_ultraButton.Location = new System.Drawing.Point(136, 40);
            this.ok_ultraButton.Name = "ok_ultraButton";
            this.ok_ultraButton.TabIndex = 3;
            this.ok_ultraButton.Text = "OK";
            // 
            // CreateNodeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(298, 72);
            this.Controls.Add(this.ok_ultraButton);
            this.Controls.Add(this.cancel_ultraButton);
            this.Controls.Add(this.nodeName_ultraTextEditor);
            this.Controls.Add(this.nodeName_ultraLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CreateNodeForm";
            this.Text = "Create New Node...";
            ((System.ComponentModel.ISupportInitialize)(this.nodeName_ultraTextEditor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

	}
}
