/*
 * Wraps a native CffPPSystem with IDisposable and the ISubscribable parent/child protocol shared
 * by the other wrappers. The parentless constructor takes a Module1 reference on a non-null
 * pointer. The parented one registers with the parent under the native pointer and creates
 * fDependencies for children. All disposal goes through Cleanup, which calls ScriptObject.Cleanup
 * only while fScriptObj is non-null and then clears it.
 */
namespace Fusion.Scripting
{
public unsafe partial class PPSystem : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Parentless construction. fDependencies stays null, so dependants cannot register with this
    /// instance. A null native pointer skips the Module1.AddReference call.
    /// </summary>
    protected PPSystem(CffPPSystem* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal PPSystem(Fusion.Scripting.ISubscribable subscriber, CffPPSystem* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        // The parent gets this wrapper keyed by the native pointer; no Module1 reference is taken
        // on this path.
        this.fSubscriber.Subscribe(this, (CssObject*)this.fScriptObj);
        this.fDependencies = new System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable>();
        return;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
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
        // Cleanup runs first, so finalization is suppressed only after the hand-off returns; if
        // Cleanup throws, GC.SuppressFinalize is not reached.
        System.GC.SuppressFinalize(this);
        return;
    }

    private void Cleanup()
    {
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
        // A second Dispose, or a Dispose after finalization, therefore skips ScriptObject.Cleanup.
        this.fScriptObj = null;
    }

    internal CffPPSystem* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // Adding an address that is already present is ignored, whereas a bare Dictionary.Add
            // would throw.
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
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    protected void SetScriptObj(CffPPSystem* scriptObj)
    {
        // Sets the field only; no reference is taken and the old pointer is not cleaned up.
        this.fScriptObj = scriptObj;
        return;
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        return;
    }

    private Fusion.Scripting.CffPPSystem* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;
}
}
