// Stand-in for the MES server: the tr group, part five: stations with their sub-stations (station rows of the data file
// with a PARENT_STATION_NUMBER), work steps activated for a work order, serial numbers passing a station and the skills
// of the users.
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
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
