using System.Resources;

namespace Infragistics.Shared
{
    /// <summary>
    ///  The library's own strings, from its string resource.
    /// </summary>
    internal sealed class SR
    {
        static ResourceManager resources = new ResourceManager("Infragistics.Win.UltraWinEditors.strings", typeof(SR).Assembly);

        private SR() { }

        internal static string GetString(string name)
        {
            // Gives null for a name missing from the resource.
            return resources.GetString(name);
        }
    }
}
