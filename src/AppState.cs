/*
 * Holds the single shared AppState, whose four parts (search settings, options, session data and
 * the list name/address pairs) go to and from state.xml beside the program through XmlSerializer.
 * GetInstance creates the instance on first use. Load copies a saved file's parts into it, and
 * Save writes the whole instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The program's one state, kept in one XML file in the program's folder.
/// </summary>
public sealed class AppState
{
    private static AppState instance;

    public AppSettings Settings = new AppSettings();
    public OptionsStore Options = new OptionsStore();
    public SessionData Session = new SessionData();
    public List<TextPair> Records = new List<TextPair>();

    public static AppState GetInstance()
    {
        if (instance == null)
        {
            instance = new AppState();
        }

        return instance;
    }

    private static string StatePath()
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "state.xml");
    }

    public void Load()
    {
        // With no file yet, the defaults from the field initializers stay in place.
        if (!File.Exists(StatePath()))
        {
            return;
        }

        using (FileStream stream = File.OpenRead(StatePath()))
        {
            // The file is read into a separate object and its parts are copied over, so the
            // instance GetInstance returns stays the same object.
            AppState saved = (AppState)new XmlSerializer(typeof(AppState)).Deserialize(stream);
            this.Settings = saved.Settings;
            this.Options = saved.Options;
            this.Session = saved.Session;
            this.Records = saved.Records;
        }
    }

    public void Save()
    {
        using (FileStream stream = File.Create(StatePath()))
        {
            new XmlSerializer(typeof(AppState)).Serialize(stream, this);
        }
    }

    /// <summary>
    /// The folder of the saved .jl searches.
    /// </summary>
    public static string SavedSearchFolder()
    {
        string root = GetInstance().Options.RootLocation;
        return root != string.Empty ? root : AppDomain.CurrentDomain.BaseDirectory;
    }
}
