/*
 * Console test routines for the imsapi master-data calls on user, cost-center, wage-type,
 * work-order BOM and order-cluster records. Each public static method reads its scalar arguments
 * and arrays from the console, makes one imsapi call with the shared sessionContext, and then
 * prints either the error text or every value the call returned. Each array is read as a count
 * parsed with int.Parse, followed by exactly that many elements. Prompts come in the same order as
 * the API parameters, so scripted input must give its lines in that order. Output arrays start as
 * null and are filled only through the call's out parameters.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a cost-center query (station, key/value filter, requested result keys), passes it
        /// to imsapi.mdataGetCostCenter, and prints the flat value array and the hasMore flag. When
        /// the return code is not RC_OK, only the error text is printed.
        /// </summary>
        public static void test_mdataGetCostCenter()
        {
            // The call below always overwrites the initial 0 before retVal is read, so this value
            // is never printed.
            int retVal = 0;
            string stationNumber = "";
            KeyValue[] mdataGetCostCenterFilter = null;
            string[] mdataGetCostCenterKeys = null;
            string[] mdataGetCostCenterValues = null;
            // hasMore is set only through the out parameter of the call and is shown only on
            // success.
            bool hasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mdataGetCostCenterFilter: "));
            // int.Parse throws FormatException for non-numeric input and OverflowException for
            // numbers outside int range. A negative count makes the array creation below throw
            // OverflowException. In each of these cases the method ends before the API is called.
            // A count of 0 gives an empty array, and that empty array is what the call receives,
            // not null.
            int mdataGetCostCenterFilterSize = int.Parse(getInput());
            mdataGetCostCenterFilter = new KeyValue[mdataGetCostCenterFilterSize];
            // For a count of 2, the user is asked for filter[0].key, filter[0].value,
            // filter[1].key and filter[1].value, in that order.
            for (int i_mdataGetCostCenterFilter = 0; i_mdataGetCostCenterFilter < mdataGetCostCenterFilterSize; i_mdataGetCostCenterFilter++)
            {
                // Each slot gets a new KeyValue before its key and value are set from the two
                // prompts that follow.
                mdataGetCostCenterFilter [i_mdataGetCostCenterFilter] = new KeyValue();
                Console.Write(fillWithSpace("mdataGetCostCenterFilter[" + i_mdataGetCostCenterFilter + "] .key (String): "));
                mdataGetCostCenterFilter[i_mdataGetCostCenterFilter].key = getInput();
                Console.Write(fillWithSpace("mdataGetCostCenterFilter[" + i_mdataGetCostCenterFilter + "] .value (String): "));
                mdataGetCostCenterFilter[i_mdataGetCostCenterFilter].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mdataGetCostCenterKeys: "));
            // The key count is entered separately from the filter count. Whatever length is typed,
            // 0 included, goes to the call unchanged.
            int mdataGetCostCenterKeysSize = int.Parse(getInput());
            mdataGetCostCenterKeys = new string[mdataGetCostCenterKeysSize];
            for (int i_mdataGetCostCenterKeys = 0; i_mdataGetCostCenterKeys < mdataGetCostCenterKeysSize; i_mdataGetCostCenterKeys++)
            {
                Console.Write(fillWithSpace("mdataGetCostCenterKeys[" + i_mdataGetCostCenterKeys + "] (String): "));
                mdataGetCostCenterKeys[i_mdataGetCostCenterKeys] = getInput();
            }
            // This single call sends all collected input. The value array and hasMore come back
            // only through the out parameters.
            retVal = imsapi.mdataGetCostCenter(sessionContext, stationNumber, mdataGetCostCenterFilter, mdataGetCostCenterKeys, out mdataGetCostCenterValues, out hasMore);
            // Any return code other than RC_OK is treated as failure, and the out values are then
            // not printed at all.
            if (retVal != IMSApi.RC_OK)
            {
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                // Inside this branch retVal always equals IMSApi.RC_OK, so this line shows that
                // constant.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // Because the loop condition checks for null first, a null result array prints
                // nothing instead of throwing. Values are printed flat by index and wrapped in
                // angle brackets, so empty strings still show as "<>".
                for (int i_mdataGetCostCenterValues = 0; mdataGetCostCenterValues != null && i_mdataGetCostCenterValues < mdataGetCostCenterValues.Length; i_mdataGetCostCenterValues++)
                {
                    Console.WriteLine(fillWithSpace("mdataGetCostCenterValues[" + i_mdataGetCostCenterValues + "]: ") + "<" + mdataGetCostCenterValues[i_mdataGetCostCenterValues] + ">");
                }
                // The flag is printed as returned. No follow-up request is made when it is true.
                Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
            }
        }

        /// <summary>
        /// Reads a wage-type query with the same shape as the cost-center test (station, filter
        /// pairs, result keys), calls imsapi.mdataGetWageType, and prints the returned values and
        /// hasMore on success.
        /// </summary>
        public static void test_mdataGetWageType()
        {
            int retVal = 0;
            string stationNumber = "";
            KeyValue[] mdataGetWageTypeFilter = null;
            string[] mdataGetWageTypeKeys = null;
            string[] mdataGetWageTypeValues = null;
            bool hasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mdataGetWageTypeFilter: "));
            // A non-numeric, out-of-range or negative count throws here or at the allocation
            // below, which ends the method before any API call.
            int mdataGetWageTypeFilterSize = int.Parse(getInput());
            mdataGetWageTypeFilter = new KeyValue[mdataGetWageTypeFilterSize];
            // Two prompts are read per entry, key first and then value. A count of 3 therefore
            // takes six input lines.
            for (int i_mdataGetWageTypeFilter = 0; i_mdataGetWageTypeFilter < mdataGetWageTypeFilterSize; i_mdataGetWageTypeFilter++)
            {
                mdataGetWageTypeFilter [i_mdataGetWageTypeFilter] = new KeyValue();
                Console.Write(fillWithSpace("mdataGetWageTypeFilter[" + i_mdataGetWageTypeFilter + "] .key (String): "));
                mdataGetWageTypeFilter[i_mdataGetWageTypeFilter].key = getInput();
                Console.Write(fillWithSpace("mdataGetWageTypeFilter[" + i_mdataGetWageTypeFilter + "] .value (String): "));
                mdataGetWageTypeFilter[i_mdataGetWageTypeFilter].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mdataGetWageTypeKeys: "));
            // The key count is independent of the filter count. Nothing here ties the number of
            // result keys to the number of filter pairs.
            int mdataGetWageTypeKeysSize = int.Parse(getInput());
            mdataGetWageTypeKeys = new string[mdataGetWageTypeKeysSize];
            for (int i_mdataGetWageTypeKeys = 0; i_mdataGetWageTypeKeys < mdataGetWageTypeKeysSize; i_mdataGetWageTypeKeys++)
            {
                Console.Write(fillWithSpace("mdataGetWageTypeKeys[" + i_mdataGetWageTypeKeys + "] (String): "));
                mdataGetWageTypeKeys[i_mdataGetWageTypeKeys] = getInput();
            }
            // mdataGetWageTypeValues and hasMore are written only by this call. Until then they
            // stay null and false.
            retVal = imsapi.mdataGetWageType(sessionContext, stationNumber, mdataGetWageTypeFilter, mdataGetWageTypeKeys, out mdataGetWageTypeValues, out hasMore);
            if (retVal != IMSApi.RC_OK)
            {
                // On failure only the error text for retVal is printed, and the result arrays are
                // ignored.
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // The returned array is printed as one flat list in index order. The code does not
                // split it into records, so grouping by the requested keys is left to the reader
                // of the output.
                for (int i_mdataGetWageTypeValues = 0; mdataGetWageTypeValues != null && i_mdataGetWageTypeValues < mdataGetWageTypeValues.Length; i_mdataGetWageTypeValues++)
                {
                    Console.WriteLine(fillWithSpace("mdataGetWageTypeValues[" + i_mdataGetWageTypeValues + "]: ") + "<" + mdataGetWageTypeValues[i_mdataGetWageTypeValues] + ">");
                }
                Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
            }
        }

        /// <summary>
        /// Reads a user-data query (station, filter pairs, result keys), calls
        /// imsapi.mdataGetUserData, and prints the flat value list and hasMore when the return code
        /// is RC_OK.
        /// </summary>
        public static void test_mdataGetUserData()
        {
            int retVal = 0;
            string stationNumber = "";
            KeyValue[] mdataGetUserDataFilter = null;
            string[] mdataGetUserDataKeys = null;
            string[] mdataGetUserDataValues = null;
            bool hasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mdataGetUserDataFilter: "));
            // A count of 0 skips the loop and sends an empty filter array. Invalid or negative
            // counts throw before the call is made.
            int mdataGetUserDataFilterSize = int.Parse(getInput());
            mdataGetUserDataFilter = new KeyValue[mdataGetUserDataFilterSize];
            for (int i_mdataGetUserDataFilter = 0; i_mdataGetUserDataFilter < mdataGetUserDataFilterSize; i_mdataGetUserDataFilter++)
            {
                // Every filter slot is given a new KeyValue before its key and value are read.
                mdataGetUserDataFilter [i_mdataGetUserDataFilter] = new KeyValue();
                Console.Write(fillWithSpace("mdataGetUserDataFilter[" + i_mdataGetUserDataFilter + "] .key (String): "));
                mdataGetUserDataFilter[i_mdataGetUserDataFilter].key = getInput();
                Console.Write(fillWithSpace("mdataGetUserDataFilter[" + i_mdataGetUserDataFilter + "] .value (String): "));
                mdataGetUserDataFilter[i_mdataGetUserDataFilter].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mdataGetUserDataKeys: "));
            // Result keys are read one per line. Their order is the order in which they reach the
            // call.
            int mdataGetUserDataKeysSize = int.Parse(getInput());
            mdataGetUserDataKeys = new string[mdataGetUserDataKeysSize];
            for (int i_mdataGetUserDataKeys = 0; i_mdataGetUserDataKeys < mdataGetUserDataKeysSize; i_mdataGetUserDataKeys++)
            {
                Console.Write(fillWithSpace("mdataGetUserDataKeys[" + i_mdataGetUserDataKeys + "] (String): "));
                mdataGetUserDataKeys[i_mdataGetUserDataKeys] = getInput();
            }
            // The single API call for this test. The value array and hasMore come back through the
            // out parameters.
            retVal = imsapi.mdataGetUserData(sessionContext, stationNumber, mdataGetUserDataFilter, mdataGetUserDataKeys, out mdataGetUserDataValues, out hasMore);
            if (retVal != IMSApi.RC_OK)
            {
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // A null value array yields no output lines because the loop condition checks for
                // null before reading Length.
                for (int i_mdataGetUserDataValues = 0; mdataGetUserDataValues != null && i_mdataGetUserDataValues < mdataGetUserDataValues.Length; i_mdataGetUserDataValues++)
                {
                    Console.WriteLine(fillWithSpace("mdataGetUserDataValues[" + i_mdataGetUserDataValues + "]: ") + "<" + mdataGetUserDataValues[i_mdataGetUserDataValues] + ">");
                }
                // hasMore is printed last, after all values, and only in the success branch.
                Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
            }
        }

        /// <summary>
        /// Reads a station, a work-order number and two parallel string lists of upload keys and
        /// values, passes them to imsapi.mdataChangeWorkorderBomData, and prints the returned
        /// result values. Unlike the query tests, this call has no hasMore output.
        /// </summary>
        public static void test_mdataChangeWorkorderBomData()
        {
            int retVal = 0;
            string stationNumber = "";
            string workorderNumber = "";
            // The upload keys and values are separate string arrays rather than KeyValue pairs.
            // Each gets its own length prompt.
            string[] changeWorkorderBomUploadKeys = null;
            string[] changeWorkorderBomUploadValues = null;
            string[] changeWorkorderBomResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("workorderNumber (String): "));
            workorderNumber = getInput();
            Console.Write(fillWithSpace("Enter size for changeWorkorderBomUploadKeys: "));
            // Invalid, out-of-range or negative lengths throw here or at the allocation, so
            // nothing is sent.
            int changeWorkorderBomUploadKeysSize = int.Parse(getInput());
            changeWorkorderBomUploadKeys = new string[changeWorkorderBomUploadKeysSize];
            for (int i_changeWorkorderBomUploadKeys = 0; i_changeWorkorderBomUploadKeys < changeWorkorderBomUploadKeysSize; i_changeWorkorderBomUploadKeys++)
            {
                Console.Write(fillWithSpace("changeWorkorderBomUploadKeys[" + i_changeWorkorderBomUploadKeys + "] (String): "));
                changeWorkorderBomUploadKeys[i_changeWorkorderBomUploadKeys] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for changeWorkorderBomUploadValues: "));
            // This length is entered independently of the key count. The code does not check that
            // keys and values match in number, so the call receives both arrays exactly as typed.
            // For example, 2 keys and 3 values are passed as they are.
            int changeWorkorderBomUploadValuesSize = int.Parse(getInput());
            changeWorkorderBomUploadValues = new string[changeWorkorderBomUploadValuesSize];
            for (int i_changeWorkorderBomUploadValues = 0; i_changeWorkorderBomUploadValues < changeWorkorderBomUploadValuesSize; i_changeWorkorderBomUploadValues++)
            {
                Console.Write(fillWithSpace("changeWorkorderBomUploadValues[" + i_changeWorkorderBomUploadValues + "] (String): "));
                changeWorkorderBomUploadValues[i_changeWorkorderBomUploadValues] = getInput();
            }
            // The work-order number is passed right after the station number, and the result array
            // comes back through the single out parameter.
            retVal = imsapi.mdataChangeWorkorderBomData(sessionContext, stationNumber, workorderNumber, changeWorkorderBomUploadKeys, changeWorkorderBomUploadValues, out changeWorkorderBomResultValues);
            if (retVal != IMSApi.RC_OK)
            {
                // On a non-OK return only the error text is printed.
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // Result values are listed by index with angle brackets. A null array prints
                // nothing after the result-value line.
                for (int i_changeWorkorderBomResultValues = 0; changeWorkorderBomResultValues != null && i_changeWorkorderBomResultValues < changeWorkorderBomResultValues.Length; i_changeWorkorderBomResultValues++)
                {
                    Console.WriteLine(fillWithSpace("changeWorkorderBomResultValues[" + i_changeWorkorderBomResultValues + "]: ") + "<" + changeWorkorderBomResultValues[i_changeWorkorderBomResultValues] + ">");
                }
            }
        }

        /// <summary>
        /// Reads an order-cluster query: station, filter pairs, and two separate result-key lists
        /// for head and item data. It calls imsapi.mdataGetOrderCluster, then prints the head
        /// values, the item values and hasMore, in that order.
        /// </summary>
        public static void test_mdataGetOrderCluster()
        {
            int retVal = 0;
            string stationNumber = "";
            KeyValue[] orderClusterFilter = null;
            // Head and item result keys are separate lists, and each gets its own length prompt
            // and its own output array.
            string[] orderClusterHeadResultKeys = null;
            string[] orderClusterItemResultKeys = null;
            string[] orderClusterHeadResultValues = null;
            string[] orderClusterItemResultValues = null;
            bool hasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for orderClusterFilter: "));
            // A count of 0 sends an empty filter. Non-numeric, out-of-range or negative counts
            // throw before the call.
            int orderClusterFilterSize = int.Parse(getInput());
            orderClusterFilter = new KeyValue[orderClusterFilterSize];
            for (int i_orderClusterFilter = 0; i_orderClusterFilter < orderClusterFilterSize; i_orderClusterFilter++)
            {
                // Each filter slot gets a new KeyValue before its key and value are read.
                orderClusterFilter [i_orderClusterFilter] = new KeyValue();
                Console.Write(fillWithSpace("orderClusterFilter[" + i_orderClusterFilter + "] .key (String): "));
                orderClusterFilter[i_orderClusterFilter].key = getInput();
                Console.Write(fillWithSpace("orderClusterFilter[" + i_orderClusterFilter + "] .value (String): "));
                orderClusterFilter[i_orderClusterFilter].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for orderClusterHeadResultKeys: "));
            // The head key list is read completely before the item key list, matching the
            // parameter order of the call.
            int orderClusterHeadResultKeysSize = int.Parse(getInput());
            orderClusterHeadResultKeys = new string[orderClusterHeadResultKeysSize];
            for (int i_orderClusterHeadResultKeys = 0; i_orderClusterHeadResultKeys < orderClusterHeadResultKeysSize; i_orderClusterHeadResultKeys++)
            {
                Console.Write(fillWithSpace("orderClusterHeadResultKeys[" + i_orderClusterHeadResultKeys + "] (String): "));
                orderClusterHeadResultKeys[i_orderClusterHeadResultKeys] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for orderClusterItemResultKeys: "));
            // The item key count is independent of the head key count. Either may be 0.
            int orderClusterItemResultKeysSize = int.Parse(getInput());
            orderClusterItemResultKeys = new string[orderClusterItemResultKeysSize];
            for (int i_orderClusterItemResultKeys = 0; i_orderClusterItemResultKeys < orderClusterItemResultKeysSize; i_orderClusterItemResultKeys++)
            {
                Console.Write(fillWithSpace("orderClusterItemResultKeys[" + i_orderClusterItemResultKeys + "] (String): "));
                orderClusterItemResultKeys[i_orderClusterItemResultKeys] = getInput();
            }
            // One call fills both result arrays and hasMore through out parameters.
            retVal = imsapi.mdataGetOrderCluster(sessionContext, stationNumber, orderClusterFilter, orderClusterHeadResultKeys, orderClusterItemResultKeys, out orderClusterHeadResultValues, out orderClusterItemResultValues, out hasMore);
            if (retVal != IMSApi.RC_OK)
            {
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // All head values are printed before any item value. Each line carries its array
                // name and index, and that is the only thing that tells the two lists apart in the
                // output.
                for (int i_orderClusterHeadResultValues = 0; orderClusterHeadResultValues != null && i_orderClusterHeadResultValues < orderClusterHeadResultValues.Length; i_orderClusterHeadResultValues++)
                {
                    Console.WriteLine(fillWithSpace("orderClusterHeadResultValues[" + i_orderClusterHeadResultValues + "]: ") + "<" + orderClusterHeadResultValues[i_orderClusterHeadResultValues] + ">");
                }
                // The item list has its own null guard, so a null item array leaves the head
                // output unaffected.
                for (int i_orderClusterItemResultValues = 0; orderClusterItemResultValues != null && i_orderClusterItemResultValues < orderClusterItemResultValues.Length; i_orderClusterItemResultValues++)
                {
                    Console.WriteLine(fillWithSpace("orderClusterItemResultValues[" + i_orderClusterItemResultValues + "]: ") + "<" + orderClusterItemResultValues[i_orderClusterItemResultValues] + ">");
                }
                // hasMore is printed once, after both lists.
                Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
            }
        }

        /// <summary>
        /// Reads a station and a list of filter pairs, then calls imsapi.mdataDeleteOrderCluster.
        /// There are no out values, so on success it prints only the return code.
        /// </summary>
        public static void test_mdataDeleteOrderCluster()
        {
            int retVal = 0;
            string stationNumber = "";
            KeyValue[] orderClusterDeleteFilter = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for orderClusterDeleteFilter: "));
            // A count of 0 sends an empty filter array to the delete call. Invalid or negative
            // counts throw before any call is made.
            int orderClusterDeleteFilterSize = int.Parse(getInput());
            orderClusterDeleteFilter = new KeyValue[orderClusterDeleteFilterSize];
            for (int i_orderClusterDeleteFilter = 0; i_orderClusterDeleteFilter < orderClusterDeleteFilterSize; i_orderClusterDeleteFilter++)
            {
                // Each filter slot gets a new KeyValue before its key and value prompts.
                orderClusterDeleteFilter [i_orderClusterDeleteFilter] = new KeyValue();
                Console.Write(fillWithSpace("orderClusterDeleteFilter[" + i_orderClusterDeleteFilter + "] .key (String): "));
                orderClusterDeleteFilter[i_orderClusterDeleteFilter].key = getInput();
                Console.Write(fillWithSpace("orderClusterDeleteFilter[" + i_orderClusterDeleteFilter + "] .value (String): "));
                orderClusterDeleteFilter[i_orderClusterDeleteFilter].value = getInput();
            }
            // The call returns only a code. Everything the user sees about the result comes from
            // retVal.
            retVal = imsapi.mdataDeleteOrderCluster(sessionContext, stationNumber, orderClusterDeleteFilter);
            if (retVal != IMSApi.RC_OK)
            {
                // On failure only the error text is printed.
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                // The success branch prints the return code and nothing else, because the delete
                // call has no other output.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
            }
        }

        /// <summary>
        /// Reads the data for a new order cluster (station, head fields as KeyValue pairs, and
        /// parallel item upload key and value lists), calls imsapi.mdataCreateOrderCluster, and
        /// prints the head result values followed by the item result values.
        /// </summary>
        public static void test_mdataCreateOrderCluster()
        {
            int retVal = 0;
            string stationNumber = "";
            // Head fields are entered as key/value pairs, while item data is entered as two
            // separate string arrays.
            KeyValue[] createOrderClusterValues = null;
            string[] createOrderClusterItemUploadKeys = null;
            string[] createOrderClusterItemUploadValues = null;
            string[] createOrderClusterResultValues = null;
            string[] createOrderClusterItemResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for createOrderClusterValues: "));
            // Invalid, out-of-range or negative counts throw before anything is sent. A count of 0
            // sends an empty head array.
            int createOrderClusterValuesSize = int.Parse(getInput());
            createOrderClusterValues = new KeyValue[createOrderClusterValuesSize];
            for (int i_createOrderClusterValues = 0; i_createOrderClusterValues < createOrderClusterValuesSize; i_createOrderClusterValues++)
            {
                // Each head slot gets a new KeyValue before its key and value are read.
                createOrderClusterValues [i_createOrderClusterValues] = new KeyValue();
                Console.Write(fillWithSpace("createOrderClusterValues[" + i_createOrderClusterValues + "] .key (String): "));
                createOrderClusterValues[i_createOrderClusterValues].key = getInput();
                Console.Write(fillWithSpace("createOrderClusterValues[" + i_createOrderClusterValues + "] .value (String): "));
                createOrderClusterValues[i_createOrderClusterValues].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for createOrderClusterItemUploadKeys: "));
            // The item key count is entered on its own, before any item value is read.
            int createOrderClusterItemUploadKeysSize = int.Parse(getInput());
            createOrderClusterItemUploadKeys = new string[createOrderClusterItemUploadKeysSize];
            for (int i_createOrderClusterItemUploadKeys = 0; i_createOrderClusterItemUploadKeys < createOrderClusterItemUploadKeysSize; i_createOrderClusterItemUploadKeys++)
            {
                Console.Write(fillWithSpace("createOrderClusterItemUploadKeys[" + i_createOrderClusterItemUploadKeys + "] (String): "));
                createOrderClusterItemUploadKeys[i_createOrderClusterItemUploadKeys] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for createOrderClusterItemUploadValues: "));
            // The value count is not compared with the key count above. Both arrays reach the call
            // as entered.
            int createOrderClusterItemUploadValuesSize = int.Parse(getInput());
            createOrderClusterItemUploadValues = new string[createOrderClusterItemUploadValuesSize];
            for (int i_createOrderClusterItemUploadValues = 0; i_createOrderClusterItemUploadValues < createOrderClusterItemUploadValuesSize; i_createOrderClusterItemUploadValues++)
            {
                Console.Write(fillWithSpace("createOrderClusterItemUploadValues[" + i_createOrderClusterItemUploadValues + "] (String): "));
                createOrderClusterItemUploadValues[i_createOrderClusterItemUploadValues] = getInput();
            }
            // The call returns head results and item results through two separate out parameters.
            retVal = imsapi.mdataCreateOrderCluster(sessionContext, stationNumber, createOrderClusterValues, createOrderClusterItemUploadKeys, createOrderClusterItemUploadValues, out createOrderClusterResultValues, out createOrderClusterItemResultValues);
            if (retVal != IMSApi.RC_OK)
            {
                // A non-OK code prints only the error text, and neither result array is shown.
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // Head results are printed first. A null array is skipped by the loop condition.
                for (int i_createOrderClusterResultValues = 0; createOrderClusterResultValues != null && i_createOrderClusterResultValues < createOrderClusterResultValues.Length; i_createOrderClusterResultValues++)
                {
                    Console.WriteLine(fillWithSpace("createOrderClusterResultValues[" + i_createOrderClusterResultValues + "]: ") + "<" + createOrderClusterResultValues[i_createOrderClusterResultValues] + ">");
                }
                // Item results come second and have their own null guard.
                for (int i_createOrderClusterItemResultValues = 0; createOrderClusterItemResultValues != null && i_createOrderClusterItemResultValues < createOrderClusterItemResultValues.Length; i_createOrderClusterItemResultValues++)
                {
                    Console.WriteLine(fillWithSpace("createOrderClusterItemResultValues[" + i_createOrderClusterItemResultValues + "]: ") + "<" + createOrderClusterItemResultValues[i_createOrderClusterItemResultValues] + ">");
                }
            }
        }

        /// <summary>
        /// Reads a station, a cluster name, new head fields as KeyValue pairs and three parallel
        /// key/value string lists for item creation, update and deletion. It passes all of them to
        /// imsapi.mdataUpdateOrderCluster and prints the three result arrays in create, update,
        /// delete order.
        /// </summary>
        public static void test_mdataUpdateOrderCluster()
        {
            int retVal = 0;
            string stationNumber = "";
            string clusterName = "";
            KeyValue[] updateOrderClusterValues = null;
            // Each item operation (create, update, delete) takes a separate key array and value
            // array. That gives six string lists, each with its own length prompt.
            string[] createOrderClusterItemUploadKeys = null;
            string[] createOrderClusterItemUploadValues = null;
            string[] updateOrderClusterItemUploadKeys = null;
            string[] updateOrderClusterItemUploadValues = null;
            string[] deleteOrderClusterItemUploadKeys = null;
            string[] deleteOrderClusterItemUploadValues = null;
            string[] createOrderClusterItemResultValues = null;
            string[] updateOrderClusterItemResultValues = null;
            string[] deleteOrderClusterItemResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("clusterName (String): "));
            clusterName = getInput();
            Console.Write(fillWithSpace("Enter size for updateOrderClusterValues: "));
            // Invalid, out-of-range or negative counts throw before the call. Entering 1 at every
            // count prompt means 17 input lines: station, cluster name, 7 counts, 2 head lines and
            // 6 item lines.
            int updateOrderClusterValuesSize = int.Parse(getInput());
            updateOrderClusterValues = new KeyValue[updateOrderClusterValuesSize];
            for (int i_updateOrderClusterValues = 0; i_updateOrderClusterValues < updateOrderClusterValuesSize; i_updateOrderClusterValues++)
            {
                // Each head slot gets a new KeyValue before its key and value are read.
                updateOrderClusterValues [i_updateOrderClusterValues] = new KeyValue();
                Console.Write(fillWithSpace("updateOrderClusterValues[" + i_updateOrderClusterValues + "] .key (String): "));
                updateOrderClusterValues[i_updateOrderClusterValues].key = getInput();
                Console.Write(fillWithSpace("updateOrderClusterValues[" + i_updateOrderClusterValues + "] .value (String): "));
                updateOrderClusterValues[i_updateOrderClusterValues].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for createOrderClusterItemUploadKeys: "));
            // The create-item keys are read first, and their values come next in their own list.
            int createOrderClusterItemUploadKeysSize = int.Parse(getInput());
            createOrderClusterItemUploadKeys = new string[createOrderClusterItemUploadKeysSize];
            for (int i_createOrderClusterItemUploadKeys = 0; i_createOrderClusterItemUploadKeys < createOrderClusterItemUploadKeysSize; i_createOrderClusterItemUploadKeys++)
            {
                Console.Write(fillWithSpace("createOrderClusterItemUploadKeys[" + i_createOrderClusterItemUploadKeys + "] (String): "));
                createOrderClusterItemUploadKeys[i_createOrderClusterItemUploadKeys] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for createOrderClusterItemUploadValues: "));
            // This count is not checked against the create-key count. Mismatched lengths reach the
            // call unchanged.
            int createOrderClusterItemUploadValuesSize = int.Parse(getInput());
            createOrderClusterItemUploadValues = new string[createOrderClusterItemUploadValuesSize];
            for (int i_createOrderClusterItemUploadValues = 0; i_createOrderClusterItemUploadValues < createOrderClusterItemUploadValuesSize; i_createOrderClusterItemUploadValues++)
            {
                Console.Write(fillWithSpace("createOrderClusterItemUploadValues[" + i_createOrderClusterItemUploadValues + "] (String): "));
                createOrderClusterItemUploadValues[i_createOrderClusterItemUploadValues] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for updateOrderClusterItemUploadKeys: "));
            // The update-item key and value lists follow the create lists, matching the parameter
            // order of the call.
            int updateOrderClusterItemUploadKeysSize = int.Parse(getInput());
            updateOrderClusterItemUploadKeys = new string[updateOrderClusterItemUploadKeysSize];
            for (int i_updateOrderClusterItemUploadKeys = 0; i_updateOrderClusterItemUploadKeys < updateOrderClusterItemUploadKeysSize; i_updateOrderClusterItemUploadKeys++)
            {
                Console.Write(fillWithSpace("updateOrderClusterItemUploadKeys[" + i_updateOrderClusterItemUploadKeys + "] (String): "));
                updateOrderClusterItemUploadKeys[i_updateOrderClusterItemUploadKeys] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for updateOrderClusterItemUploadValues: "));
            int updateOrderClusterItemUploadValuesSize = int.Parse(getInput());
            updateOrderClusterItemUploadValues = new string[updateOrderClusterItemUploadValuesSize];
            for (int i_updateOrderClusterItemUploadValues = 0; i_updateOrderClusterItemUploadValues < updateOrderClusterItemUploadValuesSize; i_updateOrderClusterItemUploadValues++)
            {
                Console.Write(fillWithSpace("updateOrderClusterItemUploadValues[" + i_updateOrderClusterItemUploadValues + "] (String): "));
                updateOrderClusterItemUploadValues[i_updateOrderClusterItemUploadValues] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for deleteOrderClusterItemUploadKeys: "));
            // The delete-item key and value lists are read last. Entering 0 for both sends empty
            // arrays for that operation.
            int deleteOrderClusterItemUploadKeysSize = int.Parse(getInput());
            deleteOrderClusterItemUploadKeys = new string[deleteOrderClusterItemUploadKeysSize];
            for (int i_deleteOrderClusterItemUploadKeys = 0; i_deleteOrderClusterItemUploadKeys < deleteOrderClusterItemUploadKeysSize; i_deleteOrderClusterItemUploadKeys++)
            {
                Console.Write(fillWithSpace("deleteOrderClusterItemUploadKeys[" + i_deleteOrderClusterItemUploadKeys + "] (String): "));
                deleteOrderClusterItemUploadKeys[i_deleteOrderClusterItemUploadKeys] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for deleteOrderClusterItemUploadValues: "));
            int deleteOrderClusterItemUploadValuesSize = int.Parse(getInput());
            deleteOrderClusterItemUploadValues = new string[deleteOrderClusterItemUploadValuesSize];
            for (int i_deleteOrderClusterItemUploadValues = 0; i_deleteOrderClusterItemUploadValues < deleteOrderClusterItemUploadValuesSize; i_deleteOrderClusterItemUploadValues++)
            {
                Console.Write(fillWithSpace("deleteOrderClusterItemUploadValues[" + i_deleteOrderClusterItemUploadValues + "] (String): "));
                deleteOrderClusterItemUploadValues[i_deleteOrderClusterItemUploadValues] = getInput();
            }
            // One call carries the head fields and all three item operations. It returns one
            // result array per operation through the out parameters.
            retVal = imsapi.mdataUpdateOrderCluster(sessionContext, stationNumber, clusterName, updateOrderClusterValues, createOrderClusterItemUploadKeys, createOrderClusterItemUploadValues, updateOrderClusterItemUploadKeys, updateOrderClusterItemUploadValues, deleteOrderClusterItemUploadKeys, deleteOrderClusterItemUploadValues, out createOrderClusterItemResultValues, out updateOrderClusterItemResultValues, out deleteOrderClusterItemResultValues);
            if (retVal != IMSApi.RC_OK)
            {
                // On a non-OK code only the error text is printed, and none of the three result
                // arrays are shown.
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // The create results are printed first, then the update results, then the delete
                // results. Each loop has its own null guard, so a null array only removes its own
                // lines.
                for (int i_createOrderClusterItemResultValues = 0; createOrderClusterItemResultValues != null && i_createOrderClusterItemResultValues < createOrderClusterItemResultValues.Length; i_createOrderClusterItemResultValues++)
                {
                    Console.WriteLine(fillWithSpace("createOrderClusterItemResultValues[" + i_createOrderClusterItemResultValues + "]: ") + "<" + createOrderClusterItemResultValues[i_createOrderClusterItemResultValues] + ">");
                }
                for (int i_updateOrderClusterItemResultValues = 0; updateOrderClusterItemResultValues != null && i_updateOrderClusterItemResultValues < updateOrderClusterItemResultValues.Length; i_updateOrderClusterItemResultValues++)
                {
                    Console.WriteLine(fillWithSpace("updateOrderClusterItemResultValues[" + i_updateOrderClusterItemResultValues + "]: ") + "<" + updateOrderClusterItemResultValues[i_updateOrderClusterItemResultValues] + ">");
                }
                for (int i_deleteOrderClusterItemResultValues = 0; deleteOrderClusterItemResultValues != null && i_deleteOrderClusterItemResultValues < deleteOrderClusterItemResultValues.Length; i_deleteOrderClusterItemResultValues++)
                {
                    Console.WriteLine(fillWithSpace("deleteOrderClusterItemResultValues[" + i_deleteOrderClusterItemResultValues + "]: ") + "<" + deleteOrderClusterItemResultValues[i_deleteOrderClusterItemResultValues] + ">");
                }
            }
        }

        /// <summary>
        /// Reads a user-group query (station, filter pairs, result keys), calls
        /// imsapi.mdataGetUserGroupData, and prints the returned values. Unlike the other query
        /// tests, this call has no hasMore output, so none is printed.
        /// </summary>
        public static void test_mdataGetUserGroupData()
        {
            int retVal = 0;
            string stationNumber = "";
            KeyValue[] mdataGetUserGroupDataFilter = null;
            string[] mdataGetUserGroupDataKeys = null;
            string[] mdataGetUserGroupDataValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mdataGetUserGroupDataFilter: "));
            // Non-numeric, out-of-range or negative counts throw before the call. A count of 0
            // sends an empty filter.
            int mdataGetUserGroupDataFilterSize = int.Parse(getInput());
            mdataGetUserGroupDataFilter = new KeyValue[mdataGetUserGroupDataFilterSize];
            for (int i_mdataGetUserGroupDataFilter = 0; i_mdataGetUserGroupDataFilter < mdataGetUserGroupDataFilterSize; i_mdataGetUserGroupDataFilter++)
            {
                // Each filter slot gets a new KeyValue before its key and value are read.
                mdataGetUserGroupDataFilter [i_mdataGetUserGroupDataFilter] = new KeyValue();
                Console.Write(fillWithSpace("mdataGetUserGroupDataFilter[" + i_mdataGetUserGroupDataFilter + "] .key (String): "));
                mdataGetUserGroupDataFilter[i_mdataGetUserGroupDataFilter].key = getInput();
                Console.Write(fillWithSpace("mdataGetUserGroupDataFilter[" + i_mdataGetUserGroupDataFilter + "] .value (String): "));
                mdataGetUserGroupDataFilter[i_mdataGetUserGroupDataFilter].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mdataGetUserGroupDataKeys: "));
            // Result keys are read one per line and reach the call in the order they were entered.
            int mdataGetUserGroupDataKeysSize = int.Parse(getInput());
            mdataGetUserGroupDataKeys = new string[mdataGetUserGroupDataKeysSize];
            for (int i_mdataGetUserGroupDataKeys = 0; i_mdataGetUserGroupDataKeys < mdataGetUserGroupDataKeysSize; i_mdataGetUserGroupDataKeys++)
            {
                Console.Write(fillWithSpace("mdataGetUserGroupDataKeys[" + i_mdataGetUserGroupDataKeys + "] (String): "));
                mdataGetUserGroupDataKeys[i_mdataGetUserGroupDataKeys] = getInput();
            }
            // The value array is the only output of this call.
            retVal = imsapi.mdataGetUserGroupData(sessionContext, stationNumber, mdataGetUserGroupDataFilter, mdataGetUserGroupDataKeys, out mdataGetUserGroupDataValues);
            if (retVal != IMSApi.RC_OK)
            {
                // On failure only the error text is printed.
                printErrorText(retVal);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
                // Values are printed flat by index inside angle brackets. A null array produces no
                // lines after the result-value line.
                for (int i_mdataGetUserGroupDataValues = 0; mdataGetUserGroupDataValues != null && i_mdataGetUserGroupDataValues < mdataGetUserGroupDataValues.Length; i_mdataGetUserGroupDataValues++)
                {
                    Console.WriteLine(fillWithSpace("mdataGetUserGroupDataValues[" + i_mdataGetUserGroupDataValues + "]: ") + "<" + mdataGetUserGroupDataValues[i_mdataGetUserGroupDataValues] + ">");
                }
            }
        }
    }
}
