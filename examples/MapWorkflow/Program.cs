using System;
using UiPath;

namespace MapWorkflow
{
    /// <summary>
    /// Does the workflow host's part: asks the mapper for each path on the command line and prints the
    /// type of the activity it got.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            foreach (string path in args)
            {
                var activity = MapFilePathToActivity_93063903935340c8aab522ec692cb083.MapFilePathToActivity(path);
                Console.WriteLine(path + " -> " + (activity == null ? "(none)" : activity.GetType().FullName));
            }
        }
    }
}
