/*
 * Ties a native CcgSSDLTEntry to managed disposal and to the ISubscribable dependency graph. The
 * two constructors differ: the parentless one takes a Module1 reference, while the parented one
 * registers with the parent and creates fDependencies. Subscribe and Unsubscribe edit that
 * dictionary by native address and do nothing when it is absent. Dispose(bool) routes both modes
 * into Cleanup, which passes everything to ScriptObject.Cleanup and then nulls the field.
 */
namespace Fusion.Scripting
{
public unsafe partial class DLTEntry : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Built without a parent, this wrapper keeps no dependency dictionary, and Subscribe and
    /// Unsubscribe are no-ops. A null pointer skips the Module1.AddReference call.
    /// </summary>
    protected DLTEntry(CcgSSDLTEntry* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal DLTEntry(Fusion.Scripting.ISubscribable subscriber, CcgSSDLTEntry* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        // Throws NullReferenceException when subscriber is null. By then fScriptObj and
        // fSubscriber are already assigned, but fDependencies is not.
        this.fSubscriber.Subscribe(this, (CssObject*)this.fScriptObj);
        this.fDependencies = new System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable>();
        return;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            // The finalizer-style path; OnFinalize calls GC.SuppressFinalize after Cleanup.
            this.OnFinalize();
        }
        else
        {
            this.OnDispose();
        }

        return;
    }

    private void OnDispose()
    {
        this.Cleanup();
        return;
    }

    private void OnFinalize()
    {
        this.Cleanup();
        System.GC.SuppressFinalize(this);
        return;
    }

    private void Cleanup()
    {
        // Passes the parent and the dependency dictionary as stored; for a parentless instance
        // both are null.
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
        this.fScriptObj = null;
    }

    internal CcgSSDLTEntry* GetScriptObj()
    {
        // Returns null after disposal, since Cleanup clears the field.
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // The first registration for an address wins.
            if (!this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Add(key, dependency);
            }
        }
        return;
    }

    public virtual void Unsubscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // The ContainsKey check makes removing an unknown address a no-op.
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    protected void SetScriptObj(CcgSSDLTEntry* scriptObj)
    {
        this.fScriptObj = scriptObj;
        return;
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        return;
    }

    private Fusion.Scripting.CcgSSDLTEntry* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;

    public enum EDependState
    {
        /// <summary>
        /// Available is 0 and therefore default(EDependState); Preferred is 1.
        /// </summary>
        Available = 0,
        Preferred = 1,
    }
}
}
