/*
 * Interactive console tests for the IMSApi calls that cover top failures, repair and merge
 * history, failure upload for merged parts, pool serial number changes, panel splitting, external
 * serial numbers and order clusters. Each method prompts for every argument in the order the API
 * call takes them, builds each array by first reading its size and then one entry per slot, and
 * passes the shared sessionContext through imsapi. These methods only read sessionContext and
 * never set it. A non-OK return code goes to printErrorText; otherwise each output array is
 * printed entry by entry, each value wrapped in angle brackets.
 */
using System;
using IMSApiDotNet;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{

	partial class Testclient : IMSApiDotNetTestclientBase
	{
		/// <summary>
		/// Collects a station number, a key/value filter and a list of result keys, then asks
		/// trGetTopFailures to fill topFailuresResultValues through its ref argument.
		/// </summary>
		public static void test_trGetTopFailures() {
			int err = 0;
			String stationNumber = "";
			KeyValue[] trGetTopFailuresFilter = null;
			String[] topFailuresResultKeys = null;
			String[] topFailuresResultValues = null;
			// Every prompt is passed through fillWithSpace, and the same wrapping is used for all
			// labels in this class.
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for trGetTopFailuresFilter: "));
			// Int32.Parse throws FormatException on non-numeric text and OverflowException past
			// int range, and nothing here catches either, so a typo ends the test with an
			// exception.
			int sizeOftrGetTopFailuresFilter = System.Int32.Parse(getInput());
			// A size of 0 yields an empty array that is still passed to the API, and the loop
			// below then asks for nothing; a negative size makes the array allocation throw
			// OverflowException.
			trGetTopFailuresFilter = new KeyValue[sizeOftrGetTopFailuresFilter];
			for (int i = 0; i < sizeOftrGetTopFailuresFilter; i++) {
				// Each slot is given a new KeyValue before its key and value are assigned, so the
				// two writes below go to an initialised element.
				trGetTopFailuresFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("trGetTopFailuresFilter[" + i +"] .key (String): "));
				trGetTopFailuresFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("trGetTopFailuresFilter[" + i +"] .value (String): "));
				trGetTopFailuresFilter[i].value = getInput();
			}
			// The result keys are read as a plain string list, independent of the filter size, so
			// a test can request, for example, three result keys with an empty filter.
			System.Console.Write(fillWithSpace("Enter size for topFailuresResultKeys: "));
			int sizeOftopFailuresResultKeys = System.Int32.Parse(getInput());
			topFailuresResultKeys = new String[sizeOftopFailuresResultKeys];
			for (int i = 0; i < sizeOftopFailuresResultKeys; i++) {
				System.Console.Write(fillWithSpace("topFailuresResultKeys[" + i +"] (String): "));
				topFailuresResultKeys[i] = getInput();
			}
			// topFailuresResultValues starts as null and is passed by ref; whatever the API
			// assigns is what the loop below prints.
			err = imsapi.trGetTopFailures(sessionContext, stationNumber, trGetTopFailuresFilter, topFailuresResultKeys, ref topFailuresResultValues);
			// On any code other than RC_OK only printErrorText runs, and no output array is
			// printed even if the call has set one.
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				// In this branch err always equals IMSApi.RC_OK, so this line prints that
				// constant's value.
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				// The null check sits in the loop condition, so a null result array prints nothing
				// instead of throwing.
				for (int i = 0; topFailuresResultValues != null && i < topFailuresResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("topFailuresResultValues[" + i +"]: ") + "<" + topFailuresResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a station number, an integer process layer, a repair history filter and two
		/// independent result key lists, then receives two parallel output arrays from
		/// trGetCapturedRepairHistoryData.
		/// </summary>
		public static void test_trGetCapturedRepairHistoryData() {
			int err = 0;
			String stationNumber = "";
			int processLayer = 0;
			KeyValue[] repairHistoryFilter = null;
			String[] failureDataResultKey = null;
			String[] failureSlipDataResultKey = null;
			String[] failureDataResultValues = null;
			String[] failureSlipDataResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("processLayer (int): "));
			// processLayer is parsed with Int32.Parse, so an empty answer throws FormatException
			// before any array prompt appears.
			processLayer = System.Int32.Parse(getInput());
			System.Console.Write(fillWithSpace("Enter size for repairHistoryFilter: "));
			int sizeOfrepairHistoryFilter = System.Int32.Parse(getInput());
			repairHistoryFilter = new KeyValue[sizeOfrepairHistoryFilter];
			for (int i = 0; i < sizeOfrepairHistoryFilter; i++) {
				repairHistoryFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("repairHistoryFilter[" + i +"] .key (String): "));
				repairHistoryFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("repairHistoryFilter[" + i +"] .value (String): "));
				repairHistoryFilter[i].value = getInput();
			}
			// The failure data keys and the failure slip keys each get their own size prompt; the
			// two lists can differ in length, such as 2 and 0.
			System.Console.Write(fillWithSpace("Enter size for failureDataResultKey: "));
			int sizeOffailureDataResultKey = System.Int32.Parse(getInput());
			failureDataResultKey = new String[sizeOffailureDataResultKey];
			for (int i = 0; i < sizeOffailureDataResultKey; i++) {
				System.Console.Write(fillWithSpace("failureDataResultKey[" + i +"] (String): "));
				failureDataResultKey[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for failureSlipDataResultKey: "));
			int sizeOffailureSlipDataResultKey = System.Int32.Parse(getInput());
			failureSlipDataResultKey = new String[sizeOffailureSlipDataResultKey];
			for (int i = 0; i < sizeOffailureSlipDataResultKey; i++) {
				System.Console.Write(fillWithSpace("failureSlipDataResultKey[" + i +"] (String): "));
				failureSlipDataResultKey[i] = getInput();
			}
			// Both result arrays are passed by ref and start as null; the API call is the only
			// place either can be set.
			err = imsapi.trGetCapturedRepairHistoryData(sessionContext, stationNumber, processLayer, repairHistoryFilter, failureDataResultKey, failureSlipDataResultKey, ref failureDataResultValues, ref failureSlipDataResultValues);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				// The failure data values are printed in full before any slip values, each under
				// its own label, so the two lists are never interleaved.
				for (int i = 0; failureDataResultValues != null && i < failureDataResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("failureDataResultValues[" + i +"]: ") + "<" + failureDataResultValues[i] + ">");
				}
				// The second list has its own null guard, so a set failure list with a null slip
				// list still prints the first and then stops.
				for (int i = 0; failureSlipDataResultValues != null && i < failureSlipDataResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("failureSlipDataResultValues[" + i +"]: ") + "<" + failureSlipDataResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a station number, a key/value filter list and result keys, then prints the values
		/// that trGetMergeHistory returns.
		/// </summary>
		public static void test_trGetMergeHistory() {
			int err = 0;
			String stationNumber = "";
			KeyValue[] mergedHistoryFilters = null;
			String[] mergedHistoryResultKeys = null;
			String[] mergedHistoryResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for mergedHistoryFilters: "));
			// The filter count is read first, and each filter entry is then prompted as a key
			// followed by its value.
			int sizeOfmergedHistoryFilters = System.Int32.Parse(getInput());
			mergedHistoryFilters = new KeyValue[sizeOfmergedHistoryFilters];
			for (int i = 0; i < sizeOfmergedHistoryFilters; i++) {
				mergedHistoryFilters[i] = new KeyValue();
				System.Console.Write(fillWithSpace("mergedHistoryFilters[" + i +"] .key (String): "));
				mergedHistoryFilters[i].key = getInput();
				System.Console.Write(fillWithSpace("mergedHistoryFilters[" + i +"] .value (String): "));
				mergedHistoryFilters[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for mergedHistoryResultKeys: "));
			int sizeOfmergedHistoryResultKeys = System.Int32.Parse(getInput());
			mergedHistoryResultKeys = new String[sizeOfmergedHistoryResultKeys];
			for (int i = 0; i < sizeOfmergedHistoryResultKeys; i++) {
				System.Console.Write(fillWithSpace("mergedHistoryResultKeys[" + i +"] (String): "));
				mergedHistoryResultKeys[i] = getInput();
			}
			// mergedHistoryResultValues is the only output; this method reads no other result from
			// the call.
			err = imsapi.trGetMergeHistory(sessionContext, stationNumber, mergedHistoryFilters, mergedHistoryResultKeys, ref mergedHistoryResultValues);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				// Values are printed in array order with their index, so with two result keys and
				// a flat result array the index shows which key each value belongs to.
				for (int i = 0; mergedHistoryResultValues != null && i < mergedHistoryResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("mergedHistoryResultValues[" + i +"]: ") + "<" + mergedHistoryResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Gathers the largest argument set in this class: master serial number key/value pairs,
		/// then key and value string lists for slave serial numbers and for their failures, and
		/// receives one result array for each of the two groups.
		/// </summary>
		public static void test_trUploadFailuresForMergedParts() {
			int err = 0;
			String stationNumber = "";
			KeyValue[] uploadMasterSerialNumberKeys = null;
			String[] uploadSlaveSerialNumberKeys = null;
			String[] uploadSlaveSerialNumberValues = null;
			String[] uploadSlaveSerialNumberResults = null;
			String[] uploadFailuresForSlaveSerialNumberKeys = null;
			String[] uploadFailuresForSlaveSerialNumberValues = null;
			String[] uploadFailuresForSlaveSerialNumberResults = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			// Although the variable is named for keys, the master entries are read as full
			// KeyValue pairs, prompting for both key and value.
			System.Console.Write(fillWithSpace("Enter size for uploadMasterSerialNumberKeys: "));
			int sizeOfuploadMasterSerialNumberKeys = System.Int32.Parse(getInput());
			uploadMasterSerialNumberKeys = new KeyValue[sizeOfuploadMasterSerialNumberKeys];
			for (int i = 0; i < sizeOfuploadMasterSerialNumberKeys; i++) {
				uploadMasterSerialNumberKeys[i] = new KeyValue();
				System.Console.Write(fillWithSpace("uploadMasterSerialNumberKeys[" + i +"] .key (String): "));
				uploadMasterSerialNumberKeys[i].key = getInput();
				System.Console.Write(fillWithSpace("uploadMasterSerialNumberKeys[" + i +"] .value (String): "));
				uploadMasterSerialNumberKeys[i].value = getInput();
			}
			// The slave key list and the slave value list are sized separately, and this method
			// does not compare their lengths with each other before the call.
			System.Console.Write(fillWithSpace("Enter size for uploadSlaveSerialNumberKeys: "));
			int sizeOfuploadSlaveSerialNumberKeys = System.Int32.Parse(getInput());
			uploadSlaveSerialNumberKeys = new String[sizeOfuploadSlaveSerialNumberKeys];
			for (int i = 0; i < sizeOfuploadSlaveSerialNumberKeys; i++) {
				System.Console.Write(fillWithSpace("uploadSlaveSerialNumberKeys[" + i +"] (String): "));
				uploadSlaveSerialNumberKeys[i] = getInput();
			}
			// With, for example, two keys and four values, the values list is read exactly as
			// entered and passed on unchanged.
			System.Console.Write(fillWithSpace("Enter size for uploadSlaveSerialNumberValues: "));
			int sizeOfuploadSlaveSerialNumberValues = System.Int32.Parse(getInput());
			uploadSlaveSerialNumberValues = new String[sizeOfuploadSlaveSerialNumberValues];
			for (int i = 0; i < sizeOfuploadSlaveSerialNumberValues; i++) {
				System.Console.Write(fillWithSpace("uploadSlaveSerialNumberValues[" + i +"] (String): "));
				uploadSlaveSerialNumberValues[i] = getInput();
			}
			// The failure keys and failure values follow the same pattern: two independent counts
			// and two independent loops.
			System.Console.Write(fillWithSpace("Enter size for uploadFailuresForSlaveSerialNumberKeys: "));
			int sizeOfuploadFailuresForSlaveSerialNumberKeys = System.Int32.Parse(getInput());
			uploadFailuresForSlaveSerialNumberKeys = new String[sizeOfuploadFailuresForSlaveSerialNumberKeys];
			for (int i = 0; i < sizeOfuploadFailuresForSlaveSerialNumberKeys; i++) {
				System.Console.Write(fillWithSpace("uploadFailuresForSlaveSerialNumberKeys[" + i +"] (String): "));
				uploadFailuresForSlaveSerialNumberKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for uploadFailuresForSlaveSerialNumberValues: "));
			int sizeOfuploadFailuresForSlaveSerialNumberValues = System.Int32.Parse(getInput());
			uploadFailuresForSlaveSerialNumberValues = new String[sizeOfuploadFailuresForSlaveSerialNumberValues];
			for (int i = 0; i < sizeOfuploadFailuresForSlaveSerialNumberValues; i++) {
				System.Console.Write(fillWithSpace("uploadFailuresForSlaveSerialNumberValues[" + i +"] (String): "));
				uploadFailuresForSlaveSerialNumberValues[i] = getInput();
			}
			// The argument order alternates inputs and ref outputs: slave keys, slave values,
			// slave results, failure keys, failure values, failure results.
			err = imsapi.trUploadFailuresForMergedParts(sessionContext, stationNumber, uploadMasterSerialNumberKeys, uploadSlaveSerialNumberKeys, uploadSlaveSerialNumberValues, ref uploadSlaveSerialNumberResults, uploadFailuresForSlaveSerialNumberKeys, uploadFailuresForSlaveSerialNumberValues, ref uploadFailuresForSlaveSerialNumberResults);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				// Slave serial number results are printed first, then the failure results below,
				// each guarded against null on its own.
				for (int i = 0; uploadSlaveSerialNumberResults != null && i < uploadSlaveSerialNumberResults.Length; i++) {
					System.Console.WriteLine(fillWithSpace("uploadSlaveSerialNumberResults[" + i +"]: ") + "<" + uploadSlaveSerialNumberResults[i] + ">");
				}
				for (int i = 0; uploadFailuresForSlaveSerialNumberResults != null && i < uploadFailuresForSlaveSerialNumberResults.Length; i++) {
					System.Console.WriteLine(fillWithSpace("uploadFailuresForSlaveSerialNumberResults[" + i +"]: ") + "<" + uploadFailuresForSlaveSerialNumberResults[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a station number and a serial number pool name, then key and value lists, and
		/// prints the result array from trChangePoolSerialNumber.
		/// </summary>
		public static void test_trChangePoolSerialNumber() {
			int err = 0;
			String stationNumber = "";
			String serialNumberPoolName = "";
			String[] poolSerialNumberKeys = null;
			String[] poolSerialNumberValues = null;
			String[] poolSerialNumberResults = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberPoolName (String): "));
			// The pool name is taken as typed; an empty line is passed on as an empty string, not
			// as null.
			serialNumberPoolName = getInput();
			System.Console.Write(fillWithSpace("Enter size for poolSerialNumberKeys: "));
			int sizeOfpoolSerialNumberKeys = System.Int32.Parse(getInput());
			poolSerialNumberKeys = new String[sizeOfpoolSerialNumberKeys];
			for (int i = 0; i < sizeOfpoolSerialNumberKeys; i++) {
				System.Console.Write(fillWithSpace("poolSerialNumberKeys[" + i +"] (String): "));
				poolSerialNumberKeys[i] = getInput();
			}
			// As elsewhere, the count of values is not tied to the count of keys, so mismatched
			// lengths reach the API as entered.
			System.Console.Write(fillWithSpace("Enter size for poolSerialNumberValues: "));
			int sizeOfpoolSerialNumberValues = System.Int32.Parse(getInput());
			poolSerialNumberValues = new String[sizeOfpoolSerialNumberValues];
			for (int i = 0; i < sizeOfpoolSerialNumberValues; i++) {
				System.Console.Write(fillWithSpace("poolSerialNumberValues[" + i +"] (String): "));
				poolSerialNumberValues[i] = getInput();
			}
			// poolSerialNumberResults starts as null and is set only through the ref argument of
			// this call.
			err = imsapi.trChangePoolSerialNumber(sessionContext, stationNumber, serialNumberPoolName, poolSerialNumberKeys, poolSerialNumberValues, ref poolSerialNumberResults);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				for (int i = 0; poolSerialNumberResults != null && i < poolSerialNumberResults.Length; i++) {
					System.Console.WriteLine(fillWithSpace("poolSerialNumberResults[" + i +"]: ") + "<" + poolSerialNumberResults[i] + ">");
				}
			}
		}

		/// <summary>
		/// Takes a reference serial number, its position string and an integer function mode along
		/// with key and value lists, and prints the results of trSplitPanel.
		/// </summary>
		public static void test_trSplitPanel() {
			int err = 0;
			String stationNumber = "";
			String serialNumberRef = "";
			String serialNumberRefPos = "";
			int functionMode = 0;
			String[] splitPanelKeys = null;
			String[] splitPanelValues = null;
			String[] splitPanelResults = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			System.Console.Write(fillWithSpace("serialNumberRefPos (String): "));
			// The position is read as text, not as a number, so it is not validated here before
			// the call.
			serialNumberRefPos = getInput();
			System.Console.Write(fillWithSpace("functionMode (int): "));
			// functionMode is the one numeric scalar in this method; text that does not parse as
			// an int throws before the array prompts begin.
			functionMode = System.Int32.Parse(getInput());
			System.Console.Write(fillWithSpace("Enter size for splitPanelKeys: "));
			int sizeOfsplitPanelKeys = System.Int32.Parse(getInput());
			splitPanelKeys = new String[sizeOfsplitPanelKeys];
			for (int i = 0; i < sizeOfsplitPanelKeys; i++) {
				System.Console.Write(fillWithSpace("splitPanelKeys[" + i +"] (String): "));
				splitPanelKeys[i] = getInput();
			}
			// The split panel values are read after all keys have been entered, not one value per
			// key.
			System.Console.Write(fillWithSpace("Enter size for splitPanelValues: "));
			int sizeOfsplitPanelValues = System.Int32.Parse(getInput());
			splitPanelValues = new String[sizeOfsplitPanelValues];
			for (int i = 0; i < sizeOfsplitPanelValues; i++) {
				System.Console.Write(fillWithSpace("splitPanelValues[" + i +"] (String): "));
				splitPanelValues[i] = getInput();
			}
			// The scalars are passed in the order they were prompted for, followed by keys, values
			// and the ref result array.
			err = imsapi.trSplitPanel(sessionContext, stationNumber, serialNumberRef, serialNumberRefPos, functionMode, splitPanelKeys, splitPanelValues, ref splitPanelResults);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				for (int i = 0; splitPanelResults != null && i < splitPanelResults.Length; i++) {
					System.Console.WriteLine(fillWithSpace("splitPanelResults[" + i +"]: ") + "<" + splitPanelResults[i] + ">");
				}
			}
		}

		/// <summary>
		/// Builds the widest set of scalar inputs here: reference serial number and position, an
		/// integer state, a long book date and a float cycle time, followed by work order data and
		/// serial number lists, with two result arrays coming back.
		/// </summary>
		public static void test_trAddExternalSerialNumber() {
			int err = 0;
			String stationNumber = "";
			String serialNumberRef = "";
			String serialNumberRefPos = "";
			int serialNumberState = 0;
			long bookDate = 0;
			float cycleTime = 0.0f;
			KeyValue[] workOrderUploadData = null;
			String[] workOrderResultKeys = null;
			String[] workOrderResultValues = null;
			String[] serialNumberUploadKeys = null;
			String[] serialNumberUploadValues = null;
			String[] serialNumberResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			System.Console.Write(fillWithSpace("serialNumberRefPos (String): "));
			serialNumberRefPos = getInput();
			System.Console.Write(fillWithSpace("serialNumberState (int): "));
			serialNumberState = System.Int32.Parse(getInput());
			System.Console.Write(fillWithSpace("bookDate (long): "));
			// bookDate is parsed with Int64.Parse, so values beyond int range are accepted, while
			// anything past long range throws OverflowException.
			bookDate = System.Int64.Parse(getInput());
			System.Console.Write(fillWithSpace("cycleTime (float): "));
			// Single.Parse follows the current culture, so whether "1.5" or "1,5" is accepted as a
			// cycle time depends on the machine's regional settings.
			cycleTime = System.Single.Parse(getInput());
			// Work order upload data are read as key/value pairs, unlike the serial number upload
			// data below, which come as separate key and value lists.
			System.Console.Write(fillWithSpace("Enter size for workOrderUploadData: "));
			int sizeOfworkOrderUploadData = System.Int32.Parse(getInput());
			workOrderUploadData = new KeyValue[sizeOfworkOrderUploadData];
			for (int i = 0; i < sizeOfworkOrderUploadData; i++) {
				workOrderUploadData[i] = new KeyValue();
				System.Console.Write(fillWithSpace("workOrderUploadData[" + i +"] .key (String): "));
				workOrderUploadData[i].key = getInput();
				System.Console.Write(fillWithSpace("workOrderUploadData[" + i +"] .value (String): "));
				workOrderUploadData[i].value = getInput();
			}
			// The work order result keys define what comes back in workOrderResultValues after the
			// call.
			System.Console.Write(fillWithSpace("Enter size for workOrderResultKeys: "));
			int sizeOfworkOrderResultKeys = System.Int32.Parse(getInput());
			workOrderResultKeys = new String[sizeOfworkOrderResultKeys];
			for (int i = 0; i < sizeOfworkOrderResultKeys; i++) {
				System.Console.Write(fillWithSpace("workOrderResultKeys[" + i +"] (String): "));
				workOrderResultKeys[i] = getInput();
			}
			// Serial number upload keys and values are read as two separate lists with their own
			// sizes.
			System.Console.Write(fillWithSpace("Enter size for serialNumberUploadKeys: "));
			int sizeOfserialNumberUploadKeys = System.Int32.Parse(getInput());
			serialNumberUploadKeys = new String[sizeOfserialNumberUploadKeys];
			for (int i = 0; i < sizeOfserialNumberUploadKeys; i++) {
				System.Console.Write(fillWithSpace("serialNumberUploadKeys[" + i +"] (String): "));
				serialNumberUploadKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for serialNumberUploadValues: "));
			int sizeOfserialNumberUploadValues = System.Int32.Parse(getInput());
			serialNumberUploadValues = new String[sizeOfserialNumberUploadValues];
			for (int i = 0; i < sizeOfserialNumberUploadValues; i++) {
				System.Console.Write(fillWithSpace("serialNumberUploadValues[" + i +"] (String): "));
				serialNumberUploadValues[i] = getInput();
			}
			// Two ref outputs are interleaved with the inputs: work order results follow the work
			// order keys, and serial number results come last.
			err = imsapi.trAddExternalSerialNumber(sessionContext, stationNumber, serialNumberRef, serialNumberRefPos, serialNumberState, bookDate, cycleTime, workOrderUploadData, workOrderResultKeys, ref workOrderResultValues, serialNumberUploadKeys, serialNumberUploadValues, ref serialNumberResultValues);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				// Work order results are printed before serial number results, and each loop stops
				// quietly on a null array.
				for (int i = 0; workOrderResultValues != null && i < workOrderResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("workOrderResultValues[" + i +"]: ") + "<" + workOrderResultValues[i] + ">");
				}
				for (int i = 0; serialNumberResultValues != null && i < serialNumberResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("serialNumberResultValues[" + i +"]: ") + "<" + serialNumberResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a key/value header and key and value lists for order cluster assignment, then
		/// prints the result array from trAssignSerialnumberToOrderCluster.
		/// </summary>
		public static void test_trAssignSerialnumberToOrderCluster() {
			int err = 0;
			String stationNumber = "";
			KeyValue[] orderClusterSerialnumberHeader = null;
			String[] orderClusterSerialnumberAssignKeys = null;
			String[] orderClusterSerialnumberAssignValues = null;
			String[] orderClusterSerialnumberAssignResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			// The header is a KeyValue array, so each entry prompts for both a key and a value.
			System.Console.Write(fillWithSpace("Enter size for orderClusterSerialnumberHeader: "));
			int sizeOforderClusterSerialnumberHeader = System.Int32.Parse(getInput());
			orderClusterSerialnumberHeader = new KeyValue[sizeOforderClusterSerialnumberHeader];
			for (int i = 0; i < sizeOforderClusterSerialnumberHeader; i++) {
				orderClusterSerialnumberHeader[i] = new KeyValue();
				System.Console.Write(fillWithSpace("orderClusterSerialnumberHeader[" + i +"] .key (String): "));
				orderClusterSerialnumberHeader[i].key = getInput();
				System.Console.Write(fillWithSpace("orderClusterSerialnumberHeader[" + i +"] .value (String): "));
				orderClusterSerialnumberHeader[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for orderClusterSerialnumberAssignKeys: "));
			int sizeOforderClusterSerialnumberAssignKeys = System.Int32.Parse(getInput());
			orderClusterSerialnumberAssignKeys = new String[sizeOforderClusterSerialnumberAssignKeys];
			for (int i = 0; i < sizeOforderClusterSerialnumberAssignKeys; i++) {
				System.Console.Write(fillWithSpace("orderClusterSerialnumberAssignKeys[" + i +"] (String): "));
				orderClusterSerialnumberAssignKeys[i] = getInput();
			}
			// The assign values are counted separately from the assign keys, and their lengths are
			// not cross-checked here.
			System.Console.Write(fillWithSpace("Enter size for orderClusterSerialnumberAssignValues: "));
			int sizeOforderClusterSerialnumberAssignValues = System.Int32.Parse(getInput());
			orderClusterSerialnumberAssignValues = new String[sizeOforderClusterSerialnumberAssignValues];
			for (int i = 0; i < sizeOforderClusterSerialnumberAssignValues; i++) {
				System.Console.Write(fillWithSpace("orderClusterSerialnumberAssignValues[" + i +"] (String): "));
				orderClusterSerialnumberAssignValues[i] = getInput();
			}
			// orderClusterSerialnumberAssignResultValues is the single ref output and stays null
			// unless the call sets it.
			err = imsapi.trAssignSerialnumberToOrderCluster(sessionContext, stationNumber, orderClusterSerialnumberHeader, orderClusterSerialnumberAssignKeys, orderClusterSerialnumberAssignValues, ref orderClusterSerialnumberAssignResultValues);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
				// Each result value is printed with its index in the same bracketed form used by
				// the other tests.
				for (int i = 0; orderClusterSerialnumberAssignResultValues != null && i < orderClusterSerialnumberAssignResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("orderClusterSerialnumberAssignResultValues[" + i +"]: ") + "<" + orderClusterSerialnumberAssignResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a station number and key/value activation data and calls trActivateOrderCluster,
		/// which has no output array, so only the return code is reported.
		/// </summary>
		public static void test_trActivateOrderCluster() {
			int err = 0;
			String stationNumber = "";
			KeyValue[] orderClusterActivateData = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for orderClusterActivateData: "));
			// A size of 0 sends an empty KeyValue array to the call without prompting for any
			// pair.
			int sizeOforderClusterActivateData = System.Int32.Parse(getInput());
			orderClusterActivateData = new KeyValue[sizeOforderClusterActivateData];
			for (int i = 0; i < sizeOforderClusterActivateData; i++) {
				orderClusterActivateData[i] = new KeyValue();
				System.Console.Write(fillWithSpace("orderClusterActivateData[" + i +"] .key (String): "));
				orderClusterActivateData[i].key = getInput();
				System.Console.Write(fillWithSpace("orderClusterActivateData[" + i +"] .value (String): "));
				orderClusterActivateData[i].value = getInput();
			}
			// The call returns only a status code; there is no ref argument here.
			err = imsapi.trActivateOrderCluster(sessionContext, stationNumber, orderClusterActivateData);
			if (err != IMSApi.RC_OK) {
				printErrorText(err);
			} else {
				System.Console.WriteLine();
				// Success prints only the return code line, since there is no result array to
				// list.
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + err + ">");
			}
		}
	}
}
