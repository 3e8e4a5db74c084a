// Starts the game as the engine would, then reads one command a line until quit or end of input.
using System;

static class Program
{
    static void Main(string[] args)
    {
        Host.Start(args);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Host.Run(line))
                {
                    break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }
}
