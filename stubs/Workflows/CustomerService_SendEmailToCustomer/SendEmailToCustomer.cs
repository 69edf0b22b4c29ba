// Stand-in for the compiled workflow assembly CustomerService_SendEmailToCustomer: one empty activity.
namespace CustomerService
{
    public class SendEmailToCustomer : System.Activities.Activity
    {
    }
}
