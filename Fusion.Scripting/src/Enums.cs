using System;
using System.Runtime.InteropServices;
namespace Fusion.Scripting
{		
	/// <summary>
	/// Specifies the resulting answer from one of the following underlying methods: CutGetAsk
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/></dt>
	/// <dd>Select result answer 1.<p>Typically equitable to closing the dialog in focus.</p></dd>
	/// <dt><see cref="Fusion.Scripting.EAskResponseType.Result2"/></dt>
	/// <dd>Select result answer 2.</dd>
	/// <dt><see cref="Fusion.Scripting.EAskResponseType.Result3"/></dt>
	/// <dd>Select result answer 3.</dd>
	/// <dt><see cref="Fusion.Scripting.EAskResponseType.Result4"/></dt>
	/// <dd>Select result answer 4.</dd>
	/// </dl>
	/// <seealso cref="Fusion.Scripting.EAskType"/>
	public enum EAskResponseType
	{
		/// <summary>Select result answer default.</summary>
		ResultDefault = 0,
		/// <summary>Select result answer 2.</summary>
		Result2 = 1,
		/// <summary>Select result answer 3.</summary>
		Result3 = 2,
		/// <summary>Select result answer 4.</summary>
		Result4 = 3
	};

	/// <summary>
	/// Type of message dialogs allowed.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EAskType.YesNo"/></dt>
	/// <dd>A dialog displaying a question with two possible answers: yes or no. 
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/> or 
	/// <see cref="Fusion.Scripting.EAskResponseType.Result2"/> can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	/// <dt><see cref="Fusion.Scripting.EAskType.NoYes"/></dt>
	/// <dd>A dialog displaying a question with two possible answers: no or yes. 
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/> or 
	/// <see cref="Fusion.Scripting.EAskResponseType.Result2"/> can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	///	<dt><see cref="Fusion.Scripting.EAskType.YesNoCancel"/></dt>
	/// <dd>A dialog displaying a question with three possible answers: yes, no or cancel. 
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/>,
	/// <see cref="Fusion.Scripting.EAskResponseType.Result2"/> or 
	/// <see cref="Fusion.Scripting.EAskResponseType.Result3"/> can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	/// <dt><see cref="Fusion.Scripting.EAskType.NoYesCancel"/></dt>
	/// <dd>A dialog displaying a question with three possible answers: no, yes or cancel.
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/>,
	/// <see cref="Fusion.Scripting.EAskResponseType.Result2"/> or 
	/// <see cref="Fusion.Scripting.EAskResponseType.Result3"/> can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	/// <dt><see cref="Fusion.Scripting.EAskType.OKCancel"/></dt>
	/// <dd>A dialog displaying a question with two possible answers: OK or cancel. 
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/> or 
	/// <see cref="Fusion.Scripting.EAskResponseType.Result2"/> can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	/// <dt><see cref="Fusion.Scripting.EAskType.CancelOK"/></dt>
	/// <dd>A dialog displaying a question with two possible answers: cancel or OK. 
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/> or 
	/// <see cref="Fusion.Scripting.EAskResponseType.Result2"/> can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	/// <dt><see cref="Fusion.Scripting.EAskType.OK"/></dt>
	/// <dd>A dialog displaying a information message, with a single response: OK. 
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/> 
	/// can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	/// <dt><see cref="Fusion.Scripting.EAskType.YesYesAllNoCancel"/></dt>
	/// <dd>A dialog displaying a question with four possible answers: yes, yes to all, no or cancel. 
	/// <p><see cref="Fusion.Scripting.EAskResponseType.ResultDefault"/>,
	/// <see cref="Fusion.Scripting.EAskResponseType.Result2"/>,
	/// <see cref="Fusion.Scripting.EAskResponseType.Result3"/> or
	/// <see cref="Fusion.Scripting.EAskResponseType.Result4"/> can be returned by
	/// <see cref="WelriBex.LICADD.Licad.GetAsk"/> when this message type is selected.</p></dd>
	/// </dl>
	/// <seealso cref="Fusion.Scripting.EAskResponseType"/>
	public enum EAskType
	{
		/// <summary>Yes no question</summary>
		YesNo = 0,
		/// <summary>No yes question</summary>
		NoYes = 1,
		/// <summary>Yes no only question with cancel option</summary>
		YesNoCancel = 3,
		/// <summary>No yes only question with cancel option</summary>
		NoYesCancel = 2,
		/// <summary>Plain question with OK button first</summary>
		OKCancel = 4,	
		/// <summary>Plain question with cancel button first</summary>
		CancelOK = 5,	
		/// <summary>Plain information message button</summary>
		OK = 6,
		/// <summary>Yes/YesAll question with no/cancel option</summary>
		YesYesAllNoCancel = 7
	};
	
	/// <summary>
	/// Specifies an axis.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EAxisType.X"/></dt>
	/// <dd>The x axis.</dd>
	/// <dt><see cref="Fusion.Scripting.EAxisType.Y"/></dt>
	/// <dd>The y axis.</dd>
	/// <dt><see cref="Fusion.Scripting.EAxisType.Z"/></dt>
	/// <dd>The z axis.</dd>
	/// </dl>
	public enum EAxisType
	{
		/// <summary>The X axis.</summary>
		X = 1,
		/// <summary>The Y axis.</summary>
		Y = 2,
		/// <summary>The Z axis.</summary>
		Z = 3
	};
	
	/// <summary>
	/// Status of a block.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.NoPriceReductionBlock"/></dt>
	/// <dd>A standard block that has no price reductions.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.NoTradeBlock"/></dt>
	/// <dd>A block that has no tradeprice.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemStandard"/></dt>
	/// <dd>A standard nonsuperceded item.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemReplaced"/></dt>
	/// <dd>An item that has been superceded.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemReplacement"/></dt>
	/// <dd>An item that is a replacement for another item.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemDeleted"/></dt>
	/// <dd>An item that has been marked for deletion.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.StandardSet"/></dt>
	/// <dd>A standard set that is not deleted.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemSetAdded"/></dt>
	/// <dd>A set item that is not a header and not deleted.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemSetDeleted"/></dt>
	/// <dd>A set item that has been marked for deletion.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemSetHeader"/></dt>
	/// <dd>A set item that acts as a set header.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemSetReplaced"/></dt>
	/// <dd>A set the has been superceded.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockStatus.ItemSetReplacement"/></dt>
	/// <dd>A set that is a replacement for another set.</dd>
	/// </dl>	
	/// <p>These values are used by the 
	/// <see cref="M:WelriBex.LICADD.Products.Block.BlockIsSetAndNotToItsParent"/> and
	/// <see cref="M:WelriBex.LICADD.Products.SetItem.SetItemStatus"/> methods to determine
	/// the current status of the block or set item.</p>
	/// <p>You can find out when a block is an item, replacement item, deleted, make up item of a set,
	/// or standard set using the 
	/// <see cref="M:WelriBex.LICADD.Products.Block.BlockIsSetAndNotToItsParent"/> method. You 
	/// can discover the specific set item status using the 
	/// <see cref="WelriBex.LICADD.Products.SetItem.SetItemStatus"/> method.</p>
	public enum EBlockStatus
	{
		/// <summary>Standard block with no price reductions.</summary>
		NoPriceReductionBlock = 101,

		/// <summary>Block with no tradeprice.</summary>
		NoTradeBlock = -1,

