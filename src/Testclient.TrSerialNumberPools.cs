/*
 * Runs interactive console tests of IMSApi calls for serial numbers, serial number pools, work
 * orders and result data. Each static method follows the same path: prompt with fillWithSpace and
 * read each input with getInput, parse integer inputs with Int32.Parse, and build any filter or
 * key array from a size entered first. It then makes one imsapi call with sessionContext and
 * either hands a non-OK return code to printErrorText or prints the code and every out value. The
 * methods keep no state of their own and only read imsapi and sessionContext, which are not
 * assigned here, so they must be ready before any test runs.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.domain;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    internal partial class Testclient: IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a station, serial number, process layer and model from the console, calls
        /// trTestSpa, and on success prints the return code, the two int results resultCp and
        /// resultCpk, and infoText.
        /// </summary>
        public static void test_trTestSpa()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumber = "";
            int processLayer = 0;

            // CSOFF
            int model = 0;

            // resultCp, resultCpk and infoText are passed as out arguments, so the call must
            // assign them before it returns normally; these initial values never reach the output.
            int resultCp = 0;

            int resultCpk = 0;

            string infoText = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            // Int32.Parse throws FormatException for text such as "abc" and OverflowException for
            // values outside the Int32 range; nothing here catches either, so the method ends
            // before imsapi is called.
            processLayer = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("model (int): "));
            model = System.Int32.Parse(getInput());
            // Arguments go in the same order the prompts asked for them, with sessionContext
            // first.
            iReturnValue = imsapi.trTestSpa(sessionContext, stationNumber, serialNumber, processLayer, model, out resultCp, out resultCpk, out infoText);

            // Out values are printed only when the code equals RC_OK; for any other code only
            // printErrorText runs, even though the out arguments were assigned.
            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                // This branch runs only on RC_OK, so the printed result value is always that
                // constant.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                Console.WriteLine(fillWithSpace("resultCp: ") + "<" + resultCp + ">");
                Console.WriteLine(fillWithSpace("resultCpk: ") + "<" + resultCpk + ">");
                // Each value is wrapped in angle brackets, so an empty or null string shows as
                // "<>" and the two cannot be told apart in the output.
                Console.WriteLine(fillWithSpace("infoText: ") + "<" + infoText + ">");
            }
        }

        /// <summary>
        /// Collects a station, a key/value filter list and a list of result keys, calls
        /// trGetWorkOrderForStation, and prints every returned value with its index.
        /// </summary>
        public static void test_trGetWorkOrderForStation()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            KeyValue[] workorderFilter = null;

            string[] workorderResultKeys = null;

            string[] workorderResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            // The array size is entered before its elements. A size of 0 gives an empty array and
            // skips the loop. A negative size makes the array creation throw OverflowException.
            Console.Write(fillWithSpace("Enter size for workorderFilter: "));
            int sizeOfworkorderFilter = System.Int32.Parse(getInput());
            workorderFilter = new KeyValue[sizeOfworkorderFilter];

            // For a size of 2 the prompts run workorderFilter[0] .key, [0] .value, [1] .key, [1]
            // .value, and the call gets two entries in that order.
            for (int i = 0; i < sizeOfworkorderFilter; i++)
            {
                // Each slot gets a fresh KeyValue before its key and value are set from the
                // console.
                workorderFilter[i] = new KeyValue();
                Console.Write(fillWithSpace("workorderFilter[" + i + "] .key (String): "));
                workorderFilter[i].key = getInput();
                Console.Write(fillWithSpace("workorderFilter[" + i + "] .value (String): "));
                workorderFilter[i].value = getInput();
            }
            // The result keys are read the same way as the filter, one string per index, and are
            // passed as entered without checks for duplicates or blanks.
            Console.Write(fillWithSpace("Enter size for workorderResultKeys: "));
            int sizeOfworkorderResultKeys = System.Int32.Parse(getInput());
            workorderResultKeys = new string[sizeOfworkorderResultKeys];

            for (int i = 0; i < sizeOfworkorderResultKeys; i++)
            {
                Console.Write(fillWithSpace("workorderResultKeys[" + i + "] (String): "));
                workorderResultKeys[i] = getInput();
            }

            // workorderResultValues is an out argument, so whatever the call returns replaces the
            // null it was initialised with.
            iReturnValue = imsapi.trGetWorkOrderForStation(sessionContext, stationNumber, workorderFilter, workorderResultKeys, out workorderResultValues);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                // The null check sits in the loop condition, so a null result array prints nothing
                // after the result value instead of throwing.
                for (int i = 0; workorderResultValues != null && i < workorderResultValues.Length; i++)
                {
                    Console.WriteLine(fillWithSpace("workorderResultValues[" + i + "]: ") + "<" + workorderResultValues[i] + ">");
                }
            }
        }

        /// <summary>
        /// Prompts for the station, process layer, serial number and position, type, name, two int
        /// flags, a filter list and result keys, then calls trGetResultDataForSerialNumber and
        /// prints the returned values by index.
        /// </summary>
        public static void test_trGetResultDataForSerialNumber()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            int processLayer = 0;
            string serialNumber = "";
            // The position is an int here, while the pool tests further down read serialNumberPos
            // as a string and never parse it.
            int serialNumberPos = 0;
            string type = "";
            string name = "";
            int allProductEntries = 0;
            int onlyLastEntry = 0;
            KeyValue[] resultDataFilters = null;

            string[] resultDataKeys = null;

            string[] resultDataValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPos (int): "));
            serialNumberPos = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("type (String): "));
            type = getInput();
            Console.Write(fillWithSpace("name (String): "));
            name = getInput();
            Console.Write(fillWithSpace("allProductEntries (int): "));
            // allProductEntries and onlyLastEntry are parsed as plain ints and passed unchanged;
            // no range or 0/1 check is made on the client.
            allProductEntries = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("onlyLastEntry (int): "));
            onlyLastEntry = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("Enter size for resultDataFilters: "));
            int sizeOfresultDataFilters = System.Int32.Parse(getInput());
            // A negative size throws OverflowException here, after all the scalar inputs above
            // have been read, so those entries are lost.
            resultDataFilters = new KeyValue[sizeOfresultDataFilters];

            for (int i = 0; i < sizeOfresultDataFilters; i++)
            {
                resultDataFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("resultDataFilters[" + i + "] .key (String): "));
                resultDataFilters[i].key = getInput();
                Console.Write(fillWithSpace("resultDataFilters[" + i + "] .value (String): "));
                resultDataFilters[i].value = getInput();
            }
            // Result keys are read after the filters. Entering 3 gives prompts resultDataKeys[0]
            // to resultDataKeys[2], in that order.
            Console.Write(fillWithSpace("Enter size for resultDataKeys: "));
            int sizeOfresultDataKeys = System.Int32.Parse(getInput());
            resultDataKeys = new string[sizeOfresultDataKeys];

            for (int i = 0; i < sizeOfresultDataKeys; i++)
            {
                Console.Write(fillWithSpace("resultDataKeys[" + i + "] (String): "));
                resultDataKeys[i] = getInput();
            }

            // The eleven inputs are passed in the order they were prompted, with resultDataValues
            // as the only out argument.
            iReturnValue = imsapi.trGetResultDataForSerialNumber(sessionContext, stationNumber, processLayer, serialNumber, serialNumberPos, type, name, allProductEntries, onlyLastEntry, resultDataFilters, resultDataKeys, out resultDataValues);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                // Prints each returned element with its index; a null array prints no lines.
                for (int i = 0; resultDataValues != null && i < resultDataValues.Length; i++)
                {
                    Console.WriteLine(fillWithSpace("resultDataValues[" + i + "]: ") + "<" + resultDataValues[i] + ">");
                }
            }
        }

        /// <summary>
        /// Reads a station, process layer, work order, several int selectors and flags, and a list
        /// of result keys, then calls trGetSerialNumberForWorkOrderAndWorkstep and prints the
        /// returned values.
        /// </summary>
        public static void test_trGetSerialNumberForWorkOrderAndWorkstep()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            int processLayer = 0;
            string workOrderNumber = "";
            int sequenceType = 0;
            // CSOFF multiple panel
            int workstepNumber = 0;
            int multiplePanel = 0;
            int state = 0;
            // maxRows is passed as entered; the client does not check whether it is zero or
            // negative.
            int maxRows = 0;
            int confirmFlag = 0;
            int sortFlag = 0;
            string[] serialNumberResultKeys = null;

            string[] serialNumberResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();
            Console.Write(fillWithSpace("sequenceType (int): "));
            sequenceType = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("workstepNumber (int): "));
            workstepNumber = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("multiplePanel (int): "));
            multiplePanel = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("state (int): "));
            state = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("maxRows (int): "));
            maxRows = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("confirmFlag (int): "));
            confirmFlag = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("sortFlag (int): "));
            sortFlag = System.Int32.Parse(getInput());
            // A size of 0 sends an empty key array and skips the key prompts.
            Console.Write(fillWithSpace("Enter size for serialNumberResultKeys: "));
            int sizeOfserialNumberResultKeys = System.Int32.Parse(getInput());
            serialNumberResultKeys = new string[sizeOfserialNumberResultKeys];

            for (int i = 0; i < sizeOfserialNumberResultKeys; i++)
            {
                Console.Write(fillWithSpace("serialNumberResultKeys[" + i + "] (String): "));
                serialNumberResultKeys[i] = getInput();
            }

            // Ten prompted values follow sessionContext in prompt order; serialNumberResultValues
            // is filled through the out argument.
            iReturnValue = imsapi.trGetSerialNumberForWorkOrderAndWorkstep(sessionContext, stationNumber, processLayer, workOrderNumber, sequenceType, workstepNumber, multiplePanel, state, maxRows, confirmFlag, sortFlag, serialNumberResultKeys, out serialNumberResultValues);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                // The loop condition tests for null before reading Length, so a null result prints
                // only the result value line.
                for (int i = 0; serialNumberResultValues != null && i < serialNumberResultValues.Length; i++)
                {
                    Console.WriteLine(fillWithSpace("serialNumberResultValues[" + i + "]: ") + "<" + serialNumberResultValues[i] + ">");
                }
            }
        }

        /// <summary>
        /// Reads four strings and calls trRemoveSerialNumberFromSerialNumberPool, which returns
        /// nothing but its code.
        /// </summary>
        public static void test_trRemoveSerialNumberFromSerialNumberPool()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumber = "";
            // The position is kept as a string, so any text is accepted and no parse error can
            // occur for it.
            string serialNumberPos = "";
            string serialNumberPoolName = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();

            // With no out arguments, success prints only the return code.
            iReturnValue = imsapi.trRemoveSerialNumberFromSerialNumberPool(sessionContext, stationNumber, serialNumber, serialNumberPos, serialNumberPoolName);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
            }
        }

        /// <summary>
        /// Takes the same four strings as the removal test, calls
        /// trAddSerialNumberToSerialNumberPool, and prints the state, part number and work order it
        /// returns.
        /// </summary>
        public static void test_trAddSerialNumberToSerialNumberPool()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumber = "";
            string serialNumberPos = "";
            string serialNumberPoolName = "";

            int state = 0;

            string partNumber = "";

            string workOrderNumber = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();
            // state, partNumber and workOrderNumber are out arguments assigned by the call; their
            // initial values are never shown.
            iReturnValue = imsapi.trAddSerialNumberToSerialNumberPool(sessionContext, stationNumber, serialNumber, serialNumberPos, serialNumberPoolName, out state, out partNumber, out workOrderNumber);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                // state is printed as the raw int; no meaning is mapped to it here.
                Console.WriteLine(fillWithSpace("state: ") + "<" + state + ">");
                Console.WriteLine(fillWithSpace("partNumber: ") + "<" + partNumber + ">");
                Console.WriteLine(fillWithSpace("workOrderNumber: ") + "<" + workOrderNumber + ">");
            }
        }

        /// <summary>
        /// Reads the pool name, description, change order number, info text and an int pool type,
        /// then calls trCreateSerialNumberPool and prints only the return code.
        /// </summary>
        public static void test_trCreateSerialNumberPool()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumberPoolName = "";
            string serialNumberPoolDesc = "";
            string changeOrderNumber = "";
            string infoTxt = "";

            int serialNumberPoolType = 0;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();
            Console.Write(fillWithSpace("serialNumberPoolDesc (String): "));
            serialNumberPoolDesc = getInput();
            Console.Write(fillWithSpace("changeOrderNumber (String): "));
            changeOrderNumber = getInput();
            Console.Write(fillWithSpace("infoTxt (String): "));
            infoTxt = getInput();
            Console.Write(fillWithSpace("serialNumberPoolType (int): "));
            // The pool type is parsed last, so a non-numeric entry here throws after the five
            // strings were typed and no call is made.
            serialNumberPoolType = System.Int32.Parse(getInput());
            // All six inputs are passed in prompt order after sessionContext.
            iReturnValue = imsapi.trCreateSerialNumberPool(sessionContext, stationNumber, serialNumberPoolName, serialNumberPoolDesc, changeOrderNumber, infoTxt, serialNumberPoolType);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
            }
        }

        /// <summary>
        /// Reads a station and a pool name, calls trDeleteSerialNumberPool, and prints the code on
        /// success.
        /// </summary>
        public static void test_trDeleteSerialNumberPool()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumberPoolName = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();

            // The name is passed exactly as typed; an empty line sends an empty string.
            iReturnValue = imsapi.trDeleteSerialNumberPool(sessionContext, stationNumber, serialNumberPoolName);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
            }
        }

        /// <summary>
        /// Reads a station, pool name, an int workOrderInfo and a list of result keys, calls
        /// trGetSerialNumberPoolInfo, and prints the value array followed by ten named out values.
        /// </summary>
        public static void test_trGetSerialNumberPoolInfo()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumberPoolName = "";
            int workOrderInfo = 0;
            string[] poolInfoResultKeys = null;

            string[] poolInfoResultValues = null;

            string changeOrder = "";

            string partNumber = "";

            string erpBomIndex = "";

            string infoTxtChangeOrder = "";

            string infoTxtSnrPool = "";

            int qtyAssignedSerialNumbers = 0;

            int qtyIdentifiedSerialNumbers = 0;

            int qtyCOAssignedSerialNumbers = 0;

            int snrPoolState = 0;

            string snrPoolDescription = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();
            Console.Write(fillWithSpace("workOrderInfo (int): "));
            workOrderInfo = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("Enter size for poolInfoResultKeys: "));
            int sizeOfpoolInfoResultKeys = System.Int32.Parse(getInput());
            // A size of 0 sends an empty key array, and the call's other out values are still
            // printed.
            poolInfoResultKeys = new string[sizeOfpoolInfoResultKeys];

            for (int i = 0; i < sizeOfpoolInfoResultKeys; i++)
            {
                Console.Write(fillWithSpace("poolInfoResultKeys[" + i + "] (String): "));
                poolInfoResultKeys[i] = getInput();
            }

            // Eleven out arguments follow the four inputs; each is assigned by the call, so the
            // initial values declared above never show.
            iReturnValue = imsapi.trGetSerialNumberPoolInfo(sessionContext, stationNumber, serialNumberPoolName, workOrderInfo, poolInfoResultKeys, out poolInfoResultValues, out changeOrder, out partNumber, out erpBomIndex, out infoTxtChangeOrder, out infoTxtSnrPool, out qtyAssignedSerialNumbers, out qtyIdentifiedSerialNumbers, out qtyCOAssignedSerialNumbers, out snrPoolState, out snrPoolDescription);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                // The value array is printed first, then each named out value on its own line, in
                // the order the out arguments were passed.
                for (int i = 0; poolInfoResultValues != null && i < poolInfoResultValues.Length; i++)
                {
                    Console.WriteLine(fillWithSpace("poolInfoResultValues[" + i + "]: ") + "<" + poolInfoResultValues[i] + ">");
                }
                Console.WriteLine(fillWithSpace("changeOrder: ") + "<" + changeOrder + ">");
                Console.WriteLine(fillWithSpace("partNumber: ") + "<" + partNumber + ">");
                Console.WriteLine(fillWithSpace("erpBomIndex: ") + "<" + erpBomIndex + ">");
                Console.WriteLine(fillWithSpace("infoTxtChangeOrder: ") + "<" + infoTxtChangeOrder + ">");
                Console.WriteLine(fillWithSpace("infoTxtSnrPool: ") + "<" + infoTxtSnrPool + ">");
                // The three quantities and snrPoolState are ints printed as numbers, and the code
                // does no arithmetic with them.
                Console.WriteLine(fillWithSpace("qtyAssignedSerialNumbers: ") + "<" + qtyAssignedSerialNumbers + ">");
                Console.WriteLine(fillWithSpace("qtyIdentifiedSerialNumbers: ") + "<" + qtyIdentifiedSerialNumbers + ">");
                Console.WriteLine(fillWithSpace("qtyCOAssignedSerialNumbers: ") + "<" + qtyCOAssignedSerialNumbers + ">");
                Console.WriteLine(fillWithSpace("snrPoolState: ") + "<" + snrPoolState + ">");
                Console.WriteLine(fillWithSpace("snrPoolDescription: ") + "<" + snrPoolDescription + ">");
            }
        }

        /// <summary>
        /// Reads a station, pool name, serial number and position as strings, a start position, a
        /// row limit, two int flags and result keys, then calls trGetPoolSerialNumber and prints
        /// the values, hasMore and the returned pool name.
        /// </summary>
        public static void test_trGetPoolSerialNumber()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumberPoolName = "";
            string serialNumber = "";
            string serialNumberPos = "";

            // CSOFF multiple panel
            int startPosition = 0;

            int maxRowCount = 0;
            int processingStateFlag = 0;
            int snrStateFlag = 0;
            string[] poolSerialNumberResultKeys = null;

            string[] poolSerialNumberResultValues = null;

            // hasMore is a bool out argument, so it prints as "True" or "False".
            bool hasMore = false;

            // The pool name comes back in a separate out variable, so the name that was entered
            // stays unchanged beside it.
            string outSerialNumberPoolName = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput();
            Console.Write(fillWithSpace("startPosition (int): "));
            // startPosition and maxRowCount are parsed as ints and passed unchanged; a non-numeric
            // entry throws before the call.
            startPosition = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("maxRowCount (int): "));
            maxRowCount = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("processingStateFlag (int): "));
            processingStateFlag = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("snrStateFlag (int): "));
            snrStateFlag = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("Enter size for poolSerialNumberResultKeys: "));
            int sizeOfpoolSerialNumberResultKeys = System.Int32.Parse(getInput());
            poolSerialNumberResultKeys = new string[sizeOfpoolSerialNumberResultKeys];

            for (int i = 0; i < sizeOfpoolSerialNumberResultKeys; i++)
            {
                Console.Write(fillWithSpace("poolSerialNumberResultKeys[" + i + "] (String): "));
                poolSerialNumberResultKeys[i] = getInput();
            }

            // Thirteen arguments in prompt order, with three outs at the end: the values, hasMore
            // and outSerialNumberPoolName.
            iReturnValue = imsapi.trGetPoolSerialNumber(sessionContext, stationNumber, serialNumberPoolName, serialNumber, serialNumberPos, startPosition, maxRowCount, processingStateFlag, snrStateFlag, poolSerialNumberResultKeys, out poolSerialNumberResultValues, out hasMore, out outSerialNumberPoolName);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                for (int i = 0; poolSerialNumberResultValues != null && i < poolSerialNumberResultValues.Length; i++)
                {
                    Console.WriteLine(fillWithSpace("poolSerialNumberResultValues[" + i + "]: ") + "<" + poolSerialNumberResultValues[i] + ">");
                }
                // hasMore and the returned pool name are printed after the value array, and only
                // on RC_OK.
                Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
                Console.WriteLine(fillWithSpace("outSerialNumberPoolName: ") + "<" + outSerialNumberPoolName + ">");
            }
        }

        /// <summary>
        /// Reads a station, pool name, change order, an int snrPoolState and result keys, then
        /// calls trGetPools and prints every returned value with its index.
        /// </summary>
        public static void test_trGetPools()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumberPoolName = "";
            string changeOrder = "";

            int snrPoolState = 0;

            string[] serialNumberPoolResultKeys = null;

            string[] serialNumberPoolResultValues = null;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();
            Console.Write(fillWithSpace("changeOrder (String): "));
            changeOrder = getInput();
            Console.Write(fillWithSpace("snrPoolState (int): "));
            // snrPoolState is parsed before the key list is read, so a bad number here ends the
            // method before any key prompts.
            snrPoolState = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("Enter size for serialNumberPoolResultKeys: "));
            int sizeOfserialNumberPoolResultKeys = System.Int32.Parse(getInput());
            serialNumberPoolResultKeys = new string[sizeOfserialNumberPoolResultKeys];

            for (int i = 0; i < sizeOfserialNumberPoolResultKeys; i++)
            {
                Console.Write(fillWithSpace("serialNumberPoolResultKeys[" + i + "] (String): "));
                serialNumberPoolResultKeys[i] = getInput();
            }

            // serialNumberPoolResultValues is the only out argument; the four inputs and the key
            // array go in prompt order.
            iReturnValue = imsapi.trGetPools(sessionContext, stationNumber, serialNumberPoolName, changeOrder, snrPoolState, serialNumberPoolResultKeys, out serialNumberPoolResultValues);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
                // As in the other list tests, a null result array ends the loop at once.
                for (int i = 0; serialNumberPoolResultValues != null && i < serialNumberPoolResultValues.Length; i++)
                {
                    Console.WriteLine(fillWithSpace("serialNumberPoolResultValues[" + i + "]: ") + "<" + serialNumberPoolResultValues[i] + ">");
                }
            }
        }

        /// <summary>
        /// Reads four strings, calls trIdentifyPoolSerialNumber, and prints only the return code on
        /// success.
        /// </summary>
        public static void test_trIdentifyPoolSerialNumber()
        {
            int iReturnValue = 0;

            string stationNumber = "";
            string serialNumber = "";
            string serialNumberPos = "";
            string serialNumberPoolName = "";

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput();
            Console.Write(fillWithSpace("serialNumberPoolName (String): "));
            serialNumberPoolName = getInput();

            // No value is parsed in this test, so no input can throw before the call; every string
            // is passed as typed.
            iReturnValue = imsapi.trIdentifyPoolSerialNumber(sessionContext, stationNumber, serialNumber, serialNumberPos, serialNumberPoolName);

            if (iReturnValue != IMSApi.RC_OK)
            {
                printErrorText(iReturnValue);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + iReturnValue + ">");
            }
        }
        // CSON
    }
}
