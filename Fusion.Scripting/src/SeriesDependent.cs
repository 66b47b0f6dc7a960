/*
 * Base wrapper that holds a native object as a plain CssObject pointer, so subclasses such as Unit
 * can pass their typed pointers up. Besides the parentless and parented constructors, it has a
 * parameterless one for subclasses that set the pointer later. Subscribe and Unsubscribe maintain
 * a dictionary of dependants keyed by native address. The virtual Dispose(bool) routes both modes
 * into Cleanup, which calls ScriptObject.Cleanup while a pointer is held and then nulls it.
 */
namespace Fusion.Scripting
{
public unsafe partial class SeriesDependent : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Leaves the pointer null until a subclass calls SetScriptObj; Cleanup skips the hand-off
    /// while it is null.
    /// </summary>
    protected SeriesDependent()
    {
    }

    /// <summary>
    /// Holds a plain CssObject pointer, so derived wrappers pass theirs up as CssObject. Without a
    /// parent, fDependencies stays null and Subscribe does nothing. A null pointer skips the
    /// Module1.AddReference call.
    /// </summary>
    protected SeriesDependent(CssObject* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference(this.fScriptObj);
        }
        return;
    }

    internal SeriesDependent(Fusion.Scripting.ISubscribable subscriber, CssObject* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        // A null subscriber throws NullReferenceException before fDependencies is created.
        this.fSubscriber.Subscribe(this, scriptObj);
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
        // Also runs when Unit passes false down from its finally block.
        this.Cleanup();
        System.GC.SuppressFinalize(this);
        return;
    }

    private void Cleanup()
    {
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, this.fScriptObj, this.fSubscriber, this.fDependencies);
        this.fScriptObj = null;
    }

    internal CssObject* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // Subscribe(a, p) then Subscribe(b, p) leaves p mapped to a.
            if (!this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Add(key, dependency);
            }
        }
        return;
    }

    public virtual void Unsubscribe(System.IDisposable dependency, CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // Any dependency argument removes the entry for its pointer.
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    protected void SetScriptObj(CssObject* scriptObj)
    {
        // Only stores the pointer; Unit's typed setter is where the Module1 reference is taken.
        this.fScriptObj = scriptObj;
        return;
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        return;
    }

    private Fusion.Scripting.CssObject* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;
}
}
