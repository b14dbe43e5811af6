// Stand-in for the MES server: the attrib group. Tables: attribute (the attribute codes, keyed by ATTRIBUTE_CODE),
// attributeValue and attributeHistory (values on objects: OBJECT_TYPE, OBJECT_NUMBER, OBJECT_DETAIL, ATTRIBUTE_CODE, ...),
// attributeCondition, attributeClass, attributeClassItem, attributeClassItemCondition (written by the calls, rows joined
// on the keys they share), attributeClassType and attributeCatalog (data file).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private static Row AttributeScope(int objectType, string objectNumber, string objectDetail) {
            return new Row {
                { "OBJECT_TYPE", Text(objectType) },
                { "OBJECT_NUMBER", objectNumber },
                { "OBJECT_DETAIL", objectDetail },
            };
        }

        /// <summary>The stored value row of the object for an uploaded row, matched on its attribute code and value key (none: "").</summary>
        private Row StoredAttributeValue(Row scope, Row row) {
            return Select("attributeValue", scope.Append(new KeyValuePair<string, string>("ATTRIBUTE_CODE", row.GetValueOrDefault("ATTRIBUTE_CODE"))))
                .FirstOrDefault(stored => stored.GetValueOrDefault("ATTRIBUTE_VALUE_KEY", "") == row.GetValueOrDefault("ATTRIBUTE_VALUE_KEY", ""));
        }

        public int attribCreateAttribute(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string attributeCode, string attributeDesc, string uniquenessType) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Put("attribute", new Row {
                { "OBJECT_TYPE", Text(objectType) },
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
                Assign(row, scope);
                row["BOOK_DATE"] = bookDate.ToString(CultureInfo.InvariantCulture);
                Row stored = StoredAttributeValue(scope, row);
                if (stored == null) Table("attributeValue").Add(stored = new Row());
                Assign(stored, row);
                Table("attributeHistory").Add(new Row(row));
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

        public int attribGetObjectsForAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string attributeCode, string attributeValue, int maxRows, KeyValue[] attributeFilters, string[] objectResultKeys, ref string[] objectResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> rows = Select("attributeValue", Pairs("OBJECT_TYPE", Text(objectType), "ATTRIBUTE_CODE", attributeCode, "ATTRIBUTE_VALUE", attributeValue).Concat(Pairs(attributeFilters)));
            if (maxRows > 0) rows = rows.Take(maxRows);
            objectResultValues = Values(rows, objectResultKeys);
            return End(OK);
        }

        public int attribGetAttributeClass(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeClassFilter, string[] classResultKeys, ref string[] classResultValues, string[] classTypeResultKeys, ref string[] classTypeResultValues, string[] classItemResultKeys, ref string[] classItemResultValues, string[] classItemConditionResultKeys, ref string[] classItemConditionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> classes = Select("attributeClass", Pairs(attributeClassFilter));
            IEnumerable<Row> items = Joined(classes, "attributeClassItem");
            classResultValues = Values(classes, classResultKeys);
            classTypeResultValues = Values(Joined(classes, "attributeClassType"), classTypeResultKeys);
            classItemResultValues = Values(items, classItemResultKeys);
            classItemConditionResultValues = Values(Joined(items, "attributeClassItemCondition"), classItemConditionResultKeys);
            return End(OK);
        }

        public int attribGetAttributeCondition(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeConditionFilter, string[] conditionResultKeys, ref string[] conditionResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) conditionResultValues = Get("attributeCondition", Pairs(attributeConditionFilter), conditionResultKeys);
            return End(result);
        }

        public int attribCreateAttributeCondition(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] conditionKeys, string[] conditionValues, ref string[] resultValues) {
            return End(StationUpload(sessionContext, stationNumber, "attributeCondition", conditionKeys, conditionValues, null, out resultValues));
        }

        public int attribManageAttributeCondition(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeCodeFilter, string[] conditionKeys, string[] conditionValues, ref string[] resultValues) {
            return End(StationUpload(sessionContext, stationNumber, "attributeCondition", conditionKeys, conditionValues, Scope(attributeCodeFilter), out resultValues));
        }

        /// <summary>Each row of keys and values selects the class attributes that it matches and removes them.</summary>
        public int attribRemoveAttributeClassValue(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] attributeRemoveKeys, string[] attributeRemoveValues, ref string[] attributeRemoveResult) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(attributeRemoveKeys, attributeRemoveValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            attributeRemoveResult = rows.Select(row => Table("attributeClassItem").RemoveAll(item => Matches(item, row)) > 0 ? OK : Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND))
                .Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>The first pair names the class; the other pairs are set on it.</summary>
        public int attribEditAttributeClassState(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeClassData) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            return End(ChangeNamedByFirstPair("attributeClass", attributeClassData) == null ? Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND) : OK);
        }

        public int attribCreateAttributeClass(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeClassCreateFilter, string[] classCreateKeys, string[] classCreateValues, string[] classCreateResultKeys, ref string[] classCreateResultValues) {
            return End(UploadAndRead(sessionContext, stationNumber, "attributeClass", Scope(attributeClassCreateFilter), classCreateKeys, classCreateValues, classCreateResultKeys, out classCreateResultValues));
        }

        public int attribManageAttributeClassAttribute(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeClassManageAttributeFilter, string[] classAttributeKeys, string[] classAttributeValues, ref string[] classAttributeResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "attributeClassItem", classAttributeKeys, classAttributeValues, Scope(attributeClassManageAttributeFilter), out classAttributeResultValues));
        }

        public int attribManageAttributeClassCondition(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeClassManageAttributeFilter, string[] classConditionKeys, string[] classConditionValues, out string[] classConditionResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "attributeClassItemCondition", classConditionKeys, classConditionValues, Scope(attributeClassManageAttributeFilter), out classConditionResultValues));
        }

        public int attribCreateAttributeCode(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] codeKeys, string[] codeValues, out string[] codeResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "attribute", codeKeys, codeValues, null, out codeResultValues));
        }

        public int attribUpdateAttributeCode(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] codeKeys, string[] codeValues, out string[] codeResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "attribute", codeKeys, codeValues, null, out codeResultValues));
        }

        public int attribGetAttributeCode(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeCodeFilter, string[] codeResultKeys, out string[] codeResultValues, string[] conditionResultKeys, out string[] conditionResultValues) {
            codeResultValues = null;
            conditionResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> codes = Select("attribute", Pairs(attributeCodeFilter));
            codeResultValues = Values(codes, codeResultKeys);
            conditionResultValues = Values(Joined(codes, "attributeCondition"), conditionResultKeys);
            return End(OK);
        }

        /// <summary>Creates the attribute codes of the catalogue rows that the filter selects.</summary>
        public int attribCreateAttributeCodeByCatalog(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeCodeFilter) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> entries = Select("attributeCatalog", Pairs(attributeCodeFilter)).ToList();
            if (entries.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            foreach (Row entry in entries) Put("attribute", new Row(entry), "ATTRIBUTE_CODE");
            return End(OK);
        }

        /// <summary>Attribute values that match the filter and, where search rows are given, any one of them.</summary>
        private int SearchAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] filter, string[] searchKeys, string[] searchValues, string[] resultKeys, out string[] resultValues) {
            resultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return result;
            List<Row> searches = Rows(searchKeys, searchValues);
            if (searches == null) return Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH);
            resultValues = Values(Select("attributeValue", Pairs(filter)).Where(row => searches.Count == 0 || searches.Any(search => Matches(row, search))), resultKeys);
            return OK;
        }

        public int attribGetAllAttributeValue(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeValueSearchFilter, string[] attributeValueSearchKeys, string[] attributeValueSearchValues, string[] attributeValueResultKeys, out string[] attributeValueSearchResultValues) {
            return End(SearchAttributeValues(sessionContext, stationNumber, attributeValueSearchFilter, attributeValueSearchKeys, attributeValueSearchValues, attributeValueResultKeys, out attributeValueSearchResultValues));
        }

        public int attribGetAttributeValuesForObjectType(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeFilterKeys, string[] attributeFilterArrayKeys, string[] attributeFilterArrayValues, string[] attributeResultKeys, out string[] attributeResultValues) {
            return End(SearchAttributeValues(sessionContext, stationNumber, attributeFilterKeys, attributeFilterArrayKeys, attributeFilterArrayValues, attributeResultKeys, out attributeResultValues));
        }

        public int attribGetAttributeHistory(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, string[] attributeCodeArray, KeyValue[] attributeHistoryFilter, string[] attributeHistoryResultKeys, out string[] attributeHistoryResultValues) {
            attributeHistoryResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> rows = Select("attributeHistory", AttributeScope(objectType, objectNumber, objectDetail).Concat(Pairs(attributeHistoryFilter)));
            if (attributeCodeArray != null && attributeCodeArray.Length > 0) rows = rows.Where(row => attributeCodeArray.Contains(row.GetValueOrDefault("ATTRIBUTE_CODE")));
            attributeHistoryResultValues = Values(rows, attributeHistoryResultKeys);
            return End(OK);
        }
    }
}
