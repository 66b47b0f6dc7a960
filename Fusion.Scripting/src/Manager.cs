using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Fusion.Scripting
{
  public enum UserFoldersMode
  {
    LegacyFolders
  }

  public partial class Manager : MarshalByRefObject, IDisposable, ISubscribable
  {
    /// <summary>
    /// Holds the last engine error code from a derived manager: opening a catalogue or room, or
    /// closing one in Unsubscribe; zero means no error.
    /// </summary>
    protected short fLastError;
    /// <summary>
    /// Keyed by the address of the script object, so each script object maps to at most one managed
    /// wrapper.
    /// </summary>
    protected Dictionary<IntPtr, IDisposable> fDependencies;

    public short LastError { get { return fLastError; } }

    public unsafe Manager(IntPtr memInfo, UserFoldersMode mode)
    {
      fDependencies = new Dictionary<IntPtr, IDisposable>();
      eutUserFoldersMode foldersMode = (eutUserFoldersMode)mode;
      Module1.utSetUserFoldersMode(&foldersMode);
    }

    // a native file spec for the file; DestroyFileSpec frees it
    protected static unsafe CfuFileSpec* NewFileSpec(String fileName)
    {
      IntPtr chars = Marshal.StringToHGlobalAnsi(fileName);
      NativeString path = new NativeString((sbyte*)chars);
      CfuFileSpec* fileSpec = Module1.ConstructFileSpec((CfuFileSpec*)Module1.utBaseAllocPtr(64), &path);
      Marshal.FreeHGlobal(chars);
      return fileSpec;
    }

    // lets every object that subscribed to this manager go
    private void Cleanup()
    {
      ScriptObject.DisposeDependants(fDependencies);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
      // Both branches call Cleanup; only the false branch also suppresses finalization.
      if (disposing)
      {
        this.Cleanup();
      }
      else
      {
        Cleanup();
        GC.SuppressFinalize(this);
      }
    }

    // implements ISubscribable
    public virtual unsafe void Subscribe(IDisposable @object, CssObject* scriptObj)
    {
      if (fDependencies != null)
      {
        // The pointer value itself is the key, so the same script object always maps to the same
        // entry.
        IntPtr objAddr = new IntPtr(scriptObj);
        // A second Subscribe for an address already present is ignored and keeps the first
        // wrapper.
        if (!fDependencies.ContainsKey(objAddr))
          fDependencies.Add(objAddr, @object);
      }
    }

    public virtual unsafe void Unsubscribe(IDisposable @object, CssObject* scriptObj)
    {
      if (fDependencies != null)
      {
        IntPtr objAddr = new IntPtr(scriptObj);
        if (fDependencies.ContainsKey(objAddr))
          fDependencies.Remove(objAddr);
      }
    }

    // no expiry of the remoting lease
    public override Object InitializeLifetimeService()
    {
      // Returning null gives the remoting object an infinite lease, so it stays alive until the
      // process or domain ends.
      return null;
    }

    // implements IDisposable
    public void Dispose()
    {
      // Disposes and then suppresses finalization, so a finalizer never runs Cleanup a second
      // time.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

} // namespace Fusion.Scripting
