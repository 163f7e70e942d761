using System;
using System.Reflection;
using System.Windows.Forms;
using NationalInstruments.Cvi;

// Reaches the designer-named controls of a form, as a user would see them.
internal static class Ui
{
    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true)[0];
    }

    public static void Click(Control root, string name)
    {
        Control control = Find<Control>(root, name);
        if (control is RadioButton)
            ((RadioButton)control).PerformClick();
        else
            ((Button)control).PerformClick();
    }

    // Types a path into the box and moves the focus away, which raises its Leave event.
    public static void EnterPath(Control root, string path)
    {
        TextBox box = Find<TextBox>(root, "_projectTextBox");
        box.Text = path;
        typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(box, new object[] { EventArgs.Empty });
    }

    public static string PathError(Control page)
    {
        ErrorProvider provider = (ErrorProvider)page.GetType()
            .GetField("_wizardError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        return provider.GetError(Find<TextBox>(page, "_projectTextBox"));
    }

    // Runs a wizard's Execute and, once its dialog is up, lets the user act on it. A failure
    // closes the dialog and is thrown again here, so that no message box waits for a user.
    public static T Execute<T>(Func<T> execute, Action<WizardDialog> user)
    {
        Exception failure = null;
        EventHandler onIdle = null;
        onIdle = delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is WizardDialog && form.Modal)
                {
                    Application.Idle -= onIdle;
                    try
                    {
                        user((WizardDialog)form);
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                        form.Close();
                    }
                    return;
                }
            }
        };
        Application.Idle += onIdle;
        try
        {
            T result = execute();
            if (failure != null)
                throw failure;
            return result;
        }
        finally
        {
            Application.Idle -= onIdle;
        }
    }
}
