/*
 * Console drivers for the equipment, rule-set and formula calls of the imsapi service. Each public
 * static method prompts for every argument, reads the answers with getInput, builds the arrays the
 * call needs, and makes one imsapi call with the class-level sessionContext. These methods hold no
 * state of their own: they read imsapi and sessionContext, which this code uses but never assigns.
 * An array is entered as a count followed by one entry per element, and a KeyValue array takes a
 * key and then a value for each element. On Constants.RESULT_OK the return code and every element
 * of each out array are printed between angle brackets. Any other code goes to printErrorText, and
 * the out values are not printed.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.domain.constants;
using com.daltenor.mes.imsapi.domain.service;
using com.daltenor.mes.imsapi.client;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	internal partial class Testclient:IMSApiDotNetTestclientBase
	{
		/// <summary>
		/// Reads a station number, a KeyValue filter list and a list of result keys, then passes
		/// them to equGetSetupEquipmentData. On success it prints each returned value on its own
		/// line.
		/// </summary>
		public static void  test_equGetSetupEquipmentData(){
	   	   // Starts at -1, but the service call always overwrites it before it is tested, so the
	   	   // initial value is never read.
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   KeyValue[] equipmentSetupFilters=null;
		   System.String[] equipmentSetupResultKeys = null;
		   System.String[] equipmentSetupResultValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("Enter size for equipmentSetupFilters: "));
		   // int.Parse throws FormatException for non-numeric text and OverflowException for
		   // values outside the int range. A negative count also stops the method, because
		   // allocating an array with a negative size throws OverflowException. A count of 0 gives
		   // an empty array and skips the loop, so the call receives an empty filter list rather
		   // than null.
		   int equipmentSetupFiltersLength = int.Parse(getInput());
		   equipmentSetupFilters = new KeyValue[equipmentSetupFiltersLength];
		   for (int i=0;i<equipmentSetupFiltersLength; i++){
		      // Each KeyValue is constructed before its key and value are set, one prompt per
		      // field. For a count of 2 the user types four strings in this order: key 0, value 0,
		      // key 1, value 1.
		      equipmentSetupFilters[i] = new KeyValue();
		      Console.Write(fillWithSpace("equipmentSetupFilters["+i+"] .key (String): "));
		      equipmentSetupFilters[i].key = getInput();
		      Console.Write(fillWithSpace("equipmentSetupFilters["+i+"] .value (String): "));
		      equipmentSetupFilters[i].value = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for equipmentSetupResultKeys: "));
		   int equipmentSetupResultKeysLength = int.Parse(getInput());
		   // Entries are stored in typing order, so index i is the answer to the i-th prompt.
		   equipmentSetupResultKeys = new String[equipmentSetupResultKeysLength];
		   for (int i=0;i<equipmentSetupResultKeysLength; i++){
		      Console.Write(fillWithSpace("equipmentSetupResultKeys["+i+"] (String): "));
		      equipmentSetupResultKeys[i] = getInput();
		   }
		
		   // equipmentSetupResultValues is an out argument, so the callee must assign it, but it
		   // may assign null. The print loop below allows for that.
		   result = imsapi.equGetSetupEquipmentData(sessionContext, stationNumber, equipmentSetupFilters, equipmentSetupResultKeys, out equipmentSetupResultValues);
		   if (result == Constants.RESULT_OK){
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      // The null test is part of the loop condition, so a null array prints nothing after
		      // the result line instead of throwing. With three values the loop prints indices 0,
		      // 1 and 2.
		      for (int i=0; equipmentSetupResultValues != null && i < equipmentSetupResultValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("equipmentSetupResultValues["+i+"]: ")+"<"+equipmentSetupResultValues[i]+">");
		      }
		   }
		   else{
		      // For any code other than RESULT_OK, the out array is never read and only the code
		      // is passed to printErrorText.
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Collects station, work order, serial number, part number, process layer and pmGroup as
		/// single values, plus a list of result keys. It calls equGetRequiredEquipmentData and
		/// prints each returned value.
		/// </summary>
		public static void  test_equGetRequiredEquipmentData(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   System.String workOrderNumber = null;
		   System.String serialNumber = null; 
		   System.String partNumber = null;
		   int processLayer = 0;
		   System.String pmGroup = null;
		   System.String[] equipmentResultKeys = null;
		   System.String[] equipmentResultValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("workOrderNumber (String): "));
		   workOrderNumber = getInput();
		
		   Console.Write(fillWithSpace("serialNumber (String): "));
		   serialNumber = getInput();
		
		   Console.Write(fillWithSpace("partNumber (String): "));
		   partNumber = getInput();
		
		   Console.Write(fillWithSpace("processLayer (int): "));
		   // Unlike the string fields, processLayer must parse as an int. An empty line or other
		   // text throws FormatException and ends the method before the service is called, so the
		   // remaining prompts are never shown.
		   processLayer = int.Parse(getInput());
		

		   Console.Write(fillWithSpace("pmGroup (String): "));
		   pmGroup = getInput();
		
		   Console.Write(fillWithSpace("Enter size for equipmentResultKeys: "));
		   int equipmentResultKeysLength = int.Parse(getInput());
		   equipmentResultKeys = new String[equipmentResultKeysLength];
		   for (int i=0;i<equipmentResultKeysLength; i++){
		      Console.Write(fillWithSpace("equipmentResultKeys["+i+"] (String): "));
		      equipmentResultKeys[i] = getInput();
		   }
		
		   // Arguments go out in the same order they were prompted, followed by the result keys
		   // and the out array.
		   result = imsapi.equGetRequiredEquipmentData(sessionContext, stationNumber, workOrderNumber, serialNumber, partNumber, processLayer, pmGroup, equipmentResultKeys, out equipmentResultValues);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      // Guarded the same way as the other drivers, so a null out array just prints nothing
		      // after the result line.
		      for (int i=0; equipmentResultValues != null && i < equipmentResultValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("equipmentResultValues["+i+"]: ")+"<"+equipmentResultValues[i]+">");
		      }
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Same prompt, call and print sequence as the setup-data driver, but it calls
		/// equGetRequiredEquipmentDetail with a KeyValue filter list and a list of result keys.
		/// </summary>
		public static void  test_equGetRequiredEquipmentDetail(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   KeyValue[] requiredEquipmentFilterKeys = null;
		   System.String[] requiredEquipmentResultKeys = null;
		   System.String[] equipmentResultValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("Enter size for requiredEquipmentFilterKeys: "));
		   int requiredEquipmentFilterKeysLength = int.Parse(getInput());
		   // The filter array is sized from the typed count, and a pair is read for each slot
		   // before the result keys are requested.
		   requiredEquipmentFilterKeys = new KeyValue[requiredEquipmentFilterKeysLength];
		   for (int i=0;i<requiredEquipmentFilterKeysLength; i++){
		      requiredEquipmentFilterKeys[i] = new KeyValue();
		      Console.Write(fillWithSpace("requiredEquipmentFilterKeys["+i+"] .key (String): "));
		      requiredEquipmentFilterKeys[i].key = getInput();
		      Console.Write(fillWithSpace("requiredEquipmentFilterKeys["+i+"] .value (String): "));
		      requiredEquipmentFilterKeys[i].value = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for requiredEquipmentResultKeys: "));
		   int requiredEquipmentResultKeysLength = int.Parse(getInput());
		   requiredEquipmentResultKeys = new String[requiredEquipmentResultKeysLength];
		   for (int i=0;i<requiredEquipmentResultKeysLength; i++){
		      Console.Write(fillWithSpace("requiredEquipmentResultKeys["+i+"] (String): "));
		      requiredEquipmentResultKeys[i] = getInput();
		   }
		
		   // The out value lands in equipmentResultValues, the local that is printed below.
		   result = imsapi.equGetRequiredEquipmentDetail(sessionContext, stationNumber, requiredEquipmentFilterKeys, requiredEquipmentResultKeys, out equipmentResultValues);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      for (int i=0; equipmentResultValues != null && i < equipmentResultValues.Length; ++i)
		      {
		      	// The printed label is requiredEquipmentResultValues, which differs from the local
		      	// variable name. Only the label text is affected.
		      	Console.WriteLine(fillWithSpace("requiredEquipmentResultValues["+i+"]: ")+"<"+equipmentResultValues[i]+">");
		      }
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Reads station, work order, serial number and process layer, then passes them to
		/// equRemoveEquipment. The call has no out value, so success prints only the return code.
		/// </summary>
		public static void  test_equRemoveEquipment(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   System.String workOrderNumber = null;
		   System.String serialNumber = null;
		   int processLayer = 0;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("workOrderNumber (String): "));
		   workOrderNumber = getInput();
		
		   Console.Write(fillWithSpace("serialNumber (String): "));
		   serialNumber = getInput();
		
		   Console.Write(fillWithSpace("processLayer (int): "));
		   // A non-integer entry here throws before equRemoveEquipment is reached, so nothing is
		   // sent to the service.
		   processLayer = int.Parse(getInput());
		
		   result = imsapi.equRemoveEquipment(sessionContext, stationNumber, workOrderNumber, serialNumber, processLayer);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Sends station, equipment number, equipment index and location to equSetLocation and
		/// prints the return code on success.
		/// </summary>
		public static void  test_equSetLocation(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   System.String equipmentNo = null;
		   System.String equipmentIndex = null;
		   System.String location = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("equipmentNo (String): "));
		   equipmentNo = getInput();
		
		   Console.Write(fillWithSpace("equipmentIndex (String): "));
		   // equipmentIndex is kept as a String and never parsed, so any text, including an empty
		   // line, is forwarded unchanged.
		   equipmentIndex = getInput();
		
		   Console.Write(fillWithSpace("location (String): "));
		   location = getInput();
		
		   result = imsapi.equSetLocation(sessionContext, stationNumber, equipmentNo, equipmentIndex, location);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Reads a station, a KeyValue filter list and a list of result keys, calls
		/// equGetEquipment, and prints the returned values on success.
		/// </summary>
		public static void  test_equGetEquipment(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   KeyValue[] equipmentGetFilters = null;
		   System.String[] equipmentGetResultKeys = null;
		   System.String[] equipmentGetResultValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("Enter size for equipmentGetFilters: "));
		   int equipmentGetFiltersLength = int.Parse(getInput());
		   // A count of 0 sends an empty filter array. A count of 3 prompts for six strings,
		   // alternating key and value per index.
		   equipmentGetFilters = new KeyValue[equipmentGetFiltersLength];
		   for (int i=0;i<equipmentGetFiltersLength; i++){
		      equipmentGetFilters[i] = new KeyValue();
		      Console.Write(fillWithSpace("equipmentGetFilters["+i+"] .key (String): "));
		      equipmentGetFilters[i].key = getInput();
		      Console.Write(fillWithSpace("equipmentGetFilters["+i+"] .value (String): "));
		      equipmentGetFilters[i].value = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for equipmentGetResultKeys: "));
		   int equipmentGetResultKeysLength = int.Parse(getInput());
		   equipmentGetResultKeys = new String[equipmentGetResultKeysLength];
		   for (int i=0;i<equipmentGetResultKeysLength; i++){
		      Console.Write(fillWithSpace("equipmentGetResultKeys["+i+"] (String): "));
		      equipmentGetResultKeys[i] = getInput();
		   }
		
		   // Filters and result keys are passed in the order entered. The out array may come back
		   // null and is guarded when printed.
		   result = imsapi.equGetEquipment(sessionContext, stationNumber, equipmentGetFilters, equipmentGetResultKeys, out equipmentGetResultValues);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      for (int i=0; equipmentGetResultValues != null && i < equipmentGetResultValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("equipmentGetResultValues["+i+"]: ")+"<"+equipmentGetResultValues[i]+">");
		      }
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Reads a list of keys and a separate list of values, each with its own count, and passes
		/// both to equUpdateEquipment. On success it prints every element of the returned array.
		/// </summary>
		public static void  test_equUpdateEquipment(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   System.String[] equipmentUpdateKeys = null;
		   System.String[] equipmentUpdateValues = null;
		   System.String[] equipmentUpdateResultValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("Enter size for equipmentUpdateKeys: "));
		   int equipmentUpdateKeysLength = int.Parse(getInput());
		   equipmentUpdateKeys = new String[equipmentUpdateKeysLength];
		   for (int i=0;i<equipmentUpdateKeysLength; i++){
		      Console.Write(fillWithSpace("equipmentUpdateKeys["+i+"] (String): "));
		      equipmentUpdateKeys[i] = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for equipmentUpdateValues: "));
		   // The values count is read on its own and is not compared with the keys count. Both
		   // arrays are passed exactly as entered, whatever their lengths.
		   int equipmentUpdateValuesLength = int.Parse(getInput());
		   equipmentUpdateValues = new String[equipmentUpdateValuesLength];
		   for (int i=0;i<equipmentUpdateValuesLength; i++){
		      Console.Write(fillWithSpace("equipmentUpdateValues["+i+"] (String): "));
		      equipmentUpdateValues[i] = getInput();
		   }
		
		   // The out array is printed only on RESULT_OK. On any other code printErrorText receives
		   // the result and the array is not read.
		   result = imsapi.equUpdateEquipment(sessionContext, stationNumber, equipmentUpdateKeys, equipmentUpdateValues, out equipmentUpdateResultValues);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      for (int i=0; equipmentUpdateResultValues != null && i < equipmentUpdateResultValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("equipmentUpdateResultValues["+i+"]: ")+"<"+equipmentUpdateResultValues[i]+">");
		      }
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Same two-list input shape as the update driver, here for equReportQuantity: one list of
		/// keys, one list of values, and an out array of result values.
		/// </summary>
		public static void  test_equReportQuantity(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   System.String[] equReportQuantityKeys = null;
		   System.String[] equReportQuantityValues = null;
		   System.String[] equReportQuantityResultValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("Enter size for equReportQuantityKeys: "));
		   int equReportQuantityKeysLength = int.Parse(getInput());
		   equReportQuantityKeys = new String[equReportQuantityKeysLength];
		   for (int i=0;i<equReportQuantityKeysLength; i++){
		      Console.Write(fillWithSpace("equReportQuantityKeys["+i+"] (String): "));
		      equReportQuantityKeys[i] = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for equReportQuantityValues: "));
		   // As with the keys, a count of 0 produces an empty array rather than null, and each
		   // element takes one prompt.
		   int equReportQuantityValuesLength = int.Parse(getInput());
		   equReportQuantityValues = new String[equReportQuantityValuesLength];
		   for (int i=0;i<equReportQuantityValuesLength; i++){
		      Console.Write(fillWithSpace("equReportQuantityValues["+i+"] (String): "));
		      equReportQuantityValues[i] = getInput();
		   }
		
		   // Keys and values are passed as separate parallel arrays, in typing order.
		   result = imsapi.equReportQuantity(sessionContext, stationNumber, equReportQuantityKeys, equReportQuantityValues, out equReportQuantityResultValues);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      for (int i=0; equReportQuantityResultValues != null && i < equReportQuantityResultValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("equReportQuantityResultValues["+i+"]: ")+"<"+equReportQuantityResultValues[i]+">");
		      }
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Reads a list of upload keys and a separate list of upload values, calls
		/// equCreateEquipment, and prints the returned values on success.
		/// </summary>
		public static void  test_equCreateEquipment(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   System.String[] equipmentUploadKeys = null;
		   System.String[] equipmentUploadValues = null;
		   System.String[] equipmentUploadResultValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("Enter size for equipmentUploadKeys: "));
		   int equipmentUploadKeysLength = int.Parse(getInput());
		   equipmentUploadKeys = new String[equipmentUploadKeysLength];
		   for (int i=0;i<equipmentUploadKeysLength; i++){
		      Console.Write(fillWithSpace("equipmentUploadKeys["+i+"] (String): "));
		      equipmentUploadKeys[i] = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for equipmentUploadValues: "));
		   // The values count is independent of the keys count typed just before it, so a
		   // mismatched pair of lengths is passed on unchanged.
		   int equipmentUploadValuesLength = int.Parse(getInput());
		   equipmentUploadValues = new String[equipmentUploadValuesLength];
		   for (int i=0;i<equipmentUploadValuesLength; i++){
		      Console.Write(fillWithSpace("equipmentUploadValues["+i+"] (String): "));
		      equipmentUploadValues[i] = getInput();
		   }
		
		   // The out array is assigned by the callee and may be null, which the loop below allows
		   // for.
		   result = imsapi.equCreateEquipment(sessionContext, stationNumber, equipmentUploadKeys, equipmentUploadValues, out equipmentUploadResultValues);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      for (int i=0; equipmentUploadResultValues != null && i < equipmentUploadResultValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("equipmentUploadResultValues["+i+"]: ")+"<"+equipmentUploadResultValues[i]+">");
		      }
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Reads station, process layer, rule type, rule set name and a KeyValue property list,
		/// then runs execRuleSet. On success it prints the ruleResult and prio fields of each
		/// returned RuleResult.
		/// </summary>
		public static void  test_execRuleSet(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   int processLayer = 0;
		   System.String ruleType = null;
		   System.String ruleSet = null;
		   KeyValue[] ruleProperties = null;
		   RuleResult[] ruleResults = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("processLayer (int): "));
		   // Parsed before ruleType and ruleSet are prompted, so a bad integer ends the method
		   // before those prompts appear.
		   processLayer = int.Parse(getInput());
		
		   Console.Write(fillWithSpace("ruleType (String): "));
		   ruleType = getInput();
		
		   Console.Write(fillWithSpace("ruleSet (String): "));
		   ruleSet = getInput();
		
		   Console.Write(fillWithSpace("Enter size for ruleProperties: "));
		   int rulePropertiesLength = int.Parse(getInput());
		   // Properties are read as key/value pairs exactly like the filters in the equipment
		   // drivers.
		   ruleProperties = new KeyValue[rulePropertiesLength];
		   for (int i=0;i<rulePropertiesLength; i++){
		      ruleProperties[i] = new KeyValue();
		      Console.Write(fillWithSpace("ruleProperties["+i+"] .key (String): "));
		      ruleProperties[i].key = getInput();
		      Console.Write(fillWithSpace("ruleProperties["+i+"] .value (String): "));
		      ruleProperties[i].value = getInput();
		   }
		
		   // ruleResults is an array of RuleResult objects rather than strings, so printing reads
		   // fields from each element.
		   result = imsapi.execRuleSet(sessionContext, stationNumber, processLayer, ruleType, ruleSet, ruleProperties, out ruleResults);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      for (int i=0; ruleResults != null && i < ruleResults.Length; ++i)
		      {
		      	// Two lines are printed per RuleResult, its ruleResult then its prio. Two results
		      	// therefore give four lines, indexed 0, 0, 1, 1.
		      	Console.WriteLine(fillWithSpace("ruleResults["+i+"].ruleResult: ")+"<"+ruleResults[i].ruleResult+">");
		      	Console.WriteLine(fillWithSpace("ruleResults["+i+"].prio: ")+"<"+ruleResults[i].prio+">");
		      }
		   }
		   else{
		      printErrorText(result);
		   }
		}
		/// <summary>
		/// Drives execFormula, the call with the most arguments here. It reads a KeyValue list of
		/// formula references, then six string lists in order: formula keys, formula values,
		/// parameter keys, parameter values, result keys and missing-parameter keys. On success it
		/// prints both returned arrays.
		/// </summary>
		public static void  test_execFormula(){
	   	   int result = -1;
		
		   System.String stationNumber = null;
		   KeyValue[] formulaReferences = null;
		   System.String[] formulaKeys = null;
		   System.String[] formulaValues = null;
		   System.String[] parameterKeys = null;
		   System.String[] parameterValues = null;
		   System.String[] resultKeys = null;
		   System.String[] resultValues = null;
		   // missingParameterKeys is an input the user fills, while missingParameterValues is
		   // returned by the call.
		   System.String[] missingParameterKeys = null;
		   System.String[] missingParameterValues = null;
		
		
		   Console.Write(fillWithSpace("stationNumber (String): "));
		   stationNumber = getInput();
		
		   Console.Write(fillWithSpace("Enter size for formulaReferences: "));
		   int formulaReferencesLength = int.Parse(getInput());
		   // Each prompted list gets its own count, and none of the counts is compared with
		   // another before the call.
		   formulaReferences = new KeyValue[formulaReferencesLength];
		   for (int i=0;i<formulaReferencesLength; i++){
		      formulaReferences[i] = new KeyValue();
		      Console.Write(fillWithSpace("formulaReferences["+i+"] .key (String): "));
		      formulaReferences[i].key = getInput();
		      Console.Write(fillWithSpace("formulaReferences["+i+"] .value (String): "));
		      formulaReferences[i].value = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for formulaKeys: "));
		   int formulaKeysLength = int.Parse(getInput());
		   formulaKeys = new String[formulaKeysLength];
		   for (int i=0;i<formulaKeysLength; i++){
		      Console.Write(fillWithSpace("formulaKeys["+i+"] (String): "));
		      formulaKeys[i] = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for formulaValues: "));
		   int formulaValuesLength = int.Parse(getInput());
		   formulaValues = new String[formulaValuesLength];
		   for (int i=0;i<formulaValuesLength; i++){
		      Console.Write(fillWithSpace("formulaValues["+i+"] (String): "));
		      formulaValues[i] = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for parameterKeys: "));
		   int parameterKeysLength = int.Parse(getInput());
		   parameterKeys = new String[parameterKeysLength];
		   for (int i=0;i<parameterKeysLength; i++){
		      Console.Write(fillWithSpace("parameterKeys["+i+"] (String): "));
		      parameterKeys[i] = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for parameterValues: "));
		   int parameterValuesLength = int.Parse(getInput());
		   parameterValues = new String[parameterValuesLength];
		   for (int i=0;i<parameterValuesLength; i++){
		      Console.Write(fillWithSpace("parameterValues["+i+"] (String): "));
		      parameterValues[i] = getInput();
		   }
		   Console.Write(fillWithSpace("Enter size for resultKeys: "));
		   int resultKeysLength = int.Parse(getInput());
		   resultKeys = new String[resultKeysLength];
		   for (int i=0;i<resultKeysLength; i++){
		      Console.Write(fillWithSpace("resultKeys["+i+"] (String): "));
		      resultKeys[i] = getInput();
		   }
		   // Missing-parameter keys are typed last, after result keys, so all input prompts come
		   // before the service is called.
		   Console.Write(fillWithSpace("Enter size for missingParameterKeys: "));
		   int missingParameterKeysLength = int.Parse(getInput());
		   missingParameterKeys = new String[missingParameterKeysLength];
		   for (int i=0;i<missingParameterKeysLength; i++){
		      Console.Write(fillWithSpace("missingParameterKeys["+i+"] (String): "));
		      missingParameterKeys[i] = getInput();
		   }
		
		   // Inputs and outs are interleaved in the argument list: resultKeys is followed by out
		   // resultValues, and missingParameterKeys by out missingParameterValues.
		   result = imsapi.execFormula(sessionContext, stationNumber, formulaReferences, formulaKeys, formulaValues, parameterKeys, parameterValues, resultKeys, out resultValues, missingParameterKeys, out missingParameterValues);
		   if (result == Constants.RESULT_OK)
		   {
		      Console.WriteLine();	  
		      Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
		      
		      
		      // Result values print first, each guarded against a null array.
		      for (int i=0; resultValues != null && i < resultValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("resultValues["+i+"]: ")+"<"+resultValues[i]+">");
		      }
		      // The missing-parameter values print after the result values, with their own null
		      // guard. Either array can be null without suppressing the other.
		      for (int i=0; missingParameterValues != null && i < missingParameterValues.Length; ++i)
		      {
		      	Console.WriteLine(fillWithSpace("missingParameterValues["+i+"]: ")+"<"+missingParameterValues[i]+">");
		      }
		   }
		   else{
		      // On failure neither out array is printed, only the error text for the code.
		      printErrorText(result);
		   }
		}			
	}
}
