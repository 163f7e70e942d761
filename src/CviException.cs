/*
 * An error raised by the add-in itself. Beside its message it carries details that the
 * ErrorDialog shows in its collapsible part.
 */
using System;

namespace NationalInstruments.Cvi
{
    internal class CviException : Exception
    {
        #region Private Data Members

        private string _details;

        #endregion

        #region Constructors

        public CviException(string message, string details) : base(message)
        {
            _details = details;
        }

        #endregion

        #region Properties

        public string Details
        {
            get
            {
                return _details;
            }
        }

        #endregion
    }
}
