/*
 * Wraps the new-project options page as a wizard step, passing a fixed F1 help keyword to the base
 * class and taking its title and description from localized resources.
 */
namespace NationalInstruments.Cvi
{
    internal class CviProjectWizardStep : WizardStep
    {
        #region Private Data Members

        CviProjectWizardOptions _options;

        #endregion

        #region Constructors

        public CviProjectWizardStep(CviProjectWizardOptions options) : base("FNewProjectOptions")
        {
            _options = options;
        }

        #endregion

        #region Public Overridden Methods and Properties
        public override WizardStepControl CreateControl()
        {
            return new CviProjectWizardStepControl(_options);
        }

        public override string Title
        {
            get
            {
                return Resources.CviProjectWizard_StepWindow_Title;
            }
        }

        public override string Description
        {
            get
            {
                return Resources.CviProjectWizard_StepWindow_Description;
            }
        }

        #endregion
    }
}
