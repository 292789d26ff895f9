using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test a fresh program state and reaches the forms' private handlers as their
/// controls would.
/// </summary>
public static class TestSupport
{
    private static readonly List<Timer> Pending = new List<Timer>();

    /// <summary>Starts from an empty state with no state file.</summary>
    public static AppState Fresh()
    {
        Pending.ForEach(timer => timer.Dispose());
        Pending.Clear();
        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "state.xml"));
        AppState state = AppState.GetInstance();
        state.Settings = new AppSettings();
        state.Options = new OptionsStore();
        state.Session = new SessionData();
        state.Records.Clear();
        return state;
    }

    /// <summary>
    /// A MainForm as Program makes it, with its one-second timer stopped: a disposed form's timer
    /// would go on writing its controls into the shared settings during later tests.
    /// </summary>
    public static MainForm NewMainForm()
    {
        MainForm form = new MainForm();
        Get<Timer>(form, "refreshTimer").Stop();
        return form;
    }

    /// <summary>Writes one list's entries of one source tail; returns the list's address.</summary>
    public static string MakeList(string tail, params string[] lines)
    {
        string folder = Path.Combine(Path.GetTempPath(), "entrysearch-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(folder);
        File.WriteAllLines(folder + tail, lines);
        return folder;
    }

    /// <summary>One tab-separated entry line in ItemRecord's field order.</summary>
    public static string Entry(string name, string id, string date, string notes, string category)
    {
        return string.Join("\t", name, id, "artist", date, notes, "title", category, "description");
    }

    public static T Get<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    public static object Call(object target, string name, params object[] args)
    {
        MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        try
        {
            return method.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>Raises a handler the way its control's event would.</summary>
    public static void Raise(object target, string handler)
    {
        Call(target, handler, null, EventArgs.Empty);
    }

    /// <summary>
    /// Runs act on the next dialog of type T once a modal loop shows it; any other dialog (a
    /// message box) met on top before it is closed.
    /// </summary>
    public static void OnDialog<T>(Action<T> act) where T : Form
    {
        Timer timer = new Timer();
        Pending.Add(timer);
        timer.Interval = 200;
        timer.Tick += (sender, e) =>
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && form.Modal);
            if (top is T dialog)
            {
                timer.Dispose();
                act(dialog);
            }
            else if (top != null)
            {
                top.Close();
            }
        };
        timer.Start();
    }
}
