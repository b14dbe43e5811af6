/*
 * Runs interactive console tests of master-data calls. Each public static method prompts for a
 * station number, then for the sizes and entries of key-value filter or upload arrays and of
 * result-key arrays. It passes them with the shared sessionContext to the imsapi method of the
 * same name and prints the outcome. Input is read strictly in prompt order, so input fed in as a
 * batch must follow that order line by line. A return code other than IMSApi.RC_OK goes only to
 * printErrorText; otherwise the code is printed, followed by each returned array element by
 * element, in the order of the call's out parameters.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a station number, a key-value filter and a list of result keys, calls
        /// imsapi.mdataGetContactData, and on success prints the flat value array and the hasMore
        /// flag.
        /// </summary>
        public static void test_mdataGetContactData()
        {
            // Starts at 0 and is overwritten by the call's return code before it is read, so the
            // starting value never reaches the output.
            int result = 0;
            String stationNumber = "";
            KeyValue[] filter = null;
            String[] resultKeys = null;
            // resultValues and hasMore are out arguments, so the value the call assigns replaces
            // these starting values before anything is printed.
            String[] resultValues = null;
            bool hasMore = false;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for contactFilter: "));
            // Int32.Parse throws FormatException on non-numeric text, and a negative size makes
            // the array allocation throw OverflowException. Nothing here catches either, so the
            // test ends before any call is made. A size of 0 gives an empty array, not null, and
            // the loop below is skipped.
            int contactFilterLength = Int32.Parse(getInput());
            filter = new KeyValue[contactFilterLength];
            // Prompts go entry by entry, key before value. For example, a size of 2 asks in turn
            // for contactFilter[0] .key, contactFilter[0] .value, contactFilter[1] .key and
            // contactFilter[1] .value.
            for(int ix1 = 0; ix1 < contactFilterLength; ix1++)
            {
                // Each slot is given a fresh KeyValue before its key and value are set, so entries
                // never share an instance.
                filter[ix1] = new KeyValue();
                Console.Write(fillWithSpace("contactFilter["+ix1+"] .key (String): "));
                filter[ix1].key = getInput();
                Console.Write(fillWithSpace("contactFilter["+ix1+"] .value (String): "));
                filter[ix1].value = getInput();
            }

            Console.Write(fillWithSpace("Enter size for contactResultKeys: "));
            int contactResultKeysLength = Int32.Parse(getInput());
            resultKeys = new String[contactResultKeysLength];
            for(int ix1 = 0; ix1 < contactResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("contactResultKeys["+ix1+"] (String): "));
                resultKeys[ix1] = getInput();
            }
            // The entered strings and arrays are passed exactly as typed, including empty strings
            // and zero-length arrays. No validation or duplicate check happens on this side.
            result = imsapi.mdataGetContactData(sessionContext, stationNumber, filter, resultKeys, out resultValues, out hasMore);
            // On any code other than RC_OK, only printErrorText runs, and neither the blank line
            // nor the returned arrays are printed.
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               // Reached only when result equals RC_OK, so this line always shows that constant's
               // value.
               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

               // The bound is re-evaluated on every pass and is 0 when the call left resultValues
               // null, so a null array prints nothing instead of throwing.
               for(int ix1 = 0; ix1 < (resultValues == null ? 0 : resultValues.Length); ix1++)
               {
                  // The angle brackets make empty entries visible. A null element concatenates as
                  // empty text, so it prints "<>" just like an empty string.
                  Console.WriteLine(fillWithSpace("contactResultValues["+ix1+"]: ") + "<" + resultValues[ix1] + ">");
               }

               // A bool concatenates through its ToString, so this prints "<True>" or "<False>".
               Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
            }
        }


        /// <summary>
        /// Follows the same read, call and print sequence as the contact-data test, but calls
        /// imsapi.mdataGetWorkorders, and its prompts carry the mdataGetWorkorders labels.
        /// </summary>
        public static void test_mdataGetWorkorders()
        {
            int result = 0;
            String stationNumber = "";
            KeyValue[] filter = null;
            String[] resultKeys = null;
            String[] resultValues = null;
            bool hasMore = false;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for mdataGetWorkordersFilters: "));
            // Same parsing rules as the other size prompts: non-numeric input throws, a negative
            // size fails the allocation, and 0 yields an empty filter.
            int mdataGetWorkordersFiltersLength = Int32.Parse(getInput());
            filter = new KeyValue[mdataGetWorkordersFiltersLength];
            for(int ix1 = 0; ix1 < mdataGetWorkordersFiltersLength; ix1++)
            {
                filter[ix1] = new KeyValue();
                Console.Write(fillWithSpace("mdataGetWorkordersFilters["+ix1+"] .key (String): "));
                filter[ix1].key = getInput();
                Console.Write(fillWithSpace("mdataGetWorkordersFilters["+ix1+"] .value (String): "));
                filter[ix1].value = getInput();
            }

            Console.Write(fillWithSpace("Enter size for mdataGetWorkordersResultKeys: "));
            // The number of result keys entered here is the only thing that shapes which values
            // the call is asked for. This side does no check against the filter size.
            int mdataGetWorkordersResultKeysLength = Int32.Parse(getInput());
            resultKeys = new String[mdataGetWorkordersResultKeysLength];
            for(int ix1 = 0; ix1 < mdataGetWorkordersResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("mdataGetWorkordersResultKeys["+ix1+"] (String): "));
                resultKeys[ix1] = getInput();
            }
            // hasMore and resultValues are filled by the call. Their starting values above do not
            // matter once it returns.
            result = imsapi.mdataGetWorkorders(sessionContext, stationNumber, filter, resultKeys, out resultValues, out hasMore);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

               // Values are printed as one flat list with running indices. For example, two result
               // keys and six returned values print indices 0 to 5, with no grouping by key done
               // here.
               for(int ix1 = 0; ix1 < (resultValues == null ? 0 : resultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("mdataGetWorkordersResultValues["+ix1+"]: ") + "<" + resultValues[ix1] + ">");
               }

               // Printed as returned, with no follow-up call made whatever its value.
               Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
            }
        }


        /// <summary>
        /// Takes only scalar arguments, with no arrays and no out parameters, so a successful call
        /// prints just the return code.
        /// </summary>
        public static void test_mdataSetProductionCycleTime()
        {
            int result = 0;
            String stationNumber = "";
            String serialNumber = "";
            String serialNumberPos = "";
            String workOrderNumber = "";
            int processLayer = 0;
            double setupCycleTime = 0;
            double prodCycleTime = 0;
            String processType = "";
            int cycleTimeForMultipleBoard = 0;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();

            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput();

            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();

            Console.Write(fillWithSpace("processLayer (int): "));
            // processLayer must be an integer literal. Text such as "1.0" throws FormatException
            // here, before the call.
            processLayer = Int32.Parse(getInput());

            Console.Write(fillWithSpace("setupCycleTime (double): "));
            // Double.Parse follows the current culture. Where the comma is the decimal separator
            // and the dot groups thousands, typing "1.5" is read as 15 rather than 1.5.
            setupCycleTime = Double.Parse(getInput());

            Console.Write(fillWithSpace("prodCycleTime (double): "));
            // Parsed with the same culture rules as setupCycleTime, so both times must be typed in
            // the same local format.
            prodCycleTime = Double.Parse(getInput());

            Console.Write(fillWithSpace("processType (String): "));
            processType = getInput();

            Console.Write(fillWithSpace("cycleTimeForMultipleBoard (int): "));
            // Parsed as an int, so only whole numbers are accepted, and the value is passed
            // through unchanged.
            cycleTimeForMultipleBoard = Int32.Parse(getInput());
            // The argument order matches the prompt order, so a new prompt must also be inserted
            // at the matching position in this call.
            result = imsapi.mdataSetProductionCycleTime(sessionContext, stationNumber, serialNumber, serialNumberPos, workOrderNumber, processLayer, setupCycleTime, prodCycleTime, processType, cycleTimeForMultipleBoard);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            }
        }

        /// <summary>
        /// Reads key-value pairs to upload plus a list of result keys, calls
        /// imsapi.mdataCreateWorkorder, and on success prints the single returned value array. It
        /// has no hasMore flag.
        /// </summary>
        public static void test_mdataCreateWorkorder()
        {
            int result = 0;
            String stationNumber = "";
            KeyValue[] workorderUploadKeyValues = null;
            String[] workorderResultKeys = null;
            String[] workorderResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for workorderUploadKeyValues: "));
            int workorderUploadKeyValuesLength = Int32.Parse(getInput());
            // The upload pairs are collected entry by entry, key before value, exactly as in the
            // filter loops of the other tests.
            workorderUploadKeyValues = new KeyValue[workorderUploadKeyValuesLength];
            for(int ix1 = 0; ix1 < workorderUploadKeyValuesLength; ix1++)
            {
                workorderUploadKeyValues[ix1] = new KeyValue();
                Console.Write(fillWithSpace("workorderUploadKeyValues["+ix1+"] .key (String): "));
                workorderUploadKeyValues[ix1].key = getInput();
                Console.Write(fillWithSpace("workorderUploadKeyValues["+ix1+"] .value (String): "));
                workorderUploadKeyValues[ix1].value = getInput();
            }

            Console.Write(fillWithSpace("Enter size for workorderResultKeys: "));
            int workorderResultKeysLength = Int32.Parse(getInput());
            // A result-key size of 0 still makes the call, with an empty key array.
            workorderResultKeys = new String[workorderResultKeysLength];
            for(int ix1 = 0; ix1 < workorderResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("workorderResultKeys["+ix1+"] (String): "));
                workorderResultKeys[ix1] = getInput();
            }
            // workorderResultValues is the only out argument, so it is the only array printed
            // after a successful call.
            result = imsapi.mdataCreateWorkorder(sessionContext, stationNumber, workorderUploadKeyValues, workorderResultKeys, out workorderResultValues);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

               // Guards against a null result array in the same way as the other output loops,
               // printing nothing in that case.
               for(int ix1 = 0; ix1 < (workorderResultValues == null ? 0 : workorderResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("workorderResultValues["+ix1+"]: ") + "<" + workorderResultValues[ix1] + ">");
               }
            }
        }

        /// <summary>
        /// Sends only key-value change pairs for a station through imsapi.mdataChangeWorkorderData.
        /// It has no result keys and no out values, so success prints just the return code.
        /// </summary>
        public static void test_mdataChangeWorkorderData()
        {
            int result = 0;
            String stationNumber = "";
            KeyValue[] workorderChangeData = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for workorderChangeData: "));
            int workorderChangeDataLength = Int32.Parse(getInput());
            // Entries are kept in the order typed, and repeated keys are passed on as separate
            // entries, because nothing here merges or rejects them.
            workorderChangeData = new KeyValue[workorderChangeDataLength];
            for(int ix1 = 0; ix1 < workorderChangeDataLength; ix1++)
            {
                workorderChangeData[ix1] = new KeyValue();
                Console.Write(fillWithSpace("workorderChangeData["+ix1+"] .key (String): "));
                workorderChangeData[ix1].key = getInput();
                Console.Write(fillWithSpace("workorderChangeData["+ix1+"] .value (String): "));
                workorderChangeData[ix1].value = getInput();
            }
            // The whole array is sent in one call, so a failure code covers the batch as a whole,
            // and printErrorText shows only that single code.
            result = imsapi.mdataChangeWorkorderData(sessionContext, stationNumber, workorderChangeData);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            }
        }

        /// <summary>
        /// Asks for two independent result-key lists, one for BOM data and one for workplan data,
        /// each paired with its own out array in a single call to
        /// imsapi.mdataGetProductsForLineOrStation.
        /// </summary>
        public static void test_mdataGetProductsForLineOrStation()
        {
            int result = 0;
            String stationNumber = "";
            KeyValue[] productForLineOrStationFilter = null;
            String[] bomResultKeys = null;
            String[] bomResultValues = null;
            String[] workplanResultKeys = null;
            String[] workplanResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for productForLineOrStationFilter: "));
            int productForLineOrStationFilterLength = Int32.Parse(getInput());
            productForLineOrStationFilter = new KeyValue[productForLineOrStationFilterLength];
            for(int ix1 = 0; ix1 < productForLineOrStationFilterLength; ix1++)
            {
                productForLineOrStationFilter[ix1] = new KeyValue();
                Console.Write(fillWithSpace("productForLineOrStationFilter["+ix1+"] .key (String): "));
                productForLineOrStationFilter[ix1].key = getInput();
                Console.Write(fillWithSpace("productForLineOrStationFilter["+ix1+"] .value (String): "));
                productForLineOrStationFilter[ix1].value = getInput();
            }

            // The BOM keys are read before the workplan keys, matching the argument order of the
            // call below.
            Console.Write(fillWithSpace("Enter size for bomResultKeys: "));
            int bomResultKeysLength = Int32.Parse(getInput());
            bomResultKeys = new String[bomResultKeysLength];
            for(int ix1 = 0; ix1 < bomResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("bomResultKeys["+ix1+"] (String): "));
                bomResultKeys[ix1] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for workplanResultKeys: "));
            int workplanResultKeysLength = Int32.Parse(getInput());
            workplanResultKeys = new String[workplanResultKeysLength];
            for(int ix1 = 0; ix1 < workplanResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("workplanResultKeys["+ix1+"] (String): "));
                workplanResultKeys[ix1] = getInput();
            }
            // Each key list is followed by its own out array in the argument list, so swapping the
            // two lists would also swap which output each is paired with.
            result = imsapi.mdataGetProductsForLineOrStation(sessionContext, stationNumber, productForLineOrStationFilter, bomResultKeys, out bomResultValues, workplanResultKeys, out workplanResultValues);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

               // The two result arrays are printed in separate loops, so one being null or empty
               // does not stop the other from printing.
               for(int ix1 = 0; ix1 < (bomResultValues == null ? 0 : bomResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("bomResultValues["+ix1+"]: ") + "<" + bomResultValues[ix1] + ">");
               }

               // Printed after all BOM values, with the index restarting at 0 for the workplan
               // values.
               for(int ix1 = 0; ix1 < (workplanResultValues == null ? 0 : workplanResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("workplanResultValues["+ix1+"]: ") + "<" + workplanResultValues[ix1] + ">");
               }
            }
        }

        /// <summary>
        /// Reads a key-value filter and result keys for imsapi.mdataGetMachineAssetStructure and
        /// prints the single flat value array it returns.
        /// </summary>
        public static void test_mdataGetMachineAssetStructure()
        {
            int result = 0;
            String stationNumber = "";
            KeyValue[] machineAssetStructureFilter = null;
            String[] machineAssetStructureResultKeys = null;
            String[] machineAssetStructureValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for machineAssetStructureFilter: "));
            int machineAssetStructureFilterLength = Int32.Parse(getInput());
            machineAssetStructureFilter = new KeyValue[machineAssetStructureFilterLength];
            for(int ix1 = 0; ix1 < machineAssetStructureFilterLength; ix1++)
            {
                machineAssetStructureFilter[ix1] = new KeyValue();
                Console.Write(fillWithSpace("machineAssetStructureFilter["+ix1+"] .key (String): "));
                machineAssetStructureFilter[ix1].key = getInput();
                Console.Write(fillWithSpace("machineAssetStructureFilter["+ix1+"] .value (String): "));
                machineAssetStructureFilter[ix1].value = getInput();
            }

            Console.Write(fillWithSpace("Enter size for machineAssetStructureResultKeys: "));
            // As elsewhere, the size is parsed before any key is read, so a bad size aborts the
            // test with no key prompts shown.
            int machineAssetStructureResultKeysLength = Int32.Parse(getInput());
            machineAssetStructureResultKeys = new String[machineAssetStructureResultKeysLength];
            for(int ix1 = 0; ix1 < machineAssetStructureResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("machineAssetStructureResultKeys["+ix1+"] (String): "));
                machineAssetStructureResultKeys[ix1] = getInput();
            }
            // The structure comes back as one flat string array. This code prints it in sequence
            // without interpreting any nesting.
            result = imsapi.mdataGetMachineAssetStructure(sessionContext, stationNumber, machineAssetStructureFilter, machineAssetStructureResultKeys, out machineAssetStructureValues);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

               // Guarded against null like the other output loops. An empty but non-null array
               // also prints nothing.
               for(int ix1 = 0; ix1 < (machineAssetStructureValues == null ? 0 : machineAssetStructureValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("machineAssetStructureValues["+ix1+"]: ") + "<" + machineAssetStructureValues[ix1] + ">");
               }
            }
        }

        /// <summary>
        /// Collects one filter and three separate result-key lists, for configuration codes,
        /// parameters and licenses, then prints each of the three returned arrays in turn.
        /// </summary>
        public static void test_mdataGetStationConfiguration()
        {
            int result = 0;
            String stationNumber = "";
            KeyValue[] stationConfigFilter = null;
            String[] stationConfigCodeResultKeys = null;
            String[] stationParamResultKeys = null;
            String[] stationLicenseResultKeys = null;
            String[] stationConfigCodeResultValues = null;
            String[] stationParamResultValues = null;
            String[] stationLicenseResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for stationConfigFilter: "));
            int stationConfigFilterLength = Int32.Parse(getInput());
            stationConfigFilter = new KeyValue[stationConfigFilterLength];
            for(int ix1 = 0; ix1 < stationConfigFilterLength; ix1++)
            {
                stationConfigFilter[ix1] = new KeyValue();
                Console.Write(fillWithSpace("stationConfigFilter["+ix1+"] .key (String): "));
                stationConfigFilter[ix1].key = getInput();
                Console.Write(fillWithSpace("stationConfigFilter["+ix1+"] .value (String): "));
                stationConfigFilter[ix1].value = getInput();
            }

            // The three key lists are read in the order configuration codes, parameters, licenses,
            // which is the order in which they are passed to the call.
            Console.Write(fillWithSpace("Enter size for stationConfigCodeResultKeys: "));
            int stationConfigCodeResultKeysLength = Int32.Parse(getInput());
            stationConfigCodeResultKeys = new String[stationConfigCodeResultKeysLength];
            for(int ix1 = 0; ix1 < stationConfigCodeResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("stationConfigCodeResultKeys["+ix1+"] (String): "));
                stationConfigCodeResultKeys[ix1] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for stationParamResultKeys: "));
            int stationParamResultKeysLength = Int32.Parse(getInput());
            stationParamResultKeys = new String[stationParamResultKeysLength];
            for(int ix1 = 0; ix1 < stationParamResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("stationParamResultKeys["+ix1+"] (String): "));
                stationParamResultKeys[ix1] = getInput();
            }

            // Each of the three lists may be given a size of 0. The call is still made, and the
            // matching output array is printed only if it contains elements.
            Console.Write(fillWithSpace("Enter size for stationLicenseResultKeys: "));
            int stationLicenseResultKeysLength = Int32.Parse(getInput());
            stationLicenseResultKeys = new String[stationLicenseResultKeysLength];
            for(int ix1 = 0; ix1 < stationLicenseResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("stationLicenseResultKeys["+ix1+"] (String): "));
                stationLicenseResultKeys[ix1] = getInput();
            }
            // Each key array is immediately followed by its out array, so the three outputs line
            // up with the three key lists.
            result = imsapi.mdataGetStationConfiguration(sessionContext, stationNumber, stationConfigFilter, stationConfigCodeResultKeys, out stationConfigCodeResultValues, stationParamResultKeys, out stationParamResultValues, stationLicenseResultKeys, out stationLicenseResultValues);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

               // The three loops run one after another, each restarting its index at 0, so the
               // output labels tell which list a value came from.
               for(int ix1 = 0; ix1 < (stationConfigCodeResultValues == null ? 0 : stationConfigCodeResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("stationConfigCodeResultValues["+ix1+"]: ") + "<" + stationConfigCodeResultValues[ix1] + ">");
               }

               for(int ix1 = 0; ix1 < (stationParamResultValues == null ? 0 : stationParamResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("stationParamResultValues["+ix1+"]: ") + "<" + stationParamResultValues[ix1] + ">");
               }

               for(int ix1 = 0; ix1 < (stationLicenseResultValues == null ? 0 : stationLicenseResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("stationLicenseResultValues["+ix1+"]: ") + "<" + stationLicenseResultValues[ix1] + ">");
               }
            }
        }

        /// <summary>
        /// The widest of these tests: one workplan filter and four result-key lists, for workplan,
        /// activity, activity-parameter and device data, each paired with an out array in one call
        /// to imsapi.mdataGetWorkplanActivities.
        /// </summary>
        public static void test_mdataGetWorkplanActivities()
        {
            int result = 0;
            String stationNumber = "";
            KeyValue[] workplanFilter = null;
            String[] workplanDataResultKeys = null;
            String[] activitiesDataResultKeys = null;
            String[] activityParamResultKeys = null;
            String[] deviceDataResultKeys = null;
            String[] workplanDataResultValues = null;
            String[] activitiesDataResultValues = null;
            String[] activityParamResultValues = null;
            String[] deviceDataResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for workplanFilter: "));
            int workplanFilterLength = Int32.Parse(getInput());
            workplanFilter = new KeyValue[workplanFilterLength];
            for(int ix1 = 0; ix1 < workplanFilterLength; ix1++)
            {
                workplanFilter[ix1] = new KeyValue();
                Console.Write(fillWithSpace("workplanFilter["+ix1+"] .key (String): "));
                workplanFilter[ix1].key = getInput();
                Console.Write(fillWithSpace("workplanFilter["+ix1+"] .value (String): "));
                workplanFilter[ix1].value = getInput();
            }

            // The four key lists are read in the same order as their key-and-out pairs appear in
            // the call.
            Console.Write(fillWithSpace("Enter size for workplanDataResultKeys: "));
            int workplanDataResultKeysLength = Int32.Parse(getInput());
            workplanDataResultKeys = new String[workplanDataResultKeysLength];
            for(int ix1 = 0; ix1 < workplanDataResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("workplanDataResultKeys["+ix1+"] (String): "));
                workplanDataResultKeys[ix1] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for activitiesDataResultKeys: "));
            int activitiesDataResultKeysLength = Int32.Parse(getInput());
            activitiesDataResultKeys = new String[activitiesDataResultKeysLength];
            for(int ix1 = 0; ix1 < activitiesDataResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("activitiesDataResultKeys["+ix1+"] (String): "));
                activitiesDataResultKeys[ix1] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for activityParamResultKeys: "));
            int activityParamResultKeysLength = Int32.Parse(getInput());
            activityParamResultKeys = new String[activityParamResultKeysLength];
            for(int ix1 = 0; ix1 < activityParamResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("activityParamResultKeys["+ix1+"] (String): "));
                activityParamResultKeys[ix1] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for deviceDataResultKeys: "));
            int deviceDataResultKeysLength = Int32.Parse(getInput());
            deviceDataResultKeys = new String[deviceDataResultKeysLength];
            for(int ix1 = 0; ix1 < deviceDataResultKeysLength; ix1++)
            {
                Console.Write(fillWithSpace("deviceDataResultKeys["+ix1+"] (String): "));
                deviceDataResultKeys[ix1] = getInput();
            }
            // The pairs appear in the call in the order workplan, activities, activity parameters,
            // device. The print loops below follow that same order.
            result = imsapi.mdataGetWorkplanActivities(sessionContext, stationNumber, workplanFilter, workplanDataResultKeys, out workplanDataResultValues, activitiesDataResultKeys, out activitiesDataResultValues, activityParamResultKeys, out activityParamResultValues, deviceDataResultKeys, out deviceDataResultValues);
            if (IMSApi.RC_OK != result)
               printErrorText(result);
            else
            {
               Console.WriteLine();

               Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");

               // Each of the four output loops checks its own array for null, so any missing array
               // is skipped while the others still print.
               for(int ix1 = 0; ix1 < (workplanDataResultValues == null ? 0 : workplanDataResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("workplanDataResultValues["+ix1+"]: ") + "<" + workplanDataResultValues[ix1] + ">");
               }

               for(int ix1 = 0; ix1 < (activitiesDataResultValues == null ? 0 : activitiesDataResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("activitiesDataResultValues["+ix1+"]: ") + "<" + activitiesDataResultValues[ix1] + ">");
               }

               for(int ix1 = 0; ix1 < (activityParamResultValues == null ? 0 : activityParamResultValues.Length); ix1++)
               {
                  Console.WriteLine(fillWithSpace("activityParamResultValues["+ix1+"]: ") + "<" + activityParamResultValues[ix1] + ">");
               }

               for(int ix1 = 0; ix1 < (deviceDataResultValues == null ? 0 : deviceDataResultValues.Length); ix1++)
               {
                  // Device values print last. A null or empty device array leaves the output
                  // ending with the activity-parameter values.
                  Console.WriteLine(fillWithSpace("deviceDataResultValues["+ix1+"]: ") + "<" + deviceDataResultValues[ix1] + ">");
               }
            }
        }
    }
}