		/// <summary>
		/// The item statuses sit in the 200 range, and 202, 203 and 207 are not used by any member
		/// here. The values are fixed explicitly, so moving or renumbering a member changes the
		/// integer that callers store and compare against.
		/// </summary>
		ItemStandard = 201,
		/// <summary>
		/// The value 204 marks the superseded item, and ItemReplacement at 205 marks the item that
		/// takes its place.
		/// </summary>
		ItemReplaced = 204,
		ItemReplacement = 205,
		/// <summary>
		/// The value 206 follows the replacement pair directly. It is kept apart from
		/// ItemSetDeleted at 211, so a deleted single item and a deleted set item never compare
		/// equal.
		/// </summary>
		ItemDeleted = 206,

		/// <summary>Standard standard set.</summary>
		StandardSet = 105,

		/// <summary>
		/// The set item statuses run as an unbroken block from 208 to 212. Their documented order
		/// differs from their numeric order, so do not rely on the order in which they are listed.
		/// </summary>
		ItemSetAdded = 208,
		ItemSetReplaced = 209,
		ItemSetReplacement = 210,
		ItemSetDeleted = 211,
		/// <summary>
		/// ItemSetHeader is the highest status value. A range check of 208 to 212 covers every set
		/// item status and no plain item status.
		/// </summary>
		ItemSetHeader = 212
	};

	/// <summary>
	/// Specifies the method to use when calculating a block's retail price.
	/// </summary>
	/// <p>You can choose to calculate a block's retail price using the trade price as a base, or 
	/// using the retail price as a base.</p>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EBlockCalculationType.Trade"/></dt>
	/// <dd>Use the block's trade price as a basis for the retail price calculations.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockCalculationType.Retail"/></dt>
	/// <dd>Use the block's retail price as a basis for the retail price calculations.</dd>
	/// <dt><see cref="Fusion.Scripting.EBlockCalculationType.TradeRetail"/></dt>
	/// <dd>Use the block's trade price and retail price as a basis for the retail price calculations.</dd>
	/// </dl>
	/// <p>To calculate the block's retail price using the trade price as a base, use the
	/// <see cref="WelriBex.LICADD.Products.Block.CalculateRetailPriceFromBasePriceSuppliedByMe"/> method with the 
	/// <see cref="Fusion.Scripting.EBlockCalculationType.Trade"/> parameter. The block's retail price is calculated 
	/// from the trade price multiplied by the optional base retail item retail discount multiplied by the parent's retail 
	/// override (if set).</p>
	/// <p>To calculate the block's retail price using the retail price as a base, use the
	/// <see cref="WelriBex.LICADD.Products.Block.CalculateRetailPriceFromBasePriceSuppliedByMe"/> method with the 
	/// <see cref="Fusion.Scripting.EBlockCalculationType.Retail"/> parameter. The block's retail price is calculated 
	/// from the retail price multiplied by the optional base retail item retail discount multiplied by the parent's retail 
	/// override (if set).</p>
	public enum EBlockCalculationType
	{
		/// <summary>Use the block's trade price as a basis for the retail price calculations.</summary>	
		Trade = 1,
		
		/// <summary>Use the block's retail price as a basis for the retail price calculations.</summary>	
		Retail = 2,
		
		/// <summary>Use the block's trade price and retail price as a basis for the retail price calculations.</summary>	
		TradeRetail = 3
	};

	
	/// <summary>
	/// Specifies whether contact information is to be retrieved from a unit's manufacturer definition
	/// or from a branch manager within the manufacturer definition.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EContactInfoType.Name"/></dt>
	/// <dd>Retrieve contact name information.</dd>
	/// <dt><see cref="Fusion.Scripting.EContactInfoType.Department"/></dt>
	/// <dd>Retrieve contact department name information.</dd>
	/// <dt><see cref="Fusion.Scripting.EContactInfoType.Phone"/></dt>
	/// <dd>Retrieve contact phone number information.</dd>
	/// <dt><see cref="Fusion.Scripting.EContactInfoType.Fax"/></dt>
	/// <dd>Retrieve contact fax number information.</dd>
	/// <dt><see cref="Fusion.Scripting.EContactInfoType.Email"/></dt>
	/// <dd>Retrieve contact email address information.</dd>
	/// </dl>
	/// <p>When you use the 
	/// <see cref="WelriBex.LICADD.Products.Unit.SearchForContactInformationFromBranchOrManfReturnString"/>
	/// method, a string parameter denotes whether a search should be done from the 
	/// branch manager or manufacturer definition. Information can then be retrieved from the appropriate field. The field
	/// to be searched on is denoted using this enumerated type as a parameter to the method.</p>
	/// <font color="#ff0000"><p><b>You should design your plugins to suit your market's area of business. For example, 
	/// in the European market, a "Department" may not be associated with your customer's highly summarised address so 
	/// you would probably not search for this information.</b></p></font>
	public enum EContactInfoType
	{
		/// <summary>Retrieve contact name information from the 3D-Kitchen manufacturer definition.</summary>
		Name = 1,
		/// <summary>Retrieve contact department name information.</summary>
		Department = 2,
		/// <summary>Retrieve contact phone number information.</summary>
		Phone = 4,
		/// <summary>Retrieve contact fax information.</summary>
		Fax = 5,
		/// <summary>Retrieve contact email address information.</summary>
		Email = 3
	};	

	/// <summary>
	/// Determines the description type to retrieve.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EDescriptionType.Short"/></dt>
	/// <dd>Retrieve the short description.</dd>
	/// <dt><see cref="Fusion.Scripting.EDescriptionType.Recommended"/></dt>
	/// <dd>Retrieve the recommended (or built-in though lengthy) description.</dd>
	/// <dt><see cref="Fusion.Scripting.EDescriptionType.Long"/></dt>
	/// <dd>Retrieve the long description. This will be the description typically shown by an 
	/// order code or on installation diagram callouts.</dd>
	/// <dt><see cref="Fusion.Scripting.EDescriptionType.PlanningText"/></dt>
	/// <dd>Retrieve the planning text.</dd>
	/// </dl>
	/// <p>The four variants of description can be set and retrieved from 
	/// <see cref="WelriBex.LICADD.Products.Block"/> objects, but not from this type of object.</p>
	/// <p>When<see cref="WelriBex.LICADD.Products.Unit.GetDescriptionsAsString"/> is used, the four 
	/// different types of description consist of a concatenation of the unit's description, if this is not empty, followed by 
	/// the main complex's first sub complex part name (ignoring the top level block name) and the last block name. The parent block 
	/// names are separated by a space.
	/// if this descriptionType is supplied.</p>
	public enum EDescriptionType
	{
		/// <summary>Retrieve the short description.</summary>
		Short = 0,
		
		/// <summary>Retrieve the recommended (or built-in though lengthy) description.</summary>
		Recommended = 1,
		
		/// <summary>Retrieve the long description.</summary>
		Long = 2,
		
		/// <summary>Retrieve the planning text.</summary>
		PlanningText = 3
	};
	
