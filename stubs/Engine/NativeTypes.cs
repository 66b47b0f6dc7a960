// Stand-in for the native engine (a CAD system, not rebuilt here): its native types, opaque
// unless a caller reads a member. Every script object starts with the one CssObject header.
namespace Fusion.Scripting
{
    /// <summary>Header that every script object starts with; holds its reference count.</summary>
    public struct CssObject
    {
        public int fRefCount;
    }

    /// <summary>Base part of the layout objects, holding their header.</summary>
    public struct CssBaseObject
    {
        public CssObject bCloakedInterfaceObject;
    }

    public struct ArrayHeader { }
    public struct CacScriptAutoFeatures { }
    public struct CcaxCompareCats { }
    public struct CcgAutoFeatureUnit { }
    public struct CcgAutoplanTheme { }
    public struct CcgAutoplanThemeManager { }
    public struct CcgBlockClearingSystem { }
    public struct CcgBlockGroupTitleManagerMain { }
    public struct CcgBlockPreRequisites
    {
        public struct CPreRequisite { }
    }
    public struct CcgCatalogue { }
    public struct CcgCatalogueFuncBlock { }
    public struct CcgCatalogueObjectCreator { }
    public struct CcgColourProvider { }
    public struct CcgColourType { }
    public struct CcgDrawProvider { }
    public struct CcgDrawingGroup { }
    public struct CcgExchangeMarkTitleManagerMain { }
    public struct CcgFMFFactor { }
    public struct CcgFMFFactorCollection { }
    public struct CcgFMFFactorSet { }
    public struct CcgFMFPointsFactor { }
    public struct CcgFMFTradeRetailFactor { }
    public struct CcgFactorGroupTitleManagerMain { }
    public struct CcgFileLibrary { }
    public struct CcgHeightCat { }
    public struct CcgImageManager { }
    public struct CcgInstance { }
    public struct CcgSSAutoFeaturesManager { }
    public struct CcgSSBalanceGroupPrice { }
    public struct CcgSSBasicTradeRetailPrice { }
    public unsafe struct CcgSSCatalogue
    {
        public CcgInstance* getCulCatalogue()
        {
            fixed (CcgSSCatalogue* self = &this)
                return Module1.GetCatalogueInstance(self);
        }
    }
    public struct CcgSSCursorMove { }
    public struct CcgSSDLTColourList { }
    public struct CcgSSDLTEntry { }
    public struct CcgSSDrawing { }
    public struct CcgSSEnhancedPreviewList { }
    public struct CcgSSImageField { }
    public struct CcgSSLLBase { }
    public struct CcgSSLLBlock { }
    public struct CcgSSLLBlockItemDef { }
    public struct CcgSSLLByType { }
    public struct CcgSSLLComponent { }
    public struct CcgSSLLSidePanel { }
    public struct CcgSSLLUnitName { }
    public struct CcgSSLightingTheme { }
    public struct CcgSSListOfUnits { }
    public struct CcgSSPanormaicBackgroundManager { }
    public struct CcgSSPanormaicImage { }
    public struct CcgSSParam { }
    public struct CcgSSPointsList { }
    public struct CcgSSPriceTableList { }
    public struct CcgSSSurface { }
    public struct CcgSSTable { }
    public struct CcgSSTileCombination { }
    public struct CcgSSTileCombinationManager { }
    public struct CcgSSTileInfo { }
    public struct CcgSSUnit { }
    public struct CcgSSUnitDLTEntryInfo { }
    public struct CcgSeriesManager { }
    public struct CcgShader { }
    public struct CcgShaderManager { }
    public struct CcgUnitDLTTypeInfo { }
    public struct CcgUnitParameter { }
    public struct CcgUnitParameterMap { }
    public struct CffBlockInfoManager { }
    public struct CffConnectCustomerSSOb { }
    public struct CffConnectDatabaseSSOb { }
    /// <summary>The engine's system object, which it hands to a script run on no room.</summary>
    public unsafe struct CffPPSystem
    {
        public static CffPPSystem* CreateInstance()
        {
            return Module1.Construct((CffPPSystem*)Module1.utBaseAllocPtr(64));
        }
    }
    public struct CffSSAutoDimensions { }
    public struct CffSSBlockSummary { }
    public struct CffSSClashInfo { }
    public struct CffSSEdge { }
    public struct CffSSGraphicViewField { }
    public struct CffSSObjPrices { }
    public struct CffSSOrder { }
    public struct CffSSOrderItem { }
    public struct CffSSOrderTracker { }
    public struct CffSSProgressBar { }
    public struct CffSSResourceProfile { }
    public struct CffSSResourceProfileManager { }
    public struct CffSSTileAreaObj { }
    public struct CffSSWorktopEdge { }
    public struct CffScriptedObjDims { }
    public struct CfgColourProvider { }
    public struct CfgCurrentImageManager { }
    public struct CfgCurrentImageManagerImpl { }
    public struct CfgDrawProv { }
    public struct CfgDrawing { }
    public struct CfgHidden { }
    public struct CfgInterruptPositionCalculator { }
    public struct CfgLineColourProvider { }
    public struct CfgRenderQuality { }
    public struct CfgResDrawing
    {
        public struct CInstanceType { }
    }
    public struct CfgResPointsList { }
    public struct CfgResSurface { }
    public struct CfgWorld
    {
        public enum eDefaultLightingType { }
    }
    public struct CfgWorldDrawing { }
    public struct CfnBatchSet { }
    public struct CfnDLTTable { }
    public struct CfnDocument
    {
        public enum eRegisterStatus { }
    }
    public struct CfnHtTableEntry { }
    public struct CfnManf { }
    public unsafe struct CfnRoom
    {
        public CrmRoom* getAuxNode()
        {
            fixed (CfnRoom* self = &this)
                return Module1.GetDocumentRoom(Module1.GetRoomDocument(self));
        }
    }
    public struct CfnRoomObj { }
    public struct CfuDocument { }
    public struct CfuFeedback
    {
        public enum eAskResponse { }
        public enum eAskTypes { }
        public enum eBeepType { }
        public enum eMesssageReason { }
    }
    public struct CfuFileSpec { }
    public struct CfuFontInfo { }
    public struct CfuGUID { }
    public struct CfuGUIDFactory { }
    public struct CgrDataBase { }
    public struct CgrInternalGuruDef { }
    public struct CpmWindowsBMPProvider { }
    public struct CrmAutoGenNamedElevViewInfo { }
    public struct CrmRoom { }
    public struct CssArrayObject { }
    public struct CssAttachmentsObj
    {
        public CssObject bCloakedInterfaceObject;
    }
    public struct CssBaseObjectCreator { }
    public struct CssBooleanObject { }
    public struct CssDateTime { }
    public struct CssDist { }
    public struct CssEngine { }
    public struct CssFileSpecObject { }
    public struct CssFloatObject { }
    public struct CssFunctionBlock { }
    public struct CssFunctionBlockBase { }
    public struct CssFunctionTable { }
    public struct CssGenDataBlock
    {
        public CssObject bCloakedInterfaceObject;
    }
    public struct CssIdObject { }
    public unsafe struct CssImage
    {
        public static CssImage* CreateInstance()
        {
            return Module1.ConstructImage((CssImage*)Module1.utBaseAllocPtr(64));
        }
    }
    public unsafe struct CssImageConversion
    {
        public static CssImageConversion* CreateInstance()
        {
            return Module1.ConstructImageConversion((CssImageConversion*)Module1.utBaseAllocPtr(64));
        }
    }
    public struct CssIntegerObject { }
    public struct CssObjectCreator { }
    public unsafe struct CssPrefList
    {
        public static CssPrefList* CreateInstance()
        {
            return Module1.ConstructPrefList((CssPrefList*)Module1.utBaseAllocPtr(64));
        }
    }
    public struct CssStringObject { }
    public unsafe struct CssSystem
    {
        public static CssSystem* CreateInstance()
        {
            return Module1.ConstructSystem((CssSystem*)Module1.utBaseAllocPtr(64));
        }
    }
    public unsafe struct CssTranslationFile
    {
        public static CssTranslationFile* CreateInstance()
        {
            return Module1.ConstructTranslationFile((CssTranslationFile*)Module1.utBaseAllocPtr(64));
        }
    }
    public struct CssoBitMapField
    {
        public CssBaseObject sBaseObject;
    }
    public struct CssoBoxField
    {
        public CssBaseObject sBaseObject;
    }
    public struct CssoFont
    {
        public CssObject bCloakedInterfaceObject;
    }
    public struct CssoLayField
    {
        public CssBaseObject sBaseObject;
    }
    public struct CssoLaySect
    {
        public CssBaseObject sBaseObject;
    }
    public struct CssoPageDetailsField
    {
        public CssoTextField sBaseObject;
    }
    public struct CssoTableField
    {
        public CssBaseObject sBaseObject;
    }
    public struct CssoTextField
    {
        public CssBaseObject sBaseObject;
    }
    public struct Cul2DPoint { }
    public struct Cul3DLine { }
    public struct Cul3DPoint { }
    public struct Cul3DReal { }
    public struct Cul3DVector { }
    public struct CulAngle { }
    public struct CulColour { }
    public struct CulDate { }
    public struct CulDegreeAngle { }
    public struct CulPoint { }
    public struct CulReal { }
    public struct CutDateTime { }
    public struct CutDistance { }
    public struct CutLicensor { }
    public struct CutNewClass { }
    public struct CutOutputProvider { }
    public struct CutPrefList { }
    public struct CutProgress { }
    public struct CutStringLib { }
    public struct CwuGUIDFactory { }
    public struct CwuWindowsBMP { }
    public struct CwuWindowsOutputProvider { }
    public struct HBITMAP__ { }
    public struct HDC__ { }
    public struct HICON__ { }
    public struct HINSTANCE__ { }
    public struct HRGN__ { }
    public struct HWND__ { }
    public struct NativeCopyable32 { }
    /// <summary>A native string: the engine keeps its own copy of the characters.</summary>
    public unsafe struct NativeString
    {
        public sbyte* fChars;

