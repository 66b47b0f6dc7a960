/*
 * Opens room files through the native engine, wraps each one in a Room that subscribes to this
 * manager, and closes the native room again when that Room unsubscribes. Failures come back as
 * null, with the engine's code in LastError.
 */
using System;
using static Fusion.Scripting.Module1;

namespace Fusion.Scripting
{
  public class RoomManager : Manager
  {
    public RoomManager()
       : base(IntPtr.Zero, UserFoldersMode.LegacyFolders)
    { }

    // opens a room file; null (with the engine's error in LastError) when it can't be loaded
    public unsafe Room OpenRoom(String fileName)
    {
      CfnDocument* document = CreateDocument(null, false, false, (CfnDocument.eRegisterStatus)0, false);
      CfuFileSpec* fileSpec = NewFileSpec(fileName);
      // The file spec is destroyed straight after the load on both paths, so neither path has to
      // free it later.
      fLastError = LoadDocument(document, fileSpec, null);
      DestroyFileSpec(fileSpec);
      if (fLastError != 0)
      {
        // The document already exists, so its room is closed before returning null.
        rmCloseRoom(GetDocumentRoom(document));
        return null;
      }
      return new Room(this, ConstructRoom((CfnRoom*)utBaseAllocPtr(64), document, false));
    }

    public void CloseRoom(Room room)
    {
      if (room != null)
        ((IDisposable)room).Dispose();
    }

    // ISubscribable
    public override unsafe void Unsubscribe(IDisposable @object, CssObject* scriptObj)
    {
      if (fDependencies != null)
      {
        IntPtr objAddr = new IntPtr(scriptObj);
        if (fDependencies.ContainsKey(objAddr))
        {
          Room room = @object as Room;
          if (room != null)
          {
            short err = 0;
            CfnRoom* nativeRoom = room.GetScriptObj();
            if (nativeRoom != null)
              err = rmCloseRoom(nativeRoom->getAuxNode());
            // err stays zero when the Room holds no native room, so LastError is cleared rather
            // than left over from an earlier call.
            fLastError = err;
          }
          fDependencies.Remove(objAddr);
        }
      }
    }

  } // class RoomManager

} // namespace Fusion.Scripting
