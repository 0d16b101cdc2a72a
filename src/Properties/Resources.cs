using System.Drawing;
using System.Reflection;

namespace DataCollectApp.Properties
{
    /// <summary>
    /// The button icons, embedded from src/Resources.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap icons8_remove_32
        {
            get { return Load("icons8_remove_32.png"); }
        }

        internal static Bitmap icons8_camera_automation_32
        {
            get { return Load("icons8_camera_automation_32.png"); }
        }

        internal static Bitmap savefileicon
        {
            get { return Load("savefileicon.png"); }
        }

        private static Bitmap Load(string name)
        {
            // Every read decodes a new Bitmap that the caller owns. A name matching no embedded
            // resource gives a null stream, and the constructor then throws.
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("DataCollectApp.Resources." + name));
        }
    }
}
