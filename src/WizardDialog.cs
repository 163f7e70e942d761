/*
 * The form that builds a wizard out of a list of steps. It hands itself to every step, which
 * creates each step's control, and then shows one step at a time: the step's title and description
 * in the header and its control in the page area, after the step's BeforeShow. Back and Next move
 * among the steps, Help opens the current step's topic, Finish lets every step save its settings
 * and closes with OK, and Cancel closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.Cvi
{
	/// <summary>
	/// The dialog that hosts the steps of one wizard.
	/// </summary>
	public class WizardDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel _headerPanel;
		private System.Windows.Forms.Label _titleLabel;
		private System.Windows.Forms.Label _descriptionLabel;
		private System.Windows.Forms.Panel _pagePanel;
		private System.Windows.Forms.Button _helpButton;
		private System.Windows.Forms.Button _backButton;
		private System.Windows.Forms.Button _nextButton;
		private System.Windows.Forms.Button _finishButton;
		private System.Windows.Forms.Button _cancelButton;
		private WizardStep[] _steps;
		private int _currentStep;

		/// <summary>
		/// C'tor.
		/// </summary>
		/// <param name="steps">The steps of the wizard, in the order they are shown.</param>
		public WizardDialog(params WizardStep[] steps)
		{
			InitializeComponent();
			_steps = steps;
			foreach (WizardStep step in _steps)
			{
				// Assigning the dialog creates the step's control and hands the dialog to it.
				step.WizardDialog = this;
			}
			ShowStep(0);
		}

		/// <summary>
		/// Shows a wizard modally and tells whether Finish closed it.
		/// </summary>
		internal static bool Run(params WizardStep[] steps)
		{
			using (WizardDialog dialog = new WizardDialog(steps))
			{
				return dialog.ShowDialog() == DialogResult.OK;
			}
		}

		public Button FinishButton
		{
			get
			{
				return _finishButton;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
				// Only the current step's control sits in the page area; the others are disposed here.
				foreach (WizardStep step in _steps)
					step.Control.Dispose();
			}
			base.Dispose( disposing );
		}

		private void ShowStep(int index)
		{
			WizardStep step = _steps[index];
			step.BeforeShow();
			_currentStep = index;
			this.Text = step.Title;
			_titleLabel.Text = step.Title;
			_descriptionLabel.Text = step.Description;
			_pagePanel.Controls.Clear();
			_pagePanel.Controls.Add(step.Control);
			_backButton.Enabled = index > 0;
			_nextButton.Enabled = index < _steps.Length - 1;
		}

		private void _help_Click(object sender, System.EventArgs e)
		{
			_steps[_currentStep].OnHelp();
		}

		private void _back_Click(object sender, System.EventArgs e)
		{
			ShowStep(_currentStep - 1);
		}

		private void _next_Click(object sender, System.EventArgs e)
		{
			ShowStep(_currentStep + 1);
		}

		private void _finish_Click(object sender, System.EventArgs e)
		{
			foreach (WizardStep step in _steps)
			{
				step.SaveWizardSettings();
			}
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._headerPanel = new System.Windows.Forms.Panel();
			this._titleLabel = new System.Windows.Forms.Label();
			this._descriptionLabel = new System.Windows.Forms.Label();
			this._pagePanel = new System.Windows.Forms.Panel();
			this._helpButton = new System.Windows.Forms.Button();
			this._backButton = new System.Windows.Forms.Button();
			this._nextButton = new System.Windows.Forms.Button();
			this._finishButton = new System.Windows.Forms.Button();
			this._cancelButton = new System.Windows.Forms.Button();
			this._headerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _headerPanel
			// 
			this._headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this._headerPanel.Controls.Add(this._titleLabel);
			this._headerPanel.Controls.Add(this._descriptionLabel);
			this._headerPanel.Location = new System.Drawing.Point(0, 0);
			this._headerPanel.Name = "_headerPanel";
			this._headerPanel.Size = new System.Drawing.Size(512, 64);
			this._headerPanel.TabIndex = 6;
			// 
			// _titleLabel
			// 
			this._titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._titleLabel.Location = new System.Drawing.Point(16, 8);
			this._titleLabel.Name = "_titleLabel";
			this._titleLabel.Size = new System.Drawing.Size(480, 16);
			this._titleLabel.TabIndex = 0;
			// 
			// _descriptionLabel
			// 
			this._descriptionLabel.Location = new System.Drawing.Point(32, 28);
			this._descriptionLabel.Name = "_descriptionLabel";
			this._descriptionLabel.Size = new System.Drawing.Size(464, 32);
			this._descriptionLabel.TabIndex = 1;
			// 
			// _pagePanel
			// 
			this._pagePanel.Location = new System.Drawing.Point(8, 72);
			this._pagePanel.Name = "_pagePanel";
			this._pagePanel.Size = new System.Drawing.Size(496, 380);
			this._pagePanel.TabIndex = 0;
			// 
			// _helpButton
			// 
			this._helpButton.Location = new System.Drawing.Point(8, 460);
			this._helpButton.Name = "_helpButton";
			this._helpButton.Size = new System.Drawing.Size(75, 23);
			this._helpButton.TabIndex = 5;
			this._helpButton.Text = "Help";
			this._helpButton.Click += new System.EventHandler(this._help_Click);
			// 
			// _backButton
			// 
			this._backButton.Location = new System.Drawing.Point(189, 460);
			this._backButton.Name = "_backButton";
			this._backButton.Size = new System.Drawing.Size(75, 23);
			this._backButton.TabIndex = 1;
			this._backButton.Text = "< Back";
			this._backButton.Click += new System.EventHandler(this._back_Click);
			// 
			// _nextButton
			// 
			this._nextButton.Location = new System.Drawing.Point(269, 460);
			this._nextButton.Name = "_nextButton";
			this._nextButton.Size = new System.Drawing.Size(75, 23);
			this._nextButton.TabIndex = 2;
			this._nextButton.Text = "Next >";
			this._nextButton.Click += new System.EventHandler(this._next_Click);
			// 
			// _finishButton
			// 
			this._finishButton.Location = new System.Drawing.Point(349, 460);
			this._finishButton.Name = "_finishButton";
			this._finishButton.Size = new System.Drawing.Size(75, 23);
			this._finishButton.TabIndex = 3;
			this._finishButton.Text = "Finish";
			this._finishButton.Click += new System.EventHandler(this._finish_Click);
			// 
			// _cancelButton
			// 
			this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._cancelButton.Location = new System.Drawing.Point(429, 460);
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.Size = new System.Drawing.Size(75, 23);
			this._cancelButton.TabIndex = 4;
			this._cancelButton.Text = "Cancel";
			// 
			// WizardDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._cancelButton;
			this.ClientSize = new System.Drawing.Size(512, 492);
			this.Controls.Add(this._headerPanel);
			this.Controls.Add(this._pagePanel);
			this.Controls.Add(this._helpButton);
			this.Controls.Add(this._backButton);
			this.Controls.Add(this._nextButton);
			this.Controls.Add(this._finishButton);
			this.Controls.Add(this._cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this._headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
