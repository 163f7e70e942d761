/*
 * Checks what ErrorDialog shows for an exception. A CviException fills the two text boxes with its
 * own message and Details. Any other exception shows the generic UnExpectedError text, with its
 * message as the detail plus its stack trace. The Details button collapses and expands the dialog.
 * Each dialog is shown modeless so its controls can be read.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.Cvi;
using Xunit;

public class ErrorDialogTests
{
    /// <summary>
    /// Throwing and catching fills StackTrace, which stays null on an exception that was only
    /// constructed. The tests use this to set up the stack-trace cases.
    /// </summary>
    private static Exception Thrown(Exception exception)
    {
        try
        {
            throw exception;
        }
        catch (Exception caught)
        {
            return caught;
        }
    }

    [Fact]
    public void AddInErrorShowsItsMessageAndDetails()
    {
        // This exception is built without being thrown, so it has no stack trace, and the
        // stack-trace box and its label are expected to be hidden.
        using (ErrorDialog dialog = new ErrorDialog(new CviException("Conversion failed.", "The file is locked.")))
        {
            dialog.Show();
            Assert.Equal("Conversion failed.", Ui.Find<TextBox>(dialog, "_errorMessageTextBox").Text);
            Assert.Equal("The file is locked.", Ui.Find<TextBox>(dialog, "_detailsTextBox").Text);
            Assert.False(Ui.Find<TextBox>(dialog, "_stackTraceTextBox").Visible);
            Assert.False(Ui.Find<Label>(dialog, "_stackTraceLabel").Visible);
            Assert.True(Ui.Find<Button>(dialog, "_detailsButton").Visible);
        }
    }

    [Fact]
    public void OtherErrorShowsTheGenericMessageWithItsOwnAsDetail()
    {
        Exception exception = Thrown(new InvalidOperationException("Bad state."));
        using (ErrorDialog dialog = new ErrorDialog(exception))
        {
            dialog.Show();
            Assert.Equal(Resources.UnExpectedError, Ui.Find<TextBox>(dialog, "_errorMessageTextBox").Text);
            Assert.Equal("Bad state.", Ui.Find<TextBox>(dialog, "_detailsTextBox").Text);
            Assert.Equal(exception.StackTrace, Ui.Find<TextBox>(dialog, "_stackTraceTextBox").Text);
            Assert.True(Ui.Find<TextBox>(dialog, "_stackTraceTextBox").Visible);
        }
    }

    [Fact]
    public void EmptyDetailsSayThereIsNoMoreAndHideTheButtonOnlyWithoutAStackTrace()
    {
        // The same empty details appear twice. When thrown, the stack trace keeps the Details
        // button visible; when not thrown, nothing is left to expand, so the button is expected to
        // be hidden.
        using (ErrorDialog dialog = new ErrorDialog(Thrown(new CviException("Failed.", ""))))
        {
            dialog.Show();
            Assert.Equal(Resources.NoMoreInformation, Ui.Find<TextBox>(dialog, "_detailsTextBox").Text);
            Assert.True(Ui.Find<Button>(dialog, "_detailsButton").Visible);
        }
        using (ErrorDialog dialog = new ErrorDialog(new CviException("Failed.", "")))
        {
            dialog.Show();
            Assert.Equal(Resources.NoMoreInformation, Ui.Find<TextBox>(dialog, "_detailsTextBox").Text);
            Assert.False(Ui.Find<Button>(dialog, "_detailsButton").Visible);
        }
    }

    [Fact]
    public void DetailsButtonTogglesBetweenMessageAndDetails()
    {
        using (ErrorDialog dialog = new ErrorDialog(Thrown(new Exception("Broken."))))
        {
            dialog.Show();
            GroupBox details = Ui.Find<GroupBox>(dialog, "_detailsGroupBox");
            TextBox message = Ui.Find<TextBox>(dialog, "_errorMessageTextBox");
            // Collapsed, the client area ends between the message box's bottom and the details
            // group's top. Each click must flip between exactly the two heights.
            int collapsed = dialog.ClientSize.Height;
            Assert.InRange(collapsed, message.Bottom, details.Top);

            Ui.Click(dialog, "_detailsButton");
            int expanded = dialog.ClientSize.Height;
            Assert.True(expanded > details.Bottom);
            Ui.Click(dialog, "_detailsButton");
            Assert.Equal(collapsed, dialog.ClientSize.Height);
            Ui.Click(dialog, "_detailsButton");
            Assert.Equal(expanded, dialog.ClientSize.Height);
        }
    }
}
