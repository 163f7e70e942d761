/*
 * The entry the IDE calls to run the project-conversion wizard.
 */
namespace NationalInstruments.Cvi
{
    public class CviConversionWizard
    {
        /// <summary>
        /// Shows the wizard modally.
        /// </summary>
        /// <returns>The chosen project file, or null when the wizard was cancelled.</returns>
        public CviConversionWizardOptions Execute()
        {
            CviConversionWizardOptions options = new CviConversionWizardOptions();
            return WizardDialog.Run(new CviConversionWizardStep(options)) ? options : null;
        }
    }
}
