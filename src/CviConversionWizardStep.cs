/*
 * Wraps the project-conversion page as a wizard step, passing a fixed F1 help keyword to the base
 * class and taking its title and description from localized resources.
 */
namespace NationalInstruments.Cvi
{
    internal class CviConversionWizardStep : WizardStep
    {
        #region Private Data Members

        CviConversionWizardOptions _options;

        #endregion

        #region Constructors

        public CviConversionWizardStep(CviConversionWizardOptions options) : base("FConvertCVIToCPP")
        {
            _options = options;
        }

        #endregion

        #region Public Overridden Methods and Properties
        public override WizardStepControl CreateControl()
        {
            // The base class calls this once and caches the result, so the single control shares
            // the options object this step was given.
            return new CviConversionWizardStepControl(_options);
        }

        public override string Title
        {
            get
            {
                return Resources.CviConversionWizard_StepWindow_Title;
            }
        }

        public override string Description
        {
            get
            {
                return Resources.CviConversionWizard_StepWindow_Description;
            }
        }

        #endregion
    }
}
