/*
 * Specializes SeriesDependent for native CcgSSUnit objects, keeping a typed pointer, dependency
 * dictionary and parent separate from the base's private fields. Dispose(bool) cleans this level
 * and then, inside a finally block, the SeriesDependent level, so each stored pointer goes to
 * ScriptObject.Cleanup. SetScriptObj fills both pointer copies and adds a Module1 reference. Two
 * enums give joint and window kinds fixed values.
 */
namespace Fusion.Scripting
{
public unsafe partial class Unit : Fusion.Scripting.SeriesDependent, Fusion.Scripting.ISubscribable, System.IDisposable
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
                // The finally block disposes the SeriesDependent level even when OnDispose throws.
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
        // Checks only this level's pointer; base.Dispose cleans the base's copy.
        if (this.fScriptObj != null)
            ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
        this.fScriptObj = null;
    }

    internal CcgSSUnit* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // A duplicate address keeps the first dependency.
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
            // Only the pointer is compared, not the dependency.
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    /// <summary>
    /// The base pointer is updated first, then the pointer goes to Module1.AddReference, then the typed
    /// field is set. Skipping the base call would leave the two copies of the pointer out of step.
    /// </summary>
    protected void SetScriptObj(CcgSSUnit* scriptObj)
    {
        base.SetScriptObj((CssObject*)scriptObj);
        Fusion.Scripting.Module1.AddReference((CssObject*)scriptObj);
        this.fScriptObj = scriptObj;
        return;
    }

    /// <summary>
    /// Distinct from SeriesDependent's private field; SetScriptObj sets both to the same address.
    /// </summary>
    private Fusion.Scripting.CcgSSUnit* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;

    public enum EJointType
    {
        /// <summary>
        /// Each member's value is fixed whatever its listing order: NormalLeft is 0 and so
        /// default(EJointType), User is 6, and PostformNormalRight is 8.
        /// </summary>
        Bisector = 5,
        ExtrapolateLeft = 3,
        ExtrapolateRight = 4,
        Middle = 2,
        NormalLeft = 0,
        NormalRight = 1,
        PostformNormalLeft = 7,
        PostformNormalRight = 8,
        User = 6,
    }

    public enum EWindowType
    {
        /// <summary>
        /// Dormer is 0, so default(EWindowType) is Dormer.
        /// </summary>
        Dormer = 0,
        Velux = 1,
    }
}
}
