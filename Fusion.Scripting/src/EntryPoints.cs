using System;

namespace Fusion.Scripting
{
  /// <summary>
  /// Attribute to mark the entry point for script main.
  /// </summary>
  public class MainAttribute : Attribute
  {
    /// <summary>
    /// Looked up by exact type with inherit set to false, so subclasses of this attribute are not
    /// matched.
    /// </summary>
    public MainAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for a report section.
  /// </summary>
  public class ReportSectionAttribute : Attribute
  {
    public ReportSectionAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for a modifier.
  /// </summary>
  public class ModifierAttribute : Attribute
  {
    public ModifierAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for an infobar.
  /// </summary>
  public class InfobarAttribute : Attribute
  {
    public InfobarAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for open room.
  /// </summary>
  public class OpenCreateRoomAttribute : Attribute
  {
    /// <summary>
    /// Mapped to ESS_ENTRY_OPENROOM in ScriptManager.AttributeFromScriptType.
    /// </summary>
    public OpenCreateRoomAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for close room.
  /// </summary>
  public class ClosingRoomAttribute : Attribute
  {
    public ClosingRoomAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for duplicating a room.
  /// </summary>
  public class DuplicateRoomAttribute : Attribute
  {
    public DuplicateRoomAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for generating order for a section.
  /// </summary>
  public class GenerateOrderAttribute : Attribute
  {
    public GenerateOrderAttribute()
    { }
  }

  /// <summary>
  /// Attribute to mark the entry point for multi threaded report section.
  /// </summary>
  class ReportBackgroundSafeAttribute : Attribute
  {
    /// <summary>
    /// Not public, yet still usable as a marker inside this assembly, and AttributeFromScriptType
    /// maps it.
    /// </summary>
    public ReportBackgroundSafeAttribute()
    { }
  }
}
