/*
 * Checks that the workflow mapper turns a .xaml path into a fresh instance of the activity named
 * by the namespace plus the path with its separators as dots, and gives null for any other path.
 */
using UiPath;
using Xunit;

namespace CustomerService.Tests
{
    public class MapperTests
    {
        private static System.Activities.Activity Map(string path)
        {
            return MapFilePathToActivity_93063903935340c8aab522ec692cb083.MapFilePathToActivity(path);
        }

        /// <summary>
        /// The last two cases pass two backslashes and then one backslash as the separator, and
        /// both must reach the same type as the forward slash.
        /// </summary>
        [Theory]
        [InlineData("Main.xaml", "CustomerService.Main")]
        [InlineData("Test/DataVisualizationPython.xaml", "CustomerService.Test.DataVisualizationPython")]
        [InlineData("AllSettings.xaml", "CustomerService.AllSettings")]
        [InlineData("DataScraping.xaml", "CustomerService.DataScraping")]
        [InlineData("DataValidation.xaml", "CustomerService.DataValidation")]
        [InlineData("SendEmailToCustomer.xaml", "CustomerService.SendEmailToCustomer")]
        [InlineData("Subcategories.xaml", "CustomerService.Subcategories")]
        [InlineData("Test\\\\DataVisualizationPython.xaml", "CustomerService.Test.DataVisualizationPython")]
        [InlineData("Test\\DataVisualizationPython.xaml", "CustomerService.Test.DataVisualizationPython")]
        public void EachWorkflowPathGivesANewInstanceOfItsActivity(string path, string type)
        {
            var activity = Map(path);
            Assert.Equal(type, activity.GetType().FullName);
            // A second call must build a new object, so the mapper cannot hand out a shared
            // instance.
            Assert.NotSame(activity, Map(path));
        }

        [Theory]
        [InlineData("Unknown.xaml")]
        [InlineData(null)]
        public void OtherPathsGiveNull(string path)
        {
            Assert.Null(Map(path));
        }
    }
}
