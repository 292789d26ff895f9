/*
 * Bare data holder with four public, mutable fields.
 */
using System;
using System.Collections.Generic;

public sealed class FileEntry {
    public string Name; // name
    public string Path;
    public DateTime LastModified; // date
    public List<string> Tags;

    /// <summary>
    /// Sets nothing, so Tags stays null until assigned.
    /// </summary>
    public FileEntry() {
    }
}