	/// <summary>
	///  Specifies the dimensional category of the unit.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.None"/></dt>
	/// <dd>No category is set.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.BaseUnit"/></dt>
	/// <dd>Base unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.WallUnit"/></dt>
	/// <dd>Wall unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.Fixture"/></dt>
	/// <dd>A fixture.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.Cornice"/></dt>
	/// <dd>A cornice (or ceiling cover) unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.Pelmet"/></dt>
	/// <dd>A pelmet unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.Worktop"/></dt>
	/// <dd>A worktop unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.Midway"/></dt>
	/// <dd>A midway unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.Plinth"/></dt>
	/// <dd>A plinth unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EDimensionCategory.CeilingFiller"/></dt>
	/// <dd>A ceiling filler unit.</dd>
	/// </dl>	
	/// <p>Manufacturers use these categories to position units correctly in 3D Kitchen rooms or planning 
	/// diagrams. As plugin writers, you may wish to know the category, but the method for positioning a unit on a wall may 
	/// use more complicated rules and heights in this case. In these cases, some further code must be used to properly 
	/// position the unit.</p>
	public enum EDimensionCategory
	{
		/// <summary>No category is set.</summary>
		None = 0,
		
		/// <summary>Base unit.</summary>	
		BaseUnit = 1,
		
		/// <summary>Wall unit.</summary>	
		WallUnit = 2,
		
		/// <summary>Fixture.</summary>	
		Fixture = 3,
		
		/// <summary>Cornice (or ceiling cover) unit.</summary>	
		Cornice = 4,
		
		/// <summary>Pelmet.</summary>	
		Pelmet = 5,
		
		/// <summary>Worktop.</summary>	
		Worktop = 6,
		
		/// <summary>Midway.</summary>	
		Midway = 7,
		
		/// <summary>Plinth.</summary>	
		Plinth = 8,
		
		/// <summary>Ceiling filler.</summary>	
		CeilingFiller = 9
	};
	
	/// <summary>
	/// Specifies a direction in a LICAD view.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EDirection.X"/></dt>
	/// <dd>The x axis.</dd>
	/// <dt><see cref="Fusion.Scripting.EDirection.Y"/></dt>
	/// <dd>The y axis.</dd>
	/// <dt><see cref="Fusion.Scripting.EDirection.Z"/></dt>
	/// <dd>The z axis.</dd>
	/// </dl>	
	public enum EDirection
	{
		/// <summary>The x axis.</summary>
		X = 0,
		/// <summary>The y axis.</summary>
		Y = 1,
		/// <summary>The z axis.</summary>
		Z = 2
	}
	
	/// <summary>
	/// Type of discount.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EDiscountType.Global"/></dt>
	/// <dd>A global discount can be set that is then used when called from CutPlaceABlock or PlacedBlock.
	/// This discount applies to all products.</dd>
	/// <dt><see cref="Fusion.Scripting.EDiscountType.ByManufacturer"/></dt>
	/// <dd>A discount that applies to a specific manufacturer.</dd>
	/// <dt><see cref="Fusion.Scripting.EDiscountType.ByCategory"/></dt>
	/// <dd>A discount that applies to a range of products as defined by a report category. The category
	/// can then be retrieved from the block using
	/// <see cref="WelriBex.LICADD.Products.Block.GetParentCategory"/> when interrogating a real block or 
	/// <see cref="WelriBex.LICADD.Products.VirtualBlock.GetParentCategory"/> for a virtual block.</dd>
	/// </dl>	
	public enum EDiscountType
	{
		/// <summary>Global.</summary>
		Global = 0,
		/// <summary>For a manufacturer.</summary>
		ByManufacturer = 1,
		/// <summary>For a category specified by <see cref="Fusion.Scripting.EReportCategory"/>.</summary>
		ByCategory = 2	
	}

	/// <summary>
	/// Specifies the type of data to retrieve from a drawing.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EDrawType.Meshed"/></dt>
	/// <dd>Draw 2D geometry for installation views, 3D geometry for other views.</dd>
	/// <dt><see cref="Fusion.Scripting.EDrawType.Native"/></dt>
	/// <dd>Draw native geometry.</dd>
	/// </dl>	
	public enum EDrawType
	{
		/// <summary>Draw 2D geometry for installation views, 3D geometry for other views.</summary>
		Meshed = 0,
			
		/// <summary>Draw native geometry.</summary>
		Native = 1,
	}

	/// <summary>
	/// Specifies the reason for duplicating a room. Used internally by the transfer() methods.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EDuplicationContext.ChangeCatalogueRoom"/></dt>
	/// <dd>Duplication context is for a room caused by changing the catalogue.
	/// This context will be sent in the plc command CutPlcDuplicatingRoom. You can
	/// check for this context using WelriBex.LICADD.Room.CheckArgumentsToPlcDuplicatingRoom(WelriBex.LICADD.EDuplicationContext, WelriBex.LICADD.Room).
	/// You use WelriBex.LICADD.Room.CheckArgumentsToPlcDuplicatingRoom(WelriBex.LICADD.EDuplicationContext, WelriBex.LICADD.Room) in your 
	/// interrogation code to determine the reason for the room being duplicated. It is type safe, unlike the method it 
	/// replaces.</dd>
	/// <dt><see cref="Fusion.Scripting.EDuplicationContext.MirrorRoom"/></dt>
	/// <dd>Duplication context is for a mirror caused by the user mirroring the room.
	/// This context will be sent in the plc command CutPlcDuplicatingRoom. You can check for this context using 
	/// WelriBex.LICADD.Room.CheckArgumentsToPlcDuplicatingRoom(WelriBex.LICADD.EDuplicationContext, WelriBex.LICADD.Room). You use WelriBex.LICADD.Room.CheckArgumentsToPlcDuplicatingRoom(WelriBex.LICADD.EDuplicationContext, WelriBex.LICADD.Room) 
	/// in your interrogation code to determine the reason for the room being duplicated. It is type safe, unlike the 
	/// method it replaces.</dd>
	/// <dt><see cref="Fusion.Scripting.EDuplicationContext.SaveAsRoom"/></dt>
	/// <dd>Duplication context is for a saveas room. This context will be sent in the plc command CutPlcDuplicatingRoom.
	/// You can check for this context using WelriBex.LICADD.Room.CheckArgumentsToPlcDuplicatingRoom(WelriBex.LICADD.EDuplicationContext, WelriBex.LICADD.Room).
	/// You use WelriBex.LICADD.Room.CheckArgumentsToPlcDuplicatingRoom(WelriBex.LICADD.EDuplicationContext, WelriBex.LICADD.Room) in your interrogation code to 
	/// determine the reason for the room being duplicated. It is type safe, unlike the method it replaces.</dd>
	/// </dl>	
	public enum EDuplicationContext
	{
		/// <summary>Duplicating room to change catalogue.</summary>
		ChangeCatalogueRoom = 0,
		/// <summary>Duplicating to create a mirror room.</summary>
		MirrorRoom = 1,
		/// <summary>Duplicating to create a save as room.</summary>
		SaveAsRoom = 2
	}
	
	/// <summary>
	/// Specifies the file type of an export.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EExportType.HPGL2"/></dt>
	/// <dd>Export of view to an HPGL2 (print production) format file. Only plan and elevation 
	/// views are permitted for this format export.</dd>
	/// <dt><see cref="Fusion.Scripting.EExportType.DXF"/></dt>
	/// <dd>Export of view to an DXF format file. Only plan and elevation 
	/// views are permitted for this format export.</dd>
	/// <dt><see cref="Fusion.Scripting.EExportType.WMF"/></dt>
	/// <dd>Export of view to an WMF (Windows metafile) format file.</dd>
	/// <dt><see cref="Fusion.Scripting.EExportType.EMF"/></dt>
	/// <dd>Export of view to an EMF (Enhanced Windows metafile) format file.</dd>
	/// </dl>	
	public enum EExportType 
	{
		/// <summary>Print production HPGL2 format export of view.</summary>
		HPGL2 = 1,
		/// <summary>Computer aided design DXF format export of view.</summary>
		DXF = 2,
		/// <summary>Microsoft Windows WMF format export of view.</summary>
		WMF = 4,
		/// <summary>Microsoft Windows EMF format export of view.</summary>
		EMF = 3
	}

