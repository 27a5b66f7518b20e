using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using cs_net_lib;
using QuaroFen;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Xunit;

// The host's model is the current directory, shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A model folder with its StandInModel.txt, made the current directory while it lives.</summary>
internal sealed class ModelFolder : IDisposable
{
    /// <summary>
    /// Captured at construction so Dispose can put it back.
    /// </summary>
    private readonly string previous = Directory.GetCurrentDirectory();

    public ModelFolder(params string[] modelLines)
    {
        Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "quarofen-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path);
        File.WriteAllLines(System.IO.Path.Combine(Path, "StandInModel.txt"), modelLines);
        Directory.SetCurrentDirectory(Path);
    }

    public string Path { get; }

    public string Write(string name, params string[] lines)
    {
        string file = System.IO.Path.Combine(Path, name);
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
        System.IO.File.WriteAllLines(file, lines);
        return file;
    }

    public void Dispose()
    {
        // The current directory is moved back first, because Windows cannot delete a folder that
        // is a process's current directory.
        Directory.SetCurrentDirectory(previous);
        Directory.Delete(Path, true);
    }
}

internal static class Run
{
    /// <summary>Runs the action; every message box it shows is closed at once. Returns the messages and the host's printed lines.</summary>
    public static (List<string> Messages, List<string> Host) Watch(Action action, Action<Form> onDialog = null)
    {
        var messages = new List<string>();
        // A Forms timer ticks through the message loop that a modal box pumps, so it still fires
        // while the box blocks the action.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Copied first, because closing a form changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Forms with a private msgbox_text field are taken as message boxes.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (form.Modal && onDialog != null)
                {
                    onDialog(form);
                }
            }
        };
        var output = new StringWriter();
        TextWriter console = Console.Out;
        // The host prints its steps to the console, so the console is captured here.
        Console.SetOut(output);
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Stop();
            Console.SetOut(console);
        }
        // Lines are split on '\n' and a trailing '\r' is trimmed, so Windows line ends compare
        // equal. Blank lines are dropped.
        return (messages, output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToList());
    }

    public static List<ModelObject> AllObjects()
    {
        var objects = new List<ModelObject>();
        ModelObjectEnumerator all = new Model().GetModelObjectSelector().GetAllObjects();
        while (all.MoveNext()) objects.Add(all.Current);
        return objects;
    }

    /// <summary>Empties the process-wide settings cache, so that the next read goes to the sources again.</summary>
    public static SortedList<string, string> ForgetSettings()
    {
        // This is the same static list the settings code reads, so clearing it affects every later
        // read in the process.
        var cache = (SortedList<string, string>)typeof(SettingsCache).GetField("settings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        cache.Clear();
        return cache;
    }

    public static object Call(object target, string method, params object[] arguments)
    {
        // A Type as target calls a static method, invoked with a null instance.
        Type type = target as Type ?? target.GetType();
        try
        {
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(target is Type ? null : target, arguments);
        }
        catch (TargetInvocationException e)
        {
            // Rethrown unwrapped, so Assert.Throws and callers see the method's own exception
            // type.
            throw e.InnerException;
        }
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    /// <summary>
    /// The dialog as it stands behind the licence check: the stand-in licence always refuses, so the
    /// form is built without its constructor's check, and the set-up that SetSystemProperties runs
    /// once permission is given is run here, step by step.
    /// </summary>
    public static ReportGenerator Dialog()
    {
        // GetUninitializedObject skips the ReportGenerator constructor and its licence check. The
        // Form base constructor is then run by hand so the control is usable.
        var form = (ReportGenerator)FormatterServices.GetUninitializedObject(typeof(ReportGenerator));
        typeof(PluginFormBase).GetConstructor(Type.EmptyTypes).Invoke(form, null);
        Call(form, "InitializeComponent");
        ModelObjectResolver.WindowHelpers.CenterOnScreen(form);
        Call(form, "InitializeEvents");
        typeof(ReportGenerator).GetProperty("TeklaModel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new Model());
        typeof(ReportGenerator).GetProperty("Translator", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new CSLocalization(ResourceStrings.axm(19629)));
        form.Translator.Localize(form);
        Call(form, "InitializeTooltips");
        Get<Label>(form, "reportVersion").Text = Constants.GetProtectedVersion();
        new UIHelp(form, Get<HelpProvider>(form, "helpProvider"), Get<Control>(form, "saveLoad"), ResourceStrings.axm(16638));
        new UIPosition(form, true);
        // Report folders and defaults are process-wide, so they are rebuilt from the current model
        // before the form is filled.
        ReportPathLocator.ResetReportFolders();
        SettingsCache.LoadDefaults();
        CheckedListBox reports = Get<CheckedListBox>(form, "reportView");
        reports.Items.Clear();
        reports.Items.AddRange(ReportPathLocator.GetFileNamesByExtension(ResourceStrings.axm(16635)).ToArray());
        // Runs last, after the template list is filled, so the default checks find their items.
        Call(form, "FillForm", true);
        return form;
    }
}
