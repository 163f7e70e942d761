/*
 * Stand-in for the IDE's automation object, which is not on these machines. The add-in reaches
 * only the IDE's help service through it; this stand-in's help service writes the F1 keyword it
 * was asked to open to standard output instead of opening the IDE's help.
 */
using System;

namespace NationalInstruments.Cvi
{
    internal sealed class VsDTE
    {
        private VsDTE()
        {
        }

        internal sealed class HelpService
        {
            private HelpService()
            {
            }

            public static void DisplayTopicFromF1Keyword(string keyword)
            {
                Console.WriteLine("Help topic: " + keyword);
            }
        }
    }
}
