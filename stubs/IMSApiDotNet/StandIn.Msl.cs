// Stand-in for the MES server: the msl group (moisture-sensitive objects). An object is a row of mslObject, named by the
// first key of its upload rows (a MATERIAL_BIN_NUMBER, a SERIAL_NUMBER, ...), with MSL_STATE (RUNNING, STOPPED, DRYING),
// the time its floor-life clock has run (EXPOSED_TIME), its FLOOR_LIFE (from the start event) and its last DRY_TIME.
// Every event gives its EVENT_DATE. The stand-in's rule: an object needs to dry at least as long as it was exposed, and a
// dry period that long resets its exposure.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private static long Number(Row row, string key) {
            return long.TryParse(row.GetValueOrDefault(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out long number) ? number : 0;
        }

        /// <summary>
        /// Applies an event to the objects of the upload rows: start creates an object where it is new; the other events need
        /// an object in one of the given states, else nothing changes and the not-found (never started) or state error comes back.
        /// </summary>
        private int MslEvent(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] eventParams, string[] objectKeys, string[] objectValues, string[] states, System.Action<Row, long> apply, out string[] results) {
            results = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return result;
            Row parameters = Scope(eventParams);
            if (!long.TryParse(parameters.GetValueOrDefault("EVENT_DATE"), out long date)) return Code(IMSApiDotNetErrors.MISSING_KEY);
            List<Row> rows = Rows(objectKeys, objectValues);
            if (rows == null || rows.Count == 0) return Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH);
            List<Row> objects = rows.Select(row => Find("mslObject", objectKeys[0], row[objectKeys[0]])).ToList();
            if (states != null && objects.Contains(null)) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            if (states != null && objects.Any(o => !states.Contains(o["MSL_STATE"]))) return Code(IMSApiDotNetErrors.WRONG_STATE);
            for (int i = 0; i < rows.Count; i++) {
                Row mslObject = objects[i];
                if (mslObject == null) {
                    mslObject = new Row(rows[i]) { ["EXPOSED_TIME"] = "0", ["FLOOR_LIFE"] = parameters.GetValueOrDefault("FLOOR_LIFE", "0") };
                    Table("mslObject").Add(mslObject);
                }
                apply(mslObject, date);
            }
            results = rows.Select(row => "0").ToArray();
            return OK;
        }

        /// <summary>Stops a running clock and adds the time it ran to the exposure.</summary>
        private static void StopClock(Row mslObject, long date) {
            if (mslObject.GetValueOrDefault("MSL_STATE") == "RUNNING") mslObject["EXPOSED_TIME"] = Text(Number(mslObject, "EXPOSED_TIME") + date - Number(mslObject, "RUN_START"));
            mslObject["MSL_STATE"] = "STOPPED";
        }

        public int mslStartObjectExpiration(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mslEventParams, string[] mslObjectKeys, string[] mslObjectValues, ref string[] mslResultValues) {
            int result = MslEvent(sessionContext, stationNumber, mslEventParams, mslObjectKeys, mslObjectValues, null, (mslObject, date) => {
                if (mslObject.GetValueOrDefault("MSL_STATE") == "RUNNING") return;
                mslObject["MSL_STATE"] = "RUNNING";
                mslObject["RUN_START"] = Text(date);
            }, out mslResultValues);
            return End(result);
        }

        public int mslStopObjectExpiration(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mslEventParams, string[] mslObjectKeys, string[] mslObjectValues, ref string[] mslResultValues) {
            int result = MslEvent(sessionContext, stationNumber, mslEventParams, mslObjectKeys, mslObjectValues, new[] { "RUNNING" }, StopClock, out mslResultValues);
            return End(result);
        }

        public int mslBeginDryObject(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mslBeginDryEventParams, string[] mslObjectKeys, string[] mslObjectValues, ref string[] mslResultValues) {
            int result = MslEvent(sessionContext, stationNumber, mslBeginDryEventParams, mslObjectKeys, mslObjectValues, new[] { "RUNNING", "STOPPED" }, (mslObject, date) => {
                StopClock(mslObject, date);
                mslObject["MSL_STATE"] = "DRYING";
                mslObject["DRY_START"] = Text(date);
            }, out mslResultValues);
            return End(result);
        }

        public int mslEndDryObject(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mslEventParams, string[] mslObjectKeys, string[] mslObjectValues, ref string[] mslResultValues) {
            int result = MslEvent(sessionContext, stationNumber, mslEventParams, mslObjectKeys, mslObjectValues, new[] { "DRYING" }, (mslObject, date) => {
                long dryTime = date - Number(mslObject, "DRY_START");
                mslObject["DRY_TIME"] = Text(dryTime);
                if (dryTime >= Number(mslObject, "EXPOSED_TIME")) mslObject["EXPOSED_TIME"] = "0";
                mslObject["MSL_STATE"] = "STOPPED";
            }, out mslResultValues);
            return End(result);
        }

        /// <summary>The objects that match the filters, each with REMAINING_FLOOR_LIFE = FLOOR_LIFE - EXPOSED_TIME (the time up to its last stop).</summary>
        public int mslGetObjectInfo(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, KeyValue[] mslInfoFilters, string[] mslInfoResultKeys, ref string[] mslInfoResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            mslInfoResultValues = Values(Select("mslObject", Pairs(mslInfoFilters)).Select(mslObject => new Row(mslObject) { ["REMAINING_FLOOR_LIFE"] = Text(Number(mslObject, "FLOOR_LIFE") - Number(mslObject, "EXPOSED_TIME")) }), mslInfoResultKeys);
            return End(OK);
        }

        /// <summary>The objects that match the filters, each with its MIN_DRY_TIME (its exposure), and the worst case: the largest MIN_DRY_TIME.</summary>
        public int mslGetMinDryTimeForSerialnumber(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mslInfoFilters, string[] mslWorstCaseMinDryTimeResultKeys, ref string[] mslWorstCaseMinDryTimeResultValues, string[] mslMinDryTimeResultKeys, ref string[] mslMinDryTimeResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> objects = Select("mslObject", Pairs(mslInfoFilters)).Select(mslObject => new Row(mslObject) { ["MIN_DRY_TIME"] = Text(Number(mslObject, "EXPOSED_TIME")) }).ToList();
            if (objects.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            mslMinDryTimeResultValues = Values(objects, mslMinDryTimeResultKeys);
            mslWorstCaseMinDryTimeResultValues = Values(new[] { objects.OrderByDescending(o => Number(o, "MIN_DRY_TIME")).First() }, mslWorstCaseMinDryTimeResultKeys);
            return End(OK);
        }
    }
}
