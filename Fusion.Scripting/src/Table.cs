/*
 * Base wrapper for table objects that stores the native pointer as a plain CssObject, so
 * subclasses like PriceTable can supply a more specific type. A subclass can start empty through
 * the parameterless constructor and fill in the pointer with SetScriptObj. Otherwise, the
 * parentless constructor takes a Module1 reference, and the parented one joins a parent and
 * creates fDependencies. Dispose is virtual, and subclasses call down to it after cleaning their
 * own level.
 */
namespace Fusion.Scripting
{
public unsafe partial class Table : Fusion.Scripting.ISubscribable, System.IDisposable
{
    protected Table()
    {
    }

    /// <summary>
    /// Stores a plain CssObject pointer so that subclasses can pass their typed pointer up. Without
    /// a parent there is no dependency dictionary. A null pointer skips the Module1.AddReference call.
    /// </summary>
    protected Table(CssObject* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference(this.fScriptObj);
        }
        return;
    }

    internal Table(Fusion.Scripting.ISubscribable subscriber, CssObject* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        // The parent keys this wrapper by scriptObj; a null subscriber throws
        // NullReferenceException.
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
            // Reached directly from the public Dispose or from a subclass's finally block.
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
            ScriptObject.Cleanup(this, this.fScriptObj, this.fSubscriber, this.fDependencies);
        // A null field afterwards marks this level as done, so later calls skip the hand-off.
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
            // Keys are native addresses, so wrappers that share a pointer share an entry.
            System.IntPtr key = new System.IntPtr(scriptObj);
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
            // Removing an address that is not present does nothing.
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    protected void SetScriptObj(CssObject* scriptObj)
    {
        // No Module1 reference is taken and the previous pointer is not released here.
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
