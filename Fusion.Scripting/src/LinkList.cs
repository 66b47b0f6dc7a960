/*
 * Base wrapper for native link-list objects, held as CcgSSLLBase so that typed subclasses such as
 * LLByType and LLUnitName can pass their pointers up. It has three constructors: a parameterless
 * one for subclasses that set the pointer later through SetScriptObj, a parentless one that takes
 * a Module1 reference, and a parented one that registers with the parent and creates
 * fDependencies. Dispose is virtual; subclasses clean their own level and then call down here.
 */
namespace Fusion.Scripting
{
public unsafe partial class LinkList : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Leaves every field null, so a subclass must call SetScriptObj before the wrapper holds
    /// anything; until then Cleanup does nothing.
    /// </summary>
    protected LinkList()
    {
    }

    /// <summary>
    /// Base for the link-list wrappers, which pass their typed pointers up as CcgSSLLBase. Without
    /// a parent, Subscribe and Unsubscribe do nothing. A null pointer skips the Module1.AddReference call.
    /// </summary>
    protected LinkList(CcgSSLLBase* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal LinkList(Fusion.Scripting.ISubscribable subscriber, CcgSSLLBase* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        // A null subscriber throws NullReferenceException here.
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
        // Called from Dispose(false), including when a subclass passes false down from its own
        // finally block.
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

    internal CcgSSLLBase* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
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

    protected void SetScriptObj(CcgSSLLBase* scriptObj)
    {
        // Only stores the pointer; the Module1 reference is taken by the subclass setters, not
        // here.
        this.fScriptObj = scriptObj;
        return;
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        return;
    }

    /// <summary>
    /// Cleanup clears it, so a null value means this level was either never set or has already been
    /// cleaned up.
    /// </summary>
    private Fusion.Scripting.CcgSSLLBase* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;
}
}
