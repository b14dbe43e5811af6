// Stand-in for the MES server: the config group. Parameters are rows of configParameter (keyed by their first upload
// key); values are rows of configValue, each carrying the fields of its context (configContext) and joined to its
// parameter on the keys they share. The options are accepted and not used.
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>Removes the rows that match the filters (and were stored in exactly the scope, where one is given) and gives their values for the result keys.</summary>
        private string[] Remove(string table, IEnumerable<KeyValuePair<string, string>> filters, string[] resultKeys, Row scope = null) {
            List<Row> removed = Select(table, filters).Where(row => scope == null || InScope(row, scope)).ToList();
            Table(table).RemoveAll(removed.Contains);
            return Values(removed, resultKeys);
        }

        public int configCreateParameters(IMSApiSessionContextStruct sessionContext, KeyValue[] options, string[] parameterUploadKeys, string[] parameterUploadValues, string[] parameterResultKeys, out string[] parameterResultValues) {
            return End(UploadAndRead(sessionContext, null, "configParameter", null, parameterUploadKeys, parameterUploadValues, parameterResultKeys, out parameterResultValues));
        }

        public int configUpdateParameters(IMSApiSessionContextStruct sessionContext, KeyValue[] options, string[] parameterUploadKeys, string[] parameterUploadValues, string[] parameterResultKeys, out string[] parameterResultValues) {
            return End(UploadAndRead(sessionContext, null, "configParameter", null, parameterUploadKeys, parameterUploadValues, parameterResultKeys, out parameterResultValues));
        }

        public int configGetParameters(IMSApiSessionContextStruct sessionContext, KeyValue[] options, KeyValue[] parameterFilter, string[] parameterResultKeys, out string[] parameterResultValues) {
            parameterResultValues = null;
            int result = Begin(sessionContext);
            if (result == OK) parameterResultValues = Get("configParameter", Pairs(parameterFilter), parameterResultKeys);
            return End(result);
        }

        public int configDeleteParameters(IMSApiSessionContextStruct sessionContext, KeyValue[] options, KeyValue[] parameterFilter, string[] parameterResultKeys, out string[] parameterResultValues) {
            parameterResultValues = null;
            int result = Begin(sessionContext);
            if (result == OK) parameterResultValues = Remove("configParameter", Pairs(parameterFilter), parameterResultKeys);
            return End(result);
        }

        public int configGetValues(IMSApiSessionContextStruct sessionContext, KeyValue[] options, KeyValue[] configContext, KeyValue[] parameterFilter, string[] parameterResultKeys, out string[] parameterResultValues, string[] resultKeys, out string[] resultValues) {
            parameterResultValues = null;
            resultValues = null;
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            IEnumerable<Row> parameters = Select("configParameter", Pairs(parameterFilter));
            parameterResultValues = Values(parameters, parameterResultKeys);
            resultValues = Values(Joined(parameters, "configValue").Where(row => Matches(row, Pairs(configContext))), resultKeys);
            return End(OK);
        }

        public int configUpdateValues(IMSApiSessionContextStruct sessionContext, KeyValue[] options, KeyValue[] configContext, string[] uploadKeys, string[] uploadValues, string[] resultKeys, out string[] resultValues) {
            Row context = Scope(configContext);
            int result = UploadAndRead(sessionContext, null, "configValue", context, uploadKeys, uploadValues, resultKeys, out resultValues);
            if (result == OK && !Select("configContext", context).Any(stored => stored.Count == context.Count)) Table("configContext").Add(context);
            return End(result);
        }

        /// <summary>Each row of keys and values selects the values of exactly the context to remove.</summary>
        public int configDeleteValues(IMSApiSessionContextStruct sessionContext, KeyValue[] options, KeyValue[] configContext, string[] uploadKeys, string[] uploadValues, string[] resultKeys, out string[] resultValues) {
            resultValues = null;
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            List<Row> rows = Rows(uploadKeys, uploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            resultValues = rows.SelectMany(row => Remove("configValue", row, resultKeys, Scope(configContext))).ToArray();
            return End(OK);
        }

        /// <summary>The contexts that hold values of their own and match the filter, each as its keys and values.</summary>
        public int configGetDimensionValues(IMSApiSessionContextStruct sessionContext, KeyValue[] options, KeyValue[] dimensionFilter, out string[] resultValues) {
            resultValues = null;
            int result = Begin(sessionContext);
            if (result == OK) resultValues = Select("configContext", Pairs(dimensionFilter)).Where(context => Table("configValue").Any(value => InScope(value, context)))
                .SelectMany(row => row.SelectMany(field => new[] { field.Key, field.Value })).ToArray();
            return End(result);
        }
    }
}
