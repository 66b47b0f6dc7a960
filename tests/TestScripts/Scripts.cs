// A script assembly as the engine runs them: entry points that ScriptManager lists and runs.
using System;
using Fusion.Scripting;

namespace TestScripts
{
    public static class CatalogueCheck
    {
        /// <summary>
        /// Two EntryName attributes give a default name and a separate name for the "de-DE"
        /// culture.
        /// </summary>
        [Main, EntryName("Catalogue check"), EntryName("de-DE", "Katalogprüfung")]
        public static String Run(Catalogue catalogue) { return "checked " + catalogue.GetType().Name; }
    }

    public static class RoomCheck
    {
        [Main, EntryName("Room check")]
        public static String Run(Room room) { return "checked " + room.GetType().Name; }
    }

    /// <summary>
    /// Same Room parameter as RoomCheck, but without the Main attribute.
    /// </summary>
    public static class NoMain
    {
        public static void Run(Room room) { }
    }

    public static class WrongSignature
    {
        /// <summary>
        /// Marked Main but takes a String, not a Room or Catalogue.
        /// </summary>
        [Main]
        public static void Run(String room) { }
    }

    public static class NoParameter
    {
        /// <summary>
        /// Marked Main but takes no parameter at all.
        /// </summary>
        [Main]
        public static void Run() { }
    }
}
