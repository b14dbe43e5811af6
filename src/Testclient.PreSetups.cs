/*
 * Five static console routines each drive one pre-setup call on the shared imsapi object: create,
 * update, get details, search, and update position. Every routine follows the same path: prompt
 * for a station number, read each array by first asking for its size and then each element, pass
 * everything with the shared sessionContext field to one imsapi method, then print either the
 * error text or every returned values array. Result arrays start as null and are filled only
 * through ref parameters. The routines neither write sessionContext nor depend on each other, so
 * they can run in any order.
 */
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{


	internal partial class Testclient : IMSApiDotNetTestclientBase
	{
		/// <summary>
		/// Gathers a station number, head upload pairs, consumer and section upload key and value
		/// arrays, and three result key lists from the console. It then asks imsapi to create a
		/// pre-setup and prints the head, consumer and section values it returns.
		/// </summary>
		public static void test_setupCreatePreSetup()
		{
			// Placeholder only; the imsapi call overwrites it before it is read.
			int ret = 0;
			string stationNumber = "";
			// Input arrays stay null until their size is read; each is then replaced by a freshly
			// allocated array, so null never reaches the call.
			KeyValue[] presetupHeadUploadData = null;
			string[] presetupConsumerUploadKeys = null;
			string[] presetupConsumerUploadValues = null;
			string[] presetupSectionUploadKeys = null;
			string[] presetupSectionUploadValues = null;
			string[] presetupHeadResultKeys = null;
			string[] presetupConsumerResultKeys = null;
			string[] presetupSectionResultKeys = null;
			// The three output arrays are handed over by ref and set by setupCreatePreSetup; they
			// stay null if the call leaves them untouched.
			string[] presetupHeadResultValues = null;
			string[] presetupConsumerResultValues = null;
			string[] presetupSectionResultValues = null;
			// The station number is taken exactly as getInput returns it, with no check here, so
			// an empty entry is passed on unchanged.
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for presetupHeadUploadData: "));
			// Every size prompt goes through int.Parse. Non-numeric text throws FormatException
			// and a value beyond int range throws OverflowException, ending the routine before
			// imsapi is called. A negative size parses, but the array allocation then throws. A
			// size of 0 gives an empty array, not null, and skips the loop.
			int sizeOfpresetupHeadUploadData = int.Parse(getInput());
			presetupHeadUploadData = new KeyValue[sizeOfpresetupHeadUploadData];
			for (int i = 0; i < sizeOfpresetupHeadUploadData; i++)
			{
				// Each slot gets its own new KeyValue before its key and value are read, so entry
				// i holds the i-th pair typed. For example, size 2 prompts key 0, value 0, key 1,
				// value 1.
				presetupHeadUploadData[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadUploadData[" + i + "] .key (String): "));
				presetupHeadUploadData[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadUploadData[" + i + "] .value (String): "));
				presetupHeadUploadData[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupConsumerUploadKeys: "));
			int sizeOfpresetupConsumerUploadKeys = int.Parse(getInput());
			// Consumer keys and consumer values are separate arrays with separately entered sizes.
			// Whatever pairing between them the call expects is left to setupCreatePreSetup.
			presetupConsumerUploadKeys = new string[sizeOfpresetupConsumerUploadKeys];
			for (int i = 0; i < sizeOfpresetupConsumerUploadKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupConsumerUploadKeys[" + i + "] (String): "));
				presetupConsumerUploadKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupConsumerUploadValues: "));
			int sizeOfpresetupConsumerUploadValues = int.Parse(getInput());
			presetupConsumerUploadValues = new string[sizeOfpresetupConsumerUploadValues];
			for (int i = 0; i < sizeOfpresetupConsumerUploadValues; i++)
			{
				System.Console.Write(fillWithSpace("presetupConsumerUploadValues[" + i + "] (String): "));
				presetupConsumerUploadValues[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupSectionUploadKeys: "));
			int sizeOfpresetupSectionUploadKeys = int.Parse(getInput());
			presetupSectionUploadKeys = new string[sizeOfpresetupSectionUploadKeys];
			for (int i = 0; i < sizeOfpresetupSectionUploadKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupSectionUploadKeys[" + i + "] (String): "));
				presetupSectionUploadKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupSectionUploadValues: "));
			int sizeOfpresetupSectionUploadValues = int.Parse(getInput());
			presetupSectionUploadValues = new string[sizeOfpresetupSectionUploadValues];
			for (int i = 0; i < sizeOfpresetupSectionUploadValues; i++)
			{
				System.Console.Write(fillWithSpace("presetupSectionUploadValues[" + i + "] (String): "));
				presetupSectionUploadValues[i] = getInput();
			}
			// For the result side only keys are entered. The matching values arrays declared above
			// come back from the call instead.
			System.Console.Write(fillWithSpace("Enter size for presetupHeadResultKeys: "));
			int sizeOfpresetupHeadResultKeys = int.Parse(getInput());
			presetupHeadResultKeys = new string[sizeOfpresetupHeadResultKeys];
			for (int i = 0; i < sizeOfpresetupHeadResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupHeadResultKeys[" + i + "] (String): "));
				presetupHeadResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupConsumerResultKeys: "));
			int sizeOfpresetupConsumerResultKeys = int.Parse(getInput());
			presetupConsumerResultKeys = new string[sizeOfpresetupConsumerResultKeys];
			for (int i = 0; i < sizeOfpresetupConsumerResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupConsumerResultKeys[" + i + "] (String): "));
				presetupConsumerResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupSectionResultKeys: "));
			int sizeOfpresetupSectionResultKeys = int.Parse(getInput());
			presetupSectionResultKeys = new string[sizeOfpresetupSectionResultKeys];
			for (int i = 0; i < sizeOfpresetupSectionResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupSectionResultKeys[" + i + "] (String): "));
				presetupSectionResultKeys[i] = getInput();
			}
			// Argument order matters: the upload arrays come first, then the three result key
			// lists, then the three ref outputs. The outputs map in the same head, consumer,
			// section order as the key lists.
			ret = imsapi.setupCreatePreSetup(sessionContext, stationNumber, presetupHeadUploadData,
			                                 presetupConsumerUploadKeys, presetupConsumerUploadValues,
			                                 presetupSectionUploadKeys, presetupSectionUploadValues,
			                                 presetupHeadResultKeys, presetupConsumerResultKeys,
			                                 presetupSectionResultKeys, ref presetupHeadResultValues,
			                                 ref presetupConsumerResultValues,
			                                 ref presetupSectionResultValues);
			// On any code other than RC_OK, printErrorText reports it and the routine returns
			// without printing result arrays, whatever they contain.
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
				return;
			}
			System.Console.WriteLine();
			// ret is always RC_OK here because the failure branch already returned, so this line
			// shows the success code.
			System.Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
			// The null check sits in the loop condition, so a null or empty result array prints
			// nothing and does not throw.
			for (int i = 0; (presetupHeadResultValues != null) && (i < presetupHeadResultValues.Length); i++)
			{
				// Angle brackets mark where each value starts and ends. Concatenating a null
				// element gives an empty string, so such an entry prints as "<>".
				System.Console.WriteLine(fillWithSpace("presetupHeadResultValues[" + i + "]: ") + "<" +
				                         presetupHeadResultValues[i] + ">");
			}
			for (int i = 0; (presetupConsumerResultValues != null) && (i < presetupConsumerResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupConsumerResultValues[" + i + "]: ") + "<" +
				                         presetupConsumerResultValues[i] + ">");
			}
			for (int i = 0; (presetupSectionResultValues != null) && (i < presetupSectionResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupSectionResultValues[" + i + "]: ") + "<" +
				                         presetupSectionResultValues[i] + ">");
			}
			return;
		}

		/// <summary>
		/// Reads a station number, a head filter of key/value pairs, head upload pairs, and
		/// consumer and section upload arrays, then calls setupUpdatePreSetup. No result keys are
		/// asked for, and only consumer and section values come back to be printed.
		/// </summary>
		public static void test_setupUpdatePreSetup()
		{
			int ret = 0;
			string stationNumber = "";
			// The head filter is a KeyValue array, entered pair by pair like the upload data in
			// the create routine.
			KeyValue[] presetupHeadFilter = null;
			// Although named as keys, this is a KeyValue array, so each entry prompts for both a
			// key and a value.
			KeyValue[] presetupHeadUploadKeys = null;
			string[] presetupConsumerUploadKeys = null;
			string[] presetupConsumerUploadValues = null;
			string[] presetupSectionUploadKeys = null;
			string[] presetupSectionUploadValues = null;
			// Only two outputs exist here; unlike create, no head result values are returned or
			// printed.
			string[] presetupConsumerResultValues = null;
			string[] presetupSectionResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for presetupHeadFilter: "));
			// Same parsing rules as the other size prompts: bad or negative input throws before
			// the call, and 0 yields an empty filter.
			int sizeOfpresetupHeadFilter = int.Parse(getInput());
			presetupHeadFilter = new KeyValue[sizeOfpresetupHeadFilter];
			for (int i = 0; i < sizeOfpresetupHeadFilter; i++)
			{
				presetupHeadFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .key (String): "));
				presetupHeadFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .value (String): "));
				presetupHeadFilter[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupHeadUploadKeys: "));
			int sizeOfpresetupHeadUploadKeys = int.Parse(getInput());
			presetupHeadUploadKeys = new KeyValue[sizeOfpresetupHeadUploadKeys];
			for (int i = 0; i < sizeOfpresetupHeadUploadKeys; i++)
			{
				presetupHeadUploadKeys[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadUploadKeys[" + i + "] .key (String): "));
				presetupHeadUploadKeys[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadUploadKeys[" + i + "] .value (String): "));
				presetupHeadUploadKeys[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupConsumerUploadKeys: "));
			int sizeOfpresetupConsumerUploadKeys = int.Parse(getInput());
			presetupConsumerUploadKeys = new string[sizeOfpresetupConsumerUploadKeys];
			for (int i = 0; i < sizeOfpresetupConsumerUploadKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupConsumerUploadKeys[" + i + "] (String): "));
				presetupConsumerUploadKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupConsumerUploadValues: "));
			int sizeOfpresetupConsumerUploadValues = int.Parse(getInput());
			presetupConsumerUploadValues = new string[sizeOfpresetupConsumerUploadValues];
			for (int i = 0; i < sizeOfpresetupConsumerUploadValues; i++)
			{
				System.Console.Write(fillWithSpace("presetupConsumerUploadValues[" + i + "] (String): "));
				presetupConsumerUploadValues[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupSectionUploadKeys: "));
			int sizeOfpresetupSectionUploadKeys = int.Parse(getInput());
			presetupSectionUploadKeys = new string[sizeOfpresetupSectionUploadKeys];
			for (int i = 0; i < sizeOfpresetupSectionUploadKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupSectionUploadKeys[" + i + "] (String): "));
				presetupSectionUploadKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupSectionUploadValues: "));
			int sizeOfpresetupSectionUploadValues = int.Parse(getInput());
			presetupSectionUploadValues = new string[sizeOfpresetupSectionUploadValues];
			for (int i = 0; i < sizeOfpresetupSectionUploadValues; i++)
			{
				System.Console.Write(fillWithSpace("presetupSectionUploadValues[" + i + "] (String): "));
				presetupSectionUploadValues[i] = getInput();
			}
			// The two ref arrays receive consumer and section results, in that order.
			ret = imsapi.setupUpdatePreSetup(sessionContext, stationNumber, presetupHeadFilter, presetupHeadUploadKeys,
			                                 presetupConsumerUploadKeys, presetupConsumerUploadValues,
			                                 presetupSectionUploadKeys, presetupSectionUploadValues,
			                                 ref presetupConsumerResultValues, ref presetupSectionResultValues);
			// Failure prints the error text and skips the output loops.
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
				return;
			}
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
			// Each loop checks for null first, so a missing output array is silently skipped.
			for (int i = 0; (presetupConsumerResultValues != null) && (i < presetupConsumerResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupConsumerResultValues[" + i + "]: ") + "<" +
				                         presetupConsumerResultValues[i] + ">");
			}
			for (int i = 0; (presetupSectionResultValues != null) && (i < presetupSectionResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupSectionResultValues[" + i + "]: ") + "<" +
				                         presetupSectionResultValues[i] + ">");
			}
			return;
		}

		/// <summary>
		/// Reads a station number, a head filter and five result key lists for head, consumer,
		/// section, position and position component. It calls setupGetPreSetupDetails and prints
		/// the five matching values arrays.
		/// </summary>
		public static void test_setupGetPreSetupDetails()
		{
			int ret = 0;
			string stationNumber = "";
			KeyValue[] presetupHeadFilter = null;
			string[] presetupHeadResultKeys = null;
			string[] presetupConsumerResultKeys = null;
			string[] presetupSectionResultKeys = null;
			// Position and position component keys are what set this routine apart from the search
			// routine, which stops at section level.
			string[] presetupPositionResultKeys = null;
			string[] presetupPositionComponentResultKeys = null;
			string[] presetupHeadResultValues = null;
			string[] presetupConsumerResultValues = null;
			string[] presetupSectionResultValues = null;
			// Five ref outputs, one for each result key list above, all null until the call fills
			// them.
			string[] presetupPositionResultValues = null;
			string[] presetupPositionComponentResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for presetupHeadFilter: "));
			// A size of 0 sends an empty filter array rather than null.
			int sizeOfpresetupHeadFilter = int.Parse(getInput());
			presetupHeadFilter = new KeyValue[sizeOfpresetupHeadFilter];
			for (int i = 0; i < sizeOfpresetupHeadFilter; i++)
			{
				presetupHeadFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .key (String): "));
				presetupHeadFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .value (String): "));
				presetupHeadFilter[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupHeadResultKeys: "));
			int sizeOfpresetupHeadResultKeys = int.Parse(getInput());
			presetupHeadResultKeys = new string[sizeOfpresetupHeadResultKeys];
			for (int i = 0; i < sizeOfpresetupHeadResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupHeadResultKeys[" + i + "] (String): "));
				presetupHeadResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupConsumerResultKeys: "));
			int sizeOfpresetupConsumerResultKeys = int.Parse(getInput());
			presetupConsumerResultKeys = new string[sizeOfpresetupConsumerResultKeys];
			for (int i = 0; i < sizeOfpresetupConsumerResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupConsumerResultKeys[" + i + "] (String): "));
				presetupConsumerResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupSectionResultKeys: "));
			int sizeOfpresetupSectionResultKeys = int.Parse(getInput());
			presetupSectionResultKeys = new string[sizeOfpresetupSectionResultKeys];
			for (int i = 0; i < sizeOfpresetupSectionResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupSectionResultKeys[" + i + "] (String): "));
				presetupSectionResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupPositionResultKeys: "));
			int sizeOfpresetupPositionResultKeys = int.Parse(getInput());
			presetupPositionResultKeys = new string[sizeOfpresetupPositionResultKeys];
			for (int i = 0; i < sizeOfpresetupPositionResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionResultKeys[" + i + "] (String): "));
				presetupPositionResultKeys[i] = getInput();
			}
			// Last of the five key lists; its index position matches the fifth ref output in the
			// call.
			System.Console.Write(fillWithSpace("Enter size for presetupPositionComponentResultKeys: "));
			int sizeOfpresetupPositionComponentResultKeys = int.Parse(getInput());
			presetupPositionComponentResultKeys = new string[sizeOfpresetupPositionComponentResultKeys];
			for (int i = 0; i < sizeOfpresetupPositionComponentResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionComponentResultKeys[" + i + "] (String): "));
				presetupPositionComponentResultKeys[i] = getInput();
			}
			// Key lists and ref outputs are both ordered head, consumer, section, position,
			// position component. Swapping two arguments of the same string array type would still
			// compile but pair the wrong lists.
			ret = imsapi.setupGetPreSetupDetails(sessionContext, stationNumber, presetupHeadFilter,
			                                     presetupHeadResultKeys, presetupConsumerResultKeys,
			                                     presetupSectionResultKeys, presetupPositionResultKeys,
			                                     presetupPositionComponentResultKeys, ref presetupHeadResultValues,
			                                     ref presetupConsumerResultValues, ref presetupSectionResultValues,
			                                     ref presetupPositionResultValues,
			                                     ref presetupPositionComponentResultValues);
			// Any return code other than RC_OK ends the routine after printErrorText.
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
				return;
			}
			System.Console.WriteLine();
			// Reaching this line means the call returned RC_OK.
			System.Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
			for (int i = 0; (presetupHeadResultValues != null) && (i < presetupHeadResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupHeadResultValues[" + i + "]: ") + "<" +
				                         presetupHeadResultValues[i] + ">");
			}
			for (int i = 0; (presetupConsumerResultValues != null) && (i < presetupConsumerResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupConsumerResultValues[" + i + "]: ") + "<" +
				                         presetupConsumerResultValues[i] + ">");
			}
			for (int i = 0; (presetupSectionResultValues != null) && (i < presetupSectionResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupSectionResultValues[" + i + "]: ") + "<" +
				                         presetupSectionResultValues[i] + ">");
			}
			// Position and component outputs are printed after the three shared ones, with the
			// same null guard.
			for (int i = 0; (presetupPositionResultValues != null) && (i < presetupPositionResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupPositionResultValues[" + i + "]: ") + "<" +
				                         presetupPositionResultValues[i] + ">");
			}
			// The condition wraps over two lines but is the same null-then-length check as the
			// other loops.
			for (int i = 0; (presetupPositionComponentResultValues != null) &&
			                (i < presetupPositionComponentResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupPositionComponentResultValues[" + i + "]: ") + "<" +
				                         presetupPositionComponentResultValues[i] + ">");
			}
			return;
		}

		/// <summary>
		/// Takes the same inputs as the details routine minus the position-level keys: a station
		/// number, a head filter, and head, consumer and section result keys. It calls
		/// setupSearchPreSetup and prints three values arrays.
		/// </summary>
		public static void test_setupSearchPreSetup()
		{
			int ret = 0;
			string stationNumber = "";
			KeyValue[] presetupHeadFilter = null;
			string[] presetupHeadResultKeys = null;
			string[] presetupConsumerResultKeys = null;
			string[] presetupSectionResultKeys = null;
			string[] presetupHeadResultValues = null;
			string[] presetupConsumerResultValues = null;
			string[] presetupSectionResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for presetupHeadFilter: "));
			// Invalid or negative sizes throw before anything is sent. Entering 0 skips the
			// element prompts.
			int sizeOfpresetupHeadFilter = int.Parse(getInput());
			presetupHeadFilter = new KeyValue[sizeOfpresetupHeadFilter];
			for (int i = 0; i < sizeOfpresetupHeadFilter; i++)
			{
				presetupHeadFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .key (String): "));
				presetupHeadFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .value (String): "));
				presetupHeadFilter[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupHeadResultKeys: "));
			int sizeOfpresetupHeadResultKeys = int.Parse(getInput());
			presetupHeadResultKeys = new string[sizeOfpresetupHeadResultKeys];
			for (int i = 0; i < sizeOfpresetupHeadResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupHeadResultKeys[" + i + "] (String): "));
				presetupHeadResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupConsumerResultKeys: "));
			int sizeOfpresetupConsumerResultKeys = int.Parse(getInput());
			presetupConsumerResultKeys = new string[sizeOfpresetupConsumerResultKeys];
			for (int i = 0; i < sizeOfpresetupConsumerResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupConsumerResultKeys[" + i + "] (String): "));
				presetupConsumerResultKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupSectionResultKeys: "));
			int sizeOfpresetupSectionResultKeys = int.Parse(getInput());
			presetupSectionResultKeys = new string[sizeOfpresetupSectionResultKeys];
			for (int i = 0; i < sizeOfpresetupSectionResultKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupSectionResultKeys[" + i + "] (String): "));
				presetupSectionResultKeys[i] = getInput();
			}
			// The three ref outputs follow the same head, consumer, section order as the result
			// key lists before them.
			ret = imsapi.setupSearchPreSetup(sessionContext, stationNumber, presetupHeadFilter,
			                                 presetupHeadResultKeys, presetupConsumerResultKeys,
			                                 presetupSectionResultKeys, ref presetupHeadResultValues,
			                                 ref presetupConsumerResultValues, ref presetupSectionResultValues);
			// On failure only the error text is shown.
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
				return;
			}
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
			// Null or empty outputs print nothing, so a successful call may show just the result
			// value line.
			for (int i = 0; (presetupHeadResultValues != null) && (i < presetupHeadResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupHeadResultValues[" + i + "]: ") + "<" +
				                         presetupHeadResultValues[i] + ">");
			}
			for (int i = 0; (presetupConsumerResultValues != null) && (i < presetupConsumerResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupConsumerResultValues[" + i + "]: ") + "<" +
				                         presetupConsumerResultValues[i] + ">");
			}
			for (int i = 0; (presetupSectionResultValues != null) && (i < presetupSectionResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupSectionResultValues[" + i + "]: ") + "<" +
				                         presetupSectionResultValues[i] + ">");
			}
			return;
		}

		/// <summary>
		/// Reads a station number, a head filter, and position and position-component upload key
		/// and value arrays. It calls setupUpdatePreSetupPosition and prints the position and
		/// component values returned.
		/// </summary>
		public static void test_setupUpdatePreSetupPosition()
		{
			int ret = 0;
			string stationNumber = "";
			KeyValue[] presetupHeadFilter = null;
			string[] presetupPositionUploadKeys = null;
			string[] presetupPositionUploadValues = null;
			string[] presetupPositionComponentUploadKeys = null;
			string[] presetupPositionComponentUploadValues = null;
			// No result keys are entered in this routine; both output arrays come only from the
			// ref parameters.
			string[] presetupPositionResultValues = null;
			string[] presetupPositionComponentResultValues = null;
			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			System.Console.Write(fillWithSpace("Enter size for presetupHeadFilter: "));
			int sizeOfpresetupHeadFilter = int.Parse(getInput());
			presetupHeadFilter = new KeyValue[sizeOfpresetupHeadFilter];
			for (int i = 0; i < sizeOfpresetupHeadFilter; i++)
			{
				presetupHeadFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .key (String): "));
				presetupHeadFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .value (String): "));
				presetupHeadFilter[i].value = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupPositionUploadKeys: "));
			// Position keys and values, like the component pair below, are sized separately, so
			// each count is typed on its own.
			int sizeOfpresetupPositionUploadKeys = int.Parse(getInput());
			presetupPositionUploadKeys = new string[sizeOfpresetupPositionUploadKeys];
			for (int i = 0; i < sizeOfpresetupPositionUploadKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionUploadKeys[" + i + "] (String): "));
				presetupPositionUploadKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupPositionUploadValues: "));
			int sizeOfpresetupPositionUploadValues = int.Parse(getInput());
			presetupPositionUploadValues = new string[sizeOfpresetupPositionUploadValues];
			for (int i = 0; i < sizeOfpresetupPositionUploadValues; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionUploadValues[" + i + "] (String): "));
				presetupPositionUploadValues[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupPositionComponentUploadKeys: "));
			int sizeOfpresetupPositionComponentUploadKeys = int.Parse(getInput());
			presetupPositionComponentUploadKeys = new string[sizeOfpresetupPositionComponentUploadKeys];
			for (int i = 0; i < sizeOfpresetupPositionComponentUploadKeys; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionComponentUploadKeys[" + i + "] (String): "));
				presetupPositionComponentUploadKeys[i] = getInput();
			}
			System.Console.Write(fillWithSpace("Enter size for presetupPositionComponentUploadValues: "));
			int sizeOfpresetupPositionComponentUploadValues = int.Parse(getInput());
			presetupPositionComponentUploadValues = new string[sizeOfpresetupPositionComponentUploadValues];
			for (int i = 0; i < sizeOfpresetupPositionComponentUploadValues; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionComponentUploadValues[" + i + "] (String): "));
				presetupPositionComponentUploadValues[i] = getInput();
			}
			// Arguments run filter, position keys, position values, component keys, component
			// values, then the two ref outputs in the same position-then-component order.
			ret = imsapi.setupUpdatePreSetupPosition(sessionContext, stationNumber, presetupHeadFilter,
			                                         presetupPositionUploadKeys, presetupPositionUploadValues,
			                                         presetupPositionComponentUploadKeys,
			                                         presetupPositionComponentUploadValues,
			                                         ref presetupPositionResultValues,
			                                         ref presetupPositionComponentResultValues);
			// A failing return code prints its text and skips the output loops.
			if (ret != IMSApi.RC_OK)
			{
				printErrorText(ret);
				return;
			}
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<" + ret + ">");
			// Position results print first; a null array skips this loop.
			for (int i = 0; (presetupPositionResultValues != null) && (i < presetupPositionResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupPositionResultValues[" + i + "]: ") + "<" +
				                         presetupPositionResultValues[i] + ">");
			}
			// Same two-part null and length guard, split across lines.
			for (int i = 0; (presetupPositionComponentResultValues != null) &&
			                (i < presetupPositionComponentResultValues.Length); i++)
			{
				System.Console.WriteLine(fillWithSpace("presetupPositionComponentResultValues[" + i + "]: ") + "<" +
				                         presetupPositionComponentResultValues[i] + ">");
			}
			// Explicit return at the end; control would leave here anyway.
			return;
		}
	}
}
