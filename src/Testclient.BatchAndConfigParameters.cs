/*
 * Interactive console tests for the batch and configuration calls of imsapi. Each static method
 * prompts for every input of one call and builds any arrays by reading a size first and then one
 * entry per element. It then makes a single imsapi call with the shared sessionContext. On a
 * return code other than RC_OK it hands the code to printErrorText; otherwise it prints the code
 * and any returned strings. The methods keep no state of their own, and input is read strictly in
 * prompt order. Numbers are parsed without checks, so bad numeric input throws out of the method
 * before the call is made.
 */
using System;

using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.domain.exceptions;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	partial class Testclient:IMSApiDotNetTestclientBase
	{
		/// <summary>
		/// Reads station, the two serial numbers, batch number, layer, quantity and two integer
		/// flags in that fixed order, then calls batchSplitBatchNumberToSerialNumber. On success it
		/// prints the serial numbers, because the call receives both by ref and may hand back
		/// different strings than were typed.
		/// </summary>
		public static void test_batchSplitBatchNumberToSerialNumber()
		{
			// Holds the code the imsapi call returns; it is compared only against IMSApi.RC_OK
			// below.
			int result;
			String stationNumber;
			String serialNumberRef;
			String serialNumberPos;
			String batchNumber;
			int processLayer;
			double usedBatchQuantity;
			int duplicateSerialNumber;
			int ignoreBatchComplete;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			Console.Write(fillWithSpace("serialNumberPos (String): "));
			serialNumberPos = getInput();
			Console.Write(fillWithSpace("batchNumber (String): "));
			batchNumber = getInput();
			Console.Write(fillWithSpace("processLayer (int): "));
			// int.Parse throws FormatException for text such as "1.5" or an empty line, and
			// OverflowException for values beyond the int range. Nothing here catches either, so
			// the method ends before imsapi is reached.
			processLayer = int.Parse(getInput());
			Console.Write(fillWithSpace("usedBatchQuantity (double): "));
			// double.Parse uses the current culture, so whether "0.5" or "0,5" is accepted depends
			// on the machine's decimal separator setting. Text that does not parse throws just
			// like the int fields.
			usedBatchQuantity = double.Parse(getInput());
			Console.Write(fillWithSpace("duplicateSerialNumber (int): "));
			// The two flags are plain ints passed through unchanged; the client does not restrict
			// them to any range.
			duplicateSerialNumber = int.Parse(getInput());
			Console.Write(fillWithSpace("ignoreBatchComplete (int): "));
			ignoreBatchComplete = int.Parse(getInput());

			// Only serialNumberRef and serialNumberPos are passed by ref, so whatever the call
			// leaves in them is what the success branch prints. All other arguments go by value
			// and stay as entered.
			result = imsapi.batchSplitBatchNumberToSerialNumber(sessionContext, stationNumber, ref serialNumberRef, ref serialNumberPos, batchNumber, processLayer, usedBatchQuantity, duplicateSerialNumber, ignoreBatchComplete);

			// Any code other than RC_OK takes this branch, and then nothing else is printed, not
			// even the ref strings.
			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				// This branch runs only when result equals RC_OK, so the printed result value is
				// always that constant. The angle brackets make empty or whitespace-only strings
				// visible.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Shows serialNumberRef after the call; if the call left it unchanged, this echoes
				// the typed input.
				Console.WriteLine(fillWithSpace("serialNumberRef: ") + "<" + serialNumberRef + ">");
				Console.WriteLine(fillWithSpace("serialNumberPos: ") + "<" + serialNumberPos + ">");
  			}
		}

		/// <summary>
		/// Asks for the same nine inputs in the same order as the split test, then calls
		/// batchMergeBatch. Because the serial numbers are passed by value here, only the result
		/// code is printed on success.
		/// </summary>
		public static void test_batchMergeBatch()
		{
			int result;
			String stationNumber;
			String serialNumberRef;
			String serialNumberPos;
			String batchNumber;
			int processLayer;
			double usedBatchQuantity;
			int duplicateSerialNumber;
			int ignoreBatchComplete;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("serialNumberRef (String): "));
			serialNumberRef = getInput();
			Console.Write(fillWithSpace("serialNumberPos (String): "));
			serialNumberPos = getInput();
			Console.Write(fillWithSpace("batchNumber (String): "));
			batchNumber = getInput();
			Console.Write(fillWithSpace("processLayer (int): "));
			processLayer = int.Parse(getInput());
			Console.Write(fillWithSpace("usedBatchQuantity (double): "));
			usedBatchQuantity = double.Parse(getInput());
			Console.Write(fillWithSpace("duplicateSerialNumber (int): "));
			duplicateSerialNumber = int.Parse(getInput());
			Console.Write(fillWithSpace("ignoreBatchComplete (int): "));
			ignoreBatchComplete = int.Parse(getInput());

			// No ref on the serial numbers, so any value the call might produce for them cannot
			// reach this method.
			result = imsapi.batchMergeBatch(sessionContext, stationNumber, serialNumberRef, serialNumberPos, batchNumber, processLayer, usedBatchQuantity, duplicateSerialNumber, ignoreBatchComplete);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
  			}
		}

		/// <summary>
		/// Reads a station and a process layer, then a count and that many result key names. It
		/// calls batchGetRegisteredBatch and prints the returned values by index.
		/// </summary>
		public static void test_batchGetRegisteredBatch()
		{
			int result;
			String stationNumber;
			int processLayer;
			String[] batchResultKeys;
			String[] batchResultValues = null;
			int batchResultKeysSize;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("processLayer (int): "));
			processLayer = int.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for batchResultKeys: "));
			// The size typed here fixes the array length before any keys are asked for. For
			// example, 2 gives prompts for batchResultKeys[0] and [1]. With 0 no prompts appear
			// and an empty, non-null array is passed. A negative number makes new String[] throw
			// OverflowException.
			batchResultKeysSize = int.Parse(getInput());
			batchResultKeys = new String[batchResultKeysSize];
			for(int i_batchResultKeys=0; i_batchResultKeys < batchResultKeysSize; i_batchResultKeys++)
			{
				Console.Write(fillWithSpace("batchResultKeys[" + i_batchResultKeys + "] (String): "));
				batchResultKeys[i_batchResultKeys] = getInput();
			}

			// The values come back through the out argument, which replaces the null the variable
			// started with.
			result = imsapi.batchGetRegisteredBatch(sessionContext, stationNumber, processLayer, batchResultKeys, out batchResultValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The null test in the loop condition lets the call return no array without this
				// loop throwing; only the result line is printed then. The number of lines follows
				// the returned array's length, not batchResultKeysSize, and values are shown by
				// position only, without pairing them to the keys.
				for(int i_batchResultValues=0; (batchResultValues != null) && (i_batchResultValues < batchResultValues.Length); i_batchResultValues++)
				{
					Console.WriteLine(fillWithSpace("batchResultValues[" + i_batchResultValues + "]: ") + "<" + batchResultValues[i_batchResultValues] + ">");
				}
  			}
		}

		/// <summary>
		/// Reads a station, then a list of filter key/value pairs, then a list of result key names,
		/// each list preceded by its own size. It calls batchGetBatchInfo and prints the returned
		/// values by index.
		/// </summary>
		public static void test_batchGetBatchInfo()
		{
			int result;
			String stationNumber;
			KeyValue[] batchInfoFilter;
			String[] batchInfoResultKeys;
			String[] batchInfoResultValues = null;
			int batchInfoFilterSize;
			int batchInfoResultKeysSize;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for batchInfoFilter: "));
			// Same size rules as the string arrays: 0 gives an empty filter array, and a negative
			// size throws before any pair is read.
			batchInfoFilterSize = int.Parse(getInput());
			batchInfoFilter = new KeyValue[batchInfoFilterSize];
			for(int i_batchInfoFilter=0; i_batchInfoFilter < batchInfoFilterSize; i_batchInfoFilter++)
			{
				// Each slot gets a fresh KeyValue before its two prompts, key first and value
				// second. The entries are therefore fully built when the array is passed.
				batchInfoFilter[i_batchInfoFilter] = new KeyValue();
				Console.Write(fillWithSpace("batchInfoFilter[" + i_batchInfoFilter + "] .key (String): "));
				batchInfoFilter[i_batchInfoFilter].key = getInput();
				Console.Write(fillWithSpace("batchInfoFilter[" + i_batchInfoFilter + "] .value (String): "));
				batchInfoFilter[i_batchInfoFilter].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for batchInfoResultKeys: "));
			batchInfoResultKeysSize = int.Parse(getInput());
			batchInfoResultKeys = new String[batchInfoResultKeysSize];
			for(int i_batchInfoResultKeys=0; i_batchInfoResultKeys < batchInfoResultKeysSize; i_batchInfoResultKeys++)
			{
				Console.Write(fillWithSpace("batchInfoResultKeys[" + i_batchInfoResultKeys + "] (String): "));
				batchInfoResultKeys[i_batchInfoResultKeys] = getInput();
			}

			// The filter and the key list go in as built; the values come back through the out
			// argument.
			result = imsapi.batchGetBatchInfo(sessionContext, stationNumber, batchInfoFilter, batchInfoResultKeys, out batchInfoResultValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The null test guards against a missing array, and the returned length decides
				// how many lines are printed.
				for(int i_batchInfoResultValues=0; (batchInfoResultValues != null) && (i_batchInfoResultValues < batchInfoResultValues.Length); i_batchInfoResultValues++)
				{
					Console.WriteLine(fillWithSpace("batchInfoResultValues[" + i_batchInfoResultValues + "]: ") + "<" + batchInfoResultValues[i_batchInfoResultValues] + ">");
				}
  			}
		}

		/// <summary>
		/// Reads a station and a list of key/value pairs, calls batchUnregBatch with them, and
		/// prints only the result code on success, since nothing is returned besides it.
		/// </summary>
		public static void test_batchUnregBatch()
		{
			int result;
			String stationNumber;
			KeyValue[] batchUploadKeyValues;
			int batchUploadKeyValuesSize;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("Enter size for batchUploadKeyValues: "));
			batchUploadKeyValuesSize = int.Parse(getInput());
			// A size of 0 sends an empty array rather than null; whether the call accepts that is
			// up to imsapi.
			batchUploadKeyValues = new KeyValue[batchUploadKeyValuesSize];
			for(int i_batchUploadKeyValues=0; i_batchUploadKeyValues < batchUploadKeyValuesSize; i_batchUploadKeyValues++)
			{
				batchUploadKeyValues[i_batchUploadKeyValues] = new KeyValue();
				Console.Write(fillWithSpace("batchUploadKeyValues[" + i_batchUploadKeyValues + "] .key (String): "));
				batchUploadKeyValues[i_batchUploadKeyValues].key = getInput();
				Console.Write(fillWithSpace("batchUploadKeyValues[" + i_batchUploadKeyValues + "] .value (String): "));
				batchUploadKeyValues[i_batchUploadKeyValues].value = getInput();
			}

			// The array of key/value pairs is the only payload besides station and session.
			result = imsapi.batchUnregBatch(sessionContext, stationNumber, batchUploadKeyValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
  			}
		}

		/// <summary>
		/// Builds four arrays in a fixed order: option pairs, upload keys, upload values and result
		/// keys. It calls configCreateParameters and prints the returned values.
		/// </summary>
		public static void test_configCreateParameters()
		{
			int result;
			KeyValue[] options;
			String[] parameterUploadKeys;
			String[] parameterUploadValues;
			String[] parameterResultKeys;
			String[] parameterResultValues = null;
			int optionsSize;
			int parameterUploadKeysSize;
			int parameterUploadValuesSize;
			int parameterResultKeysSize;

			Console.Write(fillWithSpace("Enter size for options: "));
			optionsSize = int.Parse(getInput());
			// Options are key/value pairs read like the filters above, each KeyValue created
			// before its fields are set.
			options = new KeyValue[optionsSize];
			for(int i_options=0; i_options < optionsSize; i_options++)
			{
				options[i_options] = new KeyValue();
				Console.Write(fillWithSpace("options[" + i_options + "] .key (String): "));
				options[i_options].key = getInput();
				Console.Write(fillWithSpace("options[" + i_options + "] .value (String): "));
				options[i_options].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterUploadKeys: "));
			parameterUploadKeysSize = int.Parse(getInput());
			// Upload keys and upload values are sized separately and are not checked against each
			// other. For example, 3 keys and 2 values are both sent exactly as entered.
			parameterUploadKeys = new String[parameterUploadKeysSize];
			for(int i_parameterUploadKeys=0; i_parameterUploadKeys < parameterUploadKeysSize; i_parameterUploadKeys++)
			{
				Console.Write(fillWithSpace("parameterUploadKeys[" + i_parameterUploadKeys + "] (String): "));
				parameterUploadKeys[i_parameterUploadKeys] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterUploadValues: "));
			parameterUploadValuesSize = int.Parse(getInput());
			// Values are read in index order, so value [0] is typed after all keys have been
			// entered, not beside key [0].
			parameterUploadValues = new String[parameterUploadValuesSize];
			for(int i_parameterUploadValues=0; i_parameterUploadValues < parameterUploadValuesSize; i_parameterUploadValues++)
			{
				Console.Write(fillWithSpace("parameterUploadValues[" + i_parameterUploadValues + "] (String): "));
				parameterUploadValues[i_parameterUploadValues] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterResultKeys: "));
			parameterResultKeysSize = int.Parse(getInput());
			// Result keys name what should come back in parameterResultValues.
			parameterResultKeys = new String[parameterResultKeysSize];
			for(int i_parameterResultKeys=0; i_parameterResultKeys < parameterResultKeysSize; i_parameterResultKeys++)
			{
				Console.Write(fillWithSpace("parameterResultKeys[" + i_parameterResultKeys + "] (String): "));
				parameterResultKeys[i_parameterResultKeys] = getInput();
			}

			// Five inputs go in and one array comes back through the out argument; sessionContext
			// comes first as in every call in this class.
			result = imsapi.configCreateParameters(sessionContext, options, parameterUploadKeys, parameterUploadValues, parameterResultKeys, out parameterResultValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Printed by position with a null guard; the returned length, not the number of
				// result keys typed, sets the line count.
				for(int i_parameterResultValues=0; (parameterResultValues != null) && (i_parameterResultValues < parameterResultValues.Length); i_parameterResultValues++)
				{
					Console.WriteLine(fillWithSpace("parameterResultValues[" + i_parameterResultValues + "]: ") + "<" + parameterResultValues[i_parameterResultValues] + ">");
				}
  			}
		}

		/// <summary>
		/// Uses exactly the same input sequence and output as the create test; only the imsapi
		/// method called differs, so changes to one prompt sequence usually belong in both.
		/// </summary>
		public static void test_configUpdateParameters()
		{
			int result;
			KeyValue[] options;
			String[] parameterUploadKeys;
			String[] parameterUploadValues;
			String[] parameterResultKeys;
			String[] parameterResultValues = null;
			int optionsSize;
			int parameterUploadKeysSize;
			int parameterUploadValuesSize;
			int parameterResultKeysSize;

			Console.Write(fillWithSpace("Enter size for options: "));
			optionsSize = int.Parse(getInput());
			// A negative options size throws here, before any further prompt is shown.
			options = new KeyValue[optionsSize];
			for(int i_options=0; i_options < optionsSize; i_options++)
			{
				options[i_options] = new KeyValue();
				Console.Write(fillWithSpace("options[" + i_options + "] .key (String): "));
				options[i_options].key = getInput();
				Console.Write(fillWithSpace("options[" + i_options + "] .value (String): "));
				options[i_options].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterUploadKeys: "));
			parameterUploadKeysSize = int.Parse(getInput());
			// Same separate sizing as in create: key and value counts can differ and are passed as
			// typed.
			parameterUploadKeys = new String[parameterUploadKeysSize];
			for(int i_parameterUploadKeys=0; i_parameterUploadKeys < parameterUploadKeysSize; i_parameterUploadKeys++)
			{
				Console.Write(fillWithSpace("parameterUploadKeys[" + i_parameterUploadKeys + "] (String): "));
				parameterUploadKeys[i_parameterUploadKeys] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterUploadValues: "));
			parameterUploadValuesSize = int.Parse(getInput());
			parameterUploadValues = new String[parameterUploadValuesSize];
			for(int i_parameterUploadValues=0; i_parameterUploadValues < parameterUploadValuesSize; i_parameterUploadValues++)
			{
				Console.Write(fillWithSpace("parameterUploadValues[" + i_parameterUploadValues + "] (String): "));
				parameterUploadValues[i_parameterUploadValues] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterResultKeys: "));
			parameterResultKeysSize = int.Parse(getInput());
			parameterResultKeys = new String[parameterResultKeysSize];
			for(int i_parameterResultKeys=0; i_parameterResultKeys < parameterResultKeysSize; i_parameterResultKeys++)
			{
				Console.Write(fillWithSpace("parameterResultKeys[" + i_parameterResultKeys + "] (String): "));
				parameterResultKeys[i_parameterResultKeys] = getInput();
			}

			// The arguments are in the same order and of the same types as configCreateParameters.
			result = imsapi.configUpdateParameters(sessionContext, options, parameterUploadKeys, parameterUploadValues, parameterResultKeys, out parameterResultValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Null-guarded loop over the returned values, one line per element.
				for(int i_parameterResultValues=0; (parameterResultValues != null) && (i_parameterResultValues < parameterResultValues.Length); i_parameterResultValues++)
				{
					Console.WriteLine(fillWithSpace("parameterResultValues[" + i_parameterResultValues + "]: ") + "<" + parameterResultValues[i_parameterResultValues] + ">");
				}
  			}
		}

		/// <summary>
		/// Reads option pairs, filter pairs and result key names, each with its own size. It calls
		/// configGetParameters and prints the returned values.
		/// </summary>
		public static void test_configGetParameters()
		{
			int result;
			KeyValue[] options;
			KeyValue[] parameterFilter;
			String[] parameterResultKeys;
			String[] parameterResultValues = null;
			int optionsSize;
			int parameterFilterSize;
			int parameterResultKeysSize;

			Console.Write(fillWithSpace("Enter size for options: "));
			optionsSize = int.Parse(getInput());
			options = new KeyValue[optionsSize];
			for(int i_options=0; i_options < optionsSize; i_options++)
			{
				options[i_options] = new KeyValue();
				Console.Write(fillWithSpace("options[" + i_options + "] .key (String): "));
				options[i_options].key = getInput();
				Console.Write(fillWithSpace("options[" + i_options + "] .value (String): "));
				options[i_options].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterFilter: "));
			parameterFilterSize = int.Parse(getInput());
			// The filter uses the same KeyValue build as options; an empty filter is passed as a
			// zero-length array.
			parameterFilter = new KeyValue[parameterFilterSize];
			for(int i_parameterFilter=0; i_parameterFilter < parameterFilterSize; i_parameterFilter++)
			{
				parameterFilter[i_parameterFilter] = new KeyValue();
				Console.Write(fillWithSpace("parameterFilter[" + i_parameterFilter + "] .key (String): "));
				parameterFilter[i_parameterFilter].key = getInput();
				Console.Write(fillWithSpace("parameterFilter[" + i_parameterFilter + "] .value (String): "));
				parameterFilter[i_parameterFilter].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterResultKeys: "));
			parameterResultKeysSize = int.Parse(getInput());
			parameterResultKeys = new String[parameterResultKeysSize];
			for(int i_parameterResultKeys=0; i_parameterResultKeys < parameterResultKeysSize; i_parameterResultKeys++)
			{
				Console.Write(fillWithSpace("parameterResultKeys[" + i_parameterResultKeys + "] (String): "));
				parameterResultKeys[i_parameterResultKeys] = getInput();
			}

			// Options, filter and result keys are inputs; parameterResultValues is the only output
			// besides the code.
			result = imsapi.configGetParameters(sessionContext, options, parameterFilter, parameterResultKeys, out parameterResultValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// If the call returns null, only the result line appears after a successful call.
				for(int i_parameterResultValues=0; (parameterResultValues != null) && (i_parameterResultValues < parameterResultValues.Length); i_parameterResultValues++)
				{
					Console.WriteLine(fillWithSpace("parameterResultValues[" + i_parameterResultValues + "]: ") + "<" + parameterResultValues[i_parameterResultValues] + ">");
				}
  			}
		}

		/// <summary>
		/// Takes the same three lists in the same order as the get test and calls
		/// configDeleteParameters. It also prints any values the call returns through its out
		/// argument.
		/// </summary>
		public static void test_configDeleteParameters()
		{
			int result;
			KeyValue[] options;
			KeyValue[] parameterFilter;
			String[] parameterResultKeys;
			String[] parameterResultValues = null;
			int optionsSize;
			int parameterFilterSize;
			int parameterResultKeysSize;

			Console.Write(fillWithSpace("Enter size for options: "));
			optionsSize = int.Parse(getInput());
			options = new KeyValue[optionsSize];
			for(int i_options=0; i_options < optionsSize; i_options++)
			{
				options[i_options] = new KeyValue();
				Console.Write(fillWithSpace("options[" + i_options + "] .key (String): "));
				options[i_options].key = getInput();
				Console.Write(fillWithSpace("options[" + i_options + "] .value (String): "));
				options[i_options].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterFilter: "));
			parameterFilterSize = int.Parse(getInput());
			// Filter pairs are read key then value for each index, as in every KeyValue loop here.
			parameterFilter = new KeyValue[parameterFilterSize];
			for(int i_parameterFilter=0; i_parameterFilter < parameterFilterSize; i_parameterFilter++)
			{
				parameterFilter[i_parameterFilter] = new KeyValue();
				Console.Write(fillWithSpace("parameterFilter[" + i_parameterFilter + "] .key (String): "));
				parameterFilter[i_parameterFilter].key = getInput();
				Console.Write(fillWithSpace("parameterFilter[" + i_parameterFilter + "] .value (String): "));
				parameterFilter[i_parameterFilter].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterResultKeys: "));
			parameterResultKeysSize = int.Parse(getInput());
			parameterResultKeys = new String[parameterResultKeysSize];
			for(int i_parameterResultKeys=0; i_parameterResultKeys < parameterResultKeysSize; i_parameterResultKeys++)
			{
				Console.Write(fillWithSpace("parameterResultKeys[" + i_parameterResultKeys + "] (String): "));
				parameterResultKeys[i_parameterResultKeys] = getInput();
			}

			// The signature matches configGetParameters, so the same input lists work for both
			// calls.
			result = imsapi.configDeleteParameters(sessionContext, options, parameterFilter, parameterResultKeys, out parameterResultValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Printed by index with the null guard, so a missing array prints nothing further.
				for(int i_parameterResultValues=0; (parameterResultValues != null) && (i_parameterResultValues < parameterResultValues.Length); i_parameterResultValues++)
				{
					Console.WriteLine(fillWithSpace("parameterResultValues[" + i_parameterResultValues + "]: ") + "<" + parameterResultValues[i_parameterResultValues] + ">");
				}
  			}
		}


		/// <summary>
		/// Reads five lists in order: options, configContext pairs, filter pairs, parameter result
		/// keys and result keys. It calls configGetValues, which fills two separate output arrays,
		/// and prints both.
		/// </summary>
		public static void test_configGetValues()
		{
			int result;
			KeyValue[] options;
			KeyValue[] configContext;
			KeyValue[] parameterFilter;
			String[] parameterResultKeys;
			String[] parameterResultValues = null;
			String[] resultKeys;
			String[] resultValues = null;
			int optionsSize;
			int configContextSize;
			int parameterFilterSize;
			int parameterResultKeysSize;
			int resultKeysSize;

			Console.Write(fillWithSpace("Enter size for options: "));
			optionsSize = int.Parse(getInput());
			options = new KeyValue[optionsSize];
			for(int i_options=0; i_options < optionsSize; i_options++)
			{
				options[i_options] = new KeyValue();
				Console.Write(fillWithSpace("options[" + i_options + "] .key (String): "));
				options[i_options].key = getInput();
				Console.Write(fillWithSpace("options[" + i_options + "] .value (String): "));
				options[i_options].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for configContext: "));
			configContextSize = int.Parse(getInput());
			// configContext is a third key/value list, read the same way as options and the
			// filter.
			configContext = new KeyValue[configContextSize];
			for(int i_configContext=0; i_configContext < configContextSize; i_configContext++)
			{
				configContext[i_configContext] = new KeyValue();
				Console.Write(fillWithSpace("configContext[" + i_configContext + "] .key (String): "));
				configContext[i_configContext].key = getInput();
				Console.Write(fillWithSpace("configContext[" + i_configContext + "] .value (String): "));
				configContext[i_configContext].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterFilter: "));
			parameterFilterSize = int.Parse(getInput());
			parameterFilter = new KeyValue[parameterFilterSize];
			for(int i_parameterFilter=0; i_parameterFilter < parameterFilterSize; i_parameterFilter++)
			{
				parameterFilter[i_parameterFilter] = new KeyValue();
				Console.Write(fillWithSpace("parameterFilter[" + i_parameterFilter + "] .key (String): "));
				parameterFilter[i_parameterFilter].key = getInput();
				Console.Write(fillWithSpace("parameterFilter[" + i_parameterFilter + "] .value (String): "));
				parameterFilter[i_parameterFilter].value = getInput();
			}
			Console.Write(fillWithSpace("Enter size for parameterResultKeys: "));
			parameterResultKeysSize = int.Parse(getInput());
			parameterResultKeys = new String[parameterResultKeysSize];
			for(int i_parameterResultKeys=0; i_parameterResultKeys < parameterResultKeysSize; i_parameterResultKeys++)
			{
				Console.Write(fillWithSpace("parameterResultKeys[" + i_parameterResultKeys + "] (String): "));
				parameterResultKeys[i_parameterResultKeys] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for resultKeys: "));
			resultKeysSize = int.Parse(getInput());
			// This second key list is independent of parameterResultKeys and has its own size
			// prompt.
			resultKeys = new String[resultKeysSize];
			for(int i_resultKeys=0; i_resultKeys < resultKeysSize; i_resultKeys++)
			{
				Console.Write(fillWithSpace("resultKeys[" + i_resultKeys + "] (String): "));
				resultKeys[i_resultKeys] = getInput();
			}

			// Each key array sits just before its matching out array: parameterResultKeys before
			// parameterResultValues, and resultKeys before resultValues.
			result = imsapi.configGetValues(sessionContext, options, configContext, parameterFilter, parameterResultKeys, out parameterResultValues, resultKeys, out resultValues);

			if (result != IMSApi.RC_OK) 
			{
				printErrorText(result);
			} 
			else 
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The two output arrays are printed in separate loops, each with its own null
				// test. One can be missing while the other still prints, and each loop's length
				// comes from its own returned array.
				for(int i_parameterResultValues=0; (parameterResultValues != null) && (i_parameterResultValues < parameterResultValues.Length); i_parameterResultValues++)
				{
					Console.WriteLine(fillWithSpace("parameterResultValues[" + i_parameterResultValues + "]: ") + "<" + parameterResultValues[i_parameterResultValues] + ">");
				}
				// These lines follow all parameterResultValues lines, so the index prefix tells
				// the two arrays apart in the output.
				for(int i_resultValues=0; (resultValues != null) && (i_resultValues < resultValues.Length); i_resultValues++)
				{
					Console.WriteLine(fillWithSpace("resultValues[" + i_resultValues + "]: ") + "<" + resultValues[i_resultValues] + ">");
				}
  			}
		}
	}
}