        public NativeString(sbyte* chars)
        {
            fChars = chars;
        }
    }
    public struct NullFeedback { }
    public struct NullImageManagerImpl { }
    public struct NullView { }
    public struct PointerPair { }
    public struct RectSpan { }
    public struct SizeInfo { }
    public struct StreamHeader { }
    public struct VertexBuffer { }
    public struct View
    {
        public enum tViewTypes { }
    }
    public struct ViewState { }
    public struct _Mbstatet { }
    public struct _SECURITY_ATTRIBUTES { }
    public struct _EXCEPTION_POINTERS { }
    public struct HandleRef { }
    public struct __std_exception_data { }
    public struct _iobuf { }
    public struct _s__ThrowInfo { }
    public enum ecgBaseOpenFlag { None }
    public enum ecgCatLibFlag { }
    public enum ecgCatalogueType { Main }
    public enum ecgChildOpenFlag { None, Child }
    public enum ecgOpenModeFlag { Read, Write }
    public enum efgEdgeType { }
    public enum eutDUnits { }
    public enum eutDrawingTransparency { }
    public enum eutUserFoldersMode { }
    public struct tfgPosition { }
    public struct tutAngle { }
    public struct tutDateAndTime { }
    public struct tutINTLRec { }
    public struct tutRealXYZ { }
    public struct tutRect { }
}
