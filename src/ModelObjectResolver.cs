using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Tekla.Structures.Model;

/// <summary>
/// Helpers of the dialog and the report run: the main part of an assembly, the text form of the
/// settings handed from the dialog to the macro, the checked report names kept beside a settings
/// file, and splitting of long texts into the dialog's hidden boxes.
/// </summary>
internal static class ModelObjectResolver
{
    /// <summary>Ending of the file, beside a settings file, that holds the checked report names.</summary>
    internal const string ReportListExtension = ".reports";

    internal static Part GetMainPart(Assembly assembly)
    {
        return assembly.GetMainPart() as Part;
    }

    /// <summary>Writes every public member of the object as XML.</summary>
    internal static string Serialize<T>(T value)
    {
        using (StringWriter writer = new StringWriter())
        {
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            return writer.ToString();
        }
    }

    /// <summary>Reads back what Serialize wrote.</summary>
    internal static T Deserialize<T>(string text)
    {
        using (StringReader reader = new StringReader(text))
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }

    /// <summary>The controls of type T inside the control, at any depth.</summary>
    internal static IEnumerable<T> FindControls<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            if (child is T) yield return (T)child;
            foreach (T inner in FindControls<T>(child)) yield return inner;
        }
    }

    /// <summary>Stores the report names, one a line, beside the settings file; with no settings file nothing is stored.</summary>
    internal static void SaveReportList(string settingsFile, List<string> reports)
    {
        if (string.IsNullOrEmpty(settingsFile)) return;
        File.WriteAllLines(settingsFile + ReportListExtension, reports);
    }

    /// <summary>Reads the report names stored beside the settings file; none when there is no such file.</summary>
    internal static void LoadReportList(string settingsFile, out List<string> reports)
    {
        string file = settingsFile + ReportListExtension;
        reports = !string.IsNullOrEmpty(settingsFile) && File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
    }

    /// <summary>Cuts the items into pieces of at most size items, in order.</summary>
    internal static IEnumerable<T[]> SplitIntoPieces<T>(T[] items, int size)
    {
        for (int start = 0; start < items.Length; start += size)
        {
            yield return items.Skip(start).Take(size).ToArray();
        }
    }

    internal static class WindowHelpers
    {
        /// <summary>Opens the dialog in the middle of the screen unless a remembered place is restored after.</summary>
        internal static void CenterOnScreen(Form form)
        {
            form.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
