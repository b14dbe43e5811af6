/*
 * Interactive console checks for several IMSApi calls dealing with serial-number check-in,
 * test-plan upload, merged parts and merge verification. Each method prompts for every input in a
 * fixed order and reads each answer with getInput. Numbers are parsed with int.Parse or
 * long.Parse. Each array is entered as a size followed by one prompt per element. The method then
 * passes everything, with the class-level sessionContext, to the matching imsapi method. A code
 * other than RC_OK goes to printErrorText; otherwise the code and every returned element are
 * printed in angle brackets. The methods share no state among themselves beyond imsapi and
 * sessionContext, so they may run in any order.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;

// -------------------------------------------------------------------------
/// <summary>
/// C#  IMSApi - test client
/// </summary>
namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a station number, then six string arrays in this order: the two serial-number
        /// check upload arrays, the two log-info upload arrays, and the key lists for serial-number
        /// state and recipe results. It then calls smtSerialNumberCheckIn and prints the four value
        /// arrays that call returns through out parameters.
        /// </summary>
        public static void test_smtSerialNumberCheckIn()
        {
            // The zero is never read; the API call assigns result before the comparison with
            // RC_OK.
            int result = 0;
            string stationNumber = "";
            string[] serialNoCheckUploadKeys = null;
            string[] serialNoCheckUploadValues = null;
            string[] serialNoCheckResultValues = null;
            string[] logInfoUploadKeys = null;
            string[] logInfoUploadValues = null;
            string[] logInfoResultValues = null;
            string[] serialNumberStateResultKeys = null;
            string[] serialNumberStateResultValues = null;
            string[] recipeResultKeys = null;
            string[] recipeResultValues = null;
 
            // Prompts are answered strictly in sequence, so any piped or scripted input must list
            // the answers in exactly this order, sizes included.
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            { 
                Console.Write(fillWithSpace("Enter size for serialNoCheckUploadKeys: "));
                // A non-numeric or out-of-range entry makes int.Parse throw, and a negative size
                // makes the array allocation throw. Either exception leaves the method before the
                // API is called. A size of 0 yields an empty array, not null, so an empty array is
                // what gets sent.
                int size = int.Parse(getInput()); 
                serialNoCheckUploadKeys = new string[size];
            
                // Prompts once per slot, from index 0 to size minus 1; a size of 2 asks for [0]
                // and then [1].
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("serialNoCheckUploadKeys["+i+"] (String): "));
                    serialNoCheckUploadKeys[i] = getInput(); 
                }
            }
            { 
                // The value count is asked for separately and is never compared with the key
                // count. Keys of length 2 and values of length 3 are passed on exactly as entered.
                Console.Write(fillWithSpace("Enter size for serialNoCheckUploadValues: "));
                int size = int.Parse(getInput()); 
                serialNoCheckUploadValues = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("serialNoCheckUploadValues["+i+"] (String): "));
                    serialNoCheckUploadValues[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for logInfoUploadKeys: "));
                int size = int.Parse(getInput()); 
                logInfoUploadKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("logInfoUploadKeys["+i+"] (String): "));
                    logInfoUploadKeys[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for logInfoUploadValues: "));
                int size = int.Parse(getInput()); 
                logInfoUploadValues = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("logInfoUploadValues["+i+"] (String): "));
                    logInfoUploadValues[i] = getInput(); 
                }
            }
            { 
                // Only the keys for the serial-number state are entered; the matching values come
                // back from the call in serialNumberStateResultValues.
                Console.Write(fillWithSpace("Enter size for serialNumberStateResultKeys: "));
                int size = int.Parse(getInput()); 
                serialNumberStateResultKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("serialNumberStateResultKeys["+i+"] (String): "));
                    serialNumberStateResultKeys[i] = getInput(); 
                }
            }
            { 
                // As with the state keys, only recipe result keys are supplied; recipeResultValues
                // is filled by the call.
                Console.Write(fillWithSpace("Enter size for recipeResultKeys: "));
                int size = int.Parse(getInput()); 
                recipeResultKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("recipeResultKeys["+i+"] (String): "));
                    recipeResultKeys[i] = getInput(); 
                }
            } 

            // Arguments are passed in the order the API method declares them: each upload
            // key/value pair is followed by the out array for its results. C# requires the callee
            // to assign every out parameter, so the null initial values are replaced before the
            // printing below reads them.
            result = imsapi.smtSerialNumberCheckIn(
                sessionContext,
                stationNumber,
                serialNoCheckUploadKeys,
                serialNoCheckUploadValues,
                out serialNoCheckResultValues,
                logInfoUploadKeys,
                logInfoUploadValues,
                out logInfoResultValues,
                serialNumberStateResultKeys,
                out serialNumberStateResultValues,
                recipeResultKeys,
                out recipeResultValues);

            // Any code other than RC_OK is handed to printErrorText, and the out arrays are then
            // not printed at all.
            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                // This branch runs only when result equals RC_OK, so the printed value is always
                // that constant.
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
                // The null test sits in the loop condition, so a null out array prints nothing
                // instead of throwing. An array of three elements prints indices 0, 1 and 2.
                for (int i = 0; (serialNoCheckResultValues != null) && (i < serialNoCheckResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("serialNoCheckResultValues[" + i + "]: ")+"<"+ serialNoCheckResultValues[i]+">");
                }
                // Same null-guarded pattern as above, repeated for each of the remaining out
                // arrays.
                for (int i = 0; (logInfoResultValues != null) && (i < logInfoResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("logInfoResultValues[" + i + "]: ")+"<"+ logInfoResultValues[i]+">");
                }
                for (int i = 0; (serialNumberStateResultValues != null) && (i < serialNumberStateResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("serialNumberStateResultValues[" + i + "]: ")+"<"+ serialNumberStateResultValues[i]+">");
                }
                for (int i = 0; (recipeResultValues != null) && (i < recipeResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("recipeResultValues[" + i + "]: ")+"<"+ recipeResultValues[i]+">");
                }
            } 		
        }

        /// <summary>
        /// Reads station, serial number and position as strings, a long booking date, and then ten
        /// string arrays as key/value pairs. These cover work steps, passed variables, failed
        /// variables, passed attributes and failed attributes. It calls trUploadTestplanResult and
        /// prints the five result arrays it returns.
        /// </summary>
        public static void test_trUploadTestplanResult()
        {
            int result = 0;
            string stationNumber = "";
            string serialNumber = "";
            // In this method the position is a string taken as typed, whereas
            // test_trCheckMergedPartsForSerialNumberComplete parses it as an int.
            string serialNumberPos = "";
            long bookDate = 0;
            string[] workStepKeys = null;
            string[] workStepValues = null;
            string[] workStepResults = null;
            string[] varUploadKeys = null;
            string[] varUploadValues = null;
            string[] varUploadResults = null;
            string[] varFailUploadKeys = null;
            string[] varFailUploadValues = null;
            string[] varFailUploadResults = null;
            string[] attribUploadKeys = null;
            string[] attribUploadValues = null;
            string[] attribUploadResult = null;
            string[] attribFailUploadKeys = null;
            string[] attribFailUploadValues = null;
            string[] attribFailUploadResults = null;
 
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput(); 
            Console.Write(fillWithSpace("bookDate (long): "));
            // The booking date is entered as a raw long and passed unchanged; no date text is
            // parsed or converted here. Input that does not fit a long makes long.Parse throw
            // before any call.
            bookDate = long.Parse(getInput()); 
            { 
                // Each of the ten array blocks below follows the same size-then-elements pattern,
                // with its own scoped size variable.
                Console.Write(fillWithSpace("Enter size for workStepKeys: "));
                int size = int.Parse(getInput()); 
                workStepKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("workStepKeys["+i+"] (String): "));
                    workStepKeys[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for workStepValues: "));
                int size = int.Parse(getInput()); 
                workStepValues = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("workStepValues["+i+"] (String): "));
                    workStepValues[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for varUploadKeys: "));
                int size = int.Parse(getInput()); 
                varUploadKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("varUploadKeys["+i+"] (String): "));
                    varUploadKeys[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for varUploadValues: "));
                int size = int.Parse(getInput()); 
                varUploadValues = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("varUploadValues["+i+"] (String): "));
                    varUploadValues[i] = getInput(); 
                }
            }
            { 
                // The fail-upload arrays are entered separately from the normal variable uploads
                // and have their own result array. An empty pair is sent when both sizes are 0.
                Console.Write(fillWithSpace("Enter size for varFailUploadKeys: "));
                int size = int.Parse(getInput()); 
                varFailUploadKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("varFailUploadKeys["+i+"] (String): "));
                    varFailUploadKeys[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for varFailUploadValues: "));
                int size = int.Parse(getInput()); 
                varFailUploadValues = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("varFailUploadValues["+i+"] (String): "));
                    varFailUploadValues[i] = getInput(); 
                }
            }
            { 
                // Attribute pairs follow the variable pairs in the prompt order and in the
                // argument list of the call.
                Console.Write(fillWithSpace("Enter size for attribUploadKeys: "));
                int size = int.Parse(getInput()); 
                attribUploadKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("attribUploadKeys["+i+"] (String): "));
                    attribUploadKeys[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for attribUploadValues: "));
                int size = int.Parse(getInput()); 
                attribUploadValues = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("attribUploadValues["+i+"] (String): "));
                    attribUploadValues[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for attribFailUploadKeys: "));
                int size = int.Parse(getInput()); 
                attribFailUploadKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("attribFailUploadKeys["+i+"] (String): "));
                    attribFailUploadKeys[i] = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for attribFailUploadValues: "));
                int size = int.Parse(getInput()); 
                attribFailUploadValues = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("attribFailUploadValues["+i+"] (String): "));
                    attribFailUploadValues[i] = getInput(); 
                }
            } 

            // The five key/value pairs are each followed by their out result array, matching the
            // prompt order. That order is work steps, variables, failed variables, attributes,
            // failed attributes.
            result = imsapi.trUploadTestplanResult(
                sessionContext,
                stationNumber,
                serialNumber,
                serialNumberPos,
                bookDate,
                workStepKeys,
                workStepValues,
                out workStepResults,
                varUploadKeys,
                varUploadValues,
                out varUploadResults,
                varFailUploadKeys,
                varFailUploadValues,
                out varFailUploadResults,
                attribUploadKeys,
                attribUploadValues,
                out attribUploadResult,
                attribFailUploadKeys,
                attribFailUploadValues,
                out attribFailUploadResults);

            // On failure the five result arrays are skipped and only the error text is shown.
            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
                // Each result array is printed with its own index labels, so element counts can
                // differ from array to array.
                for (int i = 0; (workStepResults != null) && (i < workStepResults.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("workStepResults[" + i + "]: ")+"<"+ workStepResults[i]+">");
                }
                for (int i = 0; (varUploadResults != null) && (i < varUploadResults.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("varUploadResults[" + i + "]: ")+"<"+ varUploadResults[i]+">");
                }
                for (int i = 0; (varFailUploadResults != null) && (i < varFailUploadResults.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("varFailUploadResults[" + i + "]: ")+"<"+ varFailUploadResults[i]+">");
                }
                // The result array for the attribute upload is named attribUploadResult, in the
                // singular, but it is printed the same way as the others.
                for (int i = 0; (attribUploadResult != null) && (i < attribUploadResult.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("attribUploadResult[" + i + "]: ")+"<"+ attribUploadResult[i]+">");
                }
                for (int i = 0; (attribFailUploadResults != null) && (i < attribFailUploadResults.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("attribFailUploadResults[" + i + "]: ")+"<"+ attribFailUploadResults[i]+">");
                }
            } 		
        }

        /// <summary>
        /// Reads station and serial number as strings, then three ints: the position and the two
        /// flags for all-merged-parts visibility and multiple-board checking. It then reads the key
        /// list for merged-part results, calls trCheckMergedPartsForSerialNumberComplete and prints
        /// the returned values.
        /// </summary>
        public static void test_trCheckMergedPartsForSerialNumberComplete()
        {
            int result = 0;
            string stationNumber = "";
            string serialNumber = "";
            int serialNumberPos = 0;
            int allMergedPartsVisible = 0;
            int checkMultipleBoard = 0;
            string[] mergePartsResultKeys = null;
            string[] mergePartsResultValues = null;
 
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumberPos (int): "));
            // Here serialNumberPos must be numeric, because int.Parse rejects text such as an
            // empty line.
            serialNumberPos = int.Parse(getInput()); 
            Console.Write(fillWithSpace("allMergedPartsVisible (int): "));
            // Both flags are parsed as plain ints and passed as given; no range of allowed values
            // is checked in this method.
            allMergedPartsVisible = int.Parse(getInput()); 
            Console.Write(fillWithSpace("checkMultipleBoard (int): "));
            checkMultipleBoard = int.Parse(getInput()); 
            { 
                // Only keys are entered; mergePartsResultValues comes back through the out
                // parameter.
                Console.Write(fillWithSpace("Enter size for mergePartsResultKeys: "));
                int size = int.Parse(getInput()); 
                mergePartsResultKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("mergePartsResultKeys["+i+"] (String): "));
                    mergePartsResultKeys[i] = getInput(); 
                }
            } 

            // The position goes to the API as an int here, unlike the string position used by
            // trGetMergeParts and trUploadTestplanResult.
            result = imsapi.trCheckMergedPartsForSerialNumberComplete(
                sessionContext,
                stationNumber,
                serialNumber,
                serialNumberPos,
                allMergedPartsVisible,
                checkMultipleBoard,
                mergePartsResultKeys,
                out mergePartsResultValues);

            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
                // The returned values are printed flat with one index each. No grouping by key
                // count is done, so a result with two keys and three rows would print indices 0 to
                // 5 if the values arrive as one flat array.
                for (int i = 0; (mergePartsResultValues != null) && (i < mergePartsResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("mergePartsResultValues[" + i + "]: ")+"<"+ mergePartsResultValues[i]+">");
                }
            } 		
        }

        /// <summary>
        /// Selects merged parts by a list of key/value filters instead of a serial number argument.
        /// It calls trCheckMergedPartsForSerialNumber and prints the returned values.
        /// </summary>
        public static void test_trCheckMergedPartsForSerialNumber()
        {
            int result = 0;
            string stationNumber = "";
            KeyValue[] mergedPartsFilters = null;
            string[] mergePartsResultKeys = null;
            string[] mergePartsResultValues = null;
 
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            { 
                Console.Write(fillWithSpace("Enter size for mergedPartsFilters: "));
                int size = int.Parse(getInput()); 
                // A size of 0 sends an empty filter array; the code does not require at least one
                // filter.
                mergedPartsFilters = new KeyValue[size];
            
                for (int i = 0; i < size; i++)
                {
                    // Every slot gets a new KeyValue before its key and value are read, so each
                    // filter sent carries both fields filled from input.
                    mergedPartsFilters[i] = new KeyValue();
                    Console.Write(fillWithSpace("mergedPartsFilters["+i+"] .key (String): "));
                    // Key and value are prompted alternately per element, for example [0].key,
                    // [0].value, [1].key, [1].value.
                    mergedPartsFilters[i].key = getInput(); 
                    Console.Write(fillWithSpace("mergedPartsFilters["+i+"] .value (String): "));
                    mergedPartsFilters[i].value = getInput(); 
                }
            }
            { 
                Console.Write(fillWithSpace("Enter size for mergePartsResultKeys: "));
                int size = int.Parse(getInput()); 
                mergePartsResultKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("mergePartsResultKeys["+i+"] (String): "));
                    mergePartsResultKeys[i] = getInput(); 
                }
            } 

            // Only the station number, the filters and the result keys are passed; no serial
            // number or position is passed.
            result = imsapi.trCheckMergedPartsForSerialNumber(
                sessionContext,
                stationNumber,
                mergedPartsFilters,
                mergePartsResultKeys,
                out mergePartsResultValues);

            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
                // The same null-guarded printing is used as in the other methods.
                for (int i = 0; (mergePartsResultValues != null) && (i < mergePartsResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("mergePartsResultValues[" + i + "]: ")+"<"+ mergePartsResultValues[i]+">");
                }
            } 		
        }

        /// <summary>
        /// Reads station, serial number and position as strings, plus two ints for the resolve
        /// direction and level. It then reads the result key list, calls trGetMergeParts and prints
        /// the values it returns.
        /// </summary>
        public static void test_trGetMergeParts()
        {
            int result = 0;
            string stationNumber = "";
            string serialNumber = "";
            string serialNumberPos = "";
            int resolveDirection = 0;
            int resolveLevel = 0;
            string[] mergePartsResultKeys = null;
            string[] mergePartsResultValues = null;
 
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput(); 
            Console.Write(fillWithSpace("resolveDirection (int): "));
            // Direction and level are passed as raw ints; their meaning and allowed range are left
            // entirely to the API.
            resolveDirection = int.Parse(getInput()); 
            Console.Write(fillWithSpace("resolveLevel (int): "));
            resolveLevel = int.Parse(getInput()); 
            { 
                Console.Write(fillWithSpace("Enter size for mergePartsResultKeys: "));
                int size = int.Parse(getInput()); 
                mergePartsResultKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("mergePartsResultKeys["+i+"] (String): "));
                    mergePartsResultKeys[i] = getInput(); 
                }
            } 

            // The serial number position is passed as the string read earlier, not parsed.
            result = imsapi.trGetMergeParts(
                sessionContext,
                stationNumber,
                serialNumber,
                serialNumberPos,
                resolveDirection,
                resolveLevel,
                mergePartsResultKeys,
                out mergePartsResultValues);

            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
                // A null or empty result array prints only the blank line and the result code.
                for (int i = 0; (mergePartsResultValues != null) && (i < mergePartsResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("mergePartsResultValues[" + i + "]: ")+"<"+ mergePartsResultValues[i]+">");
                }
            } 		
        }

        /// <summary>
        /// Prompts for the process layer and the multi-board flag before the serial number and its
        /// position, then reads the state result keys. It calls trCheckSerialNumberState and prints
        /// the returned state values.
        /// </summary>
        public static void test_trCheckSerialNumberState()
        {
            int result = 0;
            string stationNumber = "";
            int processLayer = 0;
            int checkMultiBoard = 0;
            string serialNumber = "";
            string serialNumberPos = "";
            string[] serialNumberStateResultKeys = null;
            string[] serialNumberStateResultValues = null;
 
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            Console.Write(fillWithSpace("processLayer (int): "));
            // Both ints must parse, or int.Parse throws before the serial number is asked for.
            processLayer = int.Parse(getInput()); 
            Console.Write(fillWithSpace("checkMultiBoard (int): "));
            checkMultiBoard = int.Parse(getInput()); 
            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumberPos (String): "));
            serialNumberPos = getInput(); 
            { 
                Console.Write(fillWithSpace("Enter size for serialNumberStateResultKeys: "));
                int size = int.Parse(getInput()); 
                serialNumberStateResultKeys = new string[size];
            
                for (int i = 0; i < size; i++)
                {
                    Console.Write(fillWithSpace("serialNumberStateResultKeys["+i+"] (String): "));
                    serialNumberStateResultKeys[i] = getInput(); 
                }
            } 

            // The arguments follow the prompt order, with the layer and flag ahead of the serial
            // number, matching the API signature.
            result = imsapi.trCheckSerialNumberState(
                sessionContext,
                stationNumber,
                processLayer,
                checkMultiBoard,
                serialNumber,
                serialNumberPos,
                serialNumberStateResultKeys,
                out serialNumberStateResultValues);

            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
                // The values are printed flat; mapping them back to keys relies on the key order
                // entered above.
                for (int i = 0; (serialNumberStateResultValues != null) && (i < serialNumberStateResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("serialNumberStateResultValues[" + i + "]: ")+"<"+ serialNumberStateResultValues[i]+">");
                }
            } 		
        }

        /// <summary>
        /// Checks a merge between a slave and a master serial number, each with a string position,
        /// plus a multi-board flag. No arrays are entered. The call returns an array of
        /// SerialNumberStateData records through its out parameter.
        /// </summary>
        public static void test_trVerifyMerge()
        {
            int result = 0;
            string stationNumber = "";
            string serialNumberSlave = "";
            string serialNumberSlavePos = "";
            string serialNumberMaster = "";
            string serialNumberMasterPos = "";
            int checkMultiBoard = 0;
            SerialNumberStateData[] serialNumberStateDataArray = null;
 
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            Console.Write(fillWithSpace("serialNumberSlave (String): "));
            serialNumberSlave = getInput(); 
            Console.Write(fillWithSpace("serialNumberSlavePos (String): "));
            serialNumberSlavePos = getInput(); 
            Console.Write(fillWithSpace("serialNumberMaster (String): "));
            serialNumberMaster = getInput(); 
            Console.Write(fillWithSpace("serialNumberMasterPos (String): "));
            serialNumberMasterPos = getInput(); 
            Console.Write(fillWithSpace("checkMultiBoard (int): "));
            // The flag is the only numeric input and the last prompt, so bad input here fails
            // after all the strings have been typed.
            checkMultiBoard = int.Parse(getInput()); 

            // serialNumberStateDataArray starts as null and is assigned by the callee through the
            // out parameter.
            result = imsapi.trVerifyMerge(
                sessionContext,
                stationNumber,
                serialNumberSlave,
                serialNumberSlavePos,
                serialNumberMaster,
                serialNumberMasterPos,
                checkMultiBoard,
                out serialNumberStateDataArray);

            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
                // Each record prints three lines: the slave serial number, the slave position and
                // the state. Two records give six lines, labelled [0] and [1].
                for (int i = 0; (serialNumberStateDataArray != null) && (i < serialNumberStateDataArray.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("serialNumberStateDataArray["+i+"].serialNumberSlave: ")+"<"+ serialNumberStateDataArray[i].serialNumberSlave+">");
                    Console.WriteLine(fillWithSpace("serialNumberStateDataArray["+i+"].serialNumberSlavePos: ")+"<"+ serialNumberStateDataArray[i].serialNumberSlavePos+">");
                    Console.WriteLine(fillWithSpace("serialNumberStateDataArray["+i+"].state: ")+"<"+ serialNumberStateDataArray[i].state+">");
                }
            } 		
        }

        /// <summary>
        /// Verifies a slave serial number against a product given by part number, BOM version, BOM
        /// index and level. It calls trVerifyMergeProduct, which has no out data, so only the
        /// return code is reported.
        /// </summary>
        public static void test_trVerifyMergeProduct()
        {
            int result = 0;
            string stationNumber = "";
            string partNumber = "";
            int bomVersion = 0;
            string bomIndex = "";
            string serialNumberSlave = "";
            int level = 0;
 
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput(); 
            Console.Write(fillWithSpace("partNumber (String): "));
            partNumber = getInput(); 
            Console.Write(fillWithSpace("bomVersion (int): "));
            // bomVersion is parsed as an int while bomIndex is kept as text, so a non-numeric
            // version fails here but any index text is accepted.
            bomVersion = int.Parse(getInput()); 
            Console.Write(fillWithSpace("bomIndex (String): "));
            bomIndex = getInput(); 
            Console.Write(fillWithSpace("serialNumberSlave (String): "));
            serialNumberSlave = getInput(); 
            Console.Write(fillWithSpace("level (int): "));
            level = int.Parse(getInput()); 

            // All six inputs are passed by value; nothing comes back except the return code.
            result = imsapi.trVerifyMergeProduct(
                sessionContext,
                stationNumber,
                partNumber,
                bomVersion,
                bomIndex,
                serialNumberSlave,
                level);

            // With no out data, success and failure differ only in whether the code is printed or
            // passed to printErrorText.
            if ( result != IMSApi.RC_OK ) 
            {
                printErrorText( result );
            }
            else
            { 
		    
                Console.WriteLine();
                // The blank line and this line are the whole output on success.
                Console.WriteLine(fillWithSpace("result value: ")+"<"+result+">");
            } 		
        }
    }
}
