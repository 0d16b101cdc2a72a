// Stands in for Emgu.CV (not served here): starts GTK 3, which OpenCV's own windows use here, as
// soon as the library loads, before Mono's Windows Forms loads GTK 2 into the process; GTK 3
// refuses to start once GTK 2 is there, and Imshow would then end the process.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Emgu.CV
{
    internal static class HighGui
    {
        [DllImport("libgtk-3.so.0")]
        private static extern bool gtk_init_check(IntPtr argc, IntPtr argv);

        [ModuleInitializer]
        internal static void Start()
        {
            gtk_init_check(IntPtr.Zero, IntPtr.Zero);
        }
    }
}
