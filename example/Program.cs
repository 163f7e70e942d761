/*
 * Plays the IDE's part: runs one of the add-in's wizards and prints what it handed back.
 * Usage: Example project | Example convert
 */
using System;
using NationalInstruments.Cvi;

internal class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        string wizard = args.Length == 1 ? args[0] : "";
        if (wizard == "project")
        {
            CviProjectWizardOptions options = new CviProjectWizard().Execute();
            Console.WriteLine(options == null ? "Cancelled"
                : "Target=" + options.Target + " Runtime=" + options.Runtime + " Code=" + options.Code);
        }
        else if (wizard == "convert")
        {
            CviConversionWizardOptions options = new CviConversionWizard().Execute();
            Console.WriteLine(options == null ? "Cancelled" : "ProjectPath=" + options.ProjectPath);
        }
        else
        {
            Console.Error.WriteLine("Usage: Example project | Example convert");
            return 2;
        }
        return 0;
    }
}
