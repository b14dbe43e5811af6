/*
 * Interactive console tests for master-data calls on the imsapi object, with one public static
 * method per call. Each method asks for its scalar inputs and then for every array, first its size
 * and then each element, using the shared fillWithSpace and getInput helpers. It then passes
 * everything to the matching imsapi method, together with the class's shared sessionContext. On
 * IMSApi.RC_OK it prints the return code and every output, each wrapped in angle brackets, and on
 * any other code it prints only printErrorText's message. No state is kept between methods other
 * than the imsapi and sessionContext members they all read.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.domain;
using com.daltenor.mes.imsapi;
using com.daltenor.mes.imsapi.exceptions;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	partial class Testclient : IMSApiDotNetTestclientBase
	{
		#region test_mdata-procedures

		/// <summary>
		/// Reads a station number, a KeyValue filter, a list of failure-data keys and a list of
		/// image-data keys, then prints the failure and image values that
		/// mdataGetFailureDataForPart returns through its two out arrays.
		/// </summary>
		public static void test_mdataGetFailureDataForPart()
		{
			// Set to 0 here but always overwritten by the API call, so this value is never
			// printed.
			int result = 0;
			string stationNumber = "";
			KeyValue[] mdataGetFailureDataForPartFilter = null;
			string[] failureDataKeys = null;
			string[] failureDataValues = null;
			string[] imageDataKeys = null;
			string[] imageDataValues = null;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for mdataGetFailureDataForPartFilter: "));
			// int.Parse throws on text that is not an integer, and a negative size throws when the
			// array is created. Neither is caught, so a typo ends this test before any API call. A
			// size of 0 gives an empty, non-null array.
			int mdataGetFailureDataForPartFilterSize = int.Parse(getInput());

			mdataGetFailureDataForPartFilter = new KeyValue[mdataGetFailureDataForPartFilterSize];
			// Prompts alternate key then value per element. For example, a size of 2 asks for [0]
			// .key, [0] .value, [1] .key, [1] .value in that order.
			for (i = 0; i < mdataGetFailureDataForPartFilterSize; i++)
			{
				// Each slot gets a fresh KeyValue before its key and value fields are assigned
				// from input.
				mdataGetFailureDataForPartFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("mdataGetFailureDataForPartFilter[" + i + "] .key (String): "));
				mdataGetFailureDataForPartFilter[i].key = getInput();

				Console.Write(fillWithSpace("mdataGetFailureDataForPartFilter[" + i + "] .value (String): "));
				mdataGetFailureDataForPartFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for failureDataKeys: "));
			// The key lists hold plain strings, not KeyValue pairs, so each element takes a single
			// prompt.
			int failureDataKeysSize = int.Parse(getInput());

			failureDataKeys = new string[failureDataKeysSize];
			for (i = 0; i < failureDataKeysSize; i++)
			{
				Console.Write(fillWithSpace("failureDataKeys[" + i + "] (String): "));
				failureDataKeys[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for imageDataKeys: "));
			int imageDataKeysSize = int.Parse(getInput());

			imageDataKeys = new string[imageDataKeysSize];
			for (i = 0; i < imageDataKeysSize; i++)
			{
				Console.Write(fillWithSpace("imageDataKeys[" + i + "] (String): "));
				imageDataKeys[i] = getInput();
			}


			// The two out arrays are filled by the call itself. The input arrays are passed as
			// entered, including empty ones.
			result = imsapi.mdataGetFailureDataForPart(sessionContext, stationNumber, mdataGetFailureDataForPartFilter, failureDataKeys, out failureDataValues, imageDataKeys, out imageDataValues);

			// On any code other than RC_OK, only the error text is shown and the out arrays are
			// not read.
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				// Angle brackets around each printed value make an empty string show as <> rather
				// than a blank line.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				// The null test sits in the loop condition, so a null out array prints nothing
				// instead of throwing. An empty one also prints nothing.
				for (i = 0; failureDataValues != null && i < failureDataValues.Length; i++)
					Console.WriteLine(fillWithSpace("failureDataValues[" + i + "]: ") + "<" + failureDataValues[i] + ">");

				for (i = 0; imageDataValues != null && i < imageDataValues.Length; i++)
					Console.WriteLine(fillWithSpace("imageDataValues[" + i + "]: ") + "<" + imageDataValues[i] + ">");

			}
		}
		/// <summary>
		/// Reads a station number, a detection-point name, an integer type and a KeyValue list,
		/// then calls mdataCreateDetectionPoint. It has no out parameters, so success prints only
		/// the return code.
		/// </summary>
		public static void test_mdataCreateDetectionPoint()
		{
			int result = 0;
			string stationNumber = "";
			string detectionPointName = "";
			int detectionPointType = 0;
			KeyValue[] detectionPointKeyValues = null;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("detectionPointName (String): "));
			detectionPointName = getInput();

			Console.Write(fillWithSpace("detectionPointType (int): "));
			// The type is parsed with int.Parse and passed on unchanged. A non-numeric entry
			// throws before the remaining prompts appear.
			detectionPointType = int.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for detectionPointKeyValues: "));
			int detectionPointKeyValuesSize = int.Parse(getInput());

			// Creating the array with the entered size is where a negative size fails, and a size
			// of 0 sends an empty list.
			detectionPointKeyValues = new KeyValue[detectionPointKeyValuesSize];
			for (i = 0; i < detectionPointKeyValuesSize; i++)
			{
				detectionPointKeyValues[i] = new KeyValue();
				Console.Write(fillWithSpace("detectionPointKeyValues[" + i + "] .key (String): "));
				detectionPointKeyValues[i].key = getInput();

				Console.Write(fillWithSpace("detectionPointKeyValues[" + i + "] .value (String): "));
				detectionPointKeyValues[i].value = getInput();
			}


			// The arguments go in the same order as they were prompted: station, name, type, then
			// the key/value list.
			result = imsapi.mdataCreateDetectionPoint(sessionContext, stationNumber, detectionPointName, detectionPointType, detectionPointKeyValues);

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
		/// Reads a station number, an integer detection-point type, a KeyValue filter and the keys
		/// to return, then calls mdataGetDetectionPoint. It prints the returned values and the
		/// hasMore flag.
		/// </summary>
		public static void test_mdataGetDetectionPoint()
		{
			int result = 0;
			string stationNumber = "";
			int detectionPointType = 0;
			KeyValue[] detectionPointFilter = null;
			string[] detectionPointKeys = null;
			string[] detectionPointValues = null;
			// Starts false. After a successful call it holds whatever the API put in the out
			// parameter, and it is printed only on RC_OK.
			bool hasMore = false;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("detectionPointType (int): "));
			detectionPointType = int.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for detectionPointFilter: "));
			int detectionPointFilterSize = int.Parse(getInput());

			detectionPointFilter = new KeyValue[detectionPointFilterSize];
			// Filter entries are read as key/value pairs. An empty filter (size 0) is still passed
			// as an array of length 0.
			for (i = 0; i < detectionPointFilterSize; i++)
			{
				detectionPointFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("detectionPointFilter[" + i + "] .key (String): "));
				detectionPointFilter[i].key = getInput();

				Console.Write(fillWithSpace("detectionPointFilter[" + i + "] .value (String): "));
				detectionPointFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for detectionPointKeys: "));
			int detectionPointKeysSize = int.Parse(getInput());

			detectionPointKeys = new string[detectionPointKeysSize];
			for (i = 0; i < detectionPointKeysSize; i++)
			{
				Console.Write(fillWithSpace("detectionPointKeys[" + i + "] (String): "));
				detectionPointKeys[i] = getInput();
			}


			// detectionPointValues and hasMore are both out parameters and are only read after the
			// return code is checked.
			result = imsapi.mdataGetDetectionPoint(sessionContext, stationNumber, detectionPointType, detectionPointFilter, detectionPointKeys, out detectionPointValues, out hasMore);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				for (i = 0; detectionPointValues != null && i < detectionPointValues.Length; i++)
					Console.WriteLine(fillWithSpace("detectionPointValues[" + i + "]: ") + "<" + detectionPointValues[i] + ">");

				// Printed after the value list, so it appears even when detectionPointValues is
				// null or empty.
				Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");

			}
		}
		/// <summary>
		/// Reads a station number, two separate string arrays for filter keys and filter values,
		/// and the result keys, then prints the values mdataGetShiftData returns. Unlike the other
		/// lookups here, the filter is passed as two parallel string arrays rather than KeyValue
		/// pairs.
		/// </summary>
		public static void test_mdataGetShiftData()
		{
			int result = 0;
			string stationNumber = "";
			string[] shiftFilterKeys = null;
			string[] shiftFilterValues = null;
			string[] shiftResultKeys = null;
			string[] shiftResultValues = null;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for shiftFilterKeys: "));
			// The filter keys and filter values are sized by separate prompts, so the code does
			// not require the two lengths to match. Whatever was entered is passed through
			// unchanged.
			int shiftFilterKeysSize = int.Parse(getInput());

			shiftFilterKeys = new string[shiftFilterKeysSize];
			for (i = 0; i < shiftFilterKeysSize; i++)
			{
				Console.Write(fillWithSpace("shiftFilterKeys[" + i + "] (String): "));
				shiftFilterKeys[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for shiftFilterValues: "));
			int shiftFilterValuesSize = int.Parse(getInput());

			// Element i of this array is prompted after all the keys have been entered, so a pair
			// is entered as keys first and then values, not interleaved.
			shiftFilterValues = new string[shiftFilterValuesSize];
			for (i = 0; i < shiftFilterValuesSize; i++)
			{
				Console.Write(fillWithSpace("shiftFilterValues[" + i + "] (String): "));
				shiftFilterValues[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for shiftResultKeys: "));
			int shiftResultKeysSize = int.Parse(getInput());

			shiftResultKeys = new string[shiftResultKeysSize];
			for (i = 0; i < shiftResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("shiftResultKeys[" + i + "] (String): "));
				shiftResultKeys[i] = getInput();
			}


			// Only shiftResultValues is an out parameter. The three input arrays are passed in the
			// order they were read.
			result = imsapi.mdataGetShiftData(sessionContext, stationNumber, shiftFilterKeys, shiftFilterValues, shiftResultKeys, out shiftResultValues);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				// Same null-guarded loop as the other tests: a null result array prints nothing.
				for (i = 0; shiftResultValues != null && i < shiftResultValues.Length; i++)
					Console.WriteLine(fillWithSpace("shiftResultValues[" + i + "]: ") + "<" + shiftResultValues[i] + ">");

			}
		}
		/// <summary>
		/// Reads a station number, a KeyValue filter and the keys to return, then calls
		/// mdataGetMessageClass and prints the values and the hasMore flag. It has the same shape
		/// as the message cause and effect tests below.
		/// </summary>
		public static void test_mdataGetMessageClass()
		{
			int result = 0;
			string stationNumber = "";
			KeyValue[] messageClassFilter = null;
			string[] messageClassKeys = null;
			string[] messageClassValues = null;
			bool hasMore = false;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for messageClassFilter: "));
			// A non-numeric or negative size ends the test with an exception before the API is
			// called.
			int messageClassFilterSize = int.Parse(getInput());

			messageClassFilter = new KeyValue[messageClassFilterSize];
			for (i = 0; i < messageClassFilterSize; i++)
			{
				messageClassFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("messageClassFilter[" + i + "] .key (String): "));
				messageClassFilter[i].key = getInput();

				Console.Write(fillWithSpace("messageClassFilter[" + i + "] .value (String): "));
				messageClassFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for messageClassKeys: "));
			int messageClassKeysSize = int.Parse(getInput());

			messageClassKeys = new string[messageClassKeysSize];
			for (i = 0; i < messageClassKeysSize; i++)
			{
				Console.Write(fillWithSpace("messageClassKeys[" + i + "] (String): "));
				messageClassKeys[i] = getInput();
			}


			// messageClassValues and hasMore come back through out parameters, and neither is
			// printed unless the call returns RC_OK.
			result = imsapi.mdataGetMessageClass(sessionContext, stationNumber, messageClassFilter, messageClassKeys, out messageClassValues, out hasMore);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				for (i = 0; messageClassValues != null && i < messageClassValues.Length; i++)
					Console.WriteLine(fillWithSpace("messageClassValues[" + i + "]: ") + "<" + messageClassValues[i] + ">");

				// The hasMore line is written once, after all values, whatever the number of
				// values.
				Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");

			}
		}
		/// <summary>
		/// Reads the same kinds of inputs as the message-class test and calls mdataGetMessageCause
		/// instead. The output and hasMore handling is the same.
		/// </summary>
		public static void test_mdataGetMessageCause()
		{
			int result = 0;
			string stationNumber = "";
			KeyValue[] messageCauseFilter = null;
			string[] messageCauseKeys = null;
			string[] messageCauseValues = null;
			bool hasMore = false;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for messageCauseFilter: "));
			int messageCauseFilterSize = int.Parse(getInput());

			messageCauseFilter = new KeyValue[messageCauseFilterSize];
			for (i = 0; i < messageCauseFilterSize; i++)
			{
				messageCauseFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("messageCauseFilter[" + i + "] .key (String): "));
				messageCauseFilter[i].key = getInput();

				Console.Write(fillWithSpace("messageCauseFilter[" + i + "] .value (String): "));
				messageCauseFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for messageCauseKeys: "));
			int messageCauseKeysSize = int.Parse(getInput());

			messageCauseKeys = new string[messageCauseKeysSize];
			for (i = 0; i < messageCauseKeysSize; i++)
			{
				Console.Write(fillWithSpace("messageCauseKeys[" + i + "] (String): "));
				messageCauseKeys[i] = getInput();
			}


			// On a non-OK code the method returns after printing the error text, and
			// messageCauseValues and hasMore are not shown.
			result = imsapi.mdataGetMessageCause(sessionContext, stationNumber, messageCauseFilter, messageCauseKeys, out messageCauseValues, out hasMore);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				// A null messageCauseValues ends this loop at once, because the null test is
				// checked before the length.
				for (i = 0; messageCauseValues != null && i < messageCauseValues.Length; i++)
					Console.WriteLine(fillWithSpace("messageCauseValues[" + i + "]: ") + "<" + messageCauseValues[i] + ">");

				Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");

			}
		}
		/// <summary>
		/// Reads the same kinds of inputs as the message-class test and calls
		/// mdataGetMessageEffect, printing the returned values and hasMore on success.
		/// </summary>
		public static void test_mdataGetMessageEffect()
		{
			int result = 0;
			string stationNumber = "";
			KeyValue[] messageEffectFilter = null;
			string[] messageEffectKeys = null;
			string[] messageEffectValues = null;
			bool hasMore = false;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for messageEffectFilter: "));
			int messageEffectFilterSize = int.Parse(getInput());

			messageEffectFilter = new KeyValue[messageEffectFilterSize];
			for (i = 0; i < messageEffectFilterSize; i++)
			{
				messageEffectFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("messageEffectFilter[" + i + "] .key (String): "));
				messageEffectFilter[i].key = getInput();

				Console.Write(fillWithSpace("messageEffectFilter[" + i + "] .value (String): "));
				messageEffectFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for messageEffectKeys: "));
			int messageEffectKeysSize = int.Parse(getInput());

			messageEffectKeys = new string[messageEffectKeysSize];
			for (i = 0; i < messageEffectKeysSize; i++)
			{
				Console.Write(fillWithSpace("messageEffectKeys[" + i + "] (String): "));
				messageEffectKeys[i] = getInput();
			}


			// The filter and key arrays may be empty if size 0 was entered. They are never null at
			// this point.
			result = imsapi.mdataGetMessageEffect(sessionContext, stationNumber, messageEffectFilter, messageEffectKeys, out messageEffectValues, out hasMore);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				for (i = 0; messageEffectValues != null && i < messageEffectValues.Length; i++)
					Console.WriteLine(fillWithSpace("messageEffectValues[" + i + "]: ") + "<" + messageEffectValues[i] + ">");

				Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");

			}
		}

		/// <summary>
		/// Reads a station number, an integer entity type, an entity key, a time-event name and two
		/// long values, then calls mdataCreateSpecialTime. It prints the id the call returns.
		/// </summary>
		public static void test_mdataCreateSpecialTime()
		{
			int result = 0;
			string stationNumber = "";
			int entityType = 0;
			string entityKey = "";
			string timeEventName = "";
			long dateFrom = 0;
			long dateTo = 0;
			// Filled by the call's out parameter and printed only when the call returns RC_OK.
			long specialTimeId = 0;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("entityType (int): "));
			entityType = int.Parse(getInput());

			Console.Write(fillWithSpace("entityKey (String): "));
			entityKey = getInput();

			Console.Write(fillWithSpace("timeEventName (String): "));
			timeEventName = getInput();

			Console.Write(fillWithSpace("dateFrom (long): "));
			// Both dates are parsed with long.Parse and passed as entered. The code does not check
			// that dateFrom is not after dateTo.
			dateFrom = long.Parse(getInput());

			Console.Write(fillWithSpace("dateTo (long): "));
			dateTo = long.Parse(getInput());


			// This test has no arrays, so there is no size prompt and no loop, only six scalar
			// prompts followed by the call.
			result = imsapi.mdataCreateSpecialTime(sessionContext, stationNumber, entityType, entityKey, timeEventName, dateFrom, dateTo, out specialTimeId);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				Console.WriteLine(fillWithSpace("specialTimeId: ") + "<" + specialTimeId + ">");

			}
		}
		/// <summary>
		/// Reads a station number, separate change-key and change-value string arrays, and the
		/// result keys, then calls mdataChangeWorkOrderWorkStepState and prints the returned
		/// values.
		/// </summary>
		public static void test_mdataChangeWorkOrderWorkStepState()
		{
			int result = 0;
			string stationNumber = "";
			string[] workstepChangeKeys = null;
			string[] workstepChangeValues = null;
			string[] workstepResultKeys = null;
			string[] workstepResultValues = null;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for workstepChangeKeys: "));
			// As in the shift-data test, the change keys and change values have independent sizes,
			// and the code passes both arrays without comparing their lengths.
			int workstepChangeKeysSize = int.Parse(getInput());

			workstepChangeKeys = new string[workstepChangeKeysSize];
			for (i = 0; i < workstepChangeKeysSize; i++)
			{
				Console.Write(fillWithSpace("workstepChangeKeys[" + i + "] (String): "));
				workstepChangeKeys[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for workstepChangeValues: "));
			int workstepChangeValuesSize = int.Parse(getInput());

			workstepChangeValues = new string[workstepChangeValuesSize];
			for (i = 0; i < workstepChangeValuesSize; i++)
			{
				Console.Write(fillWithSpace("workstepChangeValues[" + i + "] (String): "));
				workstepChangeValues[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for workstepResultKeys: "));
			int workstepResultKeysSize = int.Parse(getInput());

			workstepResultKeys = new string[workstepResultKeysSize];
			for (i = 0; i < workstepResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("workstepResultKeys[" + i + "] (String): "));
				workstepResultKeys[i] = getInput();
			}


			// workstepResultValues is the only out parameter. The change arrays are sent in the
			// order keys, then values.
			result = imsapi.mdataChangeWorkOrderWorkStepState(sessionContext, stationNumber, workstepChangeKeys, workstepChangeValues, workstepResultKeys, out workstepResultValues);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				for (i = 0; workstepResultValues != null && i < workstepResultValues.Length; i++)
					Console.WriteLine(fillWithSpace("workstepResultValues[" + i + "]: ") + "<" + workstepResultValues[i] + ">");

			}
		}
		/// <summary>
		/// Reads a station number, a KeyValue filter and result keys, then calls mdataGetUserSkill
		/// and prints the returned values. There is no hasMore output in this call.
		/// </summary>
		public static void test_mdataGetUserSkill()
		{
			int result = 0;
			string stationNumber = "";
			KeyValue[] userSkillFilter = null;
			string[] userSkillResultKeys = null;
			string[] userSkillResultValues = null;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for userSkillFilter: "));
			int userSkillFilterSize = int.Parse(getInput());

			// Filter pairs are read key then value for each index, from 0 up to the entered size
			// minus one.
			userSkillFilter = new KeyValue[userSkillFilterSize];
			for (i = 0; i < userSkillFilterSize; i++)
			{
				userSkillFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("userSkillFilter[" + i + "] .key (String): "));
				userSkillFilter[i].key = getInput();

				Console.Write(fillWithSpace("userSkillFilter[" + i + "] .value (String): "));
				userSkillFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for userSkillResultKeys: "));
			int userSkillResultKeysSize = int.Parse(getInput());

			userSkillResultKeys = new string[userSkillResultKeysSize];
			for (i = 0; i < userSkillResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("userSkillResultKeys[" + i + "] (String): "));
				userSkillResultKeys[i] = getInput();
			}


			// The result keys determine what is asked for. The values come back through the out
			// array and are printed only on RC_OK.
			result = imsapi.mdataGetUserSkill(sessionContext, stationNumber, userSkillFilter, userSkillResultKeys, out userSkillResultValues);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				for (i = 0; userSkillResultValues != null && i < userSkillResultValues.Length; i++)
					Console.WriteLine(fillWithSpace("userSkillResultValues[" + i + "]: ") + "<" + userSkillResultValues[i] + ">");

			}
		}
		/// <summary>
		/// Same shape as the user-skill test, but it calls mdataGetWorkstepSkill with a
		/// workstep-skill filter and result keys and prints the values returned.
		/// </summary>
		public static void test_mdataGetWorkstepSkill()
		{
			int result = 0;
			string stationNumber = "";
			KeyValue[] workstepSkillFilter = null;
			string[] workstepSkillResultKeys = null;
			string[] workstepSkillResultValues = null;

			int i;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for workstepSkillFilter: "));
			int workstepSkillFilterSize = int.Parse(getInput());

			workstepSkillFilter = new KeyValue[workstepSkillFilterSize];
			for (i = 0; i < workstepSkillFilterSize; i++)
			{
				workstepSkillFilter[i] = new KeyValue();
				Console.Write(fillWithSpace("workstepSkillFilter[" + i + "] .key (String): "));
				workstepSkillFilter[i].key = getInput();

				Console.Write(fillWithSpace("workstepSkillFilter[" + i + "] .value (String): "));
				workstepSkillFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for workstepSkillResultKeys: "));
			int workstepSkillResultKeysSize = int.Parse(getInput());

			workstepSkillResultKeys = new string[workstepSkillResultKeysSize];
			for (i = 0; i < workstepSkillResultKeysSize; i++)
			{
				Console.Write(fillWithSpace("workstepSkillResultKeys[" + i + "] (String): "));
				workstepSkillResultKeys[i] = getInput();
			}


			// An error code goes to printErrorText. On success the values are listed by index, and
			// a null or empty array lists nothing.
			result = imsapi.mdataGetWorkstepSkill(sessionContext, stationNumber, workstepSkillFilter, workstepSkillResultKeys, out workstepSkillResultValues);

			if (result != IMSApi.RC_OK)
			{
				printErrorText(result);
			}
			else
			{
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

				for (i = 0; workstepSkillResultValues != null && i < workstepSkillResultValues.Length; i++)
					Console.WriteLine(fillWithSpace("workstepSkillResultValues[" + i + "]: ") + "<" + workstepSkillResultValues[i] + ">");

			}
		}

		#endregion

	}
}
