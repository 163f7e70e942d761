/*
 * What the new-project wizard hands back: the kind of output, the runtime support it links with
 * and the source file it starts with.
 */
namespace NationalInstruments.Cvi
{
    /// <summary>
    /// Each option enum numbers its members from zero in declaration order, so Exe is 0, Dll 1 and
    /// Lib 2. Reordering the members changes the default that a new options object carries.
    /// </summary>
    public enum TargetOption
    {
        Exe,
        Dll,
        Lib
    }

    public enum RtSupportOption
    {
        Full,
        InstrDriver
    }

    public enum CodeGenOption
    {
        CppFile,
        CFile,
        None
    }

    public class CviProjectWizardOptions
    {
        #region Private Data Members

        /// <summary>
        /// Until a setter runs, these fields hold each enum's zero member, so a new options object
        /// reads Exe, Full and CppFile.
        /// </summary>
        private TargetOption _target;
        private RtSupportOption _runtime;
        private CodeGenOption _code;

        #endregion

        #region Properties

        public TargetOption Target
        {
            get
            {
                return _target;
            }
            // There is no check here: a cast value outside the enum is stored as given.
            set
            {
                _target = value;
            }
        }

        public RtSupportOption Runtime
        {
            get
            {
                return _runtime;
            }
            set
            {
                _runtime = value;
            }
        }

        public CodeGenOption Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        #endregion
    }
}
