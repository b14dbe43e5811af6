/*
 * Interactive console drivers for a set of imsapi calls. Each public static method prompts for its
 * inputs, reads them with getInput, makes one imsapi call with the shared sessionContext, and
 * prints either the error text or the returned values. Array inputs are built by first reading a
 * length and then one entry per index. Outputs come back through ref or out arguments and are
 * printed with their index and field names, with each value inside angle brackets. The methods
 * share no state beyond the static imsapi and sessionContext members and do not call one another,
 * so they can run in any order.
 */
namespace com.daltenor.mes.imsapi.client.dotnet {
	using System;

	internal partial class Testclient : IMSApiDotNetTestclientBase {

		/// <summary>
		/// Collects a station number and five string arrays, passes them to execFormulaCatalog, and
		/// prints the values returned in formularResultValues. Each array's length is read on its
		/// own, so keys and values may be entered with different lengths; the method forwards them
		/// exactly as typed.
		/// </summary>
		public static void test_execFormulaCatalog() {
			int result = 0;
			System.String stationNumber = "";
			System.String[] formulaKeys = null;
			System.String[] formulaValues = null;
			System.String[] parameterKeys = null;
			System.String[] parameterValues = null;
			System.String[] formularResultKeys = null;
			System.String[] formularResultValues = null;
			// size is reused by every array prompt below; each block overwrites it before
			// allocating, so no length carries over from one array to the next.
			int size;
			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for formulaKeys: "));
			// Int32.Parse throws FormatException for non-numeric text and OverflowException
			// outside the int range. A negative number parses but then makes the array allocation
			// throw. Zero gives an empty array and skips the prompt loop.
			size = Int32.Parse(getInput());
			formulaKeys = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("formulaKeys[" + i + "] (String): "));
				formulaKeys[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for formulaValues: "));
			size = Int32.Parse(getInput());
			formulaValues = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("formulaValues[" + i + "] (String): "));
				formulaValues[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for parameterKeys: "));
			size = Int32.Parse(getInput());
			parameterKeys = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("parameterKeys[" + i + "] (String): "));
				parameterKeys[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for parameterValues: "));
			size = Int32.Parse(getInput());
			parameterValues = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("parameterValues[" + i + "] (String): "));
				parameterValues[i] = getInput();
			}

