/*
 * Interactive console tests for station data collection and material bin calls: each public method
 * prompts for every input the wrapped call takes, in that call's argument order, then calls one
 * method on the shared imsapi object with the shared sessionContext. Array inputs are read as a
 * count followed by that many elements, and key/value or attribute pairs as a key then a value per
 * element. A non-OK return code goes to printErrorText and nothing else is printed. On success the
 * return code is echoed and every output array that came back non-null is listed element by
 * element. The methods share no state with each other beyond imsapi and sessionContext, so they
 * can be run in any order.
 */
using System;

using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	/// <summary> * 
	/// IMSApiDotNetTestclient-Class 
	/// 
	/// Create for each method of the IMSApi a testmethod. It is recommended to 
	/// print all method-parameters and attributes to the console before calling 
	/// the method of the IMSApi and print the return values and/or the return 
	/// structures after the calling of the IMSApi's method.
	/// 
	/// </summary>

	partial class Testclient : IMSApiDotNetTestclientBase
	{

		/// <summary>
		/// Reads a station number, four string arrays and a KeyValue filter array in that order,
		/// then hands them to mdcGetLogData and lists the returned stationLogResultValues; for
		/// example sizes 1,0,0,0,1 with inputs "S1","S1","RESULT" give one station, no subjects,
		/// detection points or filters, and one result key.
		/// </summary>
		public static void  test_mdcGetLogData()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String[] stationNumbers; // Input Parameter
			System.String[] subjects; // Input Parameter
			System.String[] detectionPoints; // Input Parameter
			KeyValue[] stationLogFilter; // Input Parameter
			System.String[] stationLogResultKeys; // Input Parameter
			// The ref output must be definitely assigned before the call, so it starts as null;
			// the print loop below relies on that null check if the call leaves it unset.
			System.String[] stationLogResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for stationNumbers: "));
			// Int32.Parse throws a FormatException on non-numeric text and an OverflowException on
			// values outside int range; a negative count parses but makes the array allocation
			// below throw. A count of 0 yields an empty array and skips the element prompts.
			int stationNumbers_length = System.Int32.Parse(getInput());
			stationNumbers = new System.String[stationNumbers_length];
			for (int i = 0; i < stationNumbers_length; i++) {
				Console.Write(fillWithSpace("stationNumbers[" + i + "] (String): ")); stationNumbers[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for subjects: "));
			int subjects_length = System.Int32.Parse(getInput());
			subjects = new System.String[subjects_length];
			for (int i = 0; i < subjects_length; i++) {
				Console.Write(fillWithSpace("subjects[" + i + "] (String): ")); subjects[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for detectionPoints: "));
			int detectionPoints_length = System.Int32.Parse(getInput());
			detectionPoints = new System.String[detectionPoints_length];
			for (int i = 0; i < detectionPoints_length; i++) {
				Console.Write(fillWithSpace("detectionPoints[" + i + "] (String): ")); detectionPoints[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for stationLogFilter: "));
			int stationLogFilter_length = System.Int32.Parse(getInput());
			// Allocating the KeyValue array leaves every slot null, so each element must be
			// constructed before its key and value are assigned; removing the new KeyValue() line
			// would cause a NullReferenceException on the first key.
			stationLogFilter = new KeyValue[stationLogFilter_length];
			for (int i = 0; i < stationLogFilter_length; i++) {
				stationLogFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("stationLogFilter[" + i + "] .key (String): ")); stationLogFilter[i].key = getInput();
				Console.Write(fillWithSpace("stationLogFilter[" + i + "] .value (String): ")); stationLogFilter[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for stationLogResultKeys: "));
			int stationLogResultKeys_length = System.Int32.Parse(getInput());
			stationLogResultKeys = new System.String[stationLogResultKeys_length];
			for (int i = 0; i < stationLogResultKeys_length; i++) {
				Console.Write(fillWithSpace("stationLogResultKeys[" + i + "] (String): ")); stationLogResultKeys[i] = getInput();
			}
			// Arguments follow the prompt order exactly; the filter array and result-key array are
			// passed as entered, including empty arrays when a size of 0 was given.
			result = imsapi.mdcGetLogData(sessionContext, stationNumber, stationNumbers, subjects, detectionPoints, stationLogFilter, stationLogResultKeys, ref stationLogResultValues);
			// Any return code other than IMSApi.RC_OK is handed to printErrorText and the output
			// array is not printed, even if the call filled it.
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				// This branch is only reached when result equals IMSApi.RC_OK, so the echoed value
				// is always that constant.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The null test sits in the loop condition, so a null output array prints nothing
				// instead of throwing; an empty array also prints nothing.
				for (int i = 0; stationLogResultValues != null && i < stationLogResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("stationLogResultValues[" + i + "]: ") + "<" + stationLogResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Collects acknowledgement details for a station (user, a numeric date, text, a selection
		/// type) plus separate key and value arrays, calls mdcAcknowledgeStationConditions and
		/// lists stationConditionResultValues.
		/// </summary>
		public static void  test_mdcAcknowledgeStationConditions()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String userAcknowledge; // Input Parameter
			long dateAcknowledge; // Input Parameter
			System.String txtAcknowledge; // Input Parameter
			int selectionType; // Input Parameter
			System.String[] stationConditionAcknowledgeKeys; // Input Parameter
			System.String[] stationConditionAcknowledgeValues; // Input Parameter
			System.String[] stationConditionResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("userAcknowledge (String): ")); userAcknowledge = getInput();
			// The date is taken as a raw long with no conversion from a calendar format, so the
			// user must type the number in whatever form the API expects.
			Console.Write(fillWithSpace("dateAcknowledge (long): ")); dateAcknowledge = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("txtAcknowledge (String): ")); txtAcknowledge = getInput();
			// selectionType is passed through as entered; this method gives no meaning to its
			// values.
			Console.Write(fillWithSpace("selectionType (int): ")); selectionType = System.Int32.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for stationConditionAcknowledgeKeys: "));
			int stationConditionAcknowledgeKeys_length = System.Int32.Parse(getInput());
			stationConditionAcknowledgeKeys = new System.String[stationConditionAcknowledgeKeys_length];
			for (int i = 0; i < stationConditionAcknowledgeKeys_length; i++) {
				Console.Write(fillWithSpace("stationConditionAcknowledgeKeys[" + i + "] (String): ")); stationConditionAcknowledgeKeys[i] = getInput();
			}
			// The key and value arrays get their sizes from separate prompts and nothing here
			// compares them; entering 2 keys and 1 value sends arrays of lengths 2 and 1 as they
			// are.
			Console.Write(fillWithSpace("Enter size for stationConditionAcknowledgeValues: "));
			int stationConditionAcknowledgeValues_length = System.Int32.Parse(getInput());
			stationConditionAcknowledgeValues = new System.String[stationConditionAcknowledgeValues_length];
			for (int i = 0; i < stationConditionAcknowledgeValues_length; i++) {
				Console.Write(fillWithSpace("stationConditionAcknowledgeValues[" + i + "] (String): ")); stationConditionAcknowledgeValues[i] = getInput();
			}
			// stationConditionResultValues is the only output; all other arguments are inputs read
			// above.
			result = imsapi.mdcAcknowledgeStationConditions(sessionContext, stationNumber, userAcknowledge, dateAcknowledge, txtAcknowledge, selectionType, stationConditionAcknowledgeKeys, stationConditionAcknowledgeValues, ref stationConditionResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Same guarded listing as in the other tests, so a null result array on success
				// produces only the blank line and the result value.
				for (int i = 0; stationConditionResultValues != null && i < stationConditionResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("stationConditionResultValues[" + i + "]: ") + "<" + stationConditionResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Reads a station number and a parallel pair of upload key and value arrays, calls
		/// mdcManageConditionCode and prints manageConditionCodeResultValues.
		/// </summary>
		public static void  test_mdcManageConditionCode()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String[] manageConditionCodeUploadKeys; // Input Parameter
			System.String[] manageConditionCodeUploadValues; // Input Parameter
			System.String[] manageConditionCodeResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for manageConditionCodeUploadKeys: "));
			int manageConditionCodeUploadKeys_length = System.Int32.Parse(getInput());
			manageConditionCodeUploadKeys = new System.String[manageConditionCodeUploadKeys_length];
			for (int i = 0; i < manageConditionCodeUploadKeys_length; i++) {
				Console.Write(fillWithSpace("manageConditionCodeUploadKeys[" + i + "] (String): ")); manageConditionCodeUploadKeys[i] = getInput();
			}
			// As with the keys, a size of 0 is allowed and produces an empty values array.
			Console.Write(fillWithSpace("Enter size for manageConditionCodeUploadValues: "));
			int manageConditionCodeUploadValues_length = System.Int32.Parse(getInput());
			manageConditionCodeUploadValues = new System.String[manageConditionCodeUploadValues_length];
			for (int i = 0; i < manageConditionCodeUploadValues_length; i++) {
				Console.Write(fillWithSpace("manageConditionCodeUploadValues[" + i + "] (String): ")); manageConditionCodeUploadValues[i] = getInput();
			}
			// The upload arrays go to the call in key-then-value order, matching the order they
			// were prompted.
			result = imsapi.mdcManageConditionCode(sessionContext, stationNumber, manageConditionCodeUploadKeys, manageConditionCodeUploadValues, ref manageConditionCodeResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (int i = 0; manageConditionCodeResultValues != null && i < manageConditionCodeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("manageConditionCodeResultValues[" + i + "]: ") + "<" + manageConditionCodeResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Reads a station number, a from/to date pair and six result-key arrays, then calls
		/// mdcGetKeyPerformanceIndicators, which returns a separate result array for each key
		/// array.
		/// </summary>
		public static void  test_mdcGetKeyPerformanceIndicators()
		{
			int result;
			System.String stationNumber; // Input Parameter
			long fromDate; // Input Parameter
			long toDate; // Input Parameter
			System.String[] performanceIndicatorResultKeys; // Input Parameter
			// Each of the six result arrays is paired with the key array declared just above it
			// and starts as null so it can be passed by ref.
			System.String[] performanceIndicatorResultValues = null; // Output Parameter
			System.String[] mdeAmountResultKeys; // Input Parameter
			System.String[] mdeAmountResultValues = null; // Output Parameter
			System.String[] mdePlannedCycleTimeResultKeys; // Input Parameter
			System.String[] mdePlannedCycleTimeResultValues = null; // Output Parameter
			System.String[] mdeShiftTimeResultKeys; // Input Parameter
			System.String[] mdeShiftTimeResultValues = null; // Output Parameter
			System.String[] mdeConditionTimeResultKeys; // Input Parameter
			System.String[] mdeConditionTimeResultValues = null; // Output Parameter
			System.String[] mdePerformanceResultKeys; // Input Parameter
			System.String[] mdePerformanceResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			// fromDate and toDate are independent Int64.Parse calls; nothing here checks that
			// fromDate is not after toDate.
			Console.Write(fillWithSpace("fromDate (long): ")); fromDate = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("toDate (long): ")); toDate = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for performanceIndicatorResultKeys: "));
			int performanceIndicatorResultKeys_length = System.Int32.Parse(getInput());
			performanceIndicatorResultKeys = new System.String[performanceIndicatorResultKeys_length];
			for (int i = 0; i < performanceIndicatorResultKeys_length; i++) {
				Console.Write(fillWithSpace("performanceIndicatorResultKeys[" + i + "] (String): ")); performanceIndicatorResultKeys[i] = getInput();
			}
			// The five mde key arrays are read in the same order as the call's arguments, so a
			// user scripting input must answer the prompts in this sequence.
			Console.Write(fillWithSpace("Enter size for mdeAmountResultKeys: "));
			int mdeAmountResultKeys_length = System.Int32.Parse(getInput());
			mdeAmountResultKeys = new System.String[mdeAmountResultKeys_length];
			for (int i = 0; i < mdeAmountResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdeAmountResultKeys[" + i + "] (String): ")); mdeAmountResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdePlannedCycleTimeResultKeys: "));
			int mdePlannedCycleTimeResultKeys_length = System.Int32.Parse(getInput());
			mdePlannedCycleTimeResultKeys = new System.String[mdePlannedCycleTimeResultKeys_length];
			for (int i = 0; i < mdePlannedCycleTimeResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdePlannedCycleTimeResultKeys[" + i + "] (String): ")); mdePlannedCycleTimeResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdeShiftTimeResultKeys: "));
			int mdeShiftTimeResultKeys_length = System.Int32.Parse(getInput());
			mdeShiftTimeResultKeys = new System.String[mdeShiftTimeResultKeys_length];
			for (int i = 0; i < mdeShiftTimeResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdeShiftTimeResultKeys[" + i + "] (String): ")); mdeShiftTimeResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdeConditionTimeResultKeys: "));
			int mdeConditionTimeResultKeys_length = System.Int32.Parse(getInput());
			mdeConditionTimeResultKeys = new System.String[mdeConditionTimeResultKeys_length];
			for (int i = 0; i < mdeConditionTimeResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdeConditionTimeResultKeys[" + i + "] (String): ")); mdeConditionTimeResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdePerformanceResultKeys: "));
			int mdePerformanceResultKeys_length = System.Int32.Parse(getInput());
			mdePerformanceResultKeys = new System.String[mdePerformanceResultKeys_length];
			for (int i = 0; i < mdePerformanceResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdePerformanceResultKeys[" + i + "] (String): ")); mdePerformanceResultKeys[i] = getInput();
			}
			// Arguments alternate between an input key array and the ref output array that answers
			// it, in the order performance indicators, amount, planned cycle time, shift time,
			// condition time, performance.
			result = imsapi.mdcGetKeyPerformanceIndicators(sessionContext, stationNumber, fromDate, toDate, performanceIndicatorResultKeys, ref performanceIndicatorResultValues, mdeAmountResultKeys, ref mdeAmountResultValues, mdePlannedCycleTimeResultKeys, ref mdePlannedCycleTimeResultValues, mdeShiftTimeResultKeys, ref mdeShiftTimeResultValues, mdeConditionTimeResultKeys, ref mdeConditionTimeResultValues, mdePerformanceResultKeys, ref mdePerformanceResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The six result arrays are printed in separate loops, so a null or empty array
				// skips only its own block and the rest still print.
				for (int i = 0; performanceIndicatorResultValues != null && i < performanceIndicatorResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("performanceIndicatorResultValues[" + i + "]: ") + "<" + performanceIndicatorResultValues[i] + ">");
				}
				// Output labels reuse the array names, which lets each printed line be matched to
				// the key array that requested it.
				for (int i = 0; mdeAmountResultValues != null && i < mdeAmountResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdeAmountResultValues[" + i + "]: ") + "<" + mdeAmountResultValues[i] + ">");
				}
				for (int i = 0; mdePlannedCycleTimeResultValues != null && i < mdePlannedCycleTimeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdePlannedCycleTimeResultValues[" + i + "]: ") + "<" + mdePlannedCycleTimeResultValues[i] + ">");
				}
				for (int i = 0; mdeShiftTimeResultValues != null && i < mdeShiftTimeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdeShiftTimeResultValues[" + i + "]: ") + "<" + mdeShiftTimeResultValues[i] + ">");
				}
				for (int i = 0; mdeConditionTimeResultValues != null && i < mdeConditionTimeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdeConditionTimeResultValues[" + i + "]: ") + "<" + mdeConditionTimeResultValues[i] + ">");
				}
				// Last block; with all six arrays empty the success output is just the blank line
				// and the result value.
				for (int i = 0; mdePerformanceResultValues != null && i < mdePerformanceResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdePerformanceResultValues[" + i + "]: ") + "<" + mdePerformanceResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Reads a station number and parallel upload key and value arrays, calls
		/// mlCreateNewMaterialBin and lists the returned materialBinResultValues.
		/// </summary>
		public static void  test_mlCreateNewMaterialBin()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String[] materialBinUploadKeys; // Input Parameter
			System.String[] materialBinUploadValues; // Input Parameter
			System.String[] materialBinResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for materialBinUploadKeys: "));
			int materialBinUploadKeys_length = System.Int32.Parse(getInput());
			materialBinUploadKeys = new System.String[materialBinUploadKeys_length];
			for (int i = 0; i < materialBinUploadKeys_length; i++) {
				Console.Write(fillWithSpace("materialBinUploadKeys[" + i + "] (String): ")); materialBinUploadKeys[i] = getInput();
			}
			// The values array size is prompted independently of the keys size, so the two can
			// differ when passed to the call.
			Console.Write(fillWithSpace("Enter size for materialBinUploadValues: "));
			int materialBinUploadValues_length = System.Int32.Parse(getInput());
			materialBinUploadValues = new System.String[materialBinUploadValues_length];
			for (int i = 0; i < materialBinUploadValues_length; i++) {
				Console.Write(fillWithSpace("materialBinUploadValues[" + i + "] (String): ")); materialBinUploadValues[i] = getInput();
			}
			// materialBinResultValues is the only ref argument; the upload arrays are passed as
			// entered.
			result = imsapi.mlCreateNewMaterialBin(sessionContext, stationNumber, materialBinUploadKeys, materialBinUploadValues, ref materialBinResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Guarded print loop; a null result on success prints no element lines.
				for (int i = 0; materialBinResultValues != null && i < materialBinResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("materialBinResultValues[" + i + "]: ") + "<" + materialBinResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Reads six scalar inputs and calls mlSetMaterialBinLocation; the call has no output
		/// arrays, so success prints only the return code.
		/// </summary>
		public static void  test_mlSetMaterialBinLocation()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String materialBinNumber; // Input Parameter
			long bookDate; // Input Parameter
			System.String binLocation; // Input Parameter
			System.String binLocationBarcode; // Input Parameter
			int transactionType; // Input Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("materialBinNumber (String): ")); materialBinNumber = getInput();
			// bookDate is parsed as a raw long, so a non-numeric entry throws before the API is
			// called.
			Console.Write(fillWithSpace("bookDate (long): ")); bookDate = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("binLocation (String): ")); binLocation = getInput();
			Console.Write(fillWithSpace("binLocationBarcode (String): ")); binLocationBarcode = getInput();
			// transactionType is the last prompt and is parsed as an int; an invalid entry aborts
			// the method before the call.
			Console.Write(fillWithSpace("transactionType (int): ")); transactionType = System.Int32.Parse(getInput());
			// The arguments follow the prompt order: station, bin number, book date, location,
			// location barcode, transaction type.
			result = imsapi.mlSetMaterialBinLocation(sessionContext, stationNumber, materialBinNumber, bookDate, binLocation, binLocationBarcode, transactionType);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				// No output values exist for this call, so the return code is the whole success
				// report.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}


		/// <summary>
		/// Reads a station number, a material bin number and an array of KeyValue pairs, then sends
		/// them to mlChangeMaterialBinData; only the return code is reported.
		/// </summary>
		public static void  test_mlChangeMaterialBinData()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String materialBinNumber; // Input Parameter
			KeyValue[] materialBinDataUploadValues; // Input Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("materialBinNumber (String): ")); materialBinNumber = getInput();
			Console.Write(fillWithSpace("Enter size for materialBinDataUploadValues: "));
			int materialBinDataUploadValues_length = System.Int32.Parse(getInput());
			// Each slot is null after allocation and is constructed in the loop before its key and
			// value are set.
			materialBinDataUploadValues = new KeyValue[materialBinDataUploadValues_length];
			for (int i = 0; i < materialBinDataUploadValues_length; i++) {
				materialBinDataUploadValues[i] = new KeyValue();
				Console.Write(fillWithSpace("materialBinDataUploadValues[" + i + "] .key (String): ")); materialBinDataUploadValues[i].key = getInput();
				Console.Write(fillWithSpace("materialBinDataUploadValues[" + i + "] .value (String): ")); materialBinDataUploadValues[i].value = getInput();
			}
			// The KeyValue array is the only collection argument and there is no ref output.
			result = imsapi.mlChangeMaterialBinData(sessionContext, stationNumber, materialBinNumber, materialBinDataUploadValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}


		/// <summary>
		/// Asks for a station number and part number, calls mlGetNextMaterialBinNumber and prints
		/// the single returned bin number.
		/// </summary>
		public static void  test_mlGetNextMaterialBinNumber()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String partNumber; // Input Parameter
			// Starting the ref string as "" satisfies definite assignment; if the call leaves it
			// unchanged on success the printed value is "<>".
			System.String materialBinNumber = ""; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("partNumber (String): ")); partNumber = getInput();
			// materialBinNumber is overwritten through ref by the call.
			result = imsapi.mlGetNextMaterialBinNumber(sessionContext, stationNumber, partNumber, ref materialBinNumber);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The angle brackets make an empty or whitespace-only bin number visible in the
				// output.
				Console.WriteLine(fillWithSpace("materialBinNumber: ") + "<" + materialBinNumber + ">");
			}
		}


		/// <summary>
		/// Reads a station number, KeyValue filters, AttributeInfo entries and result keys, calls
		/// mlGetMaterialBinData and lists the returned materialBinResultValues.
		/// </summary>
		public static void  test_mlGetMaterialBinData()
		{
			int result;
			System.String stationNumber; // Input Parameter
			KeyValue[] materialBinFilters; // Input Parameter
			AttributeInfo[] attributes; // Input Parameter
			System.String[] materialBinResultKeys; // Input Parameter
			System.String[] materialBinResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for materialBinFilters: "));
			int materialBinFilters_length = System.Int32.Parse(getInput());
			// Filters are entered as key then value for each index, so a size of 2 asks four
			// questions.
			materialBinFilters = new KeyValue[materialBinFilters_length];
			for (int i = 0; i < materialBinFilters_length; i++) {
				materialBinFilters[i] = new KeyValue();
				Console.Write(fillWithSpace("materialBinFilters[" + i + "] .key (String): ")); materialBinFilters[i].key = getInput();
				Console.Write(fillWithSpace("materialBinFilters[" + i + "] .value (String): ")); materialBinFilters[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributes: "));
			int attributes_length = System.Int32.Parse(getInput());
			// AttributeInfo slots start null and are constructed inside the loop; each one gets
			// only an attributeCode and an attributeValue from the user.
			attributes = new AttributeInfo[attributes_length];
			for (int i = 0; i < attributes_length; i++) {
				attributes[i] = new AttributeInfo();
				Console.Write(fillWithSpace("attributes[" + i + "] .attributeCode (String): ")); attributes[i].attributeCode = getInput();
				Console.Write(fillWithSpace("attributes[" + i + "] .attributeValue (String): ")); attributes[i].attributeValue = getInput();
			}
			Console.Write(fillWithSpace("Enter size for materialBinResultKeys: "));
			int materialBinResultKeys_length = System.Int32.Parse(getInput());
			// The result keys choose which values come back; an empty key array is still passed to
			// the call.
			materialBinResultKeys = new System.String[materialBinResultKeys_length];
			for (int i = 0; i < materialBinResultKeys_length; i++) {
				Console.Write(fillWithSpace("materialBinResultKeys[" + i + "] (String): ")); materialBinResultKeys[i] = getInput();
			}
			// Filters, attributes and result keys are passed in the order they were entered, with
			// the single ref output last.
			result = imsapi.mlGetMaterialBinData(sessionContext, stationNumber, materialBinFilters, attributes, materialBinResultKeys, ref materialBinResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Guarded listing of the result values, skipped when the array is null.
				for (int i = 0; materialBinResultValues != null && i < materialBinResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("materialBinResultValues[" + i + "]: ") + "<" + materialBinResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Reads a station number, three storage identifiers and result keys, calls mlGetStorage
		/// and lists storageResultValues.
		/// </summary>
		public static void  test_mlGetStorage()
		{
			int result;
			System.String stationNumber; // Input Parameter
			System.String storageCellNumber; // Input Parameter
			System.String storageGroupNumber; // Input Parameter
			System.String storageNumber; // Input Parameter
			System.String[] storageResultKeys; // Input Parameter
			System.String[] storageResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); stationNumber = getInput();
			Console.Write(fillWithSpace("storageCellNumber (String): ")); storageCellNumber = getInput();
			Console.Write(fillWithSpace("storageGroupNumber (String): ")); storageGroupNumber = getInput();
			// All three storage identifiers are prompted every time; whatever getInput returns is
			// passed on unchanged, including blank entries.
			Console.Write(fillWithSpace("storageNumber (String): ")); storageNumber = getInput();
			Console.Write(fillWithSpace("Enter size for storageResultKeys: "));
			// The result-key count follows the same parsing rules as other sizes: non-numeric text
			// or a negative value stops the method before the call.
			int storageResultKeys_length = System.Int32.Parse(getInput());
			storageResultKeys = new System.String[storageResultKeys_length];
			for (int i = 0; i < storageResultKeys_length; i++) {
				Console.Write(fillWithSpace("storageResultKeys[" + i + "] (String): ")); storageResultKeys[i] = getInput();
			}
			// Arguments mirror the prompt order, with storageResultValues filled through ref.
			result = imsapi.mlGetStorage(sessionContext, stationNumber, storageCellNumber, storageGroupNumber, storageNumber, storageResultKeys, ref storageResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// As elsewhere, a null result array on success prints no element lines, and an
				// error code prints nothing from this loop.
				for (int i = 0; storageResultValues != null && i < storageResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("storageResultValues[" + i + "]: ") + "<" + storageResultValues[i] + ">");
				}
			}
		}
	}
}
