// Stand-in for the MES server: the attrib group (attributes defined per object type, and their values on objects).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private static Row AttributeScope(int objectType, string objectNumber, string objectDetail) {
            return new Row {
                { "OBJECT_TYPE", objectType.ToString(CultureInfo.InvariantCulture) },
                { "OBJECT_NUMBER", objectNumber },
                { "OBJECT_DETAIL", objectDetail },
            };
        }

        /// <summary>The stored value row of the object for an uploaded row, matched on its attribute code.</summary>
        private Row StoredAttributeValue(Row scope, Row row) {
            return Select("attributeValue", scope.Append(new KeyValuePair<string, string>("ATTRIBUTE_CODE", row.GetValueOrDefault("ATTRIBUTE_CODE")))).FirstOrDefault();
        }

        public int attribCreateAttribute(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string attributeCode, string attributeDesc, string uniquenessType) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Put("attribute", new Row {
                { "OBJECT_TYPE", objectType.ToString(CultureInfo.InvariantCulture) },
                { "ATTRIBUTE_CODE", attributeCode },
                { "ATTRIBUTE_DESC", attributeDesc },
                { "UNIQUENESS_TYPE", uniquenessType },
            }, "OBJECT_TYPE", "ATTRIBUTE_CODE");
            return End(OK);
        }

        public int attribCheckAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, long bookDate, int allowOverWrite, string[] attributeUploadKeysArray, string[] attributeUploadValuesArray, out string[] attributeResultValuesArray) {
            attributeResultValuesArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(attributeUploadKeysArray, attributeUploadValuesArray);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Row scope = AttributeScope(objectType, objectNumber, objectDetail);
            attributeResultValuesArray = rows.Select(row => {
                Row stored = StoredAttributeValue(scope, row);
                if (stored == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                return Matches(stored, row) ? OK : Code(IMSApiDotNetErrors.VALUE_MISMATCH);
            }).Select(code => code.ToString(CultureInfo.InvariantCulture)).ToArray();
            return End(OK);
        }

        public int attribAppendAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, long bookDate, int allowOverWrite, string[] attributeUploadKeysArray, string[] attributeUploadValuesArray, out string[] attributeResultValuesArray) {
            attributeResultValuesArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(attributeUploadKeysArray, attributeUploadValuesArray);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Row scope = AttributeScope(objectType, objectNumber, objectDetail);
            foreach (Row row in rows) {
                if (Find("attribute", "OBJECT_TYPE", scope["OBJECT_TYPE"], "ATTRIBUTE_CODE", row.GetValueOrDefault("ATTRIBUTE_CODE")) == null) return End(Code(IMSApiDotNetErrors.ATTRIBUTE_NOT_DEFINED));
                Row stored = StoredAttributeValue(scope, row);
                if (stored != null && allowOverWrite == 0 && !Matches(stored, row)) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            }
            foreach (Row row in rows) {
                foreach (KeyValuePair<string, string> field in scope) row[field.Key] = field.Value;
                row["BOOK_DATE"] = bookDate.ToString(CultureInfo.InvariantCulture);
                Put("attributeValue", row, "OBJECT_TYPE", "OBJECT_NUMBER", "OBJECT_DETAIL", "ATTRIBUTE_CODE");
            }
            attributeResultValuesArray = rows.Select(row => "0").ToArray();
            return End(OK);
        }

        public int attribRemoveAttributeValue(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, string attributeCode, string attributeValueKey) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row scope = AttributeScope(objectType, objectNumber, objectDetail);
            scope["ATTRIBUTE_CODE"] = attributeCode;
            if (!string.IsNullOrEmpty(attributeValueKey)) scope["ATTRIBUTE_VALUE_KEY"] = attributeValueKey;
            if (Table("attributeValue").RemoveAll(row => Matches(row, scope)) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(OK);
        }

        public int attribGetAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, string[] attributeCodeArray, int allMergeLevel, string[] attributeResultKeysArray, out string[] attributeResultValuesArray) {
            attributeResultValuesArray = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> rows = Select("attributeValue", AttributeScope(objectType, objectNumber, objectDetail));
            if (attributeCodeArray != null && attributeCodeArray.Length > 0) rows = rows.Where(row => attributeCodeArray.Contains(row.GetValueOrDefault("ATTRIBUTE_CODE")));
            attributeResultValuesArray = Values(rows, attributeResultKeysArray);
            return End(OK);
        }
    }
}
