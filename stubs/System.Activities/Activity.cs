// Stand-in for System.Activities (Windows Workflow), which Mono lacks and no registry serves: only the
// one type that the workflow-path mapper uses, as the base of the compiled workflows' activities.
namespace System.Activities
{
    public abstract class Activity
    {
    }
}
