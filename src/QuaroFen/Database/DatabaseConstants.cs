namespace QuaroFen.Database
{
    /// <summary>
    /// Names of the host's report dialog and its fields that the report macro drives, the settings
    /// that hold the Excel template folders and the report folder, and the texts shown when no
    /// template is found.
    /// </summary>
    internal static class DatabaseConstants
    {
        /// <summary>The host's report dialog, also the command that opens it.</summary>
        internal const string ReportDialog = "xs_report_dialog";
        internal const string TabContainer = "report_tabs";
        internal const string DisplayTab = "display_tab";
        internal const string DisplayBox = "display_created_report";
        internal const string OtherDisplayBox = "display_application";
        internal const string TitlesTab = "titles_tab";
        internal const string Title1Box = "title1";
        internal const string Title2Box = "title2";
        internal const string Title3Box = "title3";

        /// <summary>Settings holding ';'-separated folders that are searched for Excel templates, in this order.</summary>
        internal const string TeklaPathAppKey = "XS_DIR";
        internal const string WorkPathsKey = "XS_PROJECT";
        internal const string UserPathsKey = "XS_USER";
        internal const string CompanyPathsKey = "XS_FIRM";
        internal const string DefaultWorkPathsKey = "XS_SYSTEM";

        /// <summary>The report folder, relative to the model folder.</summary>
        internal const string ReportDirectoryKey = "XS_REPORT_OUTPUT_DIRECTORY";

        /// <summary>Appended to every template folder for the second try of each source.</summary>
        internal const string DemoSuffix = "_Demo";

        internal const string NotFoundMessage = "No Excel template ";
        internal const string NotFoundMessageEnd = ".xls was found in the template folders.";
    }
}
