// Stand-in for the MES server: the smt group. A setup of a placement line is a row of smtSetup (SETUP_NAME, STATION_NUMBER,
// ...); its serial numbers are rows of the serialNumber table that tracking reads (those that a setup assigns carry its
// SETUP_NAME, work order and part), its events (bins at feeder positions) and placements rows of smtEvent and smtPlacement
// carrying the SETUP_NAME. Consumption takes what was placed and wasted off the QUANTITY of the bins.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private enum SmtBooking { Events, SerialNumbers, Consumption }

        /// <summary>
        /// The shared work of smtEventSetup, smtSerialNumberSetup and smtConsumption: stores the setup head (creating and
        /// activating the work order and activating the setup where asked), assigns and books the serial numbers, and then
        /// books the events as setup events (bins at positions) or as consumption; each serial number and event gets
        /// processFlag 1 when it was booked and validationFlag 0 or the error code.
        /// </summary>
        private int SmtBook(SmtBooking booking, IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string lineName, string setupName, string productName, string bomVersion, string placementRecipe, bool assignSerialNumbers, bool bookSerialNumbers, bool activateSetup, SmtSerialNo[] serialNumbers, SmtEvent[] events, SmtPlacement[] placements, bool ignoreContainerProblems, bool createWorkOrder, bool activateWorkOrder, string workOrderNumber, double cycleTime) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return result;
            if (!string.IsNullOrEmpty(workOrderNumber) && Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber) == null) {
                if (!createWorkOrder) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                Table("workOrder").Add(new Row { { "WORK_ORDER_NUMBER", workOrderNumber }, { "PART_NUMBER", productName }, { "WORK_ORDER_STATE", "R" } });
            }
            if (activateWorkOrder && !string.IsNullOrEmpty(workOrderNumber)) Find("workOrder", "WORK_ORDER_NUMBER", workOrderNumber)["WORK_ORDER_STATE"] = "ACTIVE";
            Row setup = Put("smtSetup", new Row {
                { "SETUP_NAME", setupName },
                { "STATION_NUMBER", stationNumber },
                { "PROCESS_LAYER", Text(processLayer) },
                { "LINE_NAME", lineName },
                { "PRODUCT_NAME", productName },
                { "BOM_VERSION", bomVersion },
                { "PLACEMENT_RECIPE", placementRecipe },
                { "WORK_ORDER_NUMBER", workOrderNumber },
                { "CYCLE_TIME", Text(cycleTime) },
            }, "SETUP_NAME");
            if (activateSetup) setup["SETUP_ACTIVE"] = "1";
            Row scope = new Row { { "SETUP_NAME", setupName } };
            foreach (SmtSerialNo serial in serialNumbers ?? new SmtSerialNo[0]) {
                Row stored = Find("serialNumber", "SERIAL_NUMBER", serial.serialNumber);
                if (stored == null && assignSerialNumbers) {
                    stored = new Row(scope) { ["SERIAL_NUMBER"] = serial.serialNumber, ["SERIAL_NUMBER_POS"] = Text(serial.serialNumberPosition), ["SERIAL_NUMBER_STATE"] = Text(serial.serialNumberState),
                        ["SERIAL_NUMBER_REF"] = serialNumbers[0].serialNumber, ["WORK_ORDER_NUMBER"] = workOrderNumber, ["PART_NUMBER"] = productName };
                    Table("serialNumber").Add(stored);
                }
                if (stored != null && bookSerialNumbers) stored["SERIAL_NUMBER_STATE"] = "1";
                serial.validationFlag = stored == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK;
                serial.processFlag = stored == null ? 0 : 1;
                if (stored != null) serial.serialNumberState = int.Parse(stored.GetValueOrDefault("SERIAL_NUMBER_STATE", "0"), CultureInfo.InvariantCulture);
            }
            foreach (SmtEvent smtEvent in booking == SmtBooking.SerialNumbers ? new SmtEvent[0] : events ?? new SmtEvent[0]) {
                smtEvent.validationFlag = booking == SmtBooking.Events ? SetupEvent(scope, smtEvent, ignoreContainerProblems) : ConsumeEvent(scope, smtEvent);
                smtEvent.processFlag = smtEvent.validationFlag == OK ? 1 : 0;
            }
            if (booking == SmtBooking.Consumption) {
                foreach (SmtPlacement placement in placements ?? new SmtPlacement[0]) {
                    Table("smtPlacement").Add(new Row(scope) {
                        ["PLACEMENT_ID"] = Text(placement.placementId),
                        ["COMP_NAME"] = placement.compName,
                        ["X_POSITION"] = placement.xPosition,
                        ["Y_POSITION"] = placement.yPosition,
                        ["PANEL_POSITION"] = Text(placement.panelPosition),
                    });
                }
            }
            return OK;
        }

        /// <summary>Sets a bin up at the event's position; the bin must exist unless it is to be created or container problems are ignored.</summary>
        private int SetupEvent(Row scope, SmtEvent smtEvent, bool ignoreContainerProblems) {
            Row bin = Find("materialBin", "MATERIAL_BIN_NUMBER", smtEvent.materialBinNumber);
            if (bin == null && smtEvent.createMaterialBin) {
                bin = new Row { { "MATERIAL_BIN_NUMBER", smtEvent.materialBinNumber }, { "PART_NUMBER", smtEvent.partNumber }, { "QUANTITY", Text(smtEvent.quantity) },
                    { "LOT_NUMBER", smtEvent.lotNumber }, { "SUPPLIER", smtEvent.supplier }, { "DATE_CODE", smtEvent.dateCode } };
                Table("materialBin").Add(bin);
            }
            if (bin == null && !ignoreContainerProblems) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            Put("smtEvent", new Row(scope) {
                ["POSITION"] = smtEvent.position,
                ["FEEDER_BANK"] = smtEvent.feederBank,
                ["FEEDER_ID"] = smtEvent.feederId,
                ["MATERIAL_BIN_NUMBER"] = smtEvent.materialBinNumber,
                ["PART_NUMBER"] = bin?.GetValueOrDefault("PART_NUMBER") ?? smtEvent.partNumber,
                ["EVENT_DATE"] = Text(smtEvent.eventDate),
            }, "SETUP_NAME", "POSITION");
            return OK;
        }

        /// <summary>Takes what was placed and wasted off the bin of the event (or the bin set up at its position); qtyRemain tells what is left.</summary>
        private int ConsumeEvent(Row scope, SmtEvent smtEvent) {
            string binNumber = string.IsNullOrEmpty(smtEvent.materialBinNumber)
                ? Find("smtEvent", "SETUP_NAME", scope["SETUP_NAME"], "POSITION", smtEvent.position)?.GetValueOrDefault("MATERIAL_BIN_NUMBER") : smtEvent.materialBinNumber;
            Row bin = Find("materialBin", "MATERIAL_BIN_NUMBER", binNumber);
            if (bin == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            double remaining = Quantity(bin) - smtEvent.qtyPlaced - smtEvent.qtyWasted;
            if (remaining < 0) return Code(IMSApiDotNetErrors.QUANTITY_EXCEEDED);
            bin["QUANTITY"] = Text(remaining);
            smtEvent.materialBinNumber = binNumber;
            smtEvent.qtyRemain = (int)remaining;
            return OK;
        }

        public int smtEventSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string lineName, string setupName, string productName, string bomVersion, string placementRecipe, bool assignSerialNumbers, bool bookSerialNumbers, bool activateSetup, ref SmtSerialNo[] serialNumbers, ref SmtEvent[] events, ref SmtPlacement[] placements, bool ignoreContainerProblems, bool createWorkOrder, bool activateWorkOrder, string workOrderNumber, double cycleTime) {
            return End(SmtBook(SmtBooking.Events, sessionContext, stationNumber, processLayer, lineName, setupName, productName, bomVersion, placementRecipe, assignSerialNumbers, bookSerialNumbers, activateSetup, serialNumbers, events, placements, ignoreContainerProblems, createWorkOrder, activateWorkOrder, workOrderNumber, cycleTime));
        }

        public int smtSerialNumberSetup(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string lineName, string setupName, string productName, string bomVersion, string placementRecipe, bool assignSerialNumbers, bool bookSerialNumbers, bool activateSetup, ref SmtSerialNo[] serialNumbers, ref SmtEvent[] events, ref SmtPlacement[] placements, bool ignoreContainerProblems, bool createWorkOrder, bool activateWorkOrder, string workOrderNumber, double cycleTime) {
            return End(SmtBook(SmtBooking.SerialNumbers, sessionContext, stationNumber, processLayer, lineName, setupName, productName, bomVersion, placementRecipe, assignSerialNumbers, bookSerialNumbers, activateSetup, serialNumbers, events, placements, ignoreContainerProblems, createWorkOrder, activateWorkOrder, workOrderNumber, cycleTime));
        }

        public int smtConsumption(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, string lineName, string setupName, string productName, string bomVersion, string placementRecipe, bool assignSerialNumbers, bool bookSerialNumbers, bool activateSetup, ref SmtSerialNo[] serialNumbers, ref SmtEvent[] events, ref SmtPlacement[] placements, bool ignoreContainerProblems, bool createWorkOrder, bool activateWorkOrder, string workOrderNumber, double cycleTime) {
            return End(SmtBook(SmtBooking.Consumption, sessionContext, stationNumber, processLayer, lineName, setupName, productName, bomVersion, placementRecipe, assignSerialNumbers, bookSerialNumbers, activateSetup, serialNumbers, events, placements, ignoreContainerProblems, createWorkOrder, activateWorkOrder, workOrderNumber, cycleTime));
        }

        /// <summary>
        /// Stores a setup head (the first row; its first key names it, SETUP_NAME) with serial numbers, events and placements
        /// carrying that name; function mode 1 removes the setup and its rows first. One "0" a row.
        /// </summary>
        public int smtSetupData(IMSApiSessionContextStruct sessionContext, string stationNumber, int functionMode, string[] smtSetupHeaderKeys, string[] smtSetupHeaderValues, ref string[] smtSetupHeaderResultValues, string[] smtSerialNumberKeys, string[] smtSerialNumberValues, ref string[] smtSerialNumberResultValues, string[] smtEventKeys, string[] smtEventValues, ref string[] smtEventResultValues, string[] smtPlacementKeys, string[] smtPlacementValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> heads = Rows(smtSetupHeaderKeys, smtSetupHeaderValues);
            if (heads == null || new[] { Rows(smtSerialNumberKeys, smtSerialNumberValues), Rows(smtEventKeys, smtEventValues), Rows(smtPlacementKeys, smtPlacementValues) }.Contains(null)) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            if (heads.Count != 1 || !heads[0].ContainsKey("SETUP_NAME")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            Row scope = new Row { { "SETUP_NAME", heads[0]["SETUP_NAME"] } };
            if (functionMode == 1) {
                foreach (string table in new[] { "smtSetup", "serialNumber", "smtEvent", "smtPlacement" }) Table(table).RemoveAll(row => Matches(row, scope));
            }
            heads[0]["STATION_NUMBER"] = stationNumber;
            Put("smtSetup", heads[0], "SETUP_NAME");
            smtSetupHeaderResultValues = new[] { "0" };
            List<Row> serials = new List<Row>();
            Upload("serialNumber", smtSerialNumberKeys, smtSerialNumberValues, scope, out smtSerialNumberResultValues, serials);
            foreach (Row serial in serials) {
                serial.TryAdd("SERIAL_NUMBER_POS", "");
                serial.TryAdd("SERIAL_NUMBER_REF", serials[0].GetValueOrDefault("SERIAL_NUMBER", ""));
            }
            Upload("smtEvent", smtEventKeys, smtEventValues, scope, out smtEventResultValues);
            Upload("smtPlacement", smtPlacementKeys, smtPlacementValues, scope, out _);
            return End(OK);
        }

        /// <summary>Each row names a bin (MATERIAL_BIN_NUMBER): "0" when it is set up at the station, else the not-found or not-set-up code.</summary>
        public int smtCheckMaterialBin(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] materialBinUploadKeys, string[] materialBinUploadValues, ref string[] materialBinResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(materialBinUploadKeys, materialBinUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            HashSet<string> setups = new HashSet<string>(Select("smtSetup", Pairs("STATION_NUMBER", stationNumber)).Select(setup => setup["SETUP_NAME"]));
            materialBinResultValues = rows.Select(row => {
                string binNumber = row.GetValueOrDefault("MATERIAL_BIN_NUMBER");
                if (Find("materialBin", "MATERIAL_BIN_NUMBER", binNumber) == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                bool setUp = Table("smtEvent").Any(e => setups.Contains(e.GetValueOrDefault("SETUP_NAME")) && e.GetValueOrDefault("MATERIAL_BIN_NUMBER") == binNumber && Matches(e, row));
                return setUp ? OK : Code(IMSApiDotNetErrors.PART_NOT_SET_UP);
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }
    }
}
