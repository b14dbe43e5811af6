// Stand-in for the MES server behind the API library: one in-memory MES per loadLibrary(). This file holds
// the shared table code, the data file, the checks every function makes, the error texts and the trace.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn : IIMSApiDotNet {
        internal const string DATA_FILE = "standin-data.txt";
        private const int OK = 0;

        private static readonly Dictionary<IMSApiDotNetErrors, string> errorTexts = new Dictionary<IMSApiDotNetErrors, string> {
            { IMSApiDotNetErrors.NO_ERRORS, "No errors." },
            { IMSApiDotNetErrors.NOT_INITIALIZED, "The library is not initialised." },
            { IMSApiDotNetErrors.DATA_FILE_ERROR, "The data file is missing or unreadable." },
            { IMSApiDotNetErrors.INVALID_SESSION, "The session is invalid or has ended." },
            { IMSApiDotNetErrors.UNKNOWN_STATION, "The station is unknown." },
            { IMSApiDotNetErrors.LOGIN_FAILED, "Unknown user or wrong password." },
            { IMSApiDotNetErrors.INVALID_REGISTRATION_TYPE, "The registration type must be S or U." },
            { IMSApiDotNetErrors.UNKNOWN_ERROR_CODE, "The error code is unknown." },
            { IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH, "The number of values does not fit the number of keys." },
            { IMSApiDotNetErrors.OBJECT_NOT_FOUND, "The object does not exist." },
            { IMSApiDotNetErrors.INVALID_JSON, "The JSON text is invalid." },
            { IMSApiDotNetErrors.ATTRIBUTE_NOT_DEFINED, "The attribute is not defined for this object type." },
            { IMSApiDotNetErrors.VALUE_EXISTS, "The value exists and may not be overwritten." },
            { IMSApiDotNetErrors.VALUE_MISMATCH, "The value differs from the stored one." },
            { IMSApiDotNetErrors.BATCH_COMPLETE, "The batch is complete." },
            { IMSApiDotNetErrors.QUANTITY_EXCEEDED, "The quantity is more than remains." },
            { IMSApiDotNetErrors.UNKNOWN_COLUMN, "The column is not one of the object's columns." },
            { IMSApiDotNetErrors.FORMULA_ERROR, "The expression could not be evaluated." },
            { IMSApiDotNetErrors.WRONG_ARGUMENT_COUNT, "The number of arguments does not fit the function." },
            { IMSApiDotNetErrors.NO_FREE_EXTERNAL_DATA, "No external data is left to hand out." },
            { IMSApiDotNetErrors.EQUIPMENT_MISSING, "Required equipment is not set up." },
            { IMSApiDotNetErrors.MISSING_KEY, "A required key is missing." },
            { IMSApiDotNetErrors.INVALID_DATE_RANGE, "The end date is before the start date." },
            { IMSApiDotNetErrors.NO_LICENSE, "There is no licence for this function." },
            { IMSApiDotNetErrors.PART_NOT_SET_UP, "A part that the product needs is not set up." },
            { IMSApiDotNetErrors.LOT_NOT_ACTIVE, "The lot is not active at this station." },
            { IMSApiDotNetErrors.WRONG_LOT_STATE, "The lot is not in the state that this needs." },
            { IMSApiDotNetErrors.QUANTITY_NOT_REACHED, "The lot holds fewer than its quantity." },
            { IMSApiDotNetErrors.PART_NOT_MERGED, "A part that the product needs is not merged." },
            { IMSApiDotNetErrors.TOO_FEW_VALUES, "There are too few values to compute this." },
            { IMSApiDotNetErrors.SKILL_MISSING, "The user lacks a skill that the station needs." },
            { IMSApiDotNetErrors.WRONG_STATE, "The object is not in the state that this needs." },
        };

        private readonly Dictionary<string, List<Row>> tables = new Dictionary<string, List<Row>>();
        /// <summary>The keys of the scope that Upload stored each of its rows in; a row that it did not store fits any scope.</summary>
        private readonly Dictionary<Row, HashSet<string>> scopeKeys = new Dictionary<Row, HashSet<string>>();
        private readonly HashSet<long> sessions = new HashSet<long>();
        private long lastSessionId;
        private bool initialized;

        private static int Code(IMSApiDotNetErrors error) {
            return (int)error;
        }

        /// <summary>The rows of a table; a table that nothing wrote yet is empty.</summary>
        private List<Row> Table(string name) {
            if (!tables.TryGetValue(name, out List<Row> rows)) {
                rows = new List<Row>();
                tables[name] = rows;
            }
            return rows;
        }

        /// <summary>A row matches when it holds every filter key with an equal value.</summary>
        private static bool Matches(Row row, IEnumerable<KeyValuePair<string, string>> filters) {
            return filters.All(f => row.TryGetValue(f.Key, out string value) && value == f.Value);
        }

        private static IEnumerable<KeyValuePair<string, string>> Pairs(KeyValue[] filters) {
            return (filters ?? new KeyValue[0]).Select(f => new KeyValuePair<string, string>(f.key, f.value));
        }

        private static IEnumerable<KeyValuePair<string, string>> Pairs(params string[] keysAndValues) {
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2) {
                yield return new KeyValuePair<string, string>(keysAndValues[i], keysAndValues[i + 1]);
            }
        }

        /// <summary>The rows of a table that match every filter.</summary>
        private IEnumerable<Row> Select(string table, IEnumerable<KeyValuePair<string, string>> filters) {
            return Table(table).Where(row => Matches(row, filters)).ToList();
        }

        private Row Find(string table, params string[] keysAndValues) {
            return Select(table, Pairs(keysAndValues)).FirstOrDefault();
        }

        /// <summary>Each row's values for the result keys in their order, "" for a key it lacks, all rows in one flat array.</summary>
        private static string[] Values(IEnumerable<Row> rows, string[] resultKeys) {
            resultKeys = resultKeys ?? new string[0];
            return rows.SelectMany(row => resultKeys.Select(k => row.TryGetValue(k, out string v) ? v : "")).ToArray();
        }

        /// <summary>The values of the matching rows of a table for the result keys.</summary>
        private string[] Get(string table, IEnumerable<KeyValuePair<string, string>> filters, string[] resultKeys) {
            return Values(Select(table, filters), resultKeys);
        }

        /// <summary>A row that matches the scope and was stored in no narrower one: the row of exactly that scope.</summary>
        private bool InScope(Row row, Row scope) {
            return Matches(row, scope) && (!scopeKeys.TryGetValue(row, out HashSet<string> keys) || keys.IsSubsetOf(scope.Keys));
        }

        /// <summary>
        /// The matching rows; a filter MAX_ROWS is no match but the most rows to give, and hasMore tells whether more rows
        /// matched.
        /// </summary>
        private static List<Row> PagedRows(IEnumerable<Row> source, KeyValue[] filters, out bool hasMore) {
            List<Row> rows = source.Where(row => Matches(row, Pairs(filters).Where(f => f.Key != "MAX_ROWS"))).ToList();
            KeyValue maxRows = (filters ?? new KeyValue[0]).FirstOrDefault(f => f.key == "MAX_ROWS");
            int max = maxRows != null && int.TryParse(maxRows.value, out int parsed) && parsed > 0 ? parsed : rows.Count;
            hasMore = rows.Count > max;
            return rows.Take(max).ToList();
        }

        /// <summary>The rows of a table that share at least one key with a parent row and agree on every key they share.</summary>
        private IEnumerable<Row> Joined(IEnumerable<Row> parents, string table) {
            List<Row> parentRows = parents.ToList();
            return Table(table).Where(row => parentRows.Any(parent => {
                List<string> shared = row.Keys.Where(parent.ContainsKey).ToList();
                return shared.Count > 0 && shared.All(k => row[k] == parent[k]);
            })).ToList();
        }

        /// <summary>The next id of a table: one more than the highest id stored under the key.</summary>
        private long NextId(string table, string key) {
            return Table(table).Select(row => long.TryParse(row.GetValueOrDefault(key), out long id) ? id : 0).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>Sets the fields on the row, over any it holds under the same keys, and gives it back.</summary>
        private static Row Assign(Row row, IEnumerable<KeyValuePair<string, string>> fields) {
            foreach (KeyValuePair<string, string> field in fields) row[field.Key] = field.Value;
            return row;
        }

        /// <summary>A copy of the row with the fields set over it.</summary>
        private static Row Merged(Row row, IEnumerable<KeyValuePair<string, string>> fields) {
            return Assign(new Row(row), fields);
        }

        /// <summary>The row that the first pair names (matching the further filters too), with the other pairs set on it; null where there is none.</summary>
        private Row ChangeNamedByFirstPair(string table, KeyValue[] pairs, params string[] keysAndValues) {
            if (pairs == null || pairs.Length == 0) return null;
            Row row = Select(table, Pairs(pairs[0].key, pairs[0].value).Concat(Pairs(keysAndValues))).FirstOrDefault();
            return row == null ? null : Assign(row, Pairs(pairs.Skip(1).ToArray()));
        }

        /// <summary>Filters as a row.</summary>
        private static Row Scope(KeyValue[] filters) {
            Row scope = new Row();
            foreach (KeyValue filter in filters ?? new KeyValue[0]) scope[filter.key] = filter.value;
            return scope;
        }

        /// <summary>A number or flag in its invariant text form.</summary>
        private static string Text(IFormattable value) {
            return value.ToString(null, CultureInfo.InvariantCulture);
        }

        /// <summary>Adds a row, or updates the stored row that matches it on the given key fields.</summary>
        private Row Put(string table, Row row, params string[] keyFields) {
            Row stored = Table(table).FirstOrDefault(r => keyFields.All(k => r.TryGetValue(k, out string v) && row.TryGetValue(k, out string w) && v == w));
            if (stored == null) {
                stored = new Row();
                Table(table).Add(stored);
            }
            Assign(stored, row);
            return stored;
        }

        /// <summary>Reads the values as rows of keys.Length; a count that is not a whole number of rows gives null.</summary>
        private static List<Row> Rows(string[] keys, string[] values) {
            keys = keys ?? new string[0];
            values = values ?? new string[0];
            if (keys.Length == 0 ? values.Length > 0 : values.Length % keys.Length != 0) return null;
            List<Row> rows = new List<Row>();
            for (int i = 0; i < values.Length; i += keys.Length) {
                Row row = new Row();
                for (int k = 0; k < keys.Length; k++) row[keys[k]] = values[i + k];
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Writes the uploaded rows, each with the scope fields added; a row whose first key's value matches a
        /// stored row of exactly the same scope updates it, else it is added. One "0" per row written; the stored rows go to written.
        /// </summary>
        private int Upload(string table, string[] keys, string[] values, Row scope, out string[] results, List<Row> written = null) {
            results = null;
            List<Row> rows = Rows(keys, values);
            if (rows == null) return Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH);
            scope = scope ?? new Row();
            foreach (Row row in rows) {
                Assign(row, scope);
                Row stored = Table(table).FirstOrDefault(r => InScope(r, scope) && r.TryGetValue(keys[0], out string v) && v == row[keys[0]]);
                if (stored == null) {
                    Table(table).Add(stored = new Row());
                    scopeKeys[stored] = new HashSet<string>(scope.Keys);
                }
                Assign(stored, row);
                written?.Add(stored);
            }
            results = rows.Select(r => "0").ToArray();
            return OK;
        }

        /// <summary>
        /// Evaluates a formula with System.Data: each parameter is a column (a number where its value is one), the
        /// formula the expression of one more column, over one row. Gives null and the reason when it can't be evaluated.
        /// </summary>
        private static string Evaluate(string expression, IEnumerable<KeyValuePair<string, string>> parameters, out string error) {
            error = null;
            try {
                using (DataTable table = new DataTable { Locale = CultureInfo.InvariantCulture }) {
                    List<KeyValuePair<string, string>> values = parameters.ToList();
                    foreach (KeyValuePair<string, string> parameter in values) {
                        bool number = double.TryParse(parameter.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
                        table.Columns.Add(parameter.Key, number ? typeof(double) : typeof(string));
                    }
                    table.Columns.Add("RESULT", typeof(object), expression);
                    table.Rows.Add(table.NewRow());
                    foreach (KeyValuePair<string, string> parameter in values) {
                        table.Rows[0][parameter.Key] = table.Columns[parameter.Key].DataType == typeof(double)
                            ? double.Parse(parameter.Value, CultureInfo.InvariantCulture) : parameter.Value;
                    }
                    object result = table.Rows[0]["RESULT"];
                    return result is IFormattable formattable ? Text(formattable) : result.ToString();
                }
            } catch (Exception e) when (e is DataException || e is ArgumentException || e is FormatException || e is InvalidCastException || e is OverflowException) {
                error = e.Message;
                return null;
            }
        }

        /// <summary>The checks for the session and station, then the upload.</summary>
        private int StationUpload(IMSApiSessionContextStruct sessionContext, string stationNumber, string table, string[] keys, string[] values, Row scope, out string[] results, List<Row> written = null) {
            results = null;
            int result = Begin(sessionContext, stationNumber);
            return result == OK ? Upload(table, keys, values, scope, out results, written) : result;
        }

        /// <summary>The checks for the session and station, then the upload; gives the stored rows' values for the result keys.</summary>
        private int UploadAndRead(IMSApiSessionContextStruct sessionContext, string stationNumber, string table, Row scope, string[] uploadKeys, string[] uploadValues, string[] resultKeys, out string[] resultValues) {
            List<Row> written = new List<Row>();
            int result = StationUpload(sessionContext, stationNumber, table, uploadKeys, uploadValues, scope, out _, written);
            resultValues = result == OK ? Values(written, resultKeys) : null;
            return result;
        }

        /// <summary>A getter over a data-file table with a key/value filter.</summary>
        private int MasterData(IMSApiSessionContextStruct sessionContext, string stationNumber, string table, IEnumerable<KeyValuePair<string, string>> filters, string[] resultKeys, out string[] resultValues) {
            resultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) resultValues = Get(table, filters, resultKeys);
            return result;
        }

        /// <summary>A getter over a table with a key/value filter that may hold MAX_ROWS.</summary>
        private int PagedData(IMSApiSessionContextStruct sessionContext, string stationNumber, string table, KeyValue[] filter, string[] resultKeys, out string[] resultValues, out bool hasMore) {
            resultValues = null;
            hasMore = false;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) resultValues = Values(PagedRows(Table(table), filter, out hasMore), resultKeys);
            return result;
        }

        /// <summary>Rows whose value under the key is one of the given ones; no given ones select every row.</summary>
        private static bool OneOf(Row row, string key, string[] values) {
            return values == null || values.Length == 0 || values.Contains(row.GetValueOrDefault(key));
        }

        /// <summary>A date within from and to (a bound of 0 is open); a row without a number under the key is outside a bound.</summary>
        private static bool InRange(Row row, string key, long from, long to) {
            bool dated = long.TryParse(row.GetValueOrDefault(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out long date);
            return (from == 0 || (dated && date >= from)) && (to == 0 || (dated && date <= to));
        }

        /// <summary>The sum of the numbers under the key (a row without one counts 0).</summary>
        private static double Sum(IEnumerable<Row> rows, string key) {
            return rows.Sum(row => double.TryParse(row.GetValueOrDefault(key), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : 0);
        }

        /// <summary>Adds the rows of keys and values to a table, each with the scope's fields; one "0" a row, null where the count of values does not fit.</summary>
        private string[] AddRows(string table, Row scope, string[] keys, string[] values) {
            List<Row> rows = Rows(keys, values);
            if (rows == null) return null;
            foreach (Row row in rows) {
                Assign(row, scope);
                Table(table).Add(row);
            }
            return rows.Select(row => "0").ToArray();
        }

        /// <summary>Reads the data file beside this library into the tables.</summary>
        private int LoadData() {
            string path = Path.Combine(Path.GetDirectoryName(typeof(StandIn).Assembly.Location), DATA_FILE);
            tables.Clear();
            try {
                foreach (string line in File.ReadAllLines(path)) {
                    if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                    string[] parts = line.Split('\t');
                    Row row = new Row();
                    foreach (string field in parts.Skip(1)) {
                        int eq = field.IndexOf('=');
                        if (eq <= 0) return Code(IMSApiDotNetErrors.DATA_FILE_ERROR);
                        row[field.Substring(0, eq)] = field.Substring(eq + 1);
                    }
                    Table(parts[0]).Add(row);
                }
            } catch (IOException) {
                return Code(IMSApiDotNetErrors.DATA_FILE_ERROR);
            } catch (UnauthorizedAccessException) {
                return Code(IMSApiDotNetErrors.DATA_FILE_ERROR);
            }
            return OK;
        }

        /// <summary>
        /// The checks every function makes, in order: the library is initialised, the session is open,
        /// the station (where one is passed) is in the data file.
        /// </summary>
        private int Begin(IMSApiSessionContextStruct sessionContext, string stationNumber = null) {
            if (!initialized) return Code(IMSApiDotNetErrors.NOT_INITIALIZED);
            if (sessionContext == null || !sessions.Contains(sessionContext.sessionId)) return Code(IMSApiDotNetErrors.INVALID_SESSION);
            if (stationNumber != null && Find("station", "STATION_NUMBER", stationNumber) == null) return Code(IMSApiDotNetErrors.UNKNOWN_STATION);
            return OK;
        }

        /// <summary>Writes the trace line of a call and returns its result.</summary>
        private static int End(int result, [CallerMemberName] string function = null) {
            Trace.WriteLine(function + " returned " + result);
            return result;
        }
    }
}
