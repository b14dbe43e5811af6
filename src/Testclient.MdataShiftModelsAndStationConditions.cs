/*
 * Interactive console drivers for a group of imsapi master-data and station-condition calls. Each
 * static method prompts for one call's inputs in the order the call takes them. It reads sizes and
 * strings through getInput, builds the plain and KeyValue arrays, and passes them with the shared
 * sessionContext to one imsapi method. It then prints either the error text for the return code or
 * every element of each out array. The methods read the imsapi and sessionContext members but
 * never assign them, and no method calls another, so they can run in any order.
 */
using System;
using com.daltenor.mes.imsapi.domain.wrapper;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.domain.service;

namespace com.daltenor.mes.imsapi.client.dotnet 
{
	partial class Testclient : IMSApiDotNetTestclientBase 
	{
	
		/// <summary>
		/// Reads a station number, a key/value filter and two lists of requested keys, then calls
		/// mdataGetFormulaCatalog and prints its two flat result arrays. Scripted input must follow
		/// the prompt order exactly: station, filter size and pairs, formula key size and keys,
		/// then parameter key size and keys.
		/// </summary>
		public static void test_mdataGetFormulaCatalog()
		{
			int rc = 0;

			// All locals start as null. The input arrays are always replaced before the call, and
			// the two result arrays are only ever assigned through the out parameters.
			System.String stationNumber = null;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] formulaFilter = null;
			System.String[] formulaResultKeys = null;
			System.String[] formulaParamResultKeys = null;
			System.String[] formulaResultValues = null;
			System.String[] formulaParamResultValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("Enter size for formulaFilter: "));
				// int.Parse throws on non-numeric text or a value outside Int32, and nothing here
				// catches it, so the method exits before any service call. A negative size makes
				// the array allocation throw OverflowException. A size of 0 gives an empty array,
				// not null, and the loop below is skipped.
				int formulaFilterSize = int.Parse(getInput());
				formulaFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[formulaFilterSize];
				// Each slot gets a new KeyValue, and its key is read before its value. Example:
				// with size 2 the prompts run key[0], value[0], key[1], value[1], so four more
				// input lines are consumed.
				for (int i=0; i < formulaFilterSize; i++)
				{
					formulaFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					System.Console.Write(fillWithSpace("formulaFilter["+ i + "] .key (String): "));
					formulaFilter[i].key = getInput();
					System.Console.Write(fillWithSpace("formulaFilter["+ i + "] .value (String): "));
					formulaFilter[i].value = getInput();
				}

