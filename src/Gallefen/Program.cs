/*
 * Turns standard input into event reports through the shared EventManager instance: a start pair,
 * one report per non-blank line chosen by its prefix, then a stop pair once input ends.
 */
using System;

namespace Gallefen
{
    static class Program
    {
        /// <summary>
        /// Reports the start, then each line of standard input, then the stop.
        /// </summary>
        static void Main()
        {
            EventManager.Instance.StartingMessage("Gallefen");
            EventManager.Instance.StartedMessage("Gallefen");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // The prefix includes its space, so a bare "warning" or "warningX" falls through
                // to information, and only the text after the space is reported.
                if (line.StartsWith("warning "))
                    EventManager.Instance.SetWarning(line.Substring("warning ".Length));
                else if (line.StartsWith("exception "))
                {
                    try
                    {
                        // The exception is thrown and caught, not just created, so the one handed
                        // on carries a stack trace.
                        throw new Exception(line.Substring("exception ".Length));
                    }
                    catch (Exception ex)
                    {
                        EventManager.Instance.SetExeption(ex);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(line))
                    EventManager.Instance.SetInformation(line);
            }

            EventManager.Instance.StoppingMessage("Gallefen");
            EventManager.Instance.StoppedMessage("Gallefen");
        }
    }
}
