/*
 * Holds a native CffSSAutoDimensions pointer and ties its lifetime to a graph of managed wrappers.
 * Without a parent, the pointer gets a Module1 reference. With a parent, the instance registers
 * itself with that parent and keeps its own dictionary of dependants, keyed by native address.
 * Either Dispose path ends in Cleanup, which passes the pointer, parent and dependants to
 * ScriptObject.Cleanup and then nulls the pointer.
 */
namespace Fusion.Scripting
{
public unsafe partial class AutoDimensions : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Wraps a native object with no parent. No dependency dictionary is created, so this instance
    /// ignores Subscribe and Unsubscribe. A null pointer skips the Module1.AddReference call.
    /// </summary>
    protected AutoDimensions(CffSSAutoDimensions* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal AutoDimensions(Fusion.Scripting.ISubscribable subscriber, CffSSAutoDimensions* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        // A null subscriber throws NullReferenceException here, before fDependencies exists. This
        // path takes no Module1 reference.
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
        System.GC.SuppressFinalize(this);
        return;
    }

    private void Cleanup()
    {
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
        // Nulling the field makes a second Dispose skip ScriptObject.Cleanup.
        this.fScriptObj = null;
    }

    internal CffSSAutoDimensions* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // A repeated key keeps the first entry: Subscribe(a, p) then Subscribe(b, p) leaves p
            // mapped to a.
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
            // Only the pointer is matched, so Unsubscribe(b, p) still removes the entry holding a.
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    protected void SetScriptObj(CffSSAutoDimensions* scriptObj)
    {
        // Sets the field alone, with no Module1.AddReference and no cleanup of the previous
        // pointer.
        this.fScriptObj = scriptObj;
        return;
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        return;
    }

    private Fusion.Scripting.CffSSAutoDimensions* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;
}
}
