// Stand-in for Silverlight's COM automation and clipboard.
using System.Linq;
using System.Reflection;

namespace System.Runtime.InteropServices.Automation
{
    public static class AutomationFactory
    {
        public static bool IsAvailable => Windows.Application.Current.HasElevatedPermissions;

        public static object CreateObject(string progID) => Activator.CreateInstance(
            typeof(AutomationFactory).Assembly.GetTypes().First(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progID));
    }
}

namespace System.Windows
{
    public static class Clipboard
    {
        /// <summary>
        /// Only prints the text here, while Silverlight puts it on the system clipboard.
        /// </summary>
        public static void SetText(string text) => Console.WriteLine($"Clipboard {text}");
    }
}