	/// <summary>
	/// Specifies the factor prices available for blocks and units.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EFactorType.Trade"/></dt>
	/// <dd>The trade factor value.</dd>
	/// <dt><see cref="Fusion.Scripting.EFactorType.Retail"/></dt>
	/// <dd>The retail factor value.</dd>
	/// </dl>	
	public enum EFactorType
	{
		/// <summary>Trade</summary>
		Trade = 0,
		/// <summary>Retail</summary>
		Retail = 1,
		/// <summary>Points</summary>.
		Points = 4
	}
			
	/// <summary>
	/// Specifies the result of a request for worktop edges.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EGetWorktopEdgesStatus.EdgesReturnedSuccessfully"/></dt>
	/// <dd>Information was returned successfully.</dd>
	/// <dt><see cref="Fusion.Scripting.EGetWorktopEdgesStatus.NoWorktopsFound"/></dt>
	/// <dd>No worktop surfaces could be found anywhere in the room.</dd>
	/// <dt><see cref="Fusion.Scripting.EGetWorktopEdgesStatus.InvalidSurfaceInWorktop"/></dt>
	/// <dd>TA worktop had an edge count that didn't match the number of surfaces. In reality this
	/// means the worktop had a hole or cut in it.</dd>
	/// <dt><see cref="Fusion.Scripting.EGetWorktopEdgesStatus.UnknownFailure"/></dt>
	/// <dd>An unknow error occurred.</dd>
	/// </dl>	
	public enum EGetWorktopEdgesStatus
	{
		/// <summary>Information returned successfully.</summary>	
		EdgesReturnedSuccessfully = 0,

		/// <summary>No worktop present in room.</summary>	
		NoWorktopsFound = 1,

		/// <summary>Worktop edge count and surfaces mismatch.</summary>	
		InvalidSurfaceInWorktop = 2,

		/// <summary>Unknown failure.</summary>	
		UnknownFailure = 3		
	}

	/// <summary>
	/// Specifies the hand of the unit.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EHanding.None"/></dt>
	/// <dd>No handing, ie, left-right. Applies to units where they cannot be mirrored.</dd>
	/// <dt><see cref="Fusion.Scripting.EHanding.Left"/></dt>
	/// <dd>Left handed unit. Unit has a hand.</dd>
	/// <dt><see cref="Fusion.Scripting.EHanding.Right"/></dt>
	/// <dd>Right handed unit. Unit has a hand.</dd>
	/// <dt><see cref="Fusion.Scripting.EHanding.Both"/></dt>
	/// <dd>Both a left and right handed unit can be produced from this unit.</dd>
	/// </dl>	
	/// <p>Used by <see cref="WelriBex.LICADD.Products.Block.GetHanding"/> and 
	/// <see cref="WelriBex.LICADD.Products.Block.SetHanding"/> to return/set the hand of the block.</p>
	public enum EHanding
	{
		/// <summary>No handing, ie, left-right. Applies to units where they cannot be mirrored.</summary>	
		None = 0,
		/// <summary>Left handed unit. Unit has a hand.</summary>	
		Left = 1,
		/// <summary>Right handed unit. Unit has a hand.</summary>	
		Right = 2,
		/// <summary>Both a left and right handed unit can be produced from this unit.</summary>	
		Both = 3
	}

	/// <summary>
	/// Specifies the image clarity of the installation view image.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EIllustrationType.Small"/></dt>
	/// <dd>Produce a small installation image.</dd>
	/// <dt><see cref="Fusion.Scripting.EIllustrationType.Medium"/></dt>
	/// <dd>Produce a medium installation image.</dd>
	/// <dt><see cref="Fusion.Scripting.EIllustrationType.Large"/></dt>
	/// <dd>Produce a large installation image.</dd>
	/// </dl>	
	public enum EIllustrationType
	{
		/// <summary>Produce a small image.</summary>
		Small = 0,
		/// <summary>Produce a medium image.</summary>
		Medium = 1,
		/// <summary>Produce a large image.</summary>
		Large = 2
	}
	
	/// <summary>
	/// Specifies the file type of the texture maps produced.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EImageType.None"/></dt>
	/// <dd>No image type specified.</dd>
	/// <dt><see cref="Fusion.Scripting.EImageType.Bitmap"/></dt>
	/// <dd>Produce a Bitmap format (MS Windows BMP).</dd>
	/// <dt><see cref="Fusion.Scripting.EImageType.Jpeg"/></dt>
	/// <dd>Jpeg file (.JPG) format (not currently supported).</dd>
	/// <dt><see cref="Fusion.Scripting.EImageType.LightworksImage"/></dt>
	/// <dd>Produce a LightWave (.IMG) image.</dd>
	/// <dt><see cref="Fusion.Scripting.EImageType.PNG"/></dt>
	/// <dd>Produce a Portable Network Graphics format (very compressed) image (not currently supported).</dd>
	/// </dl>	
	public enum EImageType
	{
		/// <summary>No image type specified.</summary>
		None = 0,
		/// <summary>Produce a Bitmap format (MS Windows BMP).</summary>
		Bitmap = 1,
		/// <summary>Produce a Jpeg file (.JPG) format (not currently supported)</summary>
		Jpeg = 2,
		/// <summary>Produce a LightWave (.IMG) image (not currently supported).</summary>
		LightworksImage = 3,
		/// <summary>Produce a Portable Network Graphics format (very compressed) image (not currently supported).</summary>
		PNG = 4,
		/// <summary>High Dynamic Range (floating point data for each pixel) image format.</summary>
		HDR = 6
	}

	/// <summary>
	/// Type of justifications allowed for text rendering.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EJustification.Left"/></dt>
	/// <dd>Justify to the left.</dd>
	/// <dt><see cref="Fusion.Scripting.EJustification.Right"/></dt>
	/// <dd>Justify to the right.</dd>
	/// <dt><see cref="Fusion.Scripting.EJustification.Centre"/></dt>
	/// <dd>Centre justification.</dd>
	/// </dl>	
	public enum EJustification
	{
		/// <summary>Justify left.</summary>
		Left = 0,
		/// <summary>Justify right.</summary>
		Right = 1,
		/// <summary>Justify centre.</summary>
		Centre = 2
	}


	/// <summary>
	/// Specifies the type of CAD layer to search on.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.ELayerType.RoomDefault"/></dt>
	/// <dd>Room default layers.</dd>
	/// <dt><see cref="Fusion.Scripting.ELayerType.UserDefined"/></dt>
	/// <dd>User defined layers.</dd>
	/// <dt><see cref="Fusion.Scripting.ELayerType.Catalogue"/></dt>
	/// <dd>Catalogue default layers.</dd>
	/// </dl>	
	public enum ELayerType
	{
		/// <summary>Room default layers.</summary>
		RoomDefault = 0,
		/// <summary>User defined layers.</summary>
		UserDefined = 1,
		/// <summary>Catalogue default layers.</summary>
		Catalogue = 2
	}

