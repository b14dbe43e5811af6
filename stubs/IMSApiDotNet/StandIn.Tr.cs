// Stand-in for the MES server: the tr group (tracking of serial numbers). Serial numbers are rows of serialNumber
// (SERIAL_NUMBER, SERIAL_NUMBER_POS, SERIAL_NUMBER_REF: the panel, WORK_ORDER_NUMBER, PART_NUMBER, SERIAL_NUMBER_STATE,
// SERIAL_NUMBER_OLD); numbers handed out rows of serialNumberIssued; the work order active at a station and layer a row of
// stationWorkOrder. Bookings, failures, failure slips and measurements (MEASUREMENT_NAME, MEASURE_VALUE) are rows of
// booking, failure, failureSlip and measure carrying the SERIAL_NUMBER, STATION_NUMBER and BOOK_DATE; merges rows of merge
// (SERIAL_NUMBER_MASTER, SERIAL_NUMBER_MASTER_POS, SERIAL_NUMBER_SLAVE, SERIAL_NUMBER_SLAVE_POS, PROCESS_LAYER); booked
// quantities rows of pmQuantity; station results rows of stationResult. The limits that trTestPaa judges by are rows of
// paaModel in the data file (MODEL, MEASUREMENT_NAME, LOWER_LIMIT, UPPER_LIMIT).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>The serial number itself, or else the serial numbers of the panel it is the reference of (of one position unless that is "" or -1).</summary>
        private List<Row> Serials(string serialNumberRef, string serialNumberRefPos) {
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumberRef);
            if (serial != null) return new List<Row> { serial };
            return Select("serialNumber", Pairs("SERIAL_NUMBER_REF", serialNumberRef))
                .Where(row => string.IsNullOrEmpty(serialNumberRefPos) || serialNumberRefPos == "-1" || row["SERIAL_NUMBER_POS"] == serialNumberRefPos).ToList();
        }

        /// <summary>A serial number with the fields of its work order and part.</summary>
        private Row SerialInfo(Row serial) {
            Row row = new Row(Find("part", "PART_NUMBER", serial.GetValueOrDefault("PART_NUMBER")) ?? new Row());
            foreach (KeyValuePair<string, string> field in Find("workOrder", "WORK_ORDER_NUMBER", serial.GetValueOrDefault("WORK_ORDER_NUMBER")) ?? new Row()) row[field.Key] = field.Value;
            foreach (KeyValuePair<string, string> field in serial) row[field.Key] = field.Value;
            return row;
        }

        private static Row BookingScope(Row serial, string stationNumber, long bookDate) {
            return new Row { { "SERIAL_NUMBER", serial["SERIAL_NUMBER"] }, { "SERIAL_NUMBER_POS", serial["SERIAL_NUMBER_POS"] }, { "STATION_NUMBER", stationNumber }, { "BOOK_DATE", Text(bookDate) } };
        }

        /// <summary>Books a state for a serial number at the station and layer, and keeps it as the serial number's state.</summary>
        private void BookState(Row serial, string stationNumber, int processLayer, int serialNumberState, long bookDate, double cycleTime, string bookingType) {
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

        /// <summary>Adds rows for a serial number to a table (each with its scope); null where the count of values does not fit.</summary>
        private string[] AddRows(string table, Row scope, string[] keys, string[] values) {
            List<Row> rows = Rows(keys, values);
            if (rows == null) return null;
            foreach (Row row in rows) {
                foreach (KeyValuePair<string, string> field in scope) row[field.Key] = field.Value;
                Table(table).Add(row);
            }
            return rows.Select(row => "0").ToArray();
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
            IEnumerable<Row> serials = checkMultiBoard == 1 ? Select("serialNumber", Pairs("SERIAL_NUMBER_REF", serial["SERIAL_NUMBER_REF"])) : new[] { serial };
            serialNumberStateResultValues = Values(serials, serialNumberStateResultKeys);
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
            workorderResultValues = Values(Table("stationWorkOrder").Where(row => stations.Contains(row["STATION_NUMBER"])).Select(active => {
                Row row = new Row(Find("workOrder", "WORK_ORDER_NUMBER", active["WORK_ORDER_NUMBER"]));
                foreach (KeyValuePair<string, string> field in active) row[field.Key] = field.Value;
                return row;
            }), workorderResultKeys);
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
    }
}
