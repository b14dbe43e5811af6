// Stand-in for the MES server: the tr group, part two: merging serial numbers, booked quantities, station results and the
// judging of results (see StandIn.Tr.cs for the tables; each merge and its removal is also a row of mergeHistory).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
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
        /// it, ERROR_CODE 0 or the not-merged code), and with allMergedPartsVisible 1 the merged parts that no BOM row needs.
        /// </summary>
        public int trCheckMergedPartsForSerialNumberComplete(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, int serialNumberPos, int allMergedPartsVisible, int checkMultipleBoard, string[] mergePartsResultKeys, out string[] mergePartsResultValues) {
            mergePartsResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row serial = Find("serialNumber", "SERIAL_NUMBER", serialNumber);
            if (serial == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> merges = Select("merge", Pairs("SERIAL_NUMBER_MASTER", serialNumber)).Select(CheckedMerge).ToList();
            List<Row> rows = LatestBom(serial.GetValueOrDefault("PART_NUMBER"), null).Select(component => {
                Row merged = merges.FirstOrDefault(merge => merge["SLAVE_PART_NUMBER"] == component.GetValueOrDefault("COMP_PART_NUMBER"));
                merges.Remove(merged);
                return new Row {
                    { "SERIAL_NUMBER", serialNumber },
                    { "COMP_NAME", component.GetValueOrDefault("COMP_NAME", "") },
                    { "COMP_PART_NUMBER", component.GetValueOrDefault("COMP_PART_NUMBER", "") },
                    { "SERIAL_NUMBER_SLAVE", merged?["SERIAL_NUMBER_SLAVE"] ?? "" },
                    { "ERROR_CODE", Text(merged == null ? Code(IMSApiDotNetErrors.PART_NOT_MERGED) : OK) },
                };
            }).ToList();
            if (allMergedPartsVisible == 1) rows.AddRange(merges.Select(merge => new Row { { "SERIAL_NUMBER", serialNumber }, { "COMP_NAME", "" }, { "COMP_PART_NUMBER", merge["SLAVE_PART_NUMBER"] }, { "SERIAL_NUMBER_SLAVE", merge["SERIAL_NUMBER_SLAVE"] }, { "ERROR_CODE", merge["ERROR_CODE"] } }));
            mergePartsResultValues = Values(rows, mergePartsResultKeys);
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
            IEnumerable<Row> slaves = checkMultiBoard == 1 ? Select("serialNumber", Pairs("SERIAL_NUMBER_REF", slave["SERIAL_NUMBER_REF"])) : new[] { slave };
            List<Row> bom = LatestBom(master.GetValueOrDefault("PART_NUMBER"), null);
            serialNumberStateDataArray = slaves.Select(row => new SerialNumberStateData {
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
    }
}
