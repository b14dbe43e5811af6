/*
 * Offers one interactive console routine per API call in this group. Each routine prompts for
 * every argument in a fixed order, reads it with getInput, and converts numeric text with the
 * Parse methods. It then calls the matching method on the shared imsapi object with the shared
 * sessionContext as it stands, and prints either the error text or the returned values. Arrays are
 * read as a size followed by that many elements, so a scripted input stream must follow the prompt
 * order exactly. No routine keeps state of its own between calls.
 */
using com.daltenor.mes.imsapi.domain.container;
using System;
namespace com.daltenor.mes.imsapi.client.dotnet {
    partial class Testclient: IMSApiDotNetTestclientBase  {

		/// <summary>
		/// Reads a station, a pool name and two separately sized string arrays, sends them to
		/// trAddSerialNumberToPool, and prints the per-entry results it hands back. The key count
		/// and the value count are asked for separately and never compared, so the API receives
		/// whatever lengths were typed.
		/// </summary>
		public static void test_trAddSerialNumberToPool() {
			int result = 0;
			string stationNumber = "";
			string serialNumberPoolName = "";
			string[] serialNumberPoolKeys;
			string[] serialNumberPoolValues;
			// Starts as null because it is passed by ref and only the API fills it; the printing
			// loop below tolerates it staying null.
			string[] serialNumberPoolResults = null;
            string input;
            int count;
            int i;
			// fillWithSpace pads each prompt label, and the answer is taken by getInput on the
			// following line, so every prompt consumes exactly one input line.
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberPoolName (String): "));
			serialNumberPoolName = getInput();
			System.Console.Write(fillWithSpace("Enter size for serialNumberPoolKeys: "));
			input = getInput();
			// Int32.Parse throws FormatException for non-numeric text and OverflowException for
			// values outside int range, and a negative count makes the array allocation throw
			// OverflowException; none of these are caught here. A count of 0 yields an empty array
			// and skips the element prompts.
			count = Int32.Parse(input);
			serialNumberPoolKeys = new string[count];
			// Entering 2 and then "A" and "B" produces {"A", "B"}; the index shown in each prompt
			// is the slot being filled.
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("serialNumberPoolKeys[" + i + "] (String): "));
				serialNumberPoolKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for serialNumberPoolValues: "));
			input = getInput();
			count = Int32.Parse(input);
			serialNumberPoolValues = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("serialNumberPoolValues[" + i + "] (String): "));
				serialNumberPoolValues[i] = getInput();
			}
			// Arguments are passed by position, so the keys array must stay before the values
			// array, and the ref results array last, to match the API signature.
			result = imsapi.trAddSerialNumberToPool(sessionContext, stationNumber, serialNumberPoolName, serialNumberPoolKeys, serialNumberPoolValues, ref serialNumberPoolResults);
            // Any code other than RC_OK goes to printErrorText, and the result array is not
            // printed even if the API filled it.
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                // In this branch result always equals RC_OK, so this line confirms success rather
                // than reporting a varying outcome.
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                // The null check sits in the loop condition, so a null result array prints nothing
                // instead of throwing. For a three-element result the loop prints indexes 0, 1 and
                // 2 in angle brackets, which makes empty strings visible as <>.
                for (i = 0; serialNumberPoolResults != null && i < serialNumberPoolResults.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("serialNumberPoolResults[" + i + "]: ") + "<" + serialNumberPoolResults[i] + ">");
                }

            }

			
		}

		/// <summary>
		/// Collects a station, a pool name and a list of key/value pairs and passes them to
		/// trChangeSerialNumberPool. Only the return code is reported, since the call has no output
		/// argument.
		/// </summary>
		public static void test_trChangeSerialNumberPool() {
			int result = 0;
			string stationNumber = "";
			string serialNumberPoolName = "";
			KeyValue[] serialNumberPoolData;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberPoolName (String): "));
			serialNumberPoolName = getInput();
			System.Console.Write(fillWithSpace("Enter size for serialNumberPoolData: "));
			input = getInput();
			count = Int32.Parse(input);
			// Allocating a KeyValue array leaves every slot null, so each element must be
			// constructed before its key and value fields can be assigned.
			serialNumberPoolData = new KeyValue[count];
			for (i = 0; i < count; i++) { 
				serialNumberPoolData[i] = new KeyValue();
				System.Console.Write(fillWithSpace("serialNumberPoolData[" + i + "] .key (String): "));
				// Key is read before value for each pair, so typed input alternates key, value,
				// key, value.
				serialNumberPoolData[i].key = getInput();
				System.Console.Write(fillWithSpace("serialNumberPoolData[" + i + "] .value (String): "));
				serialNumberPoolData[i].value = getInput();
			}
			result = imsapi.trChangeSerialNumberPool(sessionContext, stationNumber, serialNumberPoolName, serialNumberPoolData);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            }

			
		}

		/// <summary>
		/// Gathers the identifying arguments for trGetTestplanData plus a filter list and five
		/// requested-key arrays. It then prints the five result arrays in the same order as their
		/// key arrays. processLayer is the only integer prompt among the leading scalars.
		/// </summary>
		public static void test_trGetTestplanData() {
			int result = 0;
			string stationNumber = "";
			string serialNumber = "";
			string serialNumberPos = "";
			int processLayer = 0;
			string workorderNumber = "";
			KeyValue[] testplanFilters;
			// Each ...ResultValues array pairs with the ...ResultKeys array of the same prefix;
			// the values start null and are filled through ref by the API.
			string[] varParamResultValues = null;
			string[] varParamResultKeys;
			string[] varFailCodeResultValues = null;
			string[] varFailCodeResultKeys;
			string[] attribParamResultKeys;
			string[] attribParamResultValues = null;
			string[] attribParamValueResultKeys;
			string[] attribParamValueResultValues = null;
			string[] attribFailCodeResultKeys;
			string[] attribFailCodeResultValues = null;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumber (String): "));
			serialNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberPos (String): "));
			serialNumberPos = getInput();
			System.Console.Write(fillWithSpace("processLayer (int): "));
			input = getInput();
			// Non-integer text here aborts the routine with an exception before any API call is
			// made.
			processLayer = Int32.Parse(input);
			System.Console.Write(fillWithSpace("workorderNumber (String): "));
			workorderNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for testplanFilters: "));
			input = getInput();
			count = Int32.Parse(input);
			// A filter count of 0 sends an empty array rather than null, because the array is
			// always allocated.
			testplanFilters = new KeyValue[count];
			for (i = 0; i < count; i++) { 
				testplanFilters[i] = new KeyValue();
				System.Console.Write(fillWithSpace("testplanFilters[" + i + "] .key (String): "));
				testplanFilters[i].key = getInput();
				System.Console.Write(fillWithSpace("testplanFilters[" + i + "] .value (String): "));
				testplanFilters[i].value = getInput();
			}
			// The five key arrays are prompted in the same order they appear in the call below:
			// variable parameters, variable fail codes, attribute parameters, attribute parameter
			// values, then attribute fail codes.
			System.Console.Write(fillWithSpace("Enter size for varParamResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			varParamResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("varParamResultKeys[" + i + "] (String): "));
				varParamResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for varFailCodeResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			varFailCodeResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("varFailCodeResultKeys[" + i + "] (String): "));
				varFailCodeResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for attribParamResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			attribParamResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("attribParamResultKeys[" + i + "] (String): "));
				attribParamResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for attribParamValueResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			attribParamValueResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("attribParamValueResultKeys[" + i + "] (String): "));
				attribParamValueResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for attribFailCodeResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			attribFailCodeResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("attribFailCodeResultKeys[" + i + "] (String): "));
				attribFailCodeResultKeys[i] = getInput();
			}
			// Each key array is immediately followed by its ref values array in the argument list;
			// swapping any pair would send keys under the wrong heading.
			result = imsapi.trGetTestplanData(sessionContext, stationNumber, serialNumber, serialNumberPos, processLayer, workorderNumber, testplanFilters, varParamResultKeys, ref varParamResultValues, varFailCodeResultKeys, ref varFailCodeResultValues, attribParamResultKeys, ref attribParamResultValues, attribParamValueResultKeys, ref attribParamValueResultValues, attribFailCodeResultKeys, ref attribFailCodeResultValues);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                // Each of the five loops guards its own array, so one null result does not stop
                // the others from printing.
                for (i = 0; varParamResultValues != null && i < varParamResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("varParamResultValues[" + i + "]: ") + "<" + varParamResultValues[i] + ">");
                }

                for (i = 0; varFailCodeResultValues != null && i < varFailCodeResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("varFailCodeResultValues[" + i + "]: ") + "<" + varFailCodeResultValues[i] + ">");
                }

                for (i = 0; attribParamResultValues != null && i < attribParamResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("attribParamResultValues[" + i + "]: ") + "<" + attribParamResultValues[i] + ">");
                }

                for (i = 0; attribParamValueResultValues != null && i < attribParamValueResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("attribParamValueResultValues[" + i + "]: ") + "<" + attribParamValueResultValues[i] + ">");
                }

                for (i = 0; attribFailCodeResultValues != null && i < attribFailCodeResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("attribFailCodeResultValues[" + i + "]: ") + "<" + attribFailCodeResultValues[i] + ">");
                }

            }

			
		}

		/// <summary>
		/// Reads a serial number reference and three integer switches, asks trGetNextProductionStep
		/// for the result keys typed in, and prints the returned values.
		/// </summary>
		public static void test_trGetNextProductionStep() {
			int result = 0;
			string stationNumber = "";
			string serialNumber = "";
			string serialNumberPos = "";
			int functionMode = 0;
			int stateCheck = 0;
			int confirmFlag = 0;
			string[] productionStepResultKeys;
			string[] productionStepResultValues = null;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumber (String): "));
			serialNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberPos (String): "));
			serialNumberPos = getInput();
			System.Console.Write(fillWithSpace("functionMode (int): "));
			input = getInput();
			// functionMode, stateCheck and confirmFlag are taken as raw integers and passed
			// through unchecked; their meaning is left to the API.
			functionMode = Int32.Parse(input);
			System.Console.Write(fillWithSpace("stateCheck (int): "));
			input = getInput();
			stateCheck = Int32.Parse(input);
			System.Console.Write(fillWithSpace("confirmFlag (int): "));
			input = getInput();
			confirmFlag = Int32.Parse(input);
			System.Console.Write(fillWithSpace("Enter size for productionStepResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			productionStepResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("productionStepResultKeys[" + i + "] (String): "));
				productionStepResultKeys[i] = getInput();
			}
			// The values array is passed by ref and is read only when the call returns RC_OK.
			result = imsapi.trGetNextProductionStep(sessionContext, stationNumber, serialNumber, serialNumberPos, functionMode, stateCheck, confirmFlag, productionStepResultKeys, ref productionStepResultValues);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                for (i = 0; productionStepResultValues != null && i < productionStepResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("productionStepResultValues[" + i + "]: ") + "<" + productionStepResultValues[i] + ">");
                }

            }

			
		}

		/// <summary>
		/// Reads a master and a slave serial number, each with a position and a workorder, and
		/// passes them to trSimulateMerge together with the requested result keys.
		/// </summary>
		public static void test_trSimulateMerge() {
			int result = 0;
			string stationNumber = "";
			string serialNumberMaster = "";
			string serialNumberMasterPos = "";
			string workorderNumberMaster = "";
			string serialNumberSlave = "";
			string serialNumberSlavePos = "";
			string workorderNumberSlave = "";
			string[] simulateMergeResultKeys;
			string[] simulateMergeResultValues = null;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberMaster (String): "));
			serialNumberMaster = getInput();
			System.Console.Write(fillWithSpace("serialNumberMasterPos (String): "));
			serialNumberMasterPos = getInput();
			System.Console.Write(fillWithSpace("workorderNumberMaster (String): "));
			// All master fields are read before any slave field, matching their order in the call.
			workorderNumberMaster = getInput();
			System.Console.Write(fillWithSpace("serialNumberSlave (String): "));
			serialNumberSlave = getInput();
			System.Console.Write(fillWithSpace("serialNumberSlavePos (String): "));
			serialNumberSlavePos = getInput();
			System.Console.Write(fillWithSpace("workorderNumberSlave (String): "));
			workorderNumberSlave = getInput();
			System.Console.Write(fillWithSpace("Enter size for simulateMergeResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			simulateMergeResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("simulateMergeResultKeys[" + i + "] (String): "));
				simulateMergeResultKeys[i] = getInput();
			}
			// Master arguments precede slave arguments in the argument list; mixing them up would
			// swap the two roles in the simulated merge.
			result = imsapi.trSimulateMerge(sessionContext, stationNumber, serialNumberMaster, serialNumberMasterPos, workorderNumberMaster, serialNumberSlave, serialNumberSlavePos, workorderNumberSlave, simulateMergeResultKeys, ref simulateMergeResultValues);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                for (i = 0; simulateMergeResultValues != null && i < simulateMergeResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("simulateMergeResultValues[" + i + "]: ") + "<" + simulateMergeResultValues[i] + ">");
                }

            }

			
		}

		/// <summary>
		/// Reads part and bill-of-material identifiers, a date range as two long values,
		/// measurement names, a function mode and result keys. It then prints what
		/// trGetStationResult returns.
		/// </summary>
		public static void test_trGetStationResult() {
			int result = 0;
			string stationNumber = "";
			string workorderNumber = "";
			string partNumber = "";
			int bomVersion = 0;
			string bomIndex = "";
			string bomVersionErp = "";
			long fromDate = 0;
			long toDate = 0;
			string[] measurementNames;
			int functionMode = 0;
			string[] stationResultKeys;
			string[] stationResultValues = null;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("workorderNumber (String): "));
			workorderNumber = getInput();
			System.Console.Write(fillWithSpace("partNumber (String): "));
			partNumber = getInput();
			System.Console.Write(fillWithSpace("bomVersion (int): "));
            input = getInput();
			// bomVersion is an integer while bomIndex and bomVersionErp are free text, so only
			// this one of the three can fail to parse.
			bomVersion = Int32.Parse(input);
			System.Console.Write(fillWithSpace("bomIndex (String): "));
			bomIndex = getInput();
			System.Console.Write(fillWithSpace("bomVersionErp (String): "));
			bomVersionErp = getInput();
			System.Console.Write(fillWithSpace("fromDate (long): "));
            input = getInput();
			// The dates are taken as raw long numbers with no conversion from a calendar date;
			// typing 0 passes 0.
			fromDate = long.Parse(input);
			System.Console.Write(fillWithSpace("toDate (long): "));
            input = getInput();
			toDate = long.Parse(input);
			System.Console.Write(fillWithSpace("Enter size for measurementNames: "));
			input = getInput();
			count = Int32.Parse(input);
			measurementNames = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("measurementNames[" + i + "] (String): "));
				measurementNames[i] = getInput();
			}
			// functionMode is asked for after the measurement names, so scripted input must place
			// it between the two arrays.
			System.Console.Write(fillWithSpace("functionMode (int): "));
			input = getInput();
			functionMode = Int32.Parse(input);
			System.Console.Write(fillWithSpace("Enter size for stationResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			stationResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("stationResultKeys[" + i + "] (String): "));
				stationResultKeys[i] = getInput();
			}
			// fromDate and toDate are passed unchanged, so this routine does not check that the
			// range is ordered.
			result = imsapi.trGetStationResult(sessionContext, stationNumber, workorderNumber, partNumber, bomVersion, bomIndex, bomVersionErp, fromDate, toDate, measurementNames, functionMode, stationResultKeys, ref stationResultValues);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                for (i = 0; stationResultValues != null && i < stationResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("stationResultValues[" + i + "]: ") + "<" + stationResultValues[i] + ">");
                }

            }

			
		}

		/// <summary>
		/// Reads a station, a process layer, a user id and filter pairs, and passes them to
		/// trCheckUserSkill. Only the return code is reported, so the outcome shows only as RC_OK
		/// or as the printed error text.
		/// </summary>
		public static void test_trCheckUserSkill() {
			int result = 0;
			string stationNumber = "";
			int processLayer = 0;
			string userId = "";
			KeyValue[] checkUserSkillFilter;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("processLayer (int): "));
			input = getInput();
			processLayer = Int32.Parse(input);
			System.Console.Write(fillWithSpace("userId (String): "));
			userId = getInput();
			System.Console.Write(fillWithSpace("Enter size for checkUserSkillFilter: "));
			input = getInput();
			count = Int32.Parse(input);
			checkUserSkillFilter = new KeyValue[count];
			for (i = 0; i < count; i++) { 
				// As with the other KeyValue arrays, each slot is constructed before its fields
				// are set.
				checkUserSkillFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("checkUserSkillFilter[" + i + "] .key (String): "));
				checkUserSkillFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("checkUserSkillFilter[" + i + "] .value (String): "));
				checkUserSkillFilter[i].value = getInput();
			}
			result = imsapi.trCheckUserSkill(sessionContext, stationNumber, processLayer, userId, checkUserSkillFilter);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            }

			
		}

		/// <summary>
		/// Reads the booking context for one activity upload, including a serial number state, a
		/// duplicate flag, a booking date and a cycle time. It then sends two activity data arrays
		/// to trUploadActivity and prints its per-entry results.
		/// </summary>
		public static void test_trUploadActivity() {
			int result = 0;
			string stationNumber = "";
			int processLayer = 0;
			string serialNumberRef = "";
			string serialNumberRefPos = "";
			int serialNumberState = 0;
			int duplicateSerialNumber = 0;
			long bookDate = 0;
			float cycleTime = 0.0f;
			string[] activityDataKeys;
			string[] activityDataValues;
			string[] activityDataResults = null;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("processLayer (int): "));
			input = getInput();
			processLayer = Int32.Parse(input);
			System.Console.Write(fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			System.Console.Write(fillWithSpace("serialNumberRefPos (String): "));
			serialNumberRefPos = getInput();
			System.Console.Write(fillWithSpace("serialNumberState (int): "));
			input = getInput();
			serialNumberState = Int32.Parse(input);
			System.Console.Write(fillWithSpace("duplicateSerialNumber (int): "));
			input = getInput();
			// duplicateSerialNumber is read as an integer, not a boolean, and passed to the API as
			// typed.
			duplicateSerialNumber = Int32.Parse(input);
			System.Console.Write(fillWithSpace("bookDate (long): "));
            input = getInput();
			bookDate = long.Parse(input);
			System.Console.Write(fillWithSpace("cycleTime (float): "));
            input = getInput();
			// float.Parse uses the current culture, so the accepted decimal separator depends on
			// the machine's locale; "1.5" may fail where a comma is expected.
			cycleTime = float.Parse(input);
			System.Console.Write(fillWithSpace("Enter size for activityDataKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			activityDataKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("activityDataKeys[" + i + "] (String): "));
				activityDataKeys[i] = getInput();
			}
			// The values array gets its own size prompt, so its length can differ from that of
			// activityDataKeys.
			System.Console.Write(fillWithSpace("Enter size for activityDataValues: "));
			input = getInput();
			count = Int32.Parse(input);
			activityDataValues = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("activityDataValues[" + i + "] (String): "));
				activityDataValues[i] = getInput();
			}
			// activityDataResults comes back by ref and is printed only on RC_OK.
			result = imsapi.trUploadActivity(sessionContext, stationNumber, processLayer, serialNumberRef, serialNumberRefPos, serialNumberState, duplicateSerialNumber, bookDate, cycleTime, activityDataKeys, activityDataValues, ref activityDataResults);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                for (i = 0; activityDataResults != null && i < activityDataResults.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("activityDataResults[" + i + "]: ") + "<" + activityDataResults[i] + ">");
                }

            }

			
		}

		/// <summary>
		/// Reads a serial number reference, filter pairs and result keys, and prints what
		/// trGetSerialNumberActivityUploadInfo returns for them.
		/// </summary>
		public static void test_trGetSerialNumberActivityUploadInfo() {
			int result = 0;
			string stationNumber = "";
			string serialNumberRef = "";
			string serialNumberRefPos = "";
			KeyValue[] activityFilter;
			string[] activityDataResultKeys;
			string[] activityDataResultValues = null;
            string input;
            int count;
            int i;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			System.Console.Write(fillWithSpace("serialNumberRefPos (String): "));
			serialNumberRefPos = getInput();
			System.Console.Write(fillWithSpace("Enter size for activityFilter: "));
			input = getInput();
			count = Int32.Parse(input);
			activityFilter = new KeyValue[count];
			for (i = 0; i < count; i++) { 
				activityFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("activityFilter[" + i + "] .key (String): "));
				activityFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("activityFilter[" + i + "] .value (String): "));
				// For each filter entry the key prompt comes before the value prompt.
				activityFilter[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for activityDataResultKeys: "));
			input = getInput();
			count = Int32.Parse(input);
			activityDataResultKeys = new string[count];
			for (i = 0; i < count; i++) { 
				System.Console.Write(fillWithSpace("activityDataResultKeys[" + i + "] (String): "));
				activityDataResultKeys[i] = getInput();
			}
			// The filter list and result keys are passed in the order they were read, followed by
			// the ref values array.
			result = imsapi.trGetSerialNumberActivityUploadInfo(sessionContext, stationNumber, serialNumberRef, serialNumberRefPos, activityFilter, activityDataResultKeys, ref activityDataResultValues);
            if (result != IMSApi.RC_OK) {
                printErrorText(result);
            } else {
                System.Console.WriteLine();
                System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                // Values are printed by index only, with no key label beside each one, so matching
                // them to the requested keys is left to the reader of the output.
                for (i = 0; activityDataResultValues != null && i < activityDataResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("activityDataResultValues[" + i + "]: ") + "<" + activityDataResultValues[i] + ">");
                }

            }

			
		}
		
	}
}
