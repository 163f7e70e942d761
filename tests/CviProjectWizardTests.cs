/*
 * Checks the new-project page through its radio buttons. Clicks write Target, Runtime and Code
 * into the options object, and choosing Lib disables both runtime buttons. The page must open
 * showing the options it was given. The last test runs Execute modally and reads back what Finish
 * returns.
 */
using System.Windows.Forms;
using NationalInstruments.Cvi;
using Xunit;

public class CviProjectWizardTests
{
    [Fact]
    public void ChoicesWriteTheOptionsAndLibDisablesTheRuntimeUntilExeOrDll()
    {
        CviProjectWizardOptions options = new CviProjectWizardOptions();
        using (WizardDialog dialog = new WizardDialog(new CviProjectWizardStep(options)))
        {
            dialog.Show();
            RadioButton full = Ui.Find<RadioButton>(dialog, "_fullRtSupportRadioButton");
            RadioButton instrDriver = Ui.Find<RadioButton>(dialog, "_instrDriverRtSupportRadioButton");
            // Dll, InstrDriver and CFile are each a non-zero member, so the asserts below cannot
            // pass on the options' defaults.
            Ui.Click(dialog, "_targetDllRadioButton");
            Ui.Click(dialog, "_instrDriverRtSupportRadioButton");
            Ui.Click(dialog, "_cFileRadioButton");
            Assert.Equal(TargetOption.Dll, options.Target);
            Assert.Equal(RtSupportOption.InstrDriver, options.Runtime);
            Assert.Equal(CodeGenOption.CFile, options.Code);

            // Lib greys out the runtime choice but leaves options.Runtime as InstrDriver.
            // Switching to Exe must re-enable both buttons with InstrDriver still checked.
            Ui.Click(dialog, "_targetLibRadioButton");
            Assert.Equal(TargetOption.Lib, options.Target);
            Assert.False(full.Enabled);
            Assert.False(instrDriver.Enabled);

            Ui.Click(dialog, "_targetExeRadioButton");
            Assert.Equal(TargetOption.Exe, options.Target);
            Assert.True(full.Enabled);
            Assert.True(instrDriver.Enabled);
            Assert.True(instrDriver.Checked);
            Assert.Equal(RtSupportOption.InstrDriver, options.Runtime);
        }
    }

    [Fact]
    public void PageShowsTheOptionsItWasOpenedOn()
    {
        CviProjectWizardOptions options = new CviProjectWizardOptions();
        // Every value set here differs from the enum defaults, and Lib is among them. On opening,
        // the page must therefore both check the given buttons and disable the runtime ones.
        options.Target = TargetOption.Lib;
        options.Runtime = RtSupportOption.InstrDriver;
        options.Code = CodeGenOption.None;
        using (WizardDialog dialog = new WizardDialog(new CviProjectWizardStep(options)))
        {
            dialog.Show();
            Assert.True(Ui.Find<RadioButton>(dialog, "_targetLibRadioButton").Checked);
            Assert.False(Ui.Find<RadioButton>(dialog, "_targetExeRadioButton").Checked);
            Assert.True(Ui.Find<RadioButton>(dialog, "_instrDriverRtSupportRadioButton").Checked);
            Assert.False(Ui.Find<RadioButton>(dialog, "_instrDriverRtSupportRadioButton").Enabled);
            Assert.True(Ui.Find<RadioButton>(dialog, "_noSourceRadioButton").Checked);
            Assert.False(Ui.Find<RadioButton>(dialog, "_cppFileRadioButton").Checked);
        }
    }

    [Fact]
    public void ExecuteReturnsNullWhenCancelledAndTheChoicesOnFinish()
    {
        // Cancel makes Execute return null. The click runs from Application.Idle once the modal
        // dialog is up.
        Assert.Null(Ui.Execute(new CviProjectWizard().Execute, dialog => Ui.Click(dialog, "_cancelButton")));

        CviProjectWizardOptions options = Ui.Execute(new CviProjectWizard().Execute, dialog =>
        {
            Ui.Click(dialog, "_targetDllRadioButton");
            Ui.Click(dialog, "_noSourceRadioButton");
            dialog.FinishButton.PerformClick();
        });
        Assert.Equal(TargetOption.Dll, options.Target);
        // Runtime is never clicked, so Full here is the zero-member default surviving to Finish.
        Assert.Equal(RtSupportOption.Full, options.Runtime);
        Assert.Equal(CodeGenOption.None, options.Code);
    }
}
