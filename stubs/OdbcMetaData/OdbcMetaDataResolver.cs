// Workaround for Mono, compiled into the exe only when not building on Windows (see the
// ItemGroup Condition="'$(OS)' != 'Windows_NT'" in the project file): Mono's System.Data lacks the
// embedded resource "System.Data.Odbc.OdbcMetaData.xml", so OdbcConnection.GetSchema throws.
// The exe embeds OdbcMetaData.xml (beside this file) under that logical name, and the module
// initializer below answers AppDomain.ResourceResolve for that name with the exe's assembly, from
// which the runtime then reads the resource. Nothing under src/ refers to this file.

using System;
using System.Reflection;

#if !NET5_0_OR_GREATER && !HAS_MODULE_INITIALIZER_ATTRIBUTE
namespace System.Runtime.CompilerServices
{
    // .NET Framework 4.8 has no ModuleInitializerAttribute; the C# compiler (9 and later) only
    // needs a type of this name, so an internal declaration is enough. Define
    // HAS_MODULE_INITIALIZER_ATTRIBUTE if another file of the same assembly declares it too.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
#endif

namespace ProjectZipCode.MonoWorkarounds
{
    internal static class OdbcMetaDataResolver
    {
        internal const string ResourceName = "System.Data.Odbc.OdbcMetaData.xml";

        private static bool installed;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Install()
        {
            if (installed)
            {
                return;
            }
            installed = true;
            AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
        }

        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name != ResourceName)
            {
                return null;
            }
            // The assembly that holds this code is the exe, which embeds the XML under ResourceName.
            Assembly self = typeof(OdbcMetaDataResolver).Assembly;
            // GetManifestResourceNames never raises ResourceResolve, so this check cannot recurse.
            return Array.IndexOf(self.GetManifestResourceNames(), ResourceName) >= 0 ? self : null;
        }
    }
}
