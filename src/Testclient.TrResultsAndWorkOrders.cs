/*
 * Runs interactive console tests of tracking and work-order calls on imsapi. Each public static
 * method prompts for every argument with fillWithSpace and getInput, parses the numeric ones, and
 * builds each array by asking for a size first and then for one entry per slot. It then makes
 * exactly one imsapi call with the shared static sessionContext. A return code other than
 * IMSApi.RC_OK goes to printErrorText; otherwise the code prints the result code and each output
 * wrapped in angle brackets. The methods keep no state of their own between calls, so they can be
 * run in any order.
 */
using System;

using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a serial number, its position, a layer and the desolving values, plus four key
        /// lists. It then requests history data and prints the four returned value arrays and the
        /// scalar work-order and part fields. Each key array goes in as a plain argument, while its
        /// matching value array and all scalars come back through ref parameters, so the call alone
        /// decides their contents.
        /// </summary>
        public static void test_trGetSerialNumberHistoryData()
        {
            int result = 0;
            string stationNumber = "";
            string serialNumber = "";
            string serialNumberPos = "";
            int processLayer = 0;
            int desolvingSerialNumber = 0;
            int desolvingLevel = 0;
            // The value arrays start as null and are filled only through the ref parameters of the
            // call. The print loops below check for null in case the call leaves one unset.
            string[] bookingResultKeys = null;
            string[] bookingResultValues = null;
            string[] failureDataResultKeys = null;
            string[] failureDataResultValues = null;
            string[] failureSlipDataResultKeys = null;
            string[] failureSlipDataResultValues = null;
            string[] measureDataResultKeys = null;
            string[] measureDataResultValues = null;
            string workOrderNumber = "";
            string partNumber = "";
            string customerPartNumber = "";
            string partDesc = "";
            string quantity = "";
            // lastReportDate is a long and is printed as the raw number, with no conversion to a
            // date.
            long lastReportDate = 0L;
            string lotNumber = "";
            int isLocked = 0;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            // int.Parse throws FormatException on non-numeric text and OverflowException outside
            // the Int32 range. Nothing here catches either, so bad input ends the method before
            // the API is called.
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("desolvingSerialNumber (int): "));
            desolvingSerialNumber = int.Parse(getInput());
            Console.Write(fillWithSpace("desolvingLevel (int): "));
            desolvingLevel = int.Parse(getInput());

            // Each key list is built by asking for its size first and then prompting once per
            // slot. A size of 0 gives an empty array rather than null, and a negative size makes
            // the array creation throw OverflowException.
            Console.Write(fillWithSpace("Enter size for bookingResultKeys: "));
            int bookingSize = int.Parse(getInput());
            // Example: a size of 2 produces prompts for bookingResultKeys[0] and
            // bookingResultKeys[1], and the array passed to the call has exactly those two
            // entries.
            bookingResultKeys = new string[bookingSize];
            for (int i = 0; i < bookingSize; i++)
            {
                Console.Write(fillWithSpace("bookingResultKeys[" + i + "] (String): "));
                bookingResultKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for failureDataResultKeys: "));
            int failureSize = int.Parse(getInput());
            failureDataResultKeys = new string[failureSize];
            for (int i = 0; i < failureSize; i++)
            {
                Console.Write(fillWithSpace("failureDataResultKeys[" + i + "] (String): "));
                failureDataResultKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for failureSlipDataResultKeys: "));
            int failureSlipSize = int.Parse(getInput());
            failureSlipDataResultKeys = new string[failureSlipSize];
            for (int i = 0; i < failureSlipSize; i++)
            {
                Console.Write(fillWithSpace("failureSlipDataResultKeys[" + i + "] (String): "));
                failureSlipDataResultKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for measureDataResultKeys: "));
            int measureSize = int.Parse(getInput());
            measureDataResultKeys = new string[measureSize];
            for (int i = 0; i < measureSize; i++)
            {
                Console.Write(fillWithSpace("measureDataResultKeys[" + i + "] (String): "));
                measureDataResultKeys[i] = getInput();
            }

            // The argument order is fixed by the call's signature: each key array is followed at
            // once by the ref value array it is paired with, and the scalar outputs come last.
            result = imsapi.trGetSerialNumberHistoryData(sessionContext, stationNumber, serialNumber, serialNumberPos,
                processLayer, desolvingSerialNumber, desolvingLevel,
                bookingResultKeys, ref bookingResultValues,
                failureDataResultKeys, ref failureDataResultValues,
                failureSlipDataResultKeys, ref failureSlipDataResultValues,
                measureDataResultKeys, ref measureDataResultValues,
                ref workOrderNumber, ref partNumber, ref customerPartNumber, ref partDesc, ref quantity,
                ref lastReportDate, ref lotNumber, ref isLocked);
            // Any code other than RC_OK goes to printErrorText, and none of the ref outputs are
            // printed in that branch, even if the call set some of them.
            if (result != IMSApi.RC_OK)
            {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                // In this branch result equals IMSApi.RC_OK, so the printed result value is always
                // that one constant.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                // The null check sits in the loop condition, so one loop handles both a null array
                // and an empty one by printing nothing.
                for (int i = 0; bookingResultValues != null && i < bookingResultValues.Length; i++)
                    Console.WriteLine(fillWithSpace("bookingResultValues[" + i + "]: ") + "<" + bookingResultValues[i] + ">");
                for (int i = 0; failureDataResultValues != null && i < failureDataResultValues.Length; i++)
                    Console.WriteLine(fillWithSpace("failureDataResultValues[" + i + "]: ") + "<" + failureDataResultValues[i] + ">");
                for (int i = 0; failureSlipDataResultValues != null && i < failureSlipDataResultValues.Length; i++)
                    Console.WriteLine(fillWithSpace("failureSlipDataResultValues[" + i + "]: ") + "<" + failureSlipDataResultValues[i] + ">");
                for (int i = 0; measureDataResultValues != null && i < measureDataResultValues.Length; i++)
                    Console.WriteLine(fillWithSpace("measureDataResultValues[" + i + "]: ") + "<" + measureDataResultValues[i] + ">");
                // Scalar outputs are printed even when empty; the angle brackets make an empty
                // string show as <> so it stays visible on the console.
                Console.WriteLine(fillWithSpace("workOrderNumber: ") + "<" + workOrderNumber + ">");
                Console.WriteLine(fillWithSpace("partNumber: ") + "<" + partNumber + ">");
                Console.WriteLine(fillWithSpace("customerPartNumber: ") + "<" + customerPartNumber + ">");
                Console.WriteLine(fillWithSpace("partDesc: ") + "<" + partDesc + ">");
                Console.WriteLine(fillWithSpace("quantity: ") + "<" + quantity + ">");
                Console.WriteLine(fillWithSpace("lastReportDate: ") + "<" + lastReportDate + ">");
                Console.WriteLine(fillWithSpace("lotNumber: ") + "<" + lotNumber + ">");
                Console.WriteLine(fillWithSpace("isLocked: ") + "<" + isLocked + ">");
            }
        }

        /// <summary>
        /// Sends pass, fail and scrap quantities for a work order at one station and layer, and
        /// reports only the return code.
        /// </summary>
        public static void test_trUploadPmQuantity()
        {
            int result = 0;
            string stationNumber = "";
            int processLayer = 0;
            string workOrderNumber = "";
            double passQty = 0d;
            double failQty = 0d;
            double scrapQty = 0d;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();
            Console.Write(fillWithSpace("passQty (double): "));
            // double.Parse with no format provider reads the text under the current culture, so
            // the decimal separator the user must type follows the machine's regional settings.
            passQty = double.Parse(getInput());
            Console.Write(fillWithSpace("failQty (double): "));
            failQty = double.Parse(getInput());
            Console.Write(fillWithSpace("scrapQty (double): "));
            scrapQty = double.Parse(getInput());

            // The call has no output arguments, so success is judged from the return code alone.
            result = imsapi.trUploadPmQuantity(sessionContext, stationNumber, processLayer, workOrderNumber, passQty, failQty, scrapQty);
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
        /// Queries product quantities by passing two key/value filter lists and a list of wanted
        /// result keys, then prints the values returned for them.
        /// </summary>
        public static void test_trGetProductQuantity()
        {
            int result = 0;
            string stationNumber = "";
            int processLayer = 0;
            int functionMode = 0;
            // Both filter arrays hold KeyValue objects, so each slot needs its own new KeyValue
            // before its key and value can be set.
            KeyValue[] workorderFilters = null;
            KeyValue[] filterDataArray = null;
            string[] productQuantityResultKeys = null;
            string[] productQuantityResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("functionMode (int): "));
            functionMode = int.Parse(getInput());

            Console.Write(fillWithSpace("Enter size for workorderFilters: "));
            // The two filter lists are sized separately, so either can be empty; an empty array is
            // then passed, never null.
            int filterSize = int.Parse(getInput());
            workorderFilters = new KeyValue[filterSize];
            for (int i = 0; i < filterSize; i++)
            {
                // Without this allocation the slot would stay null and the following assignment to
                // .key would throw NullReferenceException.
                workorderFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("workorderFilters[" + i + "] .key (String): "));
                workorderFilters[i].key = getInput();
                Console.Write(fillWithSpace("workorderFilters[" + i + "] .value (String): "));
                workorderFilters[i].value = getInput();
            }

            Console.Write(fillWithSpace("Enter size for filterDataArray: "));
            int filterDataSize = int.Parse(getInput());
            filterDataArray = new KeyValue[filterDataSize];
            for (int i = 0; i < filterDataSize; i++)
            {
                filterDataArray[i] = new KeyValue();
                Console.Write(fillWithSpace("filterDataArray[" + i + "] .key (String): "));
                filterDataArray[i].key = getInput();
                Console.Write(fillWithSpace("filterDataArray[" + i + "] .value (String): "));
                filterDataArray[i].value = getInput();
            }

            // productQuantityResultKeys names the fields wanted. The call fills
            // productQuantityResultValues, and the print loop goes by that array's returned
            // length, not by keySize.
            Console.Write(fillWithSpace("Enter size for productQuantityResultKeys: "));
            int keySize = int.Parse(getInput());
            productQuantityResultKeys = new string[keySize];
            for (int i = 0; i < keySize; i++)
            {
                Console.Write(fillWithSpace("productQuantityResultKeys[" + i + "] (String): "));
                productQuantityResultKeys[i] = getInput();
            }

            result = imsapi.trGetProductQuantity(sessionContext, stationNumber, processLayer, functionMode,
                workorderFilters, filterDataArray, productQuantityResultKeys, ref productQuantityResultValues);
            if (result != IMSApi.RC_OK)
            {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                // Values are printed by index only, with no key names beside them, so matching a
                // value to its key is left to the reader.
                for (int i = 0; productQuantityResultValues != null && i < productQuantityResultValues.Length; i++)
                    Console.WriteLine(fillWithSpace("productQuantityResultValues[" + i + "]: ") + "<" + productQuantityResultValues[i] + ">");
            }
        }

        /// <summary>
        /// Uploads result data under a recipe version for a reference serial number, together with
        /// state, duplicate flag, booking time, cycle time and recipe mode. It then prints any
        /// values returned.
        /// </summary>
        public static void test_trUploadResultDataAndRecipe()
        {
            int result = 0;
            string stationNumber = "";
            int processLayer = 0;
            int recipeVersionId = 0;
            string serialNumberRef = "";
            string serialNumberRefPos = "";
            int serialNumberState = 0;
            int duplicateSerialNumber = 0;
            long bookDate = 0L;
            // cycleTime is a float read with float.Parse under the current culture, the same as
            // the doubles read elsewhere in this file.
            float cycleTime = 0f;
            int recipeVersionMode = 0;
            string[] resultUploadKeys = null;
            string[] resultUploadValues = null;
            string[] resultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("recipeVersionId (int): "));
            recipeVersionId = int.Parse(getInput());
            Console.Write(fillWithSpace("serialNumberRef (String): "));
            serialNumberRef = getInput();
            Console.Write(fillWithSpace("serialNumberRefPos (String): "));
            serialNumberRefPos = getInput();
            Console.Write(fillWithSpace("serialNumberState (int): "));
            serialNumberState = int.Parse(getInput());
            Console.Write(fillWithSpace("duplicateSerialNumber (int): "));
            duplicateSerialNumber = int.Parse(getInput());
            Console.Write(fillWithSpace("bookDate (long): "));
            // bookDate is read with long.Parse, so only an integer is accepted; a formatted date
            // string throws FormatException.
            bookDate = long.Parse(getInput());
            Console.Write(fillWithSpace("cycleTime (float): "));
            cycleTime = float.Parse(getInput());
            Console.Write(fillWithSpace("recipeVersionMode (int): "));
            recipeVersionMode = int.Parse(getInput());

            // Keys and values are sized separately, so nothing here forces the two arrays to the
            // same length. Keeping them paired is up to the user and the called API.
            Console.Write(fillWithSpace("Enter size for resultUploadKeys: "));
            int keySize = int.Parse(getInput());
            resultUploadKeys = new string[keySize];
            for (int i = 0; i < keySize; i++)
            {
                Console.Write(fillWithSpace("resultUploadKeys[" + i + "] (String): "));
                resultUploadKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for resultUploadValues: "));
            int valueSize = int.Parse(getInput());
            resultUploadValues = new string[valueSize];
            for (int i = 0; i < valueSize; i++)
            {
                Console.Write(fillWithSpace("resultUploadValues[" + i + "] (String): "));
                resultUploadValues[i] = getInput();
            }

            // resultValues is the only output. It comes back through ref, and the print loop below
            // handles it being null.
            result = imsapi.trUploadResultDataAndRecipe(sessionContext, stationNumber, processLayer, recipeVersionId,
                serialNumberRef, serialNumberRefPos, serialNumberState, duplicateSerialNumber, bookDate, cycleTime,
                recipeVersionMode, resultUploadKeys, resultUploadValues, ref resultValues);
            if (result != IMSApi.RC_OK)
            {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                for (int i = 0; resultValues != null && i < resultValues.Length; i++)
                    Console.WriteLine(fillWithSpace("resultValues[" + i + "]: ") + "<" + resultValues[i] + ">");
            }
        }

        /// <summary>
        /// Uploads a station-level result for a part, its BOM details and a work order, using
        /// separately sized key and value arrays. It then prints the returned station result
        /// values.
        /// </summary>
        public static void test_trUploadStationResult()
        {
            int result = 0;
            string stationNumber = "";
            string partNumber = "";
            // bomVersion is an int here, while the serial-number assignment test below reads its
            // bomVersion as a string; each matches the parameter type of its own API call.
            int bomVersion = 0;
            string bomIndex = "";
            string bomVersionErp = "";
            string workOrderNumber = "";
            long bookDate = 0L;
            int serialUnitTrace = 0;
            string[] stationResultUploadKeys = null;
            string[] stationResultUploadValues = null;
            string[] stationResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("partNumber (String): "));
            partNumber = getInput();
            Console.Write(fillWithSpace("bomVersion (int): "));
            bomVersion = int.Parse(getInput());
            Console.Write(fillWithSpace("bomIndex (String): "));
            bomIndex = getInput();
            Console.Write(fillWithSpace("bomVersionErp (String): "));
            bomVersionErp = getInput();
            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();
            Console.Write(fillWithSpace("bookDate (long): "));
            bookDate = long.Parse(getInput());
            Console.Write(fillWithSpace("serialUnitTrace (int): "));
            serialUnitTrace = int.Parse(getInput());

            Console.Write(fillWithSpace("Enter size for stationResultUploadKeys: "));
            int keySize = int.Parse(getInput());
            stationResultUploadKeys = new string[keySize];
            for (int i = 0; i < keySize; i++)
            {
                Console.Write(fillWithSpace("stationResultUploadKeys[" + i + "] (String): "));
                stationResultUploadKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for stationResultUploadValues: "));
            int valueSize = int.Parse(getInput());
            stationResultUploadValues = new string[valueSize];
            for (int i = 0; i < valueSize; i++)
            {
                Console.Write(fillWithSpace("stationResultUploadValues[" + i + "] (String): "));
                stationResultUploadValues[i] = getInput();
            }

            // stationResultValues is the only ref output; every other argument is passed in as
            // read from the console.
            result = imsapi.trUploadStationResult(sessionContext, stationNumber, partNumber, bomVersion, bomIndex,
                bomVersionErp, workOrderNumber, bookDate, serialUnitTrace,
                stationResultUploadKeys, stationResultUploadValues, ref stationResultValues);
            if (result != IMSApi.RC_OK)
            {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                for (int i = 0; stationResultValues != null && i < stationResultValues.Length; i++)
                    Console.WriteLine(fillWithSpace("stationResultValues[" + i + "]: ") + "<" + stationResultValues[i] + ">");
            }
        }

        /// <summary>
        /// Assigns a set of serial numbers under a reference serial together with a slave serial,
        /// and passes doUploadState, serialNumberState and multiplePanel through unchanged. Only
        /// the return code is shown.
        /// </summary>
        public static void test_trAssignSerialNumberMergeAndUploadState()
        {
            int result = 0;
            string stationNumber = "";
            int processLayer = 0;
            string serialNumberRef = "";
            string serialNumberRefPos = "";
            SerialNumberData[] serialNumberArray = null;
            string serialNumberSlave = "";
            int doUploadState = 0;
            int serialNumberState = 0;
            int multiplePanel = 0;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("serialNumberRef (String): "));
            serialNumberRef = getInput();
            Console.Write(fillWithSpace("serialNumberRefPos (String): "));
            serialNumberRefPos = getInput();

            // Each SerialNumberData entry is created first and then gets three string fields from
            // the console in a fixed order: serialNumber, serialNumberPos, serialNumberOld.
            Console.Write(fillWithSpace("Enter size for serialNumberArray: "));
            int size = int.Parse(getInput());
            serialNumberArray = new SerialNumberData[size];
            for (int i = 0; i < size; i++)
            {
                serialNumberArray[i] = new SerialNumberData();
                Console.Write(fillWithSpace("serialNumberArray[" + i + "] .serialNumber (String): "));
                serialNumberArray[i].serialNumber = getInput();
                Console.Write(fillWithSpace("serialNumberArray[" + i + "] .serialNumberPos (String): "));
                serialNumberArray[i].serialNumberPos = getInput();
                Console.Write(fillWithSpace("serialNumberArray[" + i + "] .serialNumberOld (String): "));
                serialNumberArray[i].serialNumberOld = getInput();
            }

            // These prompts come after the array, so the console order differs from the order in
            // which the variables are declared.
            Console.Write(fillWithSpace("serialNumberSlave (String): "));
            serialNumberSlave = getInput();
            Console.Write(fillWithSpace("doUploadState (int): "));
            doUploadState = int.Parse(getInput());
            Console.Write(fillWithSpace("serialNumberState (int): "));
            serialNumberState = int.Parse(getInput());
            Console.Write(fillWithSpace("multiplePanel (int): "));
            multiplePanel = int.Parse(getInput());

            // Nothing comes back through ref, so success is shown only as the result code.
            result = imsapi.trAssignSerialNumberMergeAndUploadState(sessionContext, stationNumber, processLayer,
                serialNumberRef, serialNumberRefPos, serialNumberArray, serialNumberSlave,
                doUploadState, serialNumberState, multiplePanel);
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
        /// Assigns serial numbers for a work order or a part with its BOM version, using the same
        /// three-field SerialNumberData prompt loop as the merge test, and reports the return code.
        /// </summary>
        public static void test_trAssignSerialNumberForProductOrWorkOrder()
        {
            int result = 0;
            string stationNumber = "";
            string workOrderNumber = "";
            string partNumber = "";
            string bomVersion = "";
            string serialNumberRef = "";
            string serialNumberRefPos = "";
            int processLayer = 0;
            SerialNumberData[] serialNumberArray = null;
            int activateWorkOrder = 0;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();
            Console.Write(fillWithSpace("partNumber (String): "));
            partNumber = getInput();
            Console.Write(fillWithSpace("bomVersion (String): "));
            bomVersion = getInput();
            Console.Write(fillWithSpace("serialNumberRef (String): "));
            serialNumberRef = getInput();
            Console.Write(fillWithSpace("serialNumberRefPos (String): "));
            serialNumberRefPos = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());

            // Example: a size of 1 asks three questions, for serialNumberArray[0] .serialNumber,
            // .serialNumberPos and .serialNumberOld, and sends a one-element array.
            Console.Write(fillWithSpace("Enter size for serialNumberArray: "));
            int size = int.Parse(getInput());
            serialNumberArray = new SerialNumberData[size];
            for (int i = 0; i < size; i++)
            {
                serialNumberArray[i] = new SerialNumberData();
                Console.Write(fillWithSpace("serialNumberArray[" + i + "] .serialNumber (String): "));
                serialNumberArray[i].serialNumber = getInput();
                Console.Write(fillWithSpace("serialNumberArray[" + i + "] .serialNumberPos (String): "));
                serialNumberArray[i].serialNumberPos = getInput();
                Console.Write(fillWithSpace("serialNumberArray[" + i + "] .serialNumberOld (String): "));
                serialNumberArray[i].serialNumberOld = getInput();
            }

            // activateWorkOrder is read last, after the array, and is passed as a plain int
            // without any check on its value.
            Console.Write(fillWithSpace("activateWorkOrder (int): "));
            activateWorkOrder = int.Parse(getInput());

            result = imsapi.trAssignSerialNumberForProductOrWorkOrder(sessionContext, stationNumber, workOrderNumber,
                partNumber, bomVersion, serialNumberRef, serialNumberRefPos, processLayer,
                serialNumberArray, activateWorkOrder);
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
        /// Activates a work order at a station together with a serial number, its position and a
        /// layer. The flag is passed through as typed, and only the return code is printed.
        /// </summary>
        public static void test_trActivateWorkOrder()
        {
            int result = 0;
            string stationNumber = "";
            string workOrderNumber = "";
            string serialNumber = "";
            string serialNumberPos = "";
            int processLayer = 0;
            int flag = 0;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("flag (int): "));
            flag = int.Parse(getInput());

            result = imsapi.trActivateWorkOrder(sessionContext, stationNumber, workOrderNumber, serialNumber, serialNumberPos, processLayer, flag);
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
        /// Calls trTestPaa for a station, serial number, layer and model, and prints the returned
        /// resultPaa and infoText after the return code.
        /// </summary>
        public static void test_trTestPaa()
        {
            int result = 0;
            string stationNumber = "";
            string serialNumber = "";
            int processLayer = 0;
            int model = 0;
            int resultPaa = 0;
            string infoText = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("model (int): "));
            model = int.Parse(getInput());

            // resultPaa and infoText come back through ref and are printed only when the return
            // code is RC_OK; on failure only printErrorText output appears.
            result = imsapi.trTestPaa(sessionContext, stationNumber, serialNumber, processLayer, model, ref resultPaa, ref infoText);
            if (result != IMSApi.RC_OK)
            {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                Console.WriteLine(fillWithSpace("resultPaa: ") + "<" + resultPaa + ">");
                Console.WriteLine(fillWithSpace("infoText: ") + "<" + infoText + ">");
            }
        }
    }
}
