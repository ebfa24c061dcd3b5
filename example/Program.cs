using System;

namespace Example
{
    /// <summary>One small host for the parts: the first argument picks the part's example.</summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            switch (command)
            {
                default:
                    Console.WriteLine("usage: Example.exe <command>");
                    return 2;
            }
        }
    }
}
