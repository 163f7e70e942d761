/*
 * Exercises WizardDialog with recording steps that log each BeforeShow and SaveWizardSettings call
 * into one shared list, so a single list assertion checks both order and count. Other tests use
 * the conversion step to check that a step builds its control once and hands it the dialog. They
 * also check that Help reaches the current step's F1 keyword, captured by redirecting Console.Out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NationalInstruments.Cvi;
using Xunit;

public class WizardDialogTests
{
    private class RecordingControl : WizardStepControl
    {
        private List<string> _log;

        public RecordingControl(string name, List<string> log)
        {
            Name = name;
            _log = log;
        }

        public override void BeforeShow()
        {
            // Parent is null unless this control already sits in the page area. A suffix would
            // therefore reveal BeforeShow running after the control was added, and the expected
            // log has none.
            _log.Add("before " + Name + (Parent == null ? "" : " (already shown)"));
        }
    }

    private class RecordingStep : WizardStep
    {
        private string _name;
        private List<string> _log;

        /// <summary>
        /// A null help keyword; the help test expects OnHelp on such a step to print nothing.
        /// </summary>
        public RecordingStep(string name, List<string> log) : base(null)
        {
            _name = name;
            _log = log;
        }

        public override WizardStepControl CreateControl()
        {
            return new RecordingControl(_name, _log);
        }

        public override string Title { get { return _name + " title"; } }

        public override string Description { get { return _name + " description"; } }

        public override void SaveWizardSettings()
        {
            _log.Add("save " + _name);
        }
    }

    [Fact]
    public void MovesAmongStepsAndFinishesAfterEveryStepSaves()
    {
        List<string> log = new List<string>();
        using (WizardDialog dialog = new WizardDialog(new RecordingStep("one", log), new RecordingStep("two", log)))
        {
            dialog.Show();
            Button back = Ui.Find<Button>(dialog, "_backButton");
            Button next = Ui.Find<Button>(dialog, "_nextButton");
            Assert.Equal("one title", Ui.Find<Label>(dialog, "_titleLabel").Text);
            Assert.Equal("one description", Ui.Find<Label>(dialog, "_descriptionLabel").Text);
            Assert.False(back.Enabled);
            Assert.True(next.Enabled);

            next.PerformClick();
            Assert.Equal("two title", Ui.Find<Label>(dialog, "_titleLabel").Text);
            Assert.Equal("two description", Ui.Find<Label>(dialog, "_descriptionLabel").Text);
            Assert.Same(dialog, Ui.Find<Control>(dialog, "two").FindForm());
            // Moving on clears the page area, so the first step's control is no longer found
            // anywhere under the dialog.
            Assert.Empty(dialog.Controls.Find("one", true));
            Assert.True(back.Enabled);
            Assert.False(next.Enabled);

            back.PerformClick();
            Assert.Equal("one title", Ui.Find<Label>(dialog, "_titleLabel").Text);
            dialog.FinishButton.PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // The constructor's ShowStep(0) logs the first "before one", and Next and Back log the
            // other two. Finish then saves every step in list order, not only the current one.
            Assert.Equal(new[] { "before one", "before two", "before one", "save one", "save two" }, log);
        }
    }

    [Fact]
    public void StepCreatesItsControlOnceAndHandsItTheDialog()
    {
        CviConversionWizardStep step = new CviConversionWizardStep(new CviConversionWizardOptions());
        using (WizardDialog dialog = new WizardDialog(step))
        {
            // Reading Control twice must return the same instance, the one the dialog's
            // constructor caused to be built when it assigned itself.
            Assert.Same(step.Control, step.Control);
            Assert.Same(dialog, step.Control.WizardDialog);
            Assert.Same(step.Control, Ui.Find<Control>(dialog, "CviConversionWizardStepControl"));
        }
    }

    [Fact]
    public void HelpOpensTheCurrentStepsTopicAndNothingWithoutOne()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            using (WizardDialog dialog = new WizardDialog(new CviConversionWizardStep(new CviConversionWizardOptions())))
            {
                dialog.Show();
                Ui.Click(dialog, "_helpButton");
            }
            // Output is read after the dialog is disposed, and Trim drops the line break that
            // WriteLine adds.
            Assert.Equal("Help topic: FConvertCVIToCPP", output.ToString().Trim());

            new RecordingStep("no help", new List<string>()).OnHelp();
            Assert.Equal("Help topic: FConvertCVIToCPP", output.ToString().Trim());
        }
        finally
        {
            Console.SetOut(console);
        }
    }
}
