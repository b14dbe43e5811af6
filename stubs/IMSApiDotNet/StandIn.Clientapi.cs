// Stand-in for the MES server: the clientapi group (JSON in, JSON out; rows are JSON objects). Tables: clientapiStation,
// clientapiUser, clientapiBooking, clientapiCell, clientapiMachineGroup and clientapiSite (data file); sites created and
// changed by the calls, each change a row of clientapiSiteHistory (id, siteId, changeComment, changedProperties). A value
// that a call wrote keeps its JSON kind.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>The JSON kind of each value that a call wrote, per row.</summary>
        private readonly Dictionary<Row, Dictionary<string, JsonValueKind>> jsonKinds = new Dictionary<Row, Dictionary<string, JsonValueKind>>();

        /// <summary>A row as a JSON object; a value that a call wrote is written as its JSON kind, any other that is a whole number as a number.</summary>
        private void WriteJson(Utf8JsonWriter writer, Row row) {
            Dictionary<string, JsonValueKind> kinds = jsonKinds.GetValueOrDefault(row) ?? new Dictionary<string, JsonValueKind>();
            writer.WriteStartObject();
            foreach (KeyValuePair<string, string> field in row) {
                if (kinds.TryGetValue(field.Key, out JsonValueKind kind)) {
                    writer.WritePropertyName(field.Key);
                    if (kind == JsonValueKind.String) writer.WriteStringValue(field.Value);
                    else writer.WriteRawValue(field.Value);
                } else if (long.TryParse(field.Value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long number)) writer.WriteNumber(field.Key, number);
                else writer.WriteString(field.Key, field.Value);
            }
            writer.WriteEndObject();
        }

        private string Json(IEnumerable<Row> rows, bool array) {
            using (MemoryStream stream = new MemoryStream()) {
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream)) {
                    if (array) writer.WriteStartArray();
                    foreach (Row row in rows) WriteJson(writer, row);
                    if (array) writer.WriteEndArray();
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>A filter JSON object's properties as filters; empty text means no filter, anything but an object gives null.</summary>
        private static List<KeyValuePair<string, string>> JsonFilter(string filterJson) {
            List<KeyValuePair<string, string>> filters = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrWhiteSpace(filterJson)) return filters;
            try {
                using (JsonDocument document = JsonDocument.Parse(filterJson)) {
                    if (document.RootElement.ValueKind != JsonValueKind.Object) return null;
                    foreach (JsonProperty property in document.RootElement.EnumerateObject()) {
                        string value = property.Value.ValueKind == JsonValueKind.String ? property.Value.GetString() : property.Value.GetRawText();
                        filters.Add(new KeyValuePair<string, string>(property.Name, value));
                    }
                }
            } catch (JsonException) {
                return null;
            }
            return filters;
        }

        /// <summary>The rows of a JSON table that match a filter JSON, as a JSON array.</summary>
        private int JsonGet(IMSApiSessionContextStruct sessionContext, string table, string filterJson, ref string resultJson) {
            int result = Begin(sessionContext);
            if (result != OK) return result;
            List<KeyValuePair<string, string>> filters = JsonFilter(filterJson);
            if (filters == null) return Code(IMSApiDotNetErrors.INVALID_JSON);
            resultJson = Json(Select(table, filters), true);
            return OK;
        }

        /// <summary>The row of a JSON table with this id, as a JSON object.</summary>
        private int JsonFind(IMSApiSessionContextStruct sessionContext, string table, long id, ref string resultJson) {
            int result = Begin(sessionContext);
            if (result != OK) return result;
            Row row = Find(table, "id", id.ToString(CultureInfo.InvariantCulture));
            if (row == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            resultJson = Json(new[] { row }, false);
            return OK;
        }

        public int clientapiFindStation(IMSApiSessionContextStruct sessionContext, long id, ref string resultJson) {
            return End(JsonFind(sessionContext, "clientapiStation", id, ref resultJson));
        }

        public int clientapiGetBooking(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson) {
            return End(JsonGet(sessionContext, "clientapiBooking", filterJson, ref resultJson));
        }

        public int clientapiGetUser(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson) {
            return End(JsonGet(sessionContext, "clientapiUser", filterJson, ref resultJson));
        }

        /// <summary>A JSON object's properties as a row (text as it is, other values as their JSON text, each value's kind kept); null for anything but an object.</summary>
        private Row JsonRow(string json) {
            try {
                using (JsonDocument document = JsonDocument.Parse(json ?? "")) {
                    if (document.RootElement.ValueKind != JsonValueKind.Object) return null;
                    Row row = new Row();
                    Dictionary<string, JsonValueKind> kinds = jsonKinds[row] = new Dictionary<string, JsonValueKind>();
                    foreach (JsonProperty property in document.RootElement.EnumerateObject()) {
                        row[property.Name] = property.Value.ValueKind == JsonValueKind.String ? property.Value.GetString() : property.Value.GetRawText();
                        kinds[property.Name] = property.Value.ValueKind;
                    }
                    return row;
                }
            } catch (JsonException) {
                return null;
            }
        }

        public int clientapiGetSite(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson) {
            return End(JsonGet(sessionContext, "clientapiSite", filterJson, ref resultJson));
        }

        public int clientapiGetSiteHistory(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson) {
            return End(JsonGet(sessionContext, "clientapiSiteHistory", filterJson, ref resultJson));
        }

        public int clientapiFindSite(IMSApiSessionContextStruct sessionContext, long id, ref string resultJson) {
            return End(JsonFind(sessionContext, "clientapiSite", id, ref resultJson));
        }

        /// <summary>Creates a site of the JSON object's properties with the next id, and gives it back.</summary>
        public int clientapiCreateSite(IMSApiSessionContextStruct sessionContext, string site, ref string resultJson) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            Row row = JsonRow(site);
            if (row == null) return End(Code(IMSApiDotNetErrors.INVALID_JSON));
            row["id"] = Text(NextId("clientapiSite", "id"));
            Table("clientapiSite").Add(row);
            resultJson = Json(new[] { row }, false);
            return End(OK);
        }

        /// <summary>Changes the site that the JSON object's id names to its other properties, keeps the change comment in the history, and gives the site back.</summary>
        public int clientapiUpdateSite(IMSApiSessionContextStruct sessionContext, string site, string changeComment, ref string resultJson) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            Row changes = JsonRow(site);
            if (changes == null) return End(Code(IMSApiDotNetErrors.INVALID_JSON));
            Row stored = Find("clientapiSite", "id", changes.GetValueOrDefault("id"));
            if (stored == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            changes.Remove("id");
            Assign(stored, changes);
            jsonKinds.TryAdd(stored, new Dictionary<string, JsonValueKind>());
            foreach (KeyValuePair<string, JsonValueKind> kind in jsonKinds[changes].Where(kind => kind.Key != "id")) jsonKinds[stored][kind.Key] = kind.Value;
            Table("clientapiSiteHistory").Add(new Row {
                { "id", Text(NextId("clientapiSiteHistory", "id")) },
                { "siteId", stored["id"] },
                { "changeComment", changeComment },
                { "changedProperties", string.Join(",", changes.Keys) },
            });
            resultJson = Json(new[] { stored }, false);
            return End(OK);
        }

        public int clientapiGetCell(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson) {
            return End(JsonGet(sessionContext, "clientapiCell", filterJson, ref resultJson));
        }

        public int clientapiFindCell(IMSApiSessionContextStruct sessionContext, long id, ref string resultJson) {
            return End(JsonFind(sessionContext, "clientapiCell", id, ref resultJson));
        }

        /// <summary>The machine groups of a cell of the data file.</summary>
        public int clientapiGetMachineGroup(IMSApiSessionContextStruct sessionContext, long cellId, ref string resultJson) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            if (Find("clientapiCell", "id", Text(cellId)) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            resultJson = Json(Select("clientapiMachineGroup", Pairs("cellId", Text(cellId))), true);
            return End(OK);
        }

        public int clientapiFindMachineGroup(IMSApiSessionContextStruct sessionContext, long id, ref string resultJson) {
            return End(JsonFind(sessionContext, "clientapiMachineGroup", id, ref resultJson));
        }

        public int clientapiGetStation(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson) {
            return End(JsonGet(sessionContext, "clientapiStation", filterJson, ref resultJson));
        }
    }
}
