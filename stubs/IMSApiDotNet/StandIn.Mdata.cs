// Stand-in for the MES server: the mdata group (master data). Most getters read rows of the data file: part, calendar,
// workplan, workplanActivity, activityParameter, activityDevice, failureType, failureDefinition, contact, machineAsset,
// stationConfigCode, stationParameter, stationLicense, costCenter, wageType, user, userGroup. Work orders (workOrder) and
// BOM rows (bom: PART_NUMBER, BOM_VERSION, BOM_INDEX, COMP_NAME, ..., WORK_ORDER_NUMBER for a work order's own rows) start
// in the data file and are changed by the calls; order clusters are rows of orderCluster (CLUSTER_NAME, ...) and their
// items rows of orderClusterItem carrying the CLUSTER_NAME. More data-file tables: failurePart and failureImage, shift,
// messageClass, messageCause, messageEffect, userSkill, workstepSkill, formula and formulaParameter, timeEvent,
// weekSchedule and weekScheduleItem, shiftModel and shiftModelItem, shiftModelAssignment. Written by the calls:
// detectionPoint (DETECTION_POINT_NAME, DETECTION_POINT_TYPE, its pairs), specialTime (SPECIAL_TIME_ID, ENTITY_TYPE,
// ENTITY_KEY, TIME_EVENT_NAME, DATE_FROM, DATE_TO) and workOrderWorkstep (WORK_ORDER_NUMBER, WORKSTEP, its state).
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int mdataGetPartData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] partFilter, string[] partDataResultKeys, out string[] partDataResultValues) {
            return End(MasterData(sessionContext, stationNumber, "part", Pairs(partFilter), partDataResultKeys, out partDataResultValues));
        }

        public int mdataGetCalendarData(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] calendarDataResultKeys, out string[] calendarDataResultValues) {
            return End(MasterData(sessionContext, stationNumber, "calendar", Pairs("STATION_NUMBER", stationNumber), calendarDataResultKeys, out calendarDataResultValues));
        }

        public int mdataGetWorkplanData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] workplanFilter, string[] workplanDataResultKeys, out string[] workplanDataResultValues) {
            return End(MasterData(sessionContext, stationNumber, "workplan", Pairs(workplanFilter), workplanDataResultKeys, out workplanDataResultValues));
        }

        public int mdataGetFailureDataForStation(IMSApiSessionContextStruct sessionContext, string stationNumber, int functionMode, string[] failureDataResultKeys, out string[] failureDataResultValues) {
            return End(MasterData(sessionContext, stationNumber, "failureType", Pairs("STATION_NUMBER", stationNumber), failureDataResultKeys, out failureDataResultValues));
        }

        /// <summary>Station mode 1 gives only the station's failure definitions; any other mode all that match the filter.</summary>
        public int mdataGetFailureDefinition(IMSApiSessionContextStruct sessionContext, string stationNumber, int stationMode, int functionMode, KeyValue[] failureDataFilter, string[] failureDataResultKeys, out string[] failureDataResultValues) {
            IEnumerable<KeyValuePair<string, string>> filters = Pairs(failureDataFilter);
            if (stationMode == 1) filters = filters.Concat(Pairs("STATION_NUMBER", stationNumber));
            return End(MasterData(sessionContext, stationNumber, "failureDefinition", filters, failureDataResultKeys, out failureDataResultValues));
        }

        public int mdataGetContactData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] filter, string[] resultKeys, out string[] resultValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "contact", filter, resultKeys, out resultValues, out hasMore));
        }

        public int mdataGetWorkorders(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] filter, string[] resultKeys, out string[] resultValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "workOrder", filter, resultKeys, out resultValues, out hasMore));
        }

        public int mdataGetCostCenter(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mdataGetCostCenterFilter, string[] mdataGetCostCenterKeys, out string[] mdataGetCostCenterValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "costCenter", mdataGetCostCenterFilter, mdataGetCostCenterKeys, out mdataGetCostCenterValues, out hasMore));
        }

        public int mdataGetWageType(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mdataGetWageTypeFilter, string[] mdataGetWageTypeKeys, out string[] mdataGetWageTypeValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "wageType", mdataGetWageTypeFilter, mdataGetWageTypeKeys, out mdataGetWageTypeValues, out hasMore));
        }

        public int mdataGetUserData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mdataGetUserDataFilter, string[] mdataGetUserDataKeys, out string[] mdataGetUserDataValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "user", mdataGetUserDataFilter, mdataGetUserDataKeys, out mdataGetUserDataValues, out hasMore));
        }

        public int mdataGetUserGroupData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mdataGetUserGroupDataFilter, string[] mdataGetUserGroupDataKeys, out string[] mdataGetUserGroupDataValues) {
            return End(MasterData(sessionContext, stationNumber, "userGroup", Pairs(mdataGetUserGroupDataFilter), mdataGetUserGroupDataKeys, out mdataGetUserGroupDataValues));
        }

        public int mdataGetMachineAssetStructure(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] machineAssetStructureFilter, string[] machineAssetStructureResultKeys, out string[] machineAssetStructureValues) {
            return End(MasterData(sessionContext, stationNumber, "machineAsset", Pairs(machineAssetStructureFilter), machineAssetStructureResultKeys, out machineAssetStructureValues));
        }

        public int mdataGetStationConfiguration(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] stationConfigFilter, string[] stationConfigCodeResultKeys, out string[] stationConfigCodeResultValues, string[] stationParamResultKeys, out string[] stationParamResultValues, string[] stationLicenseResultKeys, out string[] stationLicenseResultValues) {
            stationConfigCodeResultValues = stationParamResultValues = stationLicenseResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<KeyValuePair<string, string>> filters = Pairs("STATION_NUMBER", stationNumber).Concat(Pairs(stationConfigFilter)).ToList();
            stationConfigCodeResultValues = Get("stationConfigCode", filters, stationConfigCodeResultKeys);
            stationParamResultValues = Get("stationParameter", filters, stationParamResultKeys);
            stationLicenseResultValues = Get("stationLicense", filters, stationLicenseResultKeys);
            return End(OK);
        }

        public int mdataGetWorkplanActivities(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] workplanFilter, string[] workplanDataResultKeys, out string[] workplanDataResultValues, string[] activitiesDataResultKeys, out string[] activitiesDataResultValues, string[] activityParamResultKeys, out string[] activityParamResultValues, string[] deviceDataResultKeys, out string[] deviceDataResultValues) {
            workplanDataResultValues = activitiesDataResultValues = activityParamResultValues = deviceDataResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> workplans = Select("workplan", Pairs(workplanFilter));
            IEnumerable<Row> activities = Joined(workplans, "workplanActivity");
            workplanDataResultValues = Values(workplans, workplanDataResultKeys);
            activitiesDataResultValues = Values(activities, activitiesDataResultKeys);
            activityParamResultValues = Values(Joined(activities, "activityParameter"), activityParamResultKeys);
            deviceDataResultValues = Values(Joined(activities, "activityDevice"), deviceDataResultKeys);
            return End(OK);
        }

        /// <summary>Creates a work order from the pairs (a WORK_ORDER_NUMBER is given the next number where none is passed).</summary>
        public int mdataCreateWorkorder(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] workorderUploadKeyValues, string[] workorderResultKeys, out string[] workorderResultValues) {
            workorderResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row workOrder = Scope(workorderUploadKeyValues);
            if (!workOrder.ContainsKey("WORK_ORDER_NUMBER")) workOrder["WORK_ORDER_NUMBER"] = Text(NextId("workOrder", "WORK_ORDER_NUMBER"));
            if (Find("workOrder", "WORK_ORDER_NUMBER", workOrder["WORK_ORDER_NUMBER"]) != null) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            Table("workOrder").Add(workOrder);
            workorderResultValues = Values(new[] { workOrder }, workorderResultKeys);
            return End(OK);
        }

        /// <summary>The first pair names the work order; the other pairs are set on it.</summary>
        public int mdataChangeWorkorderData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] workorderChangeData) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            return End(ChangeNamedByFirstPair("workOrder", workorderChangeData) == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK);
        }

        /// <summary>Uploads rows of the work order's own BOM (bom rows carrying its WORK_ORDER_NUMBER).</summary>
        public int mdataChangeWorkorderBomData(IMSApiSessionContextStruct sessionContext, string stationNumber, string workorderNumber, string[] changeWorkorderBomUploadKeys, string[] changeWorkorderBomUploadValues, out string[] changeWorkorderBomResultValues) {
            changeWorkorderBomResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("workOrder", "WORK_ORDER_NUMBER", workorderNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(Upload("bom", changeWorkorderBomUploadKeys, changeWorkorderBomUploadValues, new Row { { "WORK_ORDER_NUMBER", workorderNumber } }, out changeWorkorderBomResultValues));
        }

        public int mdataSetProductionCycleTime(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, string workOrderNumber, int processLayer, double setupCycleTime, double prodCycleTime, string processType, int cycleTimeForMultipleBoard) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string number = string.IsNullOrEmpty(workOrderNumber) ? Find("serialNumber", "SERIAL_NUMBER", serialNumber)?.GetValueOrDefault("WORK_ORDER_NUMBER") : workOrderNumber;
            Row workOrder = Find("workOrder", "WORK_ORDER_NUMBER", number);
            if (workOrder == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            workOrder["SETUP_CYCLE_TIME"] = Text(setupCycleTime);
            workOrder["PROD_CYCLE_TIME"] = Text(prodCycleTime);
            workOrder["PROCESS_TYPE"] = processType;
            workOrder["CYCLE_TIME_FOR_MULTIPLE_BOARD"] = Text(cycleTimeForMultipleBoard);
            workOrder["CYCLE_TIME_STATION_NUMBER"] = stationNumber;
            workOrder["CYCLE_TIME_PROCESS_LAYER"] = Text(processLayer);
            return End(OK);
        }

        /// <summary>The rows of the newest BOM version of a product (of one BOM index where one is given).</summary>
        private List<Row> LatestBom(string partNumber, string bomIndex) {
            IEnumerable<KeyValuePair<string, string>> filters = Pairs("PART_NUMBER", partNumber);
            if (!string.IsNullOrEmpty(bomIndex)) filters = filters.Concat(Pairs("BOM_INDEX", bomIndex));
            List<Row> rows = Select("bom", filters).Where(row => !row.ContainsKey("WORK_ORDER_NUMBER")).ToList();
            string latest = rows.Select(row => row.GetValueOrDefault("BOM_VERSION", "0")).OrderBy(v => long.TryParse(v, out long n) ? n : 0).LastOrDefault();
            return rows.Where(row => row.GetValueOrDefault("BOM_VERSION", "0") == latest).ToList();
        }

        /// <summary>
        /// Compares each uploaded row with the row of the product's BOM that has the same component name (COMP_NAME, when
        /// verifyCompNameBased is 1) or the same first key: "0" when all its values agree, else the mismatch or not-found
        /// code. createNewBom 1 stores the uploaded rows as the product's next BOM version.
        /// </summary>
        public int mdataBomVerify(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string workOrderNumber, string productNumber, string bareBoardNumber, string bomIndex, string bomInfo, int bomValidFrom, string bomVersionERP, int verifyCompNameBased, int createNewBom, string[] bomUploadKeys, string[] bomUploadValues, out string[] bomResultValues) {
            bomResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(bomUploadKeys, bomUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> bom = LatestBom(productNumber, bomIndex);
            string matchKey = verifyCompNameBased == 1 ? "COMP_NAME" : bomUploadKeys.FirstOrDefault();
            bomResultValues = rows.Select(row => {
                Row stored = bom.FirstOrDefault(b => b.GetValueOrDefault(matchKey) == row.GetValueOrDefault(matchKey));
                if (stored == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                return Matches(stored, row) ? OK : Code(IMSApiDotNetErrors.VALUE_MISMATCH);
            }).Select(code => Text(code)).ToArray();
            if (createNewBom == 1) {
                string version = Text(bom.Select(b => long.TryParse(b.GetValueOrDefault("BOM_VERSION"), out long n) ? n : 0).DefaultIfEmpty(0).Max() + 1);
                foreach (Row row in rows) {
                    row["PART_NUMBER"] = productNumber;
                    row["BOM_VERSION"] = version;
                    row["BOM_INDEX"] = bomIndex;
                    row["BOM_INFO"] = bomInfo;
                    row["BOM_VALID_FROM"] = Text(bomValidFrom);
                    row["BOM_VERSION_ERP"] = bomVersionERP;
                    row["BARE_BOARD_NUMBER"] = bareBoardNumber;
                    row["PROCESS_LAYER"] = Text(processLayer);
                    Table("bom").Add(row);
                }
            }
            return End(OK);
        }

        public int mdataGetBomData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] bomDataFilter, string[] bomDataResultKeys, out string[] bomDataResultValues) {
            return End(MasterData(sessionContext, stationNumber, "bom", Pairs(bomDataFilter), bomDataResultKeys, out bomDataResultValues));
        }

        /// <summary>The product's part fields with each row of its BOM (the version given, or the newest for 0).</summary>
        public int mdataGetProductInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, string partNumber, int bomVersion, string bomIndex, int processVersion, int desolvingFlag, int onlyReleased, int onlyValid, string[] productInfoResultKeys, out string[] productInfoResultValues) {
            productInfoResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row part = Find("part", "PART_NUMBER", partNumber);
            if (part == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            IEnumerable<Row> bom = bomVersion == 0 ? LatestBom(partNumber, bomIndex)
                : Select("bom", Pairs("PART_NUMBER", partNumber, "BOM_VERSION", Text(bomVersion))).Where(row => string.IsNullOrEmpty(bomIndex) || row.GetValueOrDefault("BOM_INDEX") == bomIndex);
            productInfoResultValues = Values(bom.Select(row => Merged(part, row)), productInfoResultKeys);
            return End(OK);
        }

        /// <summary>The work plan rows of the station that match the filter, and the BOM rows of their parts.</summary>
        public int mdataGetProductsForLineOrStation(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] productForLineOrStationFilter, string[] bomResultKeys, out string[] bomResultValues, string[] workplanResultKeys, out string[] workplanResultValues) {
            bomResultValues = workplanResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> workplans = Select("workplan", Pairs("STATION_NUMBER", stationNumber).Concat(Pairs(productForLineOrStationFilter))).ToList();
            HashSet<string> parts = new HashSet<string>(workplans.Select(row => row.GetValueOrDefault("PART_NUMBER")));
            bomResultValues = Values(Table("bom").Where(row => parts.Contains(row.GetValueOrDefault("PART_NUMBER"))), bomResultKeys);
            workplanResultValues = Values(workplans, workplanResultKeys);
            return End(OK);
        }

        public int mdataGetOrderCluster(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] orderClusterFilter, string[] orderClusterHeadResultKeys, string[] orderClusterItemResultKeys, out string[] orderClusterHeadResultValues, out string[] orderClusterItemResultValues, out bool hasMore) {
            orderClusterHeadResultValues = orderClusterItemResultValues = null;
            hasMore = false;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> heads = PagedRows(Table("orderCluster"), orderClusterFilter, out hasMore);
            orderClusterHeadResultValues = Values(heads, orderClusterHeadResultKeys);
            orderClusterItemResultValues = Values(Joined(heads, "orderClusterItem"), orderClusterItemResultKeys);
            return End(OK);
        }

        public int mdataDeleteOrderCluster(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] orderClusterDeleteFilter) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> heads = Select("orderCluster", Pairs(orderClusterDeleteFilter)).ToList();
            if (heads.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            HashSet<string> names = new HashSet<string>(heads.Select(head => head["CLUSTER_NAME"]));
            Table("orderCluster").RemoveAll(heads.Contains);
            Table("orderClusterItem").RemoveAll(item => names.Contains(item.GetValueOrDefault("CLUSTER_NAME")));
            return End(OK);
        }

        /// <summary>Creates a cluster from the pairs (CLUSTER_NAME required) with its items; one "0" for the head and one an item.</summary>
        public int mdataCreateOrderCluster(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] createOrderClusterValues, string[] createOrderClusterItemUploadKeys, string[] createOrderClusterItemUploadValues, out string[] createOrderClusterResultValues, out string[] createOrderClusterItemResultValues) {
            createOrderClusterResultValues = createOrderClusterItemResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row head = Scope(createOrderClusterValues);
            if (!head.ContainsKey("CLUSTER_NAME")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            if (Find("orderCluster", "CLUSTER_NAME", head["CLUSTER_NAME"]) != null) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            if (Rows(createOrderClusterItemUploadKeys, createOrderClusterItemUploadValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Table("orderCluster").Add(head);
            Upload("orderClusterItem", createOrderClusterItemUploadKeys, createOrderClusterItemUploadValues, new Row { { "CLUSTER_NAME", head["CLUSTER_NAME"] } }, out createOrderClusterItemResultValues);
            createOrderClusterResultValues = new[] { "0" };
            return End(OK);
        }

        /// <summary>
        /// Sets the pairs on the cluster, adds the created items, changes the items whose first update key's value matches and
        /// removes the items that each delete row matches; one "0" or error code an item row.
        /// </summary>
        public int mdataUpdateOrderCluster(IMSApiSessionContextStruct sessionContext, string stationNumber, string clusterName, KeyValue[] updateOrderClusterValues, string[] createOrderClusterItemUploadKeys, string[] createOrderClusterItemUploadValues, string[] updateOrderClusterItemUploadKeys, string[] updateOrderClusterItemUploadValues, string[] deleteOrderClusterItemUploadKeys, string[] deleteOrderClusterItemUploadValues, out string[] createOrderClusterItemResultValues, out string[] updateOrderClusterItemResultValues, out string[] deleteOrderClusterItemResultValues) {
            createOrderClusterItemResultValues = updateOrderClusterItemResultValues = deleteOrderClusterItemResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row head = Find("orderCluster", "CLUSTER_NAME", clusterName);
            if (head == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> creates = Rows(createOrderClusterItemUploadKeys, createOrderClusterItemUploadValues);
            List<Row> updates = Rows(updateOrderClusterItemUploadKeys, updateOrderClusterItemUploadValues);
            List<Row> deletes = Rows(deleteOrderClusterItemUploadKeys, deleteOrderClusterItemUploadValues);
            if (creates == null || updates == null || deletes == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Assign(head, Pairs(updateOrderClusterValues));
            Row scope = new Row { { "CLUSTER_NAME", clusterName } };
            foreach (Row row in creates) {
                row["CLUSTER_NAME"] = clusterName;
                Table("orderClusterItem").Add(row);
            }
            createOrderClusterItemResultValues = creates.Select(row => "0").ToArray();
            updateOrderClusterItemResultValues = updates.Select(row => {
                Row item = Select("orderClusterItem", scope.Concat(Pairs(updateOrderClusterItemUploadKeys[0], row[updateOrderClusterItemUploadKeys[0]]))).FirstOrDefault();
                if (item == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                Assign(item, row);
                return OK;
            }).Select(code => Text(code)).ToArray();
            deleteOrderClusterItemResultValues = deletes.Select(row => Table("orderClusterItem").RemoveAll(item => Matches(item, scope) && Matches(item, row)) > 0 ? OK : Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND))
                .Select(code => Text(code)).ToArray();
            return End(OK);
        }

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
            Assign(point, Pairs(detectionPointKeyValues));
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
