/*
 * Declares the WCF service contract through which clients work with site plans and their drawings,
 * card templates and their items, alarm objects and alarm classes, event tasks, and lookup lists
 * of points, units, busses, devices, cameras and related objects. The interface holds no state or
 * logic, and each operation is a separate request handled by an implementing class. Every
 * operation declares ErrorInfo as its fault type, so failures reach the client as typed faults.
 * Results are shared data types or plain tuples and integers, whose meaning depends only on
 * agreement with the implementation.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Common;
using SiAuto = Brarario.Entities.Type;
using ILoc = SiPass.Interfaces.ID;
using WsSharedTypes;
using WsSiPass;
using SITE_PLAN = SiPass.Entities.SITE_PLAN;
using SP_ITEM = SiPass.Entities.SP_ITEM;
using CT = SiPass.Entities.CARDTEMPLATE;
using CTI = SiPass.Entities.CT_ITEM;
using Brarario.Common;
using Brarario.Entities;
using System;
using SiPass.Interfaces;
using SiPass.Common;
using SiPass.Entities;
using SiPass.Exception;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
	#region ISitePlanSvc

	/// <summary>
	/// ServiceContract makes this interface the contract that WCF exposes, and WebServiceSingleway
	/// attaches the relative path "/SiPass/SitePlan" for code that reads the attribute. Renaming an
	/// operation or changing its parameters or types changes the wire contract, so client proxies
	/// have to be rebuilt together with the service.
	/// </summary>
	[ServiceContract]
	[WebServiceSingleway(RelativePath = @"/SiPass/SitePlan")]
	public interface ISitePlanSvc
	{
		/// <summary>
		/// The FaultContract here, and on every later operation, lets the service raise an
		/// ErrorInfo detail that the client receives as FaultException&lt;ErrorInfo&gt; instead of
		/// an untyped fault.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<SitePlanInfo> GetSitePlans();

		/// <summary>
		/// Drawing size and version are plain ints, so the contract itself fixes no unit and no
		/// numbering scheme; both are set by the implementation.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetDrawingSize(DrawingId di);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetDrawingVersion(DrawingId di);

		/// <summary>
		/// The drawing content arrives as a Stream, which the client must read and close itself.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Stream GetDrawing(DrawingId di);

		/// <summary>
		/// Delete, rename and the three reads above all address a drawing through the same
		/// DrawingId. A rename passes the new name as a plain string next to the id.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void DelDrawing(DrawingId di);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void RenameDrawing(DrawingId di, string newDrawingName);

		/// <summary>
		/// The upload takes one message-typed argument rather than a DrawingId and separate values,
		/// so what it carries is defined by PutDrawingMessage.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void PutDrawing(PutDrawingMessage message);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		SitePlanInfo GetPlan(PlanId pi);

		/// <summary>
		/// A point is named here by an id paired with a type int. The alarm operations further down
		/// use the same pairing.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		SitePlanInfo GetPlanFromPoint(int pId, int pType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void PutPlan(PlanId pi, SitePlanInfo sitePlanInfo);

		/// <summary>
		/// Plan items are written as a whole sequence per PlanId rather than one item at a time.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void SetPlanItem(PlanId pi, IEnumerable<SitePlanItem> items);

		/// <summary>
		/// The count and the item list are separate calls. If the plan changes in between, a count
		/// read first may not match the length of the list that GetPlanItem returns.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetPlanItemCount(PlanId pi);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<SitePlanItem> GetPlanItem(PlanId pi);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void DeletePlan(PlanId pi);

		/// <summary>
		/// Tuple members have no names on the wire. Swapping two members of the same type in the
		/// implementation still deserializes without error but hands clients the wrong values. For
		/// example, exchanging the first and third int here would go unnoticed.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Tuple<int, string, int> GetCardTemplateDetails(int ctId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Tuple<int, int, int, int, int> GetCardTemplateItemDetails(string fileName);
		
		/// <summary>
		/// These counts look objects up by a file or template name string, not by numeric id.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CountSymbolAlarms(string symbolFileName);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CountInstructionAlarms(string instructionFileName);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CountCardTemplateEmployees(string cardTemplate);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CreateCardTemplate(string fileName);

		/// <summary>
		/// Creation and update are separate operations. Updates carry a lastUpdated int next to the
		/// ids, and the contract passes it through without defining it.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void UpdateCardTemplate(int ctId, string fileName, int lastUpdated);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CreateCardTemplateItem(int ctId, int itemId, int type);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void UpdateCardTemplateItem(int ctiId, int ctId, int itemId, int type, int lastUpdated);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CountSitePlanItemsByPoint(int pointId, int type);

		/// <summary>
		/// Each lookup list from here on returns pairs of an int and a string. Their roles come
		/// only from the implementation.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetPoints();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetPointGroups();
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetUnits();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetBusses();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetImageVerifications();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetAreas();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetFloors();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetDevices();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetCameras();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetDorInterlockingSets();

		/// <summary>
		/// This differs from GetPointSubtype further down, which also takes a unit id. The two are
		/// separate operations with separate names on the wire.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetPointSubType(int pointId); 

		/// <summary>
		/// The front and back crop updates address the template by name and take a float ratio.
		/// Removal, by contrast, uses the numeric ctId or ctiId.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void UpdateCardTemplFrontImgCrop(string cardTempl, float ratio);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void UpdateCardTemplBackImgCrop(string cardTempl, float ratio);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void DeleteCardTempl(int ctId);		

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void DeleteCardTemplItem(int ctiId);		

		/// <summary>
		/// The second parameter group repeats the point, unit, point-or-group flag, command id and
		/// command type of the first group under Off-suffixed names. Callers must keep both groups
		/// in the same order.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void AuditPlanBiStateShortcutChanged(string planName, bool bAdding, int nPointId, int nUnitId, bool bPointOrGroup, int nCmdId, 
			int nCmdType, int nPointIdOff, int nUnitIdOff, bool bPointOrGroupOff, int nCmdIdOff, int nCmdTypeOff);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void AuditPlanManualCmdShortcutChanged(string planName, bool bAdding, int nPointId, int nUnitId, bool bPointOrGroup, int nCmdId, int nCmdType);

		/// <summary>
		/// Like the other shortcut audit calls, this takes the plan name and a bAdding flag,
		/// followed by fields specific to the shortcut kind.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void AuditPlanOpenPlanShortcutChanged(string planName, bool bAdding, string pszName, string pszPath);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void AuditPlanEventTaskShortcutChanged(string planName, bool bAdding, string strName, int nEffectType, int nEffectCmdId, int nDestId, string strMessage, string strData);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void DeleteEventTask(int etId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetPointUnitType(int pointId);

		/// <summary>
		/// Sensor programs are filtered by a type and subtype pair, and each comes back as a
		/// five-member tuple.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<string, int, int, string, string>> GetSensorPrograms(int type, int subType);

		/// <summary>
		/// This carries the same effect type, destination, command, data and message fields as the
		/// event-task audit call, plus a broadcast id.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void PerformEventTaskDirect(int broadcastId, string name, int nEffectType, int lDestID, int lEffectCmdID, string szData, string szMessage);


		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetApbAreas();

		/// <summary>
		/// Communication status is looked up by an object type and object id pair and returned as a
		/// bare int.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetObjectCommStatus(int objectType, int objectId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CountDvrPointsInPointGroup(int pointGroupId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int CountModemUnits();

		/// <summary>
		/// Two forms of the same check exist: this one identifies the point by name, IsIatPointId
		/// by numeric id.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		bool IsIatPoint(string pointName, int pointType, int pointSubtype);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		bool IsIatPointId(int pointId, int pointType, int pointSubtype);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetTriggers();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetEffects();

		/// <summary>
		/// Unlike the neighbouring lookups, effect commands come back as four-member tuples.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int, string, int>> GetEffectCommands();

		/// <summary>
		/// The numbered suffixes keep the names distinct. WCF rejects two operations with the same
		/// name in one contract unless OperationContract.Name separates them, so merging these into
		/// overloads would need that setting.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_1(int pointType, bool cerPassUnit);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_2(int pointType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_3();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_4();
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_5();
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_6();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_7(int pointGroupType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_8();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_9();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_10();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_11();
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_12();
		
		/// <summary>
		/// Variants 13, 15, 16 and 17 return three-member tuples, while the rest return int and
		/// string pairs, so clients must match the right variant to the right tuple shape.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string, string>> GetSourcesOrDestionations_13();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSourcesOrDestionations_14();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string, string>> GetSourcesOrDestionations_15();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string, string>> GetSourcesOrDestionations_16();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string, string>> GetSourcesOrDestionations_17();

		/// <summary>
		/// From here on, single-object getters return a bare int looked up by id, and the meaning
		/// of that int is set by the implementation.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetBusByUnit(int unitId);
 
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetUnitPointsByType(int unitId, int pointType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetPointsByType(int pointType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetCCTVSequences();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetCCTVPresetsByCamera(int cameraId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetCCTVPatternsByPoint(int pointId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetSwitchers();

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetPointUnit(int pointId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string, string>> GetDVRSwitchers();

		/// <summary>
		/// The includeIpCamera flag widens or narrows the camera list for one switcher, and each
		/// result carries two extra ints beyond the id and name.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string, int, int>> GetDVRSwitcherCameras(int switcherId, bool includeIpCamera);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string>> GetDVRCameraPresets(int cameraId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetPointSubtype(int unitId, int pointId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, string, int>> GetPointsByTypeSubtype(int type, int subType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetPointType(int pointId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetPointGroupType(int pgId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetUnitType(int unitId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetBusType(int busId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetImageVerificationType(int ivId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetDeviceType(int deviceId);
		
		/// <summary>
		/// The numbered item getters for busses, units, devices and points each return int pairs
		/// for one parent id. Adding a variant needs a new distinct name, as with the source and
		/// destination lookups.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetBusItems_1(int busId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetBusItems_2(int busId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetUnitItems_1(int unitId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetUnitItems_2(int unitId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetUnitItems_3(int unitId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetUnitItems_4(int unitId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetUnitItems_5(int unitId);
		
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetDeviceItems_1(int deviceId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetDeviceItems_2(int deviceId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetDeviceItems_3(int deviceId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetDeviceItems_4(int deviceId);

 		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetPointItems_1(int pointId);
 
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetPointItems_2(int pointId);
	
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<int, int>> GetPointItems_3(int pointId);

		/// <summary>
		/// Readers for one anti-passback id come back as bare ints with no names attached.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<int> GetApbReaderIds(int apbId);

		/// <summary>
		/// This fetches alarm header and state pairs for many id and type pairs in one call, where
		/// GetAlarmObject fetches them for a single point.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<Tuple<AlarmInfoHeader, AlarmStateInfo>> BulkGetAlarmInfo(IEnumerable<Tuple<int, int>> pointIds);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Tuple<AlarmInfoHeader, AlarmStateInfo> GetAlarmObject(int pointId, int pointType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<int> GetAlarmAreaGroupComponents(int pointId, int pointType, IEnumerable<int> areaIds);

		/// <summary>
		/// State and the intrusion room number are plain ints passed through to the implementation
		/// unchanged.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void SecureAlarmObject(int pointId, int pointType, int state, int sintonyIntrusionRoomNumber);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void SendAlarmSintonyInputCommand(int pointId, int pointType, int pCommand);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		string GetAlarmObjectComment(int pointId, int pointType);

		/// <summary>
		/// Acknowledging and auditing both take the point id and type pair plus a free-text
		/// comment.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void AcknowledgeAlarmObject(int pointId, int pointType, string comment);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void AuditAlarmEvent(int pointId, int pointType, string comment);

		/// <summary>
		/// These three checks classify a point by its id and type pair and return only a bool.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		bool IsExternalIntrusionPoint(int pointId, int pointType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		bool IsSintonyPoint(int pointId, int pointType);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		bool IsSPCPoint(int pointId, int pointType);

		/// <summary>
		/// Unit and bus details share one three-member tuple shape, and device and point details
		/// share one five-member shape. The member order must match on both sides.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Tuple<string, int, int> GetUnitDetails(int unitId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Tuple<string, int, int> GetBusDetails(int busId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Tuple<string, int, int, int, int> GetDeviceDetails(int deviceId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		Tuple<string, int, int, int, int> GetPointDetails(int pointId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		string GetAreaBusName(int areaId);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		string GetAlarmClassUser(int acId);

		/// <summary>
		/// The alarm class id can be looked up by name or by a point id and type pair.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetAlarmClassIdByName_Ex(string pszAlarmName);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetAlarmClassIdByPoint_Ex(int pointId, int pointType);


		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		AlarmClassConfig GetAlarmClass(int alc_id);

		/// <summary>
		/// PutAlarmClass returns an AlarmClassConfig instead of void, so clients can read back the
		/// config the service produced.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		AlarmClassConfig PutAlarmClass(int alc_id, AlarmClassConfig acc);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void DeleteAlarmClass(int alc_id);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetAlarmStatesCount(int alc_id);

		/// <summary>
		/// GetAlarmStates takes a collection of states as input as well as returning one. Its count
		/// is read by the separate GetAlarmStatesCount call.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<AlarmStateConfig> GetAlarmStates(int alc_id, IEnumerable<AlarmStateConfig> asc_s);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		void SetAlarmStates(int alc_id, IEnumerable<AlarmStateConfig> asc_s);

		/// <summary>
		/// The count and the list take the same relative path string but are separate calls, so the
		/// two can disagree if drawings change in between.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		int GetDrawingListCount(string pszRelativePath);

		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		IEnumerable<DrawingInfo> GetDrawingList(string pszRelativePath);

		/// <summary>
		/// The table is named by a free string and the row by an int id. The name found is returned
		/// as a string.
		/// </summary>
		[FaultContract(typeof(ErrorInfo))]
		[OperationContract]
		string LookUpName(string table, int id);
	}

	#endregion ISitePlanSvc
}