	/// <summary>
	/// Specifies the type of LinkList to use.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.ELinkListType.BalanceGroup"/></dt>
	/// <dd>Retrieve units interrogated for the purpose of balance group rendering.
	/// <b>Read only.</b></dd>
	/// <dt><see cref="Fusion.Scripting.ELinkListType.ByType"/></dt>
	/// <dd>Retrieve units interrogated sorted by type. <b>Write only.</b></dd>
	/// <dt><see cref="Fusion.Scripting.ELinkListType.Component"/></dt>
	/// <dd>Retrieve components interrogated. <b>Write only.</b></dd>
	/// <dt><see cref="Fusion.Scripting.ELinkListType.UnitList"/></dt>
	/// <dd>Retrieve units interrogated. <b>Read only.</b></dd>
	/// <dt><see cref="Fusion.Scripting.ELinkListType.Block"/></dt>
	/// <dd>Retrieve blocks interrogated in the complex. <b>Read only.</b></dd>
	/// <dt><see cref="Fusion.Scripting.ELinkListType.SidePanel"/></dt>
	/// <dd>Retrieve side panels interrogated. <b>Write only.</b></dd>
	/// </dl>	
	public enum ELinkListType
	{
		/// <summary>Retrieve units interrogated sorted by type.</summary>
		ByType = 2,
			
		/// <summary>Retrieve units interrogated.</summary>
		UnitList = 1,
			
		/// <summary>Retrieve components interrogated</summary>
		Component = 3,
		
		/// <summary>Retrieve blocks interrogated in the complex.</summary>
		Block = 6,
			
		/// <summary>Retrieve side panels interrogated.</summary>
		SidePanel = 5,
		
		/// <summary>Retrieve units interrogated for the purpose of balance group rendering.</summary>
		BalanceGroup = 1001
	}

	/// <summary>
	/// Specifies the final destination for named products.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.Unspecified"/></dt>
	/// <dd>Product is as any range, ie, kitchen furniture, or bedroom furniture.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.Worktop"/></dt>
	/// <dd>Product is a worktop and any associated splashback.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.BathroomFurniture"/></dt>
	/// <dd>Product is a bathroom furniture unit.</dd>	
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.Appliance"/></dt>
	/// <dd>Product is an appliance eg, white goods.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.KitchenFurniture"/></dt>
	/// <dd>Product is a kitchen furniture unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.OfficeFurniture"/></dt>
	/// <dd>Product is an office furniture unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.UpholsteredFurniture"/></dt>
	/// <dd>Product is an upholstered furniture unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.Sanitary"/></dt>
	/// <dd>Product is a sanitary unit, ie, sinks and tubs.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.LivingRoomFurniture"/></dt>
	/// <dd>Product is a living room furniture unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EManfBranchId.Accessory"/></dt>
	/// <dd>Product is an accessory.</dd>
	/// </dl>	
	public enum EManfBranchId
	{
		/// <summary>
		/// The value 0 is also default(EManfBranchId), so an unset field reads as Unspecified
		/// rather than as a real branch.
		/// </summary>
		Unspecified = 0,
		/// <summary>
		/// Worktop here is 1, while EReportCategory.Worktop is 5. Convert between the two by name,
		/// never by casting the integer.
		/// </summary>
		Worktop = 1,
		BathroomFurniture = 2,
		/// <summary>
		/// Appliance here is 3, while EReportCategory.Appliance is 7. The same name holds different
		/// numbers in the two enums.
		/// </summary>
		Appliance = 3,
		KitchenFurniture = 4,
		OfficeFurniture = 5,
		UpholsteredFurniture = 6,
		Sanitary = 7,
		LivingRoomFurniture = 8,
		/// <summary>
		/// Accessory here is 9, while EReportCategory.Accessory is 8.
		/// </summary>
		Accessory = 9
	}

	/// <summary>
	/// Specifies the type of parameter to modify.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.OrderCode"/></dt>
	/// <dd>Order Code field.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.ShortDescription"/></dt>
	/// <dd>Short description field.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.RecommendedDescription"/></dt>
	/// <dd>Recommended description field.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.LongDescription"/></dt>
	/// <dd>Long description field.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.PlanningTextDescription"/></dt>
	/// <dd>Planning text field.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.Dimensions"/></dt>
	/// <dd>Width, depth and height fields.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.SeriesIndependentPricing"/></dt>
	/// <dd>Trade and retail price fields.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.SeriesDependentPricing"/></dt>
	/// <dd>If the block is a highlight (and price series independent) it allows settings its series dependent price.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.UnitType"/></dt>
	/// <dd>Unit type field.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.PreferredProduct"/></dt>
	/// <dd>Preferred product field.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.BlockPreRequisites"/></dt>
	/// <dd>Pre-requisites list for this block.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.BlockRules"/></dt>
	/// <dd>Component rules for this block.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.Linking"/></dt>
	/// <dd>Set the rule to link or never link.</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.KeepOriginalGraphicInfo"/></dt>
	/// <dd>This instructs the graphics engine in the very simplest of terms, that generally speaking, if
	/// a user resized the unit, keep the graphic connected to this hence perform a planar mapping 
	/// along the block, otherwise allow the graphic to stretch along the blocks dimensions (default).</dd>
	/// <dt><see cref="Fusion.Scripting.EModifyGroup.BlockData"/></dt>
	/// <dd>Retrieve extended general information about the block.</dd>
	/// </dl>	
	public enum EModifyGroup
	{
		/// <summary>
		/// The groups run without gaps from 0 to 14. Appending new members after 14 leaves existing
		/// values unchanged, but inserting one would shift every later value.
		/// </summary>
		OrderCode = 0,
		/// <summary>
		/// The description groups are offset by one from EDescriptionType. For example, Short=0
		/// there matches ShortDescription=1 here, and casting EDescriptionType.Long (2) gives
		/// RecommendedDescription, so map between the enums by name.
		/// </summary>
		ShortDescription = 1,
		RecommendedDescription = 2,
		LongDescription = 3,
		/// <summary>
		/// PlanningTextDescription is 4 here, while EDescriptionType.PlanningText is 3.
		/// </summary>
		PlanningTextDescription = 4,
		Dimensions = 5,
		/// <summary>
		/// SeriesIndependentPricing covers the trade and retail price fields.
		/// SeriesDependentPricing at 7 is the separate group for the series dependent price.
		/// </summary>
		SeriesIndependentPricing = 6,
		SeriesDependentPricing = 7,
		UnitType = 8,
		PreferredProduct = 9,
		BlockPreRequisites = 10,
		BlockRules = 11,
		Linking = 12,
		KeepOriginalGraphicInfo = 13,
		BlockData = 14,
	}


