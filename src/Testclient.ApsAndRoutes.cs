using System;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Prompts for a station number, a filter list and a list of result keys, then calls
        /// apsGetWorkorders and prints every returned value and the hasMore flag. The other test
        /// methods in this class follow the same pattern.
        /// </summary>
        public static void test_apsGetWorkorders()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsGetWorkordersFilters = null;
            String[] strstationApsGetWorkordersResultKeys = null;
            String[] outapsGetWorkordersResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkordersFilters: "));
            // int.Parse throws on empty or non-numeric input and on values outside the int range.
            // A negative size passes the parse but then makes the array allocation below throw.
            // Either way the exception leaves this method before any API call is made.
            int callapsGetWorkordersFiltersSize = int.Parse(getInput());
            // A size of 0 gives an empty array, not null, so the API always receives an array. The
            // loop below then asks for no entries.
            strstationApsGetWorkordersFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkordersFiltersSize];
            int i = 0;
            while (i < callapsGetWorkordersFiltersSize) {
                // Each slot gets its own new KeyValue before its key and value are set, so no two
                // filters share one instance.
                strstationApsGetWorkordersFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkordersFilters[" + i + "] .key (String): "));
                strstationApsGetWorkordersFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkordersFilters[" + i + "] .value (String): "));
                strstationApsGetWorkordersFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkordersResultKeys: "));
            // The result-key count is asked for separately from the filter count, so either list
            // can be empty on its own.
            int callapsGetWorkordersResultKeysSize = int.Parse(getInput());
            strstationApsGetWorkordersResultKeys = new String[callapsGetWorkordersResultKeysSize];
            i = 0;
            while (i < callapsGetWorkordersResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkordersResultKeys[" + i + "] (String): "));
                strstationApsGetWorkordersResultKeys[i] = getInput();
                i++;
            }

            // The out array and hasMore are passed by ref, so the values printed below are
            // whatever the API wrote into them. The null initialisers above only matter if the
            // call leaves them unchanged.
            intReturn = imsapi.apsGetWorkorders(sessionContext, strstationNumber, strstationApsGetWorkordersFilters, strstationApsGetWorkordersResultKeys, ref outapsGetWorkordersResultValues, ref boolhasMore);

            // On any nonzero code the method prints the error text and returns, so partial output
            // values are never printed for a failed call.
            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            // This line is only reached when intReturn is 0, so it always prints "<0>".
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            // The null check comes before the Length test, so a result array the API leaves null
            // prints nothing instead of throwing.
            while (outapsGetWorkordersResultValues != null && i < outapsGetWorkordersResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkordersResultValues[" + i +  "]: ") + "<" + outapsGetWorkordersResultValues[i] +  ">");
                i++;
            }

            // hasMore is printed last, after all result values, and only on success.
            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Same flow as test_apsGetWorkorders, but it calls apsGetWorkorderDetails.
        /// </summary>
        public static void test_apsGetWorkorderDetails()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsGetWorkorderDetailsFilters = null;
            String[] strstationApsGetWorkorderDetailResultKeys = null;
            String[] outapsGetWorkorderDetailResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailsFilters: "));
            int callapsGetWorkorderDetailsFiltersSize = int.Parse(getInput());
            strstationApsGetWorkorderDetailsFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkorderDetailsFiltersSize];
            int i = 0;
            while (i < callapsGetWorkorderDetailsFiltersSize) {
                strstationApsGetWorkorderDetailsFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsFilters[" + i + "] .key (String): "));
                strstationApsGetWorkorderDetailsFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsFilters[" + i + "] .value (String): "));
                strstationApsGetWorkorderDetailsFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailResultKeys: "));
            int callapsGetWorkorderDetailResultKeysSize = int.Parse(getInput());
            strstationApsGetWorkorderDetailResultKeys = new String[callapsGetWorkorderDetailResultKeysSize];
            i = 0;
            while (i < callapsGetWorkorderDetailResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkorderDetailResultKeys[" + i + "] (String): "));
                strstationApsGetWorkorderDetailResultKeys[i] = getInput();
                i++;
            }

            intReturn = imsapi.apsGetWorkorderDetails(sessionContext, strstationNumber, strstationApsGetWorkorderDetailsFilters, strstationApsGetWorkorderDetailResultKeys, ref outapsGetWorkorderDetailResultValues, ref boolhasMore);

            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            while (outapsGetWorkorderDetailResultValues != null && i < outapsGetWorkorderDetailResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkorderDetailResultValues[" + i +  "]: ") + "<" + outapsGetWorkorderDetailResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Reads four lists in the same order as the parameters of apsGetWorkorderDetailsOptGroup:
        /// the detail filters, the detail result keys, the optimisation filters and the
        /// optimisation result keys. Changing the prompt order changes which list the operator's
        /// answers go into.
        /// </summary>
        public static void test_apsGetWorkorderDetailsOptGroup()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsGetWorkorderDetailsOptGroupFilters = null;
            String[] strstationApsGetWorkorderDetailsOptGroupResultKeys = null;
            String[] outapsGetWorkorderDetailsOptGroupResultValues = null;
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsWorkorderOptimizationFilters = null;
            String[] strstationApsWorkorderOptimizationResultDataKeys = null;
            String[] outapsWorkorderOptimizationResultDataValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailsOptGroupFilters: "));
            int callapsGetWorkorderDetailsOptGroupFiltersSize = int.Parse(getInput());
            strstationApsGetWorkorderDetailsOptGroupFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkorderDetailsOptGroupFiltersSize];
            int i = 0;
            while (i < callapsGetWorkorderDetailsOptGroupFiltersSize) {
                strstationApsGetWorkorderDetailsOptGroupFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsOptGroupFilters[" + i + "] .key (String): "));
                strstationApsGetWorkorderDetailsOptGroupFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkorderDetailsOptGroupFilters[" + i + "] .value (String): "));
                strstationApsGetWorkorderDetailsOptGroupFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkorderDetailsOptGroupResultKeys: "));
            int callapsGetWorkorderDetailsOptGroupResultKeysSize = int.Parse(getInput());
            strstationApsGetWorkorderDetailsOptGroupResultKeys = new String[callapsGetWorkorderDetailsOptGroupResultKeysSize];
            i = 0;
            while (i < callapsGetWorkorderDetailsOptGroupResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkorderDetailsOptGroupResultKeys[" + i + "] (String): "));
                strstationApsGetWorkorderDetailsOptGroupResultKeys[i] = getInput();
                i++;
            }
            // The optimisation filters are a separate array from the detail filters above. An
            // empty size here still passes an empty array, not null.
            Console.Write(fillWithSpace("Enter size for apsWorkorderOptimizationFilters: "));
            int callapsWorkorderOptimizationFiltersSize = int.Parse(getInput());
            strstationApsWorkorderOptimizationFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsWorkorderOptimizationFiltersSize];
            i = 0;
            while (i < callapsWorkorderOptimizationFiltersSize) {
                strstationApsWorkorderOptimizationFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsWorkorderOptimizationFilters[" + i + "] .key (String): "));
                strstationApsWorkorderOptimizationFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsWorkorderOptimizationFilters[" + i + "] .value (String): "));
                strstationApsWorkorderOptimizationFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsWorkorderOptimizationResultDataKeys: "));
            int callapsWorkorderOptimizationResultDataKeysSize = int.Parse(getInput());
            strstationApsWorkorderOptimizationResultDataKeys = new String[callapsWorkorderOptimizationResultDataKeysSize];
            i = 0;
            while (i < callapsWorkorderOptimizationResultDataKeysSize) {
                Console.Write(fillWithSpace("apsWorkorderOptimizationResultDataKeys[" + i + "] (String): "));
                strstationApsWorkorderOptimizationResultDataKeys[i] = getInput();
                i++;
            }

            // This call fills two result arrays from two separate key lists. They are printed one
            // after the other, each with its own prefix, so their lengths do not need to match.
            intReturn = imsapi.apsGetWorkorderDetailsOptGroup(sessionContext, strstationNumber, strstationApsGetWorkorderDetailsOptGroupFilters, strstationApsGetWorkorderDetailsOptGroupResultKeys, ref outapsGetWorkorderDetailsOptGroupResultValues, strstationApsWorkorderOptimizationFilters, strstationApsWorkorderOptimizationResultDataKeys, ref outapsWorkorderOptimizationResultDataValues, ref boolhasMore);

            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            while (outapsGetWorkorderDetailsOptGroupResultValues != null && i < outapsGetWorkorderDetailsOptGroupResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkorderDetailsOptGroupResultValues[" + i +  "]: ") + "<" + outapsGetWorkorderDetailsOptGroupResultValues[i] +  ">");
                i++;
            }

            i = 0;
            // The second array is printed on its own, so a null first array does not stop it from
            // being printed.
            while (outapsWorkorderOptimizationResultDataValues != null && i < outapsWorkorderOptimizationResultDataValues.Length) {
                Console.WriteLine(fillWithSpace("apsWorkorderOptimizationResultDataValues[" + i +  "]: ") + "<" + outapsWorkorderOptimizationResultDataValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Same flow as test_apsGetWorkorders, but it calls apsGetStations. The prompt says
        /// "apsGetStationsFilters", while the local array keeps its own spelling.
        /// </summary>
        public static void test_apsGetStations()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsGetStationcFilters = null;
            String[] strstationApsGetStationsResultKeys = null;
            String[] outapsGetStationsResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetStationsFilters: "));
            int callapsGetStationsFiltersSize = int.Parse(getInput());
            strstationApsGetStationcFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetStationsFiltersSize];
            int i = 0;
            while (i < callapsGetStationsFiltersSize) {
                strstationApsGetStationcFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetStationsFilters[" + i + "] .key (String): "));
                strstationApsGetStationcFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetStationsFilters[" + i + "] .value (String): "));
                strstationApsGetStationcFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetStationsResultKeys: "));
            int callapsGetStationsResultKeysSize = int.Parse(getInput());
            strstationApsGetStationsResultKeys = new String[callapsGetStationsResultKeysSize];
            i = 0;
            while (i < callapsGetStationsResultKeysSize) {
                Console.Write(fillWithSpace("apsGetStationsResultKeys[" + i + "] (String): "));
                strstationApsGetStationsResultKeys[i] = getInput();
                i++;
            }

            intReturn = imsapi.apsGetStations(sessionContext, strstationNumber, strstationApsGetStationcFilters, strstationApsGetStationsResultKeys, ref outapsGetStationsResultValues, ref boolhasMore);

            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            while (outapsGetStationsResultValues != null && i < outapsGetStationsResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetStationsResultValues[" + i +  "]: ") + "<" + outapsGetStationsResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Same flow as test_apsGetWorkorders, but it calls apsGetWorkers.
        /// </summary>
        public static void test_apsGetWorkers()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsGetWorkersFilters = null;
            String[] strstationApsGetWorkersResultKeys = null;
            String[] outapsGetWorkersResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkersFilters: "));
            int callapsGetWorkersFiltersSize = int.Parse(getInput());
            strstationApsGetWorkersFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkersFiltersSize];
            int i = 0;
            while (i < callapsGetWorkersFiltersSize) {
                strstationApsGetWorkersFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkersFilters[" + i + "] .key (String): "));
                strstationApsGetWorkersFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkersFilters[" + i + "] .value (String): "));
                strstationApsGetWorkersFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkersResultKeys: "));
            int callapsGetWorkersResultKeysSize = int.Parse(getInput());
            strstationApsGetWorkersResultKeys = new String[callapsGetWorkersResultKeysSize];
            i = 0;
            while (i < callapsGetWorkersResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkersResultKeys[" + i + "] (String): "));
                strstationApsGetWorkersResultKeys[i] = getInput();
                i++;
            }

            intReturn = imsapi.apsGetWorkers(sessionContext, strstationNumber, strstationApsGetWorkersFilters, strstationApsGetWorkersResultKeys, ref outapsGetWorkersResultValues, ref boolhasMore);

            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            while (outapsGetWorkersResultValues != null && i < outapsGetWorkersResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkersResultValues[" + i +  "]: ") + "<" + outapsGetWorkersResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Same flow as test_apsGetWorkorders, but it calls apsGetWorkergroups.
        /// </summary>
        public static void test_apsGetWorkergroups()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsGetWorkergroupsFilters = null;
            String[] strstationApsGetWorkergroupsResultKeys = null;
            String[] outapsGetWorkergroupsResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetWorkergroupsFilters: "));
            int callapsGetWorkergroupsFiltersSize = int.Parse(getInput());
            strstationApsGetWorkergroupsFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetWorkergroupsFiltersSize];
            int i = 0;
            while (i < callapsGetWorkergroupsFiltersSize) {
                strstationApsGetWorkergroupsFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetWorkergroupsFilters[" + i + "] .key (String): "));
                strstationApsGetWorkergroupsFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetWorkergroupsFilters[" + i + "] .value (String): "));
                strstationApsGetWorkergroupsFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetWorkergroupsResultKeys: "));
            int callapsGetWorkergroupsResultKeysSize = int.Parse(getInput());
            strstationApsGetWorkergroupsResultKeys = new String[callapsGetWorkergroupsResultKeysSize];
            i = 0;
            while (i < callapsGetWorkergroupsResultKeysSize) {
                Console.Write(fillWithSpace("apsGetWorkergroupsResultKeys[" + i + "] (String): "));
                strstationApsGetWorkergroupsResultKeys[i] = getInput();
                i++;
            }

            intReturn = imsapi.apsGetWorkergroups(sessionContext, strstationNumber, strstationApsGetWorkergroupsFilters, strstationApsGetWorkergroupsResultKeys, ref outapsGetWorkergroupsResultValues, ref boolhasMore);

            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            while (outapsGetWorkergroupsResultValues != null && i < outapsGetWorkergroupsResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetWorkergroupsResultValues[" + i +  "]: ") + "<" + outapsGetWorkergroupsResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// Same flow as test_apsGetWorkorders, but it calls apsGetEquipments.
        /// </summary>
        public static void test_apsGetEquipments()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationApsGetEquipmentsFilters = null;
            String[] strstationApsGetEquipmentsResultKeys = null;
            String[] outapsGetEquipmentsResultValues = null;
            bool boolhasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for apsGetEquipmentsFilters: "));
            int callapsGetEquipmentsFiltersSize = int.Parse(getInput());
            strstationApsGetEquipmentsFilters = new com.daltenor.mes.imsapi.domain.container.KeyValue[callapsGetEquipmentsFiltersSize];
            int i = 0;
            while (i < callapsGetEquipmentsFiltersSize) {
                strstationApsGetEquipmentsFilters[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("apsGetEquipmentsFilters[" + i + "] .key (String): "));
                strstationApsGetEquipmentsFilters[i].key = getInput();
                Console.Write(fillWithSpace("apsGetEquipmentsFilters[" + i + "] .value (String): "));
                strstationApsGetEquipmentsFilters[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for apsGetEquipmentsResultKeys: "));
            int callapsGetEquipmentsResultKeysSize = int.Parse(getInput());
            strstationApsGetEquipmentsResultKeys = new String[callapsGetEquipmentsResultKeysSize];
            i = 0;
            while (i < callapsGetEquipmentsResultKeysSize) {
                Console.Write(fillWithSpace("apsGetEquipmentsResultKeys[" + i + "] (String): "));
                strstationApsGetEquipmentsResultKeys[i] = getInput();
                i++;
            }

            intReturn = imsapi.apsGetEquipments(sessionContext, strstationNumber, strstationApsGetEquipmentsFilters, strstationApsGetEquipmentsResultKeys, ref outapsGetEquipmentsResultValues, ref boolhasMore);

            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            while (outapsGetEquipmentsResultValues != null && i < outapsGetEquipmentsResultValues.Length) {
                Console.WriteLine(fillWithSpace("apsGetEquipmentsResultValues[" + i +  "]: ") + "<" + outapsGetEquipmentsResultValues[i] +  ">");
                i++;
            }

            Console.WriteLine(fillWithSpace("hasMore: ") + "<" + boolhasMore +  ">");
        }

        /// <summary>
        /// This is an upload rather than a query. It reads route key-values, then segment keys and
        /// values, then transport-order keys and values, and passes them to crpManageRoute. There
        /// is no hasMore flag here, so only the two result arrays are printed.
        /// </summary>
        public static void test_crpManageRoute()
        {
            int intReturn = 0;
            String strstationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] strstationRouteUploadKeyValues = null;
            String[] strstationRouteSegmentUploadKeys = null;
            String[] strstationRouteSegmentUploadValues = null;
            String[] outrouteSegmentUploadResult = null;
            String[] strstationRouteSegmentTransportOrderUploadKeys = null;
            String[] strstationRouteSegmentTransportOrderUploadValues = null;
            String[] outrouteSegmentTransportOrderUploadResult = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            strstationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for routeUploadKeyValues: "));
            int callrouteUploadKeyValuesSize = int.Parse(getInput());
            strstationRouteUploadKeyValues = new com.daltenor.mes.imsapi.domain.container.KeyValue[callrouteUploadKeyValuesSize];
            int i = 0;
            while (i < callrouteUploadKeyValuesSize) {
                strstationRouteUploadKeyValues[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                Console.Write(fillWithSpace("routeUploadKeyValues[" + i + "] .key (String): "));
                strstationRouteUploadKeyValues[i].key = getInput();
                Console.Write(fillWithSpace("routeUploadKeyValues[" + i + "] .value (String): "));
                strstationRouteUploadKeyValues[i].value = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentUploadKeys: "));
            // The segment keys and the segment values are sized separately. Nothing here checks
            // that the counts match or that one is a multiple of the other; the lists are passed
            // on exactly as entered.
            int callrouteSegmentUploadKeysSize = int.Parse(getInput());
            strstationRouteSegmentUploadKeys = new String[callrouteSegmentUploadKeysSize];
            i = 0;
            while (i < callrouteSegmentUploadKeysSize) {
                Console.Write(fillWithSpace("routeSegmentUploadKeys[" + i + "] (String): "));
                strstationRouteSegmentUploadKeys[i] = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentUploadValues: "));
            // Every value is read as a plain string. The client does no type or format checks, so
            // any rejection comes back as the API's return code.
            int callrouteSegmentUploadValuesSize = int.Parse(getInput());
            strstationRouteSegmentUploadValues = new String[callrouteSegmentUploadValuesSize];
            i = 0;
            while (i < callrouteSegmentUploadValuesSize) {
                Console.Write(fillWithSpace("routeSegmentUploadValues[" + i + "] (String): "));
                strstationRouteSegmentUploadValues[i] = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentTransportOrderUploadKeys: "));
            // The transport-order keys and values are also independent lists with their own
            // counts. A size of 0 sends an empty array.
            int callrouteSegmentTransportOrderUploadKeysSize = int.Parse(getInput());
            strstationRouteSegmentTransportOrderUploadKeys = new String[callrouteSegmentTransportOrderUploadKeysSize];
            i = 0;
            while (i < callrouteSegmentTransportOrderUploadKeysSize) {
                Console.Write(fillWithSpace("routeSegmentTransportOrderUploadKeys[" + i + "] (String): "));
                strstationRouteSegmentTransportOrderUploadKeys[i] = getInput();
                i++;
            }
            Console.Write(fillWithSpace("Enter size for routeSegmentTransportOrderUploadValues: "));
            int callrouteSegmentTransportOrderUploadValuesSize = int.Parse(getInput());
            strstationRouteSegmentTransportOrderUploadValues = new String[callrouteSegmentTransportOrderUploadValuesSize];
            i = 0;
            while (i < callrouteSegmentTransportOrderUploadValuesSize) {
                Console.Write(fillWithSpace("routeSegmentTransportOrderUploadValues[" + i + "] (String): "));
                strstationRouteSegmentTransportOrderUploadValues[i] = getInput();
                i++;
            }

            // The argument order mirrors the prompt order: route key-values, then segment keys,
            // values and result, then transport-order keys, values and result. Both results are
            // passed by ref.
            intReturn = imsapi.crpManageRoute(sessionContext, strstationNumber, strstationRouteUploadKeyValues, strstationRouteSegmentUploadKeys, strstationRouteSegmentUploadValues, ref outrouteSegmentUploadResult, strstationRouteSegmentTransportOrderUploadKeys, strstationRouteSegmentTransportOrderUploadValues, ref outrouteSegmentTransportOrderUploadResult);

            // On failure neither upload result is printed, even if the API filled one of them.
            if (intReturn != 0) {
                printErrorText(intReturn);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + intReturn + ">");
            i = 0;
            while (outrouteSegmentUploadResult != null && i < outrouteSegmentUploadResult.Length) {
                Console.WriteLine(fillWithSpace("routeSegmentUploadResult[" + i +  "]: ") + "<" + outrouteSegmentUploadResult[i] +  ">");
                i++;
            }

            i = 0;
            // Each result array is null-guarded on its own, so one missing result does not hide
            // the other.
            while (outrouteSegmentTransportOrderUploadResult != null && i < outrouteSegmentTransportOrderUploadResult.Length) {
                Console.WriteLine(fillWithSpace("routeSegmentTransportOrderUploadResult[" + i +  "]: ") + "<" + outrouteSegmentTransportOrderUploadResult[i] +  ">");
                i++;
            }

        }
    }
}
