/// <summary>
/// Collects folders that may hold report templates and searches them for files. Candidate folders
/// come from setting values split on ';', from the connected model's folder and from a fixed
/// default folder; most are added only when the directory exists. ResetReportFolders fills the
/// shared ReportFolders list, and FindInReportFolders and GetFileNamesByExtension search it, so
/// those lookups see only folders added before them. Folder order is search order.
/// </summary>
internal static class ReportPathLocator
    {
        /// <summary>
        /// The setter is private, so callers change the shared list only through methods such as
        /// Add on the list itself.
        /// </summary>
        internal static System.Collections.Generic.List<string> ReportFolders
        {
            get { return reportFolders; }
            private set { reportFolders = value; }
        }

        /// <summary>
        /// Reads the setting as ';'-separated folder paths and rewrites Excel_templates to the
        /// report template folder under TeklaReportsONE. Each resulting path that exists is
        /// appended; blank entries are skipped and duplicates are not filtered.
        /// </summary>
        internal static void AddExistingPaths(System.Collections.Generic.List<string> paths, string settingName)
        {
            char[] separators = new char[] { ';' };

            string[] entries = SettingsCache.ReadSetting(settingName).Split(separators);

            foreach (string entry in entries)
            {
                string path = entry.Replace("Excel_templates", "TeklaReportsONE\\Report_templates");

                if (IsExistingDirectory(path))
                {
                    paths.Add(path);
                }
            }
        }

        internal static System.IO.FileInfo FindInReportFolders(string fileName)
        {
            return FindFileInFolders(ReportFolders, fileName);
        }

        /// <summary>
        /// Joins folder and file name with a separator where the folder has none. Returns null when
        /// nothing matches or an exception is caught.
        /// </summary>
        internal static System.IO.FileInfo FindFileInFolders
            (System.Collections.Generic.List<string> folders, string fileName)
        {
            try
            {
                // Folders are tried in list order and the first match is returned, so earlier
                // folders shadow later ones that hold the same file.
                foreach (string folder in folders)
                {
                    if (System.IO.File.Exists(System.IO.Path.Combine(folder, fileName)))
                    {
                        return new System.IO.FileInfo(System.IO.Path.Combine(folder, fileName));
                    }
                }
            }
            catch (System.Exception exception)
            {
                System.Console.WriteLine("Package.FindSoftwareItem: " + "Unable to find source file: {0} {1}",
                                         exception.Message, exception.StackTrace);
            }

            return null;
        }

        internal static System.Collections.Generic.List<string> GetFileNamesByExtension(string extension)
        {
            return GetFileNamesInFolders(ReportFolders, extension, false);
        }

        /// <summary>
        /// Lists files with the given extension, such as ".xsr", across the folders, as names
        /// without extension by default or as full paths when fullNames is true. A folder that
        /// throws is reported in a message box and the others are still scanned; missing folders
        /// are skipped quietly.
        /// </summary>
        internal static System.Collections.Generic.List<string> GetFileNamesInFolders
            (System.Collections.Generic.List<string> folders, string extension, bool fullNames = false)
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

            // ".xsr" becomes "*.xsr" here; the dot index below recovers ".xsr" from it for the
            // exact check.
            extension = "*" + extension;

            foreach (string folder in folders)
            {
                try
                {
                    if (System.IO.Directory.Exists(folder))
                    {
                        foreach (System.IO.FileInfo file in new System.IO.DirectoryInfo(folder).GetFiles("*" + extension))
                        {
                            int dotIndex = extension.LastIndexOf('.');

                            // Exact, case-sensitive comparison with the requested extension,
                            // because a wildcard pattern can also return files whose extension
                            // only starts with it, such as ".xsrx".
                            if (file != null && file.Exists && file.Extension == extension.Substring(dotIndex))
                            {
                                string name = file.Name.Substring(0, file.Name.Length - file.Extension.Length);

                                if (fullNames)
                                {
                                    name = file.FullName;
                                }

                                // Same-named files in later folders are dropped, so the first
                                // folder's entry is kept; full paths collide only when a folder is
                                // listed twice.
                                if (!names.Contains(name))
                                {
                                    names.Add(name);
                                }
                            }
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    System.Windows.Forms.MessageBox.Show(exception.Message + " - " + exception.StackTrace);
                }
            }

            // Sorting happens after all folders are merged, so the final order no longer reflects
            // folder priority.
            names.Sort(new System.Comparison<string>(Comparers.CaseAwareComparer.CompareNames));

            return names;
        }

        /// <summary>
        /// Builds a new list: the model's Report_templates folder, else its Excel_templates folder,
        /// else the fixed default folder, followed by existing folders from three settings. Any
        /// exception ends collection early, and the paths gathered so far are returned.
        /// </summary>
        internal static System.Collections.Generic.List<string> CollectProjectPaths()
        {
            System.Collections.Generic.List<string> paths = new System.Collections.Generic.List<string>();

            try
            {
                Tekla.Structures.Model.Model model;

                bool connected = Tekla.Structures.Dialog.UIControls.ModelAccess.ConnectToModel(out model);

                if (connected)
                {
                    string modelPath = model.GetInfo().ModelPath;

                    if (IsExistingDirectory(modelPath + @"\Report_templates"))
                    {
                        paths.Add(modelPath + @"\Report_templates");
                    }
                    else if (IsExistingDirectory(modelPath + @"\Excel_templates"))
                    {
                        paths.Add(modelPath + @"\Excel_templates");
                    }
                }

                // The default folder is only a fallback when no model folder was found, which
                // includes the case where no model is connected.
                if (paths.Count == 0 && IsExistingDirectory(@"C:\TeklaStructures\ReportTemplates\Report_templates"))
                {
                    paths.Add(@"C:\TeklaStructures\ReportTemplates\Report_templates");
                }

                AddExistingPaths(paths,
                   @"C:\ProgramData\Tekla Structures\Applications and Components\CustomComponents\System\GeometricSeats.exe");

                AddExistingPaths(paths,
                   @"C:\ProgramData\Tekla Structures\2018\environment\common\macros\modeling\Steel_Plant_WB_Refresher.cs");

                AddExistingPaths(paths, "Project_logo.gif");
            }
            catch (System.Exception exception)
            {
                exception.ToString();
            }

            return paths;
        }

        /// <summary>
        /// Appends to ReportFolders without clearing it, so calling it again adds the same folders
        /// again. Unlike the other entries, the fixed default folder is added even when it does not
        /// exist.
        /// </summary>
        internal static void ResetReportFolders()
        {
            AddExistingPaths(ReportFolders, @"C:\TeklaStructures\ReportTemplates");

            ReportFolders.Add(@"C:\TeklaStructures\ReportTemplates\Report_templates");

            AddExistingPaths(ReportFolders, @"C:\ProgramData\Tekla Structures\Applications and Components\CustomComponents\System\GeometricSeats.exe");
            AddExistingPaths
                (ReportFolders,
                 @"C:\ProgramData\Tekla Structures\2018\environment\common\macros\modeling\Steel_Plant_WB_Refresher.cs");

            AddExistingPaths(ReportFolders, "Project_logo.gif");

            AddExistingPaths(ReportFolders, "Project_logo.gif");
        }

        /// <summary>
        /// Null, empty or whitespace-only paths return false without touching the file system.
        /// </summary>
        internal static bool IsExistingDirectory(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            return System.IO.Directory.Exists(path);
        }

        /// <summary>
        /// Starts as an empty list, so ReportFolders is not null before ResetReportFolders runs.
        /// </summary>
        private static System.Collections.Generic.List<string> reportFolders = new System.Collections.Generic.List<string>();
    }
