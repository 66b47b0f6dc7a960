/*
 * Wraps native scripting objects in disposable managed classes and adds a unit-aware distance
 * value, a table of integer codes, one shared lock object and an exception type. Each wrapper
 * holds a raw pointer to its native object, the parent it registered with, and a dictionary of
 * dependants keyed by the native address they wrap. A wrapper is built in one of three ways: it
 * allocates a new native object, it wraps an existing pointer and calls Module1.AddReference, or
 * it registers with a parent and gets a dependency dictionary. Dispose leads to Cleanup, which
 * passes the pointer, parent and dependants to ScriptObject.Cleanup and then nulls the pointer.
 * The field wrappers derived from LLayField each keep their own typed pointer to the same native
 * object. SetScriptObj fills the base level first, and disposal clears the derived level first,
 * then the base.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

namespace Fusion.Scripting
{
    /// <summary>
    /// An exception that can be serialized and also implements IDisposable; the three constructors
    /// pass straight through to the matching Exception constructors.
    /// </summary>
    [Serializable()]
    public class ScriptingException : Exception, IDisposable
    {
        /// <summary>
        /// Serialization constructor: the Exception base restores the message and inner exception
        /// from the SerializationInfo, so the type can round-trip through formatters that honour
        /// [Serializable].
        /// </summary>
        public ScriptingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public ScriptingException(string message, Exception inner) : base(message, inner)
        {
        }

        public ScriptingException(string message) : base(message)
        {
        }

        private unsafe void CleanupForDispose()
        {
        }

        /// <summary>
        /// MarshalAs(U1) only affects how the flag crosses into native code as a single byte;
        /// managed callers pass a normal bool, and the cleanup step runs only when it is true.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanupForDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer on this object once explicit disposal has
            // happened.
            GC.SuppressFinalize(this);
        }
    }
}
namespace Fusion.Scripting
{
    public partial struct Distance
    {
        /// <summary>
        /// Raw magnitude in the unit held by fUnits; storing never converts, and conversion happens
        /// only in GetDistanceAs and in + or - with mixed units.
        /// </summary>
        private double fValue;

        /// <summary>
        /// default(Distance) leaves this at 0, which is EUnit.MetricMM, so a zero-initialised
        /// Distance reads as 0 mm.
        /// </summary>
        private EUnit fUnits;

        /// <summary>
        /// A value given without a unit is taken as millimetres.
        /// </summary>
        public Distance(double value)
        {
            fValue = value;
            fUnits = EUnit.MetricMM;
        }

        /// <summary>
        /// The two-argument constructors differ only in argument order and store identical state.
        /// </summary>
        public Distance(EUnit units, double value)
        {
            fValue = value;
            fUnits = units;
        }

        public Distance(double value, EUnit units)
        {
            fValue = value;
            fUnits = units;
        }

        public double Value
        {
            get
            {
                return fValue;
            }
        }

        public EUnit Units
        {
            get
            {
                return fUnits;
            }
        }

        /// <summary>
        /// Formatting goes through GetDistanceAsStr, and double.ToString() there uses the current
        /// culture, so the decimal mark varies with the thread's culture.
        /// </summary>
        public override string ToString()
        {
            return GetDistanceAsStr();
        }

        /// <summary>
        /// Converts through millimetres. Null, Index and VSInternal are not lengths, so a value in
        /// them is taken as it stands.
        /// </summary>
        public Distance GetDistanceAs(EUnit units)
        {
            // Trace: 2 MetricMetre to MetricCM gives 2 * 1000 / 10 = 200. 72 Points to any
            // Imperial unit gives 72 * (25.4 / 72) / 25.4 = 1. Because MetricMM shares the default
            // factor 1.0, 5 Null converted to MetricCM gives 5 * 1 / 10 = 0.5.
            return new Distance(fValue * MillimetresPer(fUnits) / MillimetresPer(units), units);
        }

        public string GetDistanceAsStr()
        {
            // TrimEnd removes the separating space when UnitName returns no text, so Null, Index
            // and VSInternal print the bare number; 2.5 MetricCM prints as 2.5 cm.
            return (fValue.ToString() + " " + UnitName(fUnits)).TrimEnd();
        }

        /// <summary>
        /// Returns how many millimetres one unit spans. MetricMM is not listed and reaches the
        /// fallback 1.0 together with every other unlisted member, so those units convert exactly
        /// like millimetres.
        /// </summary>
        private static double MillimetresPer(EUnit units)
        {
            switch (units)
            {
                case EUnit.MetricCM:
                    return 10.0;
                case EUnit.MetricMetre:
                    return 1000.0;
                case EUnit.MetricMicron:
                    return 0.001;
                // All three Imperial members share the inch factor, so converting between them
                // leaves the number unchanged: 3 Imperial32 becomes 3 Imperial100.
                case EUnit.Imperial16:
                case EUnit.Imperial32:
                case EUnit.Imperial100:
                    return 25.4;
                // Points are 1/72 inch, about 0.3528 mm, and pica 1/6 inch, about 4.2333 mm, so
                // converting 1 Pica to Points gives 25.4 / 6 / (25.4 / 72) = 12.
                case EUnit.Points:
                    return 25.4 / 72.0;
                case EUnit.Pica:
                    return 25.4 / 6.0;
            }
            return 1.0;
        }

        /// <summary>
        /// Supplies the suffix for GetDistanceAsStr; the three Imperial members share one suffix,
        /// so the printed text does not tell them apart.
        /// </summary>
        private static string UnitName(EUnit units)
        {
            switch (units)
            {
                case EUnit.MetricMM:
                    return "mm";
                case EUnit.MetricCM:
                    return "cm";
                case EUnit.MetricMetre:
                    return "m";
                case EUnit.MetricMicron:
                    return "micron";
                case EUnit.Imperial16:
                case EUnit.Imperial32:
                case EUnit.Imperial100:
                    return "in";
                case EUnit.Points:
                    return "pt";
                case EUnit.Pica:
                    return "pc";
            }
            return "";
        }

        /// <summary>
        /// Mutates in place. Because Distance is a struct, calling this on a copy, such as a value
        /// read from a property, changes only that copy.
        /// </summary>
        public void SetDistance(EUnit units, double value)
        {
            fValue = value;
            fUnits = units;
        }

        /// <summary>
        /// The result keeps the left operand's unit. Trace: 1 MetricMetre + 50 MetricCM converts 50
        /// cm to 50 * 10 / 1000 = 0.5 m and yields 1.5 MetricMetre; with the operands swapped, 1 m
        /// becomes 100 cm and the result is 150 MetricCM.
        /// </summary>
        public static Distance operator+(Distance first, Distance second)
        {
            // default(Distance) starts as 0 MetricMM; both branches overwrite both fields.
            Distance result = default(Distance);
            EUnit thisUnit = first.fUnits;
            // With equal units no conversion is made, so no rounding enters through the millimetre
            // factors.
            if (thisUnit == second.fUnits)
            {
                result.fValue = first.fValue + second.fValue;
                result.fUnits = thisUnit;
            }
            else
            {
                Distance otherDistance = second.GetDistanceAs(thisUnit);
                result.fValue = (otherDistance.fValue + first.fValue);
                result.fUnits = first.fUnits;
            }

            return result;
        }

        /// <summary>
        /// Negation keeps the unit. Both struct fields are assigned before the return, which C#
        /// definite assignment needs for the uninitialised local.
        /// </summary>
        public static Distance operator-(Distance value)
        {
            Distance result;
            result.fValue = -value.fValue;
            result.fUnits = value.fUnits;
            return result;
        }

        /// <summary>
        /// As with +, the result is in the left operand's unit: 1 MetricMetre - 50 MetricCM gives 1
        /// - 0.5 = 0.5 MetricMetre, while 50 MetricCM - 1 MetricMetre gives -50 MetricCM.
        /// </summary>
        public static Distance operator-(Distance first, Distance second)
        {
            Distance result = default(Distance);
            EUnit thisUnit = first.fUnits;
            if (thisUnit == second.fUnits)
            {
                result.fValue = first.fValue - second.fValue;
                result.fUnits = thisUnit;
            }
            else
            {
                Distance otherDistance = second.GetDistanceAs(thisUnit);
                result.fValue = (first.fValue - otherDistance.fValue);
                result.fUnits = first.fUnits;
            }

            return result;
        }

        /// <summary>
        /// Scaling keeps the unit and never converts; a factor of 0 gives 0 in the same unit.
        /// </summary>
        public static Distance operator*(Distance first, double second)
        {
            Distance result;
            result.fValue = first.fValue * second;
            result.fUnits = first.fUnits;
            return result;
        }

        /// <summary>
        /// Division follows double rules: dividing by 0 gives positive or negative infinity, or NaN
        /// when the value is also 0, and raises no exception.
        /// </summary>
        public static Distance operator/(Distance first, double second)
        {
            Distance result;
            result.fValue = first.fValue / second;
            result.fUnits = first.fUnits;
            return result;
        }

        /// <summary>
        /// Member numbers are explicit and not in size order; 0 is MetricMM, which is the unit a
        /// default-initialised Distance carries.
        /// </summary>
        public enum EUnit
        {
            MetricMM = 0,

            Imperial32 = 1,

            Imperial100 = 2,

            /// <summary>
            /// Null, Index and VSInternal have no case in MillimetresPer or UnitName, so they take
            /// factor 1.0 and no printed suffix.
            /// </summary>
            Null = 3,

            Index = 4,

            Points = 5,

            Pica = 6,

            MetricCM = 7,

            Imperial16 = 8,

            MetricMicron = 9,

            MetricMetre = 10,

            VSInternal = 11
        }
    }
}
namespace Fusion.Scripting
{
    /// <summary>
    /// Integer codes held as public static fields; the static constructor assigns them all once,
    /// before the first access to any member of the class.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Several codes share a value across groups, for example kBad, kcgPriceSingle and
        /// krmPrcNoErr are all 0. A stored number alone therefore cannot show which constant
        /// produced it.
        /// </summary>
        static Constants()
        {
            kuiBaseDialog = 0;
            // The table codes pair -1 for the last row or column with 0 for all rows or all
            // columns.
            kssTableLastRow = -1;
            kssTableLastColumn = -1;
            kssTableAllRows = 0;
            kssTableAllColumns = 0;
            krmPrcNumArrayArgsErr = 2;
            krmPrcNoErr = 0;
            krmPrcCatReadErr = 1;
            krmPrcCatPriceErr = 4;
            krmPrcArrayDataNotUsed = 3;
            krmNullLayerID = 0;
            kiuShortDate = 0;
            kiuLongDate = 2;
            kiuAbrevDate = 1;
            kfgDLTNonLinked = 0;
            kcgTablePricedMultipleDLT = 0;
            kcgTableAllDLTEntries = 0;
            kcgSplitByDLT = 251;
            // The four NAReason codes take the distinct values -10 to -13.
            kcgSinglePriceNAReason = -10;
            kcgPriceSingle = 0;
            kcgPriceBandNAReason = -12;
            kcgOutOfBandRangeNAReason = -11;
            kcgNonDatedTableID = 0;
            kcgNoTransferBalanceGroup = 0;
            kcgNoParentForPCPriceNAReason = -13;
            kcgNoLightID = -1;
            // Int32.MaxValue is larger than every other code assigned in this class.
            kcgNoBalanceGroupForExchangeMark = Int32.MaxValue;
            kcgExchangeMarkUseUnit = -1;
            kcgExchangeBalanceAgainstSame = 98;
            kcgDefaultSeriesID = 0;
            kcgAPFeatureWallShelf = 22;
            kcgAPFeatureGlassUnit = 21;
            kcgAPFeatureEndShelf = 24;
            kcgAPFeatureBaseDrawer = 23;
            kcgAPApplianceWashingMachine = 7;
            kcgAPApplianceTumbleDrier = 8;
            kcgAPApplianceTallUnit = 12;
            kcgAPApplianceOven = 5;
            kcgAPApplianceHobOven = 3;
            kcgAPApplianceHob = 2;
            kcgAPApplianceFridge = 4;
            kcgAPApplianceFreezer = 9;
            kcgAPApplianceExtractor = 10;
            kcgAPApplianceDishwasher = 6;
            kcgAPApplianceCanopy = 11;
            kUnitDeleteEvent = 2;
            kUnitAddEvent = 1;
            kShaderUserImageSourceID = -1024;
            kShaderRoomSourceID = 1;
            kShaderDefaultSourceID = 0;
            // The three dialog results run kBad 0, kCancel 1, kOk 2.
            kOk = 2;
            kCancel = 1;
            kBad = 0;
        }

        public static int kBad;
        public static int kCancel;
        public static int kOk;
        public static int kShaderDefaultSourceID;
        public static int kShaderRoomSourceID;
        public static int kShaderUserImageSourceID;
        public static int kUnitAddEvent;
        public static int kUnitDeleteEvent;
        public static int kcgAPApplianceCanopy;
        public static int kcgAPApplianceDishwasher;
        public static int kcgAPApplianceExtractor;
        public static int kcgAPApplianceFreezer;
        public static int kcgAPApplianceFridge;
        public static int kcgAPApplianceHob;
        public static int kcgAPApplianceHobOven;
        public static int kcgAPApplianceOven;
        public static int kcgAPApplianceTallUnit;
        public static int kcgAPApplianceTumbleDrier;
        public static int kcgAPApplianceWashingMachine;
        public static int kcgAPFeatureBaseDrawer;
        public static int kcgAPFeatureEndShelf;
        public static int kcgAPFeatureGlassUnit;
        public static int kcgAPFeatureWallShelf;
        public static int kcgDefaultSeriesID;
        public static int kcgExchangeBalanceAgainstSame;
        public static int kcgExchangeMarkUseUnit;
        public static int kcgNoBalanceGroupForExchangeMark;
        public static int kcgNoLightID;
        public static int kcgNoParentForPCPriceNAReason;
        public static int kcgNoTransferBalanceGroup;
        public static int kcgNonDatedTableID;
        public static int kcgOutOfBandRangeNAReason;
        public static int kcgPriceBandNAReason;
        public static int kcgPriceSingle;
        public static int kcgSinglePriceNAReason;
        public static int kcgSplitByDLT;
        public static int kcgTableAllDLTEntries;
        public static int kcgTablePricedMultipleDLT;
        public static int kfgDLTNonLinked;
        public static int kiuAbrevDate;
        public static int kiuLongDate;
        public static int kiuShortDate;
        public static int krmNullLayerID;
        public static int krmPrcArrayDataNotUsed;
        public static int krmPrcCatPriceErr;
        public static int krmPrcCatReadErr;
        public static int krmPrcNoErr;
        public static int krmPrcNumArrayArgsErr;
        public static int kssTableAllColumns;
        public static int kssTableAllRows;
        public static int kssTableLastColumn;
        public static int kssTableLastRow;
        public static int kuiBaseDialog;
    }
}
namespace Fusion.Scripting
{
    /// <summary>
    /// Holds one object for lock statements; any lock on gScriptLock excludes every other lock on
    /// that same object across threads.
    /// </summary>
    class Lock
    {
        /// <summary>
        /// Created once at type initialisation, so every caller locks on the same instance.
        /// </summary>
        public static object gScriptLock = new object();
    }
}
namespace Fusion.Scripting
{
    public partial class Attachments : ISubscribable, IDisposable
    {
        /// <summary>
        /// Raw pointer to the native object. It is null when allocation returned null, when a
        /// constructor was given null, or after Cleanup has run.
        /// </summary>
        private unsafe CssAttachmentsObj* fScriptObj;

        /// <summary>
        /// Dependants keyed by the native pointer each one wraps. Only the internal constructor
        /// creates it; while it is null, Subscribe and Unsubscribe return without effect.
        /// </summary>
        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        /// <summary>
        /// The parent this object registered with. Only the internal constructor sets it, and
        /// Cleanup passes it on to ScriptObject.Cleanup.
        /// </summary>
        private ISubscribable fSubscriber;

        /// <summary>
        /// The native block is 64 bytes. If Module1.ConstructAttachmentsObject throws, the block is freed with FreeBase
        /// and the exception rethrown, so no memory leaks. If the allocation returns null,
        /// fScriptObj stays null and no exception is raised.
        /// </summary>
        public unsafe Attachments()
        {
            CssAttachmentsObj* tempObj = (CssAttachmentsObj*)Module1.utBaseAllocPtr(64UL);
            try
            {
                // fScriptObj takes the pointer returned by the construct call rather than tempObj.
                // This path also creates no dependency dictionary, so nothing can register as a
                // dependant here.
                fScriptObj = tempObj != null ? Module1.ConstructAttachmentsObject(tempObj) : null;
            }
            catch
            {
                Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)&Module1.FreeBase, tempObj);
                throw ;
            }
        }

        /// <summary>
        /// Module1.AddReference is called only for a non-null pointer. This path sets no subscriber and no
        /// dependency dictionary, so Subscribe and Unsubscribe do nothing on this object.
        /// </summary>
        protected unsafe Attachments(CssAttachmentsObj* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            Module1.AddReference(&fScriptObj->bCloakedInterfaceObject);
        }

        /// <summary>
        /// Registers with the parent before creating its own dictionary. subscriber must be
        /// non-null, or the Subscribe call throws NullReferenceException with only fScriptObj and
        /// fSubscriber set. This path makes no Module1.AddReference call.
        /// </summary>
        unsafe internal Attachments(ISubscribable subscriber, CssAttachmentsObj* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new System.Collections.Generic.Dictionary<IntPtr, IDisposable>();
        }

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        /// <summary>
        /// Runs the same Cleanup as the disposing path and then suppresses finalization, so the
        /// runtime will not call a finalizer for this object afterwards.
        /// </summary>
        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both branches reach the same Cleanup. The flag only decides whether finalization is
        /// suppressed inside CleanupForFinalizer or afterwards by the public Dispose.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanupForDispose();
            }
            else
            {
                CleanupForFinalizer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulling fScriptObj after the hand-off makes repeated disposal harmless: a second Dispose
        /// sees null and skips ScriptObject.Cleanup.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// Returns null once the object has been disposed.
        /// </summary>
        unsafe internal CssAttachmentsObj* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Duplicate keys are ignored: the first dependant registered for a native address stays,
        /// and a later one for the same address is not recorded.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        /// <summary>
        /// Removal goes by the pointer key alone. The entry for that address is dropped whichever
        /// dependant it maps to, and an unknown key is ignored.
        /// </summary>
        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// This only replaces the pointer. Unlike the protected constructor, it does not call
        /// Module1.AddReference.
        /// </summary>
        protected unsafe void SetScriptObj(CssAttachmentsObj* scriptObj)
        {
            // Any earlier pointer is overwritten without being passed to Cleanup.
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class GenDataBlock : ISubscribable, IDisposable
    {
        /// <summary>
        /// Typed pointer to the native block; the casts to CssObject* in the internal constructor
        /// and in Cleanup keep the same address.
        /// </summary>
        private unsafe CssGenDataBlock* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        /// <summary>
        /// Same allocation rule as Attachments: 64 bytes, freed with FreeBase and rethrown if
        /// Module1.ConstructGenDataBlock throws, and a null allocation leaves fScriptObj null.
        /// </summary>
        public unsafe GenDataBlock()
        {
            CssGenDataBlock* tempObj = (CssGenDataBlock*)Module1.utBaseAllocPtr(64UL);
            try
            {
                // A null allocation short-circuits to a null pointer without calling
                // Module1.ConstructGenDataBlock.
                fScriptObj = tempObj != null ? Module1.ConstructGenDataBlock(tempObj) : null;
            }
            catch
            {
                Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)&Module1.FreeBase, tempObj);
                throw ;
            }
        }

        /// <summary>
        /// Module1.AddReference is called only for a non-null pointer. Dependency tracking is inactive on
        /// objects built this way.
        /// </summary>
        protected unsafe GenDataBlock(CssGenDataBlock* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            Module1.AddReference(&fScriptObj->bCloakedInterfaceObject);
        }

        /// <summary>
        /// When the parent is one of these wrapper types, its dictionary keys this wrapper by
        /// scriptObj. Two wrappers built over one pointer under the same parent leave only the
        /// first registered there.
        /// </summary>
        unsafe internal GenDataBlock(ISubscribable subscriber, CssGenDataBlock* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new System.Collections.Generic.Dictionary<IntPtr, IDisposable>();
        }

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This class has no base Dispose to chain to, so cleanup ends with this object's own
        /// pointer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanupForDispose();
            }
            else
            {
                CleanupForFinalizer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// fDependencies is passed even when null, as it is for objects made by the public or
        /// protected constructors.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        unsafe internal CssGenDataBlock* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Keys are native addresses, not managed identities, so two managed dependants over one
        /// native object count as one entry.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        protected unsafe void SetScriptObj(CssGenDataBlock* scriptObj)
        {
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LSection : ISubscribable, IDisposable
    {
        /// <summary>
        /// The nine Rel members number a three-by-three grid. The letter after Rel picks the group
        /// (T 0, M 1, B 2) and the last letter the place (L 0, M 1, R 2), so the value is 3 * group
        /// + place: RelBM = 3 * 2 + 1 = 7.
        /// </summary>
        public enum EPosition
        {
            RelTL = 0,

            RelTM = 1,

            RelTR = 2,

            RelML = 3,

            RelMM = 4,

            RelMR = 5,

            RelBL = 6,

            RelBM = 7,

            RelBR = 8,

            /// <summary>
            /// -1 lies outside the grid range 0 to 8, so it cannot collide with a position.
            /// </summary>
            LastFieldAdded = -1
        }

        /// <summary>
        /// Both constructors here take this pointer from the caller rather than allocating one.
        /// </summary>
        private unsafe CssoLaySect* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        protected unsafe LSection(CssoLaySect* scriptObj)
        {
            fScriptObj = scriptObj;
            // The address passed to Module1.AddReference is that of the member inside sBaseObject,
            // not a direct member of CssoLaySect.
            if (fScriptObj != null)
            Module1.AddReference(&fScriptObj->sBaseObject.bCloakedInterfaceObject);
        }

        /// <summary>
        /// The cast to CssObject* keeps the address, so the parent's dictionary key equals this
        /// wrapper's pointer value.
        /// </summary>
        unsafe internal LSection(ISubscribable subscriber, CssoLaySect* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new System.Collections.Generic.Dictionary<IntPtr, IDisposable>();
        }

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanupForDispose();
            }
            else
            {
                CleanupForFinalizer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// After the first call the pointer is null, so later calls neither reach
        /// ScriptObject.Cleanup nor touch the subscriber.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        unsafe internal CssoLaySect* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Does nothing for objects built through the protected constructor, since only the
        /// internal constructor creates fDependencies.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        protected unsafe void SetScriptObj(CssoLaySect* scriptObj)
        {
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LLayField : ISubscribable, IDisposable
    {
        private unsafe CssoLayField* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        /// <summary>
        /// Leaves all three fields null. Derived field wrappers fill them through their own
        /// SetScriptObj, which calls the one in this class first.
        /// </summary>
        protected LLayField()
        {
        }

        /// <summary>
        /// Null pointers skip the Module1.AddReference call. The flag lives in sBaseObject.
        /// </summary>
        protected unsafe LLayField(CssoLayField* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            Module1.AddReference(&fScriptObj->sBaseObject.bCloakedInterfaceObject);
        }

        unsafe internal LLayField(ISubscribable subscriber, CssoLayField* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new System.Collections.Generic.Dictionary<IntPtr, IDisposable>();
        }

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Derived field classes override this and call it from a finally block after their own
        /// cleanup, so this level's Cleanup runs even if theirs throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanupForDispose();
            }
            else
            {
                CleanupForFinalizer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Once a derived SetScriptObj has run, this pointer holds the same address as the derived
        /// one. ScriptObject.Cleanup is then reached once per wrapper level, each time with that
        /// level's subscriber and dictionary.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        unsafe internal CssoLayField* GetScriptObj()
        {
            return fScriptObj;
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// Only replaces the pointer here; the derived SetScriptObj overloads call this first and
        /// then make their own Module1.AddReference call.
        /// </summary>
        protected unsafe void SetScriptObj(CssoLayField* scriptObj)
        {
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LTextField : LLayField, ISubscribable, IDisposable
    {
        /// <summary>
        /// These are separate fields from LLayField's private ones of the same names; after
        /// SetScriptObj both pointers hold the same address.
        /// </summary>
        private unsafe CssoTextField* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Derived cleanup comes first and the base follows in finally, so LTextField's pointer is
        /// handed off before LLayField's. The base still runs if this level throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanupForDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    CleanupForFinalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// new hides LLayField.GetScriptObj: a call through an LLayField reference returns the base
        /// CssoLayField* field, and a call through LTextField returns this one.
        /// </summary>
        unsafe internal new CssoTextField* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Declared without override, so it hides LLayField.Subscribe. Because the class lists
        /// ISubscribable again, calls through that interface reach this method and this level's
        /// dictionary, while calls through an LLayField reference reach the base one.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        /// <summary>
        /// Reads only this level's dictionary; an entry held in LLayField's dictionary is not
        /// removed here.
        /// </summary>
        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// The base class is updated first, then Module1.AddReference is called and the local pointer
        /// stored. There is no null check, unlike the base protected constructor.
        /// </summary>
        protected unsafe void SetScriptObj(CssoTextField* scriptObj)
        {
            base.SetScriptObj((CssoLayField*)scriptObj);
            Module1.AddReference(&scriptObj->sBaseObject.bCloakedInterfaceObject);
            // The local pointer is stored last, so when this returns both LLayField and LTextField
            // hold scriptObj, each as its own type.
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LFont : ISubscribable, IDisposable
    {
        /// <summary>
        /// Pointer whose AddReference member is direct, as in Attachments, so this wrapper casts
        /// straight to CssObject* like the others.
        /// </summary>
        private unsafe CssoFont* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        /// <summary>
        /// Null pointers skip the Module1.AddReference call. The flag is a direct member here, not one in
        /// sBaseObject.
        /// </summary>
        protected unsafe LFont(CssoFont* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            Module1.AddReference(&fScriptObj->bCloakedInterfaceObject);
        }

        /// <summary>
        /// The parent receives this wrapper as an IDisposable dependant, keyed by scriptObj, before
        /// this object's own dictionary exists.
        /// </summary>
        unsafe internal LFont(ISubscribable subscriber, CssoFont* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new System.Collections.Generic.Dictionary<IntPtr, IDisposable>();
        }

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// LFont does not derive from LLayField, so there is no base level to dispose after this
        /// one.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanupForDispose();
            }
            else
            {
                CleanupForFinalizer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        unsafe internal CssoFont* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Only the first dependant for a native address is kept; further ones with that key are
        /// dropped silently.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// Replaces only the pointer, with no Module1.AddReference call, unlike LFont's protected
        /// constructor.
        /// </summary>
        protected unsafe void SetScriptObj(CssoFont* scriptObj)
        {
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LBoxField : LLayField, ISubscribable, IDisposable
    {
        /// <summary>
        /// Typed view of the same native object as LLayField's pointer once SetScriptObj has run.
        /// </summary>
        private unsafe CssoBoxField* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same two-level order as LTextField: this level's Cleanup first, then LLayField's in
        /// finally, on both the disposing and the finalizer branch.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanupForDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    CleanupForFinalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// Hides the base accessor; which pointer comes back depends on the static type of the
        /// reference used.
        /// </summary>
        unsafe internal new CssoBoxField* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Calls through ISubscribable reach this method because the class re-lists that interface;
        /// an LLayField-typed call uses the base dictionary instead.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// scriptObj must be non-null, since the address handed to Module1.AddReference is taken
        /// through it. The order is base pointer, then AddReference, then the local pointer.
        /// </summary>
        protected unsafe void SetScriptObj(CssoBoxField* scriptObj)
        {
            base.SetScriptObj((CssoLayField*)scriptObj);
            Module1.AddReference(&scriptObj->sBaseObject.bCloakedInterfaceObject);
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LTableField : LLayField, ISubscribable, IDisposable
    {
        /// <summary>
        /// Typed pointer kept apart from the base's private field; both address one native object
        /// after SetScriptObj.
        /// </summary>
        private unsafe CssoTableField* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finally blocks make LLayField.Dispose run whether or not this level's Cleanup
        /// completes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanupForDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    CleanupForFinalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// Returns this level's CssoTableField* field; an LLayField-typed call returns the base
        /// field instead.
        /// </summary>
        unsafe internal new CssoTableField* GetScriptObj()
        {
            return fScriptObj;
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        /// <summary>
        /// Removal is keyed by address alone, so whatever dependant was stored for scriptObj is
        /// dropped.
        /// </summary>
        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// The cast to CssoLayField* keeps the address, so both levels wrap the same native object
        /// once this returns.
        /// </summary>
        protected unsafe void SetScriptObj(CssoTableField* scriptObj)
        {
            base.SetScriptObj((CssoLayField*)scriptObj);
            Module1.AddReference(&scriptObj->sBaseObject.bCloakedInterfaceObject);
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LBitMapField : LLayField, ISubscribable, IDisposable
    {
        /// <summary>
        /// Separate typed pointer alongside LLayField's; it is nulled by this level's Cleanup,
        /// independently of the base's.
        /// </summary>
        private unsafe CssoBitMapField* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposal reaches ScriptObject.Cleanup twice for one native object: once here with this
        /// level's subscriber and dictionary, then in LLayField with the base's.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanupForDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    CleanupForFinalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// new hides the base accessor; the result depends on whether the reference is typed
        /// LBitMapField or LLayField.
        /// </summary>
        unsafe internal new CssoBitMapField* GetScriptObj()
        {
            return fScriptObj;
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// Same order as the other field wrappers: base pointer first, then Module1.AddReference on
        /// the member inside sBaseObject, then the local pointer.
        /// </summary>
        protected unsafe void SetScriptObj(CssoBitMapField* scriptObj)
        {
            base.SetScriptObj((CssoLayField*)scriptObj);
            Module1.AddReference(&scriptObj->sBaseObject.bCloakedInterfaceObject);
            fScriptObj = scriptObj;
        }
    }
}
namespace Fusion.Scripting
{
    public partial class LPageDetailsField : LTextField, ISubscribable, IDisposable
    {
        /// <summary>
        /// A third pointer to the same native object: LTextField and LLayField each keep their own
        /// after SetScriptObj.
        /// </summary>
        private unsafe CssoPageDetailsField* fScriptObj;

        private System.Collections.Generic.Dictionary<IntPtr, IDisposable> fDependencies;

        private ISubscribable fSubscriber;

        private unsafe void CleanupForDispose()
        {
            Cleanup();
        }

        private void CleanupForFinalizer()
        {
            Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposal unwinds three levels: this Cleanup, then LTextField.Dispose(true) with its own
        /// Cleanup, then LLayField.Dispose(true). Each finally keeps the lower levels running if a
        /// higher one throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanupForDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    CleanupForFinalizer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// Hides LTextField.GetScriptObj, which in turn hides LLayField's; each reference type
        /// returns its own level's pointer.
        /// </summary>
        unsafe internal new CssoPageDetailsField* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Hides LTextField.Subscribe; re-listing ISubscribable routes interface calls on this type
        /// to this level's dictionary.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new System.IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }

        /// <summary>
        /// The flag sits two levels deep because of the nesting LayField to TextField to
        /// PageDetails. LTextField.SetScriptObj also calls Module1.AddReference, so Module1.AddReference is reached
        /// twice for the same object.
        /// </summary>
        protected unsafe void SetScriptObj(CssoPageDetailsField* scriptObj)
        {
            base.SetScriptObj((CssoTextField*)scriptObj);
            Module1.AddReference(&scriptObj->sBaseObject.sBaseObject.bCloakedInterfaceObject);
            // When this returns, all three levels hold scriptObj, each cast to its own pointer
            // type.
            fScriptObj = scriptObj;
        }
    }
}
