/*
 * Specializes LinkList for native CcgSSLLUnitName objects. The class keeps a typed pointer, its
 * own dependency dictionary and its own parent, all separate from the base's private fields of the
 * same names. Dispose(bool) cleans this level first and then always calls the base Dispose with
 * the same flag, so both pointer copies go through ScriptObject.Cleanup. ELinkStatus names three
 * link states with fixed values.
 */
namespace Fusion.Scripting
{
public unsafe partial class LLUnitName : Fusion.Scripting.LinkList, Fusion.Scripting.ISubscribable, System.IDisposable
{
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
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
                // If OnDispose throws, the finally block still disposes the LinkList part before
                // the exception propagates.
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
        System.GC.SuppressFinalize(this);
        return;
    }

    private void Cleanup()
    {
        // Uses this class's fSubscriber and fDependencies, not LinkList's.
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
        this.fScriptObj = null;
    }

    internal CcgSSLLUnitName* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            // Two dependants over the same native object share one key, and only the first is
            // kept.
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
    /// LinkList's pointer is set first, then the pointer goes to Module1.AddReference, then the typed field
    /// is set. Skipping the base call would leave the pointers out of step.
    /// </summary>
    protected void SetScriptObj(CcgSSLLUnitName* scriptObj)
    {
        base.SetScriptObj((CcgSSLLBase*)scriptObj);
        Fusion.Scripting.Module1.AddReference((CssObject*)scriptObj);
        this.fScriptObj = scriptObj;
        return;
    }

    private Fusion.Scripting.CcgSSLLUnitName* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;

    public enum ELinkStatus
    {
        /// <summary>
        /// Compulsary is 0 and so is default(ELinkStatus). The spelling is the member's actual
        /// name, so callers must use it as written.
        /// </summary>
        Compulsary = 0,
        Optional = 1,
        Prompted = 2,
    }
}
}
