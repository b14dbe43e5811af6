// Stand-in for the MES server: the mdc group (machine data collection). Station conditions are rows of stationCondition
// carrying their STATION_NUMBER and CONDITION_ID, with CONDITION_DATE, CONDITION_TYPE, CONDITION_CODE, MESSAGE_TYPE,
// DETECTION_POINT, RESOURCE, OBJECT_TYPE, DURATION and QUANTITY as uploaded. Condition codes are rows of conditionCode,
// message types rows of messageType (data file), logs rows of stationLog, log data and detection point values rows of
// stationLogData, users registered at a line rows of lineUser.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int mdcUploadStationCondition(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] stationConditionUploadKeys, string[] stationConditionUploadValues, out string[] stationConditionResultValues) {
            List<Row> written = new List<Row>();
            int result = StationUpload(sessionContext, stationNumber, "stationCondition", stationConditionUploadKeys, stationConditionUploadValues, new Row { { "STATION_NUMBER", stationNumber } }, out stationConditionResultValues, written);
            foreach (Row row in written.Where(row => !row.ContainsKey("CONDITION_ID"))) row["CONDITION_ID"] = Text(NextId("stationCondition", "CONDITION_ID"));
            return End(result);
        }

        /// <summary>The station's conditions in the date range (CONDITION_DATE), of the type where one is given and of the object type where it is above 0.</summary>
        public int mdcGetStationConditions(IMSApiSessionContextStruct sessionContext, string stationNumber, long fromDate, long toDate, string conditionType, int objectType, string[] conditionResultKeys, out string[] conditionResultValues) {
            conditionResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row filters = new Row { { "STATION_NUMBER", stationNumber } };
            if (!string.IsNullOrEmpty(conditionType)) filters["CONDITION_TYPE"] = conditionType;
            if (objectType > 0) filters["OBJECT_TYPE"] = Text(objectType);
            conditionResultValues = Values(Select("stationCondition", filters).Where(row => InRange(row, "CONDITION_DATE", fromDate, toDate)), conditionResultKeys);
            return End(OK);
        }

        /// <summary>The station (or a line-wide entry's line) of a log entry: the station's LINE_NUMBER when forLine is 1.</summary>
        private Row LogScope(string stationNumber, int forLine) {
            if (forLine == 1) return new Row { { "LINE_NUMBER", Find("station", "STATION_NUMBER", stationNumber).GetValueOrDefault("LINE_NUMBER", "") } };
            return new Row { { "STATION_NUMBER", stationNumber } };
        }

        /// <summary>The conditions of the given stations (the station's own for none), codes, types, message types, detection points and resources.</summary>
        public int mdcGetStationConditionsByFilter(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string[] stationArray, string[] conditionCodeArray, string[] conditionTypeArray, string[] messageTypeArray, string[] detectionPointArray, string[] resourceArray, KeyValue[] conditionResultFilter, string[] conditionResultKeys, ref string[] conditionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string[] stations = stationArray != null && stationArray.Length > 0 ? stationArray : new[] { stationNumber };
            IEnumerable<KeyValuePair<string, string>> filters = Pairs(conditionResultFilter);
            if (objectType > 0) filters = filters.Concat(Pairs("OBJECT_TYPE", Text(objectType)));
            conditionResultValues = Values(Select("stationCondition", filters).Where(row => OneOf(row, "STATION_NUMBER", stations) && OneOf(row, "CONDITION_CODE", conditionCodeArray)
                && OneOf(row, "CONDITION_TYPE", conditionTypeArray) && OneOf(row, "MESSAGE_TYPE", messageTypeArray) && OneOf(row, "DETECTION_POINT", detectionPointArray)
                && OneOf(row, "RESOURCE", resourceArray)), conditionResultKeys);
            return End(OK);
        }

        public int mdcUpdateStationCondition(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, long conditionId, KeyValue[] stationConditionUpdateKeys, ref string[] stationConditionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row condition = Find("stationCondition", "STATION_NUMBER", stationNumber, "CONDITION_ID", Text(conditionId));
            if (condition == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Assign(condition, Pairs(stationConditionUpdateKeys));
            stationConditionResultValues = new[] { "0" };
            return End(OK);
        }

        /// <summary>Each row selects conditions of the station (selection type 1: all of them) and acknowledges them; one "0" or error code a row.</summary>
        public int mdcAcknowledgeStationConditions(IMSApiSessionContextStruct sessionContext, string stationNumber, string userAcknowledge, long dateAcknowledge, string txtAcknowledge, int selectionType, string[] stationConditionAcknowledgeKeys, string[] stationConditionAcknowledgeValues, ref string[] stationConditionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = selectionType == 1 ? new List<Row> { new Row() } : Rows(stationConditionAcknowledgeKeys, stationConditionAcknowledgeValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            stationConditionResultValues = rows.Select(row => {
                List<Row> conditions = Select("stationCondition", Pairs("STATION_NUMBER", stationNumber).Concat(row)).ToList();
                foreach (Row condition in conditions) {
                    condition["ACKNOWLEDGE_USER"] = userAcknowledge;
                    condition["ACKNOWLEDGE_DATE"] = Text(dateAcknowledge);
                    condition["ACKNOWLEDGE_TEXT"] = txtAcknowledge;
                }
                return conditions.Count > 0 ? OK : Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        public int mdcGetMessageType(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] messageTypeFilter, string[] messageTypeResultKeys, ref string[] messageTypeResultValues) {
            return End(MasterData(sessionContext, stationNumber, "messageType", Pairs(messageTypeFilter), messageTypeResultKeys, out messageTypeResultValues));
        }

        public int mdcCreateConditionCode(IMSApiSessionContextStruct sessionContext, string stationNumber, string conditionClass, string conditionGroup, string conditionCode, string conditionName, string conditionDesc, string conditionCause, string conditionType, string colorRGB, string[] stationNumbers, string[] lineNumbers) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("conditionCode", "CONDITION_CODE", conditionCode) != null) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            Table("conditionCode").Add(new Row {
                { "CONDITION_CLASS", conditionClass },
                { "CONDITION_GROUP", conditionGroup },
                { "CONDITION_CODE", conditionCode },
                { "CONDITION_NAME", conditionName },
                { "CONDITION_DESC", conditionDesc },
                { "CONDITION_CAUSE", conditionCause },
                { "CONDITION_TYPE", conditionType },
                { "COLOR_RGB", colorRGB },
                { "STATION_NUMBERS", string.Join(",", stationNumbers ?? new string[0]) },
                { "LINE_NUMBERS", string.Join(",", lineNumbers ?? new string[0]) },
            });
            return End(OK);
        }

        public int mdcManageConditionCode(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] manageConditionCodeUploadKeys, string[] manageConditionCodeUploadValues, ref string[] manageConditionCodeResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "conditionCode", manageConditionCodeUploadKeys, manageConditionCodeUploadValues, null, out manageConditionCodeResultValues));
        }

        public int mdcGetConditionCodes(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] conditionCodeFilter, string[] conditionCodeResultKeys, ref string[] conditionCodeResultValues) {
            return End(MasterData(sessionContext, stationNumber, "conditionCode", Pairs(conditionCodeFilter), conditionCodeResultKeys, out conditionCodeResultValues));
        }

        public int mdcCreateLog(IMSApiSessionContextStruct sessionContext, string stationNumber, long startDate, long endDate, string subject, string text, int forLine) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (endDate < startDate) return End(Code(IMSApiDotNetErrors.INVALID_DATE_RANGE));
            Row log = LogScope(stationNumber, forLine);
            log["START_DATE"] = Text(startDate);
            log["END_DATE"] = Text(endDate);
            log["SUBJECT"] = subject;
            log["TXT"] = text;
            Table("stationLog").Add(log);
            return End(OK);
        }

        /// <summary>The log entries of the station and of its line that start in the date range.</summary>
        public int mdcGetLog(IMSApiSessionContextStruct sessionContext, string stationNumber, long fromDate, long toDate, ref MdcLog[] logArray) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row station = LogScope(stationNumber, 0), line = LogScope(stationNumber, 1);
            logArray = Table("stationLog").Where(log => (Matches(log, station) || Matches(log, line)) && InRange(log, "START_DATE", fromDate, toDate)).Select(log => new MdcLog {
                startDate = long.Parse(log["START_DATE"], CultureInfo.InvariantCulture),
                endDate = long.Parse(log["END_DATE"], CultureInfo.InvariantCulture),
                subject = log["SUBJECT"],
                txt = log["TXT"],
            }).ToArray();
            return End(OK);
        }

        public int mdcCreateLogData(IMSApiSessionContextStruct sessionContext, string stationNumber, string subject, int forLine, string[] stationLogKeys, string[] stationLogValues, ref string[] stationLogResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row scope = LogScope(stationNumber, forLine);
            scope["SUBJECT"] = subject;
            result = Upload("stationLogData", stationLogKeys, stationLogValues, scope, out stationLogResultValues);
            return End(result);
        }

        /// <summary>Records the uploaded values (with their DETECTION_POINT) as log data of the station.</summary>
        public int mdcUploadDetectionPoint(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] detectionPointKeys, string[] detectionPointValues, ref string[] detectionPointResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "stationLogData", detectionPointKeys, detectionPointValues, new Row { { "STATION_NUMBER", stationNumber } }, out detectionPointResultValues));
        }

        /// <summary>The log data of the given stations (the station's own for none) and of their lines, of the subjects and detection points, that match the filter.</summary>
        public int mdcGetLogData(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] stationNumbers, string[] subjects, string[] detectionPoints, KeyValue[] stationLogFilter, string[] stationLogResultKeys, ref string[] stationLogResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string[] stations = stationNumbers != null && stationNumbers.Length > 0 ? stationNumbers : new[] { stationNumber };
            string[] lines = Table("station").Where(station => stations.Contains(station["STATION_NUMBER"])).Select(station => station.GetValueOrDefault("LINE_NUMBER", "")).ToArray();
            stationLogResultValues = Values(Select("stationLogData", Pairs(stationLogFilter)).Where(row => (OneOf(row, "STATION_NUMBER", stations) || lines.Contains(row.GetValueOrDefault("LINE_NUMBER")))
                && OneOf(row, "SUBJECT", subjects) && OneOf(row, "DETECTION_POINT", detectionPoints)), stationLogResultKeys);
            return End(OK);
        }

        /// <summary>Registration type 0 takes the user off the station's line; any other type registers a user of the data file there.</summary>
        public int mdcRegisterUserAtLine(IMSApiSessionContextStruct sessionContext, string stationNumber, string userId, string password, int registrationType, long bookDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("user", "USER_NAME", userId, "PASSWORD", password) == null) return End(Code(IMSApiDotNetErrors.LOGIN_FAILED));
            Row line = LogScope(stationNumber, 1);
            Table("lineUser").RemoveAll(row => Matches(row, line) && row["USER_NAME"] == userId);
            if (registrationType != 0) {
                Table("lineUser").Add(new Row { { "LINE_NUMBER", line["LINE_NUMBER"] }, { "STATION_NUMBER", stationNumber }, { "USER_NAME", userId }, { "BOOK_DATE", Text(bookDate) } });
            }
            return End(OK);
        }

        /// <summary>The users registered at the station's line that match the filter.</summary>
        public int mdcGetRegisteredUser(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mdcGetRegisteredUserFilter, string[] mdcGetRegisteredUserKeys, ref string[] mdcGetRegisteredUserValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) mdcGetRegisteredUserValues = Get("lineUser", LogScope(stationNumber, 1).Concat(Pairs(mdcGetRegisteredUserFilter)), mdcGetRegisteredUserKeys);
            return End(result);
        }

        /// <summary>
        /// Figures of the station's conditions dated in the range: QUANTITY (their quantities), PLANNED_CYCLE_TIME (of the
        /// work orders given a cycle time at the station), SHIFT_TIME (to - from), CONDITION_TIME (their durations, also by
        /// CONDITION_TYPE), AVAILABILITY = (SHIFT_TIME - CONDITION_TIME) / SHIFT_TIME, PERFORMANCE = QUANTITY *
        /// PLANNED_CYCLE_TIME / (SHIFT_TIME - CONDITION_TIME) and OEE = AVAILABILITY * PERFORMANCE; the performance
        /// indicators hold them all.
        /// </summary>
        public int mdcGetKeyPerformanceIndicators(IMSApiSessionContextStruct sessionContext, string stationNumber, long fromDate, long toDate, string[] performanceIndicatorResultKeys, ref string[] performanceIndicatorResultValues, string[] mdeAmountResultKeys, ref string[] mdeAmountResultValues, string[] mdePlannedCycleTimeResultKeys, ref string[] mdePlannedCycleTimeResultValues, string[] mdeShiftTimeResultKeys, ref string[] mdeShiftTimeResultValues, string[] mdeConditionTimeResultKeys, ref string[] mdeConditionTimeResultValues, string[] mdePerformanceResultKeys, ref string[] mdePerformanceResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (toDate < fromDate) return End(Code(IMSApiDotNetErrors.INVALID_DATE_RANGE));
            List<Row> conditions = Select("stationCondition", Pairs("STATION_NUMBER", stationNumber)).Where(row => InRange(row, "CONDITION_DATE", fromDate, toDate)).ToList();
            double quantity = Sum(conditions, "QUANTITY");
            double conditionTime = Sum(conditions, "DURATION");
            double shiftTime = toDate - fromDate;
            List<Row> cycleTimes = Select("workOrder", Pairs("CYCLE_TIME_STATION_NUMBER", stationNumber)).ToList();
            double plannedCycleTime = cycleTimes.Count == 0 ? 0 : Sum(cycleTimes, "PROD_CYCLE_TIME") / cycleTimes.Count;
            double availability = shiftTime > 0 ? (shiftTime - conditionTime) / shiftTime : 0;
            double performance = shiftTime - conditionTime > 0 ? quantity * plannedCycleTime / (shiftTime - conditionTime) : 0;
            Row figures = new Row {
                { "QUANTITY", Text(quantity) },
                { "PLANNED_CYCLE_TIME", Text(plannedCycleTime) },
                { "SHIFT_TIME", Text(shiftTime) },
                { "CONDITION_TIME", Text(conditionTime) },
                { "AVAILABILITY", Text(availability) },
                { "PERFORMANCE", Text(performance) },
                { "OEE", Text(availability * performance) },
            };
            performanceIndicatorResultValues = Values(new[] { figures }, performanceIndicatorResultKeys);
            mdeAmountResultValues = Values(new[] { figures }, mdeAmountResultKeys);
            mdePlannedCycleTimeResultValues = Values(new[] { figures }, mdePlannedCycleTimeResultKeys);
            mdeShiftTimeResultValues = Values(new[] { figures }, mdeShiftTimeResultKeys);
            mdeConditionTimeResultValues = Values(conditions.GroupBy(row => row.GetValueOrDefault("CONDITION_TYPE", ""))
                .Select(type => new Row { { "CONDITION_TYPE", type.Key }, { "CONDITION_TIME", Text(Sum(type, "DURATION")) } }), mdeConditionTimeResultKeys);
            mdePerformanceResultValues = Values(new[] { figures }, mdePerformanceResultKeys);
            return End(OK);
        }
    }
}
