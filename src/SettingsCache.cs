using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Dialog.UIControls;

/// <summary>
/// Caches settings by name; each name is resolved once and the first resolved value, even an empty
/// one, is kept for the process lifetime.
/// </summary>
internal static class SettingsCache
{
    private static SortedList<string, string> settings = new SortedList<string, string>();

    /// <summary>
    /// Building path and number are loaded first so that later lookups can find the model's own
    /// variables file.
    /// </summary>
    static SettingsCache()
    {
        LoadSetting("XS_BUILDING_PATH");
        LoadSetting("XS_BUILDING_NUMBER");
    }

    /// <summary>
    /// Sources in order: model advanced option, environment variable, XS_User_Variables.txt in the
    /// current directory, then the model's file; a later source found overrides an earlier one.
    /// </summary>
    internal static void LoadSetting(string advOp)
    {
        // try to get value from local dictionary
        if (settings.ContainsKey(advOp))
            return;

        //if we cant return it from local dictionary ->  proceed with model or user information processing

        string value = string.Empty;
        try
        {
            bool isModelExist = false;
            Tekla.Structures.Dialog.UIControls.ModelAccess.ConnectToModel(out isModelExist);
            bool isModelExistAndAdvOption = false;
            if (isModelExist)
                isModelExistAndAdvOption = TeklaStructuresSettings.GetAdvancedOption(advOp, ref value);

            // Fallbacks run only when no model is connected or the option is not defined there.
            if (!isModelExist || !isModelExistAndAdvOption)
            {
                // use Environmental Variable as next preferential source of advOption
                value = Environment.GetEnvironmentVariable(advOp);

                // use XS_User_Variable file as next preferential source of advOption
                if (System.IO.File.Exists("XS_User_Variables.txt"))
                {
                    System.IO.StreamReader reader = System.IO.File.OpenText("XS_User_Variables.txt");
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        // The name before the first '=' must be advOp itself, so a line for a
                        // longer name that begins with advOp does not match.
                        if (line.Split('=')[0].TrimEnd() == advOp)
                        {
                            // Takes everything after the first '='; a line without '=' yields the
                            // whole line.
                            value = line.Substring(line.IndexOf("=") + 1);
                            break;
                        }
                        line = reader.ReadLine();
                    }
                    reader.Close();
                }

                // use model's XS_User_Variable file as next preferential source of advOption
                if (settings.ContainsKey("XS_BUILDING_PATH") && settings.ContainsKey("XS_BUILDING_NUMBER"))
                {
                    // For example a path of C:\B and number 12 gives
                    // C:\B\Model\12_XS_User_Variables.txt.
                    string modelFilePath = settings["XS_BUILDING_PATH"] + @"\Model\" + settings["XS_BUILDING_NUMBER"] + @"_XS_User_Variables.txt";
                    if (System.IO.File.Exists(modelFilePath))
                    {
                        System.IO.StreamReader reader = System.IO.File.OpenText(modelFilePath);
                        string line = reader.ReadLine();
                        while (line != null)
                        {
                            if (line.Split('=')[0].TrimEnd() == advOp)
                            {
                                value = line.Substring(line.IndexOf("=") + 1);
                                break;
                            }
                            line = reader.ReadLine();
                        }
                        reader.Close();
                    }
                }
            }

            //if all options do not return the value 
            if (value == null)
                value = "";
            // Add would throw on a duplicate key, but the check at entry prevents that here.
            settings.Add(advOp, value);
        }
        catch (Exception e)
        {
            System.Windows.Forms.MessageBox.Show(e.Message + "\r" + e.StackTrace);
            // On any failure the name is cached as empty so it is not retried.
            settings.Add(advOp, "");
        }
        return;
    }

    /// <summary>
    /// Returns empty for names never loaded; it does not load them.
    /// </summary>
    internal static string GetSetting(string advOp)
    {
        if (settings.ContainsKey(advOp))
        {
            return settings[advOp];
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Loads on demand, then returns the cached value.
    /// </summary>
    internal static string ReadSetting(string advOp)
    {
        if (!settings.ContainsKey(advOp))
            LoadSetting(advOp);
        return GetSetting(advOp);
    }

    internal static void LoadDefaults()
    {
        LoadSetting("XS_MODEL_DRAWING_DIRECTORY");
        LoadSetting("XS_M2T_INSTALL_DIRECTORY");
        LoadSetting("XS_BEAM");
        LoadSetting("XS_COLUMN");
    }
}
