/*
 * Shows a fixed dialog offering three ways to start a project, a startup-wizard checkbox, and
 * OK/Cancel buttons that close it with DialogResult OK or Cancel. InitializeComponent builds the
 * controls with English text. On Load, that text is replaced by messages in the language read from
 * a config file under APPDATA. The option set and checkbox are public so their state can be read
 * after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuaviVel
{
    using Localization;

    /// <summary>
    /// This form acts as a wizard for starting a QuaviVel project
    /// </summary>
    public class SiteWizardForm : System.Windows.Forms.Form
    {
        private Infragistics.Win.Misc.UltraLabel title_ultraLabel;
        private Infragistics.Win.Misc.UltraLabel message_ultraLabel;
        
        /// <summary> The wizard options </summary>
        public Infragistics.Win.UltraWinEditors.UltraOptionSet options_ultraOptionSet;
        
        /// <summary> Flag that denotes if the wizard should be shown at startup </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor showWizard_ultraCheckEditor;
        private Infragistics.Win.Misc.UltraButton cancel_ultraButton;
        private Infragistics.Win.Misc.UltraButton ok_ultraButton;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SiteWizardForm()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended and the option set is wrapped in BeginInit/EndInit until every
        /// control is configured and added; the first option starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.title_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.message_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.options_ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.showWizard_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.ok_ultraButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.options_ultraOptionSet)).BeginInit();
            this.SuspendLayout();
            // 
            // title_ultraLabel
            // 
            this.title_ultraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title_ultraLabel.Location = new System.Drawing.Point(8, 16);
            this.title_ultraLabel.Name = "title_ultraLabel";
            this.title_ultraLabel.Size = new System.Drawing.Size(464, 23);
            this.title_ultraLabel.TabIndex = 1;
            this.title_ultraLabel.Text = "Welcome to the QuaviVel Project Wizard!";
            // 
            // message_ultraLabel
            // 
            this.message_ultraLabel.Location = new System.Drawing.Point(8, 64);
            this.message_ultraLabel.Name = "message_ultraLabel";
            this.message_ultraLabel.Size = new System.Drawing.Size(464, 32);
            this.message_ultraLabel.TabIndex = 2;
            this.message_ultraLabel.Text = "A project is made of one or more sites. What do you want to do?";
            // 
            // options_ultraOptionSet
            // 
            this.options_ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.options_ultraOptionSet.ItemAppearance = appearance1;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Create a new Site";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Create a site with ground picture and some positions";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Create a site with a certain number of front pictures";
            this.options_ultraOptionSet.Items.Add(valueListItem1);
            this.options_ultraOptionSet.Items.Add(valueListItem2);
            this.options_ultraOptionSet.Items.Add(valueListItem3);
            this.options_ultraOptionSet.ItemSpacingVertical = 40;
            this.options_ultraOptionSet.Location = new System.Drawing.Point(96, 96);
            this.options_ultraOptionSet.Name = "options_ultraOptionSet";
            this.options_ultraOptionSet.Size = new System.Drawing.Size(312, 160);
            this.options_ultraOptionSet.CheckedIndex = 0;
            this.options_ultraOptionSet.TabIndex = 3;
            // 
            // showWizard_ultraCheckEditor
            // 
            this.showWizard_ultraCheckEditor.Location = new System.Drawing.Point(8, 264);
            this.showWizard_ultraCheckEditor.Name = "showWizard_ultraCheckEditor";
            this.showWizard_ultraCheckEditor.Size = new System.Drawing.Size(216, 20);
            this.showWizard_ultraCheckEditor.TabIndex = 9;
            this.showWizard_ultraCheckEditor.Text = "Show Wizard at startup";
            // 
            // cancel_ultraButton
            // 
            this.cancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_ultraButton.Location = new System.Drawing.Point(400, 264);
            this.cancel_ultraButton.Name = "cancel_ultraButton";
            this.cancel_ultraButton.TabIndex = 8;
            this.cancel_ultraButton.Text = "Cancel";
            // 
            // ok_ultraButton
            // 
            this.ok_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_ultraButton.Location = new System.Drawing.Point(320, 264);
            this.ok_ultraButton.Name = "ok_ultraButton";
            this.ok_ultraButton.TabIndex = 7;
            this.ok_ultraButton.Text = "Ok";
            // 
            // SiteWizardForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 296);
            this.ControlBox = false;
            this.Controls.Add(this.showWizard_ultraCheckEditor);
            this.Controls.Add(this.cancel_ultraButton);
            this.Controls.Add(this.ok_ultraButton);
            this.Controls.Add(this.options_ultraOptionSet);
            this.Controls.Add(this.message_ultraLabel);
            this.Controls.Add(this.title_ultraLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SiteWizardForm";
            this.Text = "QuaviVel Project Wizard";
            this.Load += new System.EventHandler(this.SiteWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.options_ultraOptionSet)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs after InitializeComponent, so these messages overwrite the designer's English
        /// defaults.
        /// </summary>
        private void SiteWizardForm_Load(object sender, System.EventArgs e)
        {
            Localization.SDLocalization.MsgTexts texts;

            VSDSupport.VisualConfigFile config_file = new VSDSupport.VisualConfigFile();
            // If APPDATA is unset, the null concatenates as empty, giving the relative path
            // "\ShowDirector".
            string app_data = System.Environment.GetEnvironmentVariable( "APPDATA" ) + @"\ShowDirector";
            config_file.Load( app_data + @"\visual.cfg" );

            texts = new Localization.SDLocalization.MsgTexts();
            texts.messageFileName = "QuaviVel";
            texts.language( config_file.GetValue( "language" ) );

            this.title_ultraLabel.Text = texts.getMessage( "Frm3DPProjectWizard_Title" );
            this.message_ultraLabel.Text = texts.getMessage( "Frm3DPProjectWizard_Message2" );
            // Indexes 0 to 2 follow the Add order in InitializeComponent, so reordering items
            // there means reordering these keys.
            this.options_ultraOptionSet.Items[ 0 ].DisplayText = texts.getMessage( "Frm3DPProjectWizard_CreateNewSite" );
            this.options_ultraOptionSet.Items[ 1 ].DisplayText = texts.getMessage( "Frm3DPProjectWizard_CreateNewGroundPicture" );
            this.options_ultraOptionSet.Items[ 2 ].DisplayText = texts.getMessage( "Frm3DPProjectWizard_CreateNewGroupOfPictures" );
            this.showWizard_ultraCheckEditor.Text = texts.getMessage( "Frm3DPProjectWizard_ShowWizardAtStartup" );
            this.ok_ultraButton.Text = texts.getMessage( "Txt3DPOKButton" );
            this.cancel_ultraButton.Text = texts.getMessage( "Txt3DPCancelButton" );
        }
    }
}
