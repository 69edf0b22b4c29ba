// Stand-in for the compiled workflow assembly CustomerService_Main: one empty activity.
namespace CustomerService
{
    public class Main : System.Activities.Activity
    {
    }
}