			// formularResultKeys is input, naming what the call should return; its partner
			// formularResultValues is not prompted for and stays null until the call fills it.
			Console.Write(fillWithSpace("Enter size for formularResultKeys: "));
			size = Int32.Parse(getInput());
			formularResultKeys = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("formularResultKeys[" + i + "] (String): "));
				formularResultKeys[i] = getInput();
			}


			// Five String[] arguments sit next to each other, so swapping any two still compiles;
			// their order must match the call's parameters. formularResultValues is passed by ref
			// so the call can replace the null reference with its own array.
			result = imsapi.execFormulaCatalog(sessionContext, stationNumber, formulaKeys, formulaValues, parameterKeys, parameterValues, formularResultKeys, ref formularResultValues);

			// Any code other than NO_ERRORS goes to printErrorText and nothing else is printed, so
			// result values appear only on success.
			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The null test sits in the loop condition, so a successful call that leaves the
				// array null prints only the result line instead of throwing; a three-element
				// array prints indices 0, 1 and 2.
				for (i = 0; formularResultValues != null && i < formularResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("formularResultValues[" + i + "]: ") + "<" + formularResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Follows the same prompt-call-print sequence as the formula test, but the filter is an
		/// array of KeyValue pairs whose key and value are read one after the other for each index.
		/// </summary>
		public static void test_execTimerProcess() {
			int result = 0;
			System.String stationNumber = "";
			com.daltenor.mes.imsapi.domain.container.KeyValue[] timerProcessFilter = null;
			System.String[] timerProcessResultKeys = null;
			System.String[] timerProcessResultValues = null;
			int size;
			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for timerProcessFilter: "));
			size = Int32.Parse(getInput());
			timerProcessFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[size];
			for (i = 0; i < size; i++) {
				// Each slot gets a freshly constructed KeyValue before its key and value are
				// assigned, so every entry starts from the type's default constructor.
				timerProcessFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
				Console.Write(fillWithSpace("timerProcessFilter[" + i + "] .key (String): "));
				timerProcessFilter[i].key = getInput();
				Console.Write(fillWithSpace("timerProcessFilter[" + i + "] .value (String): "));
				timerProcessFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for timerProcessResultKeys: "));
			size = Int32.Parse(getInput());
			timerProcessResultKeys = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("timerProcessResultKeys[" + i + "] (String): "));
				timerProcessResultKeys[i] = getInput();
			}


			// timerProcessResultValues goes by ref and starts null; only the returned array is
			// printed, never the filter that was sent.
			result = imsapi.execTimerProcess(sessionContext, stationNumber, timerProcessFilter, timerProcessResultKeys, ref timerProcessResultValues);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (i = 0; timerProcessResultValues != null && i < timerProcessResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("timerProcessResultValues[" + i + "]: ") + "<" + timerProcessResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads one integer code and asks imsapiGetErrorText for its text. errorString is an out
		/// argument, so the language requires the callee to assign it, and its initial empty value
		/// is never what gets printed after a normal return.
		/// </summary>
		public static void test_imsapiGetErrorText() {
			int result = 0;
			int errorCode = 0;
			System.String errorString = "";

			Console.Write(fillWithSpace("errorCode (int): "));
			errorCode = Int32.Parse(getInput());


			// A nonzero result here means the lookup call itself failed, and that code, not the
			// one entered, is what printErrorText reports.
			result = imsapi.imsapiGetErrorText(sessionContext, errorCode, out errorString);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				Console.WriteLine(fillWithSpace("errorString: ") + "<" + errorString + ">");
			}
		}

		/// <summary>
		/// Takes no input. The call fills groupArray, and each entry prints two lines, name then
		/// description, so three groups give six lines after the result line.
		/// </summary>
		public static void test_imsapiGetGroups() {
			int result = 0;
			com.daltenor.mes.imsapi.domain.container.ImsApiGroupStruct[] groupArray = null;
			int i;


			result = imsapi.imsapiGetGroups(sessionContext, ref groupArray);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (i = 0; groupArray != null && i < groupArray.Length; i++) {
					Console.WriteLine(fillWithSpace("groupArray[" + i + "].groupName: ") + "<" + groupArray[i].groupName + ">");
					Console.WriteLine(fillWithSpace("groupArray[" + i + "].groupDescr: ") + "<" + groupArray[i].groupDescr + ">");
				}
			}
		}

		/// <summary>
		/// Lists functions for one group name. The groupName printed per entry is read from each
		/// returned struct, not echoed from the input string.
		/// </summary>
		public static void test_imsapiGetFunctions() {
			int result = 0;
			System.String groupName = "";
			com.daltenor.mes.imsapi.domain.container.ImsApiFunctionStruct[] functionArray = null;
			int i;

			Console.Write(fillWithSpace("groupName (String): "));
			groupName = getInput();


			result = imsapi.imsapiGetFunctions(sessionContext, groupName, ref functionArray);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (i = 0; functionArray != null && i < functionArray.Length; i++) {
					Console.WriteLine(fillWithSpace("functionArray[" + i + "].functionName: ") + "<" + functionArray[i].functionName + ">");
					Console.WriteLine(fillWithSpace("functionArray[" + i + "].functionDescr: ") + "<" + functionArray[i].functionDescr + ">");
					Console.WriteLine(fillWithSpace("functionArray[" + i + "].groupName: ") + "<" + functionArray[i].groupName + ">");
					Console.WriteLine(fillWithSpace("functionArray[" + i + "].sinceVersion: ") + "<" + functionArray[i].sinceVersion + ">");
				}
			}
		}

		public static void test_imsapiGetFunctionInfo() {
			int result = 0;
			System.String functionName = "";
			// functionInfo is constructed up front because a ref argument must be definitely
			// assigned. parameterArray may start as null since the call supplies it.
			com.daltenor.mes.imsapi.domain.container.ImsApiFunctionStruct functionInfo = new com.daltenor.mes.imsapi.domain.container.ImsApiFunctionStruct();
			com.daltenor.mes.imsapi.domain.container.ImsApiParameterStruct[] parameterArray = null;
			int i;

			Console.Write(fillWithSpace("functionName (String): "));
			functionName = getInput();


			result = imsapi.imsapiGetFunctionInfo(sessionContext, functionName, ref functionInfo, ref parameterArray);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				Console.WriteLine(fillWithSpace("functionInfo.functionName: ") + "<" + functionInfo.functionName + ">");
				Console.WriteLine(fillWithSpace("functionInfo.functionDescr: ") + "<" + functionInfo.functionDescr + ">");
				Console.WriteLine(fillWithSpace("functionInfo.groupName: ") + "<" + functionInfo.groupName + ">");
				Console.WriteLine(fillWithSpace("functionInfo.sinceVersion: ") + "<" + functionInfo.sinceVersion + ">");
				// Seven fields are printed per parameter, so a function with two parameters prints
				// fourteen lines after the four functionInfo lines.
				for (i = 0; parameterArray != null && i < parameterArray.Length; i++) {
					Console.WriteLine(fillWithSpace("parameterArray[" + i + "].paramName: ") + "<" + parameterArray[i].paramName + ">");
					Console.WriteLine(fillWithSpace("parameterArray[" + i + "].paramDescr: ") + "<" + parameterArray[i].paramDescr + ">");
					Console.WriteLine(fillWithSpace("parameterArray[" + i + "].dataType: ") + "<" + parameterArray[i].dataType + ">");
					Console.WriteLine(fillWithSpace("parameterArray[" + i + "].conditionParamName: ") + "<" + parameterArray[i].conditionParamName + ">");
					Console.WriteLine(fillWithSpace("parameterArray[" + i + "].hasKeys: ") + "<" + parameterArray[i].hasKeys + ">");
					Console.WriteLine(fillWithSpace("parameterArray[" + i + "].keyParamName: ") + "<" + parameterArray[i].keyParamName + ">");
					Console.WriteLine(fillWithSpace("parameterArray[" + i + "].direction: ") + "<" + parameterArray[i].direction + ">");
				}
			}
		}

		public static void test_imsapiGetParameterConditions() {
			int result = 0;
			System.String functionName = "";
			System.String parameterName = "";
			// conditionParamName is not prompted for. It starts empty, goes to the call by ref,
			// and is printed once before the per-condition list.
			System.String conditionParamName = "";
			com.daltenor.mes.imsapi.domain.container.ImsApiParamConditionStruct[] parameterConditionArray = null;
			int i;

			Console.Write(fillWithSpace("functionName (String): "));
			functionName = getInput();
			Console.Write(fillWithSpace("parameterName (String): "));
			parameterName = getInput();


			// Two names go in; conditionParamName and the condition array come back through ref.
			result = imsapi.imsapiGetParameterConditions(sessionContext, functionName, parameterName, ref conditionParamName, ref parameterConditionArray);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				Console.WriteLine(fillWithSpace("conditionParamName: ") + "<" + conditionParamName + ">");
				for (i = 0; parameterConditionArray != null && i < parameterConditionArray.Length; i++) {
					Console.WriteLine(fillWithSpace("parameterConditionArray[" + i + "].conditionValue: ") + "<" + parameterConditionArray[i].conditionValue + ">");
					Console.WriteLine(fillWithSpace("parameterConditionArray[" + i + "].conditionDescr: ") + "<" + parameterConditionArray[i].conditionDescr + ">");
					Console.WriteLine(fillWithSpace("parameterConditionArray[" + i + "].sinceVersion: ") + "<" + parameterConditionArray[i].sinceVersion + ">");
				}
			}
		}

		/// <summary>
		/// Three strings select one parameter condition. The call returns the parameter
		/// description, the matching condition and its key list through three ref arguments.
		/// </summary>
		public static void test_imsapiGetParameterInfo() {
			int result = 0;
			System.String functionName = "";
			System.String parameterName = "";
			System.String conditionValue = "";
			// Both structs are created before the call for the same definite-assignment reason as
			// functionInfo above; keys can start null.
			com.daltenor.mes.imsapi.domain.container.ImsApiParameterStruct parameter = new com.daltenor.mes.imsapi.domain.container.ImsApiParameterStruct();
			com.daltenor.mes.imsapi.domain.container.ImsApiParamConditionStruct condition = new com.daltenor.mes.imsapi.domain.container.ImsApiParamConditionStruct();
			com.daltenor.mes.imsapi.domain.container.ImsApiKeyStruct[] keys = null;
			int i;

			Console.Write(fillWithSpace("functionName (String): "));
			functionName = getInput();
			Console.Write(fillWithSpace("parameterName (String): "));
			parameterName = getInput();
			Console.Write(fillWithSpace("conditionValue (String): "));
			conditionValue = getInput();


			result = imsapi.imsapiGetParameterInfo(sessionContext, functionName, parameterName, conditionValue, ref parameter, ref condition, ref keys);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				Console.WriteLine(fillWithSpace("parameter.paramName: ") + "<" + parameter.paramName + ">");
				Console.WriteLine(fillWithSpace("parameter.paramDescr: ") + "<" + parameter.paramDescr + ">");
				Console.WriteLine(fillWithSpace("parameter.dataType: ") + "<" + parameter.dataType + ">");
				Console.WriteLine(fillWithSpace("parameter.conditionParamName: ") + "<" + parameter.conditionParamName + ">");
				Console.WriteLine(fillWithSpace("parameter.hasKeys: ") + "<" + parameter.hasKeys + ">");
				Console.WriteLine(fillWithSpace("parameter.keyParamName: ") + "<" + parameter.keyParamName + ">");
				Console.WriteLine(fillWithSpace("parameter.direction: ") + "<" + parameter.direction + ">");
				Console.WriteLine(fillWithSpace("condition.conditionValue: ") + "<" + condition.conditionValue + ">");
				Console.WriteLine(fillWithSpace("condition.conditionDescr: ") + "<" + condition.conditionDescr + ">");
				Console.WriteLine(fillWithSpace("condition.sinceVersion: ") + "<" + condition.sinceVersion + ">");
				// Five fields per key. If keys stays null, only the seven parameter lines and
				// three condition lines appear.
				for (i = 0; keys != null && i < keys.Length; i++) {
					Console.WriteLine(fillWithSpace("keys[" + i + "].keyName: ") + "<" + keys[i].keyName + ">");
					Console.WriteLine(fillWithSpace("keys[" + i + "].keyDescr: ") + "<" + keys[i].keyDescr + ">");
					Console.WriteLine(fillWithSpace("keys[" + i + "].dataType: ") + "<" + keys[i].dataType + ">");
					Console.WriteLine(fillWithSpace("keys[" + i + "].sinceVersion: ") + "<" + keys[i].sinceVersion + ">");
					Console.WriteLine(fillWithSpace("keys[" + i + "].isRequired: ") + "<" + keys[i].isRequired + ">");
				}
			}
		}

		/// <summary>
		/// The only input is the list of system info keys to query. The returned values are printed
		/// by index with no pairing to the keys.
		/// </summary>
		public static void test_imsapiGetSystemInfos() {
			int result = 0;
			System.String[] systemInfoResultKeys = null;
			System.String[] systemInfoResultValues = null;
			int size;
			int i;

			Console.Write(fillWithSpace("Enter size for systemInfoResultKeys: "));
			size = Int32.Parse(getInput());
			systemInfoResultKeys = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("systemInfoResultKeys[" + i + "] (String): "));
				systemInfoResultKeys[i] = getInput();
			}


			// systemInfoResultValues is replaced through ref; an empty key list is still passed to
			// the call rather than skipped.
			result = imsapi.imsapiGetSystemInfos(sessionContext, systemInfoResultKeys, ref systemInfoResultValues);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (i = 0; systemInfoResultValues != null && i < systemInfoResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("systemInfoResultValues[" + i + "]: ") + "<" + systemInfoResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Five input arrays are read in the order they are passed. errorCodes differs in that each
		/// element is parsed with Int32.Parse, so a non-numeric entry throws at that prompt after
		/// the earlier arrays have already been entered.
		/// </summary>
		public static void test_imsapiGetErrorList() {
			int result = 0;
			System.String[] localeArray = null;
			System.String[] groupNameArray = null;
			System.String[] functionNameArray = null;
			int[] errorCodes = null;
			System.String[] errorCodeResultKeys = null;
			System.String[] errorCodeResultValues = null;
			int size;
			int i;

			Console.Write(fillWithSpace("Enter size for localeArray: "));
			size = Int32.Parse(getInput());
			localeArray = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("localeArray[" + i + "] (String): "));
				localeArray[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for groupNameArray: "));
			size = Int32.Parse(getInput());
			groupNameArray = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("groupNameArray[" + i + "] (String): "));
				groupNameArray[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for functionNameArray: "));
			size = Int32.Parse(getInput());
			functionNameArray = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("functionNameArray[" + i + "] (String): "));
				functionNameArray[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for errorCodes: "));
			size = Int32.Parse(getInput());
			// Each errorCodes element is parsed on its own, so one bad entry stops the method
			// before the call is made.
			errorCodes = new int[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("errorCodes[" + i + "] (int): "));
				errorCodes[i] = Int32.Parse(getInput());
			}

			Console.Write(fillWithSpace("Enter size for errorCodeResultKeys: "));
			size = Int32.Parse(getInput());
			errorCodeResultKeys = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("errorCodeResultKeys[" + i + "] (String): "));
				errorCodeResultKeys[i] = getInput();
			}


			// localeArray, groupNameArray and functionNameArray are all String[] and adjacent, so
			// their order here must match the call's parameters; a swap would still compile.
			result = imsapi.imsapiGetErrorList(sessionContext, localeArray, groupNameArray, functionNameArray, errorCodes, errorCodeResultKeys, ref errorCodeResultValues);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (i = 0; errorCodeResultValues != null && i < errorCodeResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("errorCodeResultValues[" + i + "]: ") + "<" + errorCodeResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads nine scalar filters and a result-key list, then calls lockGetLockedObjects. The
		/// inputs are read one after another, so a parse failure on any numeric prompt ends the
		/// method before the call.
		/// </summary>
		public static void test_lockGetLockedObjects() {
			int result = 0;
			System.String stationNumber = "";
			int objectType = 0;
			System.String objectNumber = "";
			System.String objectDetail = "";
			System.String lockGroupName = "";
			long lockDateFrom = 0L;
			long lockDateTo = 0L;
			int lockState = 0;
			int maxRows = 0;
			System.String[] objectResultKeys = null;
			System.String[] objectResultValues = null;
			int size;
			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("objectType (int): "));
			objectType = Int32.Parse(getInput());
			Console.Write(fillWithSpace("objectNumber (String): "));
			objectNumber = getInput();
			Console.Write(fillWithSpace("objectDetail (String): "));
			objectDetail = getInput();
			Console.Write(fillWithSpace("lockGroupName (String): "));
			lockGroupName = getInput();
			Console.Write(fillWithSpace("lockDateFrom (long): "));
			// The lock dates are read as 64-bit integers with Int64.Parse and passed on unchanged;
			// nothing here converts them from a date format or checks that the start comes before
			// the end.
			lockDateFrom = Int64.Parse(getInput());
			Console.Write(fillWithSpace("lockDateTo (long): "));
			lockDateTo = Int64.Parse(getInput());
			Console.Write(fillWithSpace("lockState (int): "));
			lockState = Int32.Parse(getInput());
			Console.Write(fillWithSpace("maxRows (int): "));
			// maxRows is passed as typed; no range check is made here, so zero or negative values
			// reach the call unchanged.
			maxRows = Int32.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for objectResultKeys: "));
			size = Int32.Parse(getInput());
			objectResultKeys = new String[size];
			for (i = 0; i < size; i++) {
				Console.Write(fillWithSpace("objectResultKeys[" + i + "] (String): "));
				objectResultKeys[i] = getInput();
			}


			// objectType, lockState and maxRows are all ints, and lockDateFrom and lockDateTo are
			// both longs, so swapping any of them here would still compile; the order must follow
			// the call's parameters.
			result = imsapi.lockGetLockedObjects(sessionContext, stationNumber, objectType, objectNumber, objectDetail, lockGroupName, lockDateFrom, lockDateTo, lockState, maxRows, objectResultKeys, ref objectResultValues);

			if (result != (int)IMSApiDotNetErrors.NO_ERRORS) {
				printErrorText(result);
			} else {
				Console.WriteLine("");

				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Returned values are printed as one flat list by index, with no grouping by the
				// number of requested keys.
				for (i = 0; objectResultValues != null && i < objectResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("objectResultValues[" + i + "]: ") + "<" + objectResultValues[i] + ">");
				}
			}
		}
	}
}
