/*
 * Console test drivers for the attribute-code and batch calls of imsapi. Each method prompts for
 * every argument of one call in a fixed order and reads the answers through getInput. It then
 * invokes the call with the class-level sessionContext and prints either printErrorText output or
 * the return code together with any returned string arrays. Each array argument is entered as a
 * count followed by its elements, and each KeyValue filter as a key and then a value per entry.
 * The methods read imsapi and sessionContext but never assign them, and none of them depends on
 * another having run first.
 */
using System;
using com.daltenor.mes.imsapi.client.dotnet;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	partial class Testclient : IMSApiDotNetTestclientBase
	{
		/// <summary>
		/// Reads a station number, a KeyValue filter and separate lists of class condition keys and
		/// values, then passes them to attribManageAttributeClassCondition and prints the returned
		/// strings if the call succeeds.
		/// </summary>
		public static void test_attribManageAttributeClassCondition()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			KeyValue[] 	__attributeClassManageAttributeFilter;
			string[] 	__classConditionKeys;
			string[] 	__classConditionValues;
			// Output-only array that the call fills through its out parameter; the print loop
			// below also copes with it being null.
			string[] 	__classConditionResultValues		= null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for attributeClassManageAttributeFilter: "));
			// The entered count becomes the array length. "0" gives an empty array and skips the
			// loop, non-numeric text makes int.Parse throw FormatException, and a negative number
			// makes the array creation throw OverflowException, so the method ends before imsapi
			// is called.
			int __attributeClassManageAttributeFilterSize = int.Parse(getInput());
			__attributeClassManageAttributeFilter = new KeyValue[__attributeClassManageAttributeFilterSize];
			for (int i=0; i < __attributeClassManageAttributeFilterSize; i++)
			{
				// Each entry is created before its fields are set, and key is asked before value,
				// so size 2 prompts key 0, value 0, key 1, value 1.
				__attributeClassManageAttributeFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("attributeClassManageAttributeFilter[" + i + "] .key (String): "));
				__attributeClassManageAttributeFilter[i].key = getInput();
				Console.Write(fillWithSpace("attributeClassManageAttributeFilter[" + i + "] .value (String): "));
				__attributeClassManageAttributeFilter[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for classConditionKeys: "));
			// The key and value lists get their own counts and nothing here compares them, so 3
			// keys with 2 values are passed to the call exactly as entered.
			int __classConditionKeysSize = int.Parse(getInput());
			__classConditionKeys = new string[__classConditionKeysSize];
			for (int i=0; i < __classConditionKeysSize; i++)
			{
				Console.Write(fillWithSpace("classConditionKeys[" + i + "] (String): "));
				__classConditionKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for classConditionValues: "));
			int __classConditionValuesSize = int.Parse(getInput());
			__classConditionValues = new string[__classConditionValuesSize];
			for (int i=0; i < __classConditionValuesSize; i++)
			{
				Console.Write(fillWithSpace("classConditionValues[" + i + "] (String): "));
				__classConditionValues[i] = getInput();
			}
			// The filter and both condition lists go in by argument position, and the result array
			// comes back through the out parameter.
			__result = imsapi.attribManageAttributeClassCondition(sessionContext, __stationNumber, __attributeClassManageAttributeFilter, __classConditionKeys, __classConditionValues, out __classConditionResultValues);
			// Only RC_OK counts as success; every other code goes to printErrorText, and then the
			// result array is not printed even if the call filled it.
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
				// The null test sits in the loop condition, so a null result prints nothing rather
				// than throwing. Each value is wrapped in angle brackets, so an empty string shows
				// as "<>" and leading or trailing blanks stay visible.
				for (int i=0; __classConditionResultValues != null && i < __classConditionResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("classConditionResultValues[" + i + "]: ") + "<" + __classConditionResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a station number and two independently sized string lists, passes them to
		/// attribCreateAttributeCode, and on success prints the returned codeResultValues.
		/// </summary>
		public static void test_attribCreateAttributeCode()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			string[] 	__codeKeys;
			string[] 	__codeValues;
			string[] 	__codeResultValues					= null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for codeKeys: "));
			// A count of 0 is accepted and sends an empty codeKeys array to the call; non-numeric
			// or negative input throws before any call is made.
			int __codeKeysSize = int.Parse(getInput());
			__codeKeys = new string[__codeKeysSize];
			for (int i=0; i < __codeKeysSize; i++)
			{
				Console.Write(fillWithSpace("codeKeys[" + i + "] (String): "));
				__codeKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for codeValues: "));
			// The values count is read on its own, so the codeKeys and codeValues lengths can
			// differ when they reach the call.
			int __codeValuesSize = int.Parse(getInput());
			__codeValues = new string[__codeValuesSize];
			for (int i=0; i < __codeValuesSize; i++)
			{
				Console.Write(fillWithSpace("codeValues[" + i + "] (String): "));
				__codeValues[i] = getInput();
			}
			// codeResultValues is filled only through the out parameter; nothing read from the
			// console sets it.
			__result = imsapi.attribCreateAttributeCode(sessionContext, __stationNumber, __codeKeys, __codeValues, out __codeResultValues);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
				// Prints one line per returned value in array order, and prints none when the
				// array is null or empty.
				for (int i=0; __codeResultValues != null && i < __codeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("codeResultValues[" + i + "]: ") + "<" + __codeResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Takes the same inputs in the same order as test_attribCreateAttributeCode and handles
		/// output the same way, but calls attribUpdateAttributeCode instead.
		/// </summary>
		public static void test_attribUpdateAttributeCode()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			string[] 	__codeKeys;
			string[] 	__codeValues;
			string[] 	__codeResultValues					= null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for codeKeys: "));
			// As in the create test, 0 gives an empty key list, and parse failures end the method
			// with an exception before the call.
			int __codeKeysSize = int.Parse(getInput());
			__codeKeys = new string[__codeKeysSize];
			for (int i=0; i < __codeKeysSize; i++)
			{
				Console.Write(fillWithSpace("codeKeys[" + i + "] (String): "));
				__codeKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for codeValues: "));
			int __codeValuesSize = int.Parse(getInput());
			__codeValues = new string[__codeValuesSize];
			for (int i=0; i < __codeValuesSize; i++)
			{
				Console.Write(fillWithSpace("codeValues[" + i + "] (String): "));
				__codeValues[i] = getInput();
			}
			// The argument order matches the create call: station, keys, values, then the out
			// result array.
			__result = imsapi.attribUpdateAttributeCode(sessionContext, __stationNumber, __codeKeys, __codeValues, out __codeResultValues);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
				// Result values are printed only on RC_OK, one bracketed line each.
				for (int i=0; __codeResultValues != null && i < __codeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("codeResultValues[" + i + "]: ") + "<" + __codeResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a KeyValue filter and two result-key lists, calls attribGetAttributeCode, and on
		/// success prints the two returned arrays one after the other.
		/// </summary>
		public static void test_attribGetAttributeCode()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			KeyValue[] 	__attributeCodeFilter;
			string[] 	__codeResultKeys;
			string[] 	__conditionResultKeys;
			string[] 	__codeResultValues					= null;
			string[] 	__conditionResultValues				= null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for attributeCodeFilter: "));
			int __attributeCodeFilterSize = int.Parse(getInput());
			__attributeCodeFilter = new KeyValue[__attributeCodeFilterSize];
			for (int i=0; i < __attributeCodeFilterSize; i++)
			{
				__attributeCodeFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("attributeCodeFilter[" + i + "] .key (String): "));
				__attributeCodeFilter[i].key = getInput();
				Console.Write(fillWithSpace("attributeCodeFilter[" + i + "] .value (String): "));
				__attributeCodeFilter[i].value = getInput();
			}
			// Two key lists are read, one per result array; by argument position the call pairs
			// codeResultKeys with codeResultValues and conditionResultKeys with
			// conditionResultValues.
			Console.Write(fillWithSpace("Enter size for codeResultKeys: "));
			int __codeResultKeysSize = int.Parse(getInput());
			__codeResultKeys = new string[__codeResultKeysSize];
			for (int i=0; i < __codeResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("codeResultKeys[" + i + "] (String): "));
				__codeResultKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for conditionResultKeys: "));
			// This count is independent of the codeResultKeys count, so either list may be empty
			// while the other is not.
			int __conditionResultKeysSize = int.Parse(getInput());
			__conditionResultKeys = new string[__conditionResultKeysSize];
			for (int i=0; i < __conditionResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("conditionResultKeys[" + i + "] (String): "));
				__conditionResultKeys[i] = getInput();
			}
			// Inputs and outputs alternate in this argument list: each key array is followed
			// directly by the out array it goes with, so reordering arguments here would swap
			// which result lands where.
			__result = imsapi.attribGetAttributeCode(sessionContext, __stationNumber, __attributeCodeFilter, __codeResultKeys, out __codeResultValues, __conditionResultKeys, out __conditionResultValues);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
				// The two result arrays are guarded separately, so a null codeResultValues still
				// lets conditionResultValues print, and the reverse.
				for (int i=0; __codeResultValues != null && i < __codeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("codeResultValues[" + i + "]: ") + "<" + __codeResultValues[i] + ">");
				}
				for (int i=0; __conditionResultValues != null && i < __conditionResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("conditionResultValues[" + i + "]: ") + "<" + __conditionResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads only a station number and a KeyValue filter and calls
		/// attribCreateAttributeCodeByCatalog; with no out arrays, success prints just the return
		/// code.
		/// </summary>
		public static void test_attribCreateAttributeCodeByCatalog()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			KeyValue[] 	__attributeCodeFilter;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for attributeCodeFilter: "));
			// An empty filter (count 0) is passed to the call as a zero-length array, not as null.
			int __attributeCodeFilterSize = int.Parse(getInput());
			__attributeCodeFilter = new KeyValue[__attributeCodeFilterSize];
			for (int i=0; i < __attributeCodeFilterSize; i++)
			{
				__attributeCodeFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("attributeCodeFilter[" + i + "] .key (String): "));
				__attributeCodeFilter[i].key = getInput();
				Console.Write(fillWithSpace("attributeCodeFilter[" + i + "] .value (String): "));
				__attributeCodeFilter[i].value = getInput();
			}
			// The return code is the only result of this call, so printErrorText is the only
			// failure output.
			__result = imsapi.attribCreateAttributeCodeByCatalog(sessionContext, __stationNumber, __attributeCodeFilter);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
			}
		}

		/// <summary>
		/// Reads a filter, a pair of search key and search value lists, and a list of result keys,
		/// calls attribGetAllAttributeValue, and prints the single flat result array on success.
		/// </summary>
		public static void test_attribGetAllAttributeValue()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			KeyValue[] 	__attributeValueSearchFilter;
			string[] 	__attributeValueSearchKeys;
			string[] 	__attributeValueSearchValues;
			string[] 	__attributeValueResultKeys;
			string[] 	__attributeValueSearchResultValues	= null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for attributeValueSearchFilter: "));
			int __attributeValueSearchFilterSize = int.Parse(getInput());
			__attributeValueSearchFilter = new KeyValue[__attributeValueSearchFilterSize];
			for (int i=0; i < __attributeValueSearchFilterSize; i++)
			{
				__attributeValueSearchFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("attributeValueSearchFilter[" + i + "] .key (String): "));
				__attributeValueSearchFilter[i].key = getInput();
				Console.Write(fillWithSpace("attributeValueSearchFilter[" + i + "] .value (String): "));
				__attributeValueSearchFilter[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeValueSearchKeys: "));
			// The search keys and search values are read with separate counts; the code passes
			// both arrays as entered without pairing them.
			int __attributeValueSearchKeysSize = int.Parse(getInput());
			__attributeValueSearchKeys = new string[__attributeValueSearchKeysSize];
			for (int i=0; i < __attributeValueSearchKeysSize; i++)
			{
				Console.Write(fillWithSpace("attributeValueSearchKeys[" + i + "] (String): "));
				__attributeValueSearchKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeValueSearchValues: "));
			int __attributeValueSearchValuesSize = int.Parse(getInput());
			__attributeValueSearchValues = new string[__attributeValueSearchValuesSize];
			for (int i=0; i < __attributeValueSearchValuesSize; i++)
			{
				Console.Write(fillWithSpace("attributeValueSearchValues[" + i + "] (String): "));
				__attributeValueSearchValues[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeValueResultKeys: "));
			// The result keys are the last input before the call; their count does not limit how
			// many result values are printed, since the print loop runs over the returned array's
			// own length.
			int __attributeValueResultKeysSize = int.Parse(getInput());
			__attributeValueResultKeys = new string[__attributeValueResultKeysSize];
			for (int i=0; i < __attributeValueResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("attributeValueResultKeys[" + i + "] (String): "));
				__attributeValueResultKeys[i] = getInput();
			}
			// The argument order is filter, search keys, search values, result keys, then the out
			// array; each console list maps to the parameter in the same position.
			__result = imsapi.attribGetAllAttributeValue(sessionContext, __stationNumber, __attributeValueSearchFilter, __attributeValueSearchKeys, __attributeValueSearchValues, __attributeValueResultKeys, out __attributeValueSearchResultValues);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
				// Printing follows the returned array's length, for example 2 result keys with 3
				// returned rows give 6 lines if the call returns them flattened, and null gives
				// none.
				for (int i=0; __attributeValueSearchResultValues != null && i < __attributeValueSearchResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("attributeValueSearchResultValues[" + i + "]: ") + "<" + __attributeValueSearchResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a KeyValue filter, a pair of filter key and value lists, and result keys, then
		/// calls attribGetAttributeValuesForObjectType and prints the returned values on success.
		/// </summary>
		public static void test_attribGetAttributeValuesForObjectType()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			KeyValue[] 	__attributeFilterKeys;
			string[] 	__attributeFilterArrayKeys;
			string[] 	__attributeFilterArrayValues;
			string[] 	__attributeResultKeys;
			string[] 	__attributeResultValues				= null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for attributeFilterKeys: "));
			int __attributeFilterKeysSize = int.Parse(getInput());
			// Despite its name this is a KeyValue array, filled with a key and then a value per
			// entry like the other filters.
			__attributeFilterKeys = new KeyValue[__attributeFilterKeysSize];
			for (int i=0; i < __attributeFilterKeysSize; i++)
			{
				__attributeFilterKeys[i] = new KeyValue();
				Console.Write(fillWithSpace("attributeFilterKeys[" + i + "] .key (String): "));
				__attributeFilterKeys[i].key = getInput();
				Console.Write(fillWithSpace("attributeFilterKeys[" + i + "] .value (String): "));
				__attributeFilterKeys[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeFilterArrayKeys: "));
			// The filter key and filter value lists are sized independently, so their lengths may
			// differ when they are passed on.
			int __attributeFilterArrayKeysSize = int.Parse(getInput());
			__attributeFilterArrayKeys = new string[__attributeFilterArrayKeysSize];
			for (int i=0; i < __attributeFilterArrayKeysSize; i++)
			{
				Console.Write(fillWithSpace("attributeFilterArrayKeys[" + i + "] (String): "));
				__attributeFilterArrayKeys[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeFilterArrayValues: "));
			int __attributeFilterArrayValuesSize = int.Parse(getInput());
			__attributeFilterArrayValues = new string[__attributeFilterArrayValuesSize];
			for (int i=0; i < __attributeFilterArrayValuesSize; i++)
			{
				Console.Write(fillWithSpace("attributeFilterArrayValues[" + i + "] (String): "));
				__attributeFilterArrayValues[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeResultKeys: "));
			int __attributeResultKeysSize = int.Parse(getInput());
			__attributeResultKeys = new string[__attributeResultKeysSize];
			for (int i=0; i < __attributeResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("attributeResultKeys[" + i + "] (String): "));
				__attributeResultKeys[i] = getInput();
			}
			// The four console-built arrays are passed in the order they were read, followed by
			// the out result array.
			__result = imsapi.attribGetAttributeValuesForObjectType(sessionContext, __stationNumber, __attributeFilterKeys, __attributeFilterArrayKeys, __attributeFilterArrayValues, __attributeResultKeys, out __attributeResultValues);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
				// The loop bound comes from the returned array rather than from
				// attributeResultKeys, so the printed count follows whatever the call returns.
				for (int i=0; __attributeResultValues != null && i < __attributeResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("attributeResultValues[" + i + "]: ") + "<" + __attributeResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads a station, an object type, number and detail, a list of attribute codes, a
		/// KeyValue filter and result keys, calls attribGetAttributeHistory, and prints the history
		/// values on success.
		/// </summary>
		public static void test_attribGetAttributeHistory()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			int 	__objectType 						= 0;
			string 	__objectNumber 					= "";
			string 	__objectDetail 					= "";
			string[] 	__attributeCodeArray;
			KeyValue[] 	__attributeHistoryFilter;
			string[] 	__attributeHistoryResultKeys;
			string[] 	__attributeHistoryResultValues		= null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("objectType (int): "));
			// objectType is parsed as int and passed unchanged; there is no range check here, so
			// any integer reaches the call, and non-numeric input throws FormatException.
			__objectType = int.Parse(getInput());
			Console.Write(fillWithSpace("objectNumber (String): "));
			__objectNumber = getInput();
			Console.Write(fillWithSpace("objectDetail (String): "));
			// objectNumber and objectDetail are taken as typed, and an empty line gives an empty
			// string rather than null.
			__objectDetail = getInput();
			Console.Write(fillWithSpace("Enter size for attributeCodeArray: "));
			// The attribute code list may be empty (count 0); it is still passed as a zero-length
			// array.
			int __attributeCodeArraySize = int.Parse(getInput());
			__attributeCodeArray = new string[__attributeCodeArraySize];
			for (int i=0; i < __attributeCodeArraySize; i++)
			{
				Console.Write(fillWithSpace("attributeCodeArray[" + i + "] (String): "));
				__attributeCodeArray[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeHistoryFilter: "));
			int __attributeHistoryFilterSize = int.Parse(getInput());
			__attributeHistoryFilter = new KeyValue[__attributeHistoryFilterSize];
			for (int i=0; i < __attributeHistoryFilterSize; i++)
			{
				__attributeHistoryFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("attributeHistoryFilter[" + i + "] .key (String): "));
				__attributeHistoryFilter[i].key = getInput();
				Console.Write(fillWithSpace("attributeHistoryFilter[" + i + "] .value (String): "));
				__attributeHistoryFilter[i].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeHistoryResultKeys: "));
			int __attributeHistoryResultKeysSize = int.Parse(getInput());
			__attributeHistoryResultKeys = new string[__attributeHistoryResultKeysSize];
			for (int i=0; i < __attributeHistoryResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("attributeHistoryResultKeys[" + i + "] (String): "));
				__attributeHistoryResultKeys[i] = getInput();
			}
			// Scalars come first, then the code list, filter and result keys, and finally the out
			// array, matching the order of the prompts.
			__result = imsapi.attribGetAttributeHistory(sessionContext, __stationNumber, __objectType, __objectNumber, __objectDetail, __attributeCodeArray, __attributeHistoryFilter, __attributeHistoryResultKeys, out __attributeHistoryResultValues);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
				// Printed only on RC_OK, one bracketed line per returned value, and nothing when
				// the array is null.
				for (int i=0; __attributeHistoryResultValues != null && i < __attributeHistoryResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("attributeHistoryResultValues[" + i + "]: ") + "<" + __attributeHistoryResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Reads the work order, part and BOM identifiers, process layer, batch number, quantity
		/// and an activation flag, then calls batchAssignBatchNumberToWorkOrder; success prints
		/// only the return code.
		/// </summary>
		public static void test_batchAssignBatchNumberToWorkOrder()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			string 	__workOrderNumber 					= "";
			string 	__partNumber 					= "";
			string 	__bomVersion 					= "";
			string 	__bomIndex 					= "";
			string 	__bomVersionErp 					= "";
			int 	__processLayer 						= 0;
			string 	__batchNumber 					= "";
			double 	__quantity 							= 0;
			int 	__activateWorkOrder 				= 0;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("workOrderNumber (String): "));
			__workOrderNumber = getInput();
			Console.Write(fillWithSpace("partNumber (String): "));
			__partNumber = getInput();
			Console.Write(fillWithSpace("bomVersion (String): "));
			__bomVersion = getInput();
			Console.Write(fillWithSpace("bomIndex (String): "));
			__bomIndex = getInput();
			Console.Write(fillWithSpace("bomVersionErp (String): "));
			__bomVersionErp = getInput();
			Console.Write(fillWithSpace("processLayer (int): "));
			// processLayer is parsed as int and passed as entered; no range is enforced here.
			__processLayer = int.Parse(getInput());
			Console.Write(fillWithSpace("batchNumber (String): "));
			__batchNumber = getInput();
			Console.Write(fillWithSpace("quantity (double): "));
			// double.Parse uses the current culture, so the decimal separator the user must type
			// depends on the machine's locale settings.
			__quantity = double.Parse(getInput());
			Console.Write(fillWithSpace("activateWorkOrder (int): "));
			// activateWorkOrder is read as a plain int, and any integer, not just 0 or 1, is
			// passed to the call unchanged.
			__activateWorkOrder = int.Parse(getInput());
			// All ten values go to the call in the order they were prompted, with no out
			// parameters.
			__result = imsapi.batchAssignBatchNumberToWorkOrder(sessionContext, __stationNumber, __workOrderNumber, __partNumber, __bomVersion, __bomIndex, __bomVersionErp, __processLayer, __batchNumber, __quantity, __activateWorkOrder);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
			}
		}

		/// <summary>
		/// Reads a station, batch number, process layer, an ignore-complete flag and a register
		/// date, then calls batchRegisterBatch; success prints only the return code.
		/// </summary>
		public static void test_batchRegisterBatch()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			string 	__batchNumber 					= "";
			int 	__processLayer 						= 0;
			int 	__ignoreBatchComplete 				= 0;
			long 	__registerDate 						= 0;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("batchNumber (String): "));
			__batchNumber = getInput();
			Console.Write(fillWithSpace("processLayer (int): "));
			__processLayer = int.Parse(getInput());
			Console.Write(fillWithSpace("ignoreBatchComplete (int): "));
			// The flag is an int passed through unchanged; this method does not limit it to
			// particular values.
			__ignoreBatchComplete = int.Parse(getInput());
			Console.Write(fillWithSpace("registerDate (long): "));
			// The date is read as a raw long and handed over without any conversion, so the user
			// must type it in whatever numeric form the call expects.
			__registerDate = long.Parse(getInput());
			// The call has no out parameters, so its return code is the whole result shown.
			__result = imsapi.batchRegisterBatch(sessionContext, __stationNumber, __batchNumber, __processLayer, __ignoreBatchComplete, __registerDate);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
			}
		}

		/// <summary>
		/// Reads a station, batch number, process layer, total quantity, a completion flag and an
		/// unregister date, then calls batchUnregisterBatch; success prints only the return code.
		/// </summary>
		public static void test_batchUnregisterBatch()
		{
			int 	__result 							= 0;
			string 	__stationNumber 					= "";
			string 	__batchNumber 					= "";
			int 	__processLayer 						= 0;
			double 	__batchTotalQuantity 				= 0;
			int 	__batchComplete 					= 0;
			long 	__unregisterDate 					= 0;

			Console.Write(fillWithSpace("stationNumber (String): "));
			__stationNumber = getInput();
			Console.Write(fillWithSpace("batchNumber (String): "));
			__batchNumber = getInput();
			Console.Write(fillWithSpace("processLayer (int): "));
			__processLayer = int.Parse(getInput());
			Console.Write(fillWithSpace("batchTotalQuantity (double): "));
			// Parsed with double.Parse under the current culture, so the expected decimal
			// separator follows the locale, and unparsable text throws FormatException before the
			// call.
			__batchTotalQuantity = double.Parse(getInput());
			Console.Write(fillWithSpace("batchComplete (int): "));
			__batchComplete = int.Parse(getInput());
			Console.Write(fillWithSpace("unregisterDate (long): "));
			// Like registerDate in test_batchRegisterBatch, this long is passed exactly as typed.
			__unregisterDate = long.Parse(getInput());
			// Every argument comes straight from the console in prompt order, and only the int
			// return code comes back.
			__result = imsapi.batchUnregisterBatch(sessionContext, __stationNumber, __batchNumber, __processLayer, __batchTotalQuantity, __batchComplete, __unregisterDate);
			if (IMSApi.RC_OK != __result)
			{
			    printErrorText(__result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + __result + ">");
			}
		}
	}
}