	/// <summary>
	/// Specifies the type of object for the class method.
	///</summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EObjectClass.UndefinedType"/></dt>
	/// <dd>Undefined type.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.StandardUnit"/></dt>
	/// <dd>Standard unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.WallType"/></dt>
	/// <dd>A new wall.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.DoorType"/></dt>
	/// <dd>A new door.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.WindowType"/></dt>
	/// <dd>A new window.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.CeilingType"/></dt>
	/// <dd>A new ceiling.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.ComponentType"/></dt>
	/// <dd>A new component.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.FloorType"/></dt>
	/// <dd>A new floor.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.RoomParameterUnit"/></dt>
	/// <dd>A document parameter unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.InstructionType"/></dt>
	/// <dd>An installation instruction.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.ModifierType"/></dt>
	/// <dd>A risk assessment modifier.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.UpchargePrCType"/></dt>
	/// <dd>An upcharge price modifier.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.SurchargePrcType"/></dt>
	/// <dd>A surcharge price modifier.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.InstallationType"/></dt>
	/// <dd>An installation node.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.NonStandardUnit"/></dt>
	/// <dd>A non-standard unit.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.Tile"/></dt>
	/// <dd>A tile.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.VirtualWallClass"/></dt>
	/// <dd>Virtual walls that span an area of the room.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.NicheClass"/></dt>
	/// <dd>Work area definitions to stops 3D Kitchen trying to calculate intersection volumes for joined 
	/// walls in this area of kitchen for worktop area determination.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.SlopedCeilingClass"/></dt>
	/// <dd>Sloped ceilings.</dd>
	/// <dt><see cref="Fusion.Scripting.EObjectClass.CatParameterUnit"/></dt>
	/// <dd>A document parameter unit.</dd>
	/// </dl>	
	public enum EObjectClass
	{
		/// <summary>
		/// The value 0 is also default(EObjectClass), so an unset field reads as UndefinedType.
		/// </summary>
		UndefinedType = 0,
		StandardUnit = 1,
		WallType = 2,
		DoorType = 3,
		WindowType = 4,
		/// <summary>
		/// The values are not in numeric order here: CeilingType is 6, ComponentType is 7 and
		/// FloorType is 5. Each number from 0 to 18 is used once.
		/// </summary>
		CeilingType = 6,
		ComponentType = 7,
		/// <summary>
		/// FloorType takes 5, the value left between WindowType (4) and CeilingType (6).
		/// </summary>
		FloorType = 5,
		/// <summary>
		/// RoomParameterUnit is 5001, far outside the 0 to 18 run. A range check over the small
		/// values will not include it.
		/// </summary>
		RoomParameterUnit = 5001,
		InstructionType = 8,
		ModifierType = 10,
		/// <summary>
		/// UpchargePrCType is 9 and comes before ModifierType (10) in numeric order, even though it
		/// is listed after it.
		/// </summary>
		UpchargePrCType = 9,
		/// <summary>
		/// SurchargePrcType is 11, one above ModifierType, and differs from UpchargePrCType only in
		/// its value and the case of its name.
		/// </summary>
		SurchargePrcType = 11,
		InstallationType = 12,
		NonStandardUnit = 13,
		Tile = 14,
		VirtualWallClass = 15,
		NicheClass = 16,
		SlopedCeilingClass = 17,
		/// <summary>
		/// CatParameterUnit is documented like RoomParameterUnit as a document parameter unit, but
		/// its value is 18, not 5001, so the two never compare equal.
		/// </summary>
		CatParameterUnit = 18,
	}


	/// <summary>
	/// Specifies the reason for calling the NewRoom or OpenCreateRoom lifecycle function.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EOpenCreateRoomReason.RoomOpened"/></dt>
	/// <dd>Reason for lifecycle function is that a room has been opened.</dd>
	/// <dt><see cref="Fusion.Scripting.EOpenCreateRoomReason.NewRoom"/></dt>
	/// <dd>Reason for lifecycle function was to produce a new room.</dd>
	/// <dt><see cref="Fusion.Scripting.EOpenCreateRoomReason.ChangeCatalogue"/></dt>
	/// <dd>Reason for lifecycle function was to change the catalogue (used a duplicate).</dd>
	/// <dt><see cref="Fusion.Scripting.EOpenCreateRoomReason.MirrorRoom"/></dt>
	/// <dd>Reason for lifecycle function was to mirror the room (used a duplicate).</dd>
	/// </dl>	
	public enum EOpenCreateRoomReason
	{
		/// <summary>Opening room from file.</summary>
		RoomOpened = 0,
		/// <summary>Creating new room.</summary>
		NewRoom = 1,
		/// <summary>Changing the catalogue.</summary>
		ChangeCatalogue = 2,
		/// <summary>Mirroring a new room.</summary>
		MirrorRoom = 3
	}
	
	/// <summary>
	/// Specifies a predefined print output type.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EPredefinedPrintType.InstallationView"/></dt>
	/// <dd>Print form for the installation view.</dd>
	/// <dt><see cref="Fusion.Scripting.EPredefinedPrintType.TilingView"/></dt>
	/// <dd>Print form for the tiling view.</dd>
	/// <dt><see cref="Fusion.Scripting.EPredefinedPrintType.WorktopSinglePage"/></dt>
	/// <dd>Print form for the worktop view single page.</dd>
	/// <dt><see cref="Fusion.Scripting.EPredefinedPrintType.WorktopMultiPage"/></dt>
	/// <dd>Print form for the worktop view multi-page.</dd>
	/// <dt><see cref="Fusion.Scripting.EPredefinedPrintType.AutoGeneratedNamedElevationViews"/></dt>
	/// <dd>Print form for the worktop automatically generated elevation views.</dd>
	/// </dl>	
	public enum EPredefinedPrintType
	{
		/// <summary>Kitchen Installation view.</summary>
		InstallationView = 5,
		/// <summary>Print form for the tiling view.</summary>
		TilingView = 6,
		/// <summary>Worktop plan view for single pages sheet.</summary>
		WorktopSinglePage = 7,
		/// <summary>Worktop plan view with multi page sheets.</summary>
		WorktopMultiPage = 8,
		/// <summary>Auto-generated elevations.</summary>
		AutoGeneratedNamedElevationViews = 9
	}

	/// <summary>
	/// Specifies the price stage to search for in factor lists.
	/// </summary>
	/// <p>You use this enumerated type when obtaining a block's factor price defined in a price stage
	/// table. Sometimes you may use nondefault price stages defined in the room database. Use this enumerated
	/// type to obtain the global factor pricing using the default price stages.</p>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EPriceStageType.Basic"/></dt>
	/// <dd>Basic price record in price stage table.</dd>	
	/// <dt><see cref="Fusion.Scripting.EPriceStageType.Trade"/></dt>
	/// <dd>Trade price record in price stage table.</dd>
	/// <dt><see cref="Fusion.Scripting.EPriceStageType.Retail"/></dt>
	/// <dd>Retail price record in price stage table.</dd>
	/// </dl>	
	public enum EPriceStageType 
	{
		/// <summary>Basic record in price stage table.</summary>
		Basic = 0,

		/// <summary>Trade record in price stage table.</summary>
		Trade = 1,

		/// <summary>Retail record in price stage table.</summary>
		Retail = 2
	}

	/// <summary>
	/// Specifies the type of price stage record to retrieve from global house prices.
	/// </summary>
	/// <p>Use this enumerated type when obtaining a house price defined in the global 
	/// house price table.</p>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EPriceTableType.Standard"/></dt>
	/// <dd>Standard price entry in the house price stage table.</dd>	
	/// <dt><see cref="Fusion.Scripting.EPriceTableType.Minimum"/></dt>
	/// <dd>Minimum price entry in the house price stage table.</dd>
	/// <dt><see cref="Fusion.Scripting.EPriceTableType.Maximum"/></dt>
	/// <dd>Maximum price entry in the house price stage table.</dd>
	/// </dl>	
	public enum EPriceTableType
	{
		/// <summary>Standard record in house price table.</summary>
		Standard = 0,
		/// <summary>Minimum record in house price table.</summary>
		Minimum = 1,
		/// <summary>Maximum record in house price table.</summary>
		Maximum = 2
	}
	
