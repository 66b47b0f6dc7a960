/*
 * Holds the module-level state, native bindings and managed helpers that load and unload a mixed
 * managed and native module. LoadNativeModule stores a stage message in a GC handle slot,
 * increments DomainCount and calls InitializeModule. On failure, ReleaseOnFailure undoes the count
 * and a ModuleLoadException carries the last stored message. OnDomainUnload runs the app exit
 * callback once per domain and uninitialises shared state when DomainCount reaches zero. A
 * reference-counted lock object must exist before either exit-list init allocates its encoded
 * 256-byte list. Many other members are extern bindings, or stubs that do nothing, return fixed
 * answers or route a pointer to its matching release.
 */
namespace Fusion.Scripting;
internal partial class Module1
{
	/// <summary>
	/// The FixedAddressValueType fields here keep one fixed address for the life of the domain, so
	/// native code can hold pointers to them across garbage collections. Moving any of them to a
	/// plain static field would let the runtime relocate it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int UnloadGuard;

	/// <summary>
	/// Records how far startup has got, as a Progress value. ResetStartupProgress sets it back to
	/// Progress.NotStarted, the same starting value the other progress fields are reset to.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress StartupProgress;

	/// <summary>
	/// The shutdown counterpart of StartupProgress, with the same Progress type.
	/// ResetShutdownProgress returns it to NotStarted.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ShutdownProgress;

	/// <summary>
	/// Nonzero once the module has initialised. OnDomainUnload does nothing while this is still
	/// zero.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int InitState;

	/// <summary>
	/// Only cleared by ResetExitRegistered in this file; nothing shown sets it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool ExitRegistered;

	/// <summary>
	/// Sits beside ExitRegistered, but the two are cleared by separate Reset calls. Resetting one
	/// leaves the other as it was.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ExitProgress;

	/// <summary>
	/// Each progress field has its own Reset method, so ResetModuleProgress touches only this one
	/// and leaves startup, shutdown and exit progress alone.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ModuleProgress;

	/// <summary>
	/// Points one past the last entry in the encoded per-domain exit list. It equals the begin
	/// pointer while the list is empty.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Holds a GCHandle as a raw pointer. GetLockHandle treats null as "no value" rather than as a
	/// handle.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe void* LockHandle;

	/// <summary>
	/// Counts nested AddLockRef calls. RemoveLockRef runs the teardown only when this
	/// returns to zero, so calls must stay paired.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int LockRefCount;

	/// <summary>
	/// A capacity in entries, not bytes. The init routines set it to 32 for a 256-byte block, which
	/// is 8 bytes per pointer slot.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Stored in encoded form (EncodePointer), so it has to go through DecodePointer before it is
	/// dereferenced.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Reverses EncodePointer. It only gives a usable pointer for values that were encoded in this
	/// same process.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Encodes a pointer so that a stored exit-list address cannot be used directly without
	/// decoding.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// The Construct externs here take the storage to build in as their first pointer and return a
	/// pointer of the same type. CreateNullProgress follows this pattern with ConstructProgress.
	/// Every bool parameter is marshalled as one byte (U1), so it must match a one-byte native bool
	/// rather than a four-byte BOOL.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_ostream* ConstructOutputStream(std.basic_ostream* p0, std.basic_streambuf* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, int p3);

	/// <summary>
	/// Builds an ios object in caller-supplied storage, in the same in-place pattern. DestroyIos
	/// takes the same std.basic_ios pointer type for teardown.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_ios* ConstructIos(std.basic_ios* p0);

	/// <summary>
	/// The int state value and the one-byte bool are handed straight to native code. No range check
	/// is made on this side.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetIosState(std.basic_ios* p0, int p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The sbyte** argument lets native code write a pointer back into caller storage, so p4 must
	/// point at a writable pointer slot.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtUnshift(std.codecvt* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	/// <summary>
	/// The int* and sbyte** arguments are addresses of caller slots, passed through with no checks.
	/// This overload and the one-argument InitStreamBuffer are separate native entries, chosen by
	/// argument count.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitStreamBuffer(std.basic_streambuf* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	/// <summary>
	/// The single-argument form of InitStreamBuffer. Only the stream buffer pointer is passed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void InitStreamBuffer(std.basic_streambuf* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale* GetStreamLocale(std.basic_streambuf* p0, std.locale* p1);

	/// <summary>
	/// ConstructStreamBuffer and DestroyStreamBuffer form a build and teardown pair around the same
	/// std.basic_streambuf storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_streambuf* ConstructStreamBuffer(std.basic_streambuf* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong GetFacetCategory(std.locale.facet** p0, std.locale* p1);

	/// <summary>
	/// This int overload binds to native code. It is not the parameterless managed EnterLock
	/// further down, which uses Monitor. Passing an int selects this one.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void EnterLock(int p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong GetLocaleId(std.locale.id* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale._Locimp* GetGlobalLocale();

	/// <summary>
	/// A native int overload, separate from the managed ExitLock that releases the Monitor on the
	/// lock object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void LeaveLock(int p0);

	/// <summary>
	/// Takes the same __std_exception_data pointer type that __std_exception_copy fills. Both take
	/// raw pointers and check nothing here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	/// <summary>
	/// The path is passed as an sbyte* narrow-character buffer, so a managed string has to be
	/// converted before the call. The result is an _iobuf pointer that fclose accepts.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _iobuf* OpenFile(sbyte* p0, int p1, int p2);

	/// <summary>
	/// As standard C fclose, it returns 0 on success and EOF on failure. The _iobuf pointer must
	/// not be used after the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fclose(_iobuf* p0);

	/// <summary>
	/// The triple-pointer arguments are addresses of caller slots, and the native side writes
	/// pointers into them. Each one must point at writable storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	/// <summary>
	/// The bool result comes back as one byte (U1). Reading it as a wider value would take in bytes
	/// that native code never set.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool CodecvtAlwaysNoConv(std.codecvt_base* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetGetArea(std.basic_streambuf* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyStreamBuffer(std.basic_streambuf* p0);

	/// <summary>
	/// As standard C fwrite, p1 is the element size, p2 the element count, and the result counts
	/// whole elements written. A short write returns less than p2.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetBufferBegin(std.basic_streambuf* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetReadPointer(std.basic_streambuf* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetBufferEnd(std.basic_streambuf* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeCharBuffer(sbyte* p0);

	/// <summary>
	/// As standard memmove, the source and destination ranges may overlap, and the destination
	/// pointer is returned.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCharBuffer(sbyte* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void ThrowBadAlloc();

	/// <summary>
	/// Declared without DllImport, so it binds as a native method of this module rather than
	/// through platform invoke.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* NewAlloc(ulong p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// As the C++ runtime throw helper, it raises the exception described by the throw info and
	/// does not return to its caller in the normal way.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetWriteBase(std.basic_streambuf* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetWritePointer(std.basic_streambuf* p0);

	/// <summary>
	/// The teardown counterpart of ConstructOutputStream, taking the same std.basic_ostream pointer
	/// type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyOutputStream(std.basic_ostream* p0);

	/// <summary>
	/// The teardown counterpart of ConstructIos, taking the same std.basic_ios pointer type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyIos(std.basic_ios* p0);

	/// <summary>
	/// Writes the catalogue comparison to the given output stream. The progress object is supplied
	/// by the caller, who keeps ownership of it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CompareCatalogues(CcaxCompareCats* p0, CfuFileSpec* p1, CfuFileSpec* p2, CutProgress* p3, std.basic_ostream* p4);

	/// <summary>
	/// Pairs with ConstructProgress. CreateNullProgress builds its progress object inside a 48-byte
	/// block from utBaseAllocPtr, so releasing that object involves both this teardown and a base
	/// free of the block.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyProgress(CutProgress* p0);

	/// <summary>
	/// CreateNullProgress passes false for the bool. The pointer returned is what it gives back to
	/// its own caller as the progress object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CutProgress* ConstructProgress(CutProgress* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCompareCats(CcaxCompareCats* p0);

	/// <summary>
	/// Builds the object that CompareCatalogues takes as its first argument. DestroyCompareCats
	/// takes the same pointer type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcaxCompareCats* ConstructCompareCats(CcaxCompareCats* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuGUID* CopyGuid(CfuGUID* p0, CfuGUID* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyGuid(CfuGUID* p0);

	/// <summary>
	/// ConstructGuid, CopyGuid and DestroyGuid all work on CfuGUID pointers to caller-supplied
	/// storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuGUID* ConstructGuid(CfuGUID* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetDatabaseFlag(CgrDataBase* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	/// <summary>
	/// FreeMemory, FreeSizedMemory and the two delete overloads are separate native entries. The
	/// sized forms take the block's byte count alongside the pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeMemory(void* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeSizedMemory(void* p0, ulong p1);

