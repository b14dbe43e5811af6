/*
 * Interactive console drivers for the IMS API's attribute-class and attribute-condition
 * operations. Each public static method prompts for every input of one operation in a fixed order,
 * reads each answer with getInput, builds the input arrays, then calls the matching imsapi method
 * with the shared sessionContext. Integers and array sizes go through Int32.Parse, so non-numeric
 * text throws before any server call, and a negative size throws when the array is allocated.
 * Output arrays start null and are passed by ref for the call to fill. A code other than RC_OK
 * goes to printErrorText; otherwise the code and each returned string are printed in angle
 * brackets.
 */
using System;
using IMSApiDotNet;

namespace com.daltenor.mes.imsapi.client.dotnet {
	/// <summary> * This class sends requests to a configured PAS5 IMS-API server by
	/// calling operations of the interface of the * server. * </summary>
	internal partial class Testclient:IMSApiDotNetTestclientBase {
		/// <summary>
		/// Looks up objects by attribute code and value. Input is read in this order: station
		/// number, object type, attribute code, attribute value, maxRows, the filter pairs, then
		/// the result keys. A scripted input stream must follow that same order, because every
		/// getInput call consumes the next answer.
		/// </summary>
		public static void  test_attribGetObjectsForAttributeValues() {
			// Placeholder only; the return code of the imsapi call overwrites it before it is
			// read.
			int ret = 0;
			System.String stationNumber = "";
			System.Int32 objectType = 0;
			System.String attributeCode = "";
			System.String attributeValue = "";
			System.Int32 maxRows = 0;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] attributeFilters = null;
			System.String[] objectResultKeys = null;
			// Left null on purpose and passed by ref, so whatever array the server returns
			// replaces it; the print loop below tolerates it staying null.
			System.String[] objectResultValues = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("objectType (int): "));
				// Int32.Parse throws FormatException on text such as "abc" and OverflowException
				// past Int32 range; either ends the method before the server is called.
				objectType = Int32.Parse(getInput());
			}
			{
				Console.Write(fillWithSpace("attributeCode (String): "));
				attributeCode = getInput();
			}
			{
				Console.Write(fillWithSpace("attributeValue (String): "));
				attributeValue = getInput();
			}
			{
				Console.Write(fillWithSpace("maxRows (int): "));
				// Passed to the server unchanged; nothing here checks for zero or negative values.
				maxRows = Int32.Parse(getInput());
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeFilters: "));
				// Sets how many key/value prompt pairs follow; 0 skips the loop and sends an empty
				// array rather than null.
				System.Int32 attributeFiltersSize = Int32.Parse(getInput());
				attributeFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[attributeFiltersSize];
				for (int i = 0; i < attributeFiltersSize; i++)
				{
					// Each slot gets a fresh KeyValue before its fields are set. For size 2 the
					// prompts run key[0], value[0], key[1], value[1].
					attributeFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					Console.Write(fillWithSpace("attributeFilters[" + i + "] .key (String): "));
					attributeFilters[i].key = getInput();
					Console.Write(fillWithSpace("attributeFilters[" + i + "] .value (String): "));
					attributeFilters[i].value = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for objectResultKeys: "));
				// The size is asked separately from the filter size; the two arrays need not match
				// in length.
				System.Int32 objectResultKeysSize = Int32.Parse(getInput());
				objectResultKeys = new System.String[objectResultKeysSize];
				for (int i = 0; i < objectResultKeysSize; i++)
				{
					Console.Write(fillWithSpace("objectResultKeys[" + i + "] (String): "));
					objectResultKeys[i] = getInput();
				}
			}
			// Passes the session held by the class together with every collected input; only
			// objectResultValues is by ref and gets written.
			ret =
				imsapi.attribGetObjectsForAttributeValues(sessionContext, stationNumber, objectType, attributeCode,
					attributeValue, maxRows, attributeFilters, objectResultKeys, ref objectResultValues);
			// Any code other than RC_OK counts as failure, and no output array is printed in that
			// case, even if the call set one.
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				// In this branch ret always equals RC_OK, so the printed value is that constant.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// The null check sits in the loop condition, so a null result prints nothing and
				// an empty one prints nothing; each element appears as "objectResultValues[i]:
				// <value>".
				for (int i = 0; ((objectResultValues != null) && (i < objectResultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("objectResultValues[" + i + "]: ") + "<" + objectResultValues[i] +
						">");
				}
			}
		}

		/// <summary>
		/// Reads a station number, one filter array of key/value pairs and four independent
		/// result-key lists, then calls attribGetAttributeClass. The four lists each select fields
		/// for one level: class, class type, class item and class item condition.
		/// </summary>
		public static void  test_attribGetAttributeClass() {
			int ret = 0;
			System.String stationNumber = "";
			com.daltenor.mes.imsapi.domain.container.KeyValue[] attributeClassFilter = null;
			System.String[] classResultKeys = null;
			// This and the other three *ResultValues arrays start null and are each filled by ref
			// by the same call.
			System.String[] classResultValues = null;
			System.String[] classTypeResultKeys = null;
			System.String[] classTypeResultValues = null;
			System.String[] classItemResultKeys = null;
			System.String[] classItemResultValues = null;
			System.String[] classItemConditionResultKeys = null;
			System.String[] classItemConditionResultValues = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeClassFilter: "));
				// Zero is allowed and produces an empty filter array that is still sent.
				System.Int32 attributeClassFilterSize = Int32.Parse(getInput());
				attributeClassFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[attributeClassFilterSize];
				for (int i = 0; i < attributeClassFilterSize; i++)
				{
					// Each filter entry is created before its key and value are read, so prompts
					// alternate key then value per index.
					attributeClassFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					Console.Write(fillWithSpace("attributeClassFilter[" + i + "] .key (String): "));
					attributeClassFilter[i].key = getInput();
					Console.Write(fillWithSpace("attributeClassFilter[" + i + "] .value (String): "));
					attributeClassFilter[i].value = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classResultKeys: "));
				// Each of the four key lists is sized and filled independently; for example 2, 0,
				// 1, 0 yields arrays of lengths 2, 0, 1 and 0.
				System.Int32 classResultKeysSize = Int32.Parse(getInput());
				classResultKeys = new System.String[classResultKeysSize];
				for (int i = 0; i < classResultKeysSize; i++)
				{
					Console.Write(fillWithSpace("classResultKeys[" + i + "] (String): "));
					classResultKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classTypeResultKeys: "));
				System.Int32 classTypeResultKeysSize = Int32.Parse(getInput());
				classTypeResultKeys = new System.String[classTypeResultKeysSize];
				for (int i = 0; i < classTypeResultKeysSize; i++)
				{
					Console.Write(fillWithSpace("classTypeResultKeys[" + i + "] (String): "));
					classTypeResultKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classItemResultKeys: "));
				System.Int32 classItemResultKeysSize = Int32.Parse(getInput());
				classItemResultKeys = new System.String[classItemResultKeysSize];
				for (int i = 0; i < classItemResultKeysSize; i++)
				{
					Console.Write(fillWithSpace("classItemResultKeys[" + i + "] (String): "));
					classItemResultKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classItemConditionResultKeys: "));
				System.Int32 classItemConditionResultKeysSize = Int32.Parse(getInput());
				classItemConditionResultKeys = new System.String[classItemConditionResultKeysSize];
				for (int i = 0; i < classItemConditionResultKeysSize; i++)
				{
					Console.Write(
						fillWithSpace("classItemConditionResultKeys[" + i + "] (String): "));
					classItemConditionResultKeys[i] = getInput();
				}
			}
			// Input arrays and by-ref outputs alternate in the argument list: each key array is
			// directly followed by the ref array that receives its values.
			ret = imsapi.attribGetAttributeClass(sessionContext, stationNumber, attributeClassFilter, classResultKeys, ref classResultValues, classTypeResultKeys, ref classTypeResultValues, classItemResultKeys, ref classItemResultValues, classItemConditionResultKeys, ref classItemConditionResultValues);
			// On failure none of the four output arrays are printed.
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// Outputs print in a fixed order: class, class type, class item, class item
				// condition. Each loop checks for null on its own, so a missing level is simply
				// skipped.
				for (int i = 0; ((classResultValues != null) && (i < classResultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("classResultValues[" + i + "]: ") + "<" + classResultValues[i] +
						">");
				}
				for (int i = 0; ((classTypeResultValues != null) && (i < classTypeResultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("classTypeResultValues[" + i + "]: ") + "<" +
						classTypeResultValues[i] + ">");
				}
				for (int i = 0; ((classItemResultValues != null) && (i < classItemResultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("classItemResultValues[" + i + "]: ") + "<" +
						classItemResultValues[i] + ">");
				}
				// The loop header spans two lines only for length; it behaves like the three loops
				// above.
				for (int i = 0;
					((classItemConditionResultValues != null) && (i < classItemConditionResultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("classItemConditionResultValues[" + i + "]: ") + "<" +
						classItemConditionResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// Reads a station number, a key/value filter and the condition result keys, calls
		/// attribGetAttributeCondition, and prints the returned condition values.
		/// </summary>
		public static void  test_attribGetAttributeCondition() {
			int ret = 0;
			System.String stationNumber = "";
			com.daltenor.mes.imsapi.domain.container.KeyValue[] attributeConditionFilter = null;
			System.String[] conditionResultKeys = null;
			// Null until the call replaces it by ref.
			System.String[] conditionResultValues = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeConditionFilter: "));
				// A size of 0 sends an empty filter.
				System.Int32 attributeConditionFilterSize = Int32.Parse(getInput());
				attributeConditionFilter =
					new com.daltenor.mes.imsapi.domain.container.KeyValue[attributeConditionFilterSize];
				for (int i = 0; i < attributeConditionFilterSize; i++)
				{
					// Each entry is created before its fields are set; input alternates key, value
					// for each index.
					attributeConditionFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					Console.Write(fillWithSpace("attributeConditionFilter[" + i + "] .key (String): "));
					attributeConditionFilter[i].key = getInput();
					Console.Write(fillWithSpace("attributeConditionFilter[" + i + "] .value (String): "));
					attributeConditionFilter[i].value = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for conditionResultKeys: "));
				// Sets how many result keys follow; these choose what the server puts into
				// conditionResultValues.
				System.Int32 conditionResultKeysSize = Int32.Parse(getInput());
				conditionResultKeys = new System.String[conditionResultKeysSize];
				for (int i = 0; i < conditionResultKeysSize; i++)
				{
					Console.Write(fillWithSpace("conditionResultKeys[" + i + "] (String): "));
					conditionResultKeys[i] = getInput();
				}
			}
			// Only conditionResultValues is written back by the call.
			ret =
				imsapi.attribGetAttributeCondition(sessionContext, stationNumber, attributeConditionFilter, conditionResultKeys,
					ref conditionResultValues);
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// A null or empty result prints no lines after the result code.
				for (int i = 0; ((conditionResultValues != null) && (i < conditionResultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("conditionResultValues[" + i + "]: ") + "<" +
						conditionResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// Creates an attribute condition from two parallel string arrays, conditionKeys and
		/// conditionValues, and prints whatever the server returns in resultValues.
		/// </summary>
		public static void  test_attribCreateAttributeCondition() {
			int ret = 0;
			System.String stationNumber = "";
			System.String[] conditionKeys = null;
			System.String[] conditionValues = null;
			// Starts null and is filled by ref by attribCreateAttributeCondition.
			System.String[] resultValues = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for conditionKeys: "));
				// The key count is read before any key is entered, so all keys come first and all
				// values after them.
				System.Int32 conditionKeysSize = Int32.Parse(getInput());
				conditionKeys = new System.String[conditionKeysSize];
				for (int i = 0; i < conditionKeysSize; i++)
				{
					Console.Write(fillWithSpace("conditionKeys[" + i + "] (String): "));
					conditionKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for conditionValues: "));
				// The values' size is read on its own and is not compared with the key count;
				// whatever both lengths are is passed to the server as entered.
				System.Int32 conditionValuesSize = Int32.Parse(getInput());
				conditionValues = new System.String[conditionValuesSize];
				for (int i = 0; i < conditionValuesSize; i++)
				{
					Console.Write(fillWithSpace("conditionValues[" + i + "] (String): "));
					conditionValues[i] = getInput();
				}
			}
			// Passes the keys and values in separate arrays; index i of one is meant to line up
			// with index i of the other.
			ret =
				imsapi.attribCreateAttributeCondition(sessionContext, stationNumber, conditionKeys, conditionValues,
					ref resultValues);
			// On failure printErrorText handles the code and resultValues is not printed.
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// Each returned entry is printed by index; a null array prints no entries.
				for (int i = 0; ((resultValues != null) && (i < resultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("conditionResultValues[" + i + "]: ") + "<" + resultValues[i] +
						">");
				}
			}
		}
		/// <summary>
		/// Like the create method, but a key/value filter read first selects what the condition
		/// keys and values apply to; the call is attribManageAttributeCondition.
		/// </summary>
		public static void  test_attribManageAttributeCondition() {
			int ret = 0;
			System.String stationNumber = "";
			com.daltenor.mes.imsapi.domain.container.KeyValue[] attributeCodeFilter = null;
			System.String[] conditionKeys = null;
			System.String[] conditionValues = null;
			// Filled by ref by the call; null until then.
			System.String[] resultValues = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeCodeFilter: "));
				// The filter size comes first, then each entry's key and value, before any
				// condition key is asked for.
				System.Int32 attributeCodeFilterSize = Int32.Parse(getInput());
				attributeCodeFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[attributeCodeFilterSize];
				for (int i = 0; i < attributeCodeFilterSize; i++)
				{
					// Each filter slot is constructed before its key and value are assigned.
					attributeCodeFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					Console.Write(fillWithSpace("attributeCodeFilter[" + i + "] .key (String): "));
					attributeCodeFilter[i].key = getInput();
					Console.Write(fillWithSpace("attributeCodeFilter[" + i + "] .value (String): "));
					attributeCodeFilter[i].value = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for conditionKeys: "));
				// Condition keys and values are read as two separate arrays, keys first, each with
				// its own size prompt.
				System.Int32 conditionKeysSize = Int32.Parse(getInput());
				conditionKeys = new System.String[conditionKeysSize];
				for (int i = 0; i < conditionKeysSize; i++)
				{
					Console.Write(fillWithSpace("conditionKeys[" + i + "] (String): "));
					conditionKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for conditionValues: "));
				System.Int32 conditionValuesSize = Int32.Parse(getInput());
				conditionValues = new System.String[conditionValuesSize];
				for (int i = 0; i < conditionValuesSize; i++)
				{
					Console.Write(fillWithSpace("conditionValues[" + i + "] (String): "));
					conditionValues[i] = getInput();
				}
			}
			// The filter, keys and values are all passed by value; only resultValues comes back by
			// ref.
			ret =
				imsapi.attribManageAttributeCondition(sessionContext, stationNumber, attributeCodeFilter, conditionKeys,
					conditionValues, ref resultValues);
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// The null check in the loop condition covers a server that sets no result array.
				for (int i = 0; ((resultValues != null) && (i < resultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("conditionResultValues[" + i + "]: ") + "<" + resultValues[i] +
						">");
				}
			}
		}
		/// <summary>
		/// Removes attribute class values: reads parallel remove keys and values, calls
		/// attribRemoveAttributeClassValue, and prints the returned attributeRemoveResult strings.
		/// </summary>
		public static void  test_attribRemoveAttributeClassValue() {
			int ret = 0;
			System.String stationNumber = "";
			System.String[] attributeRemoveKeys = null;
			System.String[] attributeRemoveValues = null;
			// Null until the call fills it by ref.
			System.String[] attributeRemoveResult = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeRemoveKeys: "));
				// All keys are entered before any value; the two sizes are asked independently.
				System.Int32 attributeRemoveKeysSize = Int32.Parse(getInput());
				attributeRemoveKeys = new System.String[attributeRemoveKeysSize];
				for (int i = 0; i < attributeRemoveKeysSize; i++)
				{
					Console.Write(fillWithSpace("attributeRemoveKeys[" + i + "] (String): "));
					attributeRemoveKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeRemoveValues: "));
				// Entering 0 here sends an empty values array along with whatever keys were
				// entered.
				System.Int32 attributeRemoveValuesSize = Int32.Parse(getInput());
				attributeRemoveValues = new System.String[attributeRemoveValuesSize];
				for (int i = 0; i < attributeRemoveValuesSize; i++)
				{
					Console.Write(fillWithSpace("attributeRemoveValues[" + i + "] (String): "));
					attributeRemoveValues[i] = getInput();
				}
			}
			// Only attributeRemoveResult is written back by the call.
			ret = imsapi.attribRemoveAttributeClassValue(sessionContext, stationNumber, attributeRemoveKeys, attributeRemoveValues, ref attributeRemoveResult);
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// Prints each returned entry by index; a null or empty result prints nothing after
				// the code.
				for (int i = 0; ((attributeRemoveResult != null) && (i < attributeRemoveResult.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("attributeRemoveResult[" + i + "]: ") + "<" +
						attributeRemoveResult[i] + ">");
				}
			}
		}

		/// <summary>
		/// Sends a station number and a list of key/value pairs to attribEditAttributeClassState.
		/// The call has no output array, so success shows only the return code.
		/// </summary>
		public static void  test_attribEditAttributeClassState() {
			int ret = 0;
			System.String stationNumber = "";
			com.daltenor.mes.imsapi.domain.container.KeyValue[] attributeClassData = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeClassData: "));
				// A size of 0 sends an empty attributeClassData array to the server.
				System.Int32 attributeClassDataSize = Int32.Parse(getInput());
				attributeClassData = new com.daltenor.mes.imsapi.domain.container.KeyValue[attributeClassDataSize];
				for (int i = 0; i < attributeClassDataSize; i++)
				{
					// Each pair is built fresh, then filled with key first and value second, per
					// index.
					attributeClassData[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					Console.Write(fillWithSpace("attributeClassData[" + i + "] .key (String): "));
					attributeClassData[i].key = getInput();
					Console.Write(fillWithSpace("attributeClassData[" + i + "] .value (String): "));
					attributeClassData[i].value = getInput();
				}
			}
			// The outcome is reported through ret alone.
			ret = imsapi.attribEditAttributeClassState(sessionContext, stationNumber, attributeClassData);
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				// Only reached when ret equals RC_OK, so it always prints that constant.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
			}
		}

		/// <summary>
		/// Creates an attribute class. It reads a key/value filter, parallel create keys and
		/// values, and a list of result keys naming what to return, then prints the returned
		/// classCreateResultValues.
		/// </summary>
		public static void  test_attribCreateAttributeClass() {
			int ret = 0;
			System.String stationNumber = "";
			com.daltenor.mes.imsapi.domain.container.KeyValue[] attributeClassCreateFilter = null;
			System.String[] classCreateKeys = null;
			System.String[] classCreateValues = null;
			System.String[] classCreateResultKeys = null;
			// The only by-ref output; it stays null if the call sets nothing.
			System.String[] classCreateResultValues = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeClassCreateFilter: "));
				// Zero yields an empty filter array, which is still passed.
				System.Int32 attributeClassCreateFilterSize = Int32.Parse(getInput());
				attributeClassCreateFilter =
					new com.daltenor.mes.imsapi.domain.container.KeyValue[attributeClassCreateFilterSize];
				for (int i = 0; i < attributeClassCreateFilterSize; i++)
				{
					// Each filter entry is created before key and value are read into it.
					attributeClassCreateFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					Console.Write(
						fillWithSpace("attributeClassCreateFilter[" + i + "] .key (String): "));
					attributeClassCreateFilter[i].key = getInput();
					Console.Write(
						fillWithSpace("attributeClassCreateFilter[" + i + "] .value (String): "));
					attributeClassCreateFilter[i].value = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classCreateKeys: "));
				// Create keys and create values each have their own size prompt, keys first; they
				// are not checked against each other here.
				System.Int32 classCreateKeysSize = Int32.Parse(getInput());
				classCreateKeys = new System.String[classCreateKeysSize];
				for (int i = 0; i < classCreateKeysSize; i++)
				{
					Console.Write(fillWithSpace("classCreateKeys[" + i + "] (String): "));
					classCreateKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classCreateValues: "));
				System.Int32 classCreateValuesSize = Int32.Parse(getInput());
				classCreateValues = new System.String[classCreateValuesSize];
				for (int i = 0; i < classCreateValuesSize; i++)
				{
					Console.Write(fillWithSpace("classCreateValues[" + i + "] (String): "));
					classCreateValues[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classCreateResultKeys: "));
				// These keys pick which fields come back in classCreateResultValues; 0 sends an
				// empty selection.
				System.Int32 classCreateResultKeysSize = Int32.Parse(getInput());
				classCreateResultKeys = new System.String[classCreateResultKeysSize];
				for (int i = 0; i < classCreateResultKeysSize; i++)
				{
					Console.Write(fillWithSpace("classCreateResultKeys[" + i + "] (String): "));
					classCreateResultKeys[i] = getInput();
				}
			}
			// Argument order follows the input order: filter, create keys, create values, result
			// keys, then the ref output.
			ret =
				imsapi.attribCreateAttributeClass(sessionContext, stationNumber, attributeClassCreateFilter, classCreateKeys,
					classCreateValues, classCreateResultKeys, ref classCreateResultValues);
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// A null result prints nothing after the return code.
				for (int i = 0; ((classCreateResultValues != null) && (i < classCreateResultValues.Length)); i++)
				{
					Console.WriteLine(fillWithSpace("classCreateResultValues[" + i + "]: ") + "<" +
						classCreateResultValues[i] + ">");
				}
			}
		}

		/// <summary>
		/// Manages attributes of an attribute class. It reads a key/value filter and parallel
		/// attribute keys and values, calls attribManageAttributeClassAttribute, and prints the
		/// returned classAttributeResultValues.
		/// </summary>
		public static void  test_attribManageAttributeClassAttribute() {
			int ret = 0;
			System.String stationNumber = "";
			com.daltenor.mes.imsapi.domain.container.KeyValue[] attributeClassManageAttributeFilter = null;
			System.String[] classAttributeKeys = null;
			System.String[] classAttributeValues = null;
			// Filled by ref by the call; null beforehand.
			System.String[] classAttributeResultValues = null;
			{
				Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();
			}
			{
				Console.Write(fillWithSpace("Enter size for attributeClassManageAttributeFilter: "));
				// The filter's size prompt comes first, before either attribute array.
				System.Int32 attributeClassManageAttributeFilterSize = Int32.Parse(getInput());
				attributeClassManageAttributeFilter =
					new com.daltenor.mes.imsapi.domain.container.KeyValue[attributeClassManageAttributeFilterSize];
				for (int i = 0; i < attributeClassManageAttributeFilterSize; i++)
				{
					// Each filter slot gets a new KeyValue; prompts alternate key then value per
					// index.
					attributeClassManageAttributeFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					Console.Write(
						fillWithSpace("attributeClassManageAttributeFilter[" + i + "] .key (String): "));
					attributeClassManageAttributeFilter[i].key = getInput();
					Console.Write(
						fillWithSpace("attributeClassManageAttributeFilter[" + i + "] .value (String): "));
					attributeClassManageAttributeFilter[i].value = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classAttributeKeys: "));
				// All attribute keys are read before any attribute value, each array with its own
				// size.
				System.Int32 classAttributeKeysSize = Int32.Parse(getInput());
				classAttributeKeys = new System.String[classAttributeKeysSize];
				for (int i = 0; i < classAttributeKeysSize; i++)
				{
					Console.Write(fillWithSpace("classAttributeKeys[" + i + "] (String): "));
					classAttributeKeys[i] = getInput();
				}
			}
			{
				Console.Write(fillWithSpace("Enter size for classAttributeValues: "));
				// A value count different from the key count is passed on as entered; nothing here
				// checks it.
				System.Int32 classAttributeValuesSize = Int32.Parse(getInput());
				classAttributeValues = new System.String[classAttributeValuesSize];
				for (int i = 0; i < classAttributeValuesSize; i++)
				{
					Console.Write(fillWithSpace("classAttributeValues[" + i + "] (String): "));
					classAttributeValues[i] = getInput();
				}
			}
			// Only classAttributeResultValues is passed by ref and written back.
			ret =
				imsapi.attribManageAttributeClassAttribute(sessionContext, stationNumber, attributeClassManageAttributeFilter,
					classAttributeKeys, classAttributeValues, ref classAttributeResultValues);
			// On failure the result array is not printed.
			if (ret != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
			{
				printErrorText(ret);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
				// The loop header wraps across two lines; it stops at once on null, like the other
				// result loops.
				for (int i = 0; ((classAttributeResultValues != null) && (i < classAttributeResultValues.Length));
					i++)
				{
					Console.WriteLine(fillWithSpace("classAttributeResultValues[" + i + "]: ") + "<" +
						classAttributeResultValues[i] + ">");
				}
			}
		}
	}
}
