/// <summary>
/// Holds one static map name shared across the program, and it starts as null.
/// </summary>
public class LoadTimer
{
    public static string LoadMap;
}