	/// <summary>
	/// delete is not a C# keyword, so it can be a method name. The ulong argument selects this
	/// sized overload over the one-argument form.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	/// <summary>
	/// Several Dispose methods in this class cast their pointer to CutNewClass* and call this.
	/// Objects released this way have to come from the class new operator.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteNewClass(CutNewClass* p0);

	/// <summary>
	/// Returns a short status code. AddSurface, AddWorldDrawing and the other Add calls here report
	/// through short in the same way.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short AddLibraryFile(CcgFileLibrary* p0, CfuFileSpec* p1);

	/// <summary>
	/// As the C runtime routine of this name, it reports an invalid parameter and does not return.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// ToDistance reads the units through this call and casts the eutDUnits result straight to
	/// Distance.EUnit.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe eutDUnits GetDistanceUnits(CutDistance* p0);

	/// <summary>
	/// ToDistance always passes 2 as the short argument. Native code receives it unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double GetDistanceValue(CutDistance* p0, short p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeString* GetFileSpecPath(CfuFileSpec* p0);

	/// <summary>
	/// These four comparisons take two values by pointer and a third double by value. utIsEqual,
	/// further down, takes only the two pointers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool utLessThanEqual(double* p0, double* p1, double p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool utLessThan(double* p0, double* p1, double p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool utGreaterThanEqual(double* p0, double* p1, double p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool utGreaterThan(double* p0, double* p1, double p2);

	/// <summary>
	/// The two-argument comparison. Like the others, its bool result is marshalled as one byte.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool utIsEqual(double* p0, double* p1);

	/// <summary>
	/// Takes the destination NativeString as p0 and returns a NativeString pointer. The four bools
	/// and the ushort are passed through unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeString* utIUGetStringFromDistance(NativeString* p0, CutDistance* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, ushort p4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetViewMode(View* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgHidden* GetViewHidden(View* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tutRealXYZ* GetWorldMin(CfgWorld* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tutRealXYZ* GetWorldMax(CfgWorld* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetWorldDrawingFlag(CfgWorldDrawing* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetWorldDrawingFlags(CfgWorldDrawing* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	/// <summary>
	/// UpdateWorld, RenderView, RenderViewRect and PrepareWorld each return a one-byte bool, so
	/// every result must be read as U1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool UpdateWorld(CfgWorld* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool RenderView(View* p0);

	/// <summary>
	/// The rectangle is passed by pointer here, while ConstructView takes a tutRect by value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool RenderViewRect(View* p0, tutRect* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool PrepareWorld(CfgWorld* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Takes two tutRealXYZ values by pointer, then a short and three one-byte bools, in that
	/// order.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetViewCamera(View* p0, tutRealXYZ* p1, tutRealXYZ* p2, short p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short AddWorldDrawing(CfgWorld* p0, CfgWorldDrawing* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetViewFlag(View* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgRenderQuality* ConstructRenderQuality(CfgRenderQuality* p0);

	/// <summary>
	/// tfgPosition is passed by value, so the native side gets its own copy of the position. The
	/// transparency travels as its enum value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgWorldDrawing* ConstructWorldDrawing(CfgWorldDrawing* p0, CfgResDrawing* p1, tfgPosition p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, eutDrawingTransparency p5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p7);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetDrawingColourProvider(CfgResDrawing* p0, CfgColourProvider* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgColourProvider* ConstructColourProvider(CcgColourProvider* p0, CcgShaderManager* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short DrawResDrawing(CfgResDrawing* p0, CfgDrawProv* p1);

	/// <summary>
	/// Builds the drawing that ConstructSurface, AddSurface and SetDrawingColourProvider later take
	/// by pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgResDrawing* ConstructResDrawing(CfgResDrawing* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Returns a CcgDrawProvider pointer for an instance. ConstructDrawProvider and
	/// DestroyDrawProvider are the build and teardown pair for the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgDrawProvider* GetDrawProvider(CcgInstance* p0);

	/// <summary>
	/// GetLineStart returns a point pointer directly. GetLineEnd instead writes into a caller point
	/// p1 and returns that type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Cul3DPoint* GetLineStart(Cul3DLine* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Cul3DReal* CopyReal3D(Cul3DReal* p0, Cul3DReal* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyReal3D(Cul3DReal* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void GetLineLength(Cul3DLine* p0, CulReal* p1);

	/// <summary>
	/// p1 is caller storage for the result, and a CulReal pointer is returned.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulReal* DistanceTo(Cul3DPoint* p0, CulReal* p1, Cul3DPoint* p2);

	/// <summary>
	/// GetX, GetY and GetZ each return a CulReal pointer read from the same Cul3DReal.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulReal* GetX(Cul3DReal* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulReal* GetY(Cul3DReal* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulReal* GetZ(Cul3DReal* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Cul3DPoint* GetLineEnd(Cul3DLine* p0, Cul3DPoint* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyLine(Cul3DLine* p0);

	/// <summary>
	/// Takes two points by pointer. DestroyLine takes the same Cul3DLine type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Cul3DLine* ConstructLine(Cul3DLine* p0, Cul3DPoint* p1, Cul3DPoint* p2);

	/// <summary>
	/// Takes three CulReal coordinates by pointer. DestroyPoint takes the same Cul3DPoint type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Cul3DPoint* ConstructPoint(Cul3DPoint* p0, CulReal* p1, CulReal* p2, CulReal* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tutRealXYZ* GetDrawingMin(CfgWorldDrawing* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe tutRealXYZ* GetDrawingMax(CfgWorldDrawing* p0);

	/// <summary>
	/// p9 is the address of a CfgWorldDrawing pointer, so native code can hand the new drawing back
	/// to the caller. The short return is a status.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short AddDrawingToWorld(CfgWorld* p0, CfgDrawProv* p1, tfgPosition* p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, eutDrawingTransparency p5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p7, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p8, CfgWorldDrawing** p9);

	/// <summary>
	/// Three doubles and the lighting enum are passed by value, after the storage pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgWorld* ConstructWorld(CfgWorld* p0, double p1, double p2, double p3, CfgWorld.eDefaultLightingType p4);

	/// <summary>
	/// Two tutRealXYZ values go by value and three angles go by pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void fgSetPosition(tfgPosition* p0, tutRealXYZ p1, tutRealXYZ p2, tutAngle* p3, tutAngle* p4, tutAngle* p5);

	/// <summary>
	/// Returns tutAngle by value. InitFortyFiveDegrees calls it with 45.0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern tutAngle utCreateAngleDegrees(double p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetDrawOrigin(CfgDrawProv* p0, tutRealXYZ* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void GetDrawingExtent(CfgDrawing* p0, tutRealXYZ* p1, CfgDrawProv* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetDrawProvFlag(CfgDrawProv* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetDrawProvFlags(CfgDrawProv* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyDrawProvider(CcgDrawProvider* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetDrawProvColourProvider(CfgDrawProv* p0, CfgColourProvider* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetDrawProvMode(CfgDrawProv* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgImageManager* GetImageManager(CcgCatalogue* p0);

	/// <summary>
	/// GetCurrentImageManager and SetCurrentImageManager read and write the same
	/// CfgCurrentImageManager pointer type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgCurrentImageManager* GetCurrentImageManager();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgDrawProvider* ConstructDrawProvider(CcgDrawProvider* p0, CcgInstance* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

	/// <summary>
	/// The edge type is passed by pointer, so native code can read or write it in caller storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short AddSurfacePoint(CfgResPointsList* p0, tutRealXYZ* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, efgEdgeType* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short AddSurface(CfgResDrawing* p0, CfgResSurface* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgResPointsList* GetSurfacePoints(CfgResSurface* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetSurfaceFlag(CfgResSurface* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetSurfaceFrontColour(CfgResSurface* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetSurfaceBackColour(CfgResSurface* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgResSurface* ConstructSurface(CfgResSurface* p0, CfgResDrawing* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyPoint(Cul3DPoint* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyView(View* p0);

	/// <summary>
	/// The rectangle goes by value and the view type as View.tViewTypes. DisposeNullView depends on
	/// DestroyView to tear down what this builds.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe View* ConstructView(View* p0, CfgWorld* p1, CutOutputProvider* p2, tutRect p3, View.tViewTypes p4, CfgLineColourProvider* p5, short p6, CfgInterruptPositionCalculator* p7);

	/// <summary>
	/// WriteNumber has short and int overloads. The static type of the argument decides which
	/// native entry runs.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_ostream* WriteNumber(std.basic_ostream* p0, short p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte GetFillChar(std.basic_ios* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_streambuf* GetStreamBuffer(std.basic_ios* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_ostream* FlushOutputStream(std.basic_ostream* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FinishOutput(std.basic_ostream* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_ostream* GetTiedStream(std.basic_ios* p0);

