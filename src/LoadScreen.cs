/// <summary>
/// Holds one static map ID that is shared by the whole program.
/// </summary>
public class LoadScreen
{
    public static int LoadMapID;
}
