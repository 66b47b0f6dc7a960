using System;

namespace Fusion.Scripting
{
  /// <summary>
  /// Attribute to mark the entry point for database connection
  /// </summary>
  public class ConnectDatabaseAttribute : Attribute
  {
    /// <summary>
    /// Mapped to ESS_ENTRY_CONNECTDATABASE in ScriptManager.AttributeFromScriptType.
    /// </summary>
    public ConnectDatabaseAttribute()
    { }
  }
}
