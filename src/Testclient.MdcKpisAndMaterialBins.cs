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

		public static void  test_mdcGetLogData()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String[] inCStationNumbers; // Input Parameter
			System.String[] inCSubjects; // Input Parameter
			System.String[] inCDetectionPoints; // Input Parameter
			// The filter is entered as key/value pairs, so a filter of 2 entries costs one size
			// prompt plus four further prompts, key then value for each entry.
			KeyValue[] inCStationLogFilter; // Input Parameter
			System.String[] inCStationLogResultKeys; // Input Parameter
			System.String[] inCStationLogResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for stationNumbers: "));
			// Int32.Parse throws FormatException on non-numeric text and OverflowException beyond
			// the int range; a negative size parses but makes the array allocation on the next
			// line throw. A size of 0 gives an empty array, so the API receives an empty list
			// rather than null.
			int inCStationNumbers_length = System.Int32.Parse(getInput());
			inCStationNumbers = new System.String[inCStationNumbers_length];
			for (int i = 0; i < inCStationNumbers_length; i++) {
				Console.Write(fillWithSpace("stationNumbers[" + i + "] (String): ")); inCStationNumbers[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for subjects: "));
			int inCSubjects_length = System.Int32.Parse(getInput());
			inCSubjects = new System.String[inCSubjects_length];
			for (int i = 0; i < inCSubjects_length; i++) {
				Console.Write(fillWithSpace("subjects[" + i + "] (String): ")); inCSubjects[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for detectionPoints: "));
			int inCDetectionPoints_length = System.Int32.Parse(getInput());
			inCDetectionPoints = new System.String[inCDetectionPoints_length];
			for (int i = 0; i < inCDetectionPoints_length; i++) {
				Console.Write(fillWithSpace("detectionPoints[" + i + "] (String): ")); inCDetectionPoints[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for stationLogFilter: "));
			int inCStationLogFilter_length = System.Int32.Parse(getInput());
			inCStationLogFilter = new KeyValue[inCStationLogFilter_length];
			for (int i = 0; i < inCStationLogFilter_length; i++) {
				// Each KeyValue must be created before its fields are set, because new KeyValue[n]
				// only reserves n null slots; assigning .key on a null slot would throw
				// NullReferenceException.
				inCStationLogFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("stationLogFilter[" + i + "] .key (String): ")); inCStationLogFilter[i].key = getInput();
				Console.Write(fillWithSpace("stationLogFilter[" + i + "] .value (String): ")); inCStationLogFilter[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for stationLogResultKeys: "));
			int inCStationLogResultKeys_length = System.Int32.Parse(getInput());
			inCStationLogResultKeys = new System.String[inCStationLogResultKeys_length];
			for (int i = 0; i < inCStationLogResultKeys_length; i++) {
				Console.Write(fillWithSpace("stationLogResultKeys[" + i + "] (String): ")); inCStationLogResultKeys[i] = getInput();
			}
			// The call runs only after every prompt has been answered, so a bad size or number
			// typed earlier throws from Parse before anything reaches the API. Output arrays start
			// as null and are filled through ref; the print loop below tests for null because
			// nothing here guarantees the API assigns them.
			result = imsapi.mdcGetLogData(sessionContext, inCStationNumber, inCStationNumbers, inCSubjects, inCDetectionPoints, inCStationLogFilter, inCStationLogResultKeys, ref inCStationLogResultValues);
			// Any nonzero code is treated as a failure and only its text is printed; output arrays
			// are not shown in that case even if the API filled them.
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The null check sits inside the loop condition, so a null result prints nothing
				// instead of throwing; an empty array likewise prints only the result line above.
				// Entries are wrapped in angle brackets so an empty or whitespace string is still
				// visible, e.g. "<>".
				for (int i = 0; inCStationLogResultValues != null && i < inCStationLogResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("stationLogResultValues[" + i + "]: ") + "<" + inCStationLogResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// The acknowledge keys and values are read as two independent arrays with separate size
		/// prompts; nothing here checks that their lengths match, so that rule, if any, is left to
		/// the API's return code.
		/// </summary>
		public static void  test_mdcAcknowledgeStationConditions()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String inCUserAcknowledge; // Input Parameter
			long inCDateAcknowledge; // Input Parameter
			System.String inCTxtAcknowledge; // Input Parameter
			int inCSelectionType; // Input Parameter
			System.String[] inCStationConditionAcknowledgeKeys; // Input Parameter
			System.String[] inCStationConditionAcknowledgeValues; // Input Parameter
			System.String[] inCStationConditionResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("userAcknowledge (String): ")); inCUserAcknowledge = getInput();
			// The acknowledge date is read with Int64.Parse, so only an integer is accepted; text
			// such as a formatted date throws before the call is made.
			Console.Write(fillWithSpace("dateAcknowledge (long): ")); inCDateAcknowledge = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("txtAcknowledge (String): ")); inCTxtAcknowledge = getInput();
			// selectionType is passed to the API unchanged; the meaning of each value is not
			// decided here.
			Console.Write(fillWithSpace("selectionType (int): ")); inCSelectionType = System.Int32.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for stationConditionAcknowledgeKeys: "));
			int inCStationConditionAcknowledgeKeys_length = System.Int32.Parse(getInput());
			inCStationConditionAcknowledgeKeys = new System.String[inCStationConditionAcknowledgeKeys_length];
			for (int i = 0; i < inCStationConditionAcknowledgeKeys_length; i++) {
				Console.Write(fillWithSpace("stationConditionAcknowledgeKeys[" + i + "] (String): ")); inCStationConditionAcknowledgeKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for stationConditionAcknowledgeValues: "));
			int inCStationConditionAcknowledgeValues_length = System.Int32.Parse(getInput());
			inCStationConditionAcknowledgeValues = new System.String[inCStationConditionAcknowledgeValues_length];
			for (int i = 0; i < inCStationConditionAcknowledgeValues_length; i++) {
				Console.Write(fillWithSpace("stationConditionAcknowledgeValues[" + i + "] (String): ")); inCStationConditionAcknowledgeValues[i] = getInput();
			}
			result = imsapi.mdcAcknowledgeStationConditions(sessionContext, inCStationNumber, inCUserAcknowledge, inCDateAcknowledge, inCTxtAcknowledge, inCSelectionType, inCStationConditionAcknowledgeKeys, inCStationConditionAcknowledgeValues, ref inCStationConditionResultValues);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (int i = 0; inCStationConditionResultValues != null && i < inCStationConditionResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("stationConditionResultValues[" + i + "]: ") + "<" + inCStationConditionResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Upload keys and values are separate arrays of independently chosen length; this method
		/// pairs nothing and passes both to the API as entered.
		/// </summary>
		public static void  test_mdcManageConditionCode()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String[] inCManageConditionCodeUploadKeys; // Input Parameter
			System.String[] inCManageConditionCodeUploadValues; // Input Parameter
			System.String[] inCManageConditionCodeResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for manageConditionCodeUploadKeys: "));
			int inCManageConditionCodeUploadKeys_length = System.Int32.Parse(getInput());
			inCManageConditionCodeUploadKeys = new System.String[inCManageConditionCodeUploadKeys_length];
			for (int i = 0; i < inCManageConditionCodeUploadKeys_length; i++) {
				Console.Write(fillWithSpace("manageConditionCodeUploadKeys[" + i + "] (String): ")); inCManageConditionCodeUploadKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for manageConditionCodeUploadValues: "));
			int inCManageConditionCodeUploadValues_length = System.Int32.Parse(getInput());
			inCManageConditionCodeUploadValues = new System.String[inCManageConditionCodeUploadValues_length];
			for (int i = 0; i < inCManageConditionCodeUploadValues_length; i++) {
				Console.Write(fillWithSpace("manageConditionCodeUploadValues[" + i + "] (String): ")); inCManageConditionCodeUploadValues[i] = getInput();
			}
			result = imsapi.mdcManageConditionCode(sessionContext, inCStationNumber, inCManageConditionCodeUploadKeys, inCManageConditionCodeUploadValues, ref inCManageConditionCodeResultValues);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (int i = 0; inCManageConditionCodeResultValues != null && i < inCManageConditionCodeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("manageConditionCodeResultValues[" + i + "]: ") + "<" + inCManageConditionCodeResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Six key arrays are prompted for in the same order they are passed to the call, and each
		/// is paired with its own ref result array. A size of 0 for any group sends an empty key
		/// array for that group while the others are still requested.
		/// </summary>
		public static void  test_mdcGetKeyPerformanceIndicators()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			long inCFromDate; // Input Parameter
			long inCToDate; // Input Parameter
			System.String[] inCPerformanceIndicatorResultKeys; // Input Parameter
			System.String[] inCPerformanceIndicatorResultValues = null; // Output Parameter
			System.String[] inCMdeAmountResultKeys; // Input Parameter
			System.String[] inCMdeAmountResultValues = null; // Output Parameter
			System.String[] inCMdePlannedCycleTimeResultKeys; // Input Parameter
			System.String[] inCMdePlannedCycleTimeResultValues = null; // Output Parameter
			System.String[] inCMdeShiftTimeResultKeys; // Input Parameter
			System.String[] inCMdeShiftTimeResultValues = null; // Output Parameter
			System.String[] inCMdeConditionTimeResultKeys; // Input Parameter
			System.String[] inCMdeConditionTimeResultValues = null; // Output Parameter
			System.String[] inCMdePerformanceResultKeys; // Input Parameter
			System.String[] inCMdePerformanceResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			// fromDate and toDate are parsed as longs and passed as given; nothing here checks
			// that fromDate is not later than toDate.
			Console.Write(fillWithSpace("fromDate (long): ")); inCFromDate = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("toDate (long): ")); inCToDate = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for performanceIndicatorResultKeys: "));
			int inCPerformanceIndicatorResultKeys_length = System.Int32.Parse(getInput());
			inCPerformanceIndicatorResultKeys = new System.String[inCPerformanceIndicatorResultKeys_length];
			for (int i = 0; i < inCPerformanceIndicatorResultKeys_length; i++) {
				Console.Write(fillWithSpace("performanceIndicatorResultKeys[" + i + "] (String): ")); inCPerformanceIndicatorResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdeAmountResultKeys: "));
			int inCMdeAmountResultKeys_length = System.Int32.Parse(getInput());
			inCMdeAmountResultKeys = new System.String[inCMdeAmountResultKeys_length];
			for (int i = 0; i < inCMdeAmountResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdeAmountResultKeys[" + i + "] (String): ")); inCMdeAmountResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdePlannedCycleTimeResultKeys: "));
			int inCMdePlannedCycleTimeResultKeys_length = System.Int32.Parse(getInput());
			inCMdePlannedCycleTimeResultKeys = new System.String[inCMdePlannedCycleTimeResultKeys_length];
			for (int i = 0; i < inCMdePlannedCycleTimeResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdePlannedCycleTimeResultKeys[" + i + "] (String): ")); inCMdePlannedCycleTimeResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdeShiftTimeResultKeys: "));
			int inCMdeShiftTimeResultKeys_length = System.Int32.Parse(getInput());
			inCMdeShiftTimeResultKeys = new System.String[inCMdeShiftTimeResultKeys_length];
			for (int i = 0; i < inCMdeShiftTimeResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdeShiftTimeResultKeys[" + i + "] (String): ")); inCMdeShiftTimeResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdeConditionTimeResultKeys: "));
			int inCMdeConditionTimeResultKeys_length = System.Int32.Parse(getInput());
			inCMdeConditionTimeResultKeys = new System.String[inCMdeConditionTimeResultKeys_length];
			for (int i = 0; i < inCMdeConditionTimeResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdeConditionTimeResultKeys[" + i + "] (String): ")); inCMdeConditionTimeResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for mdePerformanceResultKeys: "));
			int inCMdePerformanceResultKeys_length = System.Int32.Parse(getInput());
			inCMdePerformanceResultKeys = new System.String[inCMdePerformanceResultKeys_length];
			for (int i = 0; i < inCMdePerformanceResultKeys_length; i++) {
				Console.Write(fillWithSpace("mdePerformanceResultKeys[" + i + "] (String): ")); inCMdePerformanceResultKeys[i] = getInput();
			}
			result = imsapi.mdcGetKeyPerformanceIndicators(sessionContext, inCStationNumber, inCFromDate, inCToDate, inCPerformanceIndicatorResultKeys, ref inCPerformanceIndicatorResultValues, inCMdeAmountResultKeys, ref inCMdeAmountResultValues, inCMdePlannedCycleTimeResultKeys, ref inCMdePlannedCycleTimeResultValues, inCMdeShiftTimeResultKeys, ref inCMdeShiftTimeResultValues, inCMdeConditionTimeResultKeys, ref inCMdeConditionTimeResultValues, inCMdePerformanceResultKeys, ref inCMdePerformanceResultValues);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The six result arrays are printed one group after another in call order, each
				// under its own label, so an empty or null group simply adds no lines between its
				// neighbours.
				for (int i = 0; inCPerformanceIndicatorResultValues != null && i < inCPerformanceIndicatorResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("performanceIndicatorResultValues[" + i + "]: ") + "<" + inCPerformanceIndicatorResultValues[i] + ">");
				}
				for (int i = 0; inCMdeAmountResultValues != null && i < inCMdeAmountResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdeAmountResultValues[" + i + "]: ") + "<" + inCMdeAmountResultValues[i] + ">");
				}
				for (int i = 0; inCMdePlannedCycleTimeResultValues != null && i < inCMdePlannedCycleTimeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdePlannedCycleTimeResultValues[" + i + "]: ") + "<" + inCMdePlannedCycleTimeResultValues[i] + ">");
				}
				for (int i = 0; inCMdeShiftTimeResultValues != null && i < inCMdeShiftTimeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdeShiftTimeResultValues[" + i + "]: ") + "<" + inCMdeShiftTimeResultValues[i] + ">");
				}
				for (int i = 0; inCMdeConditionTimeResultValues != null && i < inCMdeConditionTimeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdeConditionTimeResultValues[" + i + "]: ") + "<" + inCMdeConditionTimeResultValues[i] + ">");
				}
				for (int i = 0; inCMdePerformanceResultValues != null && i < inCMdePerformanceResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("mdePerformanceResultValues[" + i + "]: ") + "<" + inCMdePerformanceResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Keys and values are collected as two separate arrays; no length match between them is
		/// enforced before the call.
		/// </summary>
		public static void  test_mlCreateNewMaterialBin()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String[] inCMaterialBinUploadKeys; // Input Parameter
			System.String[] inCMaterialBinUploadValues; // Input Parameter
			System.String[] inCMaterialBinResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for materialBinUploadKeys: "));
			int inCMaterialBinUploadKeys_length = System.Int32.Parse(getInput());
			inCMaterialBinUploadKeys = new System.String[inCMaterialBinUploadKeys_length];
			for (int i = 0; i < inCMaterialBinUploadKeys_length; i++) {
				Console.Write(fillWithSpace("materialBinUploadKeys[" + i + "] (String): ")); inCMaterialBinUploadKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for materialBinUploadValues: "));
			int inCMaterialBinUploadValues_length = System.Int32.Parse(getInput());
			inCMaterialBinUploadValues = new System.String[inCMaterialBinUploadValues_length];
			for (int i = 0; i < inCMaterialBinUploadValues_length; i++) {
				Console.Write(fillWithSpace("materialBinUploadValues[" + i + "] (String): ")); inCMaterialBinUploadValues[i] = getInput();
			}
			result = imsapi.mlCreateNewMaterialBin(sessionContext, inCStationNumber, inCMaterialBinUploadKeys, inCMaterialBinUploadValues, ref inCMaterialBinResultValues);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (int i = 0; inCMaterialBinResultValues != null && i < inCMaterialBinResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("materialBinResultValues[" + i + "]: ") + "<" + inCMaterialBinResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// This call has no output parameter, so on success only the zero result code is printed.
		/// </summary>
		public static void  test_mlSetMaterialBinLocation()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String inCMaterialBinNumber; // Input Parameter
			long inCBookDate; // Input Parameter
			System.String inCBinLocation; // Input Parameter
			System.String inCBinLocationBarcode; // Input Parameter
			int inCTransactionType; // Input Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("materialBinNumber (String): ")); inCMaterialBinNumber = getInput();
			// bookDate must be an integer that fits in a long, otherwise Int64.Parse throws and
			// the call is never made.
			Console.Write(fillWithSpace("bookDate (long): ")); inCBookDate = System.Int64.Parse(getInput());
			Console.Write(fillWithSpace("binLocation (String): ")); inCBinLocation = getInput();
			Console.Write(fillWithSpace("binLocationBarcode (String): ")); inCBinLocationBarcode = getInput();
			// transactionType is forwarded as typed; its allowed values are decided by the API,
			// and an unsupported one would surface through printErrorText.
			Console.Write(fillWithSpace("transactionType (int): ")); inCTransactionType = System.Int32.Parse(getInput());
			result = imsapi.mlSetMaterialBinLocation(sessionContext, inCStationNumber, inCMaterialBinNumber, inCBookDate, inCBinLocation, inCBinLocationBarcode, inCTransactionType);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}


		/// <summary>
		/// Only a result code comes back, so success is shown as the result line alone.
		/// </summary>
		public static void  test_mlChangeMaterialBinData()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String inCMaterialBinNumber; // Input Parameter
			KeyValue[] inCMaterialBinDataUploadValues; // Input Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("materialBinNumber (String): ")); inCMaterialBinNumber = getInput();
			Console.Write(fillWithSpace("Enter size for materialBinDataUploadValues: "));
			int inCMaterialBinDataUploadValues_length = System.Int32.Parse(getInput());
			// As with the other KeyValue inputs, every slot is created inside the loop before its
			// key and value are set.
			inCMaterialBinDataUploadValues = new KeyValue[inCMaterialBinDataUploadValues_length];
			for (int i = 0; i < inCMaterialBinDataUploadValues_length; i++) {
				inCMaterialBinDataUploadValues[i] = new KeyValue();
				Console.Write(fillWithSpace("materialBinDataUploadValues[" + i + "] .key (String): ")); inCMaterialBinDataUploadValues[i].key = getInput();
				Console.Write(fillWithSpace("materialBinDataUploadValues[" + i + "] .value (String): ")); inCMaterialBinDataUploadValues[i].value = getInput();
			}
			result = imsapi.mlChangeMaterialBinData(sessionContext, inCStationNumber, inCMaterialBinNumber, inCMaterialBinDataUploadValues);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}


		/// <summary>
		/// The output bin number starts as an empty string rather than null, so the success line
		/// prints "&lt;&gt;" if the API leaves it unchanged.
		/// </summary>
		public static void  test_mlGetNextMaterialBinNumber()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String inCPartNumber; // Input Parameter
			System.String inCMaterialBinNumber = ""; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("partNumber (String): ")); inCPartNumber = getInput();
			result = imsapi.mlGetNextMaterialBinNumber(sessionContext, inCStationNumber, inCPartNumber, ref inCMaterialBinNumber);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				Console.WriteLine(fillWithSpace("materialBinNumber: ") + "<" + inCMaterialBinNumber + ">");
			}
		}


		/// <summary>
		/// Filters, attributes and result keys are each sized separately; any of them may be 0,
		/// which sends an empty array for that argument.
		/// </summary>
		public static void  test_mlGetMaterialBinData()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			KeyValue[] inCMaterialBinFilters; // Input Parameter
			AttributeInfo[] inCAttributes; // Input Parameter
			System.String[] inCMaterialBinResultKeys; // Input Parameter
			System.String[] inCMaterialBinResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for materialBinFilters: "));
			int inCMaterialBinFilters_length = System.Int32.Parse(getInput());
			inCMaterialBinFilters = new KeyValue[inCMaterialBinFilters_length];
			for (int i = 0; i < inCMaterialBinFilters_length; i++) {
				inCMaterialBinFilters[i] = new KeyValue();
				Console.Write(fillWithSpace("materialBinFilters[" + i + "] .key (String): ")); inCMaterialBinFilters[i].key = getInput();
				Console.Write(fillWithSpace("materialBinFilters[" + i + "] .value (String): ")); inCMaterialBinFilters[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributes: "));
			int inCAttributes_length = System.Int32.Parse(getInput());
			inCAttributes = new AttributeInfo[inCAttributes_length];
			for (int i = 0; i < inCAttributes_length; i++) {
				// AttributeInfo elements are created one by one for the same reason as KeyValue:
				// the array alone holds only null references.
				inCAttributes[i] = new AttributeInfo();
				Console.Write(fillWithSpace("attributes[" + i + "] .attributeCode (String): ")); inCAttributes[i].attributeCode = getInput();
				Console.Write(fillWithSpace("attributes[" + i + "] .attributeValue (String): ")); inCAttributes[i].attributeValue = getInput();
			}
			Console.Write(fillWithSpace("Enter size for materialBinResultKeys: "));
			int inCMaterialBinResultKeys_length = System.Int32.Parse(getInput());
			inCMaterialBinResultKeys = new System.String[inCMaterialBinResultKeys_length];
			for (int i = 0; i < inCMaterialBinResultKeys_length; i++) {
				Console.Write(fillWithSpace("materialBinResultKeys[" + i + "] (String): ")); inCMaterialBinResultKeys[i] = getInput();
			}
			result = imsapi.mlGetMaterialBinData(sessionContext, inCStationNumber, inCMaterialBinFilters, inCAttributes, inCMaterialBinResultKeys, ref inCMaterialBinResultValues);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (int i = 0; inCMaterialBinResultValues != null && i < inCMaterialBinResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("materialBinResultValues[" + i + "]: ") + "<" + inCMaterialBinResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// The storage cell, group and storage numbers are each read as plain strings; an empty
		/// entry is passed as an empty string, never as null.
		/// </summary>
		public static void  test_mlGetStorage()
		{
			int result;
			System.String inCStationNumber; // Input Parameter
			System.String inCStorageCellNumber; // Input Parameter
			System.String inCStorageGroupNumber; // Input Parameter
			System.String inCStorageNumber; // Input Parameter
			System.String[] inCStorageResultKeys; // Input Parameter
			System.String[] inCStorageResultValues = null; // Output Parameter
			
			Console.Write(fillWithSpace("stationNumber (String): ")); inCStationNumber = getInput();
			Console.Write(fillWithSpace("storageCellNumber (String): ")); inCStorageCellNumber = getInput();
			Console.Write(fillWithSpace("storageGroupNumber (String): ")); inCStorageGroupNumber = getInput();
			Console.Write(fillWithSpace("storageNumber (String): ")); inCStorageNumber = getInput();
			Console.Write(fillWithSpace("Enter size for storageResultKeys: "));
			int inCStorageResultKeys_length = System.Int32.Parse(getInput());
			inCStorageResultKeys = new System.String[inCStorageResultKeys_length];
			for (int i = 0; i < inCStorageResultKeys_length; i++) {
				Console.Write(fillWithSpace("storageResultKeys[" + i + "] (String): ")); inCStorageResultKeys[i] = getInput();
			}
			result = imsapi.mlGetStorage(sessionContext, inCStationNumber, inCStorageCellNumber, inCStorageGroupNumber, inCStorageNumber, inCStorageResultKeys, ref inCStorageResultValues);
			if (result != 0) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for (int i = 0; inCStorageResultValues != null && i < inCStorageResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("storageResultValues[" + i + "]: ") + "<" + inCStorageResultValues[i] + ">");
				}
			}
		}
	}
}
