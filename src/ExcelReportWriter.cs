/*
 * Copies an .xls report template into a work folder, opens the copy in a shared Excel instance and
 * runs the workbook macro CreatePictures with a target .xlsx path. GenerateReport sets the order
 * of the steps: start or reuse Excel, copy the template to Temp_Report.xls, open that copy, then
 * run the macro. The application, the last opened workbook and its path are kept in static fields,
 * so every call reuses one instance. Both Excel calls run under en-US and then restore the thread
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using QuaroFen;
using Excel = Microsoft.Office.Interop.Excel;

internal class ExcelReportWriter
{
    /// <summary>
    /// Created once by Open_Excel_New; Open_WB and Load_Excel_Script need it set first.
    /// </summary>
    private static Excel.Application Excel_Application = null;
    private static Excel.Workbook Excel_Workbook = null;
    /// <summary>
    /// Path last passed to Open_WB, used by Excel_Kill when closing.
    /// </summary>
    private static string ST_Report_Name = string.Empty;
    /// <summary>
    /// Replaced only when Open_WB gets a non-empty path, so an empty argument keeps the earlier
    /// value.
    /// </summary>
    private static string ST_File_Path = string.Empty;

    internal static bool GenerateReport(string SV_Report_Function_Name, List<string> SV_Report_Path_List, string FName)
    {
        bool SV_Result = false;

        if (SV_Report_Path_List != null)
        {
            // Every listed folder is checked, and each one holding FName.xls runs the whole
            // sequence again over the same Temp_Report.xls.
            for (int i = 0; i <= SV_Report_Path_List.Count - 1; i++)
            {
                if (System.IO.File.Exists(SV_Report_Path_List[i] + @"\" + FName + @".xls") == true)
                {
                    Open_Excel_New();

                    Copy_Report_Template(SV_Report_Function_Name, SV_Report_Path_List[i] + @"\" + FName + @".xls");

                    Open_WB(SV_Report_Function_Name + @"\Temp_Report.xls", string.Empty);

                    Load_Excel_Script(SV_Report_Function_Name, FName + @".xlsx");

                    // True once any folder held the template; the return values of the steps above
                    // do not change it.
                    SV_Result = true;
                }
            }
        }
        return SV_Result;
    }

    private static bool Make_Report_File_Name_Unique(ref string SV_Report_File_Name)
    {
        bool SV_Result = false;
        string sv_Report_Directory = SettingsCache.GetSetting("XS_MODEL_DRAWING_DIRECTORY") + @"\";

        if (!System.IO.File.Exists(sv_Report_Directory + SV_Report_File_Name))
        {
            // Returns false with the name unchanged when no such file exists in the drawing
            // directory.
            return SV_Result;
        }

        //preserve the extension while inhibiting overwrite

        if (MultiReportGenerator.Settings.Overwrite == false)
        {
            // Example: if Report.xlsx exists, Report_001.xlsx is tried; if that exists too, i
            // becomes 2 and Report_002.xlsx is tried, and the first name not found is kept. The
            // extension is split at the last dot, so the name must contain one.
            int i = 1;
            int lastIndexOfDot = SV_Report_File_Name.LastIndexOf('.');
            string sv_NameWithOutExtension = SV_Report_File_Name.Substring(0, lastIndexOfDot);
            string sv_Extension = SV_Report_File_Name.Substring(lastIndexOfDot, SV_Report_File_Name.Length - lastIndexOfDot);
            string newFileName = sv_NameWithOutExtension + "_" + i.ToString("D3") + sv_Extension;

            while (System.IO.File.Exists(sv_Report_Directory + newFileName))
            {
                SV_Report_File_Name = sv_NameWithOutExtension + "_" + i.ToString("D3") + sv_Extension;
                i++;
                newFileName = sv_NameWithOutExtension + "_" + i.ToString("D3") + sv_Extension;

            }
            SV_Report_File_Name = newFileName;
        }

        // With Overwrite set, the existing name is kept and true is still returned.
        SV_Result = true;
        return SV_Result;
    }

    private static bool Load_Excel_Script(string SV_Workbook_Name, string SV_Report_File_Name)
    {
        bool SV_Result = true;

        // Saved before the try so the finally block restores it on every path.
        System.Globalization.CultureInfo CULINFO = System.Threading.Thread.CurrentThread.CurrentCulture;    //need when using 2 languages

        try
        {
            object SV_Excel_Macro_Name = "CreatePictures";

            ReportExporter.AppendDateToName(ref SV_Report_File_Name);
            Make_Report_File_Name_Unique(ref SV_Report_File_Name);

            //get the current folder
            string SV_Current_Directory = System.IO.Directory.GetCurrentDirectory();
            // The final name, after both renames, is placed under ReportFolderName in the current
            // directory and passed as the macro's only argument.
            object SV_Excel_WB_Name = SV_Current_Directory + @"\" + ReportConstants.ReportFolderName + @"\" + SV_Report_File_Name;

            // Excel Interop calls can fail under a non-English culture, so en-US is set around the
            // call and restored after, also when Run throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            // Any exception from the macro call is caught below and reported as a false result.
            Excel_Application.Run(SV_Excel_Macro_Name, SV_Excel_WB_Name);
        }
        catch
        {
            MessageBox.Show("Could not place images");
            SV_Result = false;
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = CULINFO;
        }
        return SV_Result;
    }

    private static void Excel_Kill()
    {
        // Closes without saving and without routing; nothing happens if no workbook was ever
        // opened.
        if (Excel_Workbook != null)
            Excel_Workbook.Close(false, ST_Report_Name, false);
    }

    private static bool Copy_Report_Template(string SV_Report_Folder, string SV_Template_File)
    {
        bool SV_Result = true;

        try
        {
            if (File.Exists(SV_Template_File))
            {
                // Overwrites any earlier Temp_Report.xls; a missing template skips the copy but
                // still returns true, and only a thrown exception gives false.
                File.Copy(SV_Template_File, SV_Report_Folder + @"\Temp_Report.xls", true);
            }
        }
        catch
        {
            SV_Result = false;
        }

        return SV_Result;
    }

    private static bool Open_WB(string SV_Workbook_Name, string SV_Excel_File_Path)
    {
        bool SV_Result = true;

        if (SV_Excel_File_Path.Length > 0)
        {
            ST_File_Path = SV_Excel_File_Path;
        }

        ST_Report_Name = SV_Workbook_Name;

        System.Globalization.CultureInfo CULINFO = System.Threading.Thread.CurrentThread.CurrentCulture;    //need when using 2 languages

        try
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

            if (File.Exists(SV_Workbook_Name))
            {
                FileAttributes SV_File_Attributes;
                SV_File_Attributes = File.GetAttributes(SV_Workbook_Name);

                // Clears the read-only attribute so the copy can be opened writable, since
                // ReadOnly is passed as false below.
                if ((SV_File_Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(SV_Workbook_Name, FileAttributes.Normal);
                }
            }

            object ST_Missing = System.Reflection.Missing.Value;

            Excel_Workbook = Excel_Application.Workbooks.Open(SV_Workbook_Name, 0,
                false, 1, ST_File_Path, ST_Missing, true, ST_Missing,
                ST_Missing, false, false, ST_Missing, false, Type.Missing, Type.Missing);
        }
        catch
        {
            // Excel_Workbook may still be null or hold an earlier workbook here; a null one is
            // not closed.
            Excel_Kill();

            SV_Result = false;
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = CULINFO;
        }

        return SV_Result;
    }

    private static void Open_Excel_New()
    {
        // Later calls reuse the existing instance and only make it visible again.
        if (Excel_Application == null)
        {
            Type objClassType;
            objClassType = Type.GetTypeFromCLSID(new System.Guid("00024500-0000-0000-C000-000000000046"));
            Excel_Application = (Excel.Application)Activator.CreateInstance(objClassType);
        }

        Excel_Application.Visible = true;
    }

    private static void Excel_Quit()
    {
        if (Excel_Application != null)
        {
            // Ends the first process named EXCEL that the system returns instead of quitting
            // through the COM object.
            Process[] excelProcs = Process.GetProcessesByName("EXCEL");
            excelProcs[0].Kill();
        }
    }

    public ExcelReportWriter()
    {
    }

}
