using System;

namespace Example
{
    /// <summary>One small host for the parts: the first argument picks the part's example,
    /// the class Example.&lt;Command&gt;Example and its static Run(string[]).</summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            Type example = command.Length == 0 ? null
                : Type.GetType("Example." + char.ToUpperInvariant(command[0]) + command.Substring(1) + "Example");
            if (example == null)
            {
                Console.WriteLine("usage: Example.exe <command> [arguments]   (the commands are listed in README.md)");
                return 2;
            }
            return (int)example.GetMethod("Run").Invoke(null, new object[] { args });
        }

        /// <summary>Prints the job's name and what it hands back, or the exception it stopped at.</summary>
        internal static void Job(string name, Func<string> job)
        {
            string result;
            try
            {
                result = job();
            }
            catch (Exception e)
            {
                result = "stopped: " + e.GetType().Name + ": " + e.Message;
            }
            Console.WriteLine(name + ": " + result);
        }

        /// <summary>"ok" when the action runs through, else the exception it stopped at.</summary>
        internal static string Stops(Action action)
        {
            try
            {
                action();
                return "ok";
            }
            catch (Exception e)
            {
                return e.GetType().Name + " (" + e.Message + ")";
            }
        }
    }
}
