/*
 * What the conversion wizard hands back: the path of the project file to convert.
 */
namespace NationalInstruments.Cvi
{
    public class CviConversionWizardOptions
    {
        #region Private Data Members

        private string _projectPath;

        #endregion

        #region Properties

        public string ProjectPath
        {
            get
            {
                return _projectPath;
            }
            set
            {
                _projectPath = value;
            }
        }

        #endregion
    }
}
