// Stand-in for the MES server: the batch group. A batch is a row of the batch table, keyed by BATCH_NUMBER, bound to a
// work order of the data file and then registered at a station and layer until it is unregistered.
using System.Collections.Generic;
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
    }
}
