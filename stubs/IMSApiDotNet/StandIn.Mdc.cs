// Stand-in for the MES server: the mdc group (machine data collection). Station conditions are rows of stationCondition
// carrying their STATION_NUMBER, with CONDITION_DATE, CONDITION_TYPE and OBJECT_TYPE as uploaded.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int mdcUploadStationCondition(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] stationConditionUploadKeys, string[] stationConditionUploadValues, out string[] stationConditionResultValues) {
            stationConditionResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) result = Upload("stationCondition", stationConditionUploadKeys, stationConditionUploadValues, new Row { { "STATION_NUMBER", stationNumber } }, out stationConditionResultValues);
            return End(result);
        }

        /// <summary>A date within from and to (a bound of 0 is open); a row without a number under the key is outside a bound.</summary>
        private static bool InRange(Row row, string key, long from, long to) {
            bool dated = long.TryParse(row.GetValueOrDefault(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out long date);
            return (from == 0 || (dated && date >= from)) && (to == 0 || (dated && date <= to));
        }

        /// <summary>The station's conditions in the date range (CONDITION_DATE), of the type where one is given and of the object type where it is above 0.</summary>
        public int mdcGetStationConditions(IMSApiSessionContextStruct sessionContext, string stationNumber, long fromDate, long toDate, string conditionType, int objectType, string[] conditionResultKeys, out string[] conditionResultValues) {
            conditionResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row filters = new Row { { "STATION_NUMBER", stationNumber } };
            if (!string.IsNullOrEmpty(conditionType)) filters["CONDITION_TYPE"] = conditionType;
            if (objectType > 0) filters["OBJECT_TYPE"] = Text(objectType);
            conditionResultValues = Values(Select("stationCondition", filters).Where(row => InRange(row, "CONDITION_DATE", fromDate, toDate)), conditionResultKeys);
            return End(OK);
        }
    }
}
