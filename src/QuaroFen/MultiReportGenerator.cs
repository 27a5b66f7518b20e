/*
 * Produces report files for the objects of an open Tekla Structures model and can open each result
 * afterwards. CreateReports loads localization and defaults, reads the serialized ReportSettings
 * file and then deletes it, stores the script interface and a new Model in static fields, and
 * calls the builder. The builder fills the report dialog through the script interface, collects
 * the selected and all model objects, and passes them to one of three routines: per phase, per
 * top-level assembly, or one flat list. Each routine calls ReportExporter.CreateReport once per
 * selected report with a running index. When the display mode asks for it, each result is then
 * opened, either by starting the file or, for .vbs reports, through a chain of ExcelReportWriter
 * attempts. The static fields are shared by every method, so CreateReports must run before any
 * other member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using Tekla.Structures;
using Tekla.Technology.Akit;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using QuaroFen.Database;
using System.Collections;
using cs_net_lib;
using System.Diagnostics;

using Assembly = Tekla.Structures.Model.Assembly;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;

namespace QuaroFen
{
    /// <summary>
    /// Static class, so the model, settings and script interface set by one CreateReports call stay
    /// in these fields for any later call in the same process.
    /// </summary>
    public static class MultiReportGenerator
    {
        /// <summary>
        /// Assigned only in CreateReports; every report routine and the path fallback read the
        /// model folder from it.
        /// </summary>
        static Model m_model = null;

        /// <summary>
        /// Drives the report dialog (callback, tab and value changes, button push); it stays null
        /// until CreateReports assigns it.
        /// </summary>
        internal static IScript ScriptInterface { get; set; } = null;
        /// <summary>
        /// Filled by cc_GetAppSettings from the settings file; the builder and the report routines
        /// read the report list, display mode, subdivision, object scope and titles from it.
        /// </summary>
        internal static ReportSettings Settings { get; set; } = null;

        internal static CSLocalization Localization { get; private set; } = null;

        /// <summary>
        /// The order matters: settings defaults must be loaded before cc_GetAppSettings reads keys,
        /// and Settings must be filled before cc_StartBuilder uses it. Exceptions from reading the
        /// settings file are not caught here. Because that file is deleted after it is read, a
        /// second call fails with a missing-file exception unless the file has been written again.
        /// </summary>
        public static void CreateReports(IScript scriptInterface)
        {
            Localization = new CSLocalization("CyvoLin");
            SettingsCache.LoadDefaults();
            cc_GetAppSettings();

            ScriptInterface = scriptInterface;
            m_model = new Model();

            cc_StartBuilder();
        }

        /// <summary>
        /// Appends DatabaseConstants.DemoSuffix to each entry in place, so ["C:\\x"] becomes
        /// ["C:\\x" + suffix]. It returns false only for a null list; an empty list still returns
        /// true, and the caller then retries with the same empty list.
        /// </summary>
        private static bool cc_RenameAppSettingsValuesForDemo(ref List<String> valueList)
        {
            if (valueList != null)
            {
                for (int i = 0; i < valueList.Count; i++)
                {
                    valueList[i] = valueList[i] + DatabaseConstants.DemoSuffix;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pushes the dialog control named "Button" once all reports are done. A failure is shown
        /// in a message box and is not rethrown.
        /// </summary>
        private static void cc_ResetApp()
        {
            try
            {
                ScriptInterface.PushButton("Button", DatabaseConstants.ReportDialog);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n" + exc.StackTrace);
            }
        }

        private static void cc_StartBuilder()
        {
            // With no reports selected nothing is touched in the model or the dialog; only the
            // localized message is shown.
            if (Settings.SelectedReports.Count > 0)
            {
                try
                {
                    // The result depends on the mode. TSDialog gives both values "ReportGenerator".
                    // AssociatedApp gives both "AssociatedReadingApplication". Any other mode
                    // gives changedValue "AssociatedReadingApplication" and otherValue
                    // "ReportGenerator". The report methods only test otherValue.
                    string changedValue = Settings.Display == ReportSettings.DisplayMode.TSDialog ? "ReportGenerator" : "AssociatedReadingApplication";
                    string otherValue = Settings.Display == ReportSettings.DisplayMode.AssociatedApp ? "AssociatedReadingApplication" : "ReportGenerator";

                    // The dialog values are written before any report is created, and a failure
                    // there is reported but does not stop the reports.
                    cc_SelectUserInterfaceValuesInTeklaStructures(changedValue, otherValue);

                    ModelObjectSelector SelectedModelObj = new ModelObjectSelector();

                    List<ModelObject> SelectedModelObjectsList = cc_GetModelObjectList(SelectedModelObj.GetSelectedObjects());

                    PhaseCollection PhasesList = m_model.GetPhases();
                    // Both lists are always built, whatever Settings.ReportObjects says; each
                    // routine below picks one of them.
                    List<ModelObject> AllObjectsList = cc_GetModelObjectList(m_model.GetModelObjectSelector().GetAllObjects());

                    bool isReportGenerated = false;

                    // Model objects will be inspected by phase
                    if (Settings.ReportSubdivision == ReportSettings.ReportSubdivideMode.ByPhase)
                    {
                        isReportGenerated = cc_StartPhaseReport(PhasesList, SelectedModelObjectsList, AllObjectsList, otherValue);
                    }
                    // Model objects will be inspected by assemblies
                    else if (Settings.ReportSubdivision == ReportSettings.ReportSubdivideMode.ByAssembly)
                    {
                        // Objects are grouped by the ID of their topmost parent assembly (see
                        // cc_AssemblyID). For example, a beam and a plate that both resolve to
                        // assembly 57 form one group, while any object that gives -1 is dropped.
                        var assemblyCollection = ((Settings.ReportObjects == ReportSettings.ReportObjectSelection.Selected) ? SelectedModelObjectsList : AllObjectsList)
                            .GroupBy(modelObject => cc_AssemblyID(modelObject))
                            .Where(l => l.Key != -1).ToList();

                        // The index is passed by ref to every group, so it keeps counting across
                        // groups: two groups and three reports give indices 0 to 5.
                        int count = 0;
                        foreach (var assemblyGroup in assemblyCollection)
                        {
                            // OrderByDescending on a bool puts parts and assemblies before all
                            // other objects, and because LINQ ordering is stable the original
                            // order is kept inside each of the two sets.
                            List<ModelObject> assemblyObjects = assemblyGroup.OrderByDescending(m => m is Part || m is Assembly).ToList();
                            if (assemblyObjects.Any())
                            {
                                var subAssemRep = cc_StartSubAssemblyReport(assemblyObjects, otherValue, ref count);
                                // The call runs before the OR, so every group still produces its
                                // reports after an earlier group has already set the flag.
                                isReportGenerated = subAssemRep || isReportGenerated;
                            }
                        }
                    }
                    // Model objects will be subdivided by model objects type
                    else
                    {
                        isReportGenerated = cc_StartModelObjectTypeReport(SelectedModelObjectsList, AllObjectsList, otherValue);
                    }

                    // Runs only after every routine has returned; if an exception ends the try
                    // block early, the button is never pushed.
                    cc_ResetApp();

                    // The list is reversed in place and then selected again, so the user ends up
                    // with the same objects selected as at the start.
                    SelectedModelObjectsList.Reverse();
                    SelectedModelObj.Select(new ArrayList(SelectedModelObjectsList));

                    // The flag is set as soon as CreateReport has been called once, whatever that
                    // call returned. The message therefore appears only when no report call was
                    // made, for example when no phase has matching objects or the chosen list is
                    // empty.
                    if (!isReportGenerated)
                    {
                        System.Windows.Forms.MessageBox.Show(Localization.GetText("NoReportGeneratedAppNotOpenedErrorString"));
                    }
                }
                catch (System.Exception exc)
                {
                    MessageBox.Show(exc.Message + "\n" + exc.StackTrace);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Localization.GetText("NoReportsErrorString"));
            }
        }

        /// <summary>
        /// Returns the ID of the topmost assembly above the object. It returns -1 when there is no
        /// assembly or when its GUID equals Guid.Empty; the two GUIDs are compared as upper-case
        /// strings.
        /// </summary>
        private static int cc_AssemblyID(ModelObject modelObject)
        {
            Assembly assembly = cc_GetParentAssembly(modelObject);
            if (assembly != null && assembly.Identifier.GUID.ToString().ToUpper() != Guid.Empty.ToString().ToUpper())
            {
                return assembly.Identifier.ID;
            }
            return -1;
        }

        /// <summary>
        /// Creates every selected report for one assembly group, with a null phase, using count as
        /// the index and raising it once per report; the caller sees the new count. It returns true
        /// once the loop has made at least one CreateReport call.
        /// </summary>
        private static bool cc_StartSubAssemblyReport(List<ModelObject> AllObjectsList, string otherName, ref int count)
        {
            ModelInfo modelInfo = m_model.GetInfo();

            ArrayList reportObjects = new ArrayList(AllObjectsList);
            bool isReportGenerated = false;

            foreach (var report in Settings.SelectedReports)
            {
                // The name is lowered so that cc_CheckForDemoAppSettings matches its script name
                // whatever the case.
                cc_CheckForDemoAppSettings(report.ToLower());

                var description = ReportExporter.CreateReport(report, reportObjects, null, count);

                isReportGenerated = true;

                // True only in DisplayMode.AssociatedApp, the only mode in which cc_StartBuilder
                // sets otherValue to this text.
                if (otherName == "AssociatedReadingApplication")
                {
                    // Example: "sum.vbs" gives ["sum", "vbs"] and takes the .vbs branch. "a.b.vbs"
                    // gives ["a", "b", "vbs"]; its second part is "b", so it is opened as a file.
                    List<string> collectionNames = report.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    try
                    {
                        if (collectionNames.Count > 1)
                        {

                            if (collectionNames[1] == "vbs")
                            {
                                // Removes the last three characters of the returned description,
                                // so "r1.vbs" would become "r1." with its dot kept; the first part
                                // of the report name is passed on as the application name.
                                string desc = description.Substring(0, description.Length - ("vbs").Length);
                                cc_OpenOtherApplicationAsynch(modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + desc, collectionNames[0]);
                            }
                            else
                            {
                                string path = modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + description;
                                // A non-.vbs result is started as a process from its path, and
                                // only when the file exists under the model's report folder.
                                if (File.Exists(path))
                                {
                                    Process myProcess = new Process();
                                    myProcess.StartInfo = new ProcessStartInfo(path);
                                    myProcess.Start();
                                }
                            }
                        }
                        else
                        {
                            string path = modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + description;
                            if (File.Exists(path))
                            {
                                Process myProcess = new Process();
                                myProcess.StartInfo = new ProcessStartInfo(path);
                                myProcess.Start();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message + "\n" + exc.StackTrace);
                    }
                }
                count++;
            }
            return isReportGenerated;
        }
        /// <summary>
        /// Runs every selected report for each phase that has matching objects, passing the phase
        /// to CreateReport. count is local but is shared by all phases, so phases 1 and 2 with two
        /// reports each get indices 0,1 and 2,3. A phase with no objects creates nothing and does
        /// not advance count.
        /// </summary>
        private static bool cc_StartPhaseReport(PhaseCollection PhasesList, List<ModelObject> SelectedModelObject, List<ModelObject> AllObjectsList, string otherName)
        {
            ModelInfo modelInfo = m_model.GetInfo();
            int count = 0;

            bool isReportGenerated = false;
            foreach (Phase phase in PhasesList)
            {
                ArrayList modelObjectsList = new ArrayList();
                // Settings.ReportObjects decides whether only the selection or the whole model is
                // filtered by phase.
                if (Settings.ReportObjects == ReportSettings.ReportObjectSelection.Selected)
                {
                    modelObjectsList = cc_GetModelObjectsByPhase(SelectedModelObject, phase);
                }
                else
                {
                    modelObjectsList = cc_GetModelObjectsByPhase(AllObjectsList, phase);
                }

                if (modelObjectsList.Count > 0)
                {
                    foreach (string report in Settings.SelectedReports)
                    {
                        cc_CheckForDemoAppSettings(report.ToLower());
                        // The ordering is rebuilt for each report, and it gives the same order
                        // every time.
                        var orderedObjects = modelObjectsList.Cast<ModelObject>().OrderByDescending(mod => mod is Part || mod is Assembly).ToList();

                        var description = ReportExporter.CreateReport(report, new ArrayList(orderedObjects), phase, count);

                        isReportGenerated = true;

                        // This routine has no local try/catch, so an exception while opening a
                        // result reaches the catch in cc_StartBuilder. That ends all remaining
                        // phases and reports and skips cc_ResetApp and the restore of the
                        // selection.
                        if (otherName == "AssociatedReadingApplication")
                        {
                            List<string> collectionNames = report.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                            if (collectionNames.Count > 1)
                            {
                                if (collectionNames[1] == "vbs")
                                {
                                    string desc = description.Substring(0, description.Length - ("vbs").Length);
                                    cc_OpenOtherApplicationAsynch(modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + desc, collectionNames[0]);
                                }
                                else
                                {
                                    string path = modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + description;
                                    if (File.Exists(path))
                                    {
                                        Process myProcess = new Process();
                                        myProcess.StartInfo = new ProcessStartInfo(path);
                                        myProcess.Start();
                                    }
                                }
                            }
                            else
                            {
                                string path = modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + description;
                                if (File.Exists(path))
                                {
                                    Process myProcess = new Process();
                                    myProcess.StartInfo = new ProcessStartInfo(path);
                                    myProcess.Start();
                                }
                            }
                        }

                        count++;
                    }
                }
            }

            return isReportGenerated;
        }

        /// <summary>
        /// Runs every selected report once over the whole chosen list, with no grouping and a null
        /// phase; count goes from 0 up by one per report.
        /// </summary>
        private static bool cc_StartModelObjectTypeReport(List<ModelObject> SelectedModelObject, List<ModelObject> AllObjectsList, string otherName)
        {
            ModelInfo modelInfo = m_model.GetInfo();
            int count = 0;
            bool isReportGenerated = false;

            // The chosen list is copied into an ArrayList, so the routine does not work on the
            // caller's list.
            ArrayList modelObjectsList = new ArrayList(((Settings.ReportObjects == ReportSettings.ReportObjectSelection.Selected) ? SelectedModelObject : AllObjectsList).ToList());

            if (modelObjectsList.Count > 0)
            {
                foreach (string report in Settings.SelectedReports)
                {
                    cc_CheckForDemoAppSettings(report.ToLower());
                    // Parts and assemblies are put first, as in the other routines.
                    var orderedObjects = modelObjectsList.Cast<ModelObject>().OrderByDescending(mod => mod is Part || mod is Assembly).ToList();


                    var description = ReportExporter.CreateReport(report, new ArrayList(orderedObjects), null, count);

                    isReportGenerated = true;

                    if (otherName == "AssociatedReadingApplication")
                    {
                        List<string> collectionNames = report.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                        try
                        {
                            if (collectionNames.Count > 1)
                            {
                                if (collectionNames[1] == "vbs")
                                {
                                    string desc = description.Substring(0, description.Length - ("vbs").Length);
                                    cc_OpenOtherApplicationAsynch(modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + desc, collectionNames[0]);
                                }
                                else
                                {
                                    // Unlike the other two routines, this branch and the next one
                                    // start the process without checking that the file exists. A
                                    // missing file makes Process.Start throw, and the catch below
                                    // ignores that.
                                    string path = modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + description;
                                    Process myProcess = new Process();
                                    myProcess.StartInfo = new ProcessStartInfo(path);
                                    myProcess.Start();
                                }
                            }
                            else
                            {
                                string path = modelInfo.ModelPath + Path.DirectorySeparatorChar + ReportConstants.ReportFolderName + Path.DirectorySeparatorChar + description;
                                Process myProcess = new Process();
                                myProcess.StartInfo = new ProcessStartInfo(path);
                                myProcess.Start();
                            }
                        }
                        catch (Exception exc)
                        {
                            // The exception is discarded: no message is shown, and the loop goes
                            // on to the next report.
                            exc.ToString();
                        }
                    }
                    count++;
                }
            }
            return isReportGenerated;
        }

        /// <summary>
        /// Reads the enumerator to its end into a new list, keeping the enumeration order.
        /// SelectInstances is set to false before the first MoveNext.
        /// </summary>
        private static List<ModelObject> cc_GetModelObjectList(ModelObjectEnumerator modelObjEnumerator)
        {
            List<ModelObject> list = new List<ModelObject>();
            modelObjEnumerator.SelectInstances = false;
            while (modelObjEnumerator.MoveNext()) list.Add(modelObjEnumerator.Current);
            return list;
        }

        /// <summary>
        /// Keeps the objects of the given phase in input order. Parts and assemblies are tested
        /// through their "PHASE" report property, while welds, bolt arrays, circles, groups, XY
        /// lists, rebar meshes, groups and single rebars use GetPhase. Any other type is never
        /// included. The first type that matches decides, because each branch ends with continue.
        /// </summary>
        private static ArrayList cc_GetModelObjectsByPhase(List<ModelObject> AllObjectsList, Phase phase)
        {
            ArrayList userPhaseObjList = new ArrayList();

            foreach (ModelObject mo in AllObjectsList)
            {
                var part = mo as Part;
                if (part != null)
                {
                    // The value starts at 0 before the report property is read into it.
                    int phaseNumber = 0;
                    part.GetReportProperty("PHASE", ref phaseNumber);
                    if (phaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var weld = mo as Weld;
                if (weld != null)
                {
                    Phase p = new Phase();
                    weld.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var boltArray = mo as BoltArray;
                if (boltArray != null)
                {
                    Phase p = new Phase();
                    boltArray.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var boltCircle = mo as BoltCircle;
                if (boltCircle != null)
                {
                    Phase p = new Phase();
                    boltCircle.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var boltGroup = mo as BoltGroup;
                if (boltGroup != null)
                {
                    Phase p = new Phase();
                    boltGroup.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var boltXyList = mo as BoltXYList;
                if (boltXyList != null)
                {
                    Phase p = new Phase();
                    boltXyList.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var rebarMesh = mo as RebarMesh;
                if (rebarMesh != null)
                {
                    Phase p = new Phase();
                    rebarMesh.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var rebarGroup = mo as RebarGroup;
                if (rebarGroup != null)
                {
                    Phase p = new Phase();
                    rebarGroup.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var singleRebar = mo as SingleRebar;
                if (singleRebar != null)
                {
                    Phase p = new Phase();
                    singleRebar.GetPhase(out p);
                    if (p.PhaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
                var assembly = mo as Assembly;
                if (assembly != null)
                {
                    int phaseNumber = 0;
                    assembly.GetReportProperty("PHASE", ref phaseNumber);

                    if (phaseNumber == phase.PhaseNumber) userPhaseObjList.Add(mo);
                    continue;
                }
            }
            return userPhaseObjList;
        }
        /// <summary>
        /// Finds the topmost assembly by reflection. If the object has a public GetAssembly method
        /// that returns an Assembly, the method recurses on that assembly. For example, part → A,
        /// A.GetAssembly returns B, and B returns no Assembly, so B is the result. When there is no
        /// such method, the object itself is returned if it is an Assembly, and null otherwise.
        /// </summary>
        private static Assembly cc_GetParentAssembly(ModelObject obj)
        {
            var methodInfo = obj.GetType().GetMethod("GetAssembly", BindingFlags.Public | BindingFlags.Instance);
            while (methodInfo != null && methodInfo.Invoke(obj, null) is Assembly assembly) return cc_GetParentAssembly(assembly);
            if (obj is Tekla.Structures.Model.Assembly assemblyFromModelObject) return assemblyFromModelObject;
            return null;
        }
        /// <summary>
        /// Tries ExcelReportWriter.GenerateReport with one path list after another and stops at the
        /// first success. The order is: the Tekla path setting, the model folder, work paths, user
        /// paths, company paths and default work paths, and each list is retried once with
        /// DemoSuffix added. That makes at most twelve attempts. Any exception, from reading or
        /// splitting a setting or from GenerateReport, ends all attempts and shows the fixed error
        /// text.
        /// </summary>
        private static void cc_OpenOtherApplicationAsynch(string description, string name)
        {
            try
            {
                List<String> pathsList = new List<String>();
                bool isValid = false;
                var teklaPath = SettingsCache.ReadSetting(DatabaseConstants.TeklaPathAppKey);

                // Splits the setting on ';', drops empty entries and turns each entry into a full
                // path: "C:\\a;;rel" gives two entries, with "rel" resolved against the current
                // directory.
                pathsList = teklaPath.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new DirectoryInfo(s).FullName).ToList();

                isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);

                if (isValid == false)
                {
                    // The suffixed list replaces the contents of pathsList in place; the
                    // model-folder step below clears it anyway.
                    if (cc_RenameAppSettingsValuesForDemo(ref pathsList))
                    {
                        isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                    }
                }

                if (!isValid)
                {
                    var modelInfo = m_model.GetInfo();
                    // The model folder alone is tried before the remaining path settings.
                    pathsList.Clear();
                    pathsList.Add(modelInfo.ModelPath);
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                // Here the single model folder path gets the suffix, since pathsList now holds
                // only that entry.
                if (!isValid && cc_RenameAppSettingsValuesForDemo(ref pathsList))
                {
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid)
                {
                    // Each later stage replaces the list with a new setting, so earlier suffixes
                    // do not carry over.
                    pathsList = SettingsCache.ReadSetting(DatabaseConstants.WorkPathsKey).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new DirectoryInfo(s).FullName).ToList();
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid && cc_RenameAppSettingsValuesForDemo(ref pathsList))
                {
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid)
                {
                    pathsList = SettingsCache.ReadSetting(DatabaseConstants.UserPathsKey).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new DirectoryInfo(s).FullName).ToList();
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid && cc_RenameAppSettingsValuesForDemo(ref pathsList))
                {
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid)
                {
                    pathsList = SettingsCache.ReadSetting(DatabaseConstants.CompanyPathsKey).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new DirectoryInfo(s).FullName).ToList();
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid && cc_RenameAppSettingsValuesForDemo(ref pathsList))
                {
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid)
                {
                    pathsList = SettingsCache.ReadSetting(DatabaseConstants.DefaultWorkPathsKey).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new DirectoryInfo(s).FullName).ToList();
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid && cc_RenameAppSettingsValuesForDemo(ref pathsList))
                {
                    isValid = ExcelReportWriter.GenerateReport(description, pathsList, name);
                }

                if (!isValid)
                {
                    // Reached only after all twelve attempts have failed; the message puts the
                    // application name between two fixed texts.
                    System.Windows.Forms.MessageBox.Show(DatabaseConstants.NotFoundMessage + name + DatabaseConstants.NotFoundMessageEnd);
                }
            }
            catch
            {
                MessageBox.Show("Error: could not find the application name defined in \"Associated Acitive App name\" in the \"Multi-report-generator.exe.config\" file ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void cc_GetAppSettings()
        {
            var appSetValue = SettingsCache.ReadSetting(DatabaseConstants.ReportDirectoryKey);
            // A blank or whitespace value keeps the current ReportConstants.ReportFolderName. This
            // folder name is later placed between the model path and each report file name.
            if (!string.IsNullOrWhiteSpace(appSetValue)) ReportConstants.ReportFolderName = appSetValue;
            // The settings file is deleted only after it has been read and deserialized. A read or
            // deserialization error throws before the delete, so the file stays in place.
            Settings = ModelObjectResolver.Deserialize<ReportSettings>(File.ReadAllText(ReportConstants.SettingsFilePath));
            File.Delete(ReportConstants.SettingsFilePath);
        }

        /// <summary>
        /// Calls the dialog callback first, then sets the two display values on the display tab and
        /// the three titles on the titles tab. Each tab is made active before the boxes on it are
        /// changed. Any failure is shown, and the builder goes on with the reports.
        /// </summary>
        private static void cc_SelectUserInterfaceValuesInTeklaStructures(string changedValue, string other)
        {
            try
            {
                ScriptInterface.Callback(DatabaseConstants.ReportDialog, string.Empty, string.Empty);
                ScriptInterface.TabChange(DatabaseConstants.ReportDialog, DatabaseConstants.TabContainer, DatabaseConstants.DisplayTab);
                ScriptInterface.ValueChange(DatabaseConstants.ReportDialog, DatabaseConstants.DisplayBox, changedValue);
                ScriptInterface.ValueChange(DatabaseConstants.ReportDialog, DatabaseConstants.OtherDisplayBox, other);
                ScriptInterface.TabChange(DatabaseConstants.ReportDialog, DatabaseConstants.TabContainer, DatabaseConstants.TitlesTab);
                ScriptInterface.ValueChange(DatabaseConstants.ReportDialog, DatabaseConstants.Title1Box, Settings.Title1);
                ScriptInterface.ValueChange(DatabaseConstants.ReportDialog, DatabaseConstants.Title2Box, Settings.Title2);
                ScriptInterface.ValueChange(DatabaseConstants.ReportDialog, DatabaseConstants.Title3Box, Settings.Title3);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Runs initializeRTFparameters.bat from the bin folder under TEKLA_PS_DIR and waits for it
        /// to end. A missing file shows a message but still returns true; false is returned only
        /// when an exception occurs. If the variable is unset it reads as null, which concatenates
        /// as empty, so the path becomes "\\bin\\initializeRTFparameters.bat".
        /// </summary>
        private static bool cc_InitializeRtfReportOptions()
        {
            bool IsOk = true;
            try
            {
                string pureDir = Environment.GetEnvironmentVariable("TEKLA_PS_DIR");
                string binDir = $"{Path.DirectorySeparatorChar}bin{Path.DirectorySeparatorChar}";
                string batchFile = "initializeRTFparameters.bat";

                var fileName = pureDir + binDir + batchFile;

                if (System.IO.File.Exists(fileName))
                {
                    var proc = new Process
                    {
                        EnableRaisingEvents = false,
                        StartInfo = { FileName = fileName }
                    };
                    proc.Start();
                    // The HasExited check repeats with no pause until the batch process ends, so
                    // the calling thread is blocked for the whole run of the batch file.
                    do
                    {

                    } while (proc.HasExited == false);
                    proc.Close();
                }
                else
                {
                    MessageBox.Show(batchFile + " is missing in the folder" + pureDir + binDir, "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
                IsOk = false;
            }
            return IsOk;
        }

        /// <summary>
        /// Acts only for the named script. With ReportObjectSelection.All it shows a message and
        /// skips the batch; otherwise it runs the batch. It is called before each CreateReport, so
        /// with three phases the message or the batch occurs three times.
        /// </summary>
        private static void cc_CheckForDemoAppSettings(string attribute)
        {
            try
            {
                // The caller passes a lowered name, so the match ignores case in practice.
                if (attribute == "demonstrating-result-in-notepad.vbs".ToLower())
                {
                    if (Settings.ReportObjects == ReportSettings.ReportObjectSelection.All)
                    {
                        MessageBox.Show("This script generate a sample report and stores the result in 'MultiReportGenerator' folder on the model folder. Therefore please select at least one modelobject.");
                    }
                    else
                    {
                        try
                        {
                            cc_InitializeRtfReportOptions();
                        }
                        catch
                        {
                            MessageBox.Show("Error with the initializeRTFparameters.bat file");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n" + exc.StackTrace);
            }
        }
    }
}
