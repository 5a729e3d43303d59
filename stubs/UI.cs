// Stand-in for Unity's UI controls.
namespace UnityEngine.UI;

public class Image : Component
{
    public Sprite sprite;
    internal override string Show() => " sprite " + sprite;
}

public class Dropdown : Component
{
    /// <summary>
    /// Setting value raises no onValueChanged here, unlike Unity's Dropdown.
    /// </summary>
    public int value;
}

public class Text : Component
{
    public string text;
    public Font font;
    public Color color;
    internal override string Show() => $" text '{text}'";
}
