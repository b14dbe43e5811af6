// Stand-in for the MES server: the clientapi group (JSON in, JSON out; rows are JSON objects).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>A row as a JSON object; a value that is a whole number is written as a number.</summary>
        private static void WriteJson(Utf8JsonWriter writer, Row row) {
            writer.WriteStartObject();
            foreach (KeyValuePair<string, string> field in row) {
                if (long.TryParse(field.Value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long number)) writer.WriteNumber(field.Key, number);
                else writer.WriteString(field.Key, field.Value);
            }
            writer.WriteEndObject();
        }

        private static string Json(IEnumerable<Row> rows, bool array) {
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
    }
}
