/*
 * Loads script assemblies from disk and finds classes with a public method carrying the marker
 * attribute for an entry-point kind, then counts them, lists them with display names, or runs one
 * on a host object. LoadAssembly records the script's full path in fScriptPath, and
 * OnAssemblyResolve uses that path to probe for dependencies. Load failures and script exceptions
 * leave their message in fErrorMessage, which GetErrorMessage returns for ESS_EEXTSER. RunMethod
 * finds the class, then picks the method whose parameter types match the host object's type. It
 * wraps the host pointer, invokes the method and always disposes the wrapper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Fusion.Scripting
{
  /// <summary>
  /// Attribute to allow the culture to be set in the script signature.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
  public class EntryNameAttribute : Attribute
  {
    /// <summary>
    /// Null means the name is culture-neutral: GetMethods uses it as a fallback when no entry
    /// matches the requested culture.
    /// </summary>
    private String fCulture;
    private String fName;

    public EntryNameAttribute(String culture, String name)
    {
      fCulture = culture;
      fName = name;
    }

    public EntryNameAttribute(String name)
    {
      fCulture = null;
      fName = name;
    }

    public String Culture { get { return fCulture; } }

    public String Name { get { return fName; } }
  };

  /// <summary>
  /// Values are implicit, so the order fixes the number a caller passes; AttributeFromScriptType
  /// maps each value to its marker attribute.
  /// </summary>
  enum essEntryPoint
  {
    /// <summary>
    /// Implicit values start at zero, so inserting or reordering members changes the number every
    /// caller passes.
    /// </summary>
    ESS_ENTRY_MAIN,
    ESS_ENTRY_REPORT,
    ESS_ENTRY_MODIFIER,
    ESS_ENTRY_INFOBAR,
    ESS_ENTRY_OPENROOM,
    ESS_ENTRY_CLOSEROOM,
    ESS_ENTRY_DUPLICATEROOM,
    ESS_ENTRY_GENERATEORDER,
    ESS_ENTRY_REPORT_BACKGROUND_SAFE,
    ESS_ENTRY_CONNECTDATABASE
  };

  partial class ScriptManager : Manager
  {
    // script error codes
    private const Int16 ESS_ETREET = 7;
    private const Int16 ESS_EEXTSER = 20;
    private const Int16 ESS_EMISSING_ASSEMBLY = 60;
    private const Int16 ESS_EMAIN_NOT_FOUND = 61;
    private const Int16 ESS_EMAIN_INVALID_SIGNATURE = 62;
    private const Int16 ESS_EMAIN_NOT_RESOLVED = 63;

    // script object types
    private const Int16 ss_unknown = 0;
    private const Int16 ss_int = 2;
    private const Int16 ss_str = 4;
    private const Int16 ss_adt = 5;
    private const Int16 ss_segment = 200;
    private const Int16 ss_text = 302;
    private const Int16 ss_room = 1001;
    private const Int16 ss_roomobj = 1003;
    private const Int16 ss_roomorderobj = 1019;
    private const Int16 ss_plotpal = 1801;
    private const Int16 ss_cat = 5000;
    private const Int16 ss_database = 6000;

    /// <summary>
    /// Shared by LoadAssembly (load failure) and RunMethod (the script's own exception); a later
    /// failure overwrites the earlier message.
    /// </summary>
    private String fErrorMessage;
    /// <summary>
    /// Empty until the first load attempt. After that it holds the most recent script's full path,
    /// even if that load then failed.
    /// </summary>
    private String fScriptPath;

    public String GetErrorMessage(Int16 err)
    {
      switch (err)
      {
        case ESS_ETREET:
          return "Script entry point should take one parameter, which is a recognised top-level object";
        case ESS_EEXTSER:
          // ESS_EEXTSER returns whatever message was last stored, which is empty until one is set.
          return fErrorMessage;
        case ESS_EMISSING_ASSEMBLY:
          return "Unable to load assembly";
        case ESS_EMAIN_NOT_FOUND:
          return "No suitable public static main method is defined";
        case ESS_EMAIN_INVALID_SIGNATURE:
          return "Main method has the wrong parameters";
        case ESS_EMAIN_NOT_RESOLVED:
          return "Main method does not exist with this entry point";
      }
      // Unknown codes yield an empty string, not null.
      return String.Empty;
    }

    public ScriptManager(IntPtr memInfo)
       : base(memInfo, UserFoldersMode.LegacyFolders)
    {
      bool success = false;
      try
      {
        fErrorMessage = String.Empty;
        fScriptPath = String.Empty;

        // One handler serves both events; OnAssemblyResolve chooses the load mode from the
        // requesting assembly.
        AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += OnAssemblyResolve;
        AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;

        success = true;
      }
      finally
      {
        if (!success)
          Dispose(true);
      }
    }

    /// <summary>
    /// Counts types, not methods: the inner loop breaks at a type's first marked method. For
    /// example, a class with two [Main] methods adds one. GetMethods() also sees inherited public
    /// methods, static or instance.
    /// </summary>
    public UInt64 CountMethods(String scriptFile, essEntryPoint scriptType)
    {
      Assembly assembly = LoadAssembly(scriptFile);
      UInt64 count = 0;
      if (null != assembly)
      {
        Type typeAttr = AttributeFromScriptType(scriptType);
        Type[] types = assembly.GetTypes();
        for (int t = 0; t < types.Length; t++)
        {
          MethodInfo[] methods = types[t].GetMethods();
          for (int m = 0; m < methods.Length; m++)
          {
            if (methods[m].IsDefined(typeAttr, false))
            {
              ++count;
              break;
            }
          }
        }
      }
      return count;
    }

    /// <summary>
    /// Returns two parallel lists, [0] class names and [1] display names, with one entry per type
    /// that has a marked method, in GetTypes order.
    /// </summary>
    public List<String>[] GetMethods(String scriptFile, essEntryPoint scriptType, String culture)
    {
      List<String> classNames = new List<String>();
      List<String> displayNames = new List<String>();

      Assembly assembly = LoadAssembly(scriptFile);
      if (null != assembly)
      {
        Type typeAttr = AttributeFromScriptType(scriptType);
        Type[] types = assembly.GetTypes();
        for (int t = 0; t < types.Length; t++)
        {
          Type type = types[t];
          MethodInfo[] methods = type.GetMethods();
          for (int m = 0; m < methods.Length; m++)
          {
            MethodInfo method = methods[m];
            if (method.IsDefined(typeAttr, false))
            {
              String displayName = type.Name;
              bool cultureMatch = false;
              object[] metadata = method.GetCustomAttributes(typeof(EntryNameAttribute), false);
              for (int a = 0; a < metadata.Length; ++a)
              {
                EntryNameAttribute entryAttr = (EntryNameAttribute)metadata[a];
                // A culture-neutral name applies until an exact culture match is seen, and after
                // that it is never overridden. With ("Tools") and ("fr","Outils"): culture "fr"
                // gives "Outils", "de" gives "Tools", and no attributes gives the type name.
                if (!cultureMatch && (null == entryAttr.Culture))
                  displayName = entryAttr.Name;

                if ((null != entryAttr.Culture) && (culture == entryAttr.Culture))
                {
                  displayName = entryAttr.Name;
                  cultureMatch = true;
                }
              }
              classNames.Add(type.Name);
              displayNames.Add(displayName);
              break;
            }
          }
        }
      }

      List<String>[] result = new List<String>[2];
      result[0] = classNames;
      result[1] = displayNames;

      return result;
    }

    // runs the entry point of class className on the host's object (a native pointer of script
    // object type objectType); returns zero and the entry's result, or the error code
    public unsafe Int16 RunMethod(String scriptFile, String className, essEntryPoint scriptType,
                                  IntPtr hostObject, Int16 objectType, out Object result)
    {
      result = null;
      Assembly assembly = LoadAssembly(scriptFile);
      if (null == assembly)
        return ESS_EMISSING_ASSEMBLY;

      Type typeAttr = AttributeFromScriptType(scriptType);
      // Matches on the simple type name and ignores the namespace, so the first such type in
      // GetTypes order wins.
      Type type = Array.Find(assembly.GetTypes(), t => t.Name == className);
      // The class must have at least one public static marked method; instance methods that carry
      // the marker do not count here.
      if (null == type || !Array.Exists(type.GetMethods(BindingFlags.Static | BindingFlags.Public), m => m.IsDefined(typeAttr, false)))
        return ESS_EMAIN_NOT_FOUND;

      Int16 err = 0;
      // The host's objectType becomes the single expected parameter type. For example, 1001
      // (ss_room) means the method must take exactly one Room.
      MethodInfo mainMethod = GetMainMethod(type, typeAttr, &err, GetDotNetType(objectType));
      if (null == mainMethod)
        return err;

      IDisposable wrapper;
      // The wrapper is chosen from the method's first parameter type. A resolved method taking
      // int, string or another unwrapped type still returns ESS_ETREET: objectType 2 resolves an
      // int method, but GetMethodType gives ss_unknown.
      switch (GetMethodType(mainMethod))
      {
        case ss_room:
          wrapper = new Room(this, (CfnRoom*)hostObject);
          break;
        case ss_plotpal:
          wrapper = new PPSystem(this, (CffPPSystem*)hostObject);
          break;
        case ss_cat:
          wrapper = new Catalogue(this, (CcgSSCatalogue*)hostObject);
          break;
        default:
          return ESS_ETREET;
      }
      try
      {
        // The method is static, so the target is null, and the wrapper is the only argument.
        result = mainMethod.Invoke(null, new Object[] { wrapper });
        return 0;
      }
      catch (TargetInvocationException e)
      {
        // the script's own failure is the extended error
        fErrorMessage = e.InnerException.Message;
        return ESS_EEXTSER;
      }
      finally
      {
        // Runs after success and after a script exception alike, so the wrapper's subscription is
        // released on both paths.
        wrapper.Dispose();
      }
    }

    // loads a script; on failure the reason is kept for ESS_EEXTSER and null is returned
    private Assembly LoadAssembly(String scriptFile)
    {
      try
      {
        // The path is stored before the load so OnAssemblyResolve can probe beside the script
        // while this load resolves dependencies.
        fScriptPath = Path.GetFullPath(scriptFile);
        return Assembly.LoadFile(fScriptPath);
      }
      catch (Exception e)
      {
        fErrorMessage = e.Message;
        return null;
      }
    }

    public AppDomain GetDomain()
    {
      return AppDomain.CurrentDomain;
    }

    // implementation
    private short GetMethodType(MethodInfo method)
    {
      short type = ss_unknown;
      ParameterInfo[] parameters = method.GetParameters();
      // Only the first parameter is examined; a method with no parameters stays ss_unknown.
      if (parameters.Length > 0)
      {
        // can only support one parameter so that we can unambiguously distinguish
        // the object types
        var paraType = parameters[0].ParameterType;
        if (typeof(PPSystem) == paraType)
          type = ss_plotpal;
        else if (typeof(Room) == paraType)
          type = ss_room;
        else if (typeof(Catalogue) == paraType)
          type = ss_cat;
      }
      return type;
    }

    // implementation
    private Type GetDotNetType(Int16 objectType)
    {
      // Codes without a case, such as ss_unknown, map to object.
      Type type = typeof(object);
      switch (objectType)
      {
        case ss_room:
          type = typeof(Room);
          break;
        case ss_int:
          type = typeof(int);
          break;
        case ss_str:
        // Both string codes share one .NET type.
        case ss_text:
          type = typeof(string);
          break;
        case ss_adt:
          type = typeof(object[]);
          break;
        case ss_roomobj:
          type = typeof(RoomObj);
          break;
        case ss_roomorderobj:
          type = typeof(RoomOrderObj);
          break;
        case ss_plotpal:
          type = typeof(PPSystem);
          break;
        case ss_cat:
          type = typeof(Catalogue);
          break;
        case ss_segment:
          type = typeof(LSection);
          break;
        case ss_database:
          type = typeof(ConnectDatabase);
          break;
      }
      return type;
    }

    // implementation
    private unsafe MethodInfo GetMainMethod(Type objectType,
                                            Type attributeType, Int16* err, params Type[] methodTypes)
    {
      MethodInfo mainMethod = null;
      MethodInfo[] methods = objectType.GetMethods(BindingFlags.Static | BindingFlags.Public);
      // The scan stops at the first match. An earlier marked method with the right count but a
      // wrong type sets ESS_EMAIN_INVALID_SIGNATURE, but a later overload can still match;
      // RunMethod reads err only when null is returned.
      for (int m = 0; m < methods.Length && null == mainMethod; m++)
      {
        MethodInfo method = methods[m];
        if (method.IsDefined(attributeType, false))
        {
          // methods may be overloaded by parameter types
          // first try to match parameters
          ParameterInfo[] parameters = method.GetParameters();
          // Marked methods with a different parameter count are skipped without setting err. If
          // the host passes a Room and every marked method takes two parameters, the result is 63;
          // if one takes a Catalogue instead, it is 62.
          if ((parameters.Length == methodTypes.Length))
          {
            int p = 0;
            while (p < parameters.Length)
            {
              // allow enumerations to be passed in where int is expected
              bool allowedEnum = parameters[p].ParameterType.IsEnum && methodTypes[p] == typeof(int);
              if ((p >= methodTypes.Length) ||
                (parameters[p].ParameterType != methodTypes[p] && !allowedEnum))
                break;
              p++;
            }
            // if attributes present and parameters match then we found main
            if (p == parameters.Length)
              mainMethod = method;
            else
              *err = ESS_EMAIN_INVALID_SIGNATURE;
          }
        }
      }
      // The caller must pass err as zero; RunMethod does, so a signature error found in the loop
      // is not replaced here.
      if (null == mainMethod && 0 == *err)
        *err = ESS_EMAIN_NOT_RESOLVED;
      return mainMethod;
    }

    // utility
    private Type AttributeFromScriptType(essEntryPoint scriptType)
    {
      // Values outside the enum's members leave this null.
      Type typeAttr = null;
      switch (scriptType)
      {
        case essEntryPoint.ESS_ENTRY_MAIN:
          typeAttr = typeof(MainAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_REPORT:
          typeAttr = typeof(ReportSectionAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_MODIFIER:
          typeAttr = typeof(ModifierAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_INFOBAR:
          typeAttr = typeof(InfobarAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_OPENROOM:
          typeAttr = typeof(OpenCreateRoomAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_CLOSEROOM:
          typeAttr = typeof(ClosingRoomAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_DUPLICATEROOM:
          typeAttr = typeof(DuplicateRoomAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_GENERATEORDER:
          typeAttr = typeof(GenerateOrderAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_REPORT_BACKGROUND_SAFE:
          typeAttr = typeof(ReportBackgroundSafeAttribute);
          break;
        case essEntryPoint.ESS_ENTRY_CONNECTDATABASE:
          typeAttr = typeof(ConnectDatabaseAttribute);
          break;
      }
      return typeAttr;
    }

    private Assembly OnAssemblyResolve(Object sender, ResolveEventArgs args)
    {
      Assembly resolved = null;
      // Probing uses the directory and extension of the current script path; with no script
      // loaded yet there is nothing to probe.
      if (fScriptPath.Length == 0)
        return null;
      String pluginDir = Path.GetDirectoryName(fScriptPath);
      String pluginExt = Path.GetExtension(fScriptPath);
      // Only files directly in the script's directory are probed, not subdirectories.
      String[] dlls = Directory.GetFiles(pluginDir);
      for (int d = 0; d < dlls.Length; ++d)
      {
        String dll = dlls[d];
        String ext = Path.GetExtension(dll);
        // Plain string equality is case-sensitive, so ".dll" and ".DLL" do not match.
        if (pluginExt == ext)
        {
          // Every file with the same extension is loaded in turn until one's full name matches,
          // and those that don't match stay loaded; a file that is no assembly is passed over.
          // A reflection-only request gets a reflection-only load.
          Assembly matched;
          try
          {
            matched = args.RequestingAssembly != null && args.RequestingAssembly.ReflectionOnly ? Assembly.ReflectionOnlyLoadFrom(dll) : Assembly.LoadFile(dll);
          }
          catch (BadImageFormatException)
          {
            continue;
          }
          // The whole display name is compared, including version, culture and public key token,
          // so a file with the same simple name but another version is passed over.
          if (matched.GetName().FullName == args.Name)
          {
            resolved = matched;
            break;
          }
        }
      }
      // Null lets the runtime report its own load failure.
      return resolved;
    }
  }
}
