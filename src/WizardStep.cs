/*
 * Base for one wizard page. Subclasses supply a title, a description and a factory for the page's
 * control, which the Control property creates on first use and then reuses. Assigning WizardDialog
 * also hands the dialog to that control, creating the control if needed, so the page can reach the
 * dialog's buttons. OnHelp opens the F1 topic for the keyword given to the constructor, and
 * BeforeShow forwards to the control.
 */
using System;

namespace NationalInstruments.Cvi
{
    /// <summary>
    /// This class provides an interface that must be implemented as part of creating
    /// a wizard.  When a given wizard is created, it will have a list of wizard steps 
    /// specified.  This class allows the WizardDialog to build a complete wizard out
    /// of the specified steps.
    /// </summary>
    public abstract class WizardStep
    {
        #region Private Data Members

        private string _helpKeyword;
        private WizardDialog _wizardDialog;
        private WizardStepControl _control;
        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// This method provides the OnHelp call back for the wizard window.
        /// </summary>
        public void OnHelp()
        {
            //  call the help topic
            try
            {
                // A null keyword means the page has no help topic. Errors from the help service go
                // to the shared exception handler instead of leaving this method.
                if (_helpKeyword == null)
                {
                    return;
                }
                VsDTE.HelpService.DisplayTopicFromF1Keyword(_helpKeyword);
            }
            catch(Exception exception)
            {
                ExceptionHandler.HandleException(exception);
            }

        }


        /// <summary>
        /// This method must be overridden in each subclass, creating the actual
        /// window that will be displayed.
        /// </summary>
        /// <returns>A new WizardStepControl.</returns>
        abstract public WizardStepControl CreateControl();

        #endregion
        #region Constructors
        protected WizardStep(string helpKeyword)
        {
            _helpKeyword = helpKeyword;
        }
        #endregion



        #region Public API
        public virtual void SaveWizardSettings()
        {
        }
        #endregion

        #region Properties

        abstract public string Title { get; }

        abstract public string Description { get; }

        public WizardDialog WizardDialog
        {
            get
            {
                return _wizardDialog;
            }
            set
            {
                _wizardDialog = value;
                // Reading Control here runs CreateControl if the control does not exist yet, so a
                // subclass must be able to build it by the time the dialog is assigned.
                Control.WizardDialog = value;
            }
        }

        public WizardStepControl Control
        {
            get
            {
                if (_control == null)
                {
                    // Created once; later reads return the same instance, so the dialog,
                    // BeforeShow and callers all work on one control.
                    _control = CreateControl();
                }
                return _control;
            }
        }

        #endregion

        public virtual void BeforeShow()
        {
            Control.BeforeShow();
        }

}

}
