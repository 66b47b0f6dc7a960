// Stand-in for the engine's native module runtime: the start-up state and routines that Module1's
// module-loading code names. No job reaches them, so the routines stay extern, as in Module1.cs.
using System.Runtime.CompilerServices;

namespace Fusion.Scripting
{
    internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }

    internal partial class Module1
    {
        internal static uint __scrt_native_dllmain_reason;
        internal static __scrt_native_startup_state __scrt_current_native_startup_state;
        internal static tutAngle ccg;
        internal static bool dgs;
        internal static bool dgu;
        internal static bool dgx;
        internal static bool dha;
        internal static int dgv;
        internal static unsafe delegate*<void>* dhp;
        internal static unsafe delegate*<void>* dht;
        internal static ulong dhq;

        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void dkd(std.cg* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe tutRealXYZ* dkj(tutRealXYZ* p0, tutRealXYZ* p1, tutRealXYZ* p2, std.ch* p3, std._General_ptr_iterator_tag p4, std._Any_tag p5);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void djm(NativeString* p0, bool p1, ulong p2);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void dju(NativeString* p0, NativeString* p1);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void drn(std.fb* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void drk(std.fa* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern bool dsn();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern bool dso();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void dsr();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void dti();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void dtf(b.LanguageSupport* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void dtt();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void dty(object p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern object dtz();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void dua();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void _app_exit_callback();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void _exit_callback();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe int _atexit_m(delegate*<void> p0);
    }
}
