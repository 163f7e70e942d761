/*
 * The entry the IDE calls to run the new-project wizard.
 */
namespace NationalInstruments.Cvi
{
    public class CviProjectWizard
    {
        /// <summary>
        /// Shows the wizard modally.
        /// </summary>
        /// <returns>The chosen options, or null when the wizard was cancelled.</returns>
        public CviProjectWizardOptions Execute()
        {
            CviProjectWizardOptions options = new CviProjectWizardOptions();
            return WizardDialog.Run(new CviProjectWizardStep(options)) ? options : null;
        }
    }
}
