/*
 * Interactive console tests for the transport-order (crp) and JSON-based client API calls of
 * imsapi. Each public static method asks the operator for one call's arguments, calls one imsapi
 * method with the shared static sessionContext, and prints what came back. Every method takes the
 * same path: read scalar inputs, then for each array read a size followed by that many elements,
 * call the API, and on any return code other than RC_OK print the error text through
 * printErrorText and stop. Outputs come back through ref parameters that start as null or as empty
 * strings. The prompt order in each method is the order in which an input stream must supply
 * answers.
 */
namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a station number, a key/value route filter and three lists of requested result
        /// keys (route, route segment, transport order within a segment), calls crpGetRoute, and
        /// prints the three value arrays it fills.
        /// </summary>
        public static void test_crpGetRoute()
        {
            // _result is overwritten by the API call before it is first read, so its starting
            // value of 0 never reaches the output.
            int _result = 0;
            string _stationNumber = "";
            // The filter and the three key lists are built from console input. The three value
            // arrays stay null here and are filled only through the ref arguments of crpGetRoute.
            com.daltenor.mes.imsapi.domain.container.KeyValue[] _routeFilter = null;
            string[] _routeResultKeys = null;
            string[] _routeResultValues = null;
            string[] _routeSegmentResultKeys = null;
            string[] _routeSegmentResultValues = null;
            string[] _routeSegmentTransportOrderResultKeys = null;
            string[] _routeSegmentTransportOrderResultValues = null;
            System.Console.Write(fillWithSpace("stationNumber (String): "));
            _stationNumber = getInput();
            System.Console.Write(fillWithSpace("Enter size for routeFilter: "));
            // int.Parse throws on non-numeric or out-of-range text, and a negative size makes the
            // array allocation below throw. Either way the test ends with an exception rather than
            // a return code. A size of 0 gives an empty array and skips the loop, and that empty
            // array, not null, is still passed to the API.
            int _routeFilterLength = int.Parse(getInput());
            _routeFilter = new com.daltenor.mes.imsapi.domain.container.KeyValue[_routeFilterLength];
            for (int i = 0; i < _routeFilterLength; i++)
            {
                // Every slot gets a new KeyValue before its key and value are read, so no element
                // is left at its default. For example, a size of 2 asks in turn for routeFilter[0]
                // .key, routeFilter[0] .value, routeFilter[1] .key and routeFilter[1] .value.
                _routeFilter[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                System.Console.Write(fillWithSpace("routeFilter[" + i + "] .key (String): "));
                _routeFilter[i].key = getInput();
                System.Console.Write(fillWithSpace("routeFilter[" + i + "] .value (String): "));
                _routeFilter[i].value = getInput();
            }
            
            // Each key list names the fields the caller wants back. Entries are stored exactly as
            // typed, with no check for empty strings or duplicates.
            System.Console.Write(fillWithSpace("Enter size for routeResultKeys: "));
            int _routeResultKeysLength = int.Parse(getInput());
            _routeResultKeys = new string[_routeResultKeysLength];
            for (int i = 0; i < _routeResultKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("routeResultKeys[" + i + "] (String): "));
                _routeResultKeys[i] = getInput();
            }
            
            // The segment key list is sized on its own. Its length does not depend on how many
            // route keys were entered above.
            System.Console.Write(fillWithSpace("Enter size for routeSegmentResultKeys: "));
            int _routeSegmentResultKeysLength = int.Parse(getInput());
            _routeSegmentResultKeys = new string[_routeSegmentResultKeysLength];
            for (int i = 0; i < _routeSegmentResultKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("routeSegmentResultKeys[" + i + "] (String): "));
                _routeSegmentResultKeys[i] = getInput();
            }
            
            // This third key list is the last input. After it the API is called with no further
            // prompts.
            System.Console.Write(fillWithSpace("Enter size for routeSegmentTransportOrderResultKeys: "));
            int _routeSegmentTransportOrderResultKeysLength = int.Parse(getInput());
            _routeSegmentTransportOrderResultKeys = new string[_routeSegmentTransportOrderResultKeysLength];
            for (int i = 0; i < _routeSegmentTransportOrderResultKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("routeSegmentTransportOrderResultKeys[" + i + "] (String): "));
                _routeSegmentTransportOrderResultKeys[i] = getInput();
            }

            // sessionContext and imsapi are shared static members and are used as they are; this
            // method neither opens nor checks the session. The three ref arrays and the return
            // code are the only outputs.
            _result = imsapi.crpGetRoute(sessionContext, _stationNumber, _routeFilter, _routeResultKeys, ref _routeResultValues, _routeSegmentResultKeys, ref _routeSegmentResultValues, _routeSegmentTransportOrderResultKeys, ref _routeSegmentTransportOrderResultValues);
            
            // Any code other than RC_OK prints its text and returns, so output arrays are never
            // printed after a failed call.
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            // Failures return above, so this line only ever prints the RC_OK value.
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            
            // The null test sits in the loop condition, so a null array prints nothing instead of
            // throwing. Each array is printed as one flat list by index and is not regrouped by
            // the number of keys requested. The angle brackets make empty strings and leading or
            // trailing spaces visible, and a null element prints as <>.
            for (int i = 0; _routeResultValues != null && i < _routeResultValues.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("routeResultValues[" + i + "]: ") + "<" + _routeResultValues[i] + ">");
            }

            // Segment values are printed with the same null-guarded loop, after all route values.
            for (int i = 0; _routeSegmentResultValues != null && i < _routeSegmentResultValues.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("routeSegmentResultValues[" + i + "]: ") + "<" + _routeSegmentResultValues[i] + ">");
            }

            // Transport-order values of the segments are printed last, with the same null guard
            // and bracket format.
            for (int i = 0; _routeSegmentTransportOrderResultValues != null && i < _routeSegmentTransportOrderResultValues.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("routeSegmentTransportOrderResultValues[" + i + "]: ") + "<" + _routeSegmentTransportOrderResultValues[i] + ">");
            }
        }
        
        /// <summary>
        /// Reads a station number, KeyValue pairs for the transport order itself, and separate key
        /// and value lists for three item groups (production orders, picking items, commission
        /// items), then calls crpCreateTransportOrder. The call has no ref outputs, so a successful
        /// run shows only the return code.
        /// </summary>
        public static void test_crpCreateTransportOrder()
        {
            int _result = 0;
            string _stationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] _transportOrderUploadKeyValues = null;
            string[] _productionOrderUploadKeys = null;
            string[] _productionOrderUploadValues = null;
            string[] _pickingItemUploadKeys = null;
            string[] _pickingItemUploadValues = null;
            string[] _commissionItemUploadKeys = null;
            string[] _commissionItemUploadValues = null;
            System.Console.Write(fillWithSpace("stationNumber (String): "));
            _stationNumber = getInput();
            System.Console.Write(fillWithSpace("Enter size for transportOrderUploadKeyValues: "));
            int _transportOrderUploadKeyValuesLength = int.Parse(getInput());
            // The transport-order data is read as key/value pairs, while the three item groups
            // below use parallel key and value arrays, each with its own size prompt.
            _transportOrderUploadKeyValues = new com.daltenor.mes.imsapi.domain.container.KeyValue[_transportOrderUploadKeyValuesLength];
            for (int i = 0; i < _transportOrderUploadKeyValuesLength; i++)
            {
                _transportOrderUploadKeyValues[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                System.Console.Write(fillWithSpace("transportOrderUploadKeyValues[" + i + "] .key (String): "));
                _transportOrderUploadKeyValues[i].key = getInput();
                System.Console.Write(fillWithSpace("transportOrderUploadKeyValues[" + i + "] .value (String): "));
                _transportOrderUploadKeyValues[i].value = getInput();
            }
            
            // Keys and values of each group are sized separately, and nothing here compares the
            // two lengths. For example, 2 keys and 4 values are accepted and passed on unchanged,
            // leaving any pairing rule to crpCreateTransportOrder.
            System.Console.Write(fillWithSpace("Enter size for productionOrderUploadKeys: "));
            int _productionOrderUploadKeysLength = int.Parse(getInput());
            _productionOrderUploadKeys = new string[_productionOrderUploadKeysLength];
            for (int i = 0; i < _productionOrderUploadKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("productionOrderUploadKeys[" + i + "] (String): "));
                _productionOrderUploadKeys[i] = getInput();
            }
            
            // The value list is read only after all of its group's keys, so an input script must
            // give every key of a group before that group's values.
            System.Console.Write(fillWithSpace("Enter size for productionOrderUploadValues: "));
            int _productionOrderUploadValuesLength = int.Parse(getInput());
            _productionOrderUploadValues = new string[_productionOrderUploadValuesLength];
            for (int i = 0; i < _productionOrderUploadValuesLength; i++)
            {
                System.Console.Write(fillWithSpace("productionOrderUploadValues[" + i + "] (String): "));
                _productionOrderUploadValues[i] = getInput();
            }
            
            // The picking-item group follows the same keys-then-values pattern as the
            // production-order group.
            System.Console.Write(fillWithSpace("Enter size for pickingItemUploadKeys: "));
            int _pickingItemUploadKeysLength = int.Parse(getInput());
            _pickingItemUploadKeys = new string[_pickingItemUploadKeysLength];
            for (int i = 0; i < _pickingItemUploadKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("pickingItemUploadKeys[" + i + "] (String): "));
                _pickingItemUploadKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for pickingItemUploadValues: "));
            int _pickingItemUploadValuesLength = int.Parse(getInput());
            _pickingItemUploadValues = new string[_pickingItemUploadValuesLength];
            for (int i = 0; i < _pickingItemUploadValuesLength; i++)
            {
                System.Console.Write(fillWithSpace("pickingItemUploadValues[" + i + "] (String): "));
                _pickingItemUploadValues[i] = getInput();
            }
            
            // The commission-item group is the last input read before the call.
            System.Console.Write(fillWithSpace("Enter size for commissionItemUploadKeys: "));
            int _commissionItemUploadKeysLength = int.Parse(getInput());
            _commissionItemUploadKeys = new string[_commissionItemUploadKeysLength];
            for (int i = 0; i < _commissionItemUploadKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("commissionItemUploadKeys[" + i + "] (String): "));
                _commissionItemUploadKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for commissionItemUploadValues: "));
            int _commissionItemUploadValuesLength = int.Parse(getInput());
            _commissionItemUploadValues = new string[_commissionItemUploadValuesLength];
            for (int i = 0; i < _commissionItemUploadValuesLength; i++)
            {
                System.Console.Write(fillWithSpace("commissionItemUploadValues[" + i + "] (String): "));
                _commissionItemUploadValues[i] = getInput();
            }

            // All inputs are passed by value and are not read again after the call.
            _result = imsapi.crpCreateTransportOrder(sessionContext, _stationNumber, _transportOrderUploadKeyValues, _productionOrderUploadKeys, _productionOrderUploadValues, _pickingItemUploadKeys, _pickingItemUploadValues, _commissionItemUploadKeys, _commissionItemUploadValues);
            
            // On failure the error text is printed and the method returns without any further
            // output.
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            // This return code is the only output on success, since the create call fills no
            // arrays.
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
        }
        
        /// <summary>
        /// Takes the same inputs as test_crpChangeTransportOrder's create counterpart, then calls
        /// crpChangeTransportOrder. That call also fills one result array for each of the three
        /// item groups, and these are printed after a successful call.
        /// </summary>
        public static void test_crpChangeTransportOrder()
        {
            int _result = 0;
            string _stationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] _transportOrderUploadKeyValues = null;
            string[] _productionOrderUploadKeys = null;
            string[] _productionOrderUploadValues = null;
            // The three *UploadResult arrays start null. They are never prompted for and only
            // receive per-group results through ref arguments.
            string[] _productionOrderUploadResult = null;
            string[] _pickingItemUploadKeys = null;
            string[] _pickingItemUploadValues = null;
            string[] _pickingItemUploadResult = null;
            string[] _commissionItemUploadKeys = null;
            string[] _commissionItemUploadValues = null;
            string[] _commissionItemUploadResult = null;
            System.Console.Write(fillWithSpace("stationNumber (String): "));
            _stationNumber = getInput();
            System.Console.Write(fillWithSpace("Enter size for transportOrderUploadKeyValues: "));
            int _transportOrderUploadKeyValuesLength = int.Parse(getInput());
            // A size of 0 sends an empty transport-order key/value array rather than null.
            _transportOrderUploadKeyValues = new com.daltenor.mes.imsapi.domain.container.KeyValue[_transportOrderUploadKeyValuesLength];
            for (int i = 0; i < _transportOrderUploadKeyValuesLength; i++)
            {
                _transportOrderUploadKeyValues[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                System.Console.Write(fillWithSpace("transportOrderUploadKeyValues[" + i + "] .key (String): "));
                _transportOrderUploadKeyValues[i].key = getInput();
                System.Console.Write(fillWithSpace("transportOrderUploadKeyValues[" + i + "] .value (String): "));
                _transportOrderUploadKeyValues[i].value = getInput();
            }
            
            // As with create, each group's key and value lengths are not compared here.
            System.Console.Write(fillWithSpace("Enter size for productionOrderUploadKeys: "));
            int _productionOrderUploadKeysLength = int.Parse(getInput());
            _productionOrderUploadKeys = new string[_productionOrderUploadKeysLength];
            for (int i = 0; i < _productionOrderUploadKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("productionOrderUploadKeys[" + i + "] (String): "));
                _productionOrderUploadKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for productionOrderUploadValues: "));
            int _productionOrderUploadValuesLength = int.Parse(getInput());
            _productionOrderUploadValues = new string[_productionOrderUploadValuesLength];
            for (int i = 0; i < _productionOrderUploadValuesLength; i++)
            {
                System.Console.Write(fillWithSpace("productionOrderUploadValues[" + i + "] (String): "));
                _productionOrderUploadValues[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for pickingItemUploadKeys: "));
            int _pickingItemUploadKeysLength = int.Parse(getInput());
            _pickingItemUploadKeys = new string[_pickingItemUploadKeysLength];
            for (int i = 0; i < _pickingItemUploadKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("pickingItemUploadKeys[" + i + "] (String): "));
                _pickingItemUploadKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for pickingItemUploadValues: "));
            int _pickingItemUploadValuesLength = int.Parse(getInput());
            _pickingItemUploadValues = new string[_pickingItemUploadValuesLength];
            for (int i = 0; i < _pickingItemUploadValuesLength; i++)
            {
                System.Console.Write(fillWithSpace("pickingItemUploadValues[" + i + "] (String): "));
                _pickingItemUploadValues[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for commissionItemUploadKeys: "));
            int _commissionItemUploadKeysLength = int.Parse(getInput());
            _commissionItemUploadKeys = new string[_commissionItemUploadKeysLength];
            for (int i = 0; i < _commissionItemUploadKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("commissionItemUploadKeys[" + i + "] (String): "));
                _commissionItemUploadKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for commissionItemUploadValues: "));
            int _commissionItemUploadValuesLength = int.Parse(getInput());
            _commissionItemUploadValues = new string[_commissionItemUploadValuesLength];
            for (int i = 0; i < _commissionItemUploadValuesLength; i++)
            {
                System.Console.Write(fillWithSpace("commissionItemUploadValues[" + i + "] (String): "));
                _commissionItemUploadValues[i] = getInput();
            }

            // The argument list groups each item category as keys, values, then its ref result.
            // Adding or reordering a category therefore means moving all three arguments together.
            _result = imsapi.crpChangeTransportOrder(sessionContext, _stationNumber, _transportOrderUploadKeyValues, _productionOrderUploadKeys, _productionOrderUploadValues, ref _productionOrderUploadResult, _pickingItemUploadKeys, _pickingItemUploadValues, ref _pickingItemUploadResult, _commissionItemUploadKeys, _commissionItemUploadValues, ref _commissionItemUploadResult);
            
            // A failed change returns here, so none of the result arrays are printed, even if the
            // call partly filled them.
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            
            // Each result array is printed only if the API set it to a non-null array. Otherwise
            // its loop ends at once and prints nothing.
            for (int i = 0; _productionOrderUploadResult != null && i < _productionOrderUploadResult.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("productionOrderUploadResult[" + i + "]: ") + "<" + _productionOrderUploadResult[i] + ">");
            }

            // Picking-item results are printed after all production-order results, with the same
            // bracket format.
            for (int i = 0; _pickingItemUploadResult != null && i < _pickingItemUploadResult.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("pickingItemUploadResult[" + i + "]: ") + "<" + _pickingItemUploadResult[i] + ">");
            }

            // Commission-item results are printed last.
            for (int i = 0; _commissionItemUploadResult != null && i < _commissionItemUploadResult.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("commissionItemUploadResult[" + i + "]: ") + "<" + _commissionItemUploadResult[i] + ">");
            }
        }
        
        /// <summary>
        /// Reads a station number, a KeyValue filter and four lists of requested result keys
        /// (transport order, production order, picking item, commission item), calls
        /// crpGetTransportOrder, and prints the four value arrays it fills.
        /// </summary>
        public static void test_crpGetTransportOrder()
        {
            int _result = 0;
            string _stationNumber = "";
            com.daltenor.mes.imsapi.domain.container.KeyValue[] _transportOrderFilterKeyValues = null;
            string[] _transportOrderResultKeys = null;
            // Each *ResultValues array is filled through ref alongside the *ResultKeys list of the
            // same group. Only the key lists are prompted for.
            string[] _transportOrderResultValues = null;
            string[] _productionOrderResultKeys = null;
            string[] _productionOrderResultValues = null;
            string[] _pickingItemResultKeys = null;
            string[] _pickingItemResultValues = null;
            string[] _commissionItemResultKeys = null;
            string[] _commissionItemResultValues = null;
            System.Console.Write(fillWithSpace("stationNumber (String): "));
            _stationNumber = getInput();
            System.Console.Write(fillWithSpace("Enter size for transportOrderFilterKeyValues: "));
            int _transportOrderFilterKeyValuesLength = int.Parse(getInput());
            // Each filter slot gets a new KeyValue before its key and value are read. A size of 0
            // sends an empty filter array.
            _transportOrderFilterKeyValues = new com.daltenor.mes.imsapi.domain.container.KeyValue[_transportOrderFilterKeyValuesLength];
            for (int i = 0; i < _transportOrderFilterKeyValuesLength; i++)
            {
                _transportOrderFilterKeyValues[i] = new com.daltenor.mes.imsapi.domain.container.KeyValue();
                System.Console.Write(fillWithSpace("transportOrderFilterKeyValues[" + i + "] .key (String): "));
                _transportOrderFilterKeyValues[i].key = getInput();
                System.Console.Write(fillWithSpace("transportOrderFilterKeyValues[" + i + "] .value (String): "));
                _transportOrderFilterKeyValues[i].value = getInput();
            }
            
            // Requested keys are stored as typed, and an empty list is passed as an empty array.
            System.Console.Write(fillWithSpace("Enter size for transportOrderResultKeys: "));
            int _transportOrderResultKeysLength = int.Parse(getInput());
            _transportOrderResultKeys = new string[_transportOrderResultKeysLength];
            for (int i = 0; i < _transportOrderResultKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("transportOrderResultKeys[" + i + "] (String): "));
                _transportOrderResultKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for productionOrderResultKeys: "));
            int _productionOrderResultKeysLength = int.Parse(getInput());
            _productionOrderResultKeys = new string[_productionOrderResultKeysLength];
            for (int i = 0; i < _productionOrderResultKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("productionOrderResultKeys[" + i + "] (String): "));
                _productionOrderResultKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for pickingItemResultKeys: "));
            int _pickingItemResultKeysLength = int.Parse(getInput());
            _pickingItemResultKeys = new string[_pickingItemResultKeysLength];
            for (int i = 0; i < _pickingItemResultKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("pickingItemResultKeys[" + i + "] (String): "));
                _pickingItemResultKeys[i] = getInput();
            }
            
            System.Console.Write(fillWithSpace("Enter size for commissionItemResultKeys: "));
            int _commissionItemResultKeysLength = int.Parse(getInput());
            _commissionItemResultKeys = new string[_commissionItemResultKeysLength];
            for (int i = 0; i < _commissionItemResultKeysLength; i++)
            {
                System.Console.Write(fillWithSpace("commissionItemResultKeys[" + i + "] (String): "));
                _commissionItemResultKeys[i] = getInput();
            }

            // In the argument list, each group's key list is followed directly by the ref array
            // that receives its values, in the order transport order, production order, picking
            // item, commission item.
            _result = imsapi.crpGetTransportOrder(sessionContext, _stationNumber, _transportOrderFilterKeyValues, _transportOrderResultKeys, ref _transportOrderResultValues, _productionOrderResultKeys, ref _productionOrderResultValues, _pickingItemResultKeys, ref _pickingItemResultValues, _commissionItemResultKeys, ref _commissionItemResultValues);
            
            // On a failure code none of the four value arrays are printed.
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            
            // Each of the four loops prints one returned array in full before the next starts. The
            // null guard in the loop condition skips any array the API left unset.
            for (int i = 0; _transportOrderResultValues != null && i < _transportOrderResultValues.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("transportOrderResultValues[" + i + "]: ") + "<" + _transportOrderResultValues[i] + ">");
            }

            // Production-order values are printed with the same null guard.
            for (int i = 0; _productionOrderResultValues != null && i < _productionOrderResultValues.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("productionOrderResultValues[" + i + "]: ") + "<" + _productionOrderResultValues[i] + ">");
            }

            // Picking-item values are printed with the same null guard.
            for (int i = 0; _pickingItemResultValues != null && i < _pickingItemResultValues.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("pickingItemResultValues[" + i + "]: ") + "<" + _pickingItemResultValues[i] + ">");
            }

            // Commission-item values are printed last.
            for (int i = 0; _commissionItemResultValues != null && i < _commissionItemResultValues.Length; i++)
            {
                System.Console.WriteLine(fillWithSpace("commissionItemResultValues[" + i + "]: ") + "<" + _commissionItemResultValues[i] + ">");
            }
        }
        
        /// <summary>
        /// Sends one filter string to clientapiGetSite and prints the JSON string it returns. The
        /// filter is passed exactly as typed and is not parsed or checked as JSON here.
        /// </summary>
        public static void test_clientapiGetSite()
        {
            int _result = 0;
            string _filterJson = "";
            // _resultJson starts as an empty string rather than null. If the call leaves it
            // unchanged, the output line shows <>.
            string _resultJson = "";
            System.Console.Write(fillWithSpace("filterJson (String): "));
            _filterJson = getInput();
            _result = imsapi.clientapiGetSite(sessionContext, _filterJson, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            // The returned JSON is printed raw between angle brackets, without parsing or
            // reformatting.
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Same filter-in, JSON-out shape as test_clientapiGetSite, but calls
        /// clientapiGetSiteHistory.
        /// </summary>
        public static void test_clientapiGetSiteHistory()
        {
            int _result = 0;
            string _filterJson = "";
            string _resultJson = "";
            System.Console.Write(fillWithSpace("filterJson (String): "));
            _filterJson = getInput();
            _result = imsapi.clientapiGetSiteHistory(sessionContext, _filterJson, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            // As above, the history result is printed as one unformatted string.
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Looks up a site by numeric id through clientapiFindSite and prints the JSON result.
        /// </summary>
        public static void test_clientapiFindSite()
        {
            int _result = 0;
            long _id = 0L;
            string _resultJson = "";
            System.Console.Write(fillWithSpace("id (long): "));
            // long.Parse throws on non-numeric text or values outside the long range, so such
            // input ends the test before any API call. Zero and negative ids are passed through
            // unchanged.
            _id = long.Parse(getInput());
            _result = imsapi.clientapiFindSite(sessionContext, _id, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Reads a site as a single line of text, passes it unchanged to clientapiCreateSite, and
        /// prints the JSON string returned on success.
        /// </summary>
        public static void test_clientapiCreateSite()
        {
            int _result = 0;
            string _site = "";
            string _resultJson = "";
            System.Console.Write(fillWithSpace("site (String): "));
            _site = getInput();
            // Any validation of the site text happens in clientapiCreateSite; this method only
            // forwards the string.
            _result = imsapi.clientapiCreateSite(sessionContext, _site, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Reads a site string and then a change comment, in that order, and passes both to
        /// clientapiUpdateSite. An empty comment is sent as an empty string, not null.
        /// </summary>
        public static void test_clientapiUpdateSite()
        {
            int _result = 0;
            string _site = "";
            string _changeComment = "";
            string _resultJson = "";
            System.Console.Write(fillWithSpace("site (String): "));
            _site = getInput();
            System.Console.Write(fillWithSpace("changeComment (String): "));
            _changeComment = getInput();
            // The site text and the comment are forwarded exactly as typed, and only resultJson is
            // read back.
            _result = imsapi.clientapiUpdateSite(sessionContext, _site, _changeComment, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Same filter-in, JSON-out pattern as the site query, but calls clientapiGetCell.
        /// </summary>
        public static void test_clientapiGetCell()
        {
            int _result = 0;
            string _filterJson = "";
            string _resultJson = "";
            System.Console.Write(fillWithSpace("filterJson (String): "));
            _filterJson = getInput();
            _result = imsapi.clientapiGetCell(sessionContext, _filterJson, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Looks up a cell by id through clientapiFindCell. Input that long.Parse rejects throws
        /// before the call.
        /// </summary>
        public static void test_clientapiFindCell()
        {
            int _result = 0;
            long _id = 0L;
            string _resultJson = "";
            System.Console.Write(fillWithSpace("id (long): "));
            _id = long.Parse(getInput());
            _result = imsapi.clientapiFindCell(sessionContext, _id, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Takes a cell id instead of a JSON filter and passes it to clientapiGetMachineGroup. The
        /// cell id is parsed with long.Parse, so non-numeric text throws before the call.
        /// </summary>
        public static void test_clientapiGetMachineGroup()
        {
            int _result = 0;
            long _cellId = 0L;
            string _resultJson = "";
            System.Console.Write(fillWithSpace("cellId (long): "));
            _cellId = long.Parse(getInput());
            _result = imsapi.clientapiGetMachineGroup(sessionContext, _cellId, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Looks up a machine group by its own id through clientapiFindMachineGroup and prints the
        /// returned JSON.
        /// </summary>
        public static void test_clientapiFindMachineGroup()
        {
            int _result = 0;
            long _id = 0L;
            string _resultJson = "";
            System.Console.Write(fillWithSpace("id (long): "));
            _id = long.Parse(getInput());
            _result = imsapi.clientapiFindMachineGroup(sessionContext, _id, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
        
        /// <summary>
        /// Sends a filter string to clientapiGetStation and prints the raw JSON result, the same
        /// way as the site and cell queries.
        /// </summary>
        public static void test_clientapiGetStation()
        {
            int _result = 0;
            string _filterJson = "";
            string _resultJson = "";
            System.Console.Write(fillWithSpace("filterJson (String): "));
            _filterJson = getInput();
            _result = imsapi.clientapiGetStation(sessionContext, _filterJson, ref _resultJson);
            
            if (_result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                printErrorText(_result);
                return;
            }
            
            System.Console.WriteLine();
            System.Console.WriteLine(fillWithSpace("result value: ") + "<" + _result + ">");
            System.Console.WriteLine(fillWithSpace("resultJson: ") + "<" + _resultJson + ">");
        }
    }
}
