using System;

/// <summary>The start: plays the game from the menu, one typed command a line, until input ends.</summary>
public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Host.Execute(line);
        }
    }
}