				// These keys are only collected and passed on. The length of the returned
				// formulaResultValues is whatever the call produces and is not checked against
				// this count.
				System.Console.Write(fillWithSpace("Enter size for formulaResultKeys: "));
				int formulaResultKeysSize = int.Parse(getInput());
				formulaResultKeys = new System.String[formulaResultKeysSize];
				for (int i=0; i < formulaResultKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("formulaResultKeys["+ i + "] (String): "));
					formulaResultKeys[i] = getInput();
				}

				System.Console.Write(fillWithSpace("Enter size for formulaParamResultKeys: "));
				int formulaParamResultKeysSize = int.Parse(getInput());
				formulaParamResultKeys = new System.String[formulaParamResultKeysSize];
				for (int i=0; i < formulaParamResultKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("formulaParamResultKeys["+ i + "] (String): "));
					formulaParamResultKeys[i] = getInput();
				}


				// The out arguments overwrite the null locals. rc decides which branch below runs.
				rc = imsapi.mdataGetFormulaCatalog(sessionContext,
					stationNumber,
					formulaFilter,
					formulaResultKeys,
					formulaParamResultKeys,
					out formulaResultValues,
					out formulaParamResultValues);

				

			// On any code other than RC_OK the out arrays are not touched, even if the call filled
			// them.
			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				// In this branch rc equals IMSApi.RC_OK, so the printed result value is always
				// that constant.
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				// The null test sits in the loop condition, so a null result array prints nothing
				// instead of throwing. The angle brackets make an empty string show as <>.
				for (int i=0; formulaResultValues != null && i < formulaResultValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("formulaResultValues[" + i +"]: ") + "<" + formulaResultValues[i] + ">");
				}
				// The parameter values are printed as a second list with its own index starting at
				// 0. No pairing with formulaResultValues or with the requested keys is done here.
				for (int i=0; formulaParamResultValues != null && i < formulaParamResultValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("formulaParamResultValues[" + i +"]: ") + "<" + formulaParamResultValues[i] + ">");
				}

			}

			
		}
		/// <summary>
		/// Reads a station number, a detection point name and a key/value list, then calls
		/// mdataUpdateDetectionPoint. The call has no out arrays, so success prints only the return
		/// code.
		/// </summary>
		public static void test_mdataUpdateDetectionPoint()
		{
			int rc = 0;

			System.String stationNumber = null;
			System.String detectionPointName = null;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] detectionPointKeyValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("detectionPointName (String): "));
				detectionPointName = getInput();

				// The same size rules apply as for every array here: non-numeric or negative input
				// throws before the call, and 0 sends an empty array.
				System.Console.Write(fillWithSpace("Enter size for detectionPointKeyValues: "));
				int detectionPointKeyValuesSize = int.Parse(getInput());
				detectionPointKeyValues = new com.daltenor.mes.imsapi.domain.container.KeyValue[detectionPointKeyValuesSize];
				for (int i=0; i < detectionPointKeyValuesSize; i++)
				{
					detectionPointKeyValues[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					System.Console.Write(fillWithSpace("detectionPointKeyValues["+ i + "] .key (String): "));
					detectionPointKeyValues[i].key = getInput();
					System.Console.Write(fillWithSpace("detectionPointKeyValues["+ i + "] .value (String): "));
					detectionPointKeyValues[i].value = getInput();
				}



				// The array is passed exactly as built, in the order the pairs were entered.
				// Duplicate keys are not filtered here.
				rc = imsapi.mdataUpdateDetectionPoint(sessionContext,
					stationNumber,
					detectionPointName,
					detectionPointKeyValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");

			}

			
		}
		/// <summary>
		/// Needs only two strings and parses nothing, so no input can throw a parse exception
		/// before mdataDeleteDetectionPoint is called.
		/// </summary>
		public static void test_mdataDeleteDetectionPoint()
		{
			int rc = 0;

			System.String stationNumber = null;
			System.String detectionPointName = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("detectionPointName (String): "));
				detectionPointName = getInput();

				// Both strings go to the call unchanged, including empty ones.
				rc = imsapi.mdataDeleteDetectionPoint(sessionContext,
					stationNumber,
					detectionPointName);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");

			}

			
		}
		/// <summary>
		/// Collects a filter and a single list of result keys, and prints the single out array that
		/// mdataGetTimeEvent returns.
		/// </summary>
		public static void test_mdataGetTimeEvent()
		{
			int rc = 0;

			System.String stationNumber = null;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] timeEventFilter = null;
			System.String[] timeEventResultKeys = null;
			System.String[] timeEventResultValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("Enter size for timeEventFilter: "));
				int timeEventFilterSize = int.Parse(getInput());
				timeEventFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[timeEventFilterSize];
				for (int i=0; i < timeEventFilterSize; i++)
				{
					timeEventFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					System.Console.Write(fillWithSpace("timeEventFilter["+ i + "] .key (String): "));
					timeEventFilter[i].key = getInput();
					System.Console.Write(fillWithSpace("timeEventFilter["+ i + "] .value (String): "));
					timeEventFilter[i].value = getInput();
				}

				// The result key list is read only after the whole filter, so the size for it is
				// the next line after the last filter value.
				System.Console.Write(fillWithSpace("Enter size for timeEventResultKeys: "));
				int timeEventResultKeysSize = int.Parse(getInput());
				timeEventResultKeys = new System.String[timeEventResultKeysSize];
				for (int i=0; i < timeEventResultKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("timeEventResultKeys["+ i + "] (String): "));
					timeEventResultKeys[i] = getInput();
				}


				// One out array only; on success it is printed element by element below.
				rc = imsapi.mdataGetTimeEvent(sessionContext,
					stationNumber,
					timeEventFilter,
					timeEventResultKeys,
					out timeEventResultValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				// A null array is skipped by the loop condition rather than dereferenced.
				for (int i=0; timeEventResultValues != null && i < timeEventResultValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("timeEventResultValues[" + i +"]: ") + "<" + timeEventResultValues[i] + ">");
				}

			}

			
		}
		/// <summary>
		/// Reads a filter and two separate key lists, one for head fields and one for item fields,
		/// and prints the two matching out arrays from mdataGetWeekSchedule.
		/// </summary>
		public static void test_mdataGetWeekSchedule()
		{
			int rc = 0;

			System.String stationNumber = null;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] weekScheduleFilter = null;
			System.String[] weekScheduleHeadKeys = null;
			System.String[] weekScheduleItemKeys = null;
			System.String[] weekScheduleHeadValues = null;
			System.String[] weekScheduleItemValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("Enter size for weekScheduleFilter: "));
				int weekScheduleFilterSize = int.Parse(getInput());
				weekScheduleFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[weekScheduleFilterSize];
				for (int i=0; i < weekScheduleFilterSize; i++)
				{
					weekScheduleFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					System.Console.Write(fillWithSpace("weekScheduleFilter["+ i + "] .key (String): "));
					weekScheduleFilter[i].key = getInput();
					System.Console.Write(fillWithSpace("weekScheduleFilter["+ i + "] .value (String): "));
					weekScheduleFilter[i].value = getInput();
				}

				System.Console.Write(fillWithSpace("Enter size for weekScheduleHeadKeys: "));
				int weekScheduleHeadKeysSize = int.Parse(getInput());
				weekScheduleHeadKeys = new System.String[weekScheduleHeadKeysSize];
				for (int i=0; i < weekScheduleHeadKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("weekScheduleHeadKeys["+ i + "] (String): "));
					weekScheduleHeadKeys[i] = getInput();
				}

				// Item keys are read after head keys, matching the parameter order of the call.
				// Each list has its own size prompt, so either may be empty.
				System.Console.Write(fillWithSpace("Enter size for weekScheduleItemKeys: "));
				int weekScheduleItemKeysSize = int.Parse(getInput());
				weekScheduleItemKeys = new System.String[weekScheduleItemKeysSize];
				for (int i=0; i < weekScheduleItemKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("weekScheduleItemKeys["+ i + "] (String): "));
					weekScheduleItemKeys[i] = getInput();
				}


				// Head and item results come back in two distinct arrays.
				rc = imsapi.mdataGetWeekSchedule(sessionContext,
					stationNumber,
					weekScheduleFilter,
					weekScheduleHeadKeys,
					weekScheduleItemKeys,
					out weekScheduleHeadValues,
					out weekScheduleItemValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				// Head values are printed first, then item values, each with its own zero-based
				// index.
				for (int i=0; weekScheduleHeadValues != null && i < weekScheduleHeadValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("weekScheduleHeadValues[" + i +"]: ") + "<" + weekScheduleHeadValues[i] + ">");
				}
				for (int i=0; weekScheduleItemValues != null && i < weekScheduleItemValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("weekScheduleItemValues[" + i +"]: ") + "<" + weekScheduleItemValues[i] + ">");
				}

			}

			
		}
		/// <summary>
		/// Same input shape and output handling as the week schedule driver: a filter, head keys
		/// and item keys in, then head and item value arrays out.
		/// </summary>
		public static void test_mdataGetShiftModel()
		{
			int rc = 0;

			System.String stationNumber = null;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] shiftModelFilter = null;
			System.String[] shiftModelHeadKeys = null;
			System.String[] shiftModelItemKeys = null;
			System.String[] shiftModelHeadValues = null;
			System.String[] shiftModelItemValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("Enter size for shiftModelFilter: "));
				int shiftModelFilterSize = int.Parse(getInput());
				shiftModelFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[shiftModelFilterSize];
				for (int i=0; i < shiftModelFilterSize; i++)
				{
					shiftModelFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					System.Console.Write(fillWithSpace("shiftModelFilter["+ i + "] .key (String): "));
					shiftModelFilter[i].key = getInput();
					System.Console.Write(fillWithSpace("shiftModelFilter["+ i + "] .value (String): "));
					shiftModelFilter[i].value = getInput();
				}

				System.Console.Write(fillWithSpace("Enter size for shiftModelHeadKeys: "));
				int shiftModelHeadKeysSize = int.Parse(getInput());
				shiftModelHeadKeys = new System.String[shiftModelHeadKeysSize];
				for (int i=0; i < shiftModelHeadKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("shiftModelHeadKeys["+ i + "] (String): "));
					shiftModelHeadKeys[i] = getInput();
				}

				// A size of 0 here still passes a non-null empty array for the item keys.
				System.Console.Write(fillWithSpace("Enter size for shiftModelItemKeys: "));
				int shiftModelItemKeysSize = int.Parse(getInput());
				shiftModelItemKeys = new System.String[shiftModelItemKeysSize];
				for (int i=0; i < shiftModelItemKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("shiftModelItemKeys["+ i + "] (String): "));
					shiftModelItemKeys[i] = getInput();
				}


				// Each out array is printed below independently. A null head array does not stop
				// the item array from being printed.
				rc = imsapi.mdataGetShiftModel(sessionContext,
					stationNumber,
					shiftModelFilter,
					shiftModelHeadKeys,
					shiftModelItemKeys,
					out shiftModelHeadValues,
					out shiftModelItemValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				for (int i=0; shiftModelHeadValues != null && i < shiftModelHeadValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("shiftModelHeadValues[" + i +"]: ") + "<" + shiftModelHeadValues[i] + ">");
				}
				for (int i=0; shiftModelItemValues != null && i < shiftModelItemValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("shiftModelItemValues[" + i +"]: ") + "<" + shiftModelItemValues[i] + ">");
				}

			}

			
		}
		/// <summary>
		/// Reads a filter and one list of keys, then prints the single array that
		/// mdataGetAssignedShiftModel fills.
		/// </summary>
		public static void test_mdataGetAssignedShiftModel()
		{
			int rc = 0;

			System.String stationNumber = null;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] assignedShiftModelFilter = null;
			System.String[] assignedShiftModelKeys = null;
			System.String[] assignedShiftModelValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("Enter size for assignedShiftModelFilter: "));
				int assignedShiftModelFilterSize = int.Parse(getInput());
				assignedShiftModelFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[assignedShiftModelFilterSize];
				for (int i=0; i < assignedShiftModelFilterSize; i++)
				{
					assignedShiftModelFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					System.Console.Write(fillWithSpace("assignedShiftModelFilter["+ i + "] .key (String): "));
					assignedShiftModelFilter[i].key = getInput();
					System.Console.Write(fillWithSpace("assignedShiftModelFilter["+ i + "] .value (String): "));
					assignedShiftModelFilter[i].value = getInput();
				}

				System.Console.Write(fillWithSpace("Enter size for assignedShiftModelKeys: "));
				int assignedShiftModelKeysSize = int.Parse(getInput());
				assignedShiftModelKeys = new System.String[assignedShiftModelKeysSize];
				for (int i=0; i < assignedShiftModelKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("assignedShiftModelKeys["+ i + "] (String): "));
					assignedShiftModelKeys[i] = getInput();
				}


				// On a non-OK code the returned values are not printed.
				rc = imsapi.mdataGetAssignedShiftModel(sessionContext,
					stationNumber,
					assignedShiftModelFilter,
					assignedShiftModelKeys,
					out assignedShiftModelValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				for (int i=0; assignedShiftModelValues != null && i < assignedShiftModelValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("assignedShiftModelValues[" + i +"]: ") + "<" + assignedShiftModelValues[i] + ">");
				}

			}

			
		}
		/// <summary>
		/// Same shape as the assigned shift model driver: a filter, one key list and one out array,
		/// passed to mdataGetAssignedSpecialTime.
		/// </summary>
		public static void test_mdataGetAssignedSpecialTime()
		{
			int rc = 0;

			System.String stationNumber = null;
			com.daltenor.mes.imsapi.domain.container.KeyValue[] assignedSpecialTimeFilter = null;
			System.String[] assignedSpecialTimeKeys = null;
			System.String[] assignedSpecialTimeValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("Enter size for assignedSpecialTimeFilter: "));
				int assignedSpecialTimeFilterSize = int.Parse(getInput());
				assignedSpecialTimeFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[assignedSpecialTimeFilterSize];
				for (int i=0; i < assignedSpecialTimeFilterSize; i++)
				{
					assignedSpecialTimeFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
					System.Console.Write(fillWithSpace("assignedSpecialTimeFilter["+ i + "] .key (String): "));
					assignedSpecialTimeFilter[i].key = getInput();
					System.Console.Write(fillWithSpace("assignedSpecialTimeFilter["+ i + "] .value (String): "));
					assignedSpecialTimeFilter[i].value = getInput();
				}

				System.Console.Write(fillWithSpace("Enter size for assignedSpecialTimeKeys: "));
				int assignedSpecialTimeKeysSize = int.Parse(getInput());
				assignedSpecialTimeKeys = new System.String[assignedSpecialTimeKeysSize];
				for (int i=0; i < assignedSpecialTimeKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("assignedSpecialTimeKeys["+ i + "] (String): "));
					assignedSpecialTimeKeys[i] = getInput();
				}


				// The arguments follow the prompt order: session, station, filter, keys, then the
				// out array.
				rc = imsapi.mdataGetAssignedSpecialTime(sessionContext,
					stationNumber,
					assignedSpecialTimeFilter,
					assignedSpecialTimeKeys,
					out assignedSpecialTimeValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				for (int i=0; assignedSpecialTimeValues != null && i < assignedSpecialTimeValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("assignedSpecialTimeValues[" + i +"]: ") + "<" + assignedSpecialTimeValues[i] + ">");
				}

			}

			
		}
		/// <summary>
		/// Uses two plain string arrays for keys and values instead of KeyValue pairs. Their sizes
		/// are entered separately and never compared. Example: key size 2 and value size 3 send
		/// arrays of length 2 and 3 as they are.
		/// </summary>
		public static void test_mdcUploadStationCondition()
		{
			int rc = 0;

			System.String stationNumber = null;
			System.String[] stationConditionUploadKeys = null;
			System.String[] stationConditionUploadValues = null;
			System.String[] stationConditionResultValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("Enter size for stationConditionUploadKeys: "));
				int stationConditionUploadKeysSize = int.Parse(getInput());
				stationConditionUploadKeys = new System.String[stationConditionUploadKeysSize];
				for (int i=0; i < stationConditionUploadKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("stationConditionUploadKeys["+ i + "] (String): "));
					stationConditionUploadKeys[i] = getInput();
				}

				// Value entry starts only after all keys are read, so the value at index i is
				// typed well after key i.
				System.Console.Write(fillWithSpace("Enter size for stationConditionUploadValues: "));
				int stationConditionUploadValuesSize = int.Parse(getInput());
				stationConditionUploadValues = new System.String[stationConditionUploadValuesSize];
				for (int i=0; i < stationConditionUploadValuesSize; i++)
				{
					System.Console.Write(fillWithSpace("stationConditionUploadValues["+ i + "] (String): "));
					stationConditionUploadValues[i] = getInput();
				}


				// The uploaded arrays go to mdcUploadStationCondition, and a result array comes
				// back.
				rc = imsapi.mdcUploadStationCondition(sessionContext,
					stationNumber,
					stationConditionUploadKeys,
					stationConditionUploadValues,
					out stationConditionResultValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				// Results are listed by index only, with no link drawn here to the uploaded keys.
				for (int i=0; stationConditionResultValues != null && i < stationConditionResultValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("stationConditionResultValues[" + i +"]: ") + "<" + stationConditionResultValues[i] + ">");
				}

			}

			
		}
		/// <summary>
		/// The only driver that parses scalar numbers: fromDate and toDate as long and objectType
		/// as int, then one list of result keys for mdcGetStationConditions.
		/// </summary>
		public static void test_mdcGetStationConditions()
		{
			int rc = 0;

			System.String stationNumber = null;
			System.Int64 fromDate = 0;
			System.Int64 toDate = 0;
			System.String conditionType = null;
			System.Int32 objectType = 0;
			System.String[] conditionResultKeys = null;
			System.String[] conditionResultValues = null;


				System.Console.Write(fillWithSpace("stationNumber (String): "));
				stationNumber = getInput();

				System.Console.Write(fillWithSpace("fromDate (long): "));
				// long.Parse throws on text outside Int64 or non-numeric input, ending the method
				// before the call. Nothing here checks that fromDate is not after toDate.
				fromDate = long.Parse(getInput());

				System.Console.Write(fillWithSpace("toDate (long): "));
				toDate = long.Parse(getInput());

				System.Console.Write(fillWithSpace("conditionType (String): "));
				conditionType = getInput();

				System.Console.Write(fillWithSpace("objectType (int): "));
				// objectType is parsed with int.Parse, so the same exception rules apply as for
				// the array sizes.
				objectType = int.Parse(getInput());

				System.Console.Write(fillWithSpace("Enter size for conditionResultKeys: "));
				int conditionResultKeysSize = int.Parse(getInput());
				conditionResultKeys = new System.String[conditionResultKeysSize];
				for (int i=0; i < conditionResultKeysSize; i++)
				{
					System.Console.Write(fillWithSpace("conditionResultKeys["+ i + "] (String): "));
					conditionResultKeys[i] = getInput();
				}


				// The arguments go in the same order as the prompts, with the numbers as parsed
				// and conditionType as raw text.
				rc = imsapi.mdcGetStationConditions(sessionContext,
					stationNumber,
					fromDate,
					toDate,
					conditionType,
					objectType,
					conditionResultKeys,
					out conditionResultValues);



			if(rc != IMSApi.RC_OK)
			{
				printErrorText(rc);
			}
			else 
			{
				
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + rc + ">");
				// Each returned value is printed in angle brackets with its index, and a null
				// array prints nothing.
				for (int i=0; conditionResultValues != null && i < conditionResultValues.Length; i++)
				{
					System.Console.WriteLine(fillWithSpace("conditionResultValues[" + i +"]: ") + "<" + conditionResultValues[i] + ">");
				}

			}

			
		}
	
	}
}
