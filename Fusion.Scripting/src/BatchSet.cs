/*
 * Manages the lifetime of a native CfnBatchSet through IDisposable and the ISubscribable
 * parent/child protocol. Construction chooses one of two modes. In parentless mode it takes a
 * Module1 reference; in child mode it registers with the parent and opens a dependency dictionary
 * for its own children. Subscribe and Unsubscribe maintain that dictionary by native address.
 * Dispose(true) and Dispose(false) both lead to one Cleanup step, which calls ScriptObject.Cleanup
 * only while a pointer is stored.
 */
namespace Fusion.Scripting
{
public unsafe partial class BatchSet : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Wraps a native object with no parent. fDependencies and fSubscriber stay null here, so
    /// Subscribe and Unsubscribe on an instance built this way do nothing. A null pointer skips the
    /// Module1.AddReference call.
    /// </summary>
    protected BatchSet(CfnBatchSet* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal BatchSet(Fusion.Scripting.ISubscribable subscriber, CfnBatchSet* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        this.fSubscriber.Subscribe(this, (CssObject*)this.fScriptObj);
        this.fDependencies = new System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable>();
        return;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // The flag picks the path. False goes through OnFinalize, which also calls
        // GC.SuppressFinalize. True goes through OnDispose, and the public Dispose suppresses
        // finalization after it returns.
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
        // After this, GetScriptObj returns null.
        this.fScriptObj = null;
    }

    internal CfnBatchSet* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        // Null for instances built by the parentless constructor, so registration is silently
        // dropped.
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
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

    protected void SetScriptObj(CfnBatchSet* scriptObj)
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

    private Fusion.Scripting.CfnBatchSet* fScriptObj;

    /// <summary>
    /// Maps a dependant's native address to its wrapper; the parented constructor creates it.
    /// </summary>
    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    /// <summary>
    /// The parent that received this wrapper through Subscribe; null when built without one.
    /// </summary>
    private Fusion.Scripting.ISubscribable fSubscriber;
}
}
