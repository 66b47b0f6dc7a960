/*
 * Owns the managed side of a native CcgSSDrawing. It holds the pointer, links into a parent/child
 * graph of ISubscribable wrappers, and releases through ScriptObject.Cleanup. A wrapper made
 * without a parent references its pointer through Module1. One made with a parent registers there
 * and accepts its own dependants in fDependencies, keyed by native address. Cleanup nulls the
 * pointer after handing it off, so repeated Dispose calls skip the hand-off.
 */
namespace Fusion.Scripting
{
public unsafe partial class Drawing : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Parentless constructor. fDependencies stays null, so this instance ignores Subscribe and
    /// Unsubscribe. A null pointer skips the Module1.AddReference call.
    /// </summary>
    protected Drawing(CcgSSDrawing* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal Drawing(Fusion.Scripting.ISubscribable subscriber, CcgSSDrawing* scriptObj)
    {
        // fScriptObj is set before the Subscribe call, so the parent receives the real pointer as
        // the key.
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        this.fSubscriber.Subscribe(this, (CssObject*)this.fScriptObj);
        this.fDependencies = new System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable>();
        return;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // False routes to OnFinalize and true to OnDispose; both run the same Cleanup.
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
        this.fScriptObj = null;
    }

    internal CcgSSDrawing* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // Subscribe(a, p) then Subscribe(b, p) keeps a for p, and b is dropped silently.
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
            // Unsubscribe(b, p) also removes a's entry, since only p is checked.
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    protected void SetScriptObj(CcgSSDrawing* scriptObj)
    {
        // Neither releases nor references the old or the new pointer.
        this.fScriptObj = scriptObj;
        return;
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        return;
    }

    private Fusion.Scripting.CcgSSDrawing* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;
}
}
