// Stand-in for the MES server: the imsapi group (version, start, shutdown, error texts, system infos, and the catalogue
// of groups, functions and parameters, read from IIMSApiDotNet by reflection).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int imsapiGetLibraryVersion(out string version) {
            version = "IMSApiDotNet stand-in " + Version;
            return End(OK);
        }

        public int imsapiInit() {
            int result = LoadData();
            initialized = result == OK;
            return End(result);
        }

        public int imsapiShutdown() {
            if (!initialized) return End(Code(IMSApiDotNetErrors.NOT_INITIALIZED));
            initialized = false;
            sessions.Clear();
            return End(OK);
        }

        public int imsapiGetErrorText(IMSApiSessionContextStruct sessionContext, int resultValue, out string errorText) {
            errorText = null;
            if (!Enum.IsDefined(typeof(IMSApiDotNetErrors), resultValue)) return End(Code(IMSApiDotNetErrors.UNKNOWN_ERROR_CODE));
            errorText = errorTexts[(IMSApiDotNetErrors)resultValue];
            return End(OK);
        }

        private static readonly string Version = typeof(StandIn).Assembly.GetName().Version.ToString();

        /// <summary>The functions of IIMSApiDotNet by name, read once.</summary>
        private static readonly MethodInfo[] Functions = typeof(IIMSApiDotNet).GetMethods().OrderBy(m => m.Name, StringComparer.Ordinal).ToArray();

        /// <summary>A function's group: the lower-case prefix of its name.</summary>
        private static string Group(MethodInfo function) {
            return Regex.Match(function.Name, "^[a-z]+").Value;
        }

        private static string TypeName(Type type) {
            return type.IsByRef ? type.GetElementType().Name : type.Name;
        }

        private static ImsApiFunctionStruct FunctionStruct(MethodInfo function) {
            return new ImsApiFunctionStruct {
                functionName = function.Name,
                functionDescr = "int " + function.Name + "(" + string.Join(", ", function.GetParameters().Select(p => TypeName(p.ParameterType) + " " + p.Name)) + ")",
                groupName = Group(function),
                sinceVersion = Version,
            };
        }

        private static ImsApiParameterStruct ParameterStruct(ParameterInfo parameter) {
            string keys = parameter.Name.Replace("Values", "Keys");
            bool keyed = keys != parameter.Name && parameter.Member is MethodInfo method && method.GetParameters().Any(p => p.Name == keys);
            return new ImsApiParameterStruct {
                paramName = parameter.Name,
                paramDescr = TypeName(parameter.ParameterType) + " " + parameter.Name,
                dataType = TypeName(parameter.ParameterType),
                conditionParamName = "",
                hasKeys = parameter.ParameterType.GetElementType() == typeof(KeyValue) || parameter.Name.EndsWith("Keys", StringComparison.Ordinal),
                keyParamName = keyed ? keys : "",
                direction = parameter.IsOut ? "out" : parameter.ParameterType.IsByRef ? "inout" : "in",
            };
        }

        private static ParameterInfo Parameter(string functionName, string parameterName) {
            return Functions.FirstOrDefault(m => m.Name == functionName)?.GetParameters().FirstOrDefault(p => p.Name == parameterName);
        }

        public int imsapiGetGroups(IMSApiSessionContextStruct sessionContext, ref ImsApiGroupStruct[] groupArray) {
            int result = Begin(sessionContext);
            if (result == OK) groupArray = Functions.GroupBy(Group).Select(g => new ImsApiGroupStruct { groupName = g.Key, groupDescr = g.Count() + " functions" }).ToArray();
            return End(result);
        }

        public int imsapiGetFunctions(IMSApiSessionContextStruct sessionContext, string groupName, ref ImsApiFunctionStruct[] functionArray) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            ImsApiFunctionStruct[] functions = Functions.Where(m => Group(m) == groupName).Select(FunctionStruct).ToArray();
            if (functions.Length == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            functionArray = functions;
            return End(OK);
        }

        public int imsapiGetFunctionInfo(IMSApiSessionContextStruct sessionContext, string functionName, ref ImsApiFunctionStruct functionInfo, ref ImsApiParameterStruct[] parameterArray) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            MethodInfo function = Functions.FirstOrDefault(m => m.Name == functionName);
            if (function == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            functionInfo = FunctionStruct(function);
            parameterArray = function.GetParameters().Select(ParameterStruct).ToArray();
            return End(OK);
        }

        /// <summary>The stand-in's parameters have no conditions: an empty list for a parameter that exists.</summary>
        public int imsapiGetParameterConditions(IMSApiSessionContextStruct sessionContext, string functionName, string parameterName, ref string conditionParamName, ref ImsApiParamConditionStruct[] parameterConditionArray) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            if (Parameter(functionName, parameterName) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            conditionParamName = "";
            parameterConditionArray = new ImsApiParamConditionStruct[0];
            return End(OK);
        }

        public int imsapiGetParameterInfo(IMSApiSessionContextStruct sessionContext, string functionName, string parameterName, string conditionValue, ref ImsApiParameterStruct parameter, ref ImsApiParamConditionStruct condition, ref ImsApiKeyStruct[] keys) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            ParameterInfo info = Parameter(functionName, parameterName);
            if (info == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            parameter = ParameterStruct(info);
            condition = new ImsApiParamConditionStruct();
            keys = new ImsApiKeyStruct[0];
            return End(OK);
        }

        /// <summary>Answers LIBRARY_VERSION, APP_ID, SESSION_ID, OPEN_SESSIONS and FUNCTION_COUNT; "" for another key.</summary>
        public int imsapiGetSystemInfos(IMSApiSessionContextStruct sessionContext, string[] systemInfoResultKeys, ref string[] systemInfoResultValues) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            Row infos = new Row {
                { "LIBRARY_VERSION", Version },
                { "APP_ID", IMSApiDotNetBase.properties.GetValueOrDefault("daltenor.appid", "") },
                { "SESSION_ID", Text(sessionContext.sessionId) },
                { "OPEN_SESSIONS", Text(sessions.Count) },
                { "FUNCTION_COUNT", Text(Functions.Length) },
            };
            systemInfoResultValues = Values(new[] { infos }, systemInfoResultKeys);
            return End(OK);
        }

        /// <summary>The error codes (all, or those asked for) as ERROR_CODE, ERROR_NAME and ERROR_TEXT; the texts are English.</summary>
        public int imsapiGetErrorList(IMSApiSessionContextStruct sessionContext, string[] localeArray, string[] groupNameArray, string[] functionNameArray, int[] errorCodes, string[] errorCodeResultKeys, ref string[] errorCodeResultValues) {
            int result = Begin(sessionContext);
            if (result != OK) return End(result);
            errorCodeResultValues = Values(errorTexts.Where(e => errorCodes == null || errorCodes.Length == 0 || errorCodes.Contains(Code(e.Key)))
                .Select(e => new Row { { "ERROR_CODE", Text(Code(e.Key)) }, { "ERROR_NAME", e.Key.ToString() }, { "ERROR_TEXT", e.Value } }), errorCodeResultKeys);
            return End(OK);
        }
    }
}