	/// <summary>
	/// Specifies the currency to retrieve the value in.
	/// </summary>
	/// <p>You can use this enumerated type to retrieve product and component prices. You must
	/// call them using the correct enumerated value to retrieve prices in Euros (EPriceType.Euro)
	/// or prices in the native unit currency (EPriceType.Native).</p>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EPriceType.Default"/></dt>
	/// <dd>Reference the default prices in the components or products.</dd>
	/// <dt><see cref="Fusion.Scripting.EPriceType.Euro"/></dt>
	/// <dd>Reference the Euro prices in the products or components.</dd>
	/// <dt><see cref="Fusion.Scripting.EPriceType.Native"/></dt>
	/// <dd>Reference the native currency prices in the products or components.</dd>
	/// </dl>	
	public enum EPriceType
	{
		/// <summary>Price in native currency.</summary>	
		Native = 0,

		/// <summary>Price in Euro.</summary>	
		Euro = 1,
		
		/// <summary>Price using the defaults.</summary>	
		Default = 2
	}
		
	/// <summary>
	/// Specifies the report category type for a block, ie, the bill report category.
	/// </summary>
	/// <p>This enumerated type defines all report category values and can be set using 
	/// <see cref="WelriBex.LICADD.Products.Block.SetReportCategory"/> or retrieved using 
	/// <see cref="WelriBex.LICADD.Products.Block.GetReportCategory"/>.</p>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EReportCategory.KitchenUnit"/></dt>
	/// <dd>Kitchen unit product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.BedroomUnit"/></dt>
	/// <dd>Bedroom unit product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.BathroomUnit"/></dt>
	/// <dd>Bathroom unit product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Decorative"/></dt>
	/// <dd>Decorative product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Worktop"/></dt>
	/// <dd>Worktop product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.SolidSurface"/></dt>
	/// <dd>Solid surface product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.SanitaryWare"/></dt>
	/// <dd>Sanitary ware product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.TableChair"/></dt>
	/// <dd>Table chair product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Service"/></dt>
	/// <dd>Service product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Cupboard"/></dt>
	/// <dd>Cupboard product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Appliance"/></dt>
	/// <dd>Appliance product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Accessory"/></dt>
	/// <dd>Accessory product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.ApplianceFreestanding"/></dt>
	/// <dd>Freestanding product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Component"/></dt>
	/// <dd>Component product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Terms"/></dt>
	/// <dd>Terms product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Sundry"/></dt>
	/// <dd>Sundry product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Fixture"/></dt>
	/// <dd>Fixture product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.StudyUnit"/></dt>
	/// <dd>Study unit product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Lighting"/></dt>
	/// <dd>Lighting product category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Miscellaneous"/></dt>
	/// <dd>Miscellaneous.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.SinkAndTap"/></dt>
	/// <dd>SinkAndTap.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Fitting"/></dt>
	/// <dd>Fitting category.</dd> 
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Delivery"/></dt>
	/// <dd>Delivery category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.Block"/></dt>
	/// <dd>Block category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.BuildingWorks"/></dt>
	/// <dd>Building works category.</dd>
	/// <dt><see cref="Fusion.Scripting.EReportCategory.RecyclingCharge"/></dt>
	/// <dd>Recycling charge category.</dd>
	/// </dl>	
	public enum EReportCategory
	{
		/// <summary>KitchenUnit</summary>
		KitchenUnit = 1,
		/// <summary>BedroomUnit</summary>
		BedroomUnit = 2,
		/// <summary>BathroomUnit</summary>
		BathroomUnit = 3,
		/// <summary>Decorative</summary>
		Decorative = 4,
		/// <summary>Worktop</summary>
		Worktop = 5,
		/// <summary>SolidSurface</summary>
		SolidSurface = 23,
		/// <summary>SanitaryWare</summary>
		SanitaryWare = 6,
		/// <summary>TableChair</summary>
		TableChair = 9,
		/// <summary>Service</summary>
		Service = 11,
		/// <summary>Cupboard</summary>
		Cupboard = 10,
		/// <summary>Appliance</summary>
		Appliance = 7,
		/// <summary>Accessory</summary>
		Accessory = 8,
		/// <summary>ApplianceFreestanding</summary>
		ApplianceFreestanding = 21,
		/// <summary>Component</summary>
		Component = 20,
		/// <summary>Terms</summary>
		Terms = 19,
		/// <summary>Sundry</summary>
		Sundry = 17,
		/// <summary>Fixture</summary>
		Fixture = 16,
		/// <summary>StudyUnit</summary>
		StudyUnit = 22,
		/// <summary>Lighting</summary>
		Lighting = 24,
		/// <summary>Miscellaneous.</summary>
		Miscellaneous = 14,
		/// <summary>SinkAndTap.</summary>
		SinkAndTap = 18,
		/// <summary>Fitting category.</summary> 
		Fitting = 12,
		/// <summary>Delivery category.</summary>
		Delivery = 13,
		/// <summary>Block category.</summary>
		Block = 15,
		/// <summary>Building works category.</summary>
		BuildingWorks = 25,
		/// <summary>Recycling charge category.</summary>
		RecyclingCharge = 26
	}

	/// <summary>
	/// Specifies the shader type.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EShaderType.Material"/></dt>
	/// <dd>Material shader type.</dd>
	/// <dt><see cref="Fusion.Scripting.EShaderType.LightShader"/></dt>
	/// <dd>Light shader type.</dd>
	/// <dt><see cref="Fusion.Scripting.EShaderType.BackShader"/></dt>
	/// <dd>Back shader type.</dd>
	/// <dt><see cref="Fusion.Scripting.EShaderType.ForeShader"/></dt>
	/// <dd>Fore shader type.</dd>
	/// <dt><see cref="Fusion.Scripting.EShaderType.Texture"/></dt>
	/// <dd>Texture shader type.</dd>
	/// </dl>	
	public enum EShaderType
	{
		/// <summary>A material.</summary>
		Material = 1,
		/// <summary>GetLightShaderList.</summary>
		LightShader = 2,
		/// <summary>New in 4.1.</summary>
		BackShader = 3,
		/// <summary>New in 4.1.</summary>
		ForeShader = 4,
		/// <summary>A texture.</summary>
		Texture = 5
	}

