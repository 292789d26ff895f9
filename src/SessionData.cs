using System.Collections.Generic;

public sealed class SessionData
{
    public int ux = 8; // results font size in points
    public string uk; // browser start page
    public List<FileEntry> uy = new List<FileEntry>(); // marks and comments
    public bool uu; // open a clicked entry in DetailForm
}
