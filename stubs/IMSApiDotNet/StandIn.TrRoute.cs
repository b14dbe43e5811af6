// Stand-in for the MES server: the tr group, part four: statistics of results, routing along the work plan, test plans
// (rows of testplan, testplanVariable, testplanVariableFailCode, testplanAttribute, testplanAttributeValue and
// testplanAttributeFailCode in the data file), skills, activities (rows of activity), failures, panels, serial numbers made
// elsewhere and order clusters (their serial numbers rows of orderClusterSerialNumber).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>
        /// Cp = (UPPER_LIMIT - LOWER_LIMIT) / 6s and Cpk = min(UPPER_LIMIT - mean, mean - LOWER_LIMIT) / 3s of the station's
        /// measurements of each MEASUREMENT_NAME of the model; resultCp and resultCpk are 1 when every figure reaches 1.33, else 0.
        /// </summary>
        public int trTestSpa(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, int processLayer, int model, out int resultCp, out int resultCpk, out string infoText) {
            resultCp = resultCpk = 0;
            infoText = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> limits = Select("paaModel", Pairs("MODEL", Text(model))).ToList();
            if (limits.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<string> texts = new List<string>();
            bool cpReached = true, cpkReached = true;
            foreach (Row limit in limits) {
                List<double> values = Select("measure", Pairs("STATION_NUMBER", stationNumber, "MEASUREMENT_NAME", limit["MEASUREMENT_NAME"]))
                    .Select(row => double.TryParse(row.GetValueOrDefault("MEASURE_VALUE"), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : double.NaN)
                    .Where(value => !double.IsNaN(value)).ToList();
                double mean = values.Count == 0 ? 0 : values.Average();
                double sigma = values.Count < 2 ? 0 : Math.Sqrt(values.Sum(value => (value - mean) * (value - mean)) / (values.Count - 1));
                if (sigma == 0) return End(Code(IMSApiDotNetErrors.TOO_FEW_VALUES));
                double lower = double.Parse(limit["LOWER_LIMIT"], CultureInfo.InvariantCulture), upper = double.Parse(limit["UPPER_LIMIT"], CultureInfo.InvariantCulture);
                double cp = (upper - lower) / (6 * sigma), cpk = Math.Min(upper - mean, mean - lower) / (3 * sigma);
                cpReached &= cp >= 1.33;
                cpkReached &= cpk >= 1.33;
                texts.Add(limit["MEASUREMENT_NAME"] + ": Cp=" + cp.ToString("0.00", CultureInfo.InvariantCulture) + " Cpk=" + cpk.ToString("0.00", CultureInfo.InvariantCulture));
            }
            resultCp = cpReached ? 1 : 0;
            resultCpk = cpkReached ? 1 : 0;
            infoText = string.Join(", ", texts);
            return End(OK);
        }

        /// <summary>The serial number's measurements of the name and TYPE given (empty: any) that match the filters; onlyLastEntry 1 keeps the last of each name.</summary>
        public int trGetResultDataForSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumber, int serialNumberPos, string type, string name, int allProductEntries, int onlyLastEntry, KeyValue[] resultDataFilters, string[] resultDataKeys, out string[] resultDataValues) {
            resultDataValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("serialNumber", "SERIAL_NUMBER", serialNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Row filters = Scope(resultDataFilters);
            filters["SERIAL_NUMBER"] = serialNumber;
            if (!string.IsNullOrEmpty(name)) filters["MEASUREMENT_NAME"] = name;
            if (!string.IsNullOrEmpty(type)) filters["TYPE"] = type;
            List<Row> rows = Select("measure", filters).ToList();
            if (onlyLastEntry == 1) rows = rows.Where((row, i) => !rows.Skip(i + 1).Any(later => later.GetValueOrDefault("MEASUREMENT_NAME") == row.GetValueOrDefault("MEASUREMENT_NAME"))).ToList();
            resultDataValues = Values(rows, resultDataKeys);
            return End(OK);
        }

        /// <summary>The station's results of the work order and part given (empty: any), booked in the date range (0: open), of the MEASUREMENT_NAMEs given (none: all).</summary>
        public int trGetStationResult(IMSApiSessionContextStruct sessionContext, string stationNumber, string workorderNumber, string partNumber, int bomVersion, string bomIndex, string bomVersionErp, long fromDate, long toDate, string[] measurementNames, int functionMode, string[] stationResultKeys, ref string[] stationResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            stationResultValues = Values(Select("stationResult", Pairs("STATION_NUMBER", stationNumber)).Where(row => (string.IsNullOrEmpty(workorderNumber) || row["WORK_ORDER_NUMBER"] == workorderNumber)
                && (string.IsNullOrEmpty(partNumber) || row["PART_NUMBER"] == partNumber) && InRange(row, "BOOK_DATE", fromDate, toDate) && OneOf(row, "MEASUREMENT_NAME", measurementNames)), stationResultKeys);
            return End(OK);
        }

        /// <summary>The work orders whose part's work plan has a step at the station, each with that step's fields, matching the filter.</summary>
        public int trGetWorkOrderForStation(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] workorderFilter, string[] workorderResultKeys, out string[] workorderResultValues) {
            workorderResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> steps = Select("workplan", Pairs("STATION_NUMBER", stationNumber)).ToList();
            workorderResultValues = Values(Table("workOrder").SelectMany(workOrder => steps.Where(step => step["PART_NUMBER"] == workOrder.GetValueOrDefault("PART_NUMBER")).Select(step => {
                Row row = new Row(step);
                foreach (KeyValuePair<string, string> field in workOrder) row[field.Key] = field.Value;
                return row;
            })).Where(row => Matches(row, Pairs(workorderFilter))), workorderResultKeys);
            return End(OK);
        }

        /// <summary>The work order's serial numbers booked at the station of the work step (of the state given; below 0: any), at most maxRows (0: all), with the booking's fields.</summary>
        public int trGetSerialNumberForWorkOrderAndWorkstep(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string workOrderNumber, int sequenceType, int workstepNumber, int multiplePanel, int state, int maxRows, int confirmFlag, int sortFlag, string[] serialNumberResultKeys, out string[] serialNumberResultValues) {
            serialNumberResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row workOrder = Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber);
            Row step = workOrder == null ? null : Find("workplan", "PART_NUMBER", workOrder.GetValueOrDefault("PART_NUMBER"), "WORKSTEP", Text(workstepNumber));
            if (step == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            IEnumerable<Row> rows = Select("booking", Pairs("WORK_ORDER_NUMBER", workOrderNumber, "STATION_NUMBER", step["STATION_NUMBER"], "PROCESS_LAYER", Text(processLayer)))
                .Where(booking => state < 0 || booking["SERIAL_NUMBER_STATE"] == Text(state)).Select(booking => new Row(booking) { ["WORKSTEP"] = step["WORKSTEP"] });
            if (maxRows > 0) rows = rows.Take(maxRows);
            serialNumberResultValues = Values(rows, serialNumberResultKeys);
            return End(OK);
        }

        /// <summary>The first step of the work plan of the serial number's part (by WORKSTEP) whose station has no pass booking (state 0) of it; none when all are done.</summary>
        public int trGetNextProductionStep(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, int functionMode, int stateCheck, int confirmFlag, string[] productionStepResultKeys, ref string[] productionStepResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Row next = Select("workplan", Pairs("PART_NUMBER", serial.GetValueOrDefault("PART_NUMBER"))).OrderBy(step => int.Parse(step["WORKSTEP"], CultureInfo.InvariantCulture))
                .FirstOrDefault(step => Find("booking", "SERIAL_NUMBER", serialNumber, "STATION_NUMBER", step["STATION_NUMBER"], "SERIAL_NUMBER_STATE", "0") == null);
            productionStepResultValues = Values(next == null ? new Row[0] : new[] { next }, productionStepResultKeys);
            return End(OK);
        }

        /// <summary>The test plans of the station for the part of the serial number (or else of the work order), matching the filters, with their variables, attributes and fail codes.</summary>
        public int trGetTestplanData(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, int processLayer, string workorderNumber, KeyValue[] testplanFilters, string[] varParamResultKeys, ref string[] varParamResultValues, string[] varFailCodeResultKeys, ref string[] varFailCodeResultValues, string[] attribParamResultKeys, ref string[] attribParamResultValues, string[] attribParamValueResultKeys, ref string[] attribParamValueResultValues, string[] attribFailCodeResultKeys, ref string[] attribFailCodeResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string part = (Find("serialNumber", "SERIAL_NUMBER", serialNumber) ?? Find("workOrder", "WORK_ORDER_NUMBER", workorderNumber))?.GetValueOrDefault("PART_NUMBER");
            if (part == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> plans = Select("testplan", Pairs("STATION_NUMBER", stationNumber, "PART_NUMBER", part).Concat(Pairs(testplanFilters))).ToList();
            IEnumerable<Row> variables = Joined(plans, "testplanVariable"), attributes = Joined(plans, "testplanAttribute");
            varParamResultValues = Values(variables, varParamResultKeys);
            varFailCodeResultValues = Values(Joined(variables, "testplanVariableFailCode"), varFailCodeResultKeys);
            attribParamResultValues = Values(attributes, attribParamResultKeys);
            attribParamValueResultValues = Values(Joined(attributes, "testplanAttributeValue"), attribParamValueResultKeys);
            attribFailCodeResultValues = Values(Joined(attributes, "testplanAttributeFailCode"), attribFailCodeResultKeys);
            return End(OK);
        }

        /// <summary>Succeeds when the user has every skill, at its level, that the work steps at the station need (those the filter selects).</summary>
        public int trCheckUserSkill(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string userId, KeyValue[] checkUserSkillFilter) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("user", "USER_NAME", userId) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(CheckSkill(stationNumber, userId, checkUserSkillFilter));
        }

        /// <summary>0 when the user has every skill, at its level, that the work steps at the station need (those the filter selects), else the skill-missing code.</summary>
        private int CheckSkill(string stationNumber, string userId, KeyValue[] skillFilter) {
            List<Row> needed = Joined(Select("workplan", Pairs("STATION_NUMBER", stationNumber)), "workstepSkill").Where(skill => Matches(skill, Pairs(skillFilter))).ToList();
            bool skilled = needed.All(skill => Select("userSkill", Pairs("USER_NAME", userId, "SKILL", skill["SKILL"]))
                .Any(own => int.Parse(own["SKILL_LEVEL"], CultureInfo.InvariantCulture) >= int.Parse(skill["SKILL_LEVEL"], CultureInfo.InvariantCulture)));
            return skilled ? OK : Code(IMSApiDotNetErrors.SKILL_MISSING);
        }

        /// <summary>Books the state with the activity rows for the serial numbers; one "0" a row.</summary>
        public int trUploadActivity(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumberRef, string serialNumberRefPos, int serialNumberState, int duplicateSerialNumber, long bookDate, float cycleTime, string[] activityDataKeys, string[] activityDataValues, ref string[] activityDataResults) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Rows(activityDataKeys, activityDataValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> serials = Serials(serialNumberRef, serialNumberRefPos);
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (Row serial in serials) {
                BookState(serial, stationNumber, processLayer, serialNumberState, bookDate, cycleTime, "ACTIVITY");
                activityDataResults = AddRows("activity", BookingScope(serial, stationNumber, bookDate), activityDataKeys, activityDataValues);
            }
            return End(OK);
        }

        public int trGetSerialNumberActivityUploadInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberRef, string serialNumberRefPos, KeyValue[] activityFilter, string[] activityDataResultKeys, ref string[] activityDataResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            HashSet<string> serials = new HashSet<string>(Serials(serialNumberRef, serialNumberRefPos).Select(serial => serial["SERIAL_NUMBER"]));
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            activityDataResultValues = Values(Select("activity", Pairs(activityFilter)).Where(row => serials.Contains(row["SERIAL_NUMBER"])), activityDataResultKeys);
            return End(OK);
        }

        /// <summary>The booked failures that match the filter counted by FAILURE_CODE (FAILURE_CODE, FAILURE_COUNT), the most frequent first.</summary>
        public int trGetTopFailures(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] trGetTopFailuresFilter, string[] topFailuresResultKeys, ref string[] topFailuresResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            topFailuresResultValues = Values(Select("failure", Pairs(trGetTopFailuresFilter)).GroupBy(row => row.GetValueOrDefault("FAILURE_CODE", "")).OrderByDescending(group => group.Count())
                .Select(group => new Row { { "FAILURE_CODE", group.Key }, { "FAILURE_COUNT", Text(group.Count()) } }), topFailuresResultKeys);
            return End(OK);
        }

        /// <summary>The failures and the failure slips (the repairs) that match the filter.</summary>
        public int trGetCapturedRepairHistoryData(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, KeyValue[] repairHistoryFilter, string[] failureDataResultKey, string[] failureSlipDataResultKey, ref string[] failureDataResultValues, ref string[] failureSlipDataResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            failureDataResultValues = Get("failure", Pairs(repairHistoryFilter), failureDataResultKey);
            failureSlipDataResultValues = Get("failureSlip", Pairs(repairHistoryFilter), failureSlipDataResultKey);
            return End(OK);
        }

        public int trGetMergeHistory(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mergedHistoryFilters, string[] mergedHistoryResultKeys, ref string[] mergedHistoryResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) mergedHistoryResultValues = Get("mergeHistory", Pairs(mergedHistoryFilters), mergedHistoryResultKeys);
            return End(result);
        }

        /// <summary>
        /// Books the failure rows on each slave row's SERIAL_NUMBER_SLAVE that is merged into the master (SERIAL_NUMBER of the
        /// master pairs): "0" or the not-found code a slave row, "0" a failure row.
        /// </summary>
        public int trUploadFailuresForMergedParts(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] uploadMasterSerialNumberKeys, string[] uploadSlaveSerialNumberKeys, string[] uploadSlaveSerialNumberValues, ref string[] uploadSlaveSerialNumberResults, string[] uploadFailuresForSlaveSerialNumberKeys, string[] uploadFailuresForSlaveSerialNumberValues, ref string[] uploadFailuresForSlaveSerialNumberResults) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row master = Scope(uploadMasterSerialNumberKeys);
            if (!master.ContainsKey("SERIAL_NUMBER")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            List<Row> slaves = Rows(uploadSlaveSerialNumberKeys, uploadSlaveSerialNumberValues);
            List<Row> failures = Rows(uploadFailuresForSlaveSerialNumberKeys, uploadFailuresForSlaveSerialNumberValues);
            if (slaves == null || failures == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> merged = slaves.Select(slave => Find("merge", "SERIAL_NUMBER_MASTER", master["SERIAL_NUMBER"], "SERIAL_NUMBER_SLAVE", slave.GetValueOrDefault("SERIAL_NUMBER_SLAVE"))).ToList();
            uploadSlaveSerialNumberResults = merged.Select(merge => Text(merge == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK)).ToArray();
            foreach (Row merge in merged.Where(merge => merge != null)) {
                foreach (Row failure in failures) Table("failure").Add(new Row(failure) { ["SERIAL_NUMBER"] = merge["SERIAL_NUMBER_SLAVE"], ["SERIAL_NUMBER_POS"] = merge["SERIAL_NUMBER_SLAVE_POS"], ["STATION_NUMBER"] = stationNumber, ["SERIAL_NUMBER_MASTER"] = merge["SERIAL_NUMBER_MASTER"] });
            }
            uploadFailuresForSlaveSerialNumberResults = failures.Select(failure => "0").ToArray();
            return End(OK);
        }

        /// <summary>Whether the slave would merge into the master (parts taken from the serial numbers, or else their work orders), as a row of both with ERROR_CODE; nothing is stored.</summary>
        public int trSimulateMerge(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberMaster, string serialNumberMasterPos, string workorderNumberMaster, string serialNumberSlave, string serialNumberSlavePos, string workorderNumberSlave, string[] simulateMergeResultKeys, ref string[] simulateMergeResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string masterPart = (Find("serialNumber", "SERIAL_NUMBER", serialNumberMaster) ?? Find("workOrder", "WORK_ORDER_NUMBER", workorderNumberMaster))?.GetValueOrDefault("PART_NUMBER");
            string slavePart = (Find("serialNumber", "SERIAL_NUMBER", serialNumberSlave) ?? Find("workOrder", "WORK_ORDER_NUMBER", workorderNumberSlave))?.GetValueOrDefault("PART_NUMBER");
            int code = masterPart == null || slavePart == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND)
                : Find("merge", "SERIAL_NUMBER_SLAVE", serialNumberSlave) != null ? Code(IMSApiDotNetErrors.VALUE_EXISTS)
                : LatestBom(masterPart, null).Any(component => component.GetValueOrDefault("COMP_PART_NUMBER") == slavePart) ? OK : Code(IMSApiDotNetErrors.VALUE_MISMATCH);
            simulateMergeResultValues = Values(new[] { new Row {
                { "SERIAL_NUMBER_MASTER", serialNumberMaster }, { "MASTER_PART_NUMBER", masterPart ?? "" },
                { "SERIAL_NUMBER_SLAVE", serialNumberSlave }, { "SLAVE_PART_NUMBER", slavePart ?? "" }, { "ERROR_CODE", Text(code) },
            } }, simulateMergeResultKeys);
            return End(OK);
        }

        /// <summary>Makes each serial number of the panel that a row selects (all, where no row is given) a panel of its own; one "0" or the not-found code a row.</summary>
        public int trSplitPanel(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberRef, string serialNumberRefPos, int functionMode, string[] splitPanelKeys, string[] splitPanelValues, ref string[] splitPanelResults) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string panel = Find("serialNumber", "SERIAL_NUMBER", serialNumberRef)?.GetValueOrDefault("SERIAL_NUMBER_REF") ?? serialNumberRef;
            List<Row> serials = Select("serialNumber", Pairs("SERIAL_NUMBER_REF", panel)).ToList();
            List<Row> rows = Rows(splitPanelKeys, splitPanelValues);
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            if (rows.Count == 0) rows = serials.Select(serial => new Row { { "SERIAL_NUMBER", serial["SERIAL_NUMBER"] } }).ToList();
            splitPanelResults = rows.Select(row => {
                List<Row> split = serials.Where(serial => Matches(serial, row)).ToList();
                split.ForEach(serial => serial["SERIAL_NUMBER_REF"] = serial["SERIAL_NUMBER"]);
                return split.Count > 0 ? OK : Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>
        /// Books serial numbers made elsewhere: the work order of the pairs (WORK_ORDER_NUMBER; created where it is new) takes
        /// the uploaded serial numbers (SERIAL_NUMBER, SERIAL_NUMBER_POS; the reference itself where none are given) as one
        /// panel, and the state is booked for them; one "0" or the exists code a serial number.
        /// </summary>
        public int trAddExternalSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberRef, string serialNumberRefPos, int serialNumberState, long bookDate, float cycleTime, KeyValue[] workOrderUploadData, string[] workOrderResultKeys, ref string[] workOrderResultValues, string[] serialNumberUploadKeys, string[] serialNumberUploadValues, ref string[] serialNumberResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row data = Scope(workOrderUploadData);
            if (!data.ContainsKey("WORK_ORDER_NUMBER")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            List<Row> rows = Rows(serialNumberUploadKeys, serialNumberUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            if (rows.Count == 0) rows.Add(new Row { { "SERIAL_NUMBER", serialNumberRef }, { "SERIAL_NUMBER_POS", serialNumberRefPos } });
            Row workOrder = Put("workOrder", data, "WORK_ORDER_NUMBER");
            workOrderResultValues = Values(new[] { workOrder }, workOrderResultKeys);
            serialNumberResultValues = rows.Select(row => {
                SerialNumberData[] serial = { new SerialNumberData { serialNumber = row.GetValueOrDefault("SERIAL_NUMBER", ""), serialNumberPos = row.GetValueOrDefault("SERIAL_NUMBER_POS", "") } };
                int code = AssignSerialNumbers(stationNumber, workOrder["WORK_ORDER_NUMBER"], "", "", serialNumberRef, 0, serial);
                if (code == OK) BookState(Find("serialNumber", "SERIAL_NUMBER", serial[0].serialNumber), stationNumber, 0, serialNumberState, bookDate, cycleTime, "EXTERNAL");
                return code;
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>Assigns serial numbers (SERIAL_NUMBER) to the cluster that the header names (CLUSTER_NAME): "0", the not-found code, or the mismatch code where the serial number's work order is no item of the cluster.</summary>
        public int trAssignSerialnumberToOrderCluster(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] orderClusterSerialnumberHeader, string[] orderClusterSerialnumberAssignKeys, string[] orderClusterSerialnumberAssignValues, ref string[] orderClusterSerialnumberAssignResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row cluster = Select("orderCluster", Pairs(orderClusterSerialnumberHeader)).FirstOrDefault();
            if (cluster == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> rows = Rows(orderClusterSerialnumberAssignKeys, orderClusterSerialnumberAssignValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            orderClusterSerialnumberAssignResultValues = rows.Select(row => {
                Row serial = Find("serialNumber", "SERIAL_NUMBER", row.GetValueOrDefault("SERIAL_NUMBER"));
                if (serial == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                if (Find("orderClusterItem", "CLUSTER_NAME", cluster["CLUSTER_NAME"], "WORK_ORDER_NUMBER", serial.GetValueOrDefault("WORK_ORDER_NUMBER")) == null) return Code(IMSApiDotNetErrors.VALUE_MISMATCH);
                Table("orderClusterSerialNumber").Add(new Row(row) { ["CLUSTER_NAME"] = cluster["CLUSTER_NAME"] });
                return OK;
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>Activates the cluster that the pairs select at the station (CLUSTER_STATE ACTIVE, ACTIVE_STATION_NUMBER).</summary>
        public int trActivateOrderCluster(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] orderClusterActivateData) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row cluster = Select("orderCluster", Pairs(orderClusterActivateData)).FirstOrDefault();
            if (cluster == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            cluster["CLUSTER_STATE"] = "ACTIVE";
            cluster["ACTIVE_STATION_NUMBER"] = stationNumber;
            return End(OK);
        }
    }
}
