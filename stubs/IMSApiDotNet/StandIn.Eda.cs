// Stand-in for the MES server: the eda group. External data (serial numbers from outside, MAC addresses, ...) are rows
// of externalData: one a value (EXTERNAL_DATA_VALUE) for a part (PART_NUMBER) or part group (PART_GROUP), with the
// defining pairs; assigning one to an object sets OBJECT_TYPE, OBJECT_NUMBER and OBJECT_DETAIL on it.
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private static void AssignTo(Row externalData, int objectType, string objectNumber, string objectDetail) {
            externalData["OBJECT_TYPE"] = Text(objectType);
            externalData["OBJECT_NUMBER"] = objectNumber;
            externalData["OBJECT_DETAIL"] = objectDetail;
        }

        /// <summary>Function mode 1 removes the external data values of the parts and part groups; any other mode defines them.</summary>
        public int edaManageExternalData(IMSApiSessionContextStruct sessionContext, string stationNumber, int functionMode, string[] partGroupArray, string[] partNumberArray, KeyValue[] manageExternalData, string[] externalDataValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<KeyValuePair<string, string>> owners = (partGroupArray ?? new string[0]).Select(group => new KeyValuePair<string, string>("PART_GROUP", group))
                .Concat((partNumberArray ?? new string[0]).Select(part => new KeyValuePair<string, string>("PART_NUMBER", part)));
            foreach (KeyValuePair<string, string> owner in owners) {
                foreach (string value in externalDataValues ?? new string[0]) {
                    Row row = Scope(manageExternalData);
                    row[owner.Key] = owner.Value;
                    row["EXTERNAL_DATA_VALUE"] = value;
                    if (functionMode == 1) Table("externalData").RemoveAll(stored => Matches(stored, row));
                    else Put("externalData", row, owner.Key, "EXTERNAL_DATA_VALUE");
                }
            }
            return End(OK);
        }

        /// <summary>Each uploaded row selects one external data row, which must be free or the object's already.</summary>
        public int edaAssignExternalData(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, string[] assignExternalDataUploadKeys, string[] assignExternalDataUploadValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(assignExternalDataUploadKeys, assignExternalDataUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> found = rows.Select(row => Select("externalData", row).FirstOrDefault()).ToList();
            if (found.Contains(null)) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (found.Any(row => row.GetValueOrDefault("OBJECT_NUMBER", objectNumber) != objectNumber)) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            foreach (Row row in found) AssignTo(row, objectType, objectNumber, objectDetail);
            return End(OK);
        }

        /// <summary>The external data rows that match the one row of filter keys and values.</summary>
        private int GetExternalData(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] filterKeys, string[] filterValues, string[] resultKeys, out string[] resultValues) {
            resultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return result;
            List<Row> filters = Rows(filterKeys, filterValues);
            if (filters == null || filters.Count > 1) return Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH);
            resultValues = Get("externalData", filters.SelectMany(filter => filter), resultKeys);
            return OK;
        }

        public int edaGetObjectsForExternalData(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] objectExternalDataFilterKeys, string[] objectExternalDataFilterValues, string[] objectExternalDataResultKeys, out string[] objectExternalDataResultValues) {
            return End(GetExternalData(sessionContext, stationNumber, objectExternalDataFilterKeys, objectExternalDataFilterValues, objectExternalDataResultKeys, out objectExternalDataResultValues));
        }

        public int edaGetExternalDataForObject(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] externalDataFilterKeys, string[] externalDataFilterValues, string[] externalDataResultKeys, out string[] externalDataResultValues) {
            return End(GetExternalData(sessionContext, stationNumber, externalDataFilterKeys, externalDataFilterValues, externalDataResultKeys, out externalDataResultValues));
        }

        /// <summary>Hands out the first free external data row that the filter selects by assigning it to the object.</summary>
        public int edaGetNextFreeExternalData(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, int functionMode, string[] nextFreeExternalDataFilterKeys, string[] nextFreeExternalDataFilterValues, string[] nextFreeExternalDataResultKeys, out string[] nextFreeExternalDataResultValues) {
            nextFreeExternalDataResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> filters = Rows(nextFreeExternalDataFilterKeys, nextFreeExternalDataFilterValues);
            if (filters == null || filters.Count > 1) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Row free = Select("externalData", filters.SelectMany(filter => filter)).FirstOrDefault(row => !row.ContainsKey("OBJECT_NUMBER"));
            if (free == null) return End(Code(IMSApiDotNetErrors.NO_FREE_EXTERNAL_DATA));
            AssignTo(free, objectType, objectNumber, objectDetail);
            nextFreeExternalDataResultValues = Values(new[] { free }, nextFreeExternalDataResultKeys);
            return End(OK);
        }
    }
}
