using System;
using static Fusion.Scripting.Module1;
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
      return OpenCatalogue(fileName, access, false, null);
    }

    // opens a catalogue for reading only
    public FullCatalogue OpenCatalogue(String fileName)
    {
      return OpenCatalogue(fileName, FileAccess.Read);
    }

    // opens a catalogue; createNew makes a new, empty catalogue file to write, and a base catalogue
    // file opens the catalogue as a child of that base
    public unsafe FullCatalogue OpenCatalogue(String fileName, FileAccess access, bool createNew, String baseCatalogue)
    {
      CfuFileSpec* fileSpec = NewFileSpec(fileName);
      CfuFileSpec* baseSpec = baseCatalogue == null ? null : NewFileSpec(baseCatalogue);
      CcgInstance* instance = null;
      if (createNew)
        fLastError = cgNewCat(fileSpec, &instance, ecgCatalogueType.Main, 0, null, null);
      else
        fLastError = cgOpenCat(fileSpec, &instance, access == FileAccess.Read ? ecgOpenModeFlag.Read : ecgOpenModeFlag.Write,
                               ecgBaseOpenFlag.None, baseSpec == null ? ecgChildOpenFlag.None : ecgChildOpenFlag.Child, null, null, null, baseSpec);
      DestroyFileSpec(fileSpec);
      if (baseSpec != null)
        DestroyFileSpec(baseSpec);
      if (fLastError != 0)
        return null;
      CcgSSCatalogue* scriptObj = ConstructSSCatalogue((CcgSSCatalogue*)utBaseAllocPtr(64), instance, access != FileAccess.Read);
      return new FullCatalogue(this, scriptObj);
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
    public override unsafe void Unsubscribe(IDisposable @object, CssObject* scriptObj)
    {
      if (fDependencies != null)
      {
        IntPtr objAddr = new IntPtr(scriptObj);
        if (fDependencies.ContainsKey(objAddr))
        {
          Catalogue cat = @object as Catalogue;
          if (cat != null)
          {
            short err = 0;
            // A null script object skips the close, and LastError is reset to zero.
            CcgSSCatalogue* nativeCatalogue = cat.GetScriptObj();
            if (nativeCatalogue != null)
              err = cgCloseCat(nativeCatalogue->getCulCatalogue(), null);
            fLastError = err;
          }
          fDependencies.Remove(objAddr);
        }
      }
    }

  } // class CatalogueManager

} // namespace Fusion.Scripting
