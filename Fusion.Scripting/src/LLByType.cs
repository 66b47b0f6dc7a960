/*
 * Extends LinkList for native CcgSSLLByType objects, keeping its own typed pointer alongside the
 * CcgSSLLBase copy held by the base. Disposal runs this class's Cleanup first and then LinkList's,
 * so each copy is passed to ScriptObject.Cleanup separately and then nulled. SetScriptObj keeps
 * the two copies aligned and takes a Module1 reference, which the base setter does not.
 */
namespace Fusion.Scripting
{
public unsafe partial class LLByType : Fusion.Scripting.LinkList, Fusion.Scripting.ISubscribable, System.IDisposable
{
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            // The finally block runs base.Dispose(false) even if OnFinalize throws, so the
            // LinkList pointer is still cleaned up.
            try
            {
                this.OnFinalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        else
        {
            try
            {
                this.OnDispose();
            }
            finally
            {
                base.Dispose(true);
            }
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
        // Also reached on the false path, after which base.Dispose(false) calls
        // GC.SuppressFinalize again through LinkList.OnFinalize.
        System.GC.SuppressFinalize(this);
        return;
    }

    private void Cleanup()
    {
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
        this.fScriptObj = null;
    }

    internal CcgSSLLByType* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            // These keys live in this class's own dictionary, separate from the one LinkList
            // keeps.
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

    /// <summary>
    /// Sets the base pointer first, then calls Module1.AddReference, then sets the typed field. All three
    /// steps are needed to keep the two pointers consistent.
    /// </summary>
    protected void SetScriptObj(CcgSSLLByType* scriptObj)
    {
        base.SetScriptObj((CcgSSLLBase*)scriptObj);
        Fusion.Scripting.Module1.AddReference((CssObject*)scriptObj);
        this.fScriptObj = scriptObj;
        return;
    }

    /// <summary>
    /// Private to this class and separate from LinkList's field of the same name; after
    /// SetScriptObj both point at the same native object.
    /// </summary>
    private Fusion.Scripting.CcgSSLLByType* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;
}
}
