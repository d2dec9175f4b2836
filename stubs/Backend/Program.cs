// Stand-in for the game's REST backend (filled in by the login and sync work).
public static class Program
{
    public static int Main(string[] args)
    {
        System.Console.WriteLine("Backend stand-in: not yet serving.");
        return 0;
    }
}