	/// <summary>
	/// Both the character count and the result are long.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long WriteChars(std.basic_streambuf* p0, sbyte* p1, long p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreamWidth(std.ios_base* p0);

	/// <summary>
	/// The two-argument form of StreamWidth. The one-argument form takes only the ios_base pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreamWidth(std.ios_base* p0, long p1);

	/// <summary>
	/// Returns an int, which is wider than the sbyte it is given.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int PutChar(std.basic_streambuf* p0, sbyte p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool IsStreamGood(std.ios_base* p0);

	/// <summary>
	/// Takes no arguments and returns a one-byte bool.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern bool IsUncaughtException();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetStreamFlags(std.ios_base* p0);

	/// <summary>
	/// Reads the value of a scripting boolean object. ConstructBooleanObject builds one from a
	/// one-byte bool.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe bool GetBooleanValue(CssBooleanObject* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void utOutputDebugStr(sbyte* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* GetWriteEnd(std.basic_streambuf* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetPutArea(std.basic_streambuf* p0, sbyte* p1, sbyte* p2);

	/// <summary>
	/// ConstructStringObject and ConstructFileSpecObject wrap a native string or file spec in a
	/// scripting object built in caller storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssStringObject* ConstructStringObject(CssStringObject* p0, NativeString* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssFileSpecObject* ConstructFileSpecObject(CssFileSpecObject* p0, CfuFileSpec* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyEngine(CssEngine* p0);

	/// <summary>
	/// Takes the function table, a document, a NativeString and six one-byte bools. DestroyEngine
	/// takes the same CssEngine type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssEngine* ConstructEngine(CssEngine* p0, CssFunctionTable* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, CfuDocument* p5, NativeString* p6, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p7, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p8, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p9);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssEngine* GetCurrentEngine();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgCatalogueObjectCreator* ConstructCatalogueObjectCreator(CcgCatalogueObjectCreator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgCatalogueFuncBlock* ConstructCatalogueFuncBlock(CcgCatalogueFuncBlock* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssBaseObjectCreator* ConstructBaseObjectCreator(CssBaseObjectCreator* p0);

	/// <summary>
	/// AddObjectCreator and AddFunctionBlock both take the function table first.
	/// ConstructFunctionTable builds that table.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AddObjectCreator(CssFunctionTable* p0, CssObjectCreator* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssFunctionBlock* ConstructFunctionBlock(CssFunctionBlock* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AddFunctionBlock(CssFunctionTable* p0, CssFunctionBlockBase* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssFunctionTable* ConstructFunctionTable(CssFunctionTable* p0);

	/// <summary>
	/// As the C++ runtime dynamic-cast helper, a failed pointer cast returns null, so the result
	/// must be checked before use.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

	/// <summary>
	/// As strcat_s, p1 is the whole destination size in bytes, including the terminator. A nonzero
	/// return means the append failed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strcat_s(sbyte* p0, ulong p1, sbyte* p2);

	/// <summary>
	/// DisposeNullImageManager calls this on a NullImageManagerImpl cast to the base type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyImageManagerImpl(CfgCurrentImageManagerImpl* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfgCurrentImageManagerImpl* ConstructImageManagerImpl(CfgCurrentImageManagerImpl* p0);

	/// <summary>
	/// This ConstructFileSpec overload takes a second file spec. The other overload takes only the
	/// storage.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuFileSpec* ConstructFileSpec(CfuFileSpec* p0, CfuFileSpec* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyGuidFactory(CfuGUIDFactory* p0);

	/// <summary>
	/// The construct call uses CwuGUIDFactory, while DestroyGuidFactory and fuSetGuruFactory take
	/// CfuGUIDFactory, so moving between them needs a cast.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CwuGUIDFactory* ConstructGuidFactory(CwuGUIDFactory* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetCurrentImageManager(CfgCurrentImageManager* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void fgSetUsingFullLightWorks([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p0);

	/// <summary>
	/// Returns a short status. rmStart, cgStart, cgLibraryStart and grGuruStart report through
	/// short as well.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern short StartGraphics([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void iuStart(tutINTLRec* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuFileSpec* ConstructFileSpec(CfuFileSpec* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short rmStart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, CfuFileSpec* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void utMathsStart(double* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short cgLibraryStart(RectSpan* p0, ecgCatLibFlag p1, CfuFileSpec* p2, CfuFileSpec* p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern short cgStart(int p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short grGuruStart(CgrInternalGuruDef* p0, SizeInfo* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CutLicensor* utGetSystemLicensor();

	/// <summary>
	/// Returns a one-byte bool. utGetSystemLicensor and utSetSystemLicensor read and set the
	/// licensor pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern bool licStartSystemLicensor([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short wuStartupDefaultPrefFile(NativeString* p0, NativeString* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern bool wuInitUserStringResources([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void fuSetDefaultFeedback(CfuFeedback* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void utMemoryStart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void dbSetUp();

	/// <summary>
	/// The directory is passed as an sbyte* narrow-character buffer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short utSetApplicationDirectory(sbyte* p0);

	/// <summary>
	/// As Win32 DeleteFileA, a zero result means failure, and GetLastError gives the reason.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DeleteFileA(sbyte* p0);

	/// <summary>
	/// As Win32 CloseHandle, a zero result means failure.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CloseHandle(void* p0);

	/// <summary>
	/// As Win32 CreateFileA, failure returns INVALID_HANDLE_VALUE (-1), not null, so a null check
	/// alone does not detect a failed open.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

	/// <summary>
	/// As Win32 GetCurrentDirectoryA, the result is the number of characters written. When p0 is
	/// too small it is the size needed, including the terminator, and it is 0 on failure.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetCurrentDirectoryA(uint p0, sbyte* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.basic_ostream* WriteNumber(std.basic_ostream* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ssSetOpenCatalogueList(PointerPair* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void fuSetGuruFactory(CfuGUIDFactory* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void utSetSystemLicensor(CutLicensor* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void utSetInternationalRecord(tutINTLRec* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void utSetDefaultPrefList(CutPrefList* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void utSetUserStringLib(CutStringLib* p0);

	/// <summary>
	/// As GDI CreateCompatibleBitmap, a bitmap made against a fresh memory DC from
	/// CreateCompatibleDC is monochrome. Passing the screen DC gives colour.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

	/// <summary>
	/// As Win32 MulDiv, p0 * p1 is formed in 64 bits before dividing by p2 and rounding. Overflow
	/// or p2 = 0 gives -1. For example, MulDiv(10, 96, 72) gives 13.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern int MulDiv(int p0, int p1, int p2);

	/// <summary>
	/// As GDI SelectObject, the previously selected object is returned. It should be selected back
	/// before the DC is deleted.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* SelectObject(HDC__* p0, void* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);

	/// <summary>
	/// Memory DCs from CreateCompatibleDC are freed with DeleteDC, not ReleaseDC.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HDC__* CreateCompatibleDC(HDC__* p0);

	/// <summary>
	/// A DC from GetDC is given back with ReleaseDC, using the same window handle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HDC__* GetDC(HWND__* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyOutputProvider(CwuWindowsOutputProvider* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CwuWindowsBMP* ConstructWindowsBitmap(CwuWindowsBMP* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void GetBitmapHandle(CwuWindowsBMP* p0, HBITMAP__** p1);

	/// <summary>
	/// Returns short, so results outside -32768..32767 cannot be represented.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern short utShortRound(double p0);

	/// <summary>
	/// Stock objects from GetStockObject are not freed with DeleteObject.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GetStockObject(int p0);

	/// <summary>
	/// The value only means something right after a failing Win32 call, because later calls may
	/// overwrite it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetDeviceCaps(HDC__* p0, int p1);

	/// <summary>
	/// As GDI CreateRectRgn, the region excludes its right and bottom edges. For example, (0, 0,
	/// 10, 10) covers pixels 0..9 in each direction.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HRGN__* CreateRectRgn(int p0, int p1, int p2, int p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DeleteDC(HDC__* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern uint GetSysColor(int p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuFileSpec* AssignFileSpec(CfuFileSpec* p0, CfuFileSpec* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetOutputProviderFlag(CutOutputProvider* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	/// <summary>
	/// As GDI SelectClipRgn, the DC keeps its own copy of the region, so the caller may delete the
	/// region afterwards. A null region removes clipping.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SelectClipRgn(HDC__* p0, HRGN__* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuFontInfo* ConstructFontInfo(CfuFontInfo* p0, NativeString* p1, short p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6, int p7, int p8);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyFontInfo(CfuFontInfo* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short GetFontSize(CfuFontInfo* p0);

	/// <summary>
	/// Returns the previous cursor handle, so the earlier cursor can be restored later.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HICON__* SetCursor(HICON__* p0);

