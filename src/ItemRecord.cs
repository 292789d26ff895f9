using System;

/// <summary>
/// One entry of a list, in the order of its tab-separated fields. Category is the entry's page
/// address.
/// </summary>
public sealed class ItemRecord
{
    public string Name;
    public string Id;
    public string Artist;
    public DateTime CreatedOn;
    public string Notes;
    public string Title;
    public string Category;
    public string Description;
}
