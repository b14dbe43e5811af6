// Stand-in for the MES server: the mda group. A recipe is a row of recipe (RECIPE_ID and the pairs of its recipe filters),
// its versions rows of recipeVersion (RECIPE_VERSION_ID, MAJOR_VERSION, MINOR_VERSION, ACTIVE, ...), their rows rows of
// recipeData. Documents are rows of document (DOCUMENT_ID, TARGET_TYPE, ACTIVE, their attribute and data pairs), their
// bytes kept beside them. An uploaded custom function is a row of customFunction, its content the expression's text.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        private readonly Dictionary<string, byte[]> documentContents = new Dictionary<string, byte[]>();

        /// <summary>
        /// Creates a version of the recipe of the object type whose filter pairs are the given ones (the recipe too where it is new) with the uploaded rows;
        /// the result is the recipe id and the new version id.
        /// </summary>
        public int mdaCreateRecipe(IMSApiSessionContextStruct sessionContext, string stationNumber, string versionName, string versionDesc, int majorVersionChange, bool activate, long creationDate, int objectType, KeyValue[] recipeFilters, string[] recipeUploadKeys, string[] recipeUploadValues, out string[] recipeResultValues) {
            recipeResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(recipeUploadKeys, recipeUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            int filterCount = Scope(recipeFilters).Count;
            Row recipe = Select("recipe", Pairs(recipeFilters).Concat(Pairs("OBJECT_TYPE", Text(objectType)))).FirstOrDefault(r => r.Count == filterCount + 2);
            if (recipe == null) {
                recipe = Scope(recipeFilters);
                recipe["RECIPE_ID"] = Text(NextId("recipe", "RECIPE_ID"));
                recipe["OBJECT_TYPE"] = Text(objectType);
                Table("recipe").Add(recipe);
            }
            List<Row> versions = Select("recipeVersion", Pairs("RECIPE_ID", recipe["RECIPE_ID"])).ToList();
            Row last = versions.LastOrDefault();
            int major = last == null ? 1 : int.Parse(last["MAJOR_VERSION"], CultureInfo.InvariantCulture) + (majorVersionChange == 1 ? 1 : 0);
            int minor = last == null || majorVersionChange == 1 ? 0 : int.Parse(last["MINOR_VERSION"], CultureInfo.InvariantCulture) + 1;
            string versionId = Text(NextId("recipeVersion", "RECIPE_VERSION_ID"));
            if (activate) versions.ForEach(version => version["ACTIVE"] = "0");
            Table("recipeVersion").Add(new Row {
                { "RECIPE_ID", recipe["RECIPE_ID"] },
                { "RECIPE_VERSION_ID", versionId },
                { "VERSION_NAME", versionName },
                { "VERSION_DESC", versionDesc },
                { "MAJOR_VERSION", Text(major) },
                { "MINOR_VERSION", Text(minor) },
                { "ACTIVE", activate ? "1" : "0" },
                { "CREATION_DATE", Text(creationDate) },
            });
            foreach (Row row in rows) {
                row["RECIPE_ID"] = recipe["RECIPE_ID"];
                row["RECIPE_VERSION_ID"] = versionId;
                Table("recipeData").Add(row);
            }
            recipeResultValues = new[] { recipe["RECIPE_ID"], versionId };
            return End(OK);
        }

        /// <summary>Function mode 0 deactivates the version; any other mode activates it and deactivates the recipe's others.</summary>
        public int mdaActivateRecipe(IMSApiSessionContextStruct sessionContext, string stationNumber, int functionMode, int recipeId, int recipeVersionId) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row version = Find("recipeVersion", "RECIPE_ID", Text(recipeId), "RECIPE_VERSION_ID", Text(recipeVersionId));
            if (version == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (functionMode != 0) {
                foreach (Row other in Select("recipeVersion", Pairs("RECIPE_ID", Text(recipeId)))) other["ACTIVE"] = "0";
            }
            version["ACTIVE"] = functionMode == 0 ? "0" : "1";
            return End(OK);
        }

        /// <summary>
        /// The rows of the version given, or of the active versions of the recipes that the filters select (version 0),
        /// narrowed by each selector that is not empty or 0 (FUNCTION, FUNCTION_STEP, MEASUREMENT_NAME, SEQUENTIAL_NUMBER,
        /// TYPE, MEASUREMENT_TYPE, OBJECT_TYPE of the recipe).
        /// </summary>
        public int mdaGetRecipeData(IMSApiSessionContextStruct sessionContext, string stationNumber, int recipeVersionId, string function, string functionStep, string measurementName, double sequentialNumber, string type, string measurementType, int objectType, KeyValue[] recipeFilters, string[] recipeResultKeys, out string[] recipeResultValues) {
            recipeResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<KeyValuePair<string, string>> recipeSelector = Pairs(recipeFilters);
            if (objectType != 0) recipeSelector = recipeSelector.Concat(Pairs("OBJECT_TYPE", Text(objectType)));
            HashSet<string> recipes = new HashSet<string>(Select("recipe", recipeSelector).Select(recipe => recipe["RECIPE_ID"]));
            HashSet<string> versions = new HashSet<string>(Table("recipeVersion").Where(version => recipes.Contains(version["RECIPE_ID"])
                && (recipeVersionId == 0 ? version["ACTIVE"] == "1" : version["RECIPE_VERSION_ID"] == Text(recipeVersionId))).Select(version => version["RECIPE_VERSION_ID"]));
            Row selectors = new Row();
            foreach (KeyValuePair<string, string> selector in Pairs("FUNCTION", function, "FUNCTION_STEP", functionStep, "MEASUREMENT_NAME", measurementName, "TYPE", type, "MEASUREMENT_TYPE", measurementType)) {
                if (!string.IsNullOrEmpty(selector.Value)) selectors[selector.Key] = selector.Value;
            }
            recipeResultValues = Values(Table("recipeData").Where(row => versions.Contains(row["RECIPE_VERSION_ID"]) && Matches(row, selectors)
                && (sequentialNumber == 0 || (double.TryParse(row.GetValueOrDefault("SEQUENTIAL_NUMBER"), NumberStyles.Float, CultureInfo.InvariantCulture, out double number) && number == sequentialNumber))), recipeResultKeys);
            return End(OK);
        }

        public int mdaGetDocuments(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] attributeFilters, KeyValue[] dataTypeFilters, string[] mdaResultKeys, out string[] mdaResultValues) {
            mdaResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) mdaResultValues = Get("document", Pairs(attributeFilters).Concat(Pairs(dataTypeFilters)), mdaResultKeys);
            return End(result);
        }

        public int mdaUploadDocument(IMSApiSessionContextStruct sessionContext, string stationNumber, int targetType, KeyValue[] attributeValues, KeyValue[] mdaValues, byte[] content) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row document = Scope(attributeValues);
            Assign(document, Pairs(mdaValues));
            document["DOCUMENT_ID"] = Text(NextId("document", "DOCUMENT_ID"));
            document["TARGET_TYPE"] = Text(targetType);
            document["CONTENT_SIZE"] = Text((content ?? new byte[0]).Length);
            document["ACTIVE"] = "0";
            Table("document").Add(document);
            documentContents[document["DOCUMENT_ID"]] = (byte[])(content ?? new byte[0]).Clone();
            return End(OK);
        }

        public int mdaGetDocumentContent(IMSApiSessionContextStruct sessionContext, string stationNumber, long documentId, out byte[] content) {
            content = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (!documentContents.TryGetValue(Text(documentId), out byte[] stored)) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            content = (byte[])stored.Clone();
            return End(OK);
        }

        /// <summary>Each recipe version with its recipe's fields, of the object type and matching the filter.</summary>
        public int mdaGetRecipeHeaderAndVersion(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, KeyValue[] recipeHeaderFilter, string[] recipeHeaderResultKeys, out string[] recipeHeaderResultValues) {
            recipeHeaderResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> rows = Table("recipeVersion").Select(version => Merged(Find("recipe", "RECIPE_ID", version["RECIPE_ID"]), version));
            recipeHeaderResultValues = Values(rows.Where(row => Matches(row, Pairs("OBJECT_TYPE", Text(objectType)).Concat(Pairs(recipeHeaderFilter)))), recipeHeaderResultKeys);
            return End(OK);
        }

        /// <summary>Each row selects documents and activates them; one "0" or error code a row.</summary>
        public int mdaActivateDocument(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] mdaActivateDocumentKeys, string[] mdaActivateDocumentValues, out string[] mdaActivateDocumentResult) {
            mdaActivateDocumentResult = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(mdaActivateDocumentKeys, mdaActivateDocumentValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            mdaActivateDocumentResult = rows.Select(row => {
                List<Row> documents = Select("document", row).ToList();
                documents.ForEach(document => document["ACTIVE"] = "1");
                return documents.Count > 0 ? OK : Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>Stores a custom function: the pairs (FUNCTION_NAME, PARAMETERS, ...) and the content as its expression (UTF-8).</summary>
        public int mdaUploadCustomFunction(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] mdaValues, byte[] content) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row function = Scope(mdaValues);
            if (!function.ContainsKey("FUNCTION_NAME")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            function["CONTENT"] = Encoding.UTF8.GetString(content ?? new byte[0]);
            Put("customFunction", function, "FUNCTION_NAME");
            return End(OK);
        }
    }
}
