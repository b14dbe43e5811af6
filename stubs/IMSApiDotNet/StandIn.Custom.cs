// Stand-in for the MES server: the custom group. Custom functions are rows of customFunction in the data file
// (FUNCTION_NAME, PARAMETERS: the in-argument names, comma-separated, CONTENT: an expression over them, RETURNS: the
// name of its one out-argument). Custom database objects are named by their key/value pairs: their columns are rows of
// dbColumn in the data file, their rows are rows of dbObject carrying those pairs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int customFunction(IMSApiSessionContextStruct sessionContext, string methodName, string[] inArgs, out string[] outArgs, out string customErrorString) {
            outArgs = null;
            customErrorString = "";
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            Row function = Find("customFunction", "FUNCTION_NAME", methodName);
            if (function == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            string[] names = function.GetValueOrDefault("PARAMETERS", "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            inArgs = inArgs ?? new string[0];
            if (names.Length != inArgs.Length) return End(Code(IMSApiDotNetErrors.WRONG_ARGUMENT_COUNT));
            string value = Evaluate(function["CONTENT"], names.Zip(inArgs, (name, arg) => new KeyValuePair<string, string>(name, arg)), out string error);
            if (value == null) {
                customErrorString = error;
                return End(Code(IMSApiDotNetErrors.FORMULA_ERROR));
            }
            outArgs = new[] { value };
            return End(OK);
        }

        public int customGetDbObjectMetaData(IMSApiSessionContextStruct sessionContext, string stationName, KeyValue[] dbObjectFilterKeyValues, string[] dbColumnMetaDataResultKeys, out string[] dbColumnMetaDataResultValues) {
            dbColumnMetaDataResultValues = null;
            int result = Begin(sessionContext, stationName);
            if (result == OK) dbColumnMetaDataResultValues = Get("dbColumn", Pairs(dbObjectFilterKeyValues), dbColumnMetaDataResultKeys);
            return End(result);
        }

        /// <summary>Orders numbers as numbers and other text ordinally.</summary>
        private static int CompareValues(string left, string right) {
            if (decimal.TryParse(left, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal l) && decimal.TryParse(right, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal r)) return l.CompareTo(r);
            return string.CompareOrdinal(left, right);
        }

        public int customGetDbObjectData(IMSApiSessionContextStruct sessionContext, string stationName, KeyValue[] dbObjectSearchKeyValues, string[] dbColumnFilterKeys, string[] dbColumnFilterValues, string[] dbColumnOrderKeys, string[] dbColumnOrderValues, string[] dbColumnResultKeys, out string[] dbColumnResultValues) {
            dbColumnResultValues = null;
            int result = Begin(sessionContext, stationName);
            if (result != OK) return End(result);
            List<Row> filters = Rows(dbColumnFilterKeys, dbColumnFilterValues);
            List<Row> order = Rows(dbColumnOrderKeys, dbColumnOrderValues);
            if (filters == null || filters.Count > 1 || order == null || order.Count > 1) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            List<Row> rows = Select("dbObject", Pairs(dbObjectSearchKeyValues).Concat(filters.SelectMany(f => f))).ToList();
            if (order.Count == 1) {
                rows.Sort((a, b) => {
                    foreach (KeyValuePair<string, string> by in order[0]) {
                        int compared = CompareValues(a.GetValueOrDefault(by.Key, ""), b.GetValueOrDefault(by.Key, ""));
                        if (compared != 0) return by.Value.Trim().ToUpperInvariant() == "DESC" ? -compared : compared;
                    }
                    return 0;
                });
            }
            dbColumnResultValues = Values(rows, dbColumnResultKeys);
            return End(OK);
        }

        /// <summary>
        /// Inserts rows, updates the rows whose first update key's value matches, and removes the rows that each delete
        /// row matches, all within the object; each key must be one of its columns. One result a row: the inserted and
        /// updated rows' values for the result keys, and "0" or an error code for each update and delete row.
        /// </summary>
        public int customModifyDbObjectData(IMSApiSessionContextStruct sessionContext, string stationName, KeyValue[] dbObjectModifyKeyValues, string[] dbColumnInsertKeys, string[] dbColumnInsertValues, string[] dbColumnInsertResultKeys, string[] dbColumnUpdateKeys, string[] dbColumnUpdateValues, string[] dbColumnUpdateResultKeys, string[] dbRowDeleteFilterKeys, string[] dbRowDeleteFilterValues, out string[] dbColumnInsertResultValues, out string[] dbColumnUpdateResultValues, out string[] dbColumnDeleteResultValues) {
            dbColumnInsertResultValues = null;
            dbColumnUpdateResultValues = null;
            dbColumnDeleteResultValues = null;
            int result = Begin(sessionContext, stationName);
            if (result != OK) return End(result);
            Row scope = Scope(dbObjectModifyKeyValues);
            HashSet<string> columns = new HashSet<string>(Select("dbColumn", scope).Select(column => column.GetValueOrDefault("COLUMN_NAME")));
            if (columns.Count == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> inserts = Rows(dbColumnInsertKeys, dbColumnInsertValues);
            List<Row> updates = Rows(dbColumnUpdateKeys, dbColumnUpdateValues);
            List<Row> deletes = Rows(dbRowDeleteFilterKeys, dbRowDeleteFilterValues);
            if (inserts == null || updates == null || deletes == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            if (new[] { dbColumnInsertKeys, dbColumnUpdateKeys, dbRowDeleteFilterKeys }.Any(keys => (keys ?? new string[0]).Any(key => !columns.Contains(key)))) return End(Code(IMSApiDotNetErrors.UNKNOWN_COLUMN));
            foreach (Row row in inserts) {
                Assign(row, scope);
                Table("dbObject").Add(row);
            }
            dbColumnInsertResultValues = Values(inserts, dbColumnInsertResultKeys);
            List<string> updateResults = new List<string>();
            foreach (Row update in updates) {
                Row stored = Select("dbObject", scope.Concat(Pairs(dbColumnUpdateKeys[0], update[dbColumnUpdateKeys[0]]))).FirstOrDefault();
                if (stored == null) {
                    updateResults.Add(Text(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND)));
                    continue;
                }
                Assign(stored, update);
                updateResults.AddRange(Values(new[] { stored }, dbColumnUpdateResultKeys));
            }
            dbColumnUpdateResultValues = updateResults.ToArray();
            dbColumnDeleteResultValues = deletes.Select(filter => Table("dbObject").RemoveAll(row => Matches(row, scope) && Matches(row, filter)) > 0 ? OK : Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND))
                .Select(code => Text(code)).ToArray();
            return End(OK);
        }

        public int customGetFunctions(IMSApiSessionContextStruct sessionContext, KeyValue[] functionFilterKeyValues, string[] functionInfoResultKeys, out string[] functionInfoResultValues) {
            functionInfoResultValues = null;
            int result = Begin(sessionContext);
            if (result == OK) functionInfoResultValues = Get("customFunction", Pairs(functionFilterKeyValues), functionInfoResultKeys);
            return End(result);
        }

        /// <summary>
        /// The functions that the filter selects; their parameters (FUNCTION_NAME, PARAMETER_INDEX, PARAMETER_NAME), their one
        /// return value (FUNCTION_NAME, RETURN_INDEX, RETURN_NAME) and the error codes that customFunction gives for them
        /// (FUNCTION_NAME, ERROR_CODE, ERROR_TEXT).
        /// </summary>
        public int customGetFunctionInfo(IMSApiSessionContextStruct sessionContext, KeyValue[] functionInfoFilterKeyValues, string[] functionInfoResultKeys, out string[] functionInfoResultValues, string[] parameterInfoResultKeys, out string[] parameterInfoResultValues, string[] returnInfoResultKeys, out string[] returnInfoResultValues, string[] errorCodeResultKeys, out string[] errorCodeResultValues) {
            functionInfoResultValues = parameterInfoResultValues = returnInfoResultValues = errorCodeResultValues = null;
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            List<Row> functions = Select("customFunction", Pairs(functionInfoFilterKeyValues)).ToList();
            functionInfoResultValues = Values(functions, functionInfoResultKeys);
            parameterInfoResultValues = Values(functions.SelectMany(function => function.GetValueOrDefault("PARAMETERS", "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select((name, index) => new Row { { "FUNCTION_NAME", function["FUNCTION_NAME"] }, { "PARAMETER_INDEX", Text(index) }, { "PARAMETER_NAME", name } })), parameterInfoResultKeys);
            returnInfoResultValues = Values(functions.Select(function => new Row { { "FUNCTION_NAME", function["FUNCTION_NAME"] }, { "RETURN_INDEX", "0" }, { "RETURN_NAME", function.GetValueOrDefault("RETURNS", "") } }), returnInfoResultKeys);
            errorCodeResultValues = Values(functions.SelectMany(function => new[] { IMSApiDotNetErrors.WRONG_ARGUMENT_COUNT, IMSApiDotNetErrors.FORMULA_ERROR }
                .Select(error => new Row { { "FUNCTION_NAME", function["FUNCTION_NAME"] }, { "ERROR_CODE", Text(Code(error)) }, { "ERROR_TEXT", errorTexts[error] } })), errorCodeResultKeys);
            return End(OK);
        }
    }
}