	/// <summary>
	/// Specifies the surface type.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Alias"/></dt>
	/// <dd>Aliased to another surface.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Cone"/></dt>
	/// <dd>A cone.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Cylinder"/></dt>
	/// <dd>A cylinder.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Disk"/></dt>
	/// <dd>A disk</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.ExtrudedHermiteSpline"/></dt>
	/// <dd>A curved edge.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.HermiteSpline"/></dt>
	/// <dd>A hermite spline.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Invalid"/></dt>
	/// <dd>Invalid.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Light"/></dt>
	/// <dd>A light source.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Paraboloid"/></dt>
	/// <dd>A parabaloid.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Polygon"/></dt>
	/// <dd>A polygon.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Sphere"/></dt>
	/// <dd>A sphere.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.Torus"/></dt>
	/// <dd>A torus.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.CatmullRomSplinePatch"/></dt>
	/// <dd>A patch of surfaces.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.ConcaveHermiteSpline"/></dt>
	/// <dd>A concave spline.</dd>
	/// <dt><see cref="Fusion.Scripting.ESurfaceType.TriangleMesh"/></dt>
	/// <dd>A triangulated mesh.</dd> 
	/// </dl>	
	public enum ESurfaceType
	{
		/// <summary>Alias surface.</summary>
		Alias = 1,
		/// <summary>HermiteSpline.</summary>
		HermiteSpline = 12,
		/// <summary>ExtrudedHermiteSpline.</summary>
		ExtrudedHermiteSpline = 13,
		/// <summary>Invalid.</summary>
		Invalid = 0,
		/// <summary>Light.</summary>
		Light = 21,
		/// <summary>A polygon.</summary>
		Polygon = 22,
		/// <summary>GetSphere.</summary>
		Sphere = 23,
		/// <summary>New in 4.1.</summary>		
		Cylinder = 24,
		/// <summary>New in 4.1.</summary>
		Cone = 25,
		/// <summary>New in 4.1.</summary>
		Torus = 26,
		/// <summary>New in 4.1.</summary>
		Paraboloid = 28,
		/// <summary>New in 4.1.</summary>
		Disk = 27,
		/// <summary>New in 4.1.</summary>
		CatmullRomSplinePatch = 29,
		/// <summary>New in 4.1.</summary>
		TriangleMesh = 30,
		/// <summary>New in 4.1.</summary>
		ConcaveHermiteSpline = 20
	}

	/// <summary>
	/// Specifies the measuring unit to use.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EUnitType.Imperial32"/></dt>
	/// <dd>Imperial nominal 1/32nd units.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.Imperial100"/></dt>
	/// <dd>Imperial 1/100th decimal inches units, ie, twelfths.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.MetricMM"/></dt>
	/// <dd>Metric millimetre units.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.Null"/></dt>
	/// <dd>Null.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.Index"/></dt>
	/// <dd>Index.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.Points"/></dt>
	/// <dd>Points.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.Pica"/></dt>
	/// <dd>Pica.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.Imperial16"/></dt>
	/// <dd>Imperial 1/16th inches units.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.MetricCM"/></dt>
	/// <dd>Metric centimetre units.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.MetricMicron"/></dt>
	/// <dd>Metric micron units.</dd>
	/// <dt><see cref="Fusion.Scripting.EUnitType.MetricMetre"/></dt>
	/// <dd>Metric metre units.</dd>
	/// </dl>	
	/// <p>Note that metric is supported only and the only unit you will see in the 
	/// user interface is millimetres.</p>
	public enum EUnitType
	{
		/// <summary>Imperial 1/32nd inches.</summary>	
		Imperial32 = 1,

		/// <summary>Imperial 1/100th decimal inches units, ie, twelfths.</summary>	
		Imperial100 = 2,

		/// <summary>Imperial 1/16th inches units.</summary>	
		Imperial16 = 8,

		/// <summary>Metric millimetre units.</summary>	
		MetricMM = 0,

		/// <summary>Metric metre units.</summary>	
		MetricMetre = 10,

		/// <summary>New in 4.1.</summary>	
		MetricMicron = 9,

		/// <summary>New in 4.1.</summary>	
		MetricCM = 7,

		/// <summary>New in 4.1.</summary>	
		Pica = 6,

		/// <summary>New in 4.1.</summary>	
		Points = 5,

		/// <summary>Null.</summary>	
		Null = 3,
		
		/// <summary>Index.</summary>	
		Index = 4,
		
		/// <summary>New in 4.1.</summary>	
		VSInternal = 11

	}

	/// <summary>
	/// Specifies a view type in 3D Kitchen.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EViewType.Plan"/></dt>
	/// <dd>3D Kitchen plan view.</dd>
	/// <dt><see cref="Fusion.Scripting.EViewType.Elevation"/></dt>
	/// <dd>3D Kitchen elevation view.</dd>
	/// <dt><see cref="Fusion.Scripting.EViewType.Perspective"/></dt>
	/// <dd>3D Kitchen design view.</dd>
	/// <dt><see cref="Fusion.Scripting.EViewType.Report"/></dt>
	/// <dd>3D Kitchen formatted multi page print document or tiling view.</dd>
	/// <dt><see cref="Fusion.Scripting.EViewType.RoomDetails"/></dt>
	/// <dd>3D Kitchen room details view.</dd>
	/// <dt><see cref="Fusion.Scripting.EViewType.Invalid"/></dt>
	/// <dd>Not a valid view in 3D Kitchen.</dd>
	/// </dl>	
	public enum EViewType
	{
		/// <summary>Elevation view.</summary>
		Elevation = 1,
		/// <summary>Not a valid view.</summary>
		Invalid = -1,
		/// <summary>Perspective view.</summary>
		Perspective = 2,
		/// <summary>Plan view.</summary>
		Plan = 0,
		/// <summary>Report view.</summary>
		Report = 4,
		/// <summary>RoomDetails view.</summary>
		RoomDetails = 5
	}
	
	/// <summary>
	/// Specifies an edge type of a worktop.
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EWorktopEdgeType.StraightEdge"/></dt>
	/// <dd>A straight edge.</dd>
	/// <dt><see cref="Fusion.Scripting.EWorktopEdgeType.CutoutEdge"/></dt>
	/// <dd>A cutout edge.</dd>
	/// <dt><see cref="Fusion.Scripting.EWorktopEdgeType.HermiteSplineEdge"/></dt>
	/// <dd>A hermite spline edge.</dd>
	/// <dt><see cref="Fusion.Scripting.EWorktopEdgeType.ConcaveHermiteSplineEdge"/></dt>
	/// <dd>A concave hermite spline edge.</dd>
	/// </dl>	
	public enum EWorktopEdgeType
	{
		/// <summary>Straight edge.</summary>
		StraightEdge = 1,
		/// <summary>Cutout edge.</summary>
		CutoutEdge = 4,
		/// <summary>Hermite spline edge.</summary>
		HermiteSplineEdge = 2,
		/// <summary>Concave hermite spline edge.</summary>
		ConcaveHermiteSplineEdge = 3
	}

	/// <summary>
	/// Specifies the text coding type for reading the 3D Kitchen XML file (not the text strings within the XML file at the LICAD level).
	/// </summary>
	/// <p>The values allowed in this enumeration are as follows</p>
	/// <dl compact="yes">
	/// <dt><see cref="Fusion.Scripting.EXMLStreamType.UTF8"/></dt>
	/// <dd>Set to UTF8 text format file. Useful to preserve decorative characters if you intend
	/// to send out XML. Typically, UTF8 text takes up more storage space that UTF16 text.</dd>	
	/// <dt><see cref="Fusion.Scripting.EXMLStreamType.UTF16"/></dt>
	/// <dd>Set to UTF16 text format file. Usefull if you intend to display XML on non-Latin
	/// based computers.</dd>	
	/// <dt><see cref="Fusion.Scripting.EXMLStreamType.Windows1252"/></dt>
	/// <dd>Set to Windows 1252 text format file.</dd>
	/// </dl>	
	public enum EXMLStreamType
	{
		/// <summary>UTF-8.</summary>	
		UTF8 = 0,

		/// <summary>UTF-16.</summary>	
		UTF16 = 1,

		/// <summary>Windows 1252 text code page.</summary>	
		Windows1252 = 2
	}

	/// <summary>
	/// Specifies the kind of change reported by a modifier.
	/// </summary>
	public enum ModifierEvent
	{
		/// <summary>An item was added.</summary>
		Add = 1,
		/// <summary>An item was deleted.</summary>
		Delete = 2
	}
}
