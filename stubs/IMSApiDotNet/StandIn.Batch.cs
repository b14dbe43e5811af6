// Stand-in for the MES server: the batch group. A batch is a row of the batch table, keyed by BATCH_NUMBER, bound to a
// work order of the data file and then registered at a station and layer until it is unregistered. Each quantity used
// for a serial number is a row of batchSerialNumber and comes off the batch's REMAINING_QUANTITY.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int batchAssignBatchNumberToWorkOrder(IMSApiSessionContextStruct sessionContext, string stationNumber, string workOrderNumber, string partNumber, string bomVersion, string bomIndex, string bomVersionErp, int processLayer, string batchNumber, double quantity, int activateWorkOrder) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Put("batch", new Row {
                { "BATCH_NUMBER", batchNumber },
                { "WORK_ORDER_NUMBER", workOrderNumber },
                { "PART_NUMBER", partNumber },
                { "BOM_VERSION", bomVersion },
                { "BOM_INDEX", bomIndex },
                { "BOM_VERSION_ERP", bomVersionErp },
                { "PROCESS_LAYER", Text(processLayer) },
                { "QUANTITY", Text(quantity) },
                { "REMAINING_QUANTITY", Text(quantity) },
                { "ACTIVATE_WORK_ORDER", Text(activateWorkOrder) },
                { "BATCH_STATE", "ASSIGNED" },
            }, "BATCH_NUMBER");
            return End(OK);
        }

        public int batchRegisterBatch(IMSApiSessionContextStruct sessionContext, string stationNumber, string batchNumber, int processLayer, int ignoreBatchComplete, long registerDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row batch = Find("batch", "BATCH_NUMBER", batchNumber);
            if (batch == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (batch.GetValueOrDefault("BATCH_COMPLETE") == "1" && ignoreBatchComplete == 0) return End(Code(IMSApiDotNetErrors.BATCH_COMPLETE));
            batch["STATION_NUMBER"] = stationNumber;
            batch["PROCESS_LAYER"] = Text(processLayer);
            batch["REGISTER_DATE"] = Text(registerDate);
            batch["BATCH_STATE"] = "REGISTERED";
            return End(OK);
        }

        public int batchUnregisterBatch(IMSApiSessionContextStruct sessionContext, string stationNumber, string batchNumber, int processLayer, double batchTotalQuantity, int batchComplete, long unregisterDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row batch = Find("batch", "BATCH_NUMBER", batchNumber, "STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer), "BATCH_STATE", "REGISTERED");
            if (batch == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            batch["BATCH_TOTAL_QUANTITY"] = Text(batchTotalQuantity);
            batch["BATCH_COMPLETE"] = Text(batchComplete);
            batch["UNREGISTER_DATE"] = Text(unregisterDate);
            batch["BATCH_STATE"] = "UNREGISTERED";
            return End(OK);
        }

        /// <summary>Books a used quantity of a batch registered at the station and layer to a serial number and position.</summary>
        private int UseBatch(string stationNumber, string serialNumber, string serialNumberPos, string batchNumber, int processLayer, double usedBatchQuantity, int duplicateSerialNumber, int ignoreBatchComplete) {
            Row batch = Find("batch", "BATCH_NUMBER", batchNumber, "STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer), "BATCH_STATE", "REGISTERED");
            if (batch == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            if (batch.GetValueOrDefault("BATCH_COMPLETE") == "1" && ignoreBatchComplete == 0) return Code(IMSApiDotNetErrors.BATCH_COMPLETE);
            double remaining = double.Parse(batch["REMAINING_QUANTITY"], CultureInfo.InvariantCulture);
            if (usedBatchQuantity > remaining) return Code(IMSApiDotNetErrors.QUANTITY_EXCEEDED);
            if (duplicateSerialNumber == 0 && Find("batchSerialNumber", "BATCH_NUMBER", batchNumber, "SERIAL_NUMBER", serialNumber, "SERIAL_NUMBER_POS", serialNumberPos) != null) return Code(IMSApiDotNetErrors.VALUE_EXISTS);
            batch["REMAINING_QUANTITY"] = Text(remaining - usedBatchQuantity);
            Table("batchSerialNumber").Add(new Row {
                { "BATCH_NUMBER", batchNumber },
                { "SERIAL_NUMBER", serialNumber },
                { "SERIAL_NUMBER_POS", serialNumberPos },
                { "PROCESS_LAYER", Text(processLayer) },
                { "USED_BATCH_QUANTITY", Text(usedBatchQuantity) },
            });
            return OK;
        }

        /// <summary>Hands back a new serial number of the batch (its number and a running count) at position 1.</summary>
        public int batchSplitBatchNumberToSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, ref string serialNumberRef, ref string serialNumberPos, string batchNumber, int processLayer, double usedBatchQuantity, int duplicateSerialNumber, int ignoreBatchComplete) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string serialNumber = batchNumber + "-" + Text(Select("batchSerialNumber", Pairs("BATCH_NUMBER", batchNumber)).Count() + 1);
            result = UseBatch(stationNumber, serialNumber, "1", batchNumber, processLayer, usedBatchQuantity, duplicateSerialNumber, ignoreBatchComplete);
            if (result == OK) {
                serialNumberRef = serialNumber;
                serialNumberPos = "1";
            }
            return End(result);
        }

        public int batchMergeBatch(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberRef, string serialNumberPos, string batchNumber, int processLayer, double usedBatchQuantity, int duplicateSerialNumber, int ignoreBatchComplete) {
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) result = UseBatch(stationNumber, serialNumberRef, serialNumberPos, batchNumber, processLayer, usedBatchQuantity, duplicateSerialNumber, ignoreBatchComplete);
            return End(result);
        }

        public int batchGetRegisteredBatch(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string[] batchResultKeys, out string[] batchResultValues) {
            batchResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) batchResultValues = Get("batch", Pairs("STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer), "BATCH_STATE", "REGISTERED"), batchResultKeys);
            return End(result);
        }

        public int batchGetBatchInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] batchInfoFilter, string[] batchInfoResultKeys, out string[] batchInfoResultValues) {
            batchInfoResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) batchInfoResultValues = Get("batch", Pairs(batchInfoFilter), batchInfoResultKeys);
            return End(result);
        }

        /// <summary>The first pair names the batch registered at the station; the other pairs are set on it.</summary>
        public int batchUnregBatch(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] batchUploadKeyValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row batch = ChangeNamedByFirstPair("batch", batchUploadKeyValues, "STATION_NUMBER", stationNumber, "BATCH_STATE", "REGISTERED");
            if (batch == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            batch["BATCH_STATE"] = "UNREGISTERED";
            return End(OK);
        }
    }
}
