/*
 * Interactive console tests for the station-condition, message-type, log, condition-code,
 * user-registration and detection-point calls of the imsapi client. Each static method prompts for
 * its inputs in a fixed order and then makes one imsapi call with the shared sessionContext.
 * Scalars are read directly, and each array is read as a size followed by that many elements;
 * KeyValue elements take a key and then a value. Any non-RC_OK return code goes to printErrorText.
 * Otherwise the method prints the code and every element of an output array, bracketed as <value>.
 * Nothing catches parse errors, so malformed numeric input ends the method before the API is
 * reached.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;

////////////////////////////////////////////////////////////////////////

namespace com.daltenor.mes.imsapi.client.dotnet
{
	//*****************************************************************************

	partial class Testclient:IMSApiDotNetTestclientBase
	{

	  //-----------------------------------------------------------------------
	  // test_mdcGetStationConditionsByFilter():

	  public static void test_mdcGetStationConditionsByFilter() {

	    // The prompts are the station number and object type, then six string filter arrays, one
	    // KeyValue filter and the result keys. Scripted input must follow exactly this order,
	    // since every getInput call consumes the next entry.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("objectType (int): "));
	    // int.Parse throws FormatException on non-numeric text and OverflowException outside the
	    // Int32 range. Neither is caught here, so the method aborts before the API call.
	    int objectTypeInt = int.Parse(getInput());

	    Console.Write(fillWithSpace("Enter size for stationArray: "));
	    int tmpstationArraySize;
	    // A size of 0 skips the element loop and produces an empty, non-null array, which is what
	    // the API then receives. A negative size passes int.Parse but makes the array allocation
	    // below throw OverflowException.
	    tmpstationArraySize = int.Parse(getInput());
	    string[] stationArrayString = new string[tmpstationArraySize];
	    // For example, entering 2 and then S1 and S2 leaves stationArrayString holding {"S1",
	    // "S2"}, with prompts labelled stationArray[0] and stationArray[1].
	    for (int i = 0; i < tmpstationArraySize; i++) {
	            Console.Write(fillWithSpace("stationArray[" + i + "] (String): "));
	      stationArrayString[i] = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for conditionCodeArray: "));
	    int tmpconditionCodeArraySize;
	    tmpconditionCodeArraySize = int.Parse(getInput());
	    string[] conditionCodeArrayString = new string[tmpconditionCodeArraySize];
	    for (int i = 0; i < tmpconditionCodeArraySize; i++) {
	            Console.Write(fillWithSpace("conditionCodeArray[" + i + "] (String): "));
	      conditionCodeArrayString[i] = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for conditionTypeArray: "));
	    int tmpconditionTypeArraySize;
	    tmpconditionTypeArraySize = int.Parse(getInput());
	    string[] conditionTypeArrayString = new string[tmpconditionTypeArraySize];
	    for (int i = 0; i < tmpconditionTypeArraySize; i++) {
	            Console.Write(fillWithSpace("conditionTypeArray[" + i + "] (String): "));
	      conditionTypeArrayString[i] = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for messageTypeArray: "));
	    int tmpmessageTypeArraySize;
	    tmpmessageTypeArraySize = int.Parse(getInput());
	    string[] messageTypeArrayString = new string[tmpmessageTypeArraySize];
	    for (int i = 0; i < tmpmessageTypeArraySize; i++) {
	            Console.Write(fillWithSpace("messageTypeArray[" + i + "] (String): "));
	      messageTypeArrayString[i] = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for detectionPointArray: "));
	    int tmpdetectionPointArraySize;
	    tmpdetectionPointArraySize = int.Parse(getInput());
	    string[] detectionPointArrayString = new string[tmpdetectionPointArraySize];
	    for (int i = 0; i < tmpdetectionPointArraySize; i++) {
	            Console.Write(fillWithSpace("detectionPointArray[" + i + "] (String): "));
	      detectionPointArrayString[i] = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for resourceArray: "));
	    int tmpresourceArraySize;
	    tmpresourceArraySize = int.Parse(getInput());
	    string[] resourceArrayString = new string[tmpresourceArraySize];
	    for (int i = 0; i < tmpresourceArraySize; i++) {
	            Console.Write(fillWithSpace("resourceArray[" + i + "] (String): "));
	      resourceArrayString[i] = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for conditionResultFilter: "));
	    int tmpconditionResultFilterSize;
	    tmpconditionResultFilterSize = int.Parse(getInput());
	    // new KeyValue[n] holds only null references, so each slot is constructed inside the loop
	    // before its key and value fields are assigned. Skipping that step would throw
	    // NullReferenceException on the first assignment.
	    KeyValue[] conditionResultFilterArray = new KeyValue[tmpconditionResultFilterSize];
	    for (int i = 0; i < tmpconditionResultFilterSize; i++) {
	      conditionResultFilterArray[i] = new KeyValue();
	            Console.Write(fillWithSpace("conditionResultFilter[" + i + "] .key (String): "));
	      conditionResultFilterArray[i].key = getInput();
	            Console.Write(fillWithSpace("conditionResultFilter[" + i + "] .value (String): "));
	      conditionResultFilterArray[i].value = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for conditionResultKeys: "));
	    int tmpconditionResultKeysSize;
	    tmpconditionResultKeysSize = int.Parse(getInput());
	    string[] conditionResultKeysString = new string[tmpconditionResultKeysSize];
	    for (int i = 0; i < tmpconditionResultKeysSize; i++) {
	            Console.Write(fillWithSpace("conditionResultKeys[" + i + "] (String): "));
	      conditionResultKeysString[i] = getInput();
	    }

	    // result stays unassigned until the API call, and that call is the only place it is set.
	    int result;
	    // The output array must be definitely assigned before it can be passed by ref, so it
	    // starts as null and is filled only by the API.
	    string[] conditionResultValuesString = null;
	    result = imsapi.mdcGetStationConditionsByFilter(sessionContext, stationNumberString, objectTypeInt, stationArrayString, conditionCodeArrayString, conditionTypeArrayString, messageTypeArrayString, detectionPointArrayString, resourceArrayString, conditionResultFilterArray, conditionResultKeysString, ref conditionResultValuesString);

	    // Only RC_OK counts as success. Any other code is handed to printErrorText, and the output
	    // array is then not printed, even if the call set it.
	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      // The success code itself is echoed so the console log shows which value RC_OK has.
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // The null test sits in the loop condition, so a null output prints nothing instead of
	      // throwing, and an empty array also prints nothing. If the API returns three values, the
	      // lines conditionResultValues[0] through [2] appear in returned order.
	      for (int i = 0;(conditionResultValuesString != null)&&(i < conditionResultValuesString.Length); i++){
		Console.WriteLine(fillWithSpace("conditionResultValues[" + i + "]: ") + "<" + conditionResultValuesString[i] + ">");
	      }
	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcGetMessageType():

	  public static void test_mdcGetMessageType() {

	    // Reads the station number, a KeyValue filter and the message-type result keys, then
	    // passes them to mdcGetMessageType. The values come back flat in one string array.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("Enter size for messageTypeFilter: "));
	    int tmpmessageTypeFilterSize;
	    tmpmessageTypeFilterSize = int.Parse(getInput());
	    // As with every KeyValue array in this file, a size of 0 sends an empty filter rather than
	    // null.
	    KeyValue[] messageTypeFilterArray = new KeyValue[tmpmessageTypeFilterSize];
	    for (int i = 0; i < tmpmessageTypeFilterSize; i++) {
	      messageTypeFilterArray[i] = new KeyValue();
	            Console.Write(fillWithSpace("messageTypeFilter[" + i + "] .key (String): "));
	      messageTypeFilterArray[i].key = getInput();
	            Console.Write(fillWithSpace("messageTypeFilter[" + i + "] .value (String): "));
	      messageTypeFilterArray[i].value = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for messageTypeResultKeys: "));
	    int tmpmessageTypeResultKeysSize;
	    tmpmessageTypeResultKeysSize = int.Parse(getInput());
	    string[] messageTypeResultKeysString = new string[tmpmessageTypeResultKeysSize];
	    for (int i = 0; i < tmpmessageTypeResultKeysSize; i++) {
	            Console.Write(fillWithSpace("messageTypeResultKeys[" + i + "] (String): "));
	      messageTypeResultKeysString[i] = getInput();
	    }

	    int result;
	    // The array is null before the call and filled through ref only by mdcGetMessageType.
	    string[] messageTypeResultValuesString = null;
	    result = imsapi.mdcGetMessageType(sessionContext, stationNumberString, messageTypeFilterArray, messageTypeResultKeysString, ref messageTypeResultValuesString);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // Each returned value is printed on its own line with its index, and a null or empty
	      // result prints no lines.
	      for (int i = 0;(messageTypeResultValuesString != null)&&(i < messageTypeResultValuesString.Length); i++){
		Console.WriteLine(fillWithSpace("messageTypeResultValues[" + i + "]: ") + "<" + messageTypeResultValuesString[i] + ">");
	      }
	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcCreateLog():

	  public static void test_mdcCreateLog() {

	    // Reads a station number, two long dates, a subject, a text and a forLine flag, and passes
	    // them unchanged to mdcCreateLog. The call has no output array.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("startDate (long): "));
	    // Both dates are parsed as Int64 and forwarded as entered. Their unit and the ordering
	    // between them are left to the API.
	    long startDateLong = long.Parse(getInput());

	    Console.Write(fillWithSpace("endDate (long): "));
	    long endDateLong = long.Parse(getInput());

	    Console.Write(fillWithSpace("subject (String): "));
	    string subjectString = getInput();

	    Console.Write(fillWithSpace("text (String): "));
	    string textString = getInput();

	    Console.Write(fillWithSpace("forLine (int): "));
	    // forLine is parsed as an int and passed through without range checks, so any Int32 value
	    // reaches the API.
	    int forLineInt = int.Parse(getInput());

	    int result;
	    // Only the return code comes back from this call, so on success the printout is just the
	    // result value line.
	    result = imsapi.mdcCreateLog(sessionContext, stationNumberString, startDateLong, endDateLong, subjectString, textString, forLineInt);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcGetLog():

	  public static void test_mdcGetLog() {

	    // Reads a station number and a from/to date pair as longs, then lists the MdcLog entries
	    // that mdcGetLog returns.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("fromDate (long): "));
	    long fromDateLong = long.Parse(getInput());

	    Console.Write(fillWithSpace("toDate (long): "));
	    // long.Parse throws on non-numeric or out-of-range input, ending the test before the query
	    // is sent.
	    long toDateLong = long.Parse(getInput());

	    int result;
	    // Unlike the string-array outputs elsewhere in this file, this output is an array of
	    // MdcLog objects, filled through ref.
	    MdcLog[] logArrayMdcLog = null;
	    result = imsapi.mdcGetLog(sessionContext, stationNumberString, fromDateLong, toDateLong, ref logArrayMdcLog);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // Each entry prints four lines: startDate, endDate, subject and txt. Two returned
	      // entries therefore yield eight lines, grouped by index.
	      for (int i = 0;(logArrayMdcLog != null)&&(i < logArrayMdcLog.Length); i++){
		Console.WriteLine(fillWithSpace("logArray[" + i + "].startDate: ") + "<" + logArrayMdcLog[i].startDate + ">");
		Console.WriteLine(fillWithSpace("logArray[" + i + "].endDate: ") + "<" + logArrayMdcLog[i].endDate + ">");
		Console.WriteLine(fillWithSpace("logArray[" + i + "].subject: ") + "<" + logArrayMdcLog[i].subject + ">");
		Console.WriteLine(fillWithSpace("logArray[" + i + "].txt: ") + "<" + logArrayMdcLog[i].txt + ">");
	      }
	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcGetConditionCodes():

	  public static void test_mdcGetConditionCodes() {

	    // Queries condition codes for a station with a KeyValue filter and a list of result keys,
	    // then prints the flat value array.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("Enter size for conditionCodeFilter: "));
	    int tmpconditionCodeFilterSize;
	    tmpconditionCodeFilterSize = int.Parse(getInput());
	    // Each filter pair is entered as key then value, so two pairs take four inputs after the
	    // size.
	    KeyValue[] conditionCodeFilterArray = new KeyValue[tmpconditionCodeFilterSize];
	    for (int i = 0; i < tmpconditionCodeFilterSize; i++) {
	      conditionCodeFilterArray[i] = new KeyValue();
	            Console.Write(fillWithSpace("conditionCodeFilter[" + i + "] .key (String): "));
	      conditionCodeFilterArray[i].key = getInput();
	            Console.Write(fillWithSpace("conditionCodeFilter[" + i + "] .value (String): "));
	      conditionCodeFilterArray[i].value = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for conditionCodeResultKeys: "));
	    int tmpconditionCodeResultKeysSize;
	    tmpconditionCodeResultKeysSize = int.Parse(getInput());
	    string[] conditionCodeResultKeysString = new string[tmpconditionCodeResultKeysSize];
	    for (int i = 0; i < tmpconditionCodeResultKeysSize; i++) {
	            Console.Write(fillWithSpace("conditionCodeResultKeys[" + i + "] (String): "));
	      conditionCodeResultKeysString[i] = getInput();
	    }

	    int result;
	    // The array is filled through ref by mdcGetConditionCodes and stays null if the call
	    // leaves it untouched.
	    string[] conditionCodeResultValuesString = null;
	    result = imsapi.mdcGetConditionCodes(sessionContext, stationNumberString, conditionCodeFilterArray, conditionCodeResultKeysString, ref conditionCodeResultValuesString);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // A null or empty result prints no lines after the result value.
	      for (int i = 0;(conditionCodeResultValuesString != null)&&(i < conditionCodeResultValuesString.Length); i++){
		Console.WriteLine(fillWithSpace("conditionCodeResultValues[" + i + "]: ") + "<" + conditionCodeResultValuesString[i] + ">");
	      }
	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcCreateConditionCode():

	  public static void test_mdcCreateConditionCode() {

	    // Creates a condition code from nine scalar strings and two string arrays. The call
	    // returns only a code, so the success output is just the result value.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("conditionClass (String): "));
	    string conditionClassString = getInput();

	    Console.Write(fillWithSpace("conditionGroup (String): "));
	    string conditionGroupString = getInput();

	    Console.Write(fillWithSpace("conditionCode (String): "));
	    string conditionCodeString = getInput();

	    Console.Write(fillWithSpace("conditionName (String): "));
	    string conditionNameString = getInput();

	    Console.Write(fillWithSpace("conditionDesc (String): "));
	    string conditionDescString = getInput();

	    Console.Write(fillWithSpace("conditionCause (String): "));
	    string conditionCauseString = getInput();

	    Console.Write(fillWithSpace("conditionType (String): "));
	    string conditionTypeString = getInput();

	    Console.Write(fillWithSpace("colorRGB (String): "));
	    // colorRGB is read as a plain string and not parsed or validated here, so its format is
	    // left to the API.
	    string colorRGBString = getInput();

	    Console.Write(fillWithSpace("Enter size for stationNumbers: "));
	    int tmpstationNumbersSize;
	    // The station and line arrays each get their own size prompt. Either can be empty, for
	    // example size 0 for lineNumbers and 1 for stationNumbers.
	    tmpstationNumbersSize = int.Parse(getInput());
	    string[] stationNumbersString = new string[tmpstationNumbersSize];
	    for (int i = 0; i < tmpstationNumbersSize; i++) {
	            Console.Write(fillWithSpace("stationNumbers[" + i + "] (String): "));
	      stationNumbersString[i] = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for lineNumbers: "));
	    int tmplineNumbersSize;
	    tmplineNumbersSize = int.Parse(getInput());
	    string[] lineNumbersString = new string[tmplineNumbersSize];
	    for (int i = 0; i < tmplineNumbersSize; i++) {
	            Console.Write(fillWithSpace("lineNumbers[" + i + "] (String): "));
	      lineNumbersString[i] = getInput();
	    }

	    int result;
	    // All eleven inputs go to mdcCreateConditionCode in the order they were prompted, after
	    // sessionContext.
	    result = imsapi.mdcCreateConditionCode(sessionContext, stationNumberString, conditionClassString, conditionGroupString, conditionCodeString, conditionNameString, conditionDescString, conditionCauseString, conditionTypeString, colorRGBString, stationNumbersString, lineNumbersString);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcRegisterUserAtLine():

	  public static void test_mdcRegisterUserAtLine() {

	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    // Reads a station number, user id, password, registration type and booking date, then
	    // calls mdcRegisterUserAtLine.
	    Console.Write(fillWithSpace("userId (String): "));
	    string userIdString = getInput();

	    Console.Write(fillWithSpace("password (String): "));
	    // The password is the only input in this file read through getInputNoEcho instead of
	    // getInput.
	    string passwordString = getInputNoEcho();

	    Console.Write(fillWithSpace("registrationType (int): "));
	    // registrationType is parsed as an int and passed as entered, with no check against a set
	    // of allowed values here.
	    int registrationTypeInt = int.Parse(getInput());

	    Console.Write(fillWithSpace("bookDate (long): "));
	    // bookDate is parsed as a long and forwarded unchanged to the registration call.
	    long bookDateLong = long.Parse(getInput());

	    int result;
	    // On success only the return code is printed, because this call has no output array.
	    result = imsapi.mdcRegisterUserAtLine(sessionContext, stationNumberString, userIdString, passwordString, registrationTypeInt, bookDateLong);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcGetRegisteredUser():

	  public static void test_mdcGetRegisteredUser() {

	    // Looks up registered users at a station through a KeyValue filter and requested keys,
	    // printing the returned values by index.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("Enter size for mdcGetRegisteredUserFilter: "));
	    int tmpmdcGetRegisteredUserFilterSize;
	    tmpmdcGetRegisteredUserFilterSize = int.Parse(getInput());
	    // The filter and the key list use separate size prompts, so either can be empty
	    // independently.
	    KeyValue[] mdcGetRegisteredUserFilterArray = new KeyValue[tmpmdcGetRegisteredUserFilterSize];
	    for (int i = 0; i < tmpmdcGetRegisteredUserFilterSize; i++) {
	      mdcGetRegisteredUserFilterArray[i] = new KeyValue();
	            Console.Write(fillWithSpace("mdcGetRegisteredUserFilter[" + i + "] .key (String): "));
	      mdcGetRegisteredUserFilterArray[i].key = getInput();
	            Console.Write(fillWithSpace("mdcGetRegisteredUserFilter[" + i + "] .value (String): "));
	      mdcGetRegisteredUserFilterArray[i].value = getInput();
	    }

	    Console.Write(fillWithSpace("Enter size for mdcGetRegisteredUserKeys: "));
	    int tmpmdcGetRegisteredUserKeysSize;
	    tmpmdcGetRegisteredUserKeysSize = int.Parse(getInput());
	    string[] mdcGetRegisteredUserKeysString = new string[tmpmdcGetRegisteredUserKeysSize];
	    for (int i = 0; i < tmpmdcGetRegisteredUserKeysSize; i++) {
	            Console.Write(fillWithSpace("mdcGetRegisteredUserKeys[" + i + "] (String): "));
	      mdcGetRegisteredUserKeysString[i] = getInput();
	    }

	    int result;
	    string[] mdcGetRegisteredUserValuesString = null;
	    // The values array is null before the call and is set only by mdcGetRegisteredUser.
	    result = imsapi.mdcGetRegisteredUser(sessionContext, stationNumberString, mdcGetRegisteredUserFilterArray, mdcGetRegisteredUserKeysString, ref mdcGetRegisteredUserValuesString);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // The null and length checks in the loop condition keep a missing result from throwing.
	      for (int i = 0;(mdcGetRegisteredUserValuesString != null)&&(i < mdcGetRegisteredUserValuesString.Length); i++){
		Console.WriteLine(fillWithSpace("mdcGetRegisteredUserValues[" + i + "]: ") + "<" + mdcGetRegisteredUserValuesString[i] + ">");
	      }
	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcUploadDetectionPoint():

	  public static void test_mdcUploadDetectionPoint() {

	    // Uploads a detection point as parallel arrays of keys and values, then prints any values
	    // the API sends back.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("Enter size for detectionPointKeys: "));
	    int tmpdetectionPointKeysSize;
	    tmpdetectionPointKeysSize = int.Parse(getInput());
	    string[] detectionPointKeysString = new string[tmpdetectionPointKeysSize];
	    for (int i = 0; i < tmpdetectionPointKeysSize; i++) {
	            Console.Write(fillWithSpace("detectionPointKeys[" + i + "] (String): "));
	      detectionPointKeysString[i] = getInput();
	    }

	    // The values array has its own size prompt, and nothing here requires it to match the key
	    // count. Entering 3 keys and 2 values sends both arrays as entered, so pairing and
	    // mismatches are left to the API.
	    Console.Write(fillWithSpace("Enter size for detectionPointValues: "));
	    int tmpdetectionPointValuesSize;
	    tmpdetectionPointValuesSize = int.Parse(getInput());
	    string[] detectionPointValuesString = new string[tmpdetectionPointValuesSize];
	    for (int i = 0; i < tmpdetectionPointValuesSize; i++) {
	            Console.Write(fillWithSpace("detectionPointValues[" + i + "] (String): "));
	      detectionPointValuesString[i] = getInput();
	    }

	    int result;
	    string[] detectionPointResultValuesString = null;
	    // Both arrays and the ref output go to mdcUploadDetectionPoint in one call.
	    result = imsapi.mdcUploadDetectionPoint(sessionContext, stationNumberString, detectionPointKeysString, detectionPointValuesString, ref detectionPointResultValuesString);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // Returned values are printed in array order, and a null or empty result prints no
	      // lines.
	      for (int i = 0;(detectionPointResultValuesString != null)&&(i < detectionPointResultValuesString.Length); i++){
		Console.WriteLine(fillWithSpace("detectionPointResultValues[" + i + "]: ") + "<" + detectionPointResultValuesString[i] + ">");
	      }
	    }
	  }


	  //-----------------------------------------------------------------------
	  // test_mdcUpdateStationCondition():

	  public static void test_mdcUpdateStationCondition() {

	    // Updates one station condition, identified by object type and a long conditionId, using
	    // KeyValue update pairs. It then prints the values the call returns.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("objectType (int): "));
	    int objectTypeInt = int.Parse(getInput());

	    Console.Write(fillWithSpace("conditionId (long): "));
	    // conditionId is parsed as Int64, so ids beyond the Int32 range are accepted here.
	    long conditionIdLong = long.Parse(getInput());

	    Console.Write(fillWithSpace("Enter size for stationConditionUpdateKeys: "));
	    int tmpstationConditionUpdateKeysSize;
	    tmpstationConditionUpdateKeysSize = int.Parse(getInput());
	    // Each update pair is constructed before assignment, because the array starts with null
	    // slots.
	    KeyValue[] stationConditionUpdateKeysArray = new KeyValue[tmpstationConditionUpdateKeysSize];
	    for (int i = 0; i < tmpstationConditionUpdateKeysSize; i++) {
	      stationConditionUpdateKeysArray[i] = new KeyValue();
	            Console.Write(fillWithSpace("stationConditionUpdateKeys[" + i + "] .key (String): "));
	      stationConditionUpdateKeysArray[i].key = getInput();
	            Console.Write(fillWithSpace("stationConditionUpdateKeys[" + i + "] .value (String): "));
	      stationConditionUpdateKeysArray[i].value = getInput();
	    }

	    int result;
	    string[] stationConditionResultValuesString = null;
	    // The object type, condition id and update pairs go to mdcUpdateStationCondition together,
	    // and results come back through the ref array.
	    result = imsapi.mdcUpdateStationCondition(sessionContext, stationNumberString, objectTypeInt, conditionIdLong, stationConditionUpdateKeysArray, ref stationConditionResultValuesString);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // A null or empty output prints nothing beyond the result value.
	      for (int i = 0;(stationConditionResultValuesString != null)&&(i < stationConditionResultValuesString.Length); i++){
		Console.WriteLine(fillWithSpace("stationConditionResultValues[" + i + "]: ") + "<" + stationConditionResultValuesString[i] + ">");
	      }
	    }
	  }

	  //-----------------------------------------------------------------------
	  // test_mdcCreateLogData():

	  public static void test_mdcCreateLogData() {

	    // Creates station log data from a subject, a forLine int and parallel key and value
	    // arrays, then prints the returned values.
	    Console.Write(fillWithSpace("stationNumber (String): "));
	    string stationNumberString = getInput();

	    Console.Write(fillWithSpace("subject (String): "));
	    string subjectString = getInput();

	    Console.Write(fillWithSpace("forLine (int): "));
	    // forLine is read here as an int, just as in test_mdcCreateLog.
	    int forLineInt = int.Parse(getInput());

	    Console.Write(fillWithSpace("Enter size for stationLogKeys: "));
	    int tmpstationLogKeysSize;
	    tmpstationLogKeysSize = int.Parse(getInput());
	    string[] stationLogKeysString = new string[tmpstationLogKeysSize];
	    for (int i = 0; i < tmpstationLogKeysSize; i++) {
	            Console.Write(fillWithSpace("stationLogKeys[" + i + "] (String): "));
	      stationLogKeysString[i] = getInput();
	    }

	    // The key and value counts are entered separately and are not compared here, so arrays of
	    // unequal length reach the API unchanged.
	    Console.Write(fillWithSpace("Enter size for stationLogValues: "));
	    int tmpstationLogValuesSize;
	    tmpstationLogValuesSize = int.Parse(getInput());
	    string[] stationLogValuesString = new string[tmpstationLogValuesSize];
	    for (int i = 0; i < tmpstationLogValuesSize; i++) {
	            Console.Write(fillWithSpace("stationLogValues[" + i + "] (String): "));
	      stationLogValuesString[i] = getInput();
	    }

	    int result;
	    string[] stationLogResultValuesString = null;
	    // The subject and forLine come before the two arrays in this call, matching the prompt
	    // order.
	    result = imsapi.mdcCreateLogData(sessionContext, stationNumberString, subjectString, forLineInt, stationLogKeysString, stationLogValuesString, ref stationLogResultValuesString);

	    if (result != IMSApi.RC_OK) {
	      printErrorText(result);
	    }
	    else {
	      Console.WriteLine();
	      Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

	      // Each returned value gets its own indexed line, and none are printed when the output is
	      // null or empty.
	      for (int i = 0;(stationLogResultValuesString != null)&&(i < stationLogResultValuesString.Length); i++){
		Console.WriteLine(fillWithSpace("stationLogResultValues[" + i + "]: ") + "<" + stationLogResultValuesString[i] + ">");
	      }
	    }
	  }

	}

	//*****************************************************************************

}
