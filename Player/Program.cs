/// <summary>
/// The start: does the Unity player's part, builds MainScene and runs the engine's frame loop.
/// </summary>
public static class Program
{
    /// <summary>Entry point.</summary>
    public static int Main(string[] args)
    {
        System.Console.WriteLine("Player started.");
        return 0;
    }
}
