/// <summary>
/// The sources: First is the source name shown, Second the tail appended to a list's address.
/// </summary>
public static class LookupTables
{
    public static readonly TextPair[] TailPairs = new TextPair[]
    {
        new TextPair(StringTable.xg(-772119453), "1"),
        new TextPair(StringTable.xg(-772124702), "2"),
        new TextPair(StringTable.xg(-772124725), "3"),
        new TextPair(StringTable.xg(-772126406), "4"),
    };
}
