/*
 * Exports reports through a scripted report dialog driven by MultiReportGenerator.ScriptInterface,
 * with names shaped by MultiReportGenerator.Settings. CreateReport first adds the date, sets the
 * dialog's display value and selects the template named by outputFile. By subdivision mode it then
 * either names the file itself or hands off to ExportByPhase or ExportByAssembly. Each naming path
 * runs BuildOutputFileName (an optional pattern through OutputFileNamer) and ApplyPrefixPostfix
 * (prefix, postfix, phase token), then MakeUniqueFileName against the model's report folder,
 * before the name is written to the dialog and a button is pressed. CreateReport catches any
 * error, so its caller always gets a name back.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using QuaroFen;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

class ReportExporter
{
    /// <summary>
    /// E.g. "list.xsr" with the date option becomes "list_", plus the short date with the
    /// ResourceStrings.axm(18785) text removed, plus ".xsr". A name with no dot, or only a leading
    /// one, is kept whole and gets the default extension from ResourceStrings.axm(22840).
    /// </summary>
    internal static bool AppendDateToName(ref string fileName)
    {
        bool result = true;
        try
        {
            string extension = ResourceStrings.axm(22840);
            int dotIndex = fileName.LastIndexOf('.');
            if (dotIndex > 0)
            {
                extension = fileName.Substring(dotIndex, fileName.Length - dotIndex);
                fileName = fileName.Substring(0, dotIndex);
            }
            if (MultiReportGenerator.Settings.AppdendDate)
            {
                fileName = string.Concat(
                    fileName,
                    '_',
                    DateTime.Today.Date.ToShortDateString().Replace(ResourceStrings.axm(18785), string.Empty)
                    );
            }
            fileName += extension;
        }
        catch
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Sets the report dialog, picks the report template, then writes the file name and presses a
    /// button; the splitting mode decides which export path runs. The name that is returned is the
    /// one written, relative to the report folder (by phase with its phase folder), or after an
    /// error the one last computed.
    /// </summary>
    internal static string CreateReport(string outputFile, ArrayList objects, Tekla.Structures.Model.Phase startPhase, int count)
    {
        string fileName = outputFile;

        string prefixText = !MultiReportGenerator.Settings.Prefix ? string.Empty : MultiReportGenerator.Settings.PrefixText;

        string posfixText = !MultiReportGenerator.Settings.Posfix ? string.Empty : MultiReportGenerator.Settings.PosfixText;
       
        try
        {
            // The date goes on here; the uniqueness check is made on the name that is really
            // written, once prefix, postfix, pattern and phase folder are in it.
            AppendDateToName(ref fileName);

            if (MultiReportGenerator.Settings.Display == ReportSettings.DisplayMode.TSDialog)
            {
                MultiReportGenerator.ScriptInterface.ValueChange(ResourceStrings.axm(19690), ResourceStrings.axm(20302), ResourceStrings.axm(19707));
            }
            else
            {
                MultiReportGenerator.ScriptInterface.ValueChange(ResourceStrings.axm(19690), ResourceStrings.axm(20302), ResourceStrings.axm(19461));
            }

            // The template is chosen by the unchanged outputFile, while the dated copy in fileName
            // becomes the base of the output name.
            MultiReportGenerator.ScriptInterface.ListSelect(ResourceStrings.axm(19690), ResourceStrings.axm(22853), new string[] { outputFile });

            // workPath is the model setting joined with a separator text; MakeUniqueFileName
            // builds the same folder on its own.
            string workPath = SettingsCache.GetSetting(ResourceStrings.axm(19935)) + ResourceStrings.axm(19744);
            if (MultiReportGenerator.Settings.ReportObjects == ReportSettings.ReportObjectSelection.Selected)
            {
                if (MultiReportGenerator.Settings.ReportSubdivision == ReportSettings.ReportSubdivideMode.ByPhase)
                {
                    fileName = ExportByPhase(prefixText, posfixText, fileName, workPath, objects, startPhase, count);
                }
                else if (MultiReportGenerator.Settings.ReportSubdivision == ReportSettings.ReportSubdivideMode.ByAssembly)
                {
                    fileName = ExportByAssembly(prefixText, posfixText, fileName, workPath, objects, count);
                }
                else
                {
                    // OneFile takes its name from the first object, so an empty list throws here
                    // and ends in the message box below. The name is written without workPath,
                    // unlike on the phase and assembly paths.
                    fileName = BuildOutputFileName(prefixText, posfixText, fileName, (objects[0] as ModelObject), count);
                    MakeUniqueFileName(ref fileName);
                    MultiReportGenerator.ScriptInterface.ValueChange(ResourceStrings.axm(19690), ResourceStrings.axm(22868), fileName);
                    MultiReportGenerator.ScriptInterface.PushButton(ResourceStrings.axm(22875), ResourceStrings.axm(19690));
                }
            }
            else if (MultiReportGenerator.Settings.ReportSubdivision == ReportSettings.ReportSubdivideMode.ByPhase)
            {
                fileName = ExportByPhase(prefixText, posfixText, fileName, workPath, objects, startPhase, count);
            }
            else if (MultiReportGenerator.Settings.ReportSubdivision == ReportSettings.ReportSubdivideMode.ByAssembly)
            {
                fileName = ExportByAssembly(prefixText, posfixText, fileName, workPath, objects, count);
            }
            else
            {
                fileName = BuildOutputFileName(prefixText, posfixText, fileName, (objects[0] as ModelObject), count);
                MakeUniqueFileName(ref fileName);
                MultiReportGenerator.ScriptInterface.ValueChange(ResourceStrings.axm(19690), ResourceStrings.axm(22868), fileName);
                // Apart from this button, the All branches mirror the Selected ones.
                MultiReportGenerator.ScriptInterface.PushButton(ResourceStrings.axm(22902), ResourceStrings.axm(19690));
            }
        }
        catch (Exception ex)
        {
            // The error text and stack trace are shown, and the name computed so far is still
            // returned.
            MessageBox.Show(ex.Message + ResourceStrings.axm(19933) + ex.StackTrace);
        }
        return fileName;
    }

    /// <summary>
    /// E.g. with Overwrite off and "a.xsr" taken, names are tried as "a_" plus 1, 2, … (formatted
    /// by ResourceStrings.axm(19772)) until one is free. With Overwrite on, the old file is deleted
    /// and the name kept. A name with no dot makes Substring throw, which leaves fileName unchanged
    /// and returns false; callers do not read the result.
    /// </summary>
    private static bool MakeUniqueFileName(ref string fileName)
    {
        bool result = true;
        try
        {
            string modelPath = SettingsCache.GetSetting(ResourceStrings.axm(19935)) + ResourceStrings.axm(19744);
            if (File.Exists(modelPath + fileName))
            {
                if (MultiReportGenerator.Settings.Overwrite)
                {
                    File.Delete(modelPath + fileName);
                }
                else
                {
                    int index = 1;
                    int dotIndex = fileName.LastIndexOf('.');
                    string stem = fileName.Substring(0, dotIndex);
                    string extension = fileName.Substring(dotIndex, fileName.Length - dotIndex);
                    fileName = stem + '_' + index.ToString(ResourceStrings.axm(19772)) + extension;
                    while (File.Exists(modelPath + fileName))
                    {
                        index++;
                        fileName = stem + '_' + index.ToString(ResourceStrings.axm(19772)) + extension;
                    }
                }
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }

    private static string BuildOutputFileName(string prefix, string posfix, string tempFile, ModelObject modelObject, int count, Phase phase = null)
    {
        string fileName = tempFile;

        if (!string.IsNullOrWhiteSpace(MultiReportGenerator.Settings.AdvancedPath))
        {
            // The pattern gets a one-based number (count + 1) and the stem of tempFile. A blank
            // result keeps tempFile; otherwise tempFile's extension is put back on.
            OutputFileNamer namer = new OutputFileNamer(modelObject, MultiReportGenerator.Settings.AdvancedPath, count + 1, Path.GetFileNameWithoutExtension(tempFile));
            string generatedName = namer.BuildFileName();
            if (!string.IsNullOrWhiteSpace(generatedName))
            {
                fileName = generatedName + Path.GetExtension(tempFile);
            }
        }

        return ApplyPrefixPostfix(prefix, posfix, fileName, phase);
    }

    private static string ApplyPrefixPostfix(string prefix, string posfix, string tempFile, Phase phase = null)
    {
        string fileName = tempFile;

        // The prefix goes before the whole name and the postfix just before the last dot. A name
        // with no dot makes Insert throw, which CreateReport catches.
        if (prefix != string.Empty)
        {
            fileName = prefix + fileName;
        }

        if (posfix != string.Empty)
        {
            int dotIndex = fileName.LastIndexOf('.');
            fileName = fileName.Insert(dotIndex, posfix);
        }

        // When the name holds the ResourceStrings.axm(22660) marker, it is split on '%' and
        // rejoined with no separators, so every '%' is dropped. Each piece equal to
        // ResourceStrings.axm(22665) becomes the phase name, or nothing when no phase was passed.
        if (fileName.Contains(ResourceStrings.axm(22660)))
        {
            string[] pieces = fileName.Split(new char[]
                {
                '%'
                });
            fileName = string.Empty;
            int index = 0;
            while (index < pieces.Length)
            {
                if (pieces[index] == ResourceStrings.axm(22665))
                {
                    pieces[index] = phase == null ? string.Empty : phase.PhaseName;
                }
                fileName += pieces[index];
                index++;
            }
        }
        return fileName;
    }

    /// <summary>
    /// Selects every object of the list in the model, uses the first one for the name pattern, and
    /// writes workPath plus that name. An empty list returns tempFile without pressing any button.
    /// </summary>
    private static string ExportByAssembly(string prefix, string posfix, string tempFile, string workPath, ArrayList objects, int count)
    {
        ModelObjectSelector selector = new ModelObjectSelector();

        if (objects.Count > 0)
        {
            string fn = BuildOutputFileName(prefix, posfix, tempFile, (objects[0] as ModelObject), count);
            selector.Select(objects);
            MakeUniqueFileName(ref fn);
            MultiReportGenerator.ScriptInterface.ValueChange(ResourceStrings.axm(19690), ResourceStrings.axm(22868), workPath + fn);
            MultiReportGenerator.ScriptInterface.PushButton(ResourceStrings.axm(22875), ResourceStrings.axm(19690));
            return fn;
        }
        return tempFile;
    }

    /// <summary>
    /// startPhase must be non-null here. Its name becomes a subfolder of workPath, created when
    /// missing, and both the uniqueness check and the returned name include that folder.
    /// </summary>
    private static string ExportByPhase(string prefix, string posfix, string tempFile, string workPath, ArrayList objects, Phase startPhase, int count)
    {
        ModelObjectSelector selector = new ModelObjectSelector();

        if (objects.Count > 0)
        {
            // Only this path passes a phase, so the phase token is filled only in ByPhase exports.
            string fn = BuildOutputFileName(prefix, posfix, tempFile, (objects[0] as ModelObject), count, startPhase);
            string fullPath = startPhase.PhaseName + ResourceStrings.axm(19744) + fn;

            if (!Directory.Exists(workPath + startPhase.PhaseName))
            {
                Directory.CreateDirectory(workPath + startPhase.PhaseName);
            }

            selector.Select(objects);
            MakeUniqueFileName(ref fullPath);
            MultiReportGenerator.ScriptInterface.ValueChange(ResourceStrings.axm(19690), ResourceStrings.axm(22868), workPath + fullPath);
            MultiReportGenerator.ScriptInterface.PushButton(ResourceStrings.axm(22875), ResourceStrings.axm(19690));
            return fullPath;
        }
        return tempFile;
    }
}
