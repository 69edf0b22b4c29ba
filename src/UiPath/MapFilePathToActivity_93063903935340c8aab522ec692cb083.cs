/*
 * Turns a project-relative workflow file path into a new instance of the matching compiled
 * activity, loading it by assembly name and type name at run time. The path's separators are
 * normalized first, then compared exactly against a fixed set of file names, and any path not in
 * that set yields null.
 */
namespace UiPath
{
    public static class MapFilePathToActivity_93063903935340c8aab522ec692cb083
    {
        public static System.Activities.Activity MapFilePathToActivity(string relativePath)
        {
            // Collapses doubled backslashes, then turns every backslash into a forward slash, so
            // "Test\\DataVisualizationPython.xaml" becomes "Test/DataVisualizationPython.xaml"; a
            // null path stays null and matches nothing below.
            relativePath = relativePath?.Replace("\\\\", "\\").Replace('\\', '/');
            if (relativePath == "Main.xaml")
            {
                // CreateInstance returns an ObjectHandle, and Unwrap yields the object itself; it
                // throws if the assembly or type cannot be loaded.
                return (System.Activities.Activity)System.Activator.CreateInstance("CustomerService_Main", "CustomerService.Main").Unwrap();
            }
            if (relativePath == "Test/DataVisualizationPython.xaml")
            {
                // Comparisons are exact and case-sensitive, so only forward slashes match here.
                return (System.Activities.Activity)System.Activator.CreateInstance("CustomerService.Test_DataVisualizationPython", "CustomerService.Test.DataVisualizationPython").Unwrap();
            }
            if (relativePath == "AllSettings.xaml")
            {
                return (System.Activities.Activity)System.Activator.CreateInstance("CustomerService_AllSettings", "CustomerService.AllSettings").Unwrap();
            }
            if (relativePath == "DataScraping.xaml")
            {
                return (System.Activities.Activity)System.Activator.CreateInstance("CustomerService_DataScraping", "CustomerService.DataScraping").Unwrap();
            }
            if (relativePath == "DataValidation.xaml")
            {
                return (System.Activities.Activity)System.Activator.CreateInstance("CustomerService_DataValidation", "CustomerService.DataValidation").Unwrap();
            }
            if (relativePath == "SendEmailToCustomer.xaml")
            {
                return (System.Activities.Activity)System.Activator.CreateInstance("CustomerService_SendEmailToCustomer", "CustomerService.SendEmailToCustomer").Unwrap();
            }
            if (relativePath == "Subcategories.xaml")
            {
                return (System.Activities.Activity)System.Activator.CreateInstance("CustomerService_Subcategories", "CustomerService.Subcategories").Unwrap();
            }
            // Unknown or null paths return null rather than throwing.
            return default(System.Activities.Activity);
        }
    }
}
