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
        internal static tutAngle FortyFiveDegrees;
        internal static bool StartupFlag;
        internal static bool InitializedPerProcess;
        internal static bool InitializedNativeFromCctor;
        internal static bool InitializedNative;
        internal static int DomainCount;
        internal static unsafe delegate*<void>* __onexitbegin_m;
        internal static unsafe delegate*<void>* __onexitend_m;
        internal static ulong __exit_list_size;

        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void DestroyContainer(std.cg* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe tutRealXYZ* CopyRangeUnchecked(tutRealXYZ* p0, tutRealXYZ* p1, tutRealXYZ* p2, std.ch* p3, std._General_ptr_iterator_tag p4, std._Any_tag p5);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void TidyString(NativeString* p0, bool p1, ulong p2);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void AssignStringContents(NativeString* p0, NativeString* p1);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void DestroyStreamHeader(std.fb* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void DestroyViewState(std.fa* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern bool HasPerProcess();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern bool HasNative();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void InitializeDefaultDomain();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void UninitializeDefaultDomain();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe void InitializeModule(CrtImplementationDetails.LanguageSupport* p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void AtExitCallback();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void SetLockObject(object p0);
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern object GetLockObject();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void DestroyLockObject();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void _app_exit_callback();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void _exit_callback();
        [MethodImpl(MethodImplOptions.Unmanaged)] internal static extern unsafe int _atexit_m(delegate*<void> p0);
    }
}
