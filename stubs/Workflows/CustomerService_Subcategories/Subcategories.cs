// Stand-in for the compiled workflow assembly CustomerService_Subcategories: one empty activity.
namespace CustomerService
{
    public class Subcategories : System.Activities.Activity
    {
    }
}
