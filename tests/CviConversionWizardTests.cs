/*
 * Drives the conversion page inside a real WizardDialog. Each test makes a file in a fresh
 * temporary folder and enters its path the way a user would. It then checks the page's error text,
 * the Finish button and the options object the step was built on. The last test runs Execute
 * itself, acting on the modal dialog through Ui.Execute.
 */
using System.IO;
using NationalInstruments.Cvi;
using Xunit;

public class CviConversionWizardTests
{
    private static string NewFile(string name)
    {
        // A random subfolder per call keeps same-named files from different tests apart. Every
        // file is written empty, so a.prj and notes.txt differ only by name.
        string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(directory);
        string path = Path.Combine(directory, name);
        File.WriteAllText(path, "");
        return path;
    }

    [Theory]
    [InlineData("", "CviConversionWizard_StepWindow_ProjectPathEmpty")]
    [InlineData("missing.prj", "CviConversionWizard_StepWindow_FileDoesNotExist")]
    [InlineData("notes.txt", "CviConversionWizard_StepWindow_FileIsNotCviProject")]
    public void BadPathShowsItsOwnErrorAndDisablesFinish(string name, string error)
    {
        // An empty name stands for an empty box. missing.prj is created and then deleted, so its
        // folder exists but the file does not.
        string path = name == "" ? "" : NewFile(name);
        if (name == "missing.prj")
            File.Delete(path);
        CviConversionWizardStep step = new CviConversionWizardStep(new CviConversionWizardOptions());
        using (WizardDialog dialog = new WizardDialog(step))
        {
            dialog.Show();
            Ui.EnterPath(dialog, path);
            Assert.Equal(Resources.ResourceManager.GetString(error), Ui.PathError(step.Control));
            Assert.False(dialog.FinishButton.Enabled);
        }
    }

    [Theory]
    [InlineData("a.prj")]
    [InlineData("B.PRJ")]
    public void ProjectFileClearsTheErrorEnablesFinishAndIsKept(string name)
    {
        string path = NewFile(name);
        CviConversionWizardOptions options = new CviConversionWizardOptions();
        CviConversionWizardStep step = new CviConversionWizardStep(options);
        using (WizardDialog dialog = new WizardDialog(step))
        {
            dialog.Show();
            // Entering an empty path first sets an error, so the next entry must clear it for the
            // empty-error assertion to mean anything.
            Ui.EnterPath(dialog, "");
            Ui.EnterPath(dialog, path);
            Assert.Equal("", Ui.PathError(step.Control));
            Assert.True(dialog.FinishButton.Enabled);
            Assert.Equal(path, options.ProjectPath);
        }
    }

    [Fact]
    public void ExecuteReturnsNullWhenCancelledAndThePathOnFinish()
    {
        Assert.Null(Ui.Execute(new CviConversionWizard().Execute, dialog => Ui.Click(dialog, "_cancelButton")));

        string path = NewFile("chosen.prj");
        CviConversionWizardOptions options = Ui.Execute(new CviConversionWizard().Execute, dialog =>
        {
            Ui.EnterPath(dialog, path);
            dialog.FinishButton.PerformClick();
        });
        Assert.Equal(path, options.ProjectPath);
    }
}
