/*
 * The shared handler for errors that reach the add-in's user interface: it shows the exception in
 * an ErrorDialog and waits until the user closes it.
 */
using System;

namespace NationalInstruments.Cvi
{
    internal sealed class ExceptionHandler
    {
        private ExceptionHandler()
        {
        }

        public static void HandleException(Exception exception)
        {
            using (ErrorDialog dialog = new ErrorDialog(exception))
            {
                dialog.ShowDialog();
            }
        }
    }
}
