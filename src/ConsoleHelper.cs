using System;

/// <summary>Console output around log lines.</summary>
internal static class ConsoleHelper
{
    /// <summary>Writes a separator line to the console.</summary>
    internal static void WriteSeparator() => Console.WriteLine(new string('-', 80));
}
