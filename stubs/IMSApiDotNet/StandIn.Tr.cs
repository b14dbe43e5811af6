// Stand-in for the MES server: the tr group (tracking of serial numbers). Serial numbers are rows of serialNumber
// (SERIAL_NUMBER, SERIAL_NUMBER_POS, SERIAL_NUMBER_REF: the panel, WORK_ORDER_NUMBER, PART_NUMBER, SERIAL_NUMBER_STATE,
// SERIAL_NUMBER_OLD); numbers handed out rows of serialNumberIssued; the work order active at a station and layer a row of
// stationWorkOrder; activated work steps rows of workOrderWorkstep. Bookings, activities, failures, failure slips and
// measurements (MEASUREMENT_NAME, MEASURE_VALUE) are rows of booking, activity, failure, failureSlip and measure carrying
// the SERIAL_NUMBER, STATION_NUMBER and BOOK_DATE. Merges are rows of merge (SERIAL_NUMBER_MASTER, SERIAL_NUMBER_MASTER_POS,
// SERIAL_NUMBER_SLAVE, SERIAL_NUMBER_SLAVE_POS, PROCESS_LAYER), each merge and its removal also a row of mergeHistory;
// booked quantities rows of pmQuantity; station results rows of stationResult. Pools are rows of serialNumberPool
// (SERIAL_NUMBER_POOL_NAME, SERIAL_NUMBER_POOL_DESC, CHANGE_ORDER, INFO_TXT, SERIAL_NUMBER_POOL_TYPE, SNR_POOL_STATE and the
// pairs it is given), their serial numbers rows of poolSerialNumber (SERIAL_NUMBER_POOL_NAME, SERIAL_NUMBER,
// SERIAL_NUMBER_POS, IDENTIFIED); a serial number assigned to an order cluster carries its CLUSTER_NAME. Data file: the limits
// that trTestPaa and trTestSpa judge by (paaModel: MODEL, MEASUREMENT_NAME, LOWER_LIMIT, UPPER_LIMIT), test plans (testplan,
// testplanVariable, testplanVariableFailCode, testplanAttribute, testplanAttributeValue, testplanAttributeFailCode) and
// stations with their sub-stations (a station's PARENT_STATION_NUMBER).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>
        /// The serial numbers of the panel that the reference names (all of them where the position is "" or -1, else the one at
        /// that position), or else, where no board of that panel sits there, the serial number itself.
        /// </summary>
        private List<Row> Serials(string serialNumberRef, string serialNumberRefPos) {
            List<Row> boards = Select("serialNumber", Pairs("SERIAL_NUMBER_REF", serialNumberRef))
                .Where(row => string.IsNullOrEmpty(serialNumberRefPos) || serialNumberRefPos == "-1" || row["SERIAL_NUMBER_POS"] == serialNumberRefPos).ToList();
            if (boards.Count > 0) return boards;
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumberRef);
            return serial == null ? boards : new List<Row> { serial };
        }

        /// <summary>The serial number, or with checkMultiBoard 1 every board of its panel.</summary>
        private IEnumerable<Row> Boards(Row serial, int checkMultiBoard) {
            return checkMultiBoard == 1 ? Select("serialNumber", Pairs("SERIAL_NUMBER_REF", serial["SERIAL_NUMBER_REF"])) : new[] { serial };
        }

        /// <summary>A serial number with the fields of its work order and part.</summary>
        private Row SerialInfo(Row serial) {
            Row part = Find("part", "PART_NUMBER", serial.GetValueOrDefault("PART_NUMBER")) ?? new Row();
            return Assign(Merged(part, Find("workOrder", "WORK_ORDER_NUMBER", serial.GetValueOrDefault("WORK_ORDER_NUMBER")) ?? new Row()), serial);
        }

        private static Row BookingScope(Row serial, string stationNumber, long bookDate) {
            return new Row { { "SERIAL_NUMBER", serial["SERIAL_NUMBER"] }, { "SERIAL_NUMBER_POS", serial["SERIAL_NUMBER_POS"] }, { "STATION_NUMBER", stationNumber }, { "BOOK_DATE", Text(bookDate) } };
        }

        /// <summary>Books a state for a serial number at the station and layer, and keeps it as the serial number's state.</summary>
        private void BookState(Row serial, string stationNumber, int processLayer, int serialNumberState, long bookDate, float cycleTime, string bookingType) {
            Row booking = BookingScope(serial, stationNumber, bookDate);
            booking["PROCESS_LAYER"] = Text(processLayer);
            booking["SERIAL_NUMBER_STATE"] = Text(serialNumberState);
            booking["CYCLE_TIME"] = Text(cycleTime);
            booking["WORK_ORDER_NUMBER"] = serial.GetValueOrDefault("WORK_ORDER_NUMBER", "");
            booking["BOOKING_TYPE"] = bookingType;
            Table("booking").Add(booking);
            serial["SERIAL_NUMBER_STATE"] = Text(serialNumberState);
            serial["LAST_STATION_NUMBER"] = stationNumber;
        }

        /// <summary>Flag 1 makes the work order the active one of the station and layer; flag 0 ends that.</summary>
        public int trActivateWorkOrder(IMSApiSessionContextStruct sessionContext, string stationNumber, string workOrderNumber, string serialNumber, string serialNumberPos, int processLayer, int flag) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Row active = new Row { { "STATION_NUMBER", stationNumber }, { "PROCESS_LAYER", Text(processLayer) }, { "WORK_ORDER_NUMBER", workOrderNumber } };
            if (flag == 0) Table("stationWorkOrder").RemoveAll(row => Matches(row, active));
            else Put("stationWorkOrder", active, "STATION_NUMBER", "PROCESS_LAYER");
            return End(OK);
        }

        /// <summary>Hands out new serial numbers ("SN" and a running number, positions 1, 2, ...) for a work order or part.</summary>
        public int trGetNextSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string workOrderNumber, string partNumber, int numberOfRecords, out SerialNumberData[] serialNumberArray) {
            serialNumberArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (string.IsNullOrEmpty(workOrderNumber) ? Find("part", "PART_NUMBER", partNumber) == null : Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            serialNumberArray = Enumerable.Range(1, System.Math.Max(numberOfRecords, 0)).Select(position => {
                long sequence = NextId("serialNumberIssued", "SEQUENCE");
                string serialNumber = "SN" + sequence.ToString("D8", CultureInfo.InvariantCulture);
                Table("serialNumberIssued").Add(new Row { { "SEQUENCE", Text(sequence) }, { "SERIAL_NUMBER", serialNumber }, { "WORK_ORDER_NUMBER", workOrderNumber }, { "PART_NUMBER", partNumber } });
                return new SerialNumberData { serialNumber = serialNumber, serialNumberPos = Text(position), serialNumberOld = "" };
            }).ToArray();
            return End(OK);
        }

        /// <summary>Assigns serial numbers as one panel (its reference: serialNumberRef, or else the first) to a work order or part.</summary>
        private int AssignSerialNumbers(string stationNumber, string workOrderNumber, string partNumber, string bomVersion, string serialNumberRef, int processLayer, SerialNumberData[] serialNumberArray) {
            Row workOrder = Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber);
            if (workOrder == null && Find("part", "PART_NUMBER", partNumber) == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            serialNumberArray = serialNumberArray ?? new SerialNumberData[0];
            if (serialNumberArray.Any(serial => Find("serialNumber", "SERIAL_NUMBER", serial.serialNumber) != null)) return Code(IMSApiDotNetErrors.VALUE_EXISTS);
            string panel = string.IsNullOrEmpty(serialNumberRef) ? serialNumberArray.Select(serial => serial.serialNumber).FirstOrDefault() : serialNumberRef;
            foreach (SerialNumberData serial in serialNumberArray) {
                Table("serialNumber").Add(new Row {
                    { "SERIAL_NUMBER", serial.serialNumber },
                    { "SERIAL_NUMBER_POS", serial.serialNumberPos },
                    { "SERIAL_NUMBER_REF", panel },
                    { "WORK_ORDER_NUMBER", workOrder == null ? "" : workOrderNumber },
                    { "PART_NUMBER", string.IsNullOrEmpty(partNumber) ? workOrder.GetValueOrDefault("PART_NUMBER", "") : partNumber },
                    { "BOM_VERSION", bomVersion },
                    { "PROCESS_LAYER", Text(processLayer) },
                    { "SERIAL_NUMBER_OLD", serial.serialNumberOld ?? "" },
                    { "ASSIGN_STATION_NUMBER", stationNumber },
                });
            }
            return OK;
        }

        public int trAssignSerialNumberForProductOrWorkOrder(IMSApiSessionContextStruct sessionContext, string stationNumber, string workOrderNumber, string partNumber, string bomVersion, string serialNumberRef, string serialNumberRefPos, int processLayer, SerialNumberData[] serialNumberArray, int activateWorkOrder) {
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) result = AssignSerialNumbers(stationNumber, workOrderNumber, partNumber, bomVersion, serialNumberRef, processLayer, serialNumberArray);
            if (result == OK && activateWorkOrder == 1 && Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber) != null) {
                Put("stationWorkOrder", new Row { { "STATION_NUMBER", stationNumber }, { "PROCESS_LAYER", Text(processLayer) }, { "WORK_ORDER_NUMBER", workOrderNumber } }, "STATION_NUMBER", "PROCESS_LAYER");
            }
            return End(result);
        }

        private static SerialNumberData SerialNumberData(Row serial) {
            return new SerialNumberData { serialNumber = serial["SERIAL_NUMBER"], serialNumberPos = serial["SERIAL_NUMBER_POS"], serialNumberOld = serial.GetValueOrDefault("SERIAL_NUMBER_OLD", "") };
        }

        /// <summary>The serial numbers of the panel that the serial number belongs to (or is the reference of).</summary>
        public int trGetSerialNumberBySerialNumberRef(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberRef, string serialNumberRefPos, out SerialNumberData[] serialNumberArray) {
            serialNumberArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string panel = Find("serialNumber", "SERIAL_NUMBER", serialNumberRef)?.GetValueOrDefault("SERIAL_NUMBER_REF") ?? serialNumberRef;
            List<Row> serials = Select("serialNumber", Pairs("SERIAL_NUMBER_REF", panel)).ToList();
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            serialNumberArray = serials.Select(SerialNumberData).ToArray();
            return End(OK);
        }

        /// <summary>Gives each serial number of the panel named by serialNumberAct (or at serialNumberPos) its new number; returnCode tells each entry's result.</summary>
        public int trSwitchSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberRef, string serialNumberRefPos, ref SwitchSerialNumberData[] serialNumberArray) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string panel = Find("serialNumber", "SERIAL_NUMBER", serialNumberRef)?.GetValueOrDefault("SERIAL_NUMBER_REF") ?? serialNumberRef;
            List<Row> serials = Select("serialNumber", Pairs("SERIAL_NUMBER_REF", panel)).ToList();
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (SwitchSerialNumberData entry in serialNumberArray ?? new SwitchSerialNumberData[0]) {
                Row serial = serials.FirstOrDefault(row => string.IsNullOrEmpty(entry.serialNumberAct) ? row["SERIAL_NUMBER_POS"] == entry.serialNumberPos : row["SERIAL_NUMBER"] == entry.serialNumberAct);
                if (serial == null) {
                    entry.returnCode = Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                } else if (Find("serialNumber", "SERIAL_NUMBER", entry.serialNumberNew) != null) {
                    entry.returnCode = Code(IMSApiDotNetErrors.VALUE_EXISTS);
                } else {
                    entry.serialNumberAct = serial["SERIAL_NUMBER"];
                    serial["SERIAL_NUMBER_OLD"] = serial["SERIAL_NUMBER"];
                    serial["SERIAL_NUMBER"] = entry.serialNumberNew;
                    if (panel == entry.serialNumberAct) serials.ForEach(row => row["SERIAL_NUMBER_REF"] = entry.serialNumberNew);
                    entry.returnCode = OK;
                }
            }
            return End(OK);
        }

        public int trGetSerialNumberInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, string[] serialNumberResultKeys, out string[] serialNumberResultValues) {
            serialNumberResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            serialNumberResultValues = Values(new[] { SerialInfo(serial) }, serialNumberResultKeys);
            return End(OK);
        }

        /// <summary>The serial number (its whole panel when checkMultiBoard is 1) with its last state and station.</summary>
        public int trCheckSerialNumberState(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, int checkMultiBoard, string serialNumber, string serialNumberPos, string[] serialNumberStateResultKeys, out string[] serialNumberStateResultValues) {
            serialNumberStateResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            serialNumberStateResultValues = Values(Boards(serial, checkMultiBoard), serialNumberStateResultKeys);
            return End(OK);
        }

        /// <summary>The bookings of the serial number at the station and layer (checkProcessStep 0: at any station).</summary>
        public int trGetSerialNumberUploadInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumber, string serialNumberPos, int checkProcessStep, string[] uploadInfoResultKeys, out string[] uploadInfoResultValues) {
            uploadInfoResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("serialNumber", "SERIAL_NUMBER", serialNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            IEnumerable<KeyValuePair<string, string>> filters = Pairs("SERIAL_NUMBER", serialNumber, "PROCESS_LAYER", Text(processLayer));
            if (checkProcessStep != 0) filters = filters.Concat(Pairs("STATION_NUMBER", stationNumber));
            uploadInfoResultValues = Get("booking", filters, uploadInfoResultKeys);
            return End(OK);
        }

        /// <summary>The work orders active at the station (lineFlag 1: at every station of its line), with their fields.</summary>
        public int trChangeWorkOrder(IMSApiSessionContextStruct sessionContext, string stationNumber, int lineFlag, string[] workorderResultKeys, out string[] workorderResultValues) {
            workorderResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string line = Find("station", "STATION_NUMBER", stationNumber).GetValueOrDefault("LINE_NUMBER");
            HashSet<string> stations = new HashSet<string>(lineFlag == 1 ? Select("station", Pairs("LINE_NUMBER", line)).Select(s => s["STATION_NUMBER"]) : new[] { stationNumber });
            workorderResultValues = Values(Table("stationWorkOrder").Where(row => stations.Contains(row["STATION_NUMBER"])).Select(active => Merged(Find("workOrder", "WORK_ORDER_NUMBER", active["WORK_ORDER_NUMBER"]), active)), workorderResultKeys);
            return End(OK);
        }

        /// <summary>The station's fields with the work order active there (and its part and layer).</summary>
        public int trGetStationSetting(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] stationSettingResultKeys, out string[] stationSettingResultValues) {
            stationSettingResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row setting = new Row(Find("station", "STATION_NUMBER", stationNumber));
            Row active = Find("stationWorkOrder", "STATION_NUMBER", stationNumber);
            if (active != null) {
                setting["WORK_ORDER_NUMBER"] = active["WORK_ORDER_NUMBER"];
                setting["PROCESS_LAYER"] = active["PROCESS_LAYER"];
                setting["PART_NUMBER"] = Find("workOrder", "WORK_ORDER_NUMBER", active["WORK_ORDER_NUMBER"]).GetValueOrDefault("PART_NUMBER", "");
            }
            stationSettingResultValues = Values(new[] { setting }, stationSettingResultKeys);
            return End(OK);
        }

        /// <summary>
        /// Books the state for the serial numbers that the reference names; each upload row (SERIAL_NUMBER_POS and
        /// SERIAL_NUMBER_STATE) books one position of the panel with its own state instead. One "0" or error code a row.
        /// </summary>
        public int trUploadState(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumberRef, string serialNumberRefPos, int serialNumberState, int duplicateSerialNumber, long bookDate, float cycleTime, string[] serialNumberUploadKeys, string[] serialNumberUploadValues, out string[] serialNumberResultValues) {
            serialNumberResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(serialNumberUploadKeys, serialNumberUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> serials = Serials(serialNumberRef, serialNumberRefPos);
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (rows.Count == 0) {
                serials.ForEach(serial => BookState(serial, stationNumber, processLayer, serialNumberState, bookDate, cycleTime, "STATE"));
                serialNumberResultValues = new string[0];
                return End(OK);
            }
            serialNumberResultValues = rows.Select(row => {
                Row serial = Serials(serials[0]["SERIAL_NUMBER_REF"], row.GetValueOrDefault("SERIAL_NUMBER_POS", "")).FirstOrDefault();
                if (serial == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                int state = int.TryParse(row.GetValueOrDefault("SERIAL_NUMBER_STATE"), out int own) ? own : serialNumberState;
                BookState(serial, stationNumber, processLayer, state, bookDate, cycleTime, "STATE");
                return OK;
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>Books the state and adds the measurements, failures and failure slips of the serial numbers; one "0" a row.</summary>
        public int trUploadFailureAndResultData(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumberRef, string serialNumberRefPos, int serialNumberState, int duplicateSerialNumber, float cycleTime, long bookDate, string[] measureKeys, string[] measureValues, out string[] measureResultValues, string[] failureKeys, string[] failureValues, out string[] failureResultValues, string[] failureSlipKeys, string[] failureSlipValues, out string[] failureSlipResultValues) {
            measureResultValues = failureResultValues = failureSlipResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Rows(measureKeys, measureValues) == null || Rows(failureKeys, failureValues) == null || Rows(failureSlipKeys, failureSlipValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> serials = Serials(serialNumberRef, serialNumberRefPos);
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (Row serial in serials) {
                BookState(serial, stationNumber, processLayer, serialNumberState, bookDate, cycleTime, "FAILURE_AND_RESULT");
                Row scope = BookingScope(serial, stationNumber, bookDate);
                measureResultValues = AddRows("measure", scope, measureKeys, measureValues);
                failureResultValues = AddRows("failure", scope, failureKeys, failureValues);
                failureSlipResultValues = AddRows("failureSlip", scope, failureSlipKeys, failureSlipValues);
            }
            return End(OK);
        }

        /// <summary>
        /// Books the state and the results of the serial numbers against a recipe version: each row's MEASURE_VALUE is judged
        /// by the LOWER_LIMIT and UPPER_LIMIT of the version's row with its MEASUREMENT_NAME: "0", the mismatch code, or the
        /// not-found code where the version has no such row.
        /// </summary>
        public int trUploadResultDataAndRecipe(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, int recipeVersionId, string serialNumberRef, string serialNumberRefPos, int serialNumberState, int duplicateSerialNumber, long bookDate, float cycleTime, int recipeVersionMode, string[] resultUploadKeys, string[] resultUploadValues, ref string[] resultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("recipeVersion", "RECIPE_VERSION_ID", Text(recipeVersionId)) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> rows = Rows(resultUploadKeys, resultUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> serials = Serials(serialNumberRef, serialNumberRefPos);
            if (serials.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (Row serial in serials) {
                BookState(serial, stationNumber, processLayer, serialNumberState, bookDate, cycleTime, "RESULT_AND_RECIPE");
                foreach (Row row in rows) Table("measure").Add(new Row(row) { ["SERIAL_NUMBER"] = serial["SERIAL_NUMBER"], ["SERIAL_NUMBER_POS"] = serial["SERIAL_NUMBER_POS"], ["STATION_NUMBER"] = stationNumber, ["BOOK_DATE"] = Text(bookDate), ["RECIPE_VERSION_ID"] = Text(recipeVersionId) });
            }
            resultValues = rows.Select(row => {
                Row limits = Find("recipeData", "RECIPE_VERSION_ID", Text(recipeVersionId), "MEASUREMENT_NAME", row.GetValueOrDefault("MEASUREMENT_NAME"));
                if (limits == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                return WithinLimits(row.GetValueOrDefault("MEASURE_VALUE"), limits) ? OK : Code(IMSApiDotNetErrors.VALUE_MISMATCH);
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>A number within the LOWER_LIMIT and UPPER_LIMIT that the row gives (a missing limit does not bound).</summary>
        private static bool WithinLimits(string value, Row limits) {
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) return false;
            bool low = !double.TryParse(limits.GetValueOrDefault("LOWER_LIMIT"), NumberStyles.Float, CultureInfo.InvariantCulture, out double lower) || number >= lower;
            bool high = !double.TryParse(limits.GetValueOrDefault("UPPER_LIMIT"), NumberStyles.Float, CultureInfo.InvariantCulture, out double upper) || number <= upper;
            return low && high;
        }

        /// <summary>Stores test-plan results: work steps as bookings, variables and attributes as measurements, their failures as failures.</summary>
        public int trUploadTestplanResult(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, long bookDate, string[] workStepKeys, string[] workStepValues, out string[] workStepResults, string[] varUploadKeys, string[] varUploadValues, out string[] varUploadResults, string[] varFailUploadKeys, string[] varFailUploadValues, out string[] varFailUploadResults, string[] attribUploadKeys, string[] attribUploadValues, out string[] attribUploadResult, string[] attribFailUploadKeys, string[] attribFailUploadValues, out string[] attribFailUploadResults) {
            workStepResults = varUploadResults = varFailUploadResults = attribUploadResult = attribFailUploadResults = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            string[][] pairs = { workStepKeys, workStepValues, varUploadKeys, varUploadValues, varFailUploadKeys, varFailUploadValues, attribUploadKeys, attribUploadValues, attribFailUploadKeys, attribFailUploadValues };
            for (int i = 0; i < pairs.Length; i += 2) {
                if (Rows(pairs[i], pairs[i + 1]) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            }
            Row scope = BookingScope(serial, stationNumber, bookDate);
            workStepResults = AddRows("booking", new Row(scope) { ["BOOKING_TYPE"] = "TESTPLAN" }, workStepKeys, workStepValues);
            varUploadResults = AddRows("measure", scope, varUploadKeys, varUploadValues);
            varFailUploadResults = AddRows("failure", scope, varFailUploadKeys, varFailUploadValues);
            attribUploadResult = AddRows("measure", scope, attribUploadKeys, attribUploadValues);
            attribFailUploadResults = AddRows("failure", scope, attribFailUploadKeys, attribFailUploadValues);
            return End(OK);
        }

        /// <summary>
        /// The bookings, failures, failure slips and measurements of the serial number in the order they were stored (with
        /// those of its merged parts when desolvingSerialNumber is 1), and its work order, part, lot and lock state.
        /// </summary>
        public int trGetSerialNumberHistoryData(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, int processLayer, int desolvingSerialNumber, int desolvingLevel, string[] bookingResultKeys, ref string[] bookingResultValues, string[] failureDataResultKeys, ref string[] failureDataResultValues, string[] failureSlipDataResultKeys, ref string[] failureSlipDataResultValues, string[] measureDataResultKeys, ref string[] measureDataResultValues, ref string workOrderNumber, ref string partNumber, ref string customerPartNumber, ref string partDesc, ref string quantity, ref long lastReportDate, ref string lotNumber, ref int isLocked) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            HashSet<string> serials = new HashSet<string> { serialNumber };
            if (desolvingSerialNumber == 1) serials.UnionWith(MergeRows(serialNumber, 0, desolvingLevel).Select(merge => merge["SERIAL_NUMBER_SLAVE"]));
            List<Row> bookings = Table("booking").Where(row => serials.Contains(row["SERIAL_NUMBER"])).ToList();
            bookingResultValues = Values(bookings, bookingResultKeys);
            failureDataResultValues = Values(Table("failure").Where(row => serials.Contains(row["SERIAL_NUMBER"])), failureDataResultKeys);
            failureSlipDataResultValues = Values(Table("failureSlip").Where(row => serials.Contains(row["SERIAL_NUMBER"])), failureSlipDataResultKeys);
            measureDataResultValues = Values(Table("measure").Where(row => serials.Contains(row["SERIAL_NUMBER"])), measureDataResultKeys);
            Row info = SerialInfo(serial);
            workOrderNumber = info.GetValueOrDefault("WORK_ORDER_NUMBER", "");
            partNumber = info.GetValueOrDefault("PART_NUMBER", "");
            customerPartNumber = info.GetValueOrDefault("CUSTOMER_PART_NUMBER", "");
            partDesc = info.GetValueOrDefault("PART_DESC", "");
            quantity = Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber)?.GetValueOrDefault("QUANTITY", "") ?? "";
            lastReportDate = bookings.Select(row => long.TryParse(row.GetValueOrDefault("BOOK_DATE"), out long date) ? date : 0).DefaultIfEmpty(0).Max();
            lotNumber = Find("shippingLotSerialNumber", "SERIAL_NUMBER", serialNumber)?.GetValueOrDefault("LOT_NUMBER") ?? "";
            isLocked = Find("lock", "OBJECT_NUMBER", serialNumber, "LOCK_STATE", "1") == null ? 0 : 1;
            return End(OK);
        }

        /// <summary>Serial numbers checked in at the station: "0" or the not-found code a row, the log rows stored, their states and the active recipe rows of their parts.</summary>
        public int smtSerialNumberCheckIn(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] serialNoCheckUploadKeys, string[] serialNoCheckUploadValues, out string[] serialNoCheckResultValues, string[] logInfoUploadKeys, string[] logInfoUploadValues, out string[] logInfoResultValues, string[] serialNumberStateResultKeys, out string[] serialNumberStateResultValues, string[] recipeResultKeys, out string[] recipeResultValues) {
            serialNoCheckResultValues = logInfoResultValues = serialNumberStateResultValues = recipeResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(serialNoCheckUploadKeys, serialNoCheckUploadValues);
            if (rows == null || Rows(logInfoUploadKeys, logInfoUploadValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> serials = rows.Select(row => Find("serialNumber", "SERIAL_NUMBER", row.GetValueOrDefault("SERIAL_NUMBER"))).ToList();
            serialNoCheckResultValues = serials.Select(serial => Text(serial == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK)).ToArray();
            logInfoResultValues = AddRows("stationLogData", new Row { { "STATION_NUMBER", stationNumber } }, logInfoUploadKeys, logInfoUploadValues);
            List<Row> found = serials.Where(serial => serial != null).ToList();
            serialNumberStateResultValues = Values(found, serialNumberStateResultKeys);
            HashSet<string> recipes = new HashSet<string>(found.SelectMany(serial => Select("recipe", Pairs("PART_NUMBER", serial.GetValueOrDefault("PART_NUMBER")))).Select(recipe => recipe["RECIPE_ID"]));
            HashSet<string> versions = new HashSet<string>(Table("recipeVersion").Where(version => recipes.Contains(version["RECIPE_ID"]) && version["ACTIVE"] == "1").Select(version => version["RECIPE_VERSION_ID"]));
            recipeResultValues = Values(Table("recipeData").Where(row => versions.Contains(row["RECIPE_VERSION_ID"])), recipeResultKeys);
            return End(OK);
        }

        /// <summary>The merges below a serial number (direction 0: its slaves) or above it (1: its masters), to a depth (0: all), each with its LEVEL.</summary>
        private List<Row> MergeRows(string serialNumber, int direction, int level) {
            string from = direction == 0 ? "SERIAL_NUMBER_MASTER" : "SERIAL_NUMBER_SLAVE", to = direction == 0 ? "SERIAL_NUMBER_SLAVE" : "SERIAL_NUMBER_MASTER";
            List<Row> found = new List<Row>();
            List<string> current = new List<string> { serialNumber };
            for (int depth = 1; current.Count > 0 && (level <= 0 || depth <= level) && depth <= Table("merge").Count; depth++) {
                List<Row> step = Table("merge").Where(merge => current.Contains(merge[from])).Select(merge => new Row(merge) { ["LEVEL"] = Text(depth) }).ToList();
                found.AddRange(step);
                current = step.Select(merge => merge[to]).ToList();
            }
            return found;
        }

        /// <summary>Merges the slave into the master (both known serial numbers); a slave merged already only with duplicateSerialNumber 1.</summary>
        private int Merge(string stationNumber, int processLayer, int duplicateSerialNumber, string serialNumberMaster, string serialNumberMasterPos, string serialNumberSlave, string serialNumberSlavePos) {
            if (Find("serialNumber", "SERIAL_NUMBER", serialNumberMaster) == null || Find("serialNumber", "SERIAL_NUMBER", serialNumberSlave) == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            if (duplicateSerialNumber != 1 && Find("merge", "SERIAL_NUMBER_SLAVE", serialNumberSlave) != null) return Code(IMSApiDotNetErrors.VALUE_EXISTS);
            Table("merge").Add(new Row {
                { "SERIAL_NUMBER_MASTER", serialNumberMaster },
                { "SERIAL_NUMBER_MASTER_POS", serialNumberMasterPos },
                { "SERIAL_NUMBER_SLAVE", serialNumberSlave },
                { "SERIAL_NUMBER_SLAVE_POS", serialNumberSlavePos },
                { "PROCESS_LAYER", Text(processLayer) },
                { "STATION_NUMBER", stationNumber },
            });
            Table("mergeHistory").Add(new Row(Table("merge").Last()) { ["ACTION"] = "MERGE" });
            return OK;
        }

        public int trMergeParts(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, int duplicateSerialNumber, string serialNumberMaster, string serialNumberMasterPos, string serialNumberSlave, string serialNumberSlavePos) {
            int result = Begin(sessionContext, stationNumber);
            return End(result == OK ? Merge(stationNumber, processLayer, duplicateSerialNumber, serialNumberMaster, serialNumberMasterPos, serialNumberSlave, serialNumberSlavePos) : result);
        }

        public int trRemoveMergeParts(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumberSlave, string serialNumberSlavePos, string textInfo) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> merges = Select("merge", Pairs("SERIAL_NUMBER_SLAVE", serialNumberSlave)).ToList();
            if (merges.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Table("merge").RemoveAll(merges.Contains);
            Table("mergeHistory").AddRange(merges.Select(merge => new Row(merge) { ["ACTION"] = "REMOVE", ["TEXT_INFO"] = textInfo }));
            return End(OK);
        }

        public int trGetMergeParts(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, int resolveDirection, int resolveLevel, string[] mergePartsResultKeys, out string[] mergePartsResultValues) {
            mergePartsResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) mergePartsResultValues = Values(MergeRows(serialNumber, resolveDirection, resolveLevel), mergePartsResultKeys);
            return End(result);
        }

        /// <summary>A merge with its slave's part (SLAVE_PART_NUMBER), the BOM row of the master's product that needs it (COMP_NAME) and ERROR_CODE.</summary>
        private Row CheckedMerge(Row merge) {
            Row row = new Row(merge);
            string master = Find("serialNumber", "SERIAL_NUMBER", merge["SERIAL_NUMBER_MASTER"])?.GetValueOrDefault("PART_NUMBER");
            string slave = Find("serialNumber", "SERIAL_NUMBER", merge["SERIAL_NUMBER_SLAVE"])?.GetValueOrDefault("PART_NUMBER", "") ?? "";
            Row component = LatestBom(master, null).FirstOrDefault(bom => bom.GetValueOrDefault("COMP_PART_NUMBER") == slave);
            row["SLAVE_PART_NUMBER"] = slave;
            row["COMP_NAME"] = component?.GetValueOrDefault("COMP_NAME", "") ?? "";
            row["ERROR_CODE"] = Text(component == null ? Code(IMSApiDotNetErrors.VALUE_MISMATCH) : OK);
            return row;
        }

        public int trCheckMergedPartsForSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mergedPartsFilters, string[] mergePartsResultKeys, out string[] mergePartsResultValues) {
            mergePartsResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) mergePartsResultValues = Values(Select("merge", Pairs(mergedPartsFilters)).Select(CheckedMerge), mergePartsResultKeys);
            return End(result);
        }

        /// <summary>
        /// One row a row of the BOM of the serial number's product (COMP_NAME, COMP_PART_NUMBER, SERIAL_NUMBER_SLAVE merged for
        /// it, ERROR_CODE 0 or the not-merged code), and with allMergedPartsVisible 1 the merged parts that no BOM row needs;
        /// with checkMultipleBoard 1 such rows for each board of its panel, the serial number's own first.
        /// </summary>
        public int trCheckMergedPartsForSerialNumberComplete(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, int serialNumberPos, int allMergedPartsVisible, int checkMultipleBoard, string[] mergePartsResultKeys, out string[] mergePartsResultValues) {
            mergePartsResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            mergePartsResultValues = Values(Boards(serial, checkMultipleBoard).Where(board => board != serial).Prepend(serial).SelectMany(board => {
                List<Row> merges = Select("merge", Pairs("SERIAL_NUMBER_MASTER", board["SERIAL_NUMBER"])).Select(CheckedMerge).ToList();
                List<Row> rows = LatestBom(board.GetValueOrDefault("PART_NUMBER"), null).Select(component => {
                    Row merged = merges.FirstOrDefault(merge => merge["SLAVE_PART_NUMBER"] == component.GetValueOrDefault("COMP_PART_NUMBER"));
                    merges.Remove(merged);
                    return new Row {
                        { "SERIAL_NUMBER", board["SERIAL_NUMBER"] },
                        { "COMP_NAME", component.GetValueOrDefault("COMP_NAME", "") },
                        { "COMP_PART_NUMBER", component.GetValueOrDefault("COMP_PART_NUMBER", "") },
                        { "SERIAL_NUMBER_SLAVE", merged?["SERIAL_NUMBER_SLAVE"] ?? "" },
                        { "ERROR_CODE", Text(merged == null ? Code(IMSApiDotNetErrors.PART_NOT_MERGED) : OK) },
                    };
                }).ToList();
                if (allMergedPartsVisible == 1) rows.AddRange(merges.Select(merge => new Row { { "SERIAL_NUMBER", board["SERIAL_NUMBER"] }, { "COMP_NAME", "" }, { "COMP_PART_NUMBER", merge["SLAVE_PART_NUMBER"] }, { "SERIAL_NUMBER_SLAVE", merge["SERIAL_NUMBER_SLAVE"] }, { "ERROR_CODE", merge["ERROR_CODE"] } }));
                return rows;
            }), mergePartsResultKeys);
            return End(OK);
        }

        /// <summary>Whether the slave (its whole panel when checkMultiBoard is 1) may be merged into the master: state 0, the mismatch code (not in the master's BOM) or the exists code (merged already).</summary>
        public int trVerifyMerge(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberSlave, string serialNumberSlavePos, string serialNumberMaster, string serialNumberMasterPos, int checkMultiBoard, out SerialNumberStateData[] serialNumberStateDataArray) {
            serialNumberStateDataArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row master = Find("serialNumber", "SERIAL_NUMBER", serialNumberMaster);
            Row slave = Find("serialNumber", "SERIAL_NUMBER", serialNumberSlave);
            if (master == null || slave == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> bom = LatestBom(master.GetValueOrDefault("PART_NUMBER"), null);
            serialNumberStateDataArray = Boards(slave, checkMultiBoard).Select(row => new SerialNumberStateData {
                serialNumberSlave = row["SERIAL_NUMBER"],
                serialNumberSlavePos = row["SERIAL_NUMBER_POS"],
                state = Find("merge", "SERIAL_NUMBER_SLAVE", row["SERIAL_NUMBER"]) != null ? Code(IMSApiDotNetErrors.VALUE_EXISTS)
                    : bom.Any(component => component.GetValueOrDefault("COMP_PART_NUMBER") == row.GetValueOrDefault("PART_NUMBER")) ? OK : Code(IMSApiDotNetErrors.VALUE_MISMATCH),
            }).ToArray();
            return End(OK);
        }

        /// <summary>Succeeds when the slave's part is in the product's BOM (the version and index given, or the newest for 0).</summary>
        public int trVerifyMergeProduct(IMSApiSessionContextStruct sessionContext, string stationNumber, string partNumber, int bomVersion, string bomIndex, string serialNumberSlave, int level) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row slave = Find("serialNumber", "SERIAL_NUMBER", serialNumberSlave);
            if (slave == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            IEnumerable<Row> bom = bomVersion == 0 ? LatestBom(partNumber, bomIndex)
                : Select("bom", Pairs("PART_NUMBER", partNumber, "BOM_VERSION", Text(bomVersion))).Where(row => string.IsNullOrEmpty(bomIndex) || row.GetValueOrDefault("BOM_INDEX") == bomIndex);
            return End(bom.Any(component => component.GetValueOrDefault("COMP_PART_NUMBER") == slave.GetValueOrDefault("PART_NUMBER")) ? OK : Code(IMSApiDotNetErrors.VALUE_MISMATCH));
        }

        /// <summary>Assigns the serial numbers to the work order active at the station and layer, merges the slave into the reference and, with doUploadState 1, books the state.</summary>
        public int trAssignSerialNumberMergeAndUploadState(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumberRef, string serialNumberRefPos, SerialNumberData[] serialNumberArray, string serialNumberSlave, int doUploadState, int serialNumberState, int multiplePanel) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row active = Find("stationWorkOrder", "STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer));
            if (active == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (serialNumberArray != null && serialNumberArray.Length > 0) {
                result = AssignSerialNumbers(stationNumber, active["WORK_ORDER_NUMBER"], "", "", serialNumberRef, processLayer, serialNumberArray);
                if (result != OK) return End(result);
            }
            result = Merge(stationNumber, processLayer, 0, serialNumberRef, serialNumberRefPos, serialNumberSlave, "");
            if (result != OK) return End(result);
            if (doUploadState == 1) Serials(serialNumberRef, serialNumberRefPos).ForEach(serial => BookState(serial, stationNumber, processLayer, serialNumberState, 0, 0, "STATE"));
            return End(OK);
        }

        public int trUploadPmQuantity(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string workOrderNumber, double passQty, double failQty, double scrapQty) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Table("pmQuantity").Add(new Row {
                { "STATION_NUMBER", stationNumber },
                { "PROCESS_LAYER", Text(processLayer) },
                { "WORK_ORDER_NUMBER", workOrderNumber },
                { "PASS_QTY", Text(passQty) },
                { "FAIL_QTY", Text(failQty) },
                { "SCRAP_QTY", Text(scrapQty) },
            });
            return End(OK);
        }

        /// <summary>
        /// For each work order that the work order filters select: the quantities booked for it (function mode 0: at the
        /// station and layer only) that match the other filters, summed as PASS_QTY, FAIL_QTY, SCRAP_QTY and TOTAL_QTY.
        /// </summary>
        public int trGetProductQuantity(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, int functionMode, KeyValue[] workorderFilters, KeyValue[] filterDataArray, string[] productQuantityResultKeys, ref string[] productQuantityResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<KeyValuePair<string, string>> bookingFilters = Pairs(filterDataArray);
            if (functionMode == 0) bookingFilters = bookingFilters.Concat(Pairs("STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer)));
            List<Row> quantities = Select("pmQuantity", bookingFilters).ToList();
            productQuantityResultValues = Values(Select("workOrder", Pairs(workorderFilters)).Select(workOrder => {
                List<Row> booked = quantities.Where(row => row["WORK_ORDER_NUMBER"] == workOrder["WORK_ORDER_NUMBER"]).ToList();
                double pass = Sum(booked, "PASS_QTY"), fail = Sum(booked, "FAIL_QTY"), scrap = Sum(booked, "SCRAP_QTY");
                return new Row(workOrder) { ["PASS_QTY"] = Text(pass), ["FAIL_QTY"] = Text(fail), ["SCRAP_QTY"] = Text(scrap), ["TOTAL_QTY"] = Text(pass + fail + scrap) };
            }), productQuantityResultKeys);
            return End(OK);
        }

        public int trUploadStationResult(IMSApiSessionContextStruct sessionContext, string stationNumber, string partNumber, int bomVersion, string bomIndex, string bomVersionErp, string workOrderNumber, long bookDate, int serialUnitTrace, string[] stationResultUploadKeys, string[] stationResultUploadValues, ref string[] stationResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("part", "PART_NUMBER", partNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Row scope = new Row { { "STATION_NUMBER", stationNumber }, { "PART_NUMBER", partNumber }, { "BOM_VERSION", Text(bomVersion) }, { "BOM_INDEX", bomIndex }, { "BOM_VERSION_ERP", bomVersionErp }, { "WORK_ORDER_NUMBER", workOrderNumber }, { "BOOK_DATE", Text(bookDate) } };
            string[] results = AddRows("stationResult", scope, stationResultUploadKeys, stationResultUploadValues);
            if (results == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            stationResultValues = results;
            return End(OK);
        }

        /// <summary>
        /// Judges the serial number's last measurement of each MEASUREMENT_NAME that the model names by the model's limits:
        /// resultPaa 1 (pass) or 0 (fail), and infoText "PASS" or the measurements that failed or were missing.
        /// </summary>
        public int trTestPaa(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, int processLayer, int model, ref int resultPaa, ref string infoText) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> limits = Select("paaModel", Pairs("MODEL", Text(model))).ToList();
            if (Find("serialNumber", "SERIAL_NUMBER", serialNumber) == null || limits.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> measures = Select("measure", Pairs("SERIAL_NUMBER", serialNumber)).ToList();
            List<string> failed = limits.Select(limit => {
                Row measure = measures.LastOrDefault(row => row.GetValueOrDefault("MEASUREMENT_NAME") == limit["MEASUREMENT_NAME"]);
                if (measure == null) return limit["MEASUREMENT_NAME"] + " missing";
                return WithinLimits(measure.GetValueOrDefault("MEASURE_VALUE"), limit) ? null : limit["MEASUREMENT_NAME"] + " " + measure.GetValueOrDefault("MEASURE_VALUE", "") + " out of limits";
            }).Where(text => text != null).ToList();
            resultPaa = failed.Count == 0 ? 1 : 0;
            infoText = failed.Count == 0 ? "PASS" : "FAIL: " + string.Join(", ", failed);
            return End(OK);
        }

        private Row Pool(string serialNumberPoolName) {
            return Find("serialNumberPool", "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName);
        }

        private List<Row> PoolSerialNumbers(string serialNumberPoolName) {
            return Select("poolSerialNumber", Pairs("SERIAL_NUMBER_POOL_NAME", serialNumberPoolName)).ToList();
        }

        public int trCreateSerialNumberPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, string serialNumberPoolDesc, string changeOrderNumber, string infoTxt, int serialNumberPoolType) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Pool(serialNumberPoolName) != null) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            Table("serialNumberPool").Add(new Row {
                { "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName },
                { "SERIAL_NUMBER_POOL_DESC", serialNumberPoolDesc },
                { "CHANGE_ORDER", changeOrderNumber },
                { "INFO_TXT", infoTxt },
                { "SERIAL_NUMBER_POOL_TYPE", Text(serialNumberPoolType) },
                { "SNR_POOL_STATE", "0" },
            });
            return End(OK);
        }

        public int trDeleteSerialNumberPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Table("serialNumberPool").RemoveAll(pool => pool["SERIAL_NUMBER_POOL_NAME"] == serialNumberPoolName) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Table("poolSerialNumber").RemoveAll(row => row["SERIAL_NUMBER_POOL_NAME"] == serialNumberPoolName);
            return End(OK);
        }

        /// <summary>Adds a tracked serial number to the pool; gives its state (-1 before any booking), part and work order.</summary>
        public int trAddSerialNumberToSerialNumberPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, string serialNumberPoolName, out int state, out string partNumber, out string workOrderNumber) {
            state = 0;
            partNumber = workOrderNumber = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (Pool(serialNumberPoolName) == null || serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (Find("poolSerialNumber", "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName, "SERIAL_NUMBER", serialNumber) != null) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            Table("poolSerialNumber").Add(new Row { { "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName }, { "SERIAL_NUMBER", serialNumber }, { "SERIAL_NUMBER_POS", serialNumberPos }, { "IDENTIFIED", "0" } });
            state = int.Parse(serial.GetValueOrDefault("SERIAL_NUMBER_STATE", "-1"), System.Globalization.CultureInfo.InvariantCulture);
            partNumber = serial.GetValueOrDefault("PART_NUMBER", "");
            workOrderNumber = serial.GetValueOrDefault("WORK_ORDER_NUMBER", "");
            return End(OK);
        }

        /// <summary>Adds the uploaded serial numbers (SERIAL_NUMBER, ...) to the pool; one "0" or the exists code a row.</summary>
        public int trAddSerialNumberToPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, string[] serialNumberPoolKeys, string[] serialNumberPoolValues, ref string[] serialNumberPoolResults) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Pool(serialNumberPoolName) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> rows = Rows(serialNumberPoolKeys, serialNumberPoolValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            serialNumberPoolResults = rows.Select(row => {
                if (Find("poolSerialNumber", "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName, "SERIAL_NUMBER", row.GetValueOrDefault("SERIAL_NUMBER")) != null) return Code(IMSApiDotNetErrors.VALUE_EXISTS);
                Table("poolSerialNumber").Add(new Row(row) { ["SERIAL_NUMBER_POOL_NAME"] = serialNumberPoolName, ["IDENTIFIED"] = "0" });
                return OK;
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>The pools of the name and change order given (empty: any) and the state (below 0: any).</summary>
        public int trGetPools(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, string changeOrder, int snrPoolState, string[] serialNumberPoolResultKeys, out string[] serialNumberPoolResultValues) {
            serialNumberPoolResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            serialNumberPoolResultValues = Values(Table("serialNumberPool").Where(pool => (string.IsNullOrEmpty(serialNumberPoolName) || pool["SERIAL_NUMBER_POOL_NAME"] == serialNumberPoolName)
                && (string.IsNullOrEmpty(changeOrder) || pool["CHANGE_ORDER"] == changeOrder) && (snrPoolState < 0 || pool["SNR_POOL_STATE"] == Text(snrPoolState))), serialNumberPoolResultKeys);
            return End(OK);
        }

        /// <summary>The pool's fields and figures: its serial numbers, those identified, and those under its change order.</summary>
        public int trGetSerialNumberPoolInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, int workOrderInfo, string[] poolInfoResultKeys, out string[] poolInfoResultValues, out string changeOrder, out string partNumber, out string erpBomIndex, out string infoTxtChangeOrder, out string infoTxtSnrPool, out int qtyAssignedSerialNumbers, out int qtyIdentifiedSerialNumbers, out int qtyCOAssignedSerialNumbers, out int snrPoolState, out string snrPoolDescription) {
            poolInfoResultValues = null;
            changeOrder = partNumber = erpBomIndex = infoTxtChangeOrder = infoTxtSnrPool = snrPoolDescription = null;
            qtyAssignedSerialNumbers = qtyIdentifiedSerialNumbers = qtyCOAssignedSerialNumbers = snrPoolState = 0;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row pool = Pool(serialNumberPoolName);
            if (pool == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> serials = PoolSerialNumbers(serialNumberPoolName);
            poolInfoResultValues = Values(new[] { pool }, poolInfoResultKeys);
            changeOrder = pool["CHANGE_ORDER"];
            partNumber = pool.GetValueOrDefault("PART_NUMBER", "");
            erpBomIndex = pool.GetValueOrDefault("ERP_BOM_INDEX", "");
            infoTxtChangeOrder = pool.GetValueOrDefault("INFO_TXT_CHANGE_ORDER", "");
            infoTxtSnrPool = pool["INFO_TXT"];
            qtyAssignedSerialNumbers = serials.Count;
            qtyIdentifiedSerialNumbers = serials.Count(row => row["IDENTIFIED"] == "1");
            qtyCOAssignedSerialNumbers = string.IsNullOrEmpty(changeOrder) ? 0 : serials.Count;
            snrPoolState = int.Parse(pool["SNR_POOL_STATE"], System.Globalization.CultureInfo.InvariantCulture);
            snrPoolDescription = pool["SERIAL_NUMBER_POOL_DESC"];
            return End(OK);
        }

        /// <summary>
        /// The pool's serial numbers (the pool of the serial number given where no pool is named), of the serial number given,
        /// identified or not (processingStateFlag 1 or 0; below 0: all), from startPosition on, at most maxRowCount (0: all).
        /// </summary>
        public int trGetPoolSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, string serialNumber, string serialNumberPos, int startPosition, int maxRowCount, int processingStateFlag, int snrStateFlag, string[] poolSerialNumberResultKeys, out string[] poolSerialNumberResultValues, out bool hasMore, out string outSerialNumberPoolName) {
            poolSerialNumberResultValues = null;
            hasMore = false;
            outSerialNumberPoolName = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string poolName = string.IsNullOrEmpty(serialNumberPoolName) ? Find("poolSerialNumber", "SERIAL_NUMBER", serialNumber)?.GetValueOrDefault("SERIAL_NUMBER_POOL_NAME") : serialNumberPoolName;
            if (poolName == null || Pool(poolName) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> rows = PoolSerialNumbers(poolName).Where(row => (string.IsNullOrEmpty(serialNumber) || row["SERIAL_NUMBER"] == serialNumber)
                && (processingStateFlag < 0 || row["IDENTIFIED"] == Text(processingStateFlag))).Skip(System.Math.Max(startPosition, 0)).ToList();
            int max = maxRowCount > 0 ? maxRowCount : rows.Count;
            hasMore = rows.Count > max;
            poolSerialNumberResultValues = Values(rows.Take(max), poolSerialNumberResultKeys);
            outSerialNumberPoolName = poolName;
            return End(OK);
        }

        public int trIdentifyPoolSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, string serialNumberPoolName) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row row = Find("poolSerialNumber", "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName, "SERIAL_NUMBER", serialNumber);
            if (row == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (row["IDENTIFIED"] == "1") return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            row["IDENTIFIED"] = "1";
            return End(OK);
        }

        public int trChangePoolSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, string[] poolSerialNumberKeys, string[] poolSerialNumberValues, ref string[] poolSerialNumberResults) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Pool(serialNumberPoolName) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> written = new List<Row>();
            result = Upload("poolSerialNumber", poolSerialNumberKeys, poolSerialNumberValues, new Row { { "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName } }, out poolSerialNumberResults, written);
            written.ForEach(row => row.TryAdd("IDENTIFIED", "0"));
            return End(result);
        }

        public int trChangeSerialNumberPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, KeyValue[] serialNumberPoolData) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row pool = Pool(serialNumberPoolName);
            if (pool == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Assign(pool, Pairs(serialNumberPoolData));
            return End(OK);
        }

        public int trRemoveSerialNumberFromSerialNumberPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, string serialNumberPoolName) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Table("poolSerialNumber").RemoveAll(row => row["SERIAL_NUMBER_POOL_NAME"] == serialNumberPoolName && row["SERIAL_NUMBER"] == serialNumber) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(OK);
        }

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

        /// <summary>The station's results of the work order, part, BOM version and index given (empty or 0: any), booked in the date range (0: open), of the MEASUREMENT_NAMEs given (none: all).</summary>
        public int trGetStationResult(IMSApiSessionContextStruct sessionContext, string stationNumber, string workorderNumber, string partNumber, int bomVersion, string bomIndex, string bomVersionErp, long fromDate, long toDate, string[] measurementNames, int functionMode, string[] stationResultKeys, ref string[] stationResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            stationResultValues = Values(Select("stationResult", Pairs("STATION_NUMBER", stationNumber)).Where(row => (string.IsNullOrEmpty(workorderNumber) || row["WORK_ORDER_NUMBER"] == workorderNumber)
                && (string.IsNullOrEmpty(partNumber) || row["PART_NUMBER"] == partNumber) && (bomVersion == 0 || row["BOM_VERSION"] == Text(bomVersion))
                && (string.IsNullOrEmpty(bomIndex) || row["BOM_INDEX"] == bomIndex) && InRange(row, "BOOK_DATE", fromDate, toDate) && OneOf(row, "MEASUREMENT_NAME", measurementNames)), stationResultKeys);
            return End(OK);
        }

        /// <summary>The work orders whose part's work plan has a step at the station, each with that step's fields, matching the filter.</summary>
        public int trGetWorkOrderForStation(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] workorderFilter, string[] workorderResultKeys, out string[] workorderResultValues) {
            workorderResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            workorderResultValues = Values(WorkOrderDetails("STATION_NUMBER", stationNumber).Where(row => Matches(row, Pairs(workorderFilter))), workorderResultKeys);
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
                serial["CLUSTER_NAME"] = cluster["CLUSTER_NAME"];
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

        /// <summary>The station's row and those of its sub-stations.</summary>
        public int trGetMultiStationSettings(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] stationMultiSettingsResultKeys, ref string[] stationMultiSettingsResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            stationMultiSettingsResultValues = Values(new[] { Find("station", "STATION_NUMBER", stationNumber) }.Concat(Select("station", Pairs("PARENT_STATION_NUMBER", stationNumber))), stationMultiSettingsResultKeys);
            return End(OK);
        }

        /// <summary>Activates the work step (WORKSTEP) of the work order (WORK_ORDER_NUMBER) that the pairs name at the station: WORKSTEP_ACTIVE 1.</summary>
        public int trActivateWorkstep(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] activateWorkstepKeys) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row step = Scope(activateWorkstepKeys);
            if (!step.ContainsKey("WORK_ORDER_NUMBER") || !step.ContainsKey("WORKSTEP")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            Row workOrder = Find("workOrder", "WORK_ORDER_NUMBER", step["WORK_ORDER_NUMBER"]);
            if (workOrder == null || Find("workplan", "PART_NUMBER", workOrder.GetValueOrDefault("PART_NUMBER"), "WORKSTEP", step["WORKSTEP"]) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            step["WORKSTEP_ACTIVE"] = "1";
            step["ACTIVE_STATION_NUMBER"] = stationNumber;
            Put("workOrderWorkstep", step, "WORK_ORDER_NUMBER", "WORKSTEP");
            return End(OK);
        }

        /// <summary>
        /// Books each row's SERIAL_NUMBER through the station with its SERIAL_NUMBER_STATE (0 where none is given); the result
        /// is each serial number's fields after the booking, with ERROR_CODE 0 or the not-found code.
        /// </summary>
        public int trSerialNumberPassing(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] serialNumberPassingKeys, string[] serialNumberPassingValues, string[] serialNumberPassingResultKeys, ref string[] serialNumberPassingResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(serialNumberPassingKeys, serialNumberPassingValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            serialNumberPassingResultValues = Values(rows.Select(row => {
                Row serial = Find("serialNumber", "SERIAL_NUMBER", row.GetValueOrDefault("SERIAL_NUMBER"));
                if (serial == null) return new Row(row) { ["ERROR_CODE"] = Text(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND)) };
                int state = int.TryParse(row.GetValueOrDefault("SERIAL_NUMBER_STATE"), out int own) ? own : 0;
                BookState(serial, stationNumber, int.TryParse(serial.GetValueOrDefault("PROCESS_LAYER"), out int layer) ? layer : 0, state, 0, 0, "PASSING");
                return new Row(serial) { ["ERROR_CODE"] = Text(OK) };
            }), serialNumberPassingResultKeys);
            return End(OK);
        }

        /// <summary>Each user that the filter selects (USER_NAME, ...) with ERROR_CODE: 0 or the skill-missing code for the station.</summary>
        public int trCheckUserSkills(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] checkUserSkillsFilter, string[] checkUserSkillsResultKeys, ref string[] checkUserSkillsResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            checkUserSkillsResultValues = Values(Select("user", Pairs(checkUserSkillsFilter)).Select(user => new Row {
                { "USER_NAME", user["USER_NAME"] },
                { "ERROR_CODE", Text(CheckSkill(stationNumber, user["USER_NAME"], null)) },
            }), checkUserSkillsResultKeys);
            return End(OK);
        }
    }
}
