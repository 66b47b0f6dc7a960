// Stands in for the engine's calling side: like the engine, it makes a ScriptManager, lists a
// script assembly's entry points with their names for a culture, opens a room (or, for a .cat
// file, a catalogue) through the engine stand-in and runs the chosen entry point on it; on a room
// that does not open, it runs the entry point on the engine's system object.
//   ScriptHost <script.dll> <culture> [<ClassName> <room file | catalogue file.cat>]
using System;
using System.Collections.Generic;
using System.IO;
using Fusion.Scripting;

namespace ScriptHost
{
    internal static unsafe class Program
    {
        // the engine's script object types of the objects it hands to scripts
        private const Int16 ss_room = 1001;
        private const Int16 ss_plotpal = 1801;
        private const Int16 ss_cat = 5000;

        private static int Main(String[] args)
        {
            if (args.Length != 2 && args.Length != 4)
            {
                Console.Error.WriteLine("usage: ScriptHost <script.dll> <culture> [<ClassName> <room file | catalogue file.cat>]");
                return 2;
            }
            using (ScriptManager scripts = new ScriptManager(IntPtr.Zero))
            {
                Console.WriteLine("CountMethods: " + scripts.CountMethods(args[0], essEntryPoint.ESS_ENTRY_MAIN));
                List<String>[] methods = scripts.GetMethods(args[0], essEntryPoint.ESS_ENTRY_MAIN, args[1]);
                for (int m = 0; m < methods[0].Count; m++)
                    Console.WriteLine(methods[0][m] + "\t" + methods[1][m]);
                if (args.Length == 2)
                    return 0;
                if (Path.GetExtension(args[3]) != ".cat")
                    return RunOnRoom(scripts, args);

                using (CatalogueManager catalogues = new CatalogueManager())
                {
                    FullCatalogue catalogue = catalogues.OpenCatalogue(args[3]);
                    if (catalogue == null)
                    {
                        Console.WriteLine("cannot open catalogue " + args[3] + ": error " + catalogues.LastError);
                        return 1;
                    }
                    return Run(scripts, args, (IntPtr)catalogue.GetScriptObj(), ss_cat);
                }
            }
        }

        // the room opens through RoomManager, which closes it when it is disposed
        private static int RunOnRoom(ScriptManager scripts, String[] args)
        {
            using (RoomManager rooms = new RoomManager())
            {
                Room room = rooms.OpenRoom(args[3]);
                if (room == null)
                {
                    Console.WriteLine("cannot open room " + args[3] + ": error " + rooms.LastError);
                    // as the engine does, the script then runs on the engine's system object
                    CffPPSystem* system = CffPPSystem.CreateInstance();
                    try { return Run(scripts, args, (IntPtr)system, ss_plotpal); }
                    finally { Module1.ReleaseScriptObject((CssObject*)system); }
                }
                return Run(scripts, args, (IntPtr)room.GetScriptObj(), ss_room);
            }
        }

        private static int Run(ScriptManager scripts, String[] args, IntPtr hostObject, Int16 objectType)
        {
            Object result;
            Int16 err = scripts.RunMethod(args[0], args[2], essEntryPoint.ESS_ENTRY_MAIN, hostObject, objectType, out result);
            if (err != 0)
            {
                Console.WriteLine("error " + err + ": " + scripts.GetErrorMessage(err));
                // a script that cannot be loaded keeps the reason as the extended error (20)
                if (err == 60)
                    Console.WriteLine(scripts.GetErrorMessage(20));
                return 1;
            }
            Console.WriteLine("result: " + result);
            return 0;
        }
    }
}