	/// <summary>
	/// As GDI DeleteObject, an object that is still selected into a DC should not be deleted.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int DeleteObject(void* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulColour* ConstructColour(CulColour* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyColour(CulColour* p0);

	/// <summary>
	/// Takes red, green and blue as bytes in that order. pmPPColourFromSysColour splits a COLORREF
	/// into these three.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SetColourRgb(CulColour* p0, byte p1, byte p2, byte p3);

	/// <summary>
	/// As GDI ReleaseDC, it returns 1 when the DC was released and 0 otherwise.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReleaseDC(HWND__* p0, HDC__* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CwuWindowsOutputProvider* ConstructOutputProvider(CwuWindowsOutputProvider* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ResetOutputProvider(CwuWindowsOutputProvider* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AddArrayElement(CssArrayObject* p0, CssObject* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIntegerValue(CssIntegerObject* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeString* GetStringValue(CssStringObject* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuFileSpec* GetFileSpecValue(CssFileSpecObject* p0);

	/// <summary>
	/// Takes an int index. GetArrayCount gives the element count that bounds it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* GetArrayElement(CssArrayObject* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetArrayCount(CssArrayObject* p0);

	/// <summary>
	/// As _mbsnbcpy_s, p1 is the destination size and p3 the byte count to copy. A nonzero return
	/// reports failure.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _mbsnbcpy_s(byte* p0, ulong p1, byte* p2, ulong p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Cul3DVector* CopyVector(Cul3DVector* p0, Cul3DVector* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCulPoint(CulPoint* p0);

	/// <summary>
	/// Has the shape of C++ placement new: a size plus an existing address. PlacementDelete takes
	/// two pointers to match.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* PlacementNew(ulong p0, void* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void PlacementDelete(void* p0, void* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulDate* CopyDate(CulDate* p0, CulDate* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyDate(CulDate* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyAngle(CulAngle* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulAngle* CopyAngle(CulAngle* p0, CulAngle* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CfuFontInfo* ConstructFontInfo(CfuFontInfo* p0, CfuFontInfo* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyDegreeAngle(CulDegreeAngle* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void Destroy2DPoint(Cul2DPoint* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CulColour* ConstructColour(CulColour* p0, CulColour* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CutDateTime* GetDateTime(CssDateTime* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssDateTime* ConstructDateTime(CssDateTime* p0, tutDateAndTime* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssIntegerObject* ConstructIntegerObject(CssIntegerObject* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssBooleanObject* ConstructBooleanObject(CssBooleanObject* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssArrayObject* ConstructArrayObject(CssArrayObject* p0);

	/// <summary>
	/// The Create declarations taking (short, CssObject**) share one signature, so a single
	/// function-pointer type can refer to any of them.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateDistObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CutDistance* GetDistance(CssDist* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssDist* ConstructDistObject(CssDist* p0, CutDistance* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject1(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateAutoFeatureUnitObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssIdObject* ConstructIdObject(CssIdObject* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetIdValue(CssIdObject* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateAutoplanThemeObject(short p0, CssObject** p1);

	/// <summary>
	/// Returns a manager pointer type instead of CssObject*, unlike most of the (short,
	/// CssObject**) family.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgBlockGroupTitleManagerMain* CreateBlockGroupTitleManager(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CffBlockInfoManager* CreateBlockInfoManager(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CffSSBlockSummary* CreateBlockSummary(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssFloatObject* ConstructFloatObject(CssFloatObject* p0, double p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double GetFloatValue(CssFloatObject* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateDltColourListObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgExchangeMarkTitleManagerMain* CreateExchangeMarkTitleManager(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgFactorGroupTitleManagerMain* CreateFactorGroupTitleManager(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateGenDataBlockObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateImageConversionObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject2(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject3(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject4(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject5(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject6(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgColourType* CreateColourType(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject7(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject8(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject9(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CffScriptedObjDims* ConstructScriptedObjDims(CffScriptedObjDims* p0, CffScriptedObjDims* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreatePanoramicImageObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreatePrefListObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject10(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateTranslationFileObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateScriptObject11(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CcgSSTileInfo* CopyTileInfo(CcgSSTileInfo* p0, CcgSSTileInfo* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CssObject* CreateUnitDltEntryInfoObject(short p0, CssObject** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// RunExitCallbacks calls this only when InitializedNativeFromCctor is set. As the C runtime
	/// routine, it runs termination without ending the process.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	/// <summary>
	/// Takes the delay in milliseconds.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// abort and terminate do not return to the caller.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Allocates from the native base allocator. Memory from here must be released with FreeBase or
	/// utBaseFreePtr, not any other free routine.
	/// </summary>
	internal static unsafe void* AllocateBase(ulong theSize)
	{
		// The size is passed through unchanged, in bytes. CreateNullProgress calls utBaseAllocPtr
		// directly with 48 and treats a null result as allocation failure.
		return utBaseAllocPtr(theSize);
	}

	/// <summary>
	/// The counterpart of AllocateBase. CreateNullProgress also passes it as the unwind deleter, so
	/// its signature has to stay (void*) -&gt; void.
	/// </summary>
	internal static unsafe void FreeBase(void* thePointer)
	{
		// Adds nothing around utBaseFreePtr. ReleaseFiHandle calls utBaseFreePtr directly,
		// skipping null, so both paths release from the same allocator.
		utBaseFreePtr(thePointer);
	}

	/// <summary>
	/// Intentionally empty. These handle types need no release work on this side.
	/// </summary>
	internal static unsafe void ReleaseBxtyHandle(std.ca._Bxty* p0)
	{
	}

	/// <summary>
	/// Empty like ReleaseBxtyHandle. The pointer is never read.
	/// </summary>
	internal static unsafe void ReleaseBsHandle(std.bs* p0)
	{
	}

	/// <summary>
	/// Also empty. Both the handle and the sbyte** argument are ignored.
	/// </summary>
	internal static unsafe void ReleaseBrHandle(std.br* p0, sbyte** p1)
	{
	}

	/// <summary>
	/// Converts a native distance to a scripting Distance, keeping the value in its own units
	/// rather than converting it.
	/// </summary>
	internal static unsafe Fusion.Scripting.Distance ToDistance(CutDistance* value)
	{
		// The second argument 2 is passed unchanged to the native getter.
		double num = GetDistanceValue(value, 2);
		// The cast relies on eutDUnits and Distance.EUnit sharing the same numeric values. If
		// either enum is reordered, every converted unit silently changes.
		Fusion.Scripting.Distance.EUnit fromUnits = (Fusion.Scripting.Distance.EUnit)GetDistanceUnits(value);
		// No scaling is applied. For example, a native value of 12.5 whose units cast to some
		// EUnit comes back as Distance(12.5, that unit).
		return new Fusion.Scripting.Distance(num, fromUnits);
	}

	/// <summary>
	/// Intentionally a no-op. DisposeNullView is the method that actually destroys the view.
	/// </summary>
	internal static unsafe void ReleaseNullView(Fusion.Scripting.NullView* p0)
	{
	}

	/// <summary>
	/// Relies on NullView beginning with a View, so the native view destructor can run on the same
	/// address.
	/// </summary>
	internal static unsafe void DisposeNullView(Fusion.Scripting.NullView* p0)
	{
		// The cast is a plain reinterpretation with no offset. Because ReleaseNullView does
		// nothing, this is the only place here where a NullView is torn down.
		DestroyView((View*)p0);
	}

	/// <summary>
	/// Instances come from the class-level new operator, so they are released through
	/// DeleteNewClass and not through the base allocator.
	/// </summary>
	internal static unsafe void DisposeInstance(CfgResDrawing.CInstanceType* p0)
	{
		// The pointer is reinterpreted, not adjusted, so the class delete receives the same
		// address that was produced for CInstanceType.
		DeleteNewClass((CutNewClass*)p0);
	}

	/// <summary>
	/// Reinterprets the header as the container type that DestroyContainer expects. The two layouts must stay
	/// compatible.
	/// </summary>
	internal static unsafe void ReleaseArrayHeader(ArrayHeader* p0)
	{
		// No null check is made here. A null header reaches DestroyContainer as it is.
		DestroyContainer((std.cg*)p0);
	}

	/// <summary>
	/// The tag locals exist only to pick the overload of CopyRangeUnchecked. Their contents are never read.
	/// </summary>
	internal static unsafe tutRealXYZ* CopyRange(tutRealXYZ* _First, tutRealXYZ* _Last, tutRealXYZ* _Dest, std.ch* _Al)
	{
		std._Any_tag empty;
		// The call compiles with these locals unassigned only if both tag types have no instance
		// fields, since C# treats such struct locals as definitely assigned.
		std._General_ptr_iterator_tag unchecked_tag;
		// Whatever CopyRangeUnchecked returns is passed back. _Al is forwarded without being used
		// here.
		return CopyRangeUnchecked(_First, _Last, _Dest, _Al, unchecked_tag, empty);
	}

