/// <summary>
/// Holds two public, mutable strings that the two-argument constructor sets and the parameterless
/// constructor leaves null.
/// </summary>
public sealed class TextPair
{
    public string First;
    public string Second;

    public TextPair()
    {
        this.First = null;
        this.Second = null;
    }

    public TextPair(string first, string second)
    {
        this.First = first;
        this.Second = second;
    }
}
