// Stand-in for the MES server: the tr group, serial number pools. A pool is a row of serialNumberPool
// (SERIAL_NUMBER_POOL_NAME, SERIAL_NUMBER_POOL_DESC, CHANGE_ORDER, INFO_TXT, SERIAL_NUMBER_POOL_TYPE, SNR_POOL_STATE and
// the pairs it is given); its serial numbers are rows of poolSerialNumber (SERIAL_NUMBER_POOL_NAME, SERIAL_NUMBER,
// SERIAL_NUMBER_POS, IDENTIFIED).
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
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
            result = Upload("poolSerialNumber", poolSerialNumberKeys, poolSerialNumberValues, new Row { { "SERIAL_NUMBER_POOL_NAME", serialNumberPoolName } }, out string[] results);
            if (result == OK) poolSerialNumberResults = results;
            return End(result);
        }

        public int trChangeSerialNumberPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberPoolName, KeyValue[] serialNumberPoolData) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row pool = Pool(serialNumberPoolName);
            if (pool == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (KeyValuePair<string, string> field in Pairs(serialNumberPoolData)) pool[field.Key] = field.Value;
            return End(OK);
        }

        public int trRemoveSerialNumberFromSerialNumberPool(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, string serialNumberPoolName) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Table("poolSerialNumber").RemoveAll(row => row["SERIAL_NUMBER_POOL_NAME"] == serialNumberPoolName && row["SERIAL_NUMBER"] == serialNumber) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(OK);
        }
    }
}
