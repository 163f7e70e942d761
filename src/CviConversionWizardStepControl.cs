/*
 * Lets the user name an existing .prj project file, either by typing it or by browsing, and ties
 * the wizard's Finish button to that choice. Leaving the text box and confirming the file dialog
 * both run ValidateProjectPath. That method shows or clears an ErrorProvider icon beside the box
 * and enables Finish only for a non-empty path to an existing file with a .prj extension. It then
 * records the path in the shared options object. Validation reads this.WizardDialog, so the dialog
 * must be assigned before either event can fire.
 */
namespace NationalInstruments.Cvi
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;


    /// <summary>
    /// This class defines the UI layout and behavior of the "Conversion Wizard" step.
    /// </summary>
    internal class CviConversionWizardStepControl : WizardStepControl
    {
        #region Constant definitions
        
        private const int NumberOfTabItems = 2;
        private const string FilterPart1 = " (*";
        private const string FilterPart2 = ")|*";

        private const string WizardOptionsSetting = "WIZARD_OPTIONS";

        #endregion

        #region Private Data Members

        /// <summary>
        /// Shared with the owning step; this control writes only ProjectPath, and only after a path
        /// passes every check.
        /// </summary>
        private CviConversionWizardOptions _wizardOptions;
        private System.Windows.Forms.Label _instructionsLabel;
        private System.Windows.Forms.Button _browseButton;
        private System.Windows.Forms.TextBox _projectTextBox;
        private System.Windows.Forms.ErrorProvider _wizardError;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.ComponentModel.Container components = null;

        #endregion

        /// <summary>
        /// Without an argument the control gets a fresh options object that no step shares.
        /// </summary>
        public CviConversionWizardStepControl() : this(new CviConversionWizardOptions())
        {
        }

        public CviConversionWizardStepControl(CviConversionWizardOptions wizardOptions)
        {
            InitializeComponent();

            // Store away the wizard options for tracking the state of selection
            _wizardOptions = wizardOptions;

            // Localize static strings
            _instructionsLabel.Text = Resources.CviConversionWizard_StepWindow_InstructionsLabel;
            _browseButton.Text = Resources.CviConversionWizard_StepWindow_BrowseButton;

            // The text before the bar is the label the dialog shows, and the pattern after it
            // limits the listed files to .prj.
            _openFileDialog.Filter = Resources.CviConversionWizard_StepWindow_DialogFilter 
                + " (*.prj)|*.prj";
            _openFileDialog.Title = Resources.CviConversionWizard_StepWindow_DialogTitle;
        }
        
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Event handlers

        /// <summary>
        /// Runs whenever focus leaves the box, even if nothing was typed, so the empty-path error
        /// can appear at once.
        /// </summary>
        private void OnProjectPathLeave(object sender, System.EventArgs e)
        {
            ValidateProjectPath(_projectTextBox.Text);
        }

        private void OnProjectPathBrowseClicked(object sender, System.EventArgs e)
        {
            if (_openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The box is filled first, so a later Leave event re-checks the same path.
                _projectTextBox.Text = _openFileDialog.FileName;
                ValidateProjectPath(_openFileDialog.FileName);
            }
        }

        #endregion

        #region Private helper functions

        /// <summary>
        /// This function validates the input project file path entered by the end 
        /// user and enables/disables the Finish Button appropriately.
        /// 
        /// Valid project file path is one that is not empty and that specifies a 
        /// CVI project file (*.prj) that exists in the filesystem.
        /// </summary>
        /// <param name="projectPath">
        /// The project file path specified by the end user.
        /// </param>
        private void ValidateProjectPath(string projectPath)
        {
            // Should not allow empty project path.
            if (projectPath == string.Empty)
            {
                // Only the exact empty string is caught here; a path made of spaces goes on to the
                // existence check.
                UpdateErrorProvider(true, Resources.CviConversionWizard_StepWindow_ProjectPathEmpty);
                this.WizardDialog.FinishButton.Enabled = false;
                return;
            }
            // Should not allow a project path that does not map to an existing file.
            if (!File.Exists(projectPath))
            {
                // File.Exists is false for a directory or an inaccessible path, so those fail here
                // before the extension is checked.
                UpdateErrorProvider(true, Resources.CviConversionWizard_StepWindow_FileDoesNotExist);
                this.WizardDialog.FinishButton.Enabled = false;
                return;
            }
            // Should not allow a project path that is not a CVI project file.
            if (string.Compare(Path.GetExtension(projectPath), ".prj", true) != 0)
            {
                // Reached when the extension differs, ignoring case: "A.PRJ" passes, while
                // "x.prj.bak" ends up here because GetExtension yields ".bak".
                UpdateErrorProvider(true, Resources.CviConversionWizard_StepWindow_FileIsNotCviProject);
                this.WizardDialog.FinishButton.Enabled = false;
                return;
            }

            UpdateErrorProvider(false, string.Empty);
            this.WizardDialog.FinishButton.Enabled = true;

            // Every failure returns before this line, so ProjectPath keeps the last valid path
            // even while Finish is disabled.
            _wizardOptions.ProjectPath = projectPath;
        }

        private void UpdateErrorProvider(bool isError, string errorMessage)
        {
            if (!isError)
            {
                // An empty message makes the ErrorProvider remove its icon.
                _wizardError.SetError(_projectTextBox, String.Empty);
                return;
            }
            // The negative padding pulls the icon 8 pixels back, so it overlaps the box's right
            // edge.
            _wizardError.SetIconAlignment(_projectTextBox, ErrorIconAlignment.MiddleRight);
            _wizardError.SetIconPadding(_projectTextBox, -8);
            _wizardError.SetError(_projectTextBox, errorMessage);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._projectTextBox = new System.Windows.Forms.TextBox();
            this._browseButton = new System.Windows.Forms.Button();
            this._instructionsLabel = new System.Windows.Forms.Label();
            this.components = new System.ComponentModel.Container();
            this._wizardError = new System.Windows.Forms.ErrorProvider(this.components);
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.components.Add(this._openFileDialog);
            ((System.ComponentModel.ISupportInitialize)(this._wizardError)).BeginInit();
            this.SuspendLayout();
            // 
            // _projectTextBox
            // 
            this._projectTextBox.Location = new System.Drawing.Point(4, 44);
            this._projectTextBox.Name = "_projectTextBox";
            this._projectTextBox.Size = new System.Drawing.Size(464, 20);
            this._projectTextBox.TabIndex = 0;
            this._projectTextBox.Leave += new System.EventHandler(this.OnProjectPathLeave);
            // 
            // _browseButton
            // 
            this._browseButton.Location = new System.Drawing.Point(4, 68);
            this._browseButton.Name = "_browseButton";
            this._browseButton.Size = new System.Drawing.Size(80, 23);
            this._browseButton.TabIndex = 1;
            this._browseButton.Click += new System.EventHandler(this.OnProjectPathBrowseClicked);
            // 
            // _instructionsLabel
            // 
            this._instructionsLabel.Location = new System.Drawing.Point(4, 4);
            this._instructionsLabel.Name = "_instructionsLabel";
            this._instructionsLabel.Size = new System.Drawing.Size(464, 32);
            this._instructionsLabel.TabIndex = 0;
            // 
            // _wizardError
            // 
            this._wizardError.ContainerControl = this;
            // 
            // _openFileDialog
            // 
            this._openFileDialog.DefaultExt = "prj";
            // 
            // CviConversionWizardStepControl
            // 
            this.Controls.Add(this._instructionsLabel);
            this.Controls.Add(this._browseButton);
            this.Controls.Add(this._projectTextBox);
            this.Name = "CviConversionWizardStepControl";
            this.Size = new System.Drawing.Size(496, 368);
            ((System.ComponentModel.ISupportInitialize)(this._wizardError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
