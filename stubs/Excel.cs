// STAND-IN for Excel's interop types (Microsoft.Office.Interop.Excel): the types only. Excel is a COM
// server, and Mono has no COM: creating Excel.Application from its CLSID fails here.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        object Run(object macro, object argument);
    }

    public interface Workbooks
    {
        Workbook Open(string fileName, object updateLinks, object readOnly, object format, object password,
            object writeResPassword, object ignoreReadOnlyRecommended, object origin, object delimiter, object editable,
            object notify, object converter, object addToMru, object local, object corruptLoad);
    }

    public interface Workbook
    {
        void Close(object saveChanges, object fileName, object routeWorkbook);
    }
}
