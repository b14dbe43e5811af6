/*
 * Interactive console drivers for the APS query calls and the route upload call of the imsapi
 * client, added to the partial Testclient class. Each method prompts for every argument through
 * fillWithSpace and getInput in a fixed order, sizes arrays from typed counts, and makes one
 * imsapi call with the shared sessionContext. It then either hands a non-OK return code to
 * printErrorText or prints the returned arrays. The aps methods send a station number, key/value
 * filters and result keys, and get back a flat string array plus a hasMore flag; the OptGroup
 * variant adds a second such set. test_crpManageRoute uploads separate key and value arrays and
 * gets two result arrays back.
 */
using System;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a station number, a list of key/value filters and a list of result keys from the
        /// console, calls imsapi.apsGetWorkorders, and prints what comes back. Each prompt is
        /// answered by one getInput call, so input must follow the prompt order: station number,
        /// filter count, each filter's key then value, result-key count, then each result key.
        /// </summary>
        public static void test_apsGetWorkorders()
        {
            // Holds the return code of the imsapi call; the initial 0 is overwritten before it is
            // tested.
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsGetWorkordersFilters = null;
            String[] apsGetWorkordersResultKeys = null;
            // Starts null and is passed by ref, so it stays null unless the call assigns it; the
            // print loop below checks for that.
            String[] outapsGetWorkordersResultValues = null;
            // Set by the call; the method only prints it and never asks for further results.
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkordersFilters: "));
            // int.Parse throws FormatException for non-numeric text and OverflowException for
            // values outside the int range. Nothing here catches either, so a bad size ends the
            // method before any call is made. A negative size makes the array creation on the next
            // line throw OverflowException.
            int callapsGetWorkordersFiltersSize = int.Parse(getInput());
            // A size of 0 gives an empty array rather than null, so the call always receives an
            // array object and the loop below asks for no entries.
            apsGetWorkordersFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkordersFiltersSize];
            int i = 0;
            // Example: a size of 2 asks, in order, for [0].key, [0].value, [1].key and [1].value,
            // leaving filled KeyValue entries at indexes 0 and 1.
            while (i < callapsGetWorkordersFiltersSize) {
                // Each slot gets a new KeyValue before its key and value are assigned.
                apsGetWorkordersFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkordersFilters[" + i + "] .key (String): "));
                apsGetWorkordersFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkordersFilters[" + i + "] .value (String): "));
                apsGetWorkordersFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkordersResultKeys: "));
            int callapsGetWorkordersResultKeysSize = int.Parse(getInput());
            // Result keys are plain strings, and their count is entered independently of the
            // filter count above.
            apsGetWorkordersResultKeys = new String[callapsGetWorkordersResultKeysSize];
            i = 0;
            while (i < callapsGetWorkordersResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkordersResultKeys[" + i + "] (String): "));
                apsGetWorkordersResultKeys[i] = getInput();
                i++;
            }

            // Arguments are positional: station number, filters and result keys, then the two ref
            // outputs that receive the result values and the hasMore flag.
            intReturn = imsapi.apsGetWorkorders(sessionContext, strstationNumber, apsGetWorkordersFilters, apsGetWorkordersResultKeys, ref outapsGetWorkordersResultValues, ref boolhasMore);

            // For any return code other than RC_OK, printErrorText receives the code and the
            // method returns, so neither result values nor hasMore are printed.
            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            // Only reached on success, so the number shown here is always the value of RC_OK.
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // The null check comes first so that a null result array prints no lines instead of
            // throwing; an empty array also prints nothing. Each value is wrapped in angle
            // brackets, and because string concatenation turns null into an empty string, a null
            // element and an empty string both print as "<>".
            while (outapsGetWorkordersResultValues != null && i < outapsGetWorkordersResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkordersResultValues[" + i +  "]: ") + "<" + outapsGetWorkordersResultValues[i] +  ">");
                i++;
            }

            // Printed after all result values, and only on success.
            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Same flow as test_apsGetWorkorders, but the call goes to imsapi.apsGetWorkorderDetails,
        /// and the prompts and printed labels use that method's own array names.
        /// </summary>
        public static void test_apsGetWorkorderDetails()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsGetWorkorderDetailsFilters = null;
            String[] apsGetWorkorderDetailResultKeys = null;
            // Stays null unless the call sets it; the printing loop tolerates null.
            String[] outapsGetWorkorderDetailResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailsFilters: "));
            // Same parsing rules as the other size prompts: non-numeric or out-of-range text
            // throws from int.Parse, and a negative count throws at array creation.
            int callapsGetWorkorderDetailsFiltersSize = int.Parse(getInput());
            apsGetWorkorderDetailsFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkorderDetailsFiltersSize];
            int i = 0;
            while (i < callapsGetWorkorderDetailsFiltersSize) {
                apsGetWorkorderDetailsFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsFilters[" + i + "] .key (String): "));
                apsGetWorkorderDetailsFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsFilters[" + i + "] .value (String): "));
                apsGetWorkorderDetailsFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailResultKeys: "));
            int callapsGetWorkorderDetailResultKeysSize = int.Parse(getInput());
            apsGetWorkorderDetailResultKeys = new String[callapsGetWorkorderDetailResultKeysSize];
            i = 0;
            while (i < callapsGetWorkorderDetailResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkorderDetailResultKeys[" + i + "] (String): "));
                apsGetWorkorderDetailResultKeys[i] = getInput();
                i++;
            }

            // On RC_OK, the detail values and hasMore come back through the two ref arguments.
            intReturn = imsapi.apsGetWorkorderDetails(sessionContext, strstationNumber, apsGetWorkorderDetailsFilters, apsGetWorkorderDetailResultKeys, ref outapsGetWorkorderDetailResultValues, ref boolhasMore);

            // Failure path: printErrorText and return, which skips all output below.
            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // Null or empty results print nothing, and each entry is shown in brackets.
            while (outapsGetWorkorderDetailResultValues != null && i < outapsGetWorkorderDetailResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkorderDetailResultValues[" + i +  "]: ") + "<" + outapsGetWorkorderDetailResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Work-order detail query that also sends an optimization filter list and optimization
        /// result keys. One imsapi.apsGetWorkorderDetailsOptGroup call returns two separate result
        /// arrays and a hasMore flag. The console asks for the four input lists in this order:
        /// detail filters, detail result keys, optimization filters, optimization result keys.
        /// </summary>
        public static void test_apsGetWorkorderDetailsOptGroup()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsGetWorkorderDetailsOptGroupFilters = null;
            String[] apsGetWorkorderDetailsOptGroupResultKeys = null;
            String[] outapsGetWorkorderDetailsOptGroupResultValues = null;
            // Second input set, used only for the optimization part of the call; it is built the
            // same way as the detail filters.
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsWorkorderOptimizationFilters = null;
            String[] apsWorkorderOptimizationResultDataKeys = null;
            // Separate output for the optimization data; like the detail output, it starts null
            // and is printed only if the call assigns it.
            String[] outapsWorkorderOptimizationResultDataValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailsOptGroupFilters: "));
            int callapsGetWorkorderDetailsOptGroupFiltersSize = int.Parse(getInput());
            apsGetWorkorderDetailsOptGroupFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkorderDetailsOptGroupFiltersSize];
            int i = 0;
            while (i < callapsGetWorkorderDetailsOptGroupFiltersSize) {
                apsGetWorkorderDetailsOptGroupFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsOptGroupFilters[" + i + "] .key (String): "));
                apsGetWorkorderDetailsOptGroupFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsOptGroupFilters[" + i + "] .value (String): "));
                apsGetWorkorderDetailsOptGroupFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailsOptGroupResultKeys: "));
            int callapsGetWorkorderDetailsOptGroupResultKeysSize = int.Parse(getInput());
            apsGetWorkorderDetailsOptGroupResultKeys = new String[callapsGetWorkorderDetailsOptGroupResultKeysSize];
            i = 0;
            while (i < callapsGetWorkorderDetailsOptGroupResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkorderDetailsOptGroupResultKeys[" + i + "] (String): "));
                apsGetWorkorderDetailsOptGroupResultKeys[i] = getInput();
                i++;
            }
            // The optimization filter count is read apart from the detail filter count, so either
            // list may be empty while the other has entries.
            Console.Write(fillWithSpace("Enter size for apsWorkorderOptimizationFilters: "));
            int callapsWorkorderOptimizationFiltersSize = int.Parse(getInput());
            apsWorkorderOptimizationFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsWorkorderOptimizationFiltersSize];
            i = 0;
            while (i < callapsWorkorderOptimizationFiltersSize) {
                apsWorkorderOptimizationFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsWorkorderOptimizationFilters[" + i + "] .key (String): "));
                apsWorkorderOptimizationFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsWorkorderOptimizationFilters[" + i + "] .value (String): "));
                apsWorkorderOptimizationFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsWorkorderOptimizationResultDataKeys: "));
            int callapsWorkorderOptimizationResultDataKeysSize = int.Parse(getInput());
            apsWorkorderOptimizationResultDataKeys = new String[callapsWorkorderOptimizationResultDataKeysSize];
            i = 0;
            while (i < callapsWorkorderOptimizationResultDataKeysSize) {
                Console.Write(fillWithSpace("apsWorkorderOptimizationResultDataKeys[" + i + "] (String): "));
                apsWorkorderOptimizationResultDataKeys[i] = getInput();
                i++;
            }

            // Order is positional: detail filters, detail keys and detail ref output come first,
            // then optimization filters, optimization keys and optimization ref output, then
            // hasMore. Both filter lists are KeyValue arrays, so swapping the two groups would
            // still compile while sending each list to the wrong slot.
            intReturn = imsapi.apsGetWorkorderDetailsOptGroup(sessionContext, strstationNumber, apsGetWorkorderDetailsOptGroupFilters, apsGetWorkorderDetailsOptGroupResultKeys, ref outapsGetWorkorderDetailsOptGroupResultValues, apsWorkorderOptimizationFilters, apsWorkorderOptimizationResultDataKeys, ref outapsWorkorderOptimizationResultDataValues, ref boolhasMore);

            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // Detail values are printed first, each in brackets.
            while (outapsGetWorkorderDetailsOptGroupResultValues != null && i < outapsGetWorkorderDetailsOptGroupResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkorderDetailsOptGroupResultValues[" + i +  "]: ") + "<" + outapsGetWorkorderDetailsOptGroupResultValues[i] +  ">");
                i++;
            }

            // The index is reset before walking the second array; otherwise the loop would start
            // where the first loop ended and skip entries.
            i = 0;
            while (outapsWorkorderOptimizationResultDataValues != null && i < outapsWorkorderOptimizationResultDataValues.Length) {
                Console.WriteLine(fillWithSpace("apsWorkorderOptimizationResultDataValues[" + i +  "]: ") + "<" + outapsWorkorderOptimizationResultDataValues[i] +  ">");
                i++;
            }

            // A single hasMore flag is reported for the whole call, covering both result arrays.
            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Station query with the same prompt sequence and print flow as test_apsGetWorkorders,
        /// calling imsapi.apsGetStations.
        /// </summary>
        public static void test_apsGetStations()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsGetStationsFilters = null;
            String[] apsGetStationsResultKeys = null;
            String[] outapsGetStationsResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetStationsFilters: "));
            // Example: entering 0 here skips filter entry and sends an empty filter array.
            int callapsGetStationsFiltersSize = int.Parse(getInput());
            apsGetStationsFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetStationsFiltersSize];
            int i = 0;
            while (i < callapsGetStationsFiltersSize) {
                apsGetStationsFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetStationsFilters[" + i + "] .key (String): "));
                apsGetStationsFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetStationsFilters[" + i + "] .value (String): "));
                apsGetStationsFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetStationsResultKeys: "));
            int callapsGetStationsResultKeysSize = int.Parse(getInput());
            // The array is sized exactly to the typed count, and every slot is filled by the loop
            // below.
            apsGetStationsResultKeys = new String[callapsGetStationsResultKeysSize];
            i = 0;
            while (i < callapsGetStationsResultKeysSize) {
                Console.Write(fillWithSpace("apsGetStationsResultKeys[" + i + "] (String): "));
                apsGetStationsResultKeys[i] = getInput();
                i++;
            }

            // Station data returns through the ref result array and the hasMore flag.
            intReturn = imsapi.apsGetStations(sessionContext, strstationNumber, apsGetStationsFilters, apsGetStationsResultKeys, ref outapsGetStationsResultValues, ref boolhasMore);

            // On failure, no station values are printed.
            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // The loop stops at the returned array's Length, so the number of printed lines
            // depends on the returned array, not on how many result keys were entered.
            while (outapsGetStationsResultValues != null && i < outapsGetStationsResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetStationsResultValues[" + i +  "]: ") + "<" + outapsGetStationsResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Worker query with the same prompt sequence and print flow, calling imsapi.apsGetWorkers.
        /// </summary>
        public static void test_apsGetWorkers()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsGetWorkersFilters = null;
            String[] apsGetWorkersResultKeys = null;
            String[] outapsGetWorkersResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkersFilters: "));
            // Count for the worker filters; the array below is sized exactly to it.
            int callapsGetWorkersFiltersSize = int.Parse(getInput());
            apsGetWorkersFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkersFiltersSize];
            int i = 0;
            while (i < callapsGetWorkersFiltersSize) {
                apsGetWorkersFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkersFilters[" + i + "] .key (String): "));
                apsGetWorkersFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkersFilters[" + i + "] .value (String): "));
                apsGetWorkersFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkersResultKeys: "));
            int callapsGetWorkersResultKeysSize = int.Parse(getInput());
            // An empty result-key list is allowed here and is sent as a zero-length array.
            apsGetWorkersResultKeys = new String[callapsGetWorkersResultKeysSize];
            i = 0;
            while (i < callapsGetWorkersResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkersResultKeys[" + i + "] (String): "));
                apsGetWorkersResultKeys[i] = getInput();
                i++;
            }

            // The results arrive in outapsGetWorkersResultValues, and boolhasMore is set by the
            // same call.
            intReturn = imsapi.apsGetWorkers(sessionContext, strstationNumber, apsGetWorkersFilters, apsGetWorkersResultKeys, ref outapsGetWorkersResultValues, ref boolhasMore);

            // A non-OK code prints the error text and skips all worker output.
            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // Null or empty output prints nothing, and each entry is shown in brackets.
            while (outapsGetWorkersResultValues != null && i < outapsGetWorkersResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkersResultValues[" + i +  "]: ") + "<" + outapsGetWorkersResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Worker-group query with the same prompt sequence and print flow, calling
        /// imsapi.apsGetWorkergroups.
        /// </summary>
        public static void test_apsGetWorkergroups()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsGetWorkergroupsFilters = null;
            String[] apsGetWorkergroupsResultKeys = null;
            String[] outapsGetWorkergroupsResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkergroupsFilters: "));
            // The same int.Parse and negative-size rules apply as in the other size prompts.
            int callapsGetWorkergroupsFiltersSize = int.Parse(getInput());
            apsGetWorkergroupsFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkergroupsFiltersSize];
            int i = 0;
            while (i < callapsGetWorkergroupsFiltersSize) {
                apsGetWorkergroupsFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkergroupsFilters[" + i + "] .key (String): "));
                apsGetWorkergroupsFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkergroupsFilters[" + i + "] .value (String): "));
                apsGetWorkergroupsFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkergroupsResultKeys: "));
            int callapsGetWorkergroupsResultKeysSize = int.Parse(getInput());
            apsGetWorkergroupsResultKeys = new String[callapsGetWorkergroupsResultKeysSize];
            i = 0;
            while (i < callapsGetWorkergroupsResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkergroupsResultKeys[" + i + "] (String): "));
                apsGetWorkergroupsResultKeys[i] = getInput();
                i++;
            }

            // Worker-group values and the hasMore flag return through the two ref arguments.
            intReturn = imsapi.apsGetWorkergroups(sessionContext, strstationNumber, apsGetWorkergroupsFilters, apsGetWorkergroupsResultKeys, ref outapsGetWorkergroupsResultValues, ref boolhasMore);

            // On failure, the method ends here and prints no worker-group data.
            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // Index 0 through Length minus 1 of the returned array are printed in order.
            while (outapsGetWorkergroupsResultValues != null && i < outapsGetWorkergroupsResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkergroupsResultValues[" + i +  "]: ") + "<" + outapsGetWorkergroupsResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Equipment query with the same prompt sequence and print flow, calling
        /// imsapi.apsGetEquipments.
        /// </summary>
        public static void test_apsGetEquipments()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] apsGetEquipmentsFilters = null;
            String[] apsGetEquipmentsResultKeys = null;
            String[] outapsGetEquipmentsResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetEquipmentsFilters: "));
            // Count for the equipment filters; 0 sends an empty filter list.
            int callapsGetEquipmentsFiltersSize = int.Parse(getInput());
            apsGetEquipmentsFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetEquipmentsFiltersSize];
            int i = 0;
            while (i < callapsGetEquipmentsFiltersSize) {
                apsGetEquipmentsFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetEquipmentsFilters[" + i + "] .key (String): "));
                apsGetEquipmentsFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetEquipmentsFilters[" + i + "] .value (String): "));
                apsGetEquipmentsFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetEquipmentsResultKeys: "));
            int callapsGetEquipmentsResultKeysSize = int.Parse(getInput());
            apsGetEquipmentsResultKeys = new String[callapsGetEquipmentsResultKeysSize];
            i = 0;
            while (i < callapsGetEquipmentsResultKeysSize) {
                Console.Write(fillWithSpace("apsGetEquipmentsResultKeys[" + i + "] (String): "));
                apsGetEquipmentsResultKeys[i] = getInput();
                i++;
            }

            // Equipment values and the hasMore flag return through the two ref arguments.
            intReturn = imsapi.apsGetEquipments(sessionContext, strstationNumber, apsGetEquipmentsFilters, apsGetEquipmentsResultKeys, ref outapsGetEquipmentsResultValues, ref boolhasMore);

            // A non-OK code prints the error text, and nothing below runs.
            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // Null or empty output prints nothing; each value is shown in brackets.
            while (outapsGetEquipmentsResultValues != null && i < outapsGetEquipmentsResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetEquipmentsResultValues[" + i +  "]: ") + "<" + outapsGetEquipmentsResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Reads route-level key/value pairs, segment keys and values, and transport-order keys and
        /// values, then calls imsapi.crpManageRoute and prints the two result arrays it returns.
        /// Unlike the aps methods, it has no hasMore flag.
        /// </summary>
        public static void test_crpManageRoute()
        {
            int intReturn = 0;
            String strstationNumber = "";
            // Route-level data as key/value pairs, entered the same way as the aps filters.
            com.daltenor.mes.imsapi.domain.container.KeyValue[] routeUploadKeyValues = null;
            // Segment data comes as two separate string arrays: keys here, values in
            // routeSegmentUploadValues.
            String[] routeSegmentUploadKeys = null;
            String[] routeSegmentUploadValues = null;
            String[] outrouteSegmentUploadResult = null;
            String[] routeSegmentTransportOrderUploadKeys = null;
            String[] routeSegmentTransportOrderUploadValues = null;
            String[] outrouteSegmentTransportOrderUploadResult = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for routeUploadKeyValues: "));
            int callrouteUploadKeyValuesSize = int.Parse(getInput());
            routeUploadKeyValues = new com.daltenor.mes.imsapi.domain.container.KeyValue[callrouteUploadKeyValuesSize];
            int i = 0;
            while (i < callrouteUploadKeyValuesSize) {
                routeUploadKeyValues[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("routeUploadKeyValues[" + i + "] .key (String): "));
                routeUploadKeyValues[i].key = getInput();
                Console.Write(fillWithSpace("routeUploadKeyValues[" + i + "] .value (String): "));
                routeUploadKeyValues[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentUploadKeys: "));
            // The key count and the value count below are entered separately. Nothing in this
            // method compares them, so whatever lengths are typed are passed on as they are.
            int callrouteSegmentUploadKeysSize = int.Parse(getInput());
            routeSegmentUploadKeys = new String[callrouteSegmentUploadKeysSize];
            i = 0;
            while (i < callrouteSegmentUploadKeysSize) {
                Console.Write(fillWithSpace("routeSegmentUploadKeys[" + i + "] (String): "));
                routeSegmentUploadKeys[i] = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentUploadValues: "));
            // Example: a key size of 2 and a value size of 4 produce a 2-element and a 4-element
            // array, and both are sent unchanged.
            int callrouteSegmentUploadValuesSize = int.Parse(getInput());
            routeSegmentUploadValues = new String[callrouteSegmentUploadValuesSize];
            i = 0;
            while (i < callrouteSegmentUploadValuesSize) {
                Console.Write(fillWithSpace("routeSegmentUploadValues[" + i + "] (String): "));
                routeSegmentUploadValues[i] = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentTransportOrderUploadKeys: "));
            // Transport-order keys and values use the same separate-count pattern as the segment
            // arrays.
            int callrouteSegmentTransportOrderUploadKeysSize = int.Parse(getInput());
            routeSegmentTransportOrderUploadKeys = new String[callrouteSegmentTransportOrderUploadKeysSize];
            i = 0;
            while (i < callrouteSegmentTransportOrderUploadKeysSize) {
                Console.Write(fillWithSpace("routeSegmentTransportOrderUploadKeys[" + i + "] (String): "));
                routeSegmentTransportOrderUploadKeys[i] = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentTransportOrderUploadValues: "));
            int callrouteSegmentTransportOrderUploadValuesSize = int.Parse(getInput());
            routeSegmentTransportOrderUploadValues = new String[callrouteSegmentTransportOrderUploadValuesSize];
            i = 0;
            while (i < callrouteSegmentTransportOrderUploadValuesSize) {
                Console.Write(fillWithSpace("routeSegmentTransportOrderUploadValues[" + i + "] (String): "));
                routeSegmentTransportOrderUploadValues[i] = getInput();
                i++;
            }

            // Inputs and outputs are interleaved: the segment ref output sits between the segment
            // values and the transport-order keys, and the transport-order ref output comes last.
            intReturn = imsapi.crpManageRoute(sessionContext, strstationNumber, routeUploadKeyValues, routeSegmentUploadKeys, routeSegmentUploadValues, ref outrouteSegmentUploadResult, routeSegmentTransportOrderUploadKeys, routeSegmentTransportOrderUploadValues, ref outrouteSegmentTransportOrderUploadResult);

            // On failure, neither result array is printed.
            if (intReturn != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // Segment results are printed first; null or empty prints nothing.
            while (outrouteSegmentUploadResult != null && i < outrouteSegmentUploadResult.Length) {
                Console.WriteLine(fillWithSpace("routeSegmentUploadResult[" + i +  "]: ") + "<" + outrouteSegmentUploadResult[i] +  ">");
                i++;
            }

            // The index is reset before the transport-order results so that every entry from 0 is
            // printed.
            i = 0;
            while (outrouteSegmentTransportOrderUploadResult != null && i < outrouteSegmentTransportOrderUploadResult.Length) {
                Console.WriteLine(fillWithSpace("routeSegmentTransportOrderUploadResult[" + i +  "]: ") + "<" + outrouteSegmentTransportOrderUploadResult[i] +  ">");
                i++;
            }

        }
    }
}
