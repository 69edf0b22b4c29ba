// Stand-in for the compiled workflow assembly CustomerService_DataScraping: one empty activity.
namespace CustomerService
{
    public class DataScraping : System.Activities.Activity
    {
    }
}
