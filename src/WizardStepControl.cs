/*
 * Base for the control that a wizard step shows. The step hands it the dialog it sits in, and
 * BeforeShow lets a page refresh itself each time the dialog is about to show it.
 */
using System.Windows.Forms;

namespace NationalInstruments.Cvi
{
    /// <summary>
    /// The page area of one wizard step.
    /// </summary>
    public class WizardStepControl : UserControl
    {
        #region Private Data Members

        private WizardDialog _wizardDialog;

        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// The dialog this control sits in, handed to it by WizardStep.WizardDialog.
        /// </summary>
        public WizardDialog WizardDialog
        {
            get
            {
                return _wizardDialog;
            }
            set
            {
                _wizardDialog = value;
            }
        }

        /// <summary>
        /// Called before the dialog shows this control; does nothing unless a page overrides it.
        /// </summary>
        public virtual void BeforeShow()
        {
        }

        #endregion
    }
}
