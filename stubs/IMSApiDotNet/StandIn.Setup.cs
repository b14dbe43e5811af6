// Stand-in for the MES server: the setup group. A material setup is a row of setup (STATION_NUMBER, PROCESS_LAYER,
// WORK_ORDER_NUMBER, PRODUCT_NUMBER, SETUP_NAME, SETUP_ACTIVE, SETUP_START_DATE) with rows of setupPosition (SETUP_POSITION,
// MATERIAL_BIN_NUMBER, PART_NUMBER, ...) and compPosition (COMP_NAME, SETUP_POSITION, ...) carrying its STATION_NUMBER,
// PROCESS_LAYER and SETUP_NAME. A bin replaced for one serial number is a row of serialSetup. Pre-setups are rows of
// presetup (PRESETUP_ID and its pairs) with rows of presetupConsumer, presetupSection, presetupPosition and
// presetupComponent carrying the PRESETUP_ID; alternatives to a part are rows of alternativePart in the data file.
using System;
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private static Row SetupKey(Row setup) {
            return new Row { { "STATION_NUMBER", setup["STATION_NUMBER"] }, { "PROCESS_LAYER", setup["PROCESS_LAYER"] }, { "SETUP_NAME", setup["SETUP_NAME"] } };
        }

        /// <summary>The setup positions of setups, each with its setup's fields.</summary>
        private List<Row> SetupPositions(IEnumerable<Row> setups) {
            return setups.SelectMany(setup => Select("setupPosition", SetupKey(setup)).Select(position => Merged(setup, position))).ToList();
        }

        /// <summary>The positions set up for a serial number: the station's active setups (or the setups given) with the bins replaced for it at their positions.</summary>
        private List<Row> SerialSetup(string stationNumber, string serialNumber, IEnumerable<Row> setups = null) {
            List<Row> positions = SetupPositions(setups ?? Select("setup", Pairs("STATION_NUMBER", stationNumber, "SETUP_ACTIVE", "1")));
            foreach (Row replaced in Select("serialSetup", Pairs("STATION_NUMBER", stationNumber, "SERIAL_NUMBER", serialNumber))) {
                foreach (Row position in positions.Where(p => p.GetValueOrDefault("SETUP_POSITION", "") == replaced["SETUP_POSITION"] && p.GetValueOrDefault("MATERIAL_BIN_NUMBER", "") == replaced["REPLACED_MATERIAL_BIN_NUMBER"])) {
                    position["MATERIAL_BIN_NUMBER"] = replaced["MATERIAL_BIN_NUMBER"];
                    position["SERIAL_NUMBER"] = serialNumber;
                }
            }
            return positions;
        }

        /// <summary>Stores the setup of the station, layer and name with its positions (a position's part taken from its bin where none is given).</summary>
        public int setupUpdateMaterialSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string workOrderNumber, string productNumber, string setupName, string[] materialSetupUploadKeys, string[] materialSetupUploadValues, string[] compPositionsUploadKeys, string[] compPositionsUploadValues, ref string[] materialSetupResultValues, ref string[] compPositionsResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Rows(materialSetupUploadKeys, materialSetupUploadValues) == null || Rows(compPositionsUploadKeys, compPositionsUploadValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Row setup = Put("setup", new Row {
                { "STATION_NUMBER", stationNumber },
                { "PROCESS_LAYER", Text(processLayer) },
                { "SETUP_NAME", setupName },
                { "WORK_ORDER_NUMBER", workOrderNumber },
                { "PRODUCT_NUMBER", productNumber },
            }, "STATION_NUMBER", "PROCESS_LAYER", "SETUP_NAME");
            if (!setup.ContainsKey("SETUP_ACTIVE")) setup["SETUP_ACTIVE"] = "0";
            List<Row> written = new List<Row>();
            Upload("setupPosition", materialSetupUploadKeys, materialSetupUploadValues, SetupKey(setup), out materialSetupResultValues, written);
            foreach (Row position in written.Where(p => !p.ContainsKey("PART_NUMBER"))) {
                position["PART_NUMBER"] = Find("materialBin", "MATERIAL_BIN_NUMBER", position.GetValueOrDefault("MATERIAL_BIN_NUMBER"))?.GetValueOrDefault("PART_NUMBER") ?? "";
            }
            Upload("compPosition", compPositionsUploadKeys, compPositionsUploadValues, SetupKey(setup), out compPositionsResultValues);
            return End(OK);
        }

        /// <summary>The name of the station's active setup, or of its last one where none is active.</summary>
        public int setupGetSetupName(IMSApiSessionContextStruct sessionContext, string stationNumber, ref string setupName) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> setups = Select("setup", Pairs("STATION_NUMBER", stationNumber)).ToList();
            Row setup = setups.FirstOrDefault(s => s["SETUP_ACTIVE"] == "1") ?? setups.LastOrDefault();
            if (setup == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            setupName = setup["SETUP_NAME"];
            return End(OK);
        }

        /// <summary>The positions and component positions of the station's setups of the layer (setup flag 1: the active ones; dates of 0: any start).</summary>
        public int setupGetMaterialSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, int setupFlag, long setupStartDate, long setupEndDate, string[] setupResultKeys, ref string[] setupResultValues, string[] componentResultKeys, ref string[] componentResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> setups = Select("setup", Pairs("STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer)));
            if (setupFlag == 1) setups = setups.Where(setup => setup["SETUP_ACTIVE"] == "1");
            if (setupStartDate != 0 || setupEndDate != 0) setups = setups.Where(setup => InRange(setup, "SETUP_START_DATE", setupStartDate, setupEndDate));
            List<Row> chosen = setups.ToList();
            setupResultValues = Values(SetupPositions(chosen), setupResultKeys);
            componentResultValues = Values(chosen.SelectMany(setup => Select("compPosition", SetupKey(setup))), componentResultKeys);
            return End(OK);
        }

        public int setupGetStationSetupDataForMaterialBin(IMSApiSessionContextStruct sessionContext, string stationNumber, string materialBinNumber, string[] setupResultKeys, ref string[] setupResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            setupResultValues = Values(SetupPositions(Select("setup", Pairs("STATION_NUMBER", stationNumber))).Where(p => p.GetValueOrDefault("MATERIAL_BIN_NUMBER") == materialBinNumber), setupResultKeys);
            return End(OK);
        }

        /// <summary>The positions set up for the serial number, of the part and at the location (SETUP_POSITION) where given.</summary>
        public int setupGetSetupDataBySerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumber, string partNumber, string location, int level, string[] setupResultKeys, ref string[] setupResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            setupResultValues = Values(SerialSetup(stationNumber, serialNumber).Where(p => (string.IsNullOrEmpty(partNumber) || p.GetValueOrDefault("PART_NUMBER") == partNumber)
                && (string.IsNullOrEmpty(location) || p.GetValueOrDefault("SETUP_POSITION") == location)), setupResultKeys);
            return End(OK);
        }

        /// <summary>Activation flag 1 activates the work order's setup of the station and layer (and deactivates the others there); 0 deactivates it.</summary>
        public int setupStateChange(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string workOrderNumber, string serialNumber, int serialNumberPos, int activateFlag) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> setups = Select("setup", Pairs("STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer))).ToList();
            Row setup = setups.FirstOrDefault(s => s["WORK_ORDER_NUMBER"] == workOrderNumber);
            if (setup == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (activateFlag == 1) setups.ForEach(s => s["SETUP_ACTIVE"] = "0");
            setup["SETUP_ACTIVE"] = activateFlag == 1 ? "1" : "0";
            if (activateFlag == 1) setup["SETUP_START_DATE"] = Text(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            return End(OK);
        }

        /// <summary>
        /// Compares the work order's setup at the station and layer (with the bins replaced for serialNumberRef, where one is
        /// given) with the newest BOM of its product: one CheckSetupData a BOM row, with the bin set up for its part, or the
        /// part-not-set-up code (result mode 1: only those).
        /// </summary>
        public int setupCheck(IMSApiSessionContextStruct sessionContext, string stationNumber, string serialNumberRef, string serialNumberRefPos, string workOrderNumber, int processLayer, int checkMode, int resultMode, ref string workorderNumber, ref string productNumber, ref string placementName, ref int setupActive, ref CheckSetupData[] checkSetupDataArray) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row setup = Find("setup", "STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer), "WORK_ORDER_NUMBER", workOrderNumber);
            if (setup == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            string product = Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber)?.GetValueOrDefault("PART_NUMBER") ?? setup["PRODUCT_NUMBER"];
            List<Row> positions = string.IsNullOrEmpty(serialNumberRef) ? SetupPositions(new[] { setup }) : SerialSetup(stationNumber, serialNumberRef, new[] { setup });
            string machineGroup = Find("station", "STATION_NUMBER", stationNumber).GetValueOrDefault("STATION_GROUP", "");
            IEnumerable<CheckSetupData> checks = LatestBom(product, null).Select(component => {
                Row position = positions.FirstOrDefault(p => p.GetValueOrDefault("PART_NUMBER") == component.GetValueOrDefault("COMP_PART_NUMBER"));
                Row bin = position == null ? null : Find("materialBin", "MATERIAL_BIN_NUMBER", position.GetValueOrDefault("MATERIAL_BIN_NUMBER"));
                return new CheckSetupData {
                    partNumber = component.GetValueOrDefault("COMP_PART_NUMBER", ""),
                    parentPartNumber = product,
                    compName = component.GetValueOrDefault("COMP_NAME", ""),
                    materialBinNumber = position?.GetValueOrDefault("MATERIAL_BIN_NUMBER", "") ?? "",
                    materialBinQtyActual = bin == null ? 0 : Quantity(bin),
                    materialBinState = bin?.GetValueOrDefault("MATERIAL_BIN_STATE", "") ?? "",
                    expirationDate = long.TryParse(bin?.GetValueOrDefault("EXPIRATION_DATE"), out long expiration) ? expiration : 0,
                    setupPosition = position?.GetValueOrDefault("SETUP_POSITION", "") ?? "",
                    setupStartDate = long.TryParse(setup.GetValueOrDefault("SETUP_START_DATE"), out long start) ? start : 0,
                    setupPositionActive = setup["SETUP_ACTIVE"] == "1" ? 1 : 0,
                    machineGroup = machineGroup,
                    returnCode = position == null ? Code(IMSApiDotNetErrors.PART_NOT_SET_UP) : OK,
                };
            });
            if (resultMode == 1) checks = checks.Where(check => check.returnCode != OK);
            workorderNumber = workOrderNumber;
            productNumber = product;
            placementName = setup["SETUP_NAME"];
            setupActive = setup["SETUP_ACTIVE"] == "1" ? 1 : 0;
            checkSetupDataArray = checks.ToArray();
            return End(OK);
        }

        /// <summary>Records that the serial number uses another bin than the one set up; the old bin must be set up at the station.</summary>
        private int ReplaceForSerialNumber(string stationNumber, string serialNumber, string serialNumberPos, Row position, string materialBinNumberNew, Row details) {
            if (position == null || Find("materialBin", "MATERIAL_BIN_NUMBER", materialBinNumberNew) == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            Row replaced = new Row(details) {
                ["STATION_NUMBER"] = stationNumber,
                ["SERIAL_NUMBER"] = serialNumber,
                ["SERIAL_NUMBER_POS"] = serialNumberPos,
                ["SETUP_POSITION"] = position.GetValueOrDefault("SETUP_POSITION", ""),
                ["REPLACED_MATERIAL_BIN_NUMBER"] = position.GetValueOrDefault("MATERIAL_BIN_NUMBER", ""),
                ["MATERIAL_BIN_NUMBER"] = materialBinNumberNew,
            };
            Table("serialSetup").Add(replaced);
            return OK;
        }

        public int setupReplaceSetupForSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string serialNumber, int serialNumberPos, string materialNumber, string compName, string materialBinNumberOld, string materialBinNumberNew, long bookDate) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row position = SerialSetup(stationNumber, serialNumber).FirstOrDefault(p => p.GetValueOrDefault("MATERIAL_BIN_NUMBER") == materialBinNumberOld);
            Row details = new Row { { "PROCESS_LAYER", Text(processLayer) }, { "PART_NUMBER", materialNumber }, { "COMP_NAME", compName }, { "BOOK_DATE", Text(bookDate) } };
            return End(ReplaceForSerialNumber(stationNumber, serialNumber, Text(serialNumberPos), position, materialBinNumberNew, details));
        }

        /// <summary>
        /// For each serial number row (SERIAL_NUMBER, SERIAL_NUMBER_POS) and each part row (PART_NUMBER, MATERIAL_BIN_NUMBER: the
        /// new bin), the part's position set up for the serial number takes the new bin; the result gives, a pair, the
        /// serial number and part rows' values for the result keys (RESULT_CODE: "0" or the error code).
        /// </summary>
        public int setupChangeSetupForSerialNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] setupChangeSerialKeys, string[] setupChangeSerialValues, string[] setupChangePartKeys, string[] setupChangePartValues, string[] setupChangeResultKeys, ref string[] setupChangeResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> serials = Rows(setupChangeSerialKeys, setupChangeSerialValues);
            List<Row> parts = Rows(setupChangePartKeys, setupChangePartValues);
            if (serials == null || parts == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> results = new List<Row>();
            foreach (Row serial in serials) {
                foreach (Row part in parts) {
                    string serialNumber = serial.GetValueOrDefault("SERIAL_NUMBER", "");
                    Row position = SerialSetup(stationNumber, serialNumber).FirstOrDefault(p => p.GetValueOrDefault("PART_NUMBER") == part.GetValueOrDefault("PART_NUMBER"));
                    int code = ReplaceForSerialNumber(stationNumber, serialNumber, serial.GetValueOrDefault("SERIAL_NUMBER_POS", ""), position, part.GetValueOrDefault("MATERIAL_BIN_NUMBER"), part);
                    Row row = Merged(serial, part);
                    row["RESULT_CODE"] = Text(code);
                    results.Add(row);
                }
            }
            setupChangeResultValues = Values(results, setupChangeResultKeys);
            return End(OK);
        }

        /// <summary>Uploads rows that belong to a pre-setup and gives the stored rows' values for the result keys.</summary>
        private string[] PresetupRows(string table, Row head, string[] keys, string[] values, string[] resultKeys) {
            List<Row> written = new List<Row>();
            Upload(table, keys, values, new Row { { "PRESETUP_ID", head["PRESETUP_ID"] } }, out _, written);
            return resultKeys == null ? written.Select(row => "0").ToArray() : Values(written, resultKeys);
        }

        public int setupCreatePreSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadUploadData, string[] presetupConsumerUploadKeys, string[] presetupConsumerUploadValues, string[] presetupSectionUploadKeys, string[] presetupSectionUploadValues, string[] presetupHeadResultKeys, string[] presetupConsumerResultKeys, string[] presetupSectionResultKeys, ref string[] presetupHeadResultValues, ref string[] presetupConsumerResultValues, ref string[] presetupSectionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Rows(presetupConsumerUploadKeys, presetupConsumerUploadValues) == null || Rows(presetupSectionUploadKeys, presetupSectionUploadValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Row head = Scope(presetupHeadUploadData);
            head["PRESETUP_ID"] = Text(NextId("presetup", "PRESETUP_ID"));
            head["STATION_NUMBER"] = stationNumber;
            Table("presetup").Add(head);
            presetupHeadResultValues = Values(new[] { head }, presetupHeadResultKeys);
            presetupConsumerResultValues = PresetupRows("presetupConsumer", head, presetupConsumerUploadKeys, presetupConsumerUploadValues, presetupConsumerResultKeys);
            presetupSectionResultValues = PresetupRows("presetupSection", head, presetupSectionUploadKeys, presetupSectionUploadValues, presetupSectionResultKeys);
            return End(OK);
        }

        /// <summary>Sets the pairs on the first pre-setup that the filter selects and uploads its consumers and sections; one "0" a row.</summary>
        public int setupUpdatePreSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadFilter, KeyValue[] presetupHeadUploadKeys, string[] presetupConsumerUploadKeys, string[] presetupConsumerUploadValues, string[] presetupSectionUploadKeys, string[] presetupSectionUploadValues, ref string[] presetupConsumerResultValues, ref string[] presetupSectionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row head = Select("presetup", Pairs(presetupHeadFilter)).FirstOrDefault();
            if (head == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (Rows(presetupConsumerUploadKeys, presetupConsumerUploadValues) == null || Rows(presetupSectionUploadKeys, presetupSectionUploadValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Assign(head, Pairs(presetupHeadUploadKeys));
            presetupConsumerResultValues = PresetupRows("presetupConsumer", head, presetupConsumerUploadKeys, presetupConsumerUploadValues, null);
            presetupSectionResultValues = PresetupRows("presetupSection", head, presetupSectionUploadKeys, presetupSectionUploadValues, null);
            return End(OK);
        }

        /// <summary>Uploads positions and their components to the first pre-setup that the filter selects; one "0" a row.</summary>
        public int setupUpdatePreSetupPosition(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadFilter, string[] presetupPositionUploadKeys, string[] presetupPositionUploadValues, string[] presetupPositionComponentUploadKeys, string[] presetupPositionComponentUploadValues, ref string[] presetupPositionResultValues, ref string[] presetupPositionComponentResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row head = Select("presetup", Pairs(presetupHeadFilter)).FirstOrDefault();
            if (head == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (Rows(presetupPositionUploadKeys, presetupPositionUploadValues) == null || Rows(presetupPositionComponentUploadKeys, presetupPositionComponentUploadValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            presetupPositionResultValues = PresetupRows("presetupPosition", head, presetupPositionUploadKeys, presetupPositionUploadValues, null);
            presetupPositionComponentResultValues = PresetupRows("presetupComponent", head, presetupPositionComponentUploadKeys, presetupPositionComponentUploadValues, null);
            return End(OK);
        }

        public int setupSearchPreSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadFilter, string[] presetupHeadResultKeys, string[] presetupConsumerResultKeys, string[] presetupSectionResultKeys, ref string[] presetupHeadResultValues, ref string[] presetupConsumerResultValues, ref string[] presetupSectionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> heads = Select("presetup", Pairs(presetupHeadFilter)).ToList();
            presetupHeadResultValues = Values(heads, presetupHeadResultKeys);
            presetupConsumerResultValues = Values(Joined(heads, "presetupConsumer"), presetupConsumerResultKeys);
            presetupSectionResultValues = Values(Joined(heads, "presetupSection"), presetupSectionResultKeys);
            return End(OK);
        }

        public int setupGetPreSetupDetails(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadFilter, string[] presetupHeadResultKeys, string[] presetupConsumerResultKeys, string[] presetupSectionResultKeys, string[] presetupPositionResultKeys, string[] presetupPositionComponentResultKeys, ref string[] presetupHeadResultValues, ref string[] presetupConsumerResultValues, ref string[] presetupSectionResultValues, ref string[] presetupPositionResultValues, ref string[] presetupPositionComponentResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> heads = Select("presetup", Pairs(presetupHeadFilter)).ToList();
            presetupHeadResultValues = Values(heads, presetupHeadResultKeys);
            presetupConsumerResultValues = Values(Joined(heads, "presetupConsumer"), presetupConsumerResultKeys);
            presetupSectionResultValues = Values(Joined(heads, "presetupSection"), presetupSectionResultKeys);
            presetupPositionResultValues = Values(Joined(heads, "presetupPosition"), presetupPositionResultKeys);
            presetupPositionComponentResultValues = Values(Joined(heads, "presetupComponent"), presetupPositionComponentResultKeys);
            return End(OK);
        }

        /// <summary>Attaches positions to the first pre-setup that the filter selects; the result is their values for the result keys.</summary>
        public int setupAttachPreSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadFilter, string[] presetupAttachPositionUploadKeys, string[] presetupAttachPositionUploadValues, string[] presetupAttachPositionResultKeys, out string[] presetupAttachPositionResultValues) {
            presetupAttachPositionResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row head = Select("presetup", Pairs(presetupHeadFilter)).FirstOrDefault();
            if (head == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (Rows(presetupAttachPositionUploadKeys, presetupAttachPositionUploadValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            presetupAttachPositionResultValues = PresetupRows("presetupPosition", head, presetupAttachPositionUploadKeys, presetupAttachPositionUploadValues, presetupAttachPositionResultKeys);
            return End(OK);
        }

        /// <summary>
        /// The material that the pre-setup's product (its PRODUCT_NUMBER) needs: one row a row of its newest BOM (PRESETUP_ID,
        /// PRODUCT_NUMBER, PART_NUMBER, COMP_NAME, QUANTITY), and the alternatives of those parts.
        /// </summary>
        public int setupGetRequiredMaterialForPreSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadFilter, string[] presetupMaterialResultKeys, string[] presetupMaterialAlternativeResultKeys, out string[] presetupMaterialResultValues, out string[] presetupMaterialAlternativeResultValues) {
            presetupMaterialResultValues = presetupMaterialAlternativeResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row head = Select("presetup", Pairs(presetupHeadFilter)).FirstOrDefault();
            if (head == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (!head.ContainsKey("PRODUCT_NUMBER")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            List<Row> material = LatestBom(head["PRODUCT_NUMBER"], null).Select(component => new Row {
                { "PRESETUP_ID", head["PRESETUP_ID"] },
                { "PRODUCT_NUMBER", head["PRODUCT_NUMBER"] },
                { "PART_NUMBER", component.GetValueOrDefault("COMP_PART_NUMBER", "") },
                { "COMP_NAME", component.GetValueOrDefault("COMP_NAME", "") },
                { "QUANTITY", component.GetValueOrDefault("QUANTITY", "") },
            }).ToList();
            presetupMaterialResultValues = Values(material, presetupMaterialResultKeys);
            presetupMaterialAlternativeResultValues = Values(Joined(material, "alternativePart"), presetupMaterialAlternativeResultKeys);
            return End(OK);
        }

        public int setupCheckPreSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] presetupHeadFilter, string[] presetupHeadResultKeys, string[] presetupPositionResultKeys, string[] presetupPositionComponentResultKeys, out string[] presetupHeadResultValues, out string[] presetupPositionResultValues, out string[] presetupPositionComponentResultValues) {
            presetupHeadResultValues = presetupPositionResultValues = presetupPositionComponentResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> heads = Select("presetup", Pairs(presetupHeadFilter)).ToList();
            if (heads.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            presetupHeadResultValues = Values(heads, presetupHeadResultKeys);
            presetupPositionResultValues = Values(Joined(heads, "presetupPosition"), presetupPositionResultKeys);
            presetupPositionComponentResultValues = Values(Joined(heads, "presetupComponent"), presetupPositionComponentResultKeys);
            return End(OK);
        }

        /// <summary>The positions set up for the serial number that the filter names (SERIAL_NUMBER), matching its other pairs.</summary>
        public int setupGetSetupDataBySerialNumberRef(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] serialSetupFilter, string[] setupResultKeys, out string[] setupResultValues) {
            setupResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row filter = Scope(serialSetupFilter);
            if (!filter.TryGetValue("SERIAL_NUMBER", out string serialNumber)) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            filter.Remove("SERIAL_NUMBER");
            setupResultValues = Values(SerialSetup(stationNumber, serialNumber).Where(position => Matches(position, filter)), setupResultKeys);
            return End(OK);
        }
    }
}