	/// <summary>
	/// CulReal objects are created with the class new operator, so the class delete is the matching
	/// release.
	/// </summary>
	internal static unsafe void DisposeCulReal(CulReal* thisInstance)
	{
		// The same route as the other class-delete disposers. The cast keeps the address
		// unchanged.
		DeleteNewClass((CutNewClass*)thisInstance);
	}

	/// <summary>
	/// Maps one set of flag bits onto another. Bits 1 and 2 are inverted (a cleared bit sets the
	/// output bit), and bits 8 and 4 pass through as 8 and 16.
	/// </summary>
	internal static unsafe int ComputeLocaleFlags(std.cu* p0, int p1)
	{
		// Examples: p1 = 0 gives 4|2 = 6; p1 = 1 gives 2; p1 = 3 gives 0; p1 = 9 gives 8; p1 = 4
		// gives 4|2|16 = 22.
		int num = ((p1 & 1) == 0) ? 4 : 0;
		// Tested on the input p1, not on the partly built result. Each output bit depends on
		// exactly one input bit.
		if ((p1 & 2) == 0)
		{
			// A cleared input bit 2 sets output bit 2. For example, p1 = 2 gives 4, while p1 = 0
			// gives 6.
			num |= 2;
		}
		// Input bit 8 maps to itself.
		if ((p1 & 8) != 0)
		{
			num |= 8;
		}
		// Input bit 4 moves up to 16, so it cannot collide with the 4 produced when bit 1 is
		// clear.
		if ((p1 & 4) != 0)
		{
			num |= 16;
		}
		// Input bits other than 1, 2, 4 and 8 are dropped, so p1 = 16 gives 6, the same as 0. p0
		// is never read.
		return num;
	}

	/// <summary>
	/// Does nothing. Neither the manager pointer nor the int argument is read.
	/// </summary>
	internal static unsafe void NullImageManagerNoOp(Fusion.Scripting.NullImageManagerImpl* p0, int A_0)
	{
	}

	/// <summary>
	/// NullFeedback is created with the class new operator, so it is freed with the class delete.
	/// </summary>
	internal static unsafe void DisposeNullFeedback(Fusion.Scripting.NullFeedback* p0)
	{
		// The cast keeps the address, so the class delete gets exactly the pointer the class new
		// produced.
		DeleteNewClass((CutNewClass*)p0);
	}

	/// <summary>
	/// Takes the same route as DisposeNullFeedback, but for the base CfuFeedback type. Any feedback
	/// released here has to come from the class new operator.
	/// </summary>
	internal static unsafe void DisposeFeedback(CfuFeedback* p0)
	{
		DeleteNewClass((CutNewClass*)p0);
	}

	/// <summary>
	/// NullImageManagerImpl is laid out as a CfgCurrentImageManagerImpl, so the base destructor can
	/// run on it directly.
	/// </summary>
	internal static unsafe void DisposeNullImageManager(Fusion.Scripting.NullImageManagerImpl* p0)
	{
		// The cast is a plain reinterpretation, so the base destructor runs on the same address.
		DestroyImageManagerImpl((CfgCurrentImageManagerImpl*)p0);
	}

	/// <summary>
	/// Answers every question with the zero value of eAskResponse, whichever member that is. Silent
	/// runs therefore always take the same answer path.
	/// </summary>
	internal static unsafe CfuFeedback.eAskResponse NullAskResponse(Fusion.Scripting.NullFeedback* p0, NativeString* A_0, NativeString* A_1, CfuFeedback.eMesssageReason A_2, CfuFeedback.eAskTypes A_3)
	{
		return default(CfuFeedback.eAskResponse);
	}

	/// <summary>
	/// Behaves the same way as NullAskResponse: the zero response is returned, and the defaults and
	/// flag passed in are ignored.
	/// </summary>
	internal static unsafe CfuFeedback.eAskResponse NullAskResponseExtended(Fusion.Scripting.NullFeedback* p0, CfuFeedback.eAskTypes A_0, NativeString* A_1, NativeString* A_2, NativeString* A_3, NativeString* A_4, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_5)
	{
		return default(CfuFeedback.eAskResponse);
	}

