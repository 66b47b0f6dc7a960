using System;
using System.Collections.Generic;
using System.IO;

namespace Fusion.Scripting
{

  public partial class CatalogueManager : Manager
  {
    /// <summary>
    /// A zero memory-info handle is passed to the base; callers only pick the user-folders mode.
    /// </summary>
    public CatalogueManager(UserFoldersMode legacyFolders)
       : base(IntPtr.Zero, legacyFolders)
    { }

    // same without UserFoldersMode (it will use LegacyFolders)
    public CatalogueManager()
       : base(IntPtr.Zero, UserFoldersMode.LegacyFolders)
    { }

    // opens a catalogue for either reading or writing
    public FullCatalogue OpenCatalogue(String fileName, FileAccess access)
    {
      // Passes false and a null string to the fuller overload, which sets its remaining options.
      return OpenCatalogue(fileName, access, false, (String)null);
    }

    // opens a catalogue for reading only
    public FullCatalogue OpenCatalogue(String fileName)
    {
      return OpenCatalogue(fileName, FileAccess.Read);
    }

    // closes a catalogue
    public void CloseCatalogue(Catalogue catalogue)
    {
      // A null catalogue is ignored; otherwise disposal runs the catalogue's own cleanup.
      if (catalogue != null)
        ((IDisposable)catalogue).Dispose();
    }

    // force closes a catalogue without unsubscribing
    public unsafe void ForceCloseCatalogue(Catalogue catalogue)
    {
      // Closes the underlying catalogue directly, so the dependency entry is left in place; a null
      // catalogue throws.
      cgCloseCat(catalogue.GetCulCatalogue(), null);
    }

    // ISubscribable
    public new virtual unsafe void Unsubscribe(IDisposable @object, CssObject* scriptObj)
    {
      if (fDependencies != null)
      {
        IntPtr objAddr = new IntPtr(scriptObj);
        // Same absent-key test as in Manager, so the close and removal below run only for
        // addresses not registered.
        if (!fDependencies.ContainsKey(objAddr))
        {
          Catalogue cat = @object as Catalogue;
          if (cat != null)
          {
            short err = 0;
            // A null script object skips the close, and LastError is reset to zero.
            CcgSSCatalogue* rooter = cat.GetScriptObj();
            if (rooter != null)
              err = cgCloseCat(rooter->getCulCatalogue(), null);
            fLastError = err;
          }
          fDependencies.Remove(objAddr);
        }
      }
    }

  } // class CatalogueManager

} // namespace Fusion.Scripting
