// Stand-in for the MES server: the equ group. Equipment is a row of equipment (keyed by EQUIPMENT_NUMBER, with its
// EQUIPMENT_TYPE); setting it up adds rows of equipmentSetup for a station, work order, serial number and layer; what a
// part needs at a station is a row of requiredEquipment in the data file (STATION_NUMBER, PART_NUMBER, EQUIPMENT_TYPE,
// PM_GROUP), met by set-up equipment of that type.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private static Row SetupScope(string stationNumber, string workOrderNumber, string serialNumber, int processLayer) {
            return new Row {
                { "STATION_NUMBER", stationNumber },
                { "WORK_ORDER_NUMBER", workOrderNumber },
                { "SERIAL_NUMBER", serialNumber },
                { "PROCESS_LAYER", Text(processLayer) },
            };
        }

        /// <summary>
        /// The equipment a part needs at the station (the work order's part where none is given), each requirement with
        /// the EQUIPMENT_NUMBER set up for it ("" if none) and ERROR_CODE 0 or the missing-equipment code.
        /// </summary>
        private List<Row> RequiredEquipment(string stationNumber, string workOrderNumber, string serialNumber, string partNumber, int processLayer, string pmGroup) {
            if (string.IsNullOrEmpty(partNumber)) partNumber = Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber)?.GetValueOrDefault("PART_NUMBER");
            IEnumerable<KeyValuePair<string, string>> filters = Pairs("STATION_NUMBER", stationNumber, "PART_NUMBER", partNumber);
            if (!string.IsNullOrEmpty(pmGroup)) filters = filters.Concat(Pairs("PM_GROUP", pmGroup));
            List<Row> setup = Select("equipmentSetup", SetupScope(stationNumber, workOrderNumber, serialNumber, processLayer)).ToList();
            return Select("requiredEquipment", filters).Select(required => {
                Row row = new Row(required);
                Row equipment = setup.Select(s => Find("equipment", "EQUIPMENT_NUMBER", s["EQUIPMENT_NUMBER"]))
                    .FirstOrDefault(e => e != null && e.GetValueOrDefault("EQUIPMENT_TYPE") == required.GetValueOrDefault("EQUIPMENT_TYPE"));
                row["EQUIPMENT_NUMBER"] = equipment?["EQUIPMENT_NUMBER"] ?? "";
                row["ERROR_CODE"] = Text(equipment == null ? Code(IMSApiDotNetErrors.EQUIPMENT_MISSING) : OK);
                return row;
            }).ToList();
        }

        public int equCheckEquipmentData(IMSApiSessionContextStruct sessionContext, string stationNumber, string workOrderNumber, string serialNumber, string partNumber, int processLayer, int returnFailuresOnly, string[] equipmentResultKeys, out string[] equipmentResultValues) {
            equipmentResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> rows = RequiredEquipment(stationNumber, workOrderNumber, serialNumber, partNumber, processLayer, null);
            if (returnFailuresOnly == 1) rows = rows.Where(row => row["ERROR_CODE"] != "0");
            equipmentResultValues = Values(rows, equipmentResultKeys);
            return End(OK);
        }

        /// <summary>Setup flag 0 takes the uploaded equipment off; any other flag sets it up. One "0" or error code a row.</summary>
        public int equUpdateEquipmentData(IMSApiSessionContextStruct sessionContext, string stationNumber, int setupFlag, string serialNumber, string workOrderNumber, int processLayer, string[] equipmentUploadKeys, string[] equipmentUploadValues, out string[] equipmentResultValues) {
            equipmentResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(equipmentUploadKeys, equipmentUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Row scope = SetupScope(stationNumber, workOrderNumber, serialNumber, processLayer);
            equipmentResultValues = rows.Select(row => {
                Row equipment = Find("equipment", "EQUIPMENT_NUMBER", row.GetValueOrDefault("EQUIPMENT_NUMBER"));
                if (equipment == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                Assign(row, scope);
                if (setupFlag == 0) Table("equipmentSetup").RemoveAll(stored => Matches(stored, scope) && stored["EQUIPMENT_NUMBER"] == row["EQUIPMENT_NUMBER"]);
                else Put("equipmentSetup", row, scope.Keys.Append("EQUIPMENT_NUMBER").ToArray());
                return OK;
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        public int equGetSetupEquipmentData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] equipmentSetupFilters, string[] equipmentSetupResultKeys, out string[] equipmentSetupResultValues) {
            equipmentSetupResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) equipmentSetupResultValues = Get("equipmentSetup", Pairs("STATION_NUMBER", stationNumber).Concat(Pairs(equipmentSetupFilters)), equipmentSetupResultKeys);
            return End(result);
        }

        public int equGetRequiredEquipmentData(IMSApiSessionContextStruct sessionContext, string stationNumber, string workOrderNumber, string serialNumber, string partNumber, int processLayer, string pmGroup, string[] equipmentResultKeys, out string[] equipmentResultValues) {
            equipmentResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) equipmentResultValues = Values(RequiredEquipment(stationNumber, workOrderNumber, serialNumber, partNumber, processLayer, pmGroup), equipmentResultKeys);
            return End(result);
        }

        public int equGetRequiredEquipmentDetail(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] requiredEquipmentFilterKeys, string[] requiredEquipmentResultKeys, out string[] equipmentResultValues) {
            equipmentResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) equipmentResultValues = Get("requiredEquipment", Pairs("STATION_NUMBER", stationNumber).Concat(Pairs(requiredEquipmentFilterKeys)), requiredEquipmentResultKeys);
            return End(result);
        }

        public int equRemoveEquipment(IMSApiSessionContextStruct sessionContext, string stationNumber, string workOrderNumber, string serialNumber, int processLayer) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row scope = SetupScope(stationNumber, workOrderNumber, serialNumber, processLayer);
            if (Table("equipmentSetup").RemoveAll(row => Matches(row, scope)) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(OK);
        }

        public int equSetLocation(IMSApiSessionContextStruct sessionContext, string stationNumber, string equipmentNo, string equipmentIndex, string location) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<KeyValuePair<string, string>> filters = Pairs("EQUIPMENT_NUMBER", equipmentNo);
            if (!string.IsNullOrEmpty(equipmentIndex)) filters = filters.Concat(Pairs("EQUIPMENT_INDEX", equipmentIndex));
            Row equipment = Select("equipment", filters).FirstOrDefault();
            if (equipment == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            equipment["LOCATION"] = location;
            return End(OK);
        }

        public int equGetEquipment(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] equipmentGetFilters, string[] equipmentGetResultKeys, out string[] equipmentGetResultValues) {
            equipmentGetResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) equipmentGetResultValues = Get("equipment", Pairs(equipmentGetFilters), equipmentGetResultKeys);
            return End(result);
        }

        public int equUpdateEquipment(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] equipmentUpdateKeys, string[] equipmentUpdateValues, out string[] equipmentUpdateResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "equipment", equipmentUpdateKeys, equipmentUpdateValues, null, out equipmentUpdateResultValues));
        }

        /// <summary>Each row names equipment (EQUIPMENT_NUMBER) and a QUANTITY that is added to its USED_QUANTITY; "0" or an error code a row.</summary>
        public int equReportQuantity(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] equReportQuantityKeys, string[] equReportQuantityValues, out string[] equReportQuantityResultValues) {
            equReportQuantityResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(equReportQuantityKeys, equReportQuantityValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            equReportQuantityResultValues = rows.Select(row => {
                Row equipment = Find("equipment", "EQUIPMENT_NUMBER", row.GetValueOrDefault("EQUIPMENT_NUMBER"));
                if (equipment == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                if (!double.TryParse(row.GetValueOrDefault("QUANTITY"), NumberStyles.Float, CultureInfo.InvariantCulture, out double quantity)) return Code(IMSApiDotNetErrors.VALUE_MISMATCH);
                equipment["USED_QUANTITY"] = Text(double.Parse(equipment.GetValueOrDefault("USED_QUANTITY", "0"), CultureInfo.InvariantCulture) + quantity);
                return OK;
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        public int equCreateEquipment(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] equipmentUploadKeys, string[] equipmentUploadValues, out string[] equipmentUploadResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "equipment", equipmentUploadKeys, equipmentUploadValues, null, out equipmentUploadResultValues));
        }
    }
}
