// Stand-in for the compiled workflow assembly CustomerService_AllSettings: one empty activity.
namespace CustomerService
{
    public class AllSettings : System.Activities.Activity
    {
    }
}
