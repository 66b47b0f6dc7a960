/*
 * Lifetime wrapper for a native CcgSSCursorMove, plus two small enums. A parentless instance takes
 * a Module1 reference on the pointer. A parented one registers itself with its ISubscribable
 * parent and keeps a dictionary of its own dependants, keyed by native address. Both Dispose paths
 * run Cleanup, which calls ScriptObject.Cleanup while a pointer is held and then nulls it, so
 * later calls do nothing there.
 */
namespace Fusion.Scripting
{
public unsafe partial class CursorMove : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Constructor with no parent. fDependencies stays null, so dependants cannot register. A null
    /// pointer skips the Module1.AddReference call.
    /// </summary>
    protected CursorMove(CcgSSCursorMove* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal CursorMove(Fusion.Scripting.ISubscribable subscriber, CcgSSCursorMove* scriptObj)
    {
        this.fScriptObj = scriptObj;
        this.fSubscriber = subscriber;
        // The parent receives this wrapper keyed by the native pointer; for the wrappers here,
        // that means an entry in the parent's fDependencies.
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
        this.fScriptObj = null;
    }

    internal CcgSSCursorMove* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            // Keys are addresses, not wrapper identities, so two wrappers over one native object
            // collide on the same key.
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

    protected void SetScriptObj(CcgSSCursorMove* scriptObj)
    {
        // Replacing the pointer neither releases the old one nor references the new one.
        this.fScriptObj = scriptObj;
        return;
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        return;
    }

    private Fusion.Scripting.CcgSSCursorMove* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;

    public enum ECursorMoveFlag
    {
        /// <summary>
        /// SpecifiedDist holds 0 and so is default(ECursorMoveFlag). UnitDistPos and UnitDistNeg
        /// are 1 and 2 whatever their listing order.
        /// </summary>
        SpecifiedDist = 0,
        UnitDistNeg = 2,
        UnitDistPos = 1,
    }

    public enum ECursorMoveType
    {
        /// <summary>
        /// Pre is 0, which makes it default(ECursorMoveType).
        /// </summary>
        Post = 1,
        Pre = 0,
    }
}
}
