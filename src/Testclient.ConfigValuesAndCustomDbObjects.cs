/*
 * Interactive console tests for the IMSApi configuration-value and custom database-object calls:
 * each method reads its arguments from the operator and prints what the server returns. Every
 * method follows the same path. It prompts for any plain strings, then for each array reads a size
 * with Int32.Parse and fills that many entries through getInput, then calls one imsapi method with
 * the class-level sessionContext and branches on the returned code. A code other than IMSApi.RC_OK
 * goes to printErrorText and nothing else is printed; on RC_OK the code and every element of each
 * output array are written inside angle brackets. Prompts appear in the same order as the call's
 * parameters, so the operator's answers must follow that order.
 */
namespace com.daltenor.mes.imsapi.client.dotnet
{
	using System;
	using com.daltenor.mes.imsapi.domain.container;
	using com.daltenor.mes.imsapi.domain.container.component;
	
	/// <summary>
	///	<p>Title: IMSApiDotNetTestclient</p>
	///	<p>Desription: Testclient that uses IMSApi functionality</p>
	/// </summary>
	internal partial class Testclient : IMSApiDotNetTestclientBase
	{
		/// <summary>
		/// Collects options, configContext, uploadKeys, uploadValues and resultKeys from the
		/// console, passes them to imsapi.configUpdateValues, and prints resultValues on success.
		/// The method never sets sessionContext; it passes the shared field exactly as it is at
		/// call time.
		/// </summary>
		public static void test_configUpdateValues()
		{
			// declare local variables
			int result = 0;
			// Every input array starts null but is replaced by a newly allocated array before the
			// call, so a size of zero sends an empty array, never null. Only resultValues stays
			// null until the out parameter assigns it.
			KeyValue[] options = null;
			KeyValue[] configContext = null;
			string[] uploadKeys = null;
			string[] uploadValues = null;
			string[] resultKeys = null;
			string[] resultValues = null;


			//options
			 Console.Write(fillWithSpace("Enter size for options: "));
	 		 // An empty or non-numeric answer makes Int32.Parse throw FormatException, and a
	 		 // number beyond int range throws OverflowException. Neither is caught here, so the
	 		 // method stops before any server call. A negative size passes parsing, but allocating
	 		 // the array on the next line then throws OverflowException.
	 		 int options_size = Int32.Parse(getInput());
			options = new KeyValue[options_size];
			for (int i = 0; i < options_size; i++) {
				 // Each slot gets its own new KeyValue before its key and value are assigned, so
				 // no two entries share one object.
				 options[i] = new KeyValue();
				 Console.Write(fillWithSpace("options[" + i + "] .key (String): "));
				 // Key and value are read as two separate answers. For a size of 2 the prompts run
				 // options[0] .key, options[0] .value, options[1] .key, options[1] .value.
				 options[i].key = getInput();
				 Console.Write(fillWithSpace("options[" + i + "] .value (String): "));
				 options[i].value = getInput();
			}

			//configContext
			 Console.Write(fillWithSpace("Enter size for configContext: "));
	 		 // configContext is read the same way as options, right after it. Its size is a
	 		 // separate answer, so the two arrays may have different lengths.
	 		 int configContext_size = Int32.Parse(getInput());
			configContext = new KeyValue[configContext_size];
			for (int i = 0; i < configContext_size; i++) {
				 configContext[i] = new KeyValue();
				 Console.Write(fillWithSpace("configContext[" + i + "] .key (String): "));
				 configContext[i].key = getInput();
				 Console.Write(fillWithSpace("configContext[" + i + "] .value (String): "));
				 configContext[i].value = getInput();
			}

			//uploadKeys
			 Console.Write(fillWithSpace("Enter size for uploadKeys: "));
	 		 // uploadKeys and uploadValues get separate size prompts, and nothing here ties their
	 		 // lengths together. Entering 2 keys and 1 value passes the arrays exactly as entered.
	 		 int uploadKeys_size = Int32.Parse(getInput());
			uploadKeys = new string[uploadKeys_size];
			for (int i = 0; i < uploadKeys_size; i++) {
				 Console.Write(fillWithSpace("uploadKeys[" + i + "] (String): "));
				 uploadKeys[i] = getInput();
			}

			//uploadValues
			 Console.Write(fillWithSpace("Enter size for uploadValues: "));
	 		 int uploadValues_size = Int32.Parse(getInput());
			uploadValues = new string[uploadValues_size];
			for (int i = 0; i < uploadValues_size; i++) {
				 Console.Write(fillWithSpace("uploadValues[" + i + "] (String): "));
				 uploadValues[i] = getInput();
			}

			//resultKeys
			 Console.Write(fillWithSpace("Enter size for resultKeys: "));
	 		 // resultKeys is the last input prompt. The server's answer comes back only through
	 		 // the resultValues out parameter.
	 		 int resultKeys_size = Int32.Parse(getInput());
			resultKeys = new string[resultKeys_size];
			for (int i = 0; i < resultKeys_size; i++) {
				 Console.Write(fillWithSpace("resultKeys[" + i + "] (String): "));
				 resultKeys[i] = getInput();
			}


			//ws client call
			result = imsapi.configUpdateValues(sessionContext, options, configContext, uploadKeys, uploadValues, resultKeys, out resultValues);
			// Only IMSApi.RC_OK counts as success. Any other code is handed to printErrorText, and
			// the output arrays are not printed at all.
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				// This branch runs only when result equals IMSApi.RC_OK, so the printed result
				// value is always that constant.
				Console.WriteLine(fillWithSpace("result value: ") + ("<" + result + ">") );
				// The null test inside the loop condition makes a null resultValues print nothing
				// instead of throwing. The angle brackets make an empty string show up as <>.
				for (int i = 0; resultValues != null && i < resultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("resultValues[" + i + "]: ") + ("<" + resultValues[i] + ">") );
				}
			}
		}

		/// <summary>
		/// Uses the same prompt sequence and the same parameter list as test_configUpdateValues,
		/// uploadValues included, and prints its results the same way. The only difference is that
		/// it calls imsapi.configDeleteValues.
		/// </summary>
		public static void test_configDeleteValues()
		{
			// declare local variables
			int result = 0;
			KeyValue[] options = null;
			KeyValue[] configContext = null;
			string[] uploadKeys = null;
			string[] uploadValues = null;
			string[] resultKeys = null;
			string[] resultValues = null;


			//options
			 Console.Write(fillWithSpace("Enter size for options: "));
	 		 // Same parsing rules as every size prompt here: a bad number or a negative size
	 		 // throws before the server is contacted.
	 		 int options_size = Int32.Parse(getInput());
			options = new KeyValue[options_size];
			for (int i = 0; i < options_size; i++) {
				 options[i] = new KeyValue();
				 Console.Write(fillWithSpace("options[" + i + "] .key (String): "));
				 options[i].key = getInput();
				 Console.Write(fillWithSpace("options[" + i + "] .value (String): "));
				 options[i].value = getInput();
			}

			//configContext
			 Console.Write(fillWithSpace("Enter size for configContext: "));
	 		 int configContext_size = Int32.Parse(getInput());
			configContext = new KeyValue[configContext_size];
			for (int i = 0; i < configContext_size; i++) {
				 configContext[i] = new KeyValue();
				 Console.Write(fillWithSpace("configContext[" + i + "] .key (String): "));
				 configContext[i].key = getInput();
				 Console.Write(fillWithSpace("configContext[" + i + "] .value (String): "));
				 configContext[i].value = getInput();
			}

			//uploadKeys
			 Console.Write(fillWithSpace("Enter size for uploadKeys: "));
	 		 int uploadKeys_size = Int32.Parse(getInput());
			uploadKeys = new string[uploadKeys_size];
			for (int i = 0; i < uploadKeys_size; i++) {
				 Console.Write(fillWithSpace("uploadKeys[" + i + "] (String): "));
				 uploadKeys[i] = getInput();
			}

			//uploadValues
			 Console.Write(fillWithSpace("Enter size for uploadValues: "));
	 		 int uploadValues_size = Int32.Parse(getInput());
			uploadValues = new string[uploadValues_size];
			for (int i = 0; i < uploadValues_size; i++) {
				 Console.Write(fillWithSpace("uploadValues[" + i + "] (String): "));
				 uploadValues[i] = getInput();
			}

			//resultKeys
			 Console.Write(fillWithSpace("Enter size for resultKeys: "));
	 		 int resultKeys_size = Int32.Parse(getInput());
			resultKeys = new string[resultKeys_size];
			for (int i = 0; i < resultKeys_size; i++) {
				 Console.Write(fillWithSpace("resultKeys[" + i + "] (String): "));
				 resultKeys[i] = getInput();
			}


			//ws client call
			result = imsapi.configDeleteValues(sessionContext, options, configContext, uploadKeys, uploadValues, resultKeys, out resultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + ("<" + result + ">") );
				// As with the update test, a null output array prints nothing and each element
				// appears inside angle brackets.
				for (int i = 0; resultValues != null && i < resultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("resultValues[" + i + "]: ") + ("<" + resultValues[i] + ">") );
				}
			}
		}

		/// <summary>
		/// Reads options and then dimensionFilter as key/value pairs, calls
		/// imsapi.configGetDimensionValues, and prints the returned string array on success. This
		/// test has no upload or result-key arrays.
		/// </summary>
		public static void test_configGetDimensionValues()
		{
			// declare local variables
			int result = 0;
			KeyValue[] options = null;
			KeyValue[] dimensionFilter = null;
			string[] resultValues = null;


			//options
			 Console.Write(fillWithSpace("Enter size for options: "));
	 		 int options_size = Int32.Parse(getInput());
			options = new KeyValue[options_size];
			for (int i = 0; i < options_size; i++) {
				 options[i] = new KeyValue();
				 Console.Write(fillWithSpace("options[" + i + "] .key (String): "));
				 options[i].key = getInput();
				 Console.Write(fillWithSpace("options[" + i + "] .value (String): "));
				 options[i].value = getInput();
			}

			//dimensionFilter
			 Console.Write(fillWithSpace("Enter size for dimensionFilter: "));
	 		 // For a size of 2 the operator answers four prompts in order: dimensionFilter[0]
	 		 // .key, dimensionFilter[0] .value, dimensionFilter[1] .key, dimensionFilter[1]
	 		 // .value.
	 		 int dimensionFilter_size = Int32.Parse(getInput());
			dimensionFilter = new KeyValue[dimensionFilter_size];
			for (int i = 0; i < dimensionFilter_size; i++) {
				 dimensionFilter[i] = new KeyValue();
				 Console.Write(fillWithSpace("dimensionFilter[" + i + "] .key (String): "));
				 dimensionFilter[i].key = getInput();
				 Console.Write(fillWithSpace("dimensionFilter[" + i + "] .value (String): "));
				 dimensionFilter[i].value = getInput();
			}


			//ws client call
			result = imsapi.configGetDimensionValues(sessionContext, options, dimensionFilter, out resultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + ("<" + result + ">") );
				for (int i = 0; resultValues != null && i < resultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("resultValues[" + i + "]: ") + ("<" + resultValues[i] + ">") );
				}
			}
		}

		/// <summary>
		/// Sends a method name and a list of string arguments to imsapi.customFunction, and prints
		/// the returned outArgs and customErrorString on success.
		/// </summary>
		public static void test_customFunction()
		{
			// declare local variables
			int result = 0;
			// The empty initial value never reaches the call, because the answer to the methodName
			// prompt always replaces it.
			string methodName = "";
			string[] inArgs = null;
			string[] outArgs = null;
			string customErrorString = "";


			//methodName
			 Console.Write(fillWithSpace("methodName (String): "));
			 methodName = getInput();

			//inArgs
			 Console.Write(fillWithSpace("Enter size for inArgs: "));
	 		 // inArgs is a plain string array, so each element takes one answer. There are no
	 		 // key/value pairs here.
	 		 int inArgs_size = Int32.Parse(getInput());
			inArgs = new string[inArgs_size];
			for (int i = 0; i < inArgs_size; i++) {
				 Console.Write(fillWithSpace("inArgs[" + i + "] (String): "));
				 inArgs[i] = getInput();
			}


			//ws client call
			result = imsapi.customFunction(sessionContext, methodName, inArgs, out outArgs, out customErrorString);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + ("<" + result + ">") );
				for (int i = 0; outArgs != null && i < outArgs.Length; i++) {
					Console.WriteLine(fillWithSpace("outArgs[" + i + "]: ") + ("<" + outArgs[i] + ">") );
				}
				// customErrorString is printed only on the RC_OK branch. When the call fails, the
				// operator sees only what printErrorText writes for the code.
				Console.WriteLine(fillWithSpace("customErrorString: ") + ("<" + customErrorString + ">") );
			}
		}

		/// <summary>
		/// Reads a station name, a key/value filter and a list of result keys, calls
		/// imsapi.customGetDbObjectMetaData, and prints the returned metadata values on success.
		/// </summary>
		public static void test_customGetDbObjectMetaData()
		{
			// declare local variables
			int result = 0;
			string stationName = "";
			KeyValue[] dbObjectFilterKeyValues = null;
			string[] dbColumnMetaDataResultKeys = null;
			string[] dbColumnMetaDataResultValues = null;


			//stationName
			 Console.Write(fillWithSpace("stationName (String): "));
			 // stationName is a single string, so it takes one answer and has no size prompt. An
			 // empty answer is passed as an empty string.
			 stationName = getInput();

			//dbObjectFilterKeyValues
			 Console.Write(fillWithSpace("Enter size for dbObjectFilterKeyValues: "));
	 		 int dbObjectFilterKeyValues_size = Int32.Parse(getInput());
			dbObjectFilterKeyValues = new KeyValue[dbObjectFilterKeyValues_size];
			for (int i = 0; i < dbObjectFilterKeyValues_size; i++) {
				 dbObjectFilterKeyValues[i] = new KeyValue();
				 Console.Write(fillWithSpace("dbObjectFilterKeyValues[" + i + "] .key (String): "));
				 dbObjectFilterKeyValues[i].key = getInput();
				 Console.Write(fillWithSpace("dbObjectFilterKeyValues[" + i + "] .value (String): "));
				 dbObjectFilterKeyValues[i].value = getInput();
			}

			//dbColumnMetaDataResultKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnMetaDataResultKeys: "));
	 		 // dbColumnMetaDataResultKeys is a flat string array. Its output counterpart is never
	 		 // sized here; its length comes from the server.
	 		 int dbColumnMetaDataResultKeys_size = Int32.Parse(getInput());
			dbColumnMetaDataResultKeys = new string[dbColumnMetaDataResultKeys_size];
			for (int i = 0; i < dbColumnMetaDataResultKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnMetaDataResultKeys[" + i + "] (String): "));
				 dbColumnMetaDataResultKeys[i] = getInput();
			}


			//ws client call
			result = imsapi.customGetDbObjectMetaData(sessionContext, stationName, dbObjectFilterKeyValues, dbColumnMetaDataResultKeys, out dbColumnMetaDataResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + ("<" + result + ">") );
				for (int i = 0; dbColumnMetaDataResultValues != null && i < dbColumnMetaDataResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("dbColumnMetaDataResultValues[" + i + "]: ") + ("<" + dbColumnMetaDataResultValues[i] + ">") );
				}
			}
		}

		/// <summary>
		/// Reads a station name, search key/values, and filter, order and result key arrays, calls
		/// imsapi.customGetDbObjectData, and prints dbColumnResultValues on success.
		/// </summary>
		public static void test_customGetDbObjectData()
		{
			// declare local variables
			int result = 0;
			string stationName = "";
			KeyValue[] dbObjectSearchKeyValues = null;
			string[] dbColumnFilterKeys = null;
			string[] dbColumnFilterValues = null;
			string[] dbColumnOrderKeys = null;
			string[] dbColumnOrderValues = null;
			string[] dbColumnResultKeys = null;
			string[] dbColumnResultValues = null;


			//stationName
			 Console.Write(fillWithSpace("stationName (String): "));
			 stationName = getInput();

			//dbObjectSearchKeyValues
			 Console.Write(fillWithSpace("Enter size for dbObjectSearchKeyValues: "));
	 		 // dbObjectSearchKeyValues is built as key/value pairs. All the arrays that follow are
	 		 // flat string arrays.
	 		 int dbObjectSearchKeyValues_size = Int32.Parse(getInput());
			dbObjectSearchKeyValues = new KeyValue[dbObjectSearchKeyValues_size];
			for (int i = 0; i < dbObjectSearchKeyValues_size; i++) {
				 dbObjectSearchKeyValues[i] = new KeyValue();
				 Console.Write(fillWithSpace("dbObjectSearchKeyValues[" + i + "] .key (String): "));
				 dbObjectSearchKeyValues[i].key = getInput();
				 Console.Write(fillWithSpace("dbObjectSearchKeyValues[" + i + "] .value (String): "));
				 dbObjectSearchKeyValues[i].value = getInput();
			}

			//dbColumnFilterKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnFilterKeys: "));
	 		 // Filter keys and filter values have separate size prompts. As with the other
	 		 // key/value string pairs, their lengths are passed exactly as entered.
	 		 int dbColumnFilterKeys_size = Int32.Parse(getInput());
			dbColumnFilterKeys = new string[dbColumnFilterKeys_size];
			for (int i = 0; i < dbColumnFilterKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnFilterKeys[" + i + "] (String): "));
				 dbColumnFilterKeys[i] = getInput();
			}

			//dbColumnFilterValues
			 Console.Write(fillWithSpace("Enter size for dbColumnFilterValues: "));
	 		 int dbColumnFilterValues_size = Int32.Parse(getInput());
			dbColumnFilterValues = new string[dbColumnFilterValues_size];
			for (int i = 0; i < dbColumnFilterValues_size; i++) {
				 Console.Write(fillWithSpace("dbColumnFilterValues[" + i + "] (String): "));
				 dbColumnFilterValues[i] = getInput();
			}

			//dbColumnOrderKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnOrderKeys: "));
	 		 // Order keys and order values are read the same way: two independent sizes, each
	 		 // followed by that many answers.
	 		 int dbColumnOrderKeys_size = Int32.Parse(getInput());
			dbColumnOrderKeys = new string[dbColumnOrderKeys_size];
			for (int i = 0; i < dbColumnOrderKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnOrderKeys[" + i + "] (String): "));
				 dbColumnOrderKeys[i] = getInput();
			}

			//dbColumnOrderValues
			 Console.Write(fillWithSpace("Enter size for dbColumnOrderValues: "));
	 		 int dbColumnOrderValues_size = Int32.Parse(getInput());
			dbColumnOrderValues = new string[dbColumnOrderValues_size];
			for (int i = 0; i < dbColumnOrderValues_size; i++) {
				 Console.Write(fillWithSpace("dbColumnOrderValues[" + i + "] (String): "));
				 dbColumnOrderValues[i] = getInput();
			}

			//dbColumnResultKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnResultKeys: "));
	 		 // dbColumnResultKeys is the last input prompt. The matching output array comes back
	 		 // through the out parameter.
	 		 int dbColumnResultKeys_size = Int32.Parse(getInput());
			dbColumnResultKeys = new string[dbColumnResultKeys_size];
			for (int i = 0; i < dbColumnResultKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnResultKeys[" + i + "] (String): "));
				 dbColumnResultKeys[i] = getInput();
			}


			//ws client call
			result = imsapi.customGetDbObjectData(sessionContext, stationName, dbObjectSearchKeyValues, dbColumnFilterKeys, dbColumnFilterValues, dbColumnOrderKeys, dbColumnOrderValues, dbColumnResultKeys, out dbColumnResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + ("<" + result + ">") );
				// Each returned element is printed with its index. A null array produces no lines
				// after the result value.
				for (int i = 0; dbColumnResultValues != null && i < dbColumnResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("dbColumnResultValues[" + i + "]: ") + ("<" + dbColumnResultValues[i] + ">") );
				}
			}
		}

		/// <summary>
		/// Reads input for insert, update and row-delete in one pass, calls
		/// imsapi.customModifyDbObjectData once, and prints three output arrays on success. The
		/// operator answers a station name, one key/value array and eight string arrays, in that
		/// order.
		/// </summary>
		public static void test_customModifyDbObjectData()
		{
			// declare local variables
			int result = 0;
			string stationName = "";
			KeyValue[] dbObjectModifyKeyValues = null;
			string[] dbColumnInsertKeys = null;
			string[] dbColumnInsertValues = null;
			string[] dbColumnInsertResultKeys = null;
			string[] dbColumnUpdateKeys = null;
			string[] dbColumnUpdateValues = null;
			string[] dbColumnUpdateResultKeys = null;
			string[] dbRowDeleteFilterKeys = null;
			string[] dbRowDeleteFilterValues = null;
			// Three out arrays are filled by the call: one each for the insert, update and delete
			// results. All three stay null until the call assigns them.
			string[] dbColumnInsertResultValues = null;
			string[] dbColumnUpdateResultValues = null;
			string[] dbColumnDeleteResultValues = null;


			//stationName
			 Console.Write(fillWithSpace("stationName (String): "));
			 stationName = getInput();

			//dbObjectModifyKeyValues
			 Console.Write(fillWithSpace("Enter size for dbObjectModifyKeyValues: "));
	 		 int dbObjectModifyKeyValues_size = Int32.Parse(getInput());
			dbObjectModifyKeyValues = new KeyValue[dbObjectModifyKeyValues_size];
			for (int i = 0; i < dbObjectModifyKeyValues_size; i++) {
				 dbObjectModifyKeyValues[i] = new KeyValue();
				 Console.Write(fillWithSpace("dbObjectModifyKeyValues[" + i + "] .key (String): "));
				 dbObjectModifyKeyValues[i].key = getInput();
				 Console.Write(fillWithSpace("dbObjectModifyKeyValues[" + i + "] .value (String): "));
				 dbObjectModifyKeyValues[i].value = getInput();
			}

			//dbColumnInsertKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnInsertKeys: "));
	 		 // The insert group is read first: keys, values, then result keys. Each has its own
	 		 // size, so an empty group is entered with a size of zero.
	 		 int dbColumnInsertKeys_size = Int32.Parse(getInput());
			dbColumnInsertKeys = new string[dbColumnInsertKeys_size];
			for (int i = 0; i < dbColumnInsertKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnInsertKeys[" + i + "] (String): "));
				 dbColumnInsertKeys[i] = getInput();
			}

			//dbColumnInsertValues
			 Console.Write(fillWithSpace("Enter size for dbColumnInsertValues: "));
	 		 int dbColumnInsertValues_size = Int32.Parse(getInput());
			dbColumnInsertValues = new string[dbColumnInsertValues_size];
			for (int i = 0; i < dbColumnInsertValues_size; i++) {
				 Console.Write(fillWithSpace("dbColumnInsertValues[" + i + "] (String): "));
				 dbColumnInsertValues[i] = getInput();
			}

			//dbColumnInsertResultKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnInsertResultKeys: "));
	 		 int dbColumnInsertResultKeys_size = Int32.Parse(getInput());
			dbColumnInsertResultKeys = new string[dbColumnInsertResultKeys_size];
			for (int i = 0; i < dbColumnInsertResultKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnInsertResultKeys[" + i + "] (String): "));
				 dbColumnInsertResultKeys[i] = getInput();
			}

			//dbColumnUpdateKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnUpdateKeys: "));
	 		 // The update group follows the same keys, values, result-keys pattern as the insert
	 		 // group.
	 		 int dbColumnUpdateKeys_size = Int32.Parse(getInput());
			dbColumnUpdateKeys = new string[dbColumnUpdateKeys_size];
			for (int i = 0; i < dbColumnUpdateKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnUpdateKeys[" + i + "] (String): "));
				 dbColumnUpdateKeys[i] = getInput();
			}

			//dbColumnUpdateValues
			 Console.Write(fillWithSpace("Enter size for dbColumnUpdateValues: "));
	 		 int dbColumnUpdateValues_size = Int32.Parse(getInput());
			dbColumnUpdateValues = new string[dbColumnUpdateValues_size];
			for (int i = 0; i < dbColumnUpdateValues_size; i++) {
				 Console.Write(fillWithSpace("dbColumnUpdateValues[" + i + "] (String): "));
				 dbColumnUpdateValues[i] = getInput();
			}

			//dbColumnUpdateResultKeys
			 Console.Write(fillWithSpace("Enter size for dbColumnUpdateResultKeys: "));
	 		 int dbColumnUpdateResultKeys_size = Int32.Parse(getInput());
			dbColumnUpdateResultKeys = new string[dbColumnUpdateResultKeys_size];
			for (int i = 0; i < dbColumnUpdateResultKeys_size; i++) {
				 Console.Write(fillWithSpace("dbColumnUpdateResultKeys[" + i + "] (String): "));
				 dbColumnUpdateResultKeys[i] = getInput();
			}

			//dbRowDeleteFilterKeys
			 Console.Write(fillWithSpace("Enter size for dbRowDeleteFilterKeys: "));
	 		 // The delete group has filter keys and filter values but no result-keys prompt. Its
	 		 // output still comes back through dbColumnDeleteResultValues.
	 		 int dbRowDeleteFilterKeys_size = Int32.Parse(getInput());
			dbRowDeleteFilterKeys = new string[dbRowDeleteFilterKeys_size];
			for (int i = 0; i < dbRowDeleteFilterKeys_size; i++) {
				 Console.Write(fillWithSpace("dbRowDeleteFilterKeys[" + i + "] (String): "));
				 dbRowDeleteFilterKeys[i] = getInput();
			}

			//dbRowDeleteFilterValues
			 Console.Write(fillWithSpace("Enter size for dbRowDeleteFilterValues: "));
	 		 int dbRowDeleteFilterValues_size = Int32.Parse(getInput());
			dbRowDeleteFilterValues = new string[dbRowDeleteFilterValues_size];
			for (int i = 0; i < dbRowDeleteFilterValues_size; i++) {
				 Console.Write(fillWithSpace("dbRowDeleteFilterValues[" + i + "] (String): "));
				 dbRowDeleteFilterValues[i] = getInput();
			}


			//ws client call
			result = imsapi.customModifyDbObjectData(sessionContext, stationName, dbObjectModifyKeyValues, dbColumnInsertKeys, dbColumnInsertValues, dbColumnInsertResultKeys, dbColumnUpdateKeys, dbColumnUpdateValues, dbColumnUpdateResultKeys, dbRowDeleteFilterKeys, dbRowDeleteFilterValues, out dbColumnInsertResultValues, out dbColumnUpdateResultValues, out dbColumnDeleteResultValues);
			if (result != IMSApi.RC_OK) {
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + ("<" + result + ">") );
				// The three output arrays are printed in insert, update, delete order. Each loop
				// checks its own array for null, so one null array does not stop the other two
				// from printing.
				for (int i = 0; dbColumnInsertResultValues != null && i < dbColumnInsertResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("dbColumnInsertResultValues[" + i + "]: ") + ("<" + dbColumnInsertResultValues[i] + ">") );
				}
				for (int i = 0; dbColumnUpdateResultValues != null && i < dbColumnUpdateResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("dbColumnUpdateResultValues[" + i + "]: ") + ("<" + dbColumnUpdateResultValues[i] + ">") );
				}
				for (int i = 0; dbColumnDeleteResultValues != null && i < dbColumnDeleteResultValues.Length; i++) {
					Console.WriteLine(fillWithSpace("dbColumnDeleteResultValues[" + i + "]: ") + ("<" + dbColumnDeleteResultValues[i] + ">") );
				}
			}
		}
	}
}
