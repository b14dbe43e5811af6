/*
 * Console test drivers that each prompt for the parameters of one imsapi transaction, parse them,
 * pass them with the shared sessionContext to the matching imsapi method, and echo the outcome.
 * Every method follows the same path: string fields are taken as typed from getInput, numeric
 * fields go through int.Parse, long.Parse or float.Parse, and each array is built by first asking
 * for its size and then reading one entry per index. The return code picks the branch: any code
 * other than IMSApi.RC_OK goes to printErrorText, while RC_OK prints the code and every element of
 * any returned array. Each value is wrapped in angle brackets, which makes empty or blank values
 * visible. Apart from the imsapi and sessionContext members that every method uses, the methods
 * keep no state between calls.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;
using IMSApiDotNet;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	partial class Testclient : IMSApiDotNetTestclientBase
	{

		/// <summary>
		/// Reads a station number, an integer line flag and a list of result keys, then asks
		/// trChangeWorkOrder for values; values are printed by their own index and nothing here
		/// pairs them back to the keys.
		/// </summary>
		public static void test_trChangeWorkOrder()
		{
			int ret;

			// Initial values are placeholders only; every input variable is overwritten from the
			// console before the call.
			string stationNumber = "";
			int lineFlag = 0;
			String[] workorderResultKeys;
			String[] workorderResultValues;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("lineFlag (int): "));
			// int.Parse throws on text that is not a whole number or is out of int range, so a
			// typo aborts the test before any request is sent.
			lineFlag = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for workorderResultKeys: "));
			// A size of 0 gives an empty array, skips the loop and still makes the call with no
			// keys; a negative size makes the array allocation throw.
			int workorderResultKeysSize = int.Parse(getInput());
			workorderResultKeys = new String[workorderResultKeysSize];
			for (int i = 0; i < workorderResultKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("workorderResultKeys[" + i + "] (String): "));
				workorderResultKeys[i] = getInput();
			}

			// workorderResultValues is an out parameter, so C# requires the call to assign it
			// before returning normally; this code reads it only in the success branch.
			ret = imsapi.trChangeWorkOrder(sessionContext, stationNumber, lineFlag, workorderResultKeys, out workorderResultValues);
			// Any code other than RC_OK counts as failure; printErrorText turns it into text and
			// no result values are shown.
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				// In this branch ret always equals RC_OK, so the line echoes that constant as a
				// confirmation.
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				// The null test sits in the loop condition, so a null result prints nothing
				// instead of throwing; e.g. two returned values print as workorderResultValues[0]:
				// <a> and workorderResultValues[1]: <b>.
				for (int i = 0; workorderResultValues != null && i < workorderResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("workorderResultValues[" + i + "]: ") + "<" + workorderResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Same flow as the work-order test without a line flag: station number plus result keys go
		/// to trGetStationSetting and the returned values are listed on success.
		/// </summary>
		public static void test_trGetStationSetting()
		{
			int ret;

			string stationNumber = "";
			String[] stationSettingResultKeys;
			String[] stationSettingResultValues;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for stationSettingResultKeys: "));
			// Entering 3 here leads to three prompts, stationSettingResultKeys[0] through [2], and
			// a three-element key array.
			int stationSettingResultKeysSize = int.Parse(getInput());
			stationSettingResultKeys = new String[stationSettingResultKeysSize];
			for (int i = 0; i < stationSettingResultKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationSettingResultKeys[" + i + "] (String): "));
				stationSettingResultKeys[i] = getInput();
			}

			// The key array is passed exactly as entered, including any empty strings typed at a
			// prompt.
			ret = imsapi.trGetStationSetting(sessionContext, stationNumber, stationSettingResultKeys, out stationSettingResultValues);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				// Values are listed in the order the call returned them; on a null array the loop
				// body never runs.
				for (int i = 0; stationSettingResultValues != null && i < stationSettingResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("stationSettingResultValues[" + i + "]: ") + "<" + stationSettingResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Looks up a serial number at a station: the station, serial number and position strings
		/// plus a key list go to trGetSerialNumberInfo, and the returned values are printed on
		/// success.
		/// </summary>
		public static void test_trGetSerialNumberInfo()
		{
			int ret;

			string stationNumber = "";
			string serialNumber = "";
			string serialNumberPos = "";
			String[] serialNumberResultKeys;
			String[] serialNumberResultValues;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumber (String): "));
			serialNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberPos (String): "));
			// serialNumberPos is read as a string and passed unparsed, so whatever is typed, an
			// empty line included, reaches the API unchanged.
			serialNumberPos = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for serialNumberResultKeys: "));
			int serialNumberResultKeysSize = int.Parse(getInput());
			serialNumberResultKeys = new String[serialNumberResultKeysSize];
			for (int i = 0; i < serialNumberResultKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberResultKeys[" + i + "] (String): "));
				serialNumberResultKeys[i] = getInput();
			}

			// Arguments are passed in the same order they were prompted for, which lets a tester
			// follow the call's parameter list while typing.
			ret = imsapi.trGetSerialNumberInfo(sessionContext, stationNumber, serialNumber, serialNumberPos, serialNumberResultKeys, out serialNumberResultValues);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				for (int i = 0; serialNumberResultValues != null && i < serialNumberResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberResultValues[" + i + "]: ") + "<" + serialNumberResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Collects station, process layer, serial number, position and a checkProcessStep integer
		/// plus result keys, and passes them to trGetSerialNumberUploadInfo.
		/// </summary>
		public static void test_trGetSerialNumberUploadInfo()
		{
			int ret;

			string stationNumber = "";
			int processLayer = 0;
			string serialNumber = "";
			string serialNumberPos = "";
			int checkProcessStep = 0;
			String[] uploadInfoResultKeys;
			String[] uploadInfoResultValues;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("processLayer (int): "));
			// processLayer and checkProcessStep below are the only numeric inputs here; both fail
			// fast through int.Parse on non-numeric text.
			processLayer = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumber (String): "));
			serialNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberPos (String): "));
			serialNumberPos = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("checkProcessStep (int): "));
			checkProcessStep = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for uploadInfoResultKeys: "));
			int uploadInfoResultKeysSize = int.Parse(getInput());
			uploadInfoResultKeys = new String[uploadInfoResultKeysSize];
			for (int i = 0; i < uploadInfoResultKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("uploadInfoResultKeys[" + i + "] (String): "));
				uploadInfoResultKeys[i] = getInput();
			}

			// The single out array uploadInfoResultValues is the only result beyond the return
			// code.
			ret = imsapi.trGetSerialNumberUploadInfo(sessionContext, stationNumber, processLayer, serialNumber, serialNumberPos, checkProcessStep, uploadInfoResultKeys, out uploadInfoResultValues);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				for (int i = 0; uploadInfoResultValues != null && i < uploadInfoResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("uploadInfoResultValues[" + i + "]: ") + "<" + uploadInfoResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Merges a slave serial number into a master one through trMergeParts; no array comes
		/// back, so success prints only the return code.
		/// </summary>
		public static void test_trMergeParts()
		{
			int ret;

			string stationNumber = "";
			int processLayer = 0;
			int duplicateSerialNumber = 0;
			string serialNumberMaster = "";
			string serialNumberMasterPos = "";
			string serialNumberSlave = "";
			string serialNumberSlavePos = "";

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("processLayer (int): "));
			processLayer = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("duplicateSerialNumber (int): "));
			// duplicateSerialNumber is read as an int and passed unchanged; this code gives it no
			// meaning of its own.
			duplicateSerialNumber = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberMaster (String): "));
			serialNumberMaster = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberMasterPos (String): "));
			serialNumberMasterPos = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberSlave (String): "));
			serialNumberSlave = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberSlavePos (String): "));
			serialNumberSlavePos = getInput();

			// Master and slave each travel as a serial number plus position pair, in that order.
			ret = imsapi.trMergeParts(sessionContext, stationNumber, processLayer, duplicateSerialNumber, serialNumberMaster, serialNumberMasterPos, serialNumberSlave, serialNumberSlavePos);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
			}
		}


		/// <summary>
		/// Undoes a merge through trRemoveMergeParts; only the slave serial number and position are
		/// asked for, together with a free-text textInfo string.
		/// </summary>
		public static void test_trRemoveMergeParts()
		{
			int ret;

			string stationNumber = "";
			int processLayer = 0;
			string serialNumberSlave = "";
			string serialNumberSlavePos = "";
			string textInfo = "";

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("processLayer (int): "));
			processLayer = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberSlave (String): "));
			serialNumberSlave = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberSlavePos (String): "));
			serialNumberSlavePos = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("textInfo (String): "));
			// textInfo is taken as a single line from getInput, so it cannot hold line breaks.
			textInfo = getInput();

			// Like the merge test, only the return code is reported; there is no result array.
			ret = imsapi.trRemoveMergeParts(sessionContext, stationNumber, processLayer, serialNumberSlave, serialNumberSlavePos, textInfo);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
			}
		}


		/// <summary>
		/// Lists the serial numbers linked to a reference serial number;
		/// trGetSerialNumberBySerialNumberRef fills an array of SerialNumberData and three fields
		/// of each element are printed.
		/// </summary>
		public static void test_trGetSerialNumberBySerialNumberRef()
		{
			int ret;

			string stationNumber = "";
			string serialNumberRef = "";
			string serialNumberRefPos = "";
			// No size prompt is needed because the array is an out parameter created by the call.
			SerialNumberData[] serialNumberArray;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRefPos (String): "));
			serialNumberRefPos = getInput();

			ret = imsapi.trGetSerialNumberBySerialNumberRef(sessionContext, stationNumber, serialNumberRef, serialNumberRefPos, out serialNumberArray);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				// Each element produces three lines, so an array of 2 elements prints 6 lines,
				// indexed [0] then [1].
				for (int i = 0; serialNumberArray != null && i < serialNumberArray.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumber: ") + "<" + serialNumberArray[i].serialNumber + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumberPos: ") + "<" + serialNumberArray[i].serialNumberPos + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumberOld: ") + "<" + serialNumberArray[i].serialNumberOld + ">");
				}
			}
		}


		/// <summary>
		/// Builds an array of SwitchSerialNumberData from console input and hands it to
		/// trSwitchSerialNumber by reference, then prints the array as it stands after the call.
		/// </summary>
		public static void test_trSwitchSerialNumber()
		{
			int ret;

			string stationNumber = "";
			string serialNumberRef = "";
			string serialNumberRefPos = "";
			SwitchSerialNumberData[] serialNumberArray;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRefPos (String): "));
			serialNumberRefPos = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for serialNumberArray: "));
			// The size sets how many records are sent; 0 sends an empty array and skips all
			// per-record prompts.
			int serialNumberArraySize = int.Parse(getInput());
			serialNumberArray = new SwitchSerialNumberData[serialNumberArraySize];
			for (int i = 0; i < serialNumberArraySize; i++)
			{
				// Each element is constructed before its fields are set; all five fields,
				// returnCode included, are read from the console for every record.
				serialNumberArray[i] = new SwitchSerialNumberData();
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "] .index (int): "));
				// index and returnCode go through int.Parse, so a non-numeric entry for either
				// aborts the whole test before the call.
				serialNumberArray[i].index = int.Parse(getInput());
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "] .serialNumberNew (String): "));
				serialNumberArray[i].serialNumberNew = getInput();
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "] .serialNumberPos (String): "));
				serialNumberArray[i].serialNumberPos = getInput();
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "] .serialNumberAct (String): "));
				serialNumberArray[i].serialNumberAct = getInput();
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "] .returnCode (int): "));
				serialNumberArray[i].returnCode = int.Parse(getInput());
			}

			// ref lets the call replace the array itself, so the loop below reads whatever
			// serialNumberArray refers to after the call, not necessarily the array built above.
			ret = imsapi.trSwitchSerialNumber(sessionContext, stationNumber, serialNumberRef, serialNumberRefPos, ref serialNumberArray);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				// Printing all five fields after the call shows what the call changed, since the
				// same fields were entered beforehand.
				for (int i = 0; serialNumberArray != null && i < serialNumberArray.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].index: ") + "<" + serialNumberArray[i].index + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumberNew: ") + "<" + serialNumberArray[i].serialNumberNew + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumberPos: ") + "<" + serialNumberArray[i].serialNumberPos + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumberAct: ") + "<" + serialNumberArray[i].serialNumberAct + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].returnCode: ") + "<" + serialNumberArray[i].returnCode + ">");
				}
			}
		}


		/// <summary>
		/// Uploads a state for a reference serial number through trUploadState, sending scalar
		/// booking data plus separate key and value arrays and printing the returned values.
		/// </summary>
		public static void test_trUploadState()
		{
			int ret;

			string stationNumber = "";
			int processLayer = 0;
			string serialNumberRef = "";
			string serialNumberRefPos = "";
			int serialNumberState = 0;
			int duplicateSerialNumber = 0;
			// bookDate is a 64-bit integer and cycleTime a float; both are read from the console
			// like the other inputs.
			long bookDate = 0L;
			float cycleTime = 0.0f;
			String[] serialNumberUploadKeys;
			String[] serialNumberUploadValues;
			String[] serialNumberResultValues;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("processLayer (int): "));
			processLayer = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRefPos (String): "));
			serialNumberRefPos = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberState (int): "));
			serialNumberState = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("duplicateSerialNumber (int): "));
			duplicateSerialNumber = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("bookDate (long): "));
			// long.Parse accepts any whole number in the 64-bit range; this code applies no date
			// conversion.
			bookDate = long.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("cycleTime (float): "));
			// float.Parse follows the current culture, so the decimal separator depends on system
			// settings; e.g. 1.5 may parse where 1,5 fails, or the other way round.
			cycleTime = float.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for serialNumberUploadKeys: "));
			// Keys and values each get their own size prompt and are read one after the other, all
			// keys first.
			int serialNumberUploadKeysSize = int.Parse(getInput());
			serialNumberUploadKeys = new String[serialNumberUploadKeysSize];
			for (int i = 0; i < serialNumberUploadKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberUploadKeys[" + i + "] (String): "));
				serialNumberUploadKeys[i] = getInput();
			}
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for serialNumberUploadValues: "));
			// Nothing here compares this size with the key count; e.g. 2 keys and 1 value are sent
			// exactly as entered.
			int serialNumberUploadValuesSize = int.Parse(getInput());
			serialNumberUploadValues = new String[serialNumberUploadValuesSize];
			for (int i = 0; i < serialNumberUploadValuesSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberUploadValues[" + i + "] (String): "));
				serialNumberUploadValues[i] = getInput();
			}

			// Two input arrays go in and one array, serialNumberResultValues, comes back as an out
			// parameter.
			ret = imsapi.trUploadState(sessionContext, stationNumber, processLayer, serialNumberRef, serialNumberRefPos, serialNumberState, duplicateSerialNumber, bookDate, cycleTime, serialNumberUploadKeys, serialNumberUploadValues, out serialNumberResultValues);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				// Only the returned array is printed; the uploaded keys and values are not echoed.
				for (int i = 0; serialNumberResultValues != null && i < serialNumberResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberResultValues[" + i + "]: ") + "<" + serialNumberResultValues[i] + ">");
				}
			}
		}


		/// <summary>
		/// Requests a batch of serial numbers for a work order and part number through
		/// trGetNextSerialNumber and prints each returned record.
		/// </summary>
		public static void test_trGetNextSerialNumber()
		{
			int ret;

			string stationNumber = "";
			string workOrderNumber = "";
			string partNumber = "";
			int numberOfRecords = 0;
			SerialNumberData[] serialNumberArray;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("workOrderNumber (String): "));
			workOrderNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("partNumber (String): "));
			partNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("numberOfRecords (int): "));
			// numberOfRecords is passed as typed; this code sets no bounds on it.
			numberOfRecords = int.Parse(getInput());

			// The returned array comes back as an out parameter and may hold a different count
			// than requested; the loop prints whatever length it has.
			ret = imsapi.trGetNextSerialNumber(sessionContext, stationNumber, workOrderNumber, partNumber, numberOfRecords, out serialNumberArray);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				// Each record prints three lines, using the same fields as the reference lookup
				// test.
				for (int i = 0; serialNumberArray != null && i < serialNumberArray.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumber: ") + "<" + serialNumberArray[i].serialNumber + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumberPos: ") + "<" + serialNumberArray[i].serialNumberPos + ">");
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberArray[" + i + "].serialNumberOld: ") + "<" + serialNumberArray[i].serialNumberOld + ">");
				}
			}
		}


		/// <summary>
		/// Uploads a state together with measurement, failure and failure-slip data in a single
		/// trUploadFailureAndResultData call; each of the three groups is a key array plus a value
		/// array and has its own out array of results.
		/// </summary>
		public static void test_trUploadFailureAndResultData()
		{
			int ret;

			string stationNumber = "";
			int processLayer = 0;
			string serialNumberRef = "";
			string serialNumberRefPos = "";
			int serialNumberState = 0;
			int duplicateSerialNumber = 0;
			// cycleTime is declared and prompted before bookDate here, the reverse of the
			// upload-state test, matching the argument order of this call.
			float cycleTime = 0.0f;
			long bookDate = 0L;
			String[] measureKeys;
			String[] measureValues;
			String[] measureResultValues;
			String[] failureKeys;
			String[] failureValues;
			String[] failureResultValues;
			String[] failureSlipKeys;
			String[] failureSlipValues;
			String[] failureSlipResultValues;

			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("processLayer (int): "));
			processLayer = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberRefPos (String): "));
			serialNumberRefPos = getInput();
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("serialNumberState (int): "));
			serialNumberState = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("duplicateSerialNumber (int): "));
			duplicateSerialNumber = int.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("cycleTime (float): "));
			// float.Parse follows the current culture, so the decimal separator typed must match
			// system settings.
			cycleTime = float.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("bookDate (long): "));
			bookDate = long.Parse(getInput());
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for measureKeys: "));
			// Six arrays are read in a fixed order: measure keys, measure values, failure keys,
			// failure values, slip keys, slip values, each after its own size prompt.
			int measureKeysSize = int.Parse(getInput());
			measureKeys = new String[measureKeysSize];
			for (int i = 0; i < measureKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("measureKeys[" + i + "] (String): "));
				measureKeys[i] = getInput();
			}
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for measureValues: "));
			// No size is checked against its matching key count; each of the six arrays is sent at
			// the length entered.
			int measureValuesSize = int.Parse(getInput());
			measureValues = new String[measureValuesSize];
			for (int i = 0; i < measureValuesSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("measureValues[" + i + "] (String): "));
				measureValues[i] = getInput();
			}
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for failureKeys: "));
			int failureKeysSize = int.Parse(getInput());
			failureKeys = new String[failureKeysSize];
			for (int i = 0; i < failureKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("failureKeys[" + i + "] (String): "));
				failureKeys[i] = getInput();
			}
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for failureValues: "));
			int failureValuesSize = int.Parse(getInput());
			failureValues = new String[failureValuesSize];
			for (int i = 0; i < failureValuesSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("failureValues[" + i + "] (String): "));
				failureValues[i] = getInput();
			}
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for failureSlipKeys: "));
			// A size of 0 for both slip arrays sends empty arrays; the call is still made with
			// them.
			int failureSlipKeysSize = int.Parse(getInput());
			failureSlipKeys = new String[failureSlipKeysSize];
			for (int i = 0; i < failureSlipKeysSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("failureSlipKeys[" + i + "] (String): "));
				failureSlipKeys[i] = getInput();
			}
			Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("Enter size for failureSlipValues: "));
			int failureSlipValuesSize = int.Parse(getInput());
			failureSlipValues = new String[failureSlipValuesSize];
			for (int i = 0; i < failureSlipValuesSize; i++)
			{
				Console.Write(IMSApiDotNetTestclientBase.fillWithSpace("failureSlipValues[" + i + "] (String): "));
				failureSlipValues[i] = getInput();
			}

			// Each key and value pair is followed by its own out array in the argument list, so
			// the three result arrays come back separately.
			ret = imsapi.trUploadFailureAndResultData(sessionContext, stationNumber, processLayer, serialNumberRef, serialNumberRefPos, serialNumberState, duplicateSerialNumber, cycleTime, bookDate, measureKeys, measureValues, out measureResultValues, failureKeys, failureValues, out failureResultValues, failureSlipKeys, failureSlipValues, out failureSlipResultValues);
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else {
				Console.WriteLine();
				Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("result value: ") + "<" + ret + ">");
				// The three loops test for null on their own, so a null measure result does not
				// stop failure or slip results from printing.
				for (int i = 0; measureResultValues != null && i < measureResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("measureResultValues[" + i + "]: ") + "<" + measureResultValues[i] + ">");
				}
				for (int i = 0; failureResultValues != null && i < failureResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("failureResultValues[" + i + "]: ") + "<" + failureResultValues[i] + ">");
				}
				// Slip results are printed last, after the measure and failure results.
				for (int i = 0; failureSlipResultValues != null && i < failureSlipResultValues.Length; i++)
				{
					Console.WriteLine(IMSApiDotNetTestclientBase.fillWithSpace("failureSlipResultValues[" + i + "]: ") + "<" + failureSlipResultValues[i] + ">");
				}
			}
		}
	}
}
