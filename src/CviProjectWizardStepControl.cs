/*
 * Presents three radio-button groups, each in its own panel, for a new project's output type,
 * runtime support level and starter source file. One shared options object is the single source of
 * truth. Each CheckedChanged handler writes its choice into it and calls SyncUiState, which
 * re-derives every button's Checked state and the runtime group's Enabled state from those
 * options. OnLoad runs the same sync, so the page first shows whatever the options already hold,
 * including choices made before the page was last left.
 */
namespace NationalInstruments.Cvi
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    /// <summary>
    /// This class defines the UI layout and behavior of the "Options" step.
    /// </summary>
    internal class CviProjectWizardStepControl : WizardStepControl
    {
        #region Constant definitions
        
        private const int NumberOfTabItems = 3;

        private const string WizardOptionsSetting = "WIZARD_OPTIONS";

        private const string TargetOptionStateError
            = "Unreachable State - Unaccounted target option.";
        #endregion

        #region Private Data Members

        /// <summary>
        /// Shared with the owning step and updated on every selection, so the choices stay in it
        /// after this control is hidden.
        /// </summary>
        private CviProjectWizardOptions _wizardOptions;
        /// <summary>
        /// Each panel is a separate container, so Windows Forms keeps the radio buttons exclusive
        /// only within their own group.
        /// </summary>
        private System.Windows.Forms.Panel _targetPanel;
        private System.Windows.Forms.Label _targetLabel;
        private System.Windows.Forms.RadioButton _targetExeRadioButton;
        private System.Windows.Forms.RadioButton _targetDllRadioButton;
        private System.Windows.Forms.RadioButton _targetLibRadioButton;
        private System.Windows.Forms.Panel _rtSupportPanel;
        private System.Windows.Forms.Label _rtSupportLabel;
        private System.Windows.Forms.RadioButton _fullRtSupportRadioButton;
        private System.Windows.Forms.RadioButton _instrDriverRtSupportRadioButton;
        private System.Windows.Forms.Panel _codeGenPanel;
        private System.Windows.Forms.Label _codeGenLabel;
        private System.Windows.Forms.RadioButton _cppFileRadioButton;
        private System.Windows.Forms.RadioButton _cFileRadioButton;
        private System.Windows.Forms.RadioButton _noSourceRadioButton;
        private System.ComponentModel.Container components = null;

        #endregion

        /// <summary>
        /// Without an argument the control gets a fresh options object that no step shares.
        /// </summary>
        public CviProjectWizardStepControl() : this(new CviProjectWizardOptions())
        {
        }

        public CviProjectWizardStepControl(CviProjectWizardOptions wizardOptions)
        {
            InitializeComponent();

            // Store away the wizard options for tracking the state of selection
            _wizardOptions = wizardOptions;

            // Localize static strings
            _targetLabel.Text = Resources.CviProjectWizard_StepWindow_TargetLabel;
            _targetExeRadioButton.Text = Resources.CviProjectWizard_StepWindow_ExeRadioButton;
            _targetDllRadioButton.Text = Resources.CviProjectWizard_StepWindow_DllRadioButton;
            _targetLibRadioButton.Text = Resources.CviProjectWizard_StepWindow_LibRadioButton;
    
            _rtSupportLabel.Text = Resources.CviProjectWizard_StepWindow_RtSupportLabel;
            _fullRtSupportRadioButton.Text = Resources.CviProjectWizard_StepWindow_FullRtSupportRadioButton;
            _instrDriverRtSupportRadioButton.Text = Resources.CviProjectWizard_StepWindow_InstrDriverRtSupportRadioButton;

            _codeGenLabel.Text = Resources.CviProjectWizard_StepWindow_CodeGenLabel;
            _cppFileRadioButton.Text = Resources.CviProjectWizard_StepWindow_CppFileRadioButton;
            _cFileRadioButton.Text = Resources.CviProjectWizard_StepWindow_CFileRadioButton;
            _noSourceRadioButton.Text = Resources.CviProjectWizard_StepWindow_NoSourceRadioButton;

            // The handlers are attached after InitializeComponent, so designer setup never raises
            // them. CheckedChanged fires for both the button being checked and the one being
            // cleared, and each handler acts only on the first.
            _targetExeRadioButton.CheckedChanged += new EventHandler(OnExeChecked);
            _targetDllRadioButton.CheckedChanged += new EventHandler(OnDllChecked);
            _targetLibRadioButton.CheckedChanged += new EventHandler(OnLibChecked);

            _fullRtSupportRadioButton.CheckedChanged 
                += new EventHandler(OnFullRtChecked);
            _instrDriverRtSupportRadioButton.CheckedChanged 
                += new EventHandler(OnInstrDriverChecked);

            _cppFileRadioButton.CheckedChanged += new EventHandler(OnCppFileChecked);
            _cFileRadioButton.CheckedChanged += new EventHandler(OnCFileChecked);
            _noSourceRadioButton.CheckedChanged += new EventHandler(OnNoSourceChecked);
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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Copies the stored options into the buttons before the page is first drawn.
            SyncUiState();
            // Forces a repaint straight away, so the new Checked and Enabled states are visible at
            // once.
            this.Refresh();
        }

        #endregion

        #region Private helper functions

        /// <summary>
        /// This function, based on the wizard options, syncs up the state of the 
        /// controls on the form.
        /// </summary>
        private void SyncUiState()
        {
            // Set up the Target section.
            _targetExeRadioButton.Checked = (_wizardOptions.Target == TargetOption.Exe);
            _targetDllRadioButton.Checked = (_wizardOptions.Target == TargetOption.Dll);
            _targetLibRadioButton.Checked = (_wizardOptions.Target == TargetOption.Lib);

            // Set up the RT Support section.
            _fullRtSupportRadioButton.Checked
                = (_wizardOptions.Runtime == RtSupportOption.Full);
            // If Runtime is neither Full nor InstrDriver, both runtime buttons end up unchecked.
            // The code group below follows the same rule for an unmatched Code value.
            _instrDriverRtSupportRadioButton.Checked
                = (_wizardOptions.Runtime == RtSupportOption.InstrDriver);

            // Set up the Code Gen section.
            _cppFileRadioButton.Checked = (_wizardOptions.Code == CodeGenOption.CppFile);
            _cFileRadioButton.Checked = (_wizardOptions.Code == CodeGenOption.CFile);
            _noSourceRadioButton.Checked = (_wizardOptions.Code == CodeGenOption.None);

            // Enable the RT Support options only for the targets they apply to.
            switch (_wizardOptions.Target)
            {

                // Exe and Dll enable both runtime buttons. Lib disables them but leaves their
                // Checked state and the stored Runtime as they were, so switching back to Exe or
                // Dll restores the earlier choice. A Target matching no case leaves Enabled
                // unchanged.
                case TargetOption.Exe:
                    _fullRtSupportRadioButton.Enabled = true;
                    _instrDriverRtSupportRadioButton.Enabled = true;
                    break;
                case TargetOption.Dll:
                    _fullRtSupportRadioButton.Enabled = true;
                    _instrDriverRtSupportRadioButton.Enabled = true;
                    break;
                case TargetOption.Lib:
                    _fullRtSupportRadioButton.Enabled = false;
                    _instrDriverRtSupportRadioButton.Enabled = false;
                    break;
            }
        }

        #endregion

        #region Radio button check event handlers.

        private void OnExeChecked(object sender, EventArgs e)
        {
            // SyncUiState sets Checked on the buttons, which can raise these handlers again. The
            // Checked test keeps the handler of a button being cleared from writing anything.
            if (_targetExeRadioButton.Checked)
            {
                _wizardOptions.Target = TargetOption.Exe;
                SyncUiState();
            }
        }

        private void OnDllChecked(object sender, EventArgs e)
        {
            if (_targetDllRadioButton.Checked)
            {
                _wizardOptions.Target = TargetOption.Dll;
                SyncUiState();
            }
        }

        private void OnLibChecked(object sender, EventArgs e)
        {
            if (_targetLibRadioButton.Checked)
            {
                _wizardOptions.Target = TargetOption.Lib;
                SyncUiState();
            }
        }

        /// <summary>
        /// The runtime buttons can be clicked only while enabled, which means only for Exe or Dll
        /// targets.
        /// </summary>
        private void OnFullRtChecked(object sender, EventArgs e)
        {
            if (_fullRtSupportRadioButton.Checked)
            {
                _wizardOptions.Runtime = RtSupportOption.Full;
                SyncUiState();
            }
        }

        private void OnInstrDriverChecked(object sender, EventArgs e)
        {
            if (_instrDriverRtSupportRadioButton.Checked)
            {
                _wizardOptions.Runtime = RtSupportOption.InstrDriver;
                SyncUiState();
            }
        }

        /// <summary>
        /// Any code choice is allowed with every target; only the runtime group depends on Target.
        /// </summary>
        private void OnCppFileChecked(object sender, EventArgs e)
        {
            if (_cppFileRadioButton.Checked)
            {
                _wizardOptions.Code = CodeGenOption.CppFile;
                SyncUiState();
            }
        }

        private void OnCFileChecked(object sender, EventArgs e)
        {
            if (_cFileRadioButton.Checked)
            {
                _wizardOptions.Code = CodeGenOption.CFile;
                SyncUiState();
            }
        }

        private void OnNoSourceChecked(object sender, EventArgs e)
        {
            if (_noSourceRadioButton.Checked)
            {
                _wizardOptions.Code = CodeGenOption.None;
                SyncUiState();
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._rtSupportPanel = new System.Windows.Forms.Panel();
            this._instrDriverRtSupportRadioButton = new System.Windows.Forms.RadioButton();
            this._fullRtSupportRadioButton = new System.Windows.Forms.RadioButton();
            this._rtSupportLabel = new System.Windows.Forms.Label();
            this._codeGenPanel = new System.Windows.Forms.Panel();
            this._noSourceRadioButton = new System.Windows.Forms.RadioButton();
            this._cFileRadioButton = new System.Windows.Forms.RadioButton();
            this._cppFileRadioButton = new System.Windows.Forms.RadioButton();
            this._codeGenLabel = new System.Windows.Forms.Label();
            this._targetPanel = new System.Windows.Forms.Panel();
            this._targetLibRadioButton = new System.Windows.Forms.RadioButton();
            this._targetDllRadioButton = new System.Windows.Forms.RadioButton();
            this._targetExeRadioButton = new System.Windows.Forms.RadioButton();
            this._targetLabel = new System.Windows.Forms.Label();
            this._rtSupportPanel.SuspendLayout();
            this._codeGenPanel.SuspendLayout();
            this._targetPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _rtSupportPanel
            // 
            this._rtSupportPanel.Controls.Add(this._instrDriverRtSupportRadioButton);
            this._rtSupportPanel.Controls.Add(this._fullRtSupportRadioButton);
            this._rtSupportPanel.Controls.Add(this._rtSupportLabel);
            this._rtSupportPanel.Location = new System.Drawing.Point(244, 4);
            this._rtSupportPanel.Name = "_rtSupportPanel";
            this._rtSupportPanel.Size = new System.Drawing.Size(232, 104);
            this._rtSupportPanel.TabIndex = 1;
            // 
            // _instrDriverRtSupportRadioButton
            // 
            this._instrDriverRtSupportRadioButton.Location = new System.Drawing.Point(24, 56);
            this._instrDriverRtSupportRadioButton.Name = "_instrDriverRtSupportRadioButton";
            this._instrDriverRtSupportRadioButton.Size = new System.Drawing.Size(200, 19);
            this._instrDriverRtSupportRadioButton.TabIndex = 1;
            this._instrDriverRtSupportRadioButton.TabStop = true;
            // 
            // _fullRtSupportRadioButton
            // 
            this._fullRtSupportRadioButton.Location = new System.Drawing.Point(24, 32);
            this._fullRtSupportRadioButton.Name = "_fullRtSupportRadioButton";
            this._fullRtSupportRadioButton.Size = new System.Drawing.Size(200, 19);
            this._fullRtSupportRadioButton.TabIndex = 0;
            this._fullRtSupportRadioButton.TabStop = true;
            // 
            // _rtSupportLabel
            // 
            this._rtSupportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rtSupportLabel.Location = new System.Drawing.Point(8, 8);
            this._rtSupportLabel.Name = "_rtSupportLabel";
            this._rtSupportLabel.Size = new System.Drawing.Size(216, 16);
            this._rtSupportLabel.TabIndex = 0;
            // 
            // _codeGenPanel
            // 
            this._codeGenPanel.Controls.Add(this._noSourceRadioButton);
            this._codeGenPanel.Controls.Add(this._cFileRadioButton);
            this._codeGenPanel.Controls.Add(this._cppFileRadioButton);
            this._codeGenPanel.Controls.Add(this._codeGenLabel);
            this._codeGenPanel.Location = new System.Drawing.Point(4, 124);
            this._codeGenPanel.Name = "_codeGenPanel";
            this._codeGenPanel.Size = new System.Drawing.Size(232, 104);
            this._codeGenPanel.TabIndex = 2;
            // 
            // _noSourceRadioButton
            // 
            this._noSourceRadioButton.Location = new System.Drawing.Point(24, 80);
            this._noSourceRadioButton.Name = "_noSourceRadioButton";
            this._noSourceRadioButton.Size = new System.Drawing.Size(200, 19);
            this._noSourceRadioButton.TabIndex = 2;
            this._noSourceRadioButton.TabStop = true;
            // 
            // _cFileRadioButton
            // 
            this._cFileRadioButton.Location = new System.Drawing.Point(24, 56);
            this._cFileRadioButton.Name = "_cFileRadioButton";
            this._cFileRadioButton.Size = new System.Drawing.Size(200, 19);
            this._cFileRadioButton.TabIndex = 1;
            this._cFileRadioButton.TabStop = true;
            // 
            // _cppFileRadioButton
            // 
            this._cppFileRadioButton.Location = new System.Drawing.Point(24, 32);
            this._cppFileRadioButton.Name = "_cppFileRadioButton";
            this._cppFileRadioButton.Size = new System.Drawing.Size(200, 19);
            this._cppFileRadioButton.TabIndex = 0;
            this._cppFileRadioButton.TabStop = true;
            // 
            // _codeGenLabel
            // 
            this._codeGenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._codeGenLabel.Location = new System.Drawing.Point(8, 8);
            this._codeGenLabel.Name = "_codeGenLabel";
            this._codeGenLabel.Size = new System.Drawing.Size(216, 16);
            this._codeGenLabel.TabIndex = 0;
            // 
            // _targetPanel
            // 
            this._targetPanel.Controls.Add(this._targetLibRadioButton);
            this._targetPanel.Controls.Add(this._targetDllRadioButton);
            this._targetPanel.Controls.Add(this._targetExeRadioButton);
            this._targetPanel.Controls.Add(this._targetLabel);
            this._targetPanel.Location = new System.Drawing.Point(4, 4);
            this._targetPanel.Name = "_targetPanel";
            this._targetPanel.Size = new System.Drawing.Size(232, 104);
            this._targetPanel.TabIndex = 0;
            // 
            // _targetLibRadioButton
            // 
            this._targetLibRadioButton.Location = new System.Drawing.Point(24, 80);
            this._targetLibRadioButton.Name = "_targetLibRadioButton";
            this._targetLibRadioButton.Size = new System.Drawing.Size(216, 19);
            this._targetLibRadioButton.TabIndex = 2;
            this._targetLibRadioButton.TabStop = true;
            // 
            // _targetDllRadioButton
            // 
            this._targetDllRadioButton.Location = new System.Drawing.Point(24, 56);
            this._targetDllRadioButton.Name = "_targetDllRadioButton";
            this._targetDllRadioButton.Size = new System.Drawing.Size(216, 19);
            this._targetDllRadioButton.TabIndex = 1;
            this._targetDllRadioButton.TabStop = true;
            // 
            // _targetExeRadioButton
            // 
            this._targetExeRadioButton.Location = new System.Drawing.Point(24, 32);
            this._targetExeRadioButton.Name = "_targetExeRadioButton";
            this._targetExeRadioButton.Size = new System.Drawing.Size(216, 19);
            this._targetExeRadioButton.TabIndex = 0;
            this._targetExeRadioButton.TabStop = true;
            // 
            // _targetLabel
            // 
            this._targetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._targetLabel.Location = new System.Drawing.Point(8, 8);
            this._targetLabel.Name = "_targetLabel";
            this._targetLabel.Size = new System.Drawing.Size(216, 16);
            this._targetLabel.TabIndex = 0;
            // 
            // CviProjectWizardStepControl
            // 
            this.Controls.Add(this._targetPanel);
            this.Controls.Add(this._rtSupportPanel);
            this.Controls.Add(this._codeGenPanel);
            this.Name = "CviProjectWizardStepControl";
            this.Size = new System.Drawing.Size(496, 379);
            this._rtSupportPanel.ResumeLayout(false);
            this._codeGenPanel.ResumeLayout(false);
            this._targetPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
