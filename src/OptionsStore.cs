/// <summary>
/// Holds display and window options saved with the program state; an empty RootLocation makes saved
/// searches use the program's folder.
/// </summary>
public sealed class OptionsStore
{
    public string RootLocation = string.Empty;
    public bool ShowDoneStatus;
    public bool ShowCreated;
    public bool ShowDueDate;
    public bool ShowPriorities;
    public bool ShowComments;
    public int FontSizeIndex = 0;
    public bool LittleText;
    public bool BoldText;
    public bool WindowMin;
    public bool WindowMedium;
    public bool WindowMax;
}
