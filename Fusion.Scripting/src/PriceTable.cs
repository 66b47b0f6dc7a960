/*
 * Derives from Table for native CcgSSTable objects, keeping a typed pointer next to the CssObject
 * copy held by Table. Its Dispose(bool) cleans this level and then, in a finally block, the Table
 * level, so both copies reach ScriptObject.Cleanup. SetScriptObj writes both copies and takes a
 * Module1 reference, which Table's own setter does not. EBlockTableType gives three table kinds
 * fixed values.
 */
namespace Fusion.Scripting
{
public unsafe partial class PriceTable : Fusion.Scripting.Table, Fusion.Scripting.ISubscribable, System.IDisposable
{
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            try
            {
                // Table's Dispose(false) still runs if this throws, and it also calls Cleanup and
                // GC.SuppressFinalize for its level.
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
        System.GC.SuppressFinalize(this);
        return;
    }

    private void Cleanup()
    {
        // Only this level's pointer is checked; base.Dispose handles Table's copy.
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
        this.fScriptObj = null;
    }

    internal CcgSSTable* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            // Entries go into this class's dictionary, not Table's.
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
                // Only the address is matched.
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    /// <summary>
    /// Updates Table's pointer first, then calls Module1.AddReference, then sets the typed field. Leaving
    /// out the base call would let the two pointers diverge.
    /// </summary>
    protected void SetScriptObj(CcgSSTable* scriptObj)
    {
        base.SetScriptObj((CssObject*)scriptObj);
        Fusion.Scripting.Module1.AddReference((CssObject*)scriptObj);
        this.fScriptObj = scriptObj;
        return;
    }

    /// <summary>
    /// Private and distinct from Table's field; after SetScriptObj both hold the same address.
    /// </summary>
    private Fusion.Scripting.CcgSSTable* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;

    public enum EBlockTableType
    {
        /// <summary>
        /// Normal is 0 and so default(EBlockTableType); Exclusion is 1 and Surcharge is 2.
        /// </summary>
        Exclusion = 1,
        Normal = 0,
        Surcharge = 2,
    }
}
}
