// Stand-in for the MES server: the rest of the mdata group. Data-file tables: failurePart and failureImage, shift,
// messageClass, messageCause, messageEffect, userSkill, workstepSkill, formula and formulaParameter, timeEvent,
// weekSchedule and weekScheduleItem, shiftModel and shiftModelItem, shiftModelAssignment. Written by the calls:
// detectionPoint (DETECTION_POINT_NAME, DETECTION_POINT_TYPE, its pairs), specialTime (SPECIAL_TIME_ID, ENTITY_TYPE,
// ENTITY_KEY, TIME_EVENT_NAME, DATE_FROM, DATE_TO) and workOrderWorkstep (WORK_ORDER_NUMBER, WORKSTEP, its state).
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int mdataGetFailureDataForPart(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mdataGetFailureDataForPartFilter, string[] failureDataKeys, out string[] failureDataValues, string[] imageDataKeys, out string[] imageDataValues) {
            failureDataValues = imageDataValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> failures = Select("failurePart", Pairs(mdataGetFailureDataForPartFilter));
            failureDataValues = Values(failures, failureDataKeys);
            imageDataValues = Values(Joined(failures, "failureImage"), imageDataKeys);
            return End(OK);
        }

        public int mdataCreateDetectionPoint(IMSApiSessionContextStruct sessionContext, string stationNumber, string detectionPointName, int detectionPointType, KeyValue[] detectionPointKeyValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("detectionPoint", "DETECTION_POINT_NAME", detectionPointName) != null) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            Row point = Scope(detectionPointKeyValues);
            point["DETECTION_POINT_NAME"] = detectionPointName;
            point["DETECTION_POINT_TYPE"] = Text(detectionPointType);
            Table("detectionPoint").Add(point);
            return End(OK);
        }

        public int mdataGetDetectionPoint(IMSApiSessionContextStruct sessionContext, string stationNumber, int detectionPointType, KeyValue[] detectionPointFilter, string[] detectionPointKeys, out string[] detectionPointValues, out bool hasMore) {
            KeyValue[] filters = (detectionPointFilter ?? new KeyValue[0]).Append(new KeyValue { key = "DETECTION_POINT_TYPE", value = Text(detectionPointType) }).ToArray();
            return End(PagedData(sessionContext, stationNumber, "detectionPoint", filters, detectionPointKeys, out detectionPointValues, out hasMore));
        }

        public int mdataUpdateDetectionPoint(IMSApiSessionContextStruct sessionContext, string stationNumber, string detectionPointName, KeyValue[] detectionPointKeyValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row point = Find("detectionPoint", "DETECTION_POINT_NAME", detectionPointName);
            if (point == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (KeyValuePair<string, string> field in Pairs(detectionPointKeyValues)) point[field.Key] = field.Value;
            return End(OK);
        }

        public int mdataDeleteDetectionPoint(IMSApiSessionContextStruct sessionContext, string stationNumber, string detectionPointName) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Table("detectionPoint").RemoveAll(point => point["DETECTION_POINT_NAME"] == detectionPointName) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(OK);
        }

        /// <summary>The shift rows that match the one row of filter keys and values.</summary>
        public int mdataGetShiftData(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] shiftFilterKeys, string[] shiftFilterValues, string[] shiftResultKeys, out string[] shiftResultValues) {
            shiftResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> filters = Rows(shiftFilterKeys, shiftFilterValues);
            if (filters == null || filters.Count > 1) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            shiftResultValues = Get("shift", filters.SelectMany(filter => filter), shiftResultKeys);
            return End(OK);
        }

        public int mdataGetMessageClass(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] messageClassFilter, string[] messageClassKeys, out string[] messageClassValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "messageClass", messageClassFilter, messageClassKeys, out messageClassValues, out hasMore));
        }

        public int mdataGetMessageCause(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] messageCauseFilter, string[] messageCauseKeys, out string[] messageCauseValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "messageCause", messageCauseFilter, messageCauseKeys, out messageCauseValues, out hasMore));
        }

        public int mdataGetMessageEffect(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] messageEffectFilter, string[] messageEffectKeys, out string[] messageEffectValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "messageEffect", messageEffectFilter, messageEffectKeys, out messageEffectValues, out hasMore));
        }

        /// <summary>Gives a special time of a time event of the data file to an entity; the result is its new id.</summary>
        public int mdataCreateSpecialTime(IMSApiSessionContextStruct sessionContext, string stationNumber, int entityType, string entityKey, string timeEventName, long dateFrom, long dateTo, out long specialTimeId) {
            specialTimeId = 0;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (dateTo < dateFrom) return End(Code(IMSApiDotNetErrors.INVALID_DATE_RANGE));
            if (Find("timeEvent", "TIME_EVENT_NAME", timeEventName) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            specialTimeId = NextId("specialTime", "SPECIAL_TIME_ID");
            Table("specialTime").Add(new Row {
                { "SPECIAL_TIME_ID", Text(specialTimeId) },
                { "ENTITY_TYPE", Text(entityType) },
                { "ENTITY_KEY", entityKey },
                { "TIME_EVENT_NAME", timeEventName },
                { "DATE_FROM", Text(dateFrom) },
                { "DATE_TO", Text(dateTo) },
            });
            return End(OK);
        }

        public int mdataGetAssignedSpecialTime(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] assignedSpecialTimeFilter, string[] assignedSpecialTimeKeys, out string[] assignedSpecialTimeValues) {
            return End(MasterData(sessionContext, stationNumber, "specialTime", Pairs(assignedSpecialTimeFilter), assignedSpecialTimeKeys, out assignedSpecialTimeValues));
        }

        /// <summary>
        /// Each row names a work order (WORK_ORDER_NUMBER) and a work step (WORKSTEP) of its part's work plan and sets the
        /// other values on that work step; the result is each changed work step's values for the result keys.
        /// </summary>
        public int mdataChangeWorkOrderWorkStepState(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] workstepChangeKeys, string[] workstepChangeValues, string[] workstepResultKeys, out string[] workstepResultValues) {
            workstepResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(workstepChangeKeys, workstepChangeValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            if (rows.Any(row => !row.ContainsKey("WORK_ORDER_NUMBER") || !row.ContainsKey("WORKSTEP"))) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            foreach (Row row in rows) {
                Row workOrder = Find("workOrder", "WORK_ORDER_NUMBER", row["WORK_ORDER_NUMBER"]);
                if (workOrder == null || Find("workplan", "PART_NUMBER", workOrder.GetValueOrDefault("PART_NUMBER"), "WORKSTEP", row["WORKSTEP"]) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            }
            workstepResultValues = Values(rows.Select(row => Put("workOrderWorkstep", row, "WORK_ORDER_NUMBER", "WORKSTEP")).ToList(), workstepResultKeys);
            return End(OK);
        }

        public int mdataGetUserSkill(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] userSkillFilter, string[] userSkillResultKeys, out string[] userSkillResultValues) {
            return End(MasterData(sessionContext, stationNumber, "userSkill", Pairs(userSkillFilter), userSkillResultKeys, out userSkillResultValues));
        }

        public int mdataGetWorkstepSkill(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] workstepSkillFilter, string[] workstepSkillResultKeys, out string[] workstepSkillResultValues) {
            return End(MasterData(sessionContext, stationNumber, "workstepSkill", Pairs(workstepSkillFilter), workstepSkillResultKeys, out workstepSkillResultValues));
        }

        /// <summary>A head table's rows that match the filter, and the item rows joined to them.</summary>
        private int HeadAndItems(IMSApiSessionContextStruct sessionContext, string stationNumber, string headTable, string itemTable, IEnumerable<KeyValuePair<string, string>> filters, string[] headKeys, string[] itemKeys, out string[] headValues, out string[] itemValues) {
            headValues = itemValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return result;
            IEnumerable<Row> heads = Select(headTable, filters);
            headValues = Values(heads, headKeys);
            itemValues = Values(Joined(heads, itemTable), itemKeys);
            return OK;
        }

        public int mdataGetFormulaCatalog(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] formulaFilter, string[] formulaResultKeys, string[] formulaParamResultKeys, out string[] formulaResultValues, out string[] formulaParamResultValues) {
            return End(HeadAndItems(sessionContext, stationNumber, "formula", "formulaParameter", Pairs(formulaFilter), formulaResultKeys, formulaParamResultKeys, out formulaResultValues, out formulaParamResultValues));
        }

        public int mdataGetTimeEvent(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] timeEventFilter, string[] timeEventResultKeys, out string[] timeEventResultValues) {
            return End(MasterData(sessionContext, stationNumber, "timeEvent", Pairs(timeEventFilter), timeEventResultKeys, out timeEventResultValues));
        }

        public int mdataGetWeekSchedule(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] weekScheduleFilter, string[] weekScheduleHeadKeys, string[] weekScheduleItemKeys, out string[] weekScheduleHeadValues, out string[] weekScheduleItemValues) {
            return End(HeadAndItems(sessionContext, stationNumber, "weekSchedule", "weekScheduleItem", Pairs(weekScheduleFilter), weekScheduleHeadKeys, weekScheduleItemKeys, out weekScheduleHeadValues, out weekScheduleItemValues));
        }

        public int mdataGetShiftModel(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] shiftModelFilter, string[] shiftModelHeadKeys, string[] shiftModelItemKeys, out string[] shiftModelHeadValues, out string[] shiftModelItemValues) {
            return End(HeadAndItems(sessionContext, stationNumber, "shiftModel", "shiftModelItem", Pairs(shiftModelFilter), shiftModelHeadKeys, shiftModelItemKeys, out shiftModelHeadValues, out shiftModelItemValues));
        }

        public int mdataGetAssignedShiftModel(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] assignedShiftModelFilter, string[] assignedShiftModelKeys, out string[] assignedShiftModelValues) {
            return End(MasterData(sessionContext, stationNumber, "shiftModelAssignment", Pairs("STATION_NUMBER", stationNumber).Concat(Pairs(assignedShiftModelFilter)), assignedShiftModelKeys, out assignedShiftModelValues));
        }
    }
}
