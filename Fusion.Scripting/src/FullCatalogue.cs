using System;
using static Fusion.Scripting.Module1;
using System.Runtime.InteropServices;

namespace Fusion.Scripting
{
  public partial class FullCatalogue : Catalogue
  {
    // for KPS settings
    private Int32 kpsCubeSize;
    private Int32 kpsProviderSize;
    private Int32 kpsWorldSize;
    private Double kpsOrigin;
    private Double kpsCubeViewpointX;
    private Double kpsCubeViewpointY;
    private Double kpsCubeViewpointZ;
    private Double kpsCubeViewAngle;
    private Double kpsEyePositionOffset;

    /// <summary>
    /// FromFileTime(0) is the file-time origin converted to local time, used as the marker for an
    /// unset date.
    /// </summary>
    public static readonly DateTime EmptyDateTime = DateTime.FromFileTime(0);

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
      if (disposing)
      {
        // The finally makes sure the base catalogue is disposed even if Cleanup throws.
        try
        {
          Cleanup();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // On this path the base is disposed with false, matching the flag this override received.
        try
        {
          Cleanup();
          GC.SuppressFinalize(this);
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    // the native catalogue belongs to the base Catalogue, which releases it
    private void Cleanup()
    { }

    public unsafe FullCatalogue(ISubscribable subscriber, CcgSSCatalogue* scriptObj)
       : base(subscriber, scriptObj)
    { }

    // compact the catalogue
    public unsafe short Compact()
    {
      // Runs on the underlying catalogue returned by GetCulCatalogue; the short result is the
      // error code.
      return cgCompactCat(GetCulCatalogue(), null);
    }

    // CPT and CTD have different angle definitions than the scripting catalogue,
    // so convert the angle in degrees to the equivalent CPT or CTD value

    private Double DegreeToLensAngle(Int32 angle)
    {
      // Scales linearly by 182 per degree; for example 90 degrees gives 16380.
      return angle * 182;
    }
  }

} // Fusion.Scripting
