// Stand-in for the compiled workflow assembly CustomerService.Test_DataVisualizationPython: one empty activity.
namespace CustomerService.Test
{
    public class DataVisualizationPython : System.Activities.Activity
    {
    }
}
