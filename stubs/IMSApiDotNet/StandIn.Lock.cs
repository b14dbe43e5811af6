// Stand-in for the MES server: the lock group. Lock groups, their classes and lock-outs are rows of lockGroup, lockClass
// and lockOut in the data file; each locked object is a row of lock (OBJECT_TYPE, LOCK_GROUP_NAME, the uploaded fields such
// as OBJECT_NUMBER, LOCK_STATE 1 while locked, 0 once unlocked).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int lockGetLockGroups(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] lockGroupFilter, string[] lockGroupResultKeys, string[] lockClassResultKeys, string[] lockOutResultKeys, out string[] lockGroupResultValues, out string[] lockClassResultValues, out string[] lockOutResultValues) {
            lockGroupResultValues = lockClassResultValues = lockOutResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> groups = Select("lockGroup", Pairs(lockGroupFilter));
            lockGroupResultValues = Values(groups, lockGroupResultKeys);
            lockClassResultValues = Values(Joined(groups, "lockClass"), lockClassResultKeys);
            lockOutResultValues = Values(Joined(groups, "lockOut"), lockOutResultKeys);
            return End(OK);
        }

        public int lockObjects(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string lockGroupName, string lockInformation, long lockDate, int lockDependencies, string[] objectUploadKeys, string[] objectUploadValues, out string[] objectResultValues) {
            objectResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("lockGroup", "LOCK_GROUP_NAME", lockGroupName) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Row scope = new Row { { "OBJECT_TYPE", Text(objectType) }, { "LOCK_GROUP_NAME", lockGroupName } };
            List<Row> written = new List<Row>();
            result = Upload("lock", objectUploadKeys, objectUploadValues, scope, out objectResultValues, written);
            foreach (Row row in written) {
                row["LOCK_INFORMATION"] = lockInformation;
                row["LOCK_DATE"] = Text(lockDate);
                row["LOCK_STATE"] = "1";
            }
            return End(result);
        }

        /// <summary>Unlocks the locked objects that each row matches, or the whole group; one "0" or error code a row.</summary>
        public int lockUnlockObjects(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string lockGroupName, string unlockInformation, int unlockCompleteGroup, long unlockDate, int lockDependencies, string[] objectUploadKeys, string[] objectUploadValues, out string[] objectResultValues) {
            objectResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(objectUploadKeys, objectUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            IEnumerable<KeyValuePair<string, string>> scope = Pairs("OBJECT_TYPE", Text(objectType), "LOCK_GROUP_NAME", lockGroupName, "LOCK_STATE", "1");
            if (unlockCompleteGroup == 1) rows = new List<Row> { new Row() };
            objectResultValues = rows.Select(row => {
                List<Row> locks = Select("lock", scope.Concat(row)).ToList();
                foreach (Row locked in locks) {
                    locked["LOCK_STATE"] = "0";
                    locked["UNLOCK_INFORMATION"] = unlockInformation;
                    locked["UNLOCK_DATE"] = Text(unlockDate);
                }
                return locks.Count > 0 ? OK : Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>Locks of the object type; an empty number, detail or group, a date of 0, a state below 0 and maxRows 0 select all.</summary>
        public int lockGetLockedObjects(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, string lockGroupName, long lockDateFrom, long lockDateTo, int lockState, int maxRows, string[] objectResultKeys, ref string[] objectResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row filters = new Row { { "OBJECT_TYPE", Text(objectType) } };
            if (!string.IsNullOrEmpty(objectNumber)) filters["OBJECT_NUMBER"] = objectNumber;
            if (!string.IsNullOrEmpty(objectDetail)) filters["OBJECT_DETAIL"] = objectDetail;
            if (!string.IsNullOrEmpty(lockGroupName)) filters["LOCK_GROUP_NAME"] = lockGroupName;
            if (lockState >= 0) filters["LOCK_STATE"] = Text(lockState);
            IEnumerable<Row> rows = Select("lock", filters).Where(row => {
                long date = long.Parse(row["LOCK_DATE"], CultureInfo.InvariantCulture);
                return (lockDateFrom == 0 || date >= lockDateFrom) && (lockDateTo == 0 || date <= lockDateTo);
            });
            if (maxRows > 0) rows = rows.Take(maxRows);
            objectResultValues = Values(rows, objectResultKeys);
            return End(OK);
        }
    }
}
