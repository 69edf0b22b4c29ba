// Stand-in for the compiled workflow assembly CustomerService_DataValidation: one empty activity.
namespace CustomerService
{
    public class DataValidation : System.Activities.Activity
    {
    }
}
