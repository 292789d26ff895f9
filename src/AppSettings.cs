using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

/// <summary>
/// The current search: what is searched, how, and its results. Saved searches (.jl) hold it.
/// </summary>
public sealed class AppSettings
{
    public string hz = string.Empty; // source name
    public string hx = string.Empty; // search text
    public string hw = string.Empty; // name of the current saved search
    public bool id = true; // match names only
    public bool ie; // case-sensitive
    public bool il; // any word
    public bool im = true; // all words
    public bool io; // exact phrase
    public bool it; // status label shown
    public bool ig; // automatic search
    public int ia = 0; // lowest Id
    public int ib = 99999; // highest Id
    public int iq = 2000; // progress scale; the bar's maximum is iq / 10
    public List<string> hv = new List<string>(); // checked list names
    public List<ItemRecord> ih = new List<ItemRecord>(); // results

    /// <summary>
    /// Reads every checked list's entries of the current source and keeps those that match.
    /// </summary>
    public void Search(MainForm.ProgressCallback cb)
    {
        this.ih.Clear();
        string tail = this.SourceTail();
        int done = 0;
        using (WebClient client = new WebClient())
        {
            foreach (string name in this.hv)
            {
                string address = this.ListAddress(name);
                if (address != null)
                {
                    string content = null;
                    try
                    {
                        content = client.DownloadString(address + tail);
                    }
                    catch (Exception e) when (e is WebException || e is UriFormatException)
                    {
                    }

                    if (content != null)
                    {
                        this.ReadEntries(content);
                    }
                }

                done++;
                if (cb(done * (this.iq / 10) / this.hv.Count, this.ih.Count))
                {
                    break;
                }
            }
        }
    }

    private void ReadEntries(string content)
    {
        foreach (string line in content.Split('\n'))
        {
            string[] fields = line.TrimEnd('\r').Split('\t');
            if (fields.Length < 8)
            {
                continue;
            }

            ItemRecord record = new ItemRecord();
            record.Name = fields[0];
            record.Id = fields[1];
            record.Artist = fields[2];
            record.CreatedOn = DateTime.Parse(fields[3], CultureInfo.InvariantCulture);
            record.Notes = fields[4];
            record.Title = fields[5];
            record.Category = fields[6];
            record.Description = fields[7];
            if (this.Matches(record))
            {
                this.ih.Add(record);
            }
        }
    }

    private bool Matches(ItemRecord record)
    {
        int number;
        if (int.TryParse(record.Id, out number) && (number < this.ia || number > this.ib))
        {
            return false;
        }

        string text = this.id ? record.Name : string.Join("\n", record.Name, record.Notes, record.Title, record.Description);
        StringComparison comparison = this.ie ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        string[] words = this.hx.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }

        if (this.io)
        {
            return text.IndexOf(this.hx.Trim(), comparison) >= 0;
        }

        foreach (string word in words)
        {
            bool found = text.IndexOf(word, comparison) >= 0;
            if (this.il && found)
            {
                return true;
            }

            if (!this.il && !found)
            {
                return false;
            }
        }

        return !this.il;
    }

    /// <summary>
    /// The timer's automatic search: runs only when ig is set.
    /// </summary>
    public bool AutoSearch(MainForm.ProgressCallback cb)
    {
        if (!this.ig)
        {
            return false;
        }

        this.Search(cb);
        return true;
    }

    /// <summary>
    /// Address of the first checked list's entries of the current source; empty when no list is
    /// checked.
    /// </summary>
    public string FirstListAddress()
    {
        string address = this.hv.Count == 0 ? null : this.ListAddress(this.hv[0]);
        return address == null ? string.Empty : address + this.SourceTail();
    }

    private string SourceTail()
    {
        foreach (TextPair pair in LookupTables.TailPairs)
        {
            if (pair.First == this.hz)
            {
                return pair.Second;
            }
        }

        return string.Empty;
    }

    private string ListAddress(string name)
    {
        TextPair pair = AppState.GetInstance().Records.Find(p => p.First == name);
        return pair == null ? null : pair.Second;
    }
}
