/*
 * Holds report export options, several of which ReportExporter reads while naming and exporting
 * files. Each property reads and writes one backing field with no checks, so the strings and the
 * list stay null until set.
 */
using System.Collections.Generic;

namespace QuaroFen
{
    public class ReportSettings
    {
        /// <summary>
        /// CreateReport gives TSDialog one dialog value and treats Dont and AssociatedApp alike
        /// with the other.
        /// </summary>
        public enum DisplayMode
        {
            Dont,
            TSDialog,
            AssociatedApp
        }

        /// <summary>
        /// Selected and All reach the same export paths in CreateReport; they differ only in the
        /// button pressed for OneFile.
        /// </summary>
        public enum ReportObjectSelection
        {
            Selected,
            All
        }

        /// <summary>
        /// OneFile writes one report named with the first object. ByPhase writes into a folder
        /// named after the start phase. ByAssembly selects all objects before naming with the
        /// first.
        /// </summary>
        public enum ReportSubdivideMode
        {
            OneFile,
            ByPhase,
            ByAssembly
        }

        private string advancedPath;

        public string AdvancedPath
        {
            get { return advancedPath; }
            set { advancedPath = value; }
        }

        /// <summary>
        /// When true, AppendDateToName adds an underscore and today's short date before the
        /// extension.
        /// </summary>
        private bool appnedDate;

        public bool AppdendDate
        {
            get { return appnedDate; }
            set { appnedDate = value; }
        }

        
        DisplayMode displayMode;

        public DisplayMode Display
        {
            get { return displayMode; }
            set { displayMode = value; }
        }

        /// <summary>
        /// When true, an existing report of the same name is deleted; otherwise MakeUniqueFileName
        /// adds a numbered suffix.
        /// </summary>
        bool overwrite;

        public bool Overwrite
        {
            get { return overwrite; }
            set { overwrite = value; }
        }

        /// <summary>
        /// Posfix and Prefix gate their texts: when false, CreateReport uses an empty string in
        /// place of the text.
        /// </summary>
        bool posfix;

        public bool Posfix
        {
            get { return posfix; }
            set { posfix = value; }
        }

        string posfixText;

        public string PosfixText
        {
            get { return posfixText; }
            set { posfixText = value; }
        }

        bool prefix;

        public bool Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }


        string prefixText;

        public string PrefixText
        {
            get { return prefixText; }
            set { prefixText = value; }
        }

        ReportObjectSelection reportObjects;

        public ReportObjectSelection ReportObjects
        {
            get { return reportObjects; }
            set { reportObjects = value; }
        }

        ReportSubdivideMode subdivision;

        public ReportSubdivideMode ReportSubdivision
        {
            get { return subdivision; }
            set { subdivision = value; }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so a caller's changes to it change these
        /// settings.
        /// </summary>
        List<string> reports;

        public List<string> SelectedReports
        {
            get { return reports; }
            set { reports = value; }
        }

        string title1;

        public string Title1
        {
            get { return title1; }
            set { title1 = value; }
        }

        string title2;

        public string Title2
        {
            get { return title2; }
            set { title2 = value; }
        }

        string title3;

        public string Title3
        {
            get { return title3; }
            set { title3 = value; }
        }
    }
}
