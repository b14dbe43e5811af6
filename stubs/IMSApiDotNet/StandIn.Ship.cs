// Stand-in for the MES server: the ship group. Shipping lots are rows of shippingLot in the data file (LOT_NUMBER,
// PART_NUMBER, QUANTITY) that the calls give a LOT_STATE (OPEN, COMPLETED, SENT), an ACTIVE_STATION_NUMBER and a
// PARENT_LOT_NUMBER; their serial numbers are rows of shippingLotSerialNumber. Shipping preferences are rows of
// shippingPrefs, their packaging rules rows of packagingRule (data file).
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private Row Lot(string lotNumber) {
            Row lot = Find("shippingLot", "LOT_NUMBER", lotNumber);
            if (lot != null && !lot.ContainsKey("LOT_STATE")) lot["LOT_STATE"] = "OPEN";
            return lot;
        }

        private List<Row> LotSerialNumbers(string lotNumber) {
            return Select("shippingLotSerialNumber", Pairs("LOT_NUMBER", lotNumber)).ToList();
        }

        /// <summary>Whether a serial number may be added: the lot is open and active at the station, and the serial number in no lot.</summary>
        private int CheckAdd(string stationNumber, string lotNumber, string serialNumber, string serialNumberPos) {
            Row lot = Lot(lotNumber);
            if (lot == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            if (lot.GetValueOrDefault("ACTIVE_STATION_NUMBER") != stationNumber) return Code(IMSApiDotNetErrors.LOT_NOT_ACTIVE);
            if (lot["LOT_STATE"] != "OPEN") return Code(IMSApiDotNetErrors.WRONG_LOT_STATE);
            if (Find("shippingLotSerialNumber", "SERIAL_NUMBER", serialNumber, "SERIAL_NUMBER_POS", serialNumberPos) != null) return Code(IMSApiDotNetErrors.VALUE_EXISTS);
            return OK;
        }

        public int shipActivateShippingLotAtKap(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row lot = Lot(lotNumber);
            if (lot == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            lot["ACTIVE_STATION_NUMBER"] = stationNumber;
            return End(OK);
        }

        public int shipDeactivateShippingLotAtKap(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row lot = Lot(lotNumber);
            if (lot == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (lot.GetValueOrDefault("ACTIVE_STATION_NUMBER") != stationNumber) return End(Code(IMSApiDotNetErrors.LOT_NOT_ACTIVE));
            lot.Remove("ACTIVE_STATION_NUMBER");
            return End(OK);
        }

        public int shipCheckSerialNumberAddToShippingLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber, string serialNumber, string serialNumberPos) {
            int result = Begin(sessionContext, stationNumber);
            return End(result == OK ? CheckAdd(stationNumber, lotNumber, serialNumber, serialNumberPos) : result);
        }

        public int shipAddSerialNumberToShippingLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber, string serialNumber, int serialNumberPos, long bookDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) result = CheckAdd(stationNumber, lotNumber, serialNumber, Text(serialNumberPos));
            if (result != OK) return End(result);
            Table("shippingLotSerialNumber").Add(new Row { { "LOT_NUMBER", lotNumber }, { "SERIAL_NUMBER", serialNumber }, { "SERIAL_NUMBER_POS", Text(serialNumberPos) }, { "BOOK_DATE", Text(bookDate) } });
            return End(OK);
        }

        /// <summary>Succeeds when the serial number is in the lot.</summary>
        public int shipCheckSerialNumberFromShippingLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber, string serialNumber, string serialNumberPos) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            return End(Find("shippingLotSerialNumber", "LOT_NUMBER", lotNumber, "SERIAL_NUMBER", serialNumber, "SERIAL_NUMBER_POS", serialNumberPos) == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK);
        }

        public int shipRemoveSerialNumberFromShippingLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber, string serialNumber, string serialNumberPos, long bookDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row lot = Lot(lotNumber);
            if (lot == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (lot["LOT_STATE"] != "OPEN") return End(Code(IMSApiDotNetErrors.WRONG_LOT_STATE));
            if (Table("shippingLotSerialNumber").RemoveAll(row => row["LOT_NUMBER"] == lotNumber && row["SERIAL_NUMBER"] == serialNumber && row["SERIAL_NUMBER_POS"] == serialNumberPos) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(OK);
        }

        public int shipGetSerialNumberDataForShippingLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber, string[] serialNumberResultKeys, out string[] serialNumberResultValues) {
            serialNumberResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) serialNumberResultValues = Values(LotSerialNumbers(lotNumber), serialNumberResultKeys);
            return End(result);
        }

        /// <summary>The lots that hold the serial number, each with the serial number's fields.</summary>
        public int shipGetLotFromSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string serialNumberPos, string[] lotResultKeys, out string[] lotResultValues) {
            lotResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            lotResultValues = Values(Select("shippingLotSerialNumber", Pairs("SERIAL_NUMBER", serialNumber, "SERIAL_NUMBER_POS", serialNumberPos)).Select(entry => Merged(Lot(entry["LOT_NUMBER"]), entry)), lotResultKeys);
            return End(OK);
        }

        /// <summary>Completes an open lot; with fewer serial numbers than its QUANTITY only when allowLessQuantity is 1.</summary>
        public int shipCompleteLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber, int allowLessQuantity, long bookDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row lot = Lot(lotNumber);
            if (lot == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (lot["LOT_STATE"] != "OPEN") return End(Code(IMSApiDotNetErrors.WRONG_LOT_STATE));
            if (LotSerialNumbers(lotNumber).Count < Quantity(lot) && allowLessQuantity != 1) return End(Code(IMSApiDotNetErrors.QUANTITY_NOT_REACHED));
            lot["LOT_STATE"] = "COMPLETED";
            lot["COMPLETE_DATE"] = Text(bookDate);
            return End(OK);
        }

        /// <summary>Sends a completed lot, with the pairs given.</summary>
        public int shipSendLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumber, long bookDate, KeyValue[] shippingLotSendValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row lot = Lot(lotNumber);
            if (lot == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (lot["LOT_STATE"] != "COMPLETED") return End(Code(IMSApiDotNetErrors.WRONG_LOT_STATE));
            Assign(lot, Pairs(shippingLotSendValues));
            lot["LOT_STATE"] = "SENT";
            lot["SEND_DATE"] = Text(bookDate);
            return End(OK);
        }

        /// <summary>Opens a completed or sent lot again (function mode 1 also empties it); the result is its values for the result keys.</summary>
        public int shipReuseCompletedShippingLot(IMSApiSessionContextStruct sessionContext, string stationNumber, int functionMode, string lotNumber, string[] shippingLotResultKeys, out string[] shippingLotResultValues) {
            shippingLotResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row lot = Lot(lotNumber);
            if (lot == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (lot["LOT_STATE"] == "OPEN") return End(Code(IMSApiDotNetErrors.WRONG_LOT_STATE));
            lot["LOT_STATE"] = "OPEN";
            if (functionMode == 1) Table("shippingLotSerialNumber").RemoveAll(row => row["LOT_NUMBER"] == lotNumber);
            shippingLotResultValues = Values(new[] { lot }, shippingLotResultKeys);
            return End(OK);
        }

        /// <summary>The lots that match the filters, each with SERIAL_NUMBER_COUNT.</summary>
        public int shipGetShippingLotInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] shippingLotFilters, string[] shippingLotResultKeys, out string[] shippingLotResultValues) {
            shippingLotResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> lots = Table("shippingLot").Select(lot => new Row(Lot(lot["LOT_NUMBER"])) { ["SERIAL_NUMBER_COUNT"] = Text(LotSerialNumbers(lot["LOT_NUMBER"]).Count) });
            shippingLotResultValues = Values(lots.Where(lot => Matches(lot, Pairs(shippingLotFilters))), shippingLotResultKeys);
            return End(OK);
        }

        public int shipAddChildLotToParentLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumberChild, string lotNumberParent, long bookDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row child = Lot(lotNumberChild);
            if (child == null || Lot(lotNumberParent) == null || lotNumberChild == lotNumberParent) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (child.ContainsKey("PARENT_LOT_NUMBER")) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            child["PARENT_LOT_NUMBER"] = lotNumberParent;
            return End(OK);
        }

        public int shipGetChildLotsForParentLot(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumberParent, string[] childLotResultKeys, out string[] childLotResultValues) {
            childLotResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) childLotResultValues = Get("shippingLot", Pairs("PARENT_LOT_NUMBER", lotNumberParent), childLotResultKeys);
            return End(result);
        }

        /// <summary>Moves each child from the actual to the new parent: one ResultData a child (its lot number, the new parent, 0 or the not-found code).</summary>
        public int shipMoveChildLots(IMSApiSessionContextStruct sessionContext, string stationNumber, StringStruct[] childLotArray, string actualParentLot, string newParentLot, long bookDate, out ResultData[] resultDataArray) {
            resultDataArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Lot(newParentLot) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            resultDataArray = (childLotArray ?? new StringStruct[0]).Select(child => {
                Row lot = Find("shippingLot", "LOT_NUMBER", child.value, "PARENT_LOT_NUMBER", actualParentLot);
                if (lot != null) lot["PARENT_LOT_NUMBER"] = newParentLot;
                return new ResultData { name = child.value, value = newParentLot, failCode = lot == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK };
            }).ToArray();
            return End(OK);
        }

        /// <summary>Takes each child off the parent: one ResultData a child (its lot number, the parent, 0 or the not-found code).</summary>
        public int shipRemoveChildLots(IMSApiSessionContextStruct sessionContext, string stationNumber, string lotNumberParent, string[] lotNumbersChild, long bookDate, out ResultData[] resultArray) {
            resultArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            resultArray = (lotNumbersChild ?? new string[0]).Select(child => {
                Row lot = Find("shippingLot", "LOT_NUMBER", child, "PARENT_LOT_NUMBER", lotNumberParent);
                lot?.Remove("PARENT_LOT_NUMBER");
                return new ResultData { name = child, value = lotNumberParent, failCode = lot == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK };
            }).ToArray();
            return End(OK);
        }

        /// <summary>The shipping preferences of the object, each with the fields of its packaging rule when withPackagingRule is 1.</summary>
        public int shipGetShippingPrefs(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, int withPackagingRule, string[] shippingPrefsResultKeys, out string[] shippingPrefsResultValues) {
            shippingPrefsResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> prefs = Select("shippingPrefs", Pairs("OBJECT_TYPE", Text(objectType), "OBJECT_NUMBER", objectNumber)).Select(pref => {
                Row row = new Row(pref);
                Row rule = withPackagingRule == 1 ? Find("packagingRule", "PACKAGING_RULE", pref.GetValueOrDefault("PACKAGING_RULE")) : null;
                Assign(row, rule ?? new Row());
                return row;
            });
            shippingPrefsResultValues = Values(prefs, shippingPrefsResultKeys);
            return End(OK);
        }
    }
}
