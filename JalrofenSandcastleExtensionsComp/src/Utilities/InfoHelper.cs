using System;
using System.Reflection;

namespace Jalrofen.SandcastleExtensions.Utilities
{
    /// <summary>
    /// Builds the line that a component writes about itself when it is loaded.
    /// </summary>
    internal static class InfoHelper
    {
        /// <summary>
        /// Gives the name followed by the version and copyright of the assembly holding the
        /// components, e.g. "Index Link Namespace Component 1.0.0.0 Copyright © ...".
        /// </summary>
        public static String GetFormattedInfo(String name)
        {
            Assembly assembly = typeof(InfoHelper).Assembly;
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
                assembly, typeof(AssemblyCopyrightAttribute));
            return String.Format("{0} {1} {2}", name, assembly.GetName().Version, copyright.Copyright);
        }
    }
}