	/// <summary>
	/// Returns a fresh progress object built in 48 bytes of base-allocator memory. The caller owns
	/// it. The title argument is ignored.
	/// </summary>
	internal static unsafe CutProgress* CreateNullProgress(Fusion.Scripting.NullFeedback* p0, NativeString* A_0)
	{
		// The 48-byte size must match the native CutProgress layout. A smaller block would let the
		// constructor write past the allocation.
		void* ptr = utBaseAllocPtr(48ul);
		// Both branches of the if assign result, which satisfies definite assignment for the
		// return after the finally.
		CutProgress* result;
		// The flag turns true only after construction finishes. If ConstructProgress throws first,
		// the finally block frees the raw block so it does not leak.
		bool flag = false;
		// utBaseAllocPtr runs before this try. If it throws, there is no block to free and the
		// finally is never entered.
		try
		{
			// If allocation fails the result is null and no constructor runs. Callers must accept
			// a null progress.
			if (ptr != null)
			{
				// The false is passed unchanged to the native constructor, and its return value
				// becomes the object handed to the caller.
				result = ConstructProgress((CutProgress*)ptr, false);
				// Runs only after ConstructProgress returns. An exception from the constructor
				// skips it, leaving flag false for the finally.
				flag = true;
			}
			else
			{
				// No block exists, so there is nothing to construct or free.
				result = null;
				// Setting flag here stops the finally from calling the unwind deleter on a null
				// pointer.
				flag = true;
			}
		}
		finally
		{
			// The finally runs on both normal and exceptional exits. flag is false only when
			// construction was cut short.
			if (!flag)
			{
				// Frees the raw memory through FreeBase, the same allocator that produced it,
				// without running the destructor of a half-built object.
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeBase), ptr);
			}
		}
		// On success the caller holds a constructed object inside a 48-byte base block.
		// DestroyProgress and utBaseFreePtr are the matching teardown and free.
		return result;
	}

	/// <summary>
	/// Always answers 0. The caller's default value is ignored, and the out flag is left as the
	/// caller set it.
	/// </summary>
	internal static unsafe int NullPromptInt(Fusion.Scripting.NullFeedback* p0, NativeString* A_0, NativeString* A_1, int A_2, bool* A_3)
	{
		// Returning 0 rather than A_2 means a silent run sees 0 even when a default was given. For
		// example, A_2 = 10 still yields 0.
		return 0;
	}

	/// <summary>
	/// Always answers 0.0, whatever default value was passed in.
	/// </summary>
	internal static unsafe double NullPromptDouble(Fusion.Scripting.NullFeedback* p0, NativeString* A_0, NativeString* A_1, double A_2)
	{
		// The literal 0 converts to 0.0. For example, A_2 = 2.5 still yields 0.0.
		return 0;
	}

	/// <summary>
	/// The feedback stubs below return without output, so nothing blocks or makes a sound when
	/// there is no user interface.
	/// </summary>
	internal static unsafe void NullBeep(Fusion.Scripting.NullFeedback* p0, CfuFeedback.eBeepType A_0)
	{
	}

	/// <summary>
	/// Does nothing and reads nothing.
	/// </summary>
	internal static unsafe void NullFeedbackNoOp(Fusion.Scripting.NullFeedback* p0)
	{
	}

	/// <summary>
	/// Does nothing. There is no state on this side to reset.
	/// </summary>
	internal static unsafe void NullFeedbackReset(Fusion.Scripting.NullFeedback* p0)
	{
	}

	/// <summary>
	/// The message pointer is never read, so even a null message is accepted.
	/// </summary>
	internal static unsafe void NullMessage(Fusion.Scripting.NullFeedback* p0, sbyte* message)
	{
	}

	/// <summary>
	/// Fills ppColour from a Windows system colour index. An index outside 0..20 leaves ppColour
	/// unchanged and reports nothing.
	/// </summary>
	internal static unsafe void pmPPColourFromSysColour(int sysColour, CulColour* ppColour)
	{
		// The unsigned cast makes negative indices large, so one comparison rejects both negative
		// and too-high values. For example, -1 becomes 4294967295 and fails the test.
		if ((uint)sysColour <= 20u)
		{
			// GetSysColor returns a COLORREF laid out as 0x00BBGGRR, with red in the lowest byte.
			uint sysColor = GetSysColor(sysColour);
			// Worked example: 0x00336699 gives red 0x99, green 0x66 and blue 0x33. The ushort cast
			// before the shift keeps only the green byte.
			SetColourRgb(ppColour, (byte)sysColor, (byte)((ushort)sysColor >>> 8), (byte)(sysColor >> 16));
		}
	}

	/// <summary>
	/// Always reports that the rectangle is covered, whatever rectangle is passed in, so callers
	/// never ask for a redraw.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool BitmapProviderContains(CpmWindowsBMPProvider* p0, tutRect* theRect)
	{
		// p0 and theRect are never dereferenced, so true comes back even for null pointers.
		return true;
	}

	/// <summary>
	/// Does nothing with the provider or the rectangle.
	/// </summary>
	internal static unsafe void BitmapProviderRelease(CpmWindowsBMPProvider* p0, tutRect* theRect)
	{
	}

	/// <summary>
	/// Does nothing, in the same way as BitmapProviderRelease.
	/// </summary>
	internal static unsafe void BitmapProviderReset(CpmWindowsBMPProvider* p0, tutRect* theRect)
	{
	}

	/// <summary>
	/// Late-bound call by name. GetMethod returns null for an unknown name, which throws
	/// NullReferenceException here, and it throws AmbiguousMatchException when the name is
	/// overloaded.
	/// </summary>
	internal static object InvokeByName(object obj, string method, params object[] args)
	{
		// A null obj throws NullReferenceException before GetType. GetMethod(string) finds public
		// methods only, and Invoke wraps anything the target throws in TargetInvocationException.
		return obj.GetType().GetMethod(method).Invoke(obj, args);
	}

	/// <summary>
	/// Disposes obj and then unloads the domain it reported.
	/// </summary>
	internal static void UnloadDomainOf(object obj)
	{
		// The domain is read before Dispose runs, because a disposed object may no longer be able
		// to report it.
		System.AppDomain domain = (System.AppDomain)InvokeByName(obj, "GetDomain", new object[0]);
		// The as cast gives null for an object that does not implement IDisposable.
		System.IDisposable disposable = obj as System.IDisposable;
		// An object that is not disposable skips Dispose, but its domain is still unloaded.
		if (disposable != null)
		{
			// Dispose runs before the unload, so the object releases its resources while its
			// domain still exists.
			disposable.Dispose();
		}
		// AppDomain.Unload throws when given the default domain, and throws
		// CannotUnloadAppDomainException if threads cannot be stopped.
		System.AppDomain.Unload(domain);
	}

	/// <summary>
	/// Assigns _Right to _This and returns _This so calls can be chained.
	/// </summary>
	internal static unsafe NativeString* AssignString(NativeString* _This, NativeString* _Right)
	{
		// Self-assignment guard. Without it the clear below would wipe the source before it is
		// copied.
		if ((nint)_This != (nint)_Right)
		{
			// Releases the current contents first, so the copy starts from an empty string.
			TidyString(_This, true, 0ul);
			// TidyString's true and 0 arguments are passed as given. AssignStringContents then
			// fills the emptied _This from _Right.
			AssignStringContents(_This, _Right);
		}
		// When _This equals _Right nothing changes, and the same pointer still comes back, so
		// chained calls behave the same way in both cases.
		return _This;
	}

	/// <summary>
	/// Hands the header to DestroyStreamHeader at the same address, reinterpreted as the type it
	/// expects.
	/// </summary>
	internal static unsafe void DisposeStreamHeader(StreamHeader* _Spec)
	{
		DestroyStreamHeader((std.fb*)_Spec);
	}

	/// <summary>
	/// Released through the class delete, so the object has to come from the class new operator.
	/// </summary>
	internal static unsafe void DisposeElevViewInfo(CrmAutoGenNamedElevViewInfo* thisInstance)
	{
		DeleteNewClass((CutNewClass*)thisInstance);
	}

	/// <summary>
	/// Hands the view state to DestroyViewState at the same address, reinterpreted as the type it
	/// expects.
	/// </summary>
	internal static unsafe void DisposeViewState(ViewState* _Spec)
	{
		DestroyViewState((std.fa*)_Spec);
	}

	/// <summary>
	/// Sets the shared angle to 45 degrees. It must run before anything reads FortyFiveDegrees.
	/// </summary>
	internal static void InitFortyFiveDegrees()
	{
		// utCreateAngleDegrees returns the angle by value, so FortyFiveDegrees holds its own
		// tutAngle.
		FortyFiveDegrees = utCreateAngleDegrees(45.0);
	}

	/// <summary>
	/// Released through the class delete, like the other class-new objects in this class.
	/// </summary>
	internal static unsafe void DisposePreRequisite(CcgBlockPreRequisites.CPreRequisite* thisInstance)
	{
		DeleteNewClass((CutNewClass*)thisInstance);
	}

	/// <summary>
	/// Reads the first 8 bytes of the object as a pointer. This assumes a 64-bit layout with the
	/// pointer stored at offset 0.
	/// </summary>
	internal static unsafe void ReleaseFiHandle(std.fi* _Al22)
	{
		// The first 8 bytes are read as a long and turned into a pointer through nint.
		std.fj* ptr = (std.fj*)(nint)(*(long*)_Al22);
		// A null pointer means nothing was allocated, so the free is skipped.
		if (ptr != null)
		{
			// Freed with utBaseFreePtr, the same call FreeBase wraps, so the block must have come
			// from the base allocator.
			utBaseFreePtr(ptr);
		}
	}

	/// <summary>
	/// Copies one 8-byte handle value from p0 to p1 and returns p1. Nothing else in either object
	/// is touched.
	/// </summary>
	internal static unsafe std.n* CopyHandle(std.o* p0, std.n* p1)
	{
		*(long*)p1 = *(long*)p0;
		// Returns p1, so the call can be used inside an expression that needs the destination.
		return p1;
	}

	/// <summary>
	/// Raised when cleanup after a failed load fails again. Both exceptions are carried, so neither
	/// cause is lost.
	/// </summary>
	internal static void ThrowNestedLoadFailure(System.Exception innerException, System.Exception nestedException)
	{
		// Never returns. Either exception argument may be null, since ReleaseOnFailure passes null
		// for a non-Exception throw.
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// The message is the text most recently stored in the handle, which names the stage that
	/// failed.
	/// </summary>
	internal static void ThrowLoadFailure(string errorMessage)
	{
		// Never returns normally. No inner exception is attached.
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	/// <summary>
	/// Used by LoadNativeModule after any failure. innerException is null when the thrown object
	/// was not a System.Exception.
	/// </summary>
	internal static void ThrowLoadFailureWithCause(string errorMessage, System.Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// The handler is run by the module uninitializer when the domain goes away. OnDomainUnload is
	/// registered through here.
	/// </summary>
	internal static void RegisterUninitializer(System.EventHandler handler)
	{
		// If the same handler is registered more than once, UnloadGuard in OnDomainUnload still
		// lets only the first run do the teardown.
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// True only once the native DllMain reason has moved past 1. Before that point managed code
	/// must not run.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// An unsigned comparison. Reasons 0 and 1 give false, and 2 or higher gives true.
		return __scrt_native_dllmain_reason > 1u;
	}

	/// <summary>
	/// Always returns 0. The cookie argument is not read.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		// KeepAlive is given a boxed int.MaxValue, not the cookie, so it keeps no caller object
		// alive.
		System.GC.KeepAlive(int.MaxValue);
		// The result does not depend on the cookie or on any state.
		return 0;
	}

	/// <summary>
	/// For example, HasPerProcess true with InitializedPerProcess false gives true whatever the
	/// native state is. Once per-process setup is done, true needs HasNative, InitializedNative
	/// false and a startup state that is still uninitialized.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ShouldRunStartup()
	{
		// && binds tighter than ||, so the uninitialized-state test applies only to the second
		// pair. The first pair alone can return true.
		return HasPerProcess() && !InitializedPerProcess || HasNative() && !InitializedNative && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
	}

	/// <summary>
	/// Returns StartupFlag unchanged.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetStartupFlag()
	{
		return StartupFlag;
	}

	/// <summary>
	/// The Reset methods below return their flag or stage to its starting value. They must not run
	/// while a load or unload is in progress, or the guards lose track of state.
	/// </summary>
	internal static void ResetInitState()
	{
		// After this, OnDomainUnload treats the module as never initialised and skips its
		// teardown.
		InitState = 0;
	}

	/// <summary>
	/// Clearing the guard lets the next OnDomainUnload pass its Interlocked.Exchange and tear down
	/// again.
	/// </summary>
	internal static void ResetUnloadGuard()
	{
		UnloadGuard = 0;
	}

	/// <summary>
	/// Clears only the flag. ExitProgress has its own Reset method.
	/// </summary>
	internal static void ResetExitRegistered()
	{
		ExitRegistered = false;
	}

	/// <summary>
	/// Returns exit tracking to NotStarted, independently of ExitRegistered.
	/// </summary>
	internal static void ResetExitProgress()
	{
		ExitProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// Returns startup tracking to NotStarted.
	/// </summary>
	internal static void ResetStartupProgress()
	{
		StartupProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// Returns module tracking to NotStarted.
	/// </summary>
	internal static void ResetModuleProgress()
	{
		ModuleProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// Returns shutdown tracking to NotStarted.
	/// </summary>
	internal static void ResetShutdownProgress()
	{
		ShutdownProgress = CrtImplementationDetails.Progress.NotStarted;
	}

	/// <summary>
	/// Stores the failure message before calling InitializeDefaultDomain, so an exception from InitializeDefaultDomain is reported against
	/// appdomain initialisation.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* h)
	{
		// The slot inside h must already hold a handle from CreateHandleHolder. Converting a zero
		// slot to a GCHandle throws InvalidOperationException.
		SetHandleMessage((HandleRef*)h, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		// Any exception here propagates to LoadNativeModule's catch blocks, which read the message
		// just stored.
		InitializeDefaultDomain();
	}

	/// <summary>
	/// The message is set first. If registration throws, the load failure then names this stage.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* h)
	{
		// Overwrites the earlier stage message, so a failure after this point names unload
		// registration.
		SetHandleMessage((HandleRef*)h, "The C++ module failed to load during registration for the unload events.\n");
		// The method group converts to an EventHandler here, matching the (object, EventArgs)
		// signature of OnDomainUnload.
		RegisterUninitializer(OnDomainUnload);
	}

	/// <summary>
	/// Called by OnDomainUnload and ReleaseOnFailure, in each case before the last-domain check
	/// decides on UninitializeDefaultDomain.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Order matters here. Exit callbacks run first, then native CRT teardown, and only then is the
	/// startup state reset, so a later load finds the state uninitialized.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe int RunExitCallbacks(void* cookie)
	{
		// Exit callbacks run while both initialisation flags are still set.
		_exit_callback();
		// Once cleared, the per-process pair in ShouldRunStartup can report true again when
		// HasPerProcess holds.
		InitializedPerProcess = false;
		// _cexit runs only when InitializedNativeFromCctor is set, and InitializedNativeFromCctor is cleared afterwards, so CRT teardown happens
		// at most once.
		if (InitializedNativeFromCctor)
		{
			// _cexit runs C runtime termination in this process without ending it.
			_cexit();
			// Reset after _cexit, so a later start sees uninitialized native state.
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			// Clearing this stops a second call from running _cexit again.
			InitializedNativeFromCctor = false;
		}
		// Cleared whether or not _cexit ran. A module whose native state was not set up from the
		// class constructor is marked uninitialised without CRT teardown.
		InitializedNative = false;
		// The cookie is never read, and 0 is returned in every case.
		return 0;
	}

	/// <summary>
	/// Runs on domain unload. Constrained-execution attributes keep it from failing partway on
	/// resource shortage.
	/// </summary>
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	internal static void OnDomainUnload(object A_0, System.EventArgs A_1)
	{
		// Both conditions are needed. InitState skips modules that never initialised, and the
		// atomic exchange means only the first unload event does the teardown even if the event
		// fires again.
		if (InitState != 0 && System.Threading.Interlocked.Exchange(ref UnloadGuard, 1) == 0)
		{
			// The count is decremented before the exit callbacks, but UninitializeDefaultDomain runs after them and only
			// for the last user, so shared native state outlives every domain that still uses it.
			bool lastDomain = System.Threading.Interlocked.Decrement(ref DomainCount) == 0;
			// Runs for every domain that passes the guard, not only the last one.
			RunAppExitCallback();
			// lastDomain was computed before the callback, so a change to DomainCount during the
			// callback does not change this choice.
			if (lastDomain)
			{
				// Shared default-domain teardown happens only for the domain that took the count
				// to zero.
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the count increment made by LoadNativeModule when loading fails. It mirrors
	/// OnDomainUnload but without the once-only guard.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	internal static unsafe void ReleaseOnFailure(CrtImplementationDetails.LanguageSupport* A_0, System.Exception innerException)
	{
		// Cleanup failures are caught so that they are reported together with the original load
		// failure.
		try
		{
			// No lockTaken check is made here. LoadNativeModule calls this only when its own
			// lockTaken is true.
			bool lastDomain = System.Threading.Interlocked.Decrement(ref DomainCount) == 0;
			RunAppExitCallback();
			if (lastDomain)
			{
				// As in OnDomainUnload, only the last domain tears down the default domain.
				UninitializeDefaultDomain();
			}
		}
		catch (System.Exception exception)
		{
			// exception is the cleanup failure, and innerException is the original load failure,
			// which may be null.
			ThrowNestedLoadFailure(innerException, exception);
		}
		catch
		{
			// The catch-all sees throws of non-Exception objects, so there is no object to pass as
			// the nested cause.
			ThrowNestedLoadFailure(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GC handle that holds the stage message. FreeHandleHolder must release it.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe CrtImplementationDetails.LanguageSupport* CreateHandleHolder(CrtImplementationDetails.LanguageSupport* assemblyExtension)
	{
		// The handle starts with a null target, and SetHandleMessage fills in the stage messages
		// later.
		AllocGcHandle((HandleRef*)assemblyExtension);
		// Returns the same pointer it was given.
		return assemblyExtension;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so a second free can be recognised by a zero slot.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe void FreeHandleHolder(CrtImplementationDetails.LanguageSupport* assemblyExtension)
	{
		// After this the slot is zero, and GetHandleMessage or SetHandleMessage on it would throw
		// during conversion.
		FreeGcHandle((HandleRef*)assemblyExtension);
	}

	/// <summary>
	/// Loads the native part of the module. On any failure the count increment is undone and the
	/// failure is rethrown as a module load exception.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	internal static unsafe void LoadNativeModule(CrtImplementationDetails.LanguageSupport* assemblyExtension)
	{
		// lockTaken records whether DomainCount was incremented, not whether any Monitor is held.
		bool lockTaken = false;
		// Marks the following try as a constrained region, so its catch and finally code is
		// prepared ahead of time.
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		// An exception from SetHandleMessage lands in the catch blocks while lockTaken is still
		// false, so no count is given back.
		try
		{
			// This first message is overwritten by later stages, such as
			// InitializeDefaultAppDomain and RegisterUnloadEvents.
			SetHandleMessage((HandleRef*)assemblyExtension, "The C++ module failed to load.\n");
			// The increment sits in the finally of an empty try so that a thread abort cannot
			// separate it from setting lockTaken. Cleanup then decrements only when the increment
			// really happened.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			// The empty try body does nothing. The work sits in its finally.
			try
			{
			}
			finally
			{
				// Interlocked keeps concurrent loads in other domains from losing an increment.
				System.Threading.Interlocked.Increment(ref DomainCount);
				// Set in the same finally, so it becomes true exactly when the increment has been
				// made.
				lockTaken = true;
			}
			// Failures thrown from InitializeModule reach the catch blocks below.
			InitializeModule(assemblyExtension);
		}
		catch (System.Exception exception)
		{
			// When lockTaken is false the increment never happened, so no cleanup is done;
			// decrementing then would unbalance the count.
			if (lockTaken)
			{
				// Gives back the count and runs exit callbacks. A failure inside is rethrown as a
				// nested load failure, and the throw below is then never reached.
				ReleaseOnFailure(assemblyExtension, exception);
			}
			// The handle message reflects the last stage reached, so the error names where loading
			// stopped.
			ThrowLoadFailureWithCause(GetHandleMessage((HandleRef*)assemblyExtension), exception);
		}
		catch
		{
			if (lockTaken)
			{
				// The non-Exception path, with null passed as the cause.
				ReleaseOnFailure(assemblyExtension, null);
			}
			// Unlike the first catch, this passes null as the inner exception.
			ThrowLoadFailureWithCause(GetHandleMessage((HandleRef*)assemblyExtension), null);
		}
	}

	/// <summary>
	/// The slot holds a GCHandle stored as a 64-bit integer. Its target must be a string, or the
	/// cast throws InvalidCastException.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe string GetHandleMessage(HandleRef* p0)
	{
		// Reads the 8-byte slot that AllocGcHandle wrote.
		nint value = new System.IntPtr(*(long*)p0);
		// The explicit conversion from IntPtr throws InvalidOperationException for zero, which is
		// what a freed slot holds.
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)value;
		// A null target gives null. Because AllocGcHandle starts with a null target, reading
		// before any SetHandleMessage returns null.
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Overwrites the message in place and returns the same pointer so calls can be chained.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe HandleRef* SetHandleMessage(HandleRef* p0, string A_1)
	{
		// Reads the same 8-byte slot that GetHandleMessage reads.
		nint value = new System.IntPtr(*(long*)p0);
		// A zero slot throws here, before any message is stored.
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)value;
		// Setting Target replaces the referenced string without allocating a new handle, so the
		// slot value stays the same.
		gCHandle.Target = A_1;
		// Returning p0 lets a caller chain calls on the same slot.
		return p0;
	}

	/// <summary>
	/// GCHandle.Free throws InvalidOperationException on a handle that was never allocated or has
	/// already been freed.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void FreeGcHandle(HandleRef* p0)
	{
		// Reads the slot before it is cleared below.
		nint value = new System.IntPtr(*(long*)p0);
		// Converting a zero slot throws InvalidOperationException, so a second call fails here
		// rather than in Free.
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)value;
		// Free releases the handle. The slot is zeroed right afterwards so that no stale value
		// remains.
		gCHandle.Free();
		*(long*)p0 = 0;
	}

	/// <summary>
	/// Allocates a handle with a null target. SetHandleMessage fills it in later. The slot must be
	/// 8 bytes wide.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe HandleRef* AllocGcHandle(HandleRef* p0)
	{
		// GCHandle.Alloc(null) creates a Normal handle with no target, and the cast turns it into
		// its IntPtr form.
		System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(long*)p0 = (long)value.ToPointer();
		// Returns the same pointer so that CreateHandleHolder can hand it back unchanged.
		return p0;
	}

	/// <summary>
	/// AtExitCallback is registered with the managed atexit list, so it runs during that list's teardown.
	/// </summary>
	internal static unsafe void RegisterAtExit()
	{
		// Taking &AtExitCallback requires a static method with no parameters and a void return,
		// matching delegate*<void>.
		_atexit_m((delegate*<void>)(&AtExitCallback));
	}

	/// <summary>
	/// Returns the stored GCHandle boxed as a ValueType, or null when nothing is stored. It does
	/// not return the handle's target.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe System.ValueType GetLockHandle()
	{
		// The null test is what keeps FromIntPtr from throwing InvalidOperationException on a zero
		// value.
		if (LockHandle != null)
		{
			// Wraps the raw pointer in an IntPtr without changing its value.
			nint value = new System.IntPtr(LockHandle);
			// FromIntPtr rebuilds the GCHandle struct, and boxing it as ValueType lets null stand
			// for having no handle.
			return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(value);
		}
		// Callers test for absence with a null check rather than by inspecting a default GCHandle.
		return null;
	}

	/// <summary>
	/// The raw slot is cleared before SetLockObject stores the new value, so a failure inside SetLockObject leaves no
	/// stale handle behind.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void ConstructLock(object value)
	{
		// Clearing first means SetLockObject starts from an empty slot.
		LockHandle = null;
		// The new object is stored through SetLockObject, and GetLockObject reads it back later.
		SetLockObject(value);
	}

	/// <summary>
	/// Every lock test in this class goes through GetLockObject, so they all agree on whether the
	/// lock exists.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		// True exactly when GetLockObject returns a non-null object.
		return GetLockObject() != null;
	}

	/// <summary>
	/// Creates the lock object on first use and resets the count to zero. Every call then adds one,
	/// so the first call leaves the count at 1.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void AddLockRef()
	{
		// On fresh state the lock is missing, so it is built and the count starts from 0.
		if (!IsLockInitialized())
		{
			// A new plain object is the monitor target for EnterLock and ExitLock.
			ConstructLock(new object());
			// The count is reset only when the lock is created. An existing lock keeps its count,
			// so nested pairs add up.
			LockRefCount = 0;
		}
		// For example, a first call leaves 1 and a second call leaves 2.
		LockRefCount++;
	}

	/// <summary>
	/// Each AddLockRef must be matched by one call here. When the count reaches zero, DestroyLockObject runs,
	/// and any later decrement takes the count below zero.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void RemoveLockRef()
	{
		// For example, a count of 2 drops to 1 and nothing else happens, while 1 drops to 0 and
		// the lock object is destroyed.
		LockRefCount--;
		// An exact comparison with zero, so only the call that reaches zero runs the teardown.
		if (LockRefCount == 0)
		{
			// After this, IsLockInitialized reports false until AddLockRef builds a new lock.
			DestroyLockObject();
		}
	}

	/// <summary>
	/// Enter and exit lock on the same object returned by GetLockObject. If that object is replaced between
	/// the two calls, Monitor.Exit throws SynchronizationLockException.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void EnterLock()
	{
		// GetLockObject is evaluated on each call, so a missing lock object reaches Monitor.Enter
		// as null and throws ArgumentNullException.
		System.Threading.Monitor.Enter(GetLockObject());
	}

	/// <summary>
	/// Monitor.Exit throws SynchronizationLockException if the calling thread does not own the
	/// lock, so this must follow EnterLock on the same thread.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void ExitLock()
	{
		// Looks the object up again rather than keeping it from EnterLock.
		System.Threading.Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Takes the lock only when the lock object exists. The result tells the caller whether the
	/// matching exit is owed.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		// Starts at false, so a missing lock reports that no exit is owed.
		bool result = false;
		// When the lock object is missing, nothing is entered.
		if (IsLockInitialized())
		{
			// Blocks until the monitor is free.
			EnterLock();
			// Set only after EnterLock returns, so an exception from Enter leaves no exit owed.
			result = true;
		}
		// The caller uses this to decide whether to call TryExitLock.
		return result;
	}

	/// <summary>
	/// Releases only when the lock object exists. Pair it with a true result from TryEnterLock.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		// Starts at false, so a missing lock reports that nothing was released.
		bool result = false;
		// Checks for the lock again rather than remembering TryEnterLock's result. If the lock
		// object is gone by now, no exit happens.
		if (IsLockInitialized())
		{
			// Must run on the thread that entered.
			ExitLock();
			result = true;
		}
		// True means a Monitor.Exit was made.
		return result;
	}

	/// <summary>
	/// Increments the reference count and then reports whether the lock object is present.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool AddLockRefAndCheck()
	{
		// Always adds a reference, whatever the result below turns out to be.
		AddLockRef();
		// Reports whether the lock exists after the increment, which decides whether the exit-list
		// init goes ahead.
		return IsLockInitialized();
	}

	/// <summary>
	/// A plain forward to RemoveLockRef, keeping the same pairing rule as AddLockRefAndCheck.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		// Destroys the lock object when this is the last reference.
		RemoveLockRef();
	}

	/// <summary>
	/// Sets up the managed atexit list: 256 bytes hold 32 entries of 8 bytes each. Beginning and
	/// end are equal, so the list starts empty.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		// Stays 0 when the lock is missing, which tells the caller the list was not set up.
		int result = 0;
		// A reference is taken even when this test fails and the list is never allocated.
		if (AddLockRefAndCheck())
		{
			// AllocHGlobal throws OutOfMemoryException on failure, so the pointer below is never
			// null.
			System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			// The stored begin pointer is the encoded value, so it must pass through DecodePointer
			// before it is dereferenced.
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			// End is set from the same encoded value as begin, so the two compare equal for an
			// empty list.
			__onexitend_m = __onexitbegin_m;
			// A count of entries, so code that grows the list compares entry counts, not bytes.
			__exit_list_size = 32uL;
			// 1 reports that the list was set up.
			result = 1;
		}
		// Returns 0 or 1 depending on the lock check.
		return result;
	}

	/// <summary>
	/// Same layout as _initatexit_m (32 entries in 256 bytes), but for the per-domain list. It
	/// reports success even when the list was not set up.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		// Unlike _initatexit_m, there is no result variable, and the outcome of this check is not
		// reported.
		if (AddLockRefAndCheck())
		{
			// AllocHGlobal does not zero memory, so the 32 slots start with arbitrary contents.
			// Only the range from begin to end counts as entries.
			System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
			// Stores the encoded pointer, as the field's rule requires.
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			// End equals begin, so the per-domain list starts empty.
			__onexitend_app_domain = __onexitbegin_app_domain;
			// Set to 32 entries, to match the 256 bytes just allocated.
			__exit_list_size_app_domain = 32uL;
		}
		// 1 is returned on both paths.
		return 1;
	}

	/// <summary>
	/// The handle belongs to the module that defines CrtImplementationDetails.ThisModule.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static System.ModuleHandle GetCurrentModuleHandle()
	{
		// typeof(...).Module picks out this module without any runtime search.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token from this module and resolves it to
	/// native code. A token from another module resolves to the wrong method or throws.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		// Tokens are resolved against the module returned by GetCurrentModuleHandle.
		System.ModuleHandle moduleHandle = GetCurrentModuleHandle();
		// Narrowing to int keeps only the low 32 bits, which is where a metadata token lives.
		System.RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		// GetFunctionPointer gives the native entry address of the resolved method.
		System.IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		// The address is cast to a parameterless function pointer returning void*, so it has to be
		// called with exactly that signature.
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
