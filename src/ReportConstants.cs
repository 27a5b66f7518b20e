/// <summary>
/// Holds shared constants for report generation, such as file extensions, folder and macro names
/// and shape code plugin messages, plus three static values that the static constructor sets.
/// </summary>
internal static class ReportConstants
    {
        internal const int MaxNameLength = 10;

        internal const string ZeroText = "0";
        internal const string OneText = "1";
        internal const string ReportExtension = ".xsr";
        internal const string ExcelFolderSuffix = ".Excel";
        internal const string ExcelFolderName = "Excel";
        internal const string ExcelName = "Excel";
        internal const string ExcelTemplatesFolder = "Excel_templates";
        internal const string ExcelMacroName = "ThisWorkbook.ReadTeklaStructuresReport";
        internal const string ListSeparator = ",";
        internal const string EmbeddedScriptData =
            "I3ByYWdtYSB3YXJuaW5nIGRpc2FibGUgMTYzMyAvLyBVbnJlY29nbml6ZWQgI3ByYWdtYSBkaXJlY3RpdmUKI3ByYWdtYSByZWZlcmVuY2UgQCIkTElCX1BBVEgkIgojcHJhZ21hIHdhcm5pbmcgcmVzdG9yZSAxNjMzIC8vIFVucmVjb2duaXplZCAjcHJhZ21hIGRpcmVjdGl2ZQoKdXNpbmcgVGVrbGEuU3RydWN0dXJlcy5Nb2RlbDsKdXNpbmcgVGVrbGEuU3RydWN0dXJlczsKCm5hbWVzcGFjZSBUZWtsYS5UZWNobm9sb2d5LkFraXQuVXNlclNjcmlwdAp7CiAgICBwdWJsaWMgY2xhc3MgU2NyaXB0CiAgICB7CiAgICAgICAgcHVibGljIHN0YXRpYyB2b2lkIFJ1bihUZWtsYS5UZWNobm9sb2d5LkFraXQuSVNjcmlwdCBha2l0KQogICAgICAgIHsKICAgICAgICAgICAgUXVhcm9GZW4uTXVsdGlSZXBvcnRHZW5lcmF0b3IuQ3JlYXRlUmVwb3J0cyhha2l0KTsKICAgICAgICB9CiAgICB9Cn0=";

        internal const int MaxFieldWidth = 80;

        internal const string ShapeCodePluginFile = "SAPShapeCodePlugin.exe";

        internal const string ShapeCodePluginError = "Error running SAPShapeCodePlugin.exe! Shape codes will not be set";

        internal const string ShapeCodeTransferFileName = "R-TS_SAP_transferfile_ShapeCode";

        internal const string ShapeCodeAllObjectsError = "Shape codes cannot be set when Report Objects - All Objects is selected";

        internal const string ZeroPadding = "000";
        internal const string XlsExtension = ".xls";
        /// <summary>
        /// Read-only after type initialization. Its value depends on where the assembly holding
        /// ReportSettings is loaded from, so it differs between installations.
        /// </summary>
        internal static readonly string SettingsFilePath;
        /// <summary>
        /// A plain static field, so any code can replace the starting value the static constructor
        /// gives it.
        /// </summary>
        internal static string ReportFolderName;

        /// <summary>
        /// Mutable at run time through OpenTemplateMessage; the constructor only supplies the starting
        /// value.
        /// </summary>
        private static string openTemplateMessage;

        /// <summary>
        /// A plain get and set over the backing field with no checks, so null or any text is
        /// accepted.
        /// </summary>
        internal static string OpenTemplateMessage
        {
            get
            {
                return openTemplateMessage;
            }
            set
            {
                openTemplateMessage = value;
            }
        }

        /// <summary>
        /// Runs once, before any member is first used, so SettingsFilePath depends on where the
        /// assembly holding ReportSettings is loaded from.
        /// </summary>
        static ReportConstants()
        {
            // Path.Combine appends the two-level relative folder to the directory of that
            // assembly's file; the result is not checked for existence.
            SettingsFilePath =
                System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(
                        typeof(QuaroFen.ReportSettings).Assembly.Location),
                    "TeklaReportsONE\\TeklaReportsONE");

            ReportFolderName = "ThisFile.Dual_ExcelSAP";

            openTemplateMessage = "m122";
        }
    }
