/*
 * Wraps a native CcgSSCatalogue and, besides the shared lifetime handling, gives access to its
 * CcgInstance through GetCulCatalogue. The parentless constructor takes a Module1 reference. The
 * parented one registers with its ISubscribable parent and starts a dependency dictionary keyed by
 * native address. Disposal runs Cleanup, which hands the pointer, parent and dependants to
 * ScriptObject.Cleanup and then clears the pointer. The nested enums carry explicit numbers and
 * are listed by name rather than by value.
 */
namespace Fusion.Scripting
{
public unsafe partial class Catalogue : Fusion.Scripting.ISubscribable, System.IDisposable
{
    /// <summary>
    /// Parentless constructor. With no dependency dictionary, Subscribe and Unsubscribe are no-ops
    /// on this instance. A null pointer skips the Module1.AddReference call.
    /// </summary>
    protected Catalogue(CcgSSCatalogue* scriptObj)
    {
        this.fScriptObj = scriptObj;
        if (this.fScriptObj != null)
        {
            Fusion.Scripting.Module1.AddReference((CssObject*)this.fScriptObj);
        }
        return;
    }

    internal Catalogue(Fusion.Scripting.ISubscribable subscriber, CcgSSCatalogue* scriptObj)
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

    internal CcgInstance* GetCulCatalogue()
    {
        // Dereferences the stored pointer, so it needs a live object; once Cleanup has nulled
        // fScriptObj there is nothing to read through.
        return this.fScriptObj->getCulCatalogue();
    }

    internal CcgSSCatalogue* GetScriptObj()
    {
        return this.fScriptObj;
    }

    public virtual void Subscribe(System.IDisposable dependency, Fusion.Scripting.CssObject* scriptObj)
    {
        if (this.fDependencies != null)
        {
            System.IntPtr key = new System.IntPtr(scriptObj);
            // A duplicate keeps the original dependency; the new one is dropped without error.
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
            // Matching is by pointer alone; the dependency passed in does not matter.
            if (this.fDependencies.ContainsKey(key))
            {
                this.fDependencies.Remove(key);
            }
        }
        return;
    }

    protected void SetScriptObj(CcgSSCatalogue* scriptObj)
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

    private Fusion.Scripting.CcgSSCatalogue* fScriptObj;

    private System.Collections.Generic.Dictionary<System.IntPtr, System.IDisposable> fDependencies;

    private Fusion.Scripting.ISubscribable fSubscriber;

    public enum ECatalogueType
    {
        /// <summary>
        /// Comparisons and casts depend only on the numeric values, not on the declaration order.
        /// Main holds 0, so it is also default(ECatalogueType).
        /// </summary>
        Appliance = 1,
        Base = 3,
        Child = 5,
        Graphic = 2,
        Main = 0,
        Master = 4,
    }

    public enum EDLTTypePromptStatus
    {
        /// <summary>
        /// default(EDLTTypePromptStatus) is Standard, the member with value 0.
        /// </summary>
        Default = 1,
        Never = 2,
        Standard = 0,
    }

    public enum EImportDrawingStatus
    {
        /// <summary>
        /// Values fall in two runs, 0 to 4 and 20 to 25. default(EImportDrawingStatus) is Succeeded
        /// because it holds 0.
        /// </summary>
        Cancelled = 4,
        DrawingAlreadyExists = 22,
        DrawingGroupDoesNotExist = 21,
        FileNotFound = 2,
        InvalidAxes = 20,
        InvalidDrawingFormat = 1,
        InvalidDrawingNumber = 23,
        NoSuitableSurfacesInDrawing = 24,
        Succeeded = 0,
        UnknownFailure = 3,
        UnsupportDrawingFileFormat = 25,
    }

    public enum EUnitListType
    {
        /// <summary>
        /// No member holds 0, so default(EUnitListType) is an unnamed value. Values run from 201 to
        /// 316 with gaps; for example, casting 305 gives no named member.
        /// </summary>
        AngledCut = 302,
        CentreCutOut = 304,
        ConcaveEdgeArc = 315,
        ConcaveRadius = 308,
        ConvexEdgeArc = 316,
        ConvexRadius = 309,
        DoubleCut = 301,
        Edging = 313,
        TripleCut = 303,
        Upstand = 314,
        WorktopSlab = 201,
    }
}
}
