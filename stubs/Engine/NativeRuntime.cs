// Stand-in for the engine's C++ runtime support types (std, the module loader namespace CrtImplementationDetails) that
// Module1's start-up code names; opaque except for the members it calls.
using System;

namespace Fusion.Scripting.std
{
    public struct _Any_tag { }
    public struct _General_ptr_iterator_tag { }
    public struct basic_streambuf { }
    public struct codecvt { }
    public struct basic_ostream { }
    public struct basic_ios { }
    public struct br { }
    public struct bs { }
    public struct ca { public struct _Bxty { } }
    public struct cg { }
    public struct ch { }
    public struct codecvt_base { }
    public struct cu { }
    public struct fa { }
    public struct fb { }
    public struct fi { }
    public struct fj { }
    public struct ios_base { }
    public struct locale { public struct _Locimp { } public struct facet { } public struct id { } }
    public struct n { }
    public struct o { }
}

namespace Fusion.Scripting.CrtImplementationDetails
{
    public enum Progress { NotStarted }
    public struct LanguageSupport { }
    public class ThisModule { }

    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception inner) : base(message, inner) { }
    }

    public class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// The nested exception is dropped here; the C++/CLI runtime's class of this name keeps it
        /// and exposes it as NestedException.
        /// </summary>
        public ModuleLoadExceptionHandlerException(string message, Exception inner, Exception nested) : base(message, inner) { }
    }

    public class ModuleUninitializer
    {
        public static class _ModuleUninitializer
        {
            public static void AddHandler(EventHandler handler)
            {
                AppDomain.CurrentDomain.DomainUnload += handler;
            }
        }
    }
}
