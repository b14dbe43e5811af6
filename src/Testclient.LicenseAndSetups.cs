/*
 * Console test drivers for imsapi's license and setup calls. Each method asks the user for every
 * input in a fixed order. Numbers are parsed with int.Parse or long.Parse. Each string array is
 * built from a size prompt followed by one prompt per element. The method then calls the matching
 * imsapi method, always passing the class-level sessionContext first. On RC_OK it prints the code
 * and every output; on any other code it hands the code to printErrorText. The methods share no
 * state beyond imsapi and sessionContext, which are set outside this code, so they can be run in
 * any order.
 */
using System;
using com.daltenor.mes.imsapi.@base.definition;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.domain.exceptions;
using com.daltenor.mes.imsapi.util;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a station, an int license type and two upload arrays, then passes them to
        /// regCheckLicense. On success it lists each string the call returns through
        /// licenseResultValues by index. On failure it shows only the error text.
        /// </summary>
        public static void test_regCheckLicense()
        {
            // Starts at 0 but is overwritten by the API call before anything reads it, so the
            // initial value never reaches the output.
            int imsResult = 0;
            String stationNumber = "";
            int licenseType = 0;
            // The upload arrays start null but are always replaced by arrays built from user
            // input, so the API never receives null for them from this method.
            String[] licenseUploadKeys = null;
            String[] licenseUploadValues = null;
            // Left null here and filled only through the ref argument. If the call leaves it null,
            // the null check in the print loop turns that into no printed entries rather than an
            // exception.
            String[] licenseResultValues = null;
            int i;
            int numElements;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("licenseType (int): "));
            // int.Parse accepts an optional sign and digits. Input such as "abc" raises
            // FormatException, and a value beyond int range raises OverflowException. Neither is
            // caught here, so the method ends before the API is called.
            licenseType = int.Parse(getInput());

            Console.Write(fillWithSpace("Enter size for licenseUploadKeys: "));
            // The entered count fixes the array length. Entering 0 creates an empty array, not
            // null, and skips the prompt loop. A negative count makes the array creation throw.
            numElements = int.Parse(getInput());
            licenseUploadKeys = new String[numElements];
            // Example: a size of 2 prompts for licenseUploadKeys[0] and then licenseUploadKeys[1],
            // storing each line in that slot.
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("licenseUploadKeys[" + i + "] (String): "));
                licenseUploadKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for licenseUploadValues: "));
            // The value count is asked for separately and is not compared with the key count.
            // Entering 2 keys and 3 values passes both arrays on exactly as typed.
            numElements = int.Parse(getInput());
            licenseUploadValues = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("licenseUploadValues[" + i + "] (String): "));
                licenseUploadValues[i] = getInput();
            }

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.regCheckLicense(sessionContext, stationNumber, licenseType, licenseUploadKeys, licenseUploadValues, ref licenseResultValues);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                // Only the return code reaches printErrorText. Whatever the call may have put into
                // licenseResultValues is not shown on this path.
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                // This branch is entered only when imsResult equals RC_OK, so it always prints
                // that code. The angle brackets make an empty value visible as "<>".
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                // The null test comes first and && short-circuits, so Length is read only when the
                // array exists.
                for (i=0;(licenseResultValues != null) && (i<licenseResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("licenseResultValues[" + i + "]: ") + "<" + licenseResultValues[i] + ">");
                }

            }
        }

        /// <summary>
        /// Collects the station, process layer, serial number and position, material, component
        /// name, the old and new material bin numbers and a booking date. It passes them unchanged
        /// to setupReplaceSetupForSerialNumber, which returns only a status code.
        /// </summary>
        public static void test_setupReplaceSetupForSerialNumber()
        {
            int imsResult = 0;
            String stationNumber = "";
            int processLayer = 0;
            String serialNumber = "";
            int serialNumberPos = 0;
            String materialNumber = "";
            String compName = "";
            // The old and new bin numbers are both free strings. They are prompted in the same
            // order they are passed to the call, old first.
            String materialBinNumberOld = "";
            String materialBinNumberNew = "";
            // Read with long.Parse and passed straight through. This code attaches no unit or time
            // base to the number.
            long bookDate = 0;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());

            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();

            Console.Write(fillWithSpace("serialNumberPos (int): "));
            serialNumberPos = int.Parse(getInput());

            Console.Write(fillWithSpace("materialNumber (String): "));
            materialNumber = getInput();

            Console.Write(fillWithSpace("compName (String): "));
            compName = getInput();

            Console.Write(fillWithSpace("materialBinNumberOld (String): "));
            materialBinNumberOld = getInput();

            Console.Write(fillWithSpace("materialBinNumberNew (String): "));
            materialBinNumberNew = getInput();

            Console.Write(fillWithSpace("bookDate (long): "));
            // long.Parse raises FormatException or OverflowException on unusable input, and
            // neither is caught, just like int.Parse elsewhere.
            bookDate = long.Parse(getInput());

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupReplaceSetupForSerialNumber(sessionContext, stationNumber, processLayer, serialNumber, serialNumberPos, materialNumber, compName, materialBinNumberOld, materialBinNumberNew, bookDate);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                printErrorText(imsResult);
            }
            else
            {
                // The call has no output parameters, so success prints nothing but the blank line
                // and the code.
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
            }
        }

        /// <summary>
        /// Sends station, reference serial and position, work order, layer and two mode integers to
        /// setupCheck. It prints four scalar outputs and then every field of each returned
        /// CheckSetupData entry.
        /// </summary>
        public static void test_setupCheck()
        {
            int imsResult = 0;
            String stationNumber = "";
            String serialNumberRef = "";
            // Unlike the serialNumberPos prompts in the other methods, this position is read as a
            // string and passed on as typed, with no parsing.
            String serialNumberRefPos = "";
            String workOrderNumber = "";
            int processLayer = 0;
            // checkMode and resultMode are parsed as plain ints and forwarded. This method gives
            // their values no meaning of its own.
            int checkMode = 0;
            int resultMode = 0;
            // C# names are case-sensitive, so this is a separate variable from workOrderNumber
            // above. workOrderNumber carries the user's input into the call, while this one is
            // filled by ref and printed.
            String workorderNumber = "";
            String productNumber = "";
            String placementName = "";
            // Filled by ref and printed as a raw int. This code does not interpret it.
            int setupActive = 0;
            // Receives the per-entry check results by ref. It stays null if the call provides
            // none, and the loop below then prints no entries.
            CheckSetupData[] checkSetupDataArray = null;
            int i;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("serialNumberRef (String): "));
            serialNumberRef = getInput();

            Console.Write(fillWithSpace("serialNumberRefPos (String): "));
            serialNumberRefPos = getInput();

            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();

            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());

            Console.Write(fillWithSpace("checkMode (int): "));
            checkMode = int.Parse(getInput());

            Console.Write(fillWithSpace("resultMode (int): "));
            resultMode = int.Parse(getInput());

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupCheck(sessionContext, stationNumber, serialNumberRef, serialNumberRefPos, workOrderNumber, processLayer, checkMode, resultMode, ref workorderNumber, ref productNumber, ref placementName, ref setupActive, ref checkSetupDataArray);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                // On a failing code none of the ref outputs are printed, even if the call filled
                // some of them.
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                // Shows the ref-returned work order, distinct from the work order the user
                // entered.
                Console.WriteLine(fillWithSpace("workorderNumber: ") + "<" + workorderNumber + ">");
                Console.WriteLine(fillWithSpace("productNumber: ") + "<" + productNumber + ">");
                Console.WriteLine(fillWithSpace("placementName: ") + "<" + placementName + ">");
                Console.WriteLine(fillWithSpace("setupActive: ") + "<" + setupActive + ">");
                // Each entry prints twelve labelled fields. For example, three entries give 36
                // lines after the four scalar outputs.
                for (i=0;(checkSetupDataArray != null) && (i<checkSetupDataArray.Length);++i)
                {
                    // Each field label is prefixed with the index, so lines for entry 0 and entry
                    // 1 can be told apart in the output.
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].partNumber: ") + "<" + checkSetupDataArray[i].partNumber + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].parentPartNumber: ") + "<" + checkSetupDataArray[i].parentPartNumber + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].compName: ") + "<" + checkSetupDataArray[i].compName + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].materialBinNumber: ") + "<" + checkSetupDataArray[i].materialBinNumber + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].materialBinQtyActual: ") + "<" + checkSetupDataArray[i].materialBinQtyActual + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].materialBinState: ") + "<" + checkSetupDataArray[i].materialBinState + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].expirationDate: ") + "<" + checkSetupDataArray[i].expirationDate + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].setupPosition: ") + "<" + checkSetupDataArray[i].setupPosition + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].setupStartDate: ") + "<" + checkSetupDataArray[i].setupStartDate + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].setupPositionActive: ") + "<" + checkSetupDataArray[i].setupPositionActive + ">");
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].machineGroup: ") + "<" + checkSetupDataArray[i].machineGroup + ">");
                    // Each entry's own returnCode is printed after its other fields, separate from
                    // the overall imsResult shown above.
                    Console.WriteLine(fillWithSpace("checkSetupDataArray[" + i + "].returnCode: ") + "<" + checkSetupDataArray[i].returnCode + ">");
                }

            }
        }

        /// <summary>
        /// Reads station, layer, work order, serial number with an int position and an int
        /// activation flag, then calls setupStateChange. Only the status code comes back.
        /// </summary>
        public static void test_setupStateChange()
        {
            int imsResult = 0;
            String stationNumber = "";
            int processLayer = 0;
            String workOrderNumber = "";
            String serialNumber = "";
            int serialNumberPos = 0;
            // Parsed as an int and forwarded unchanged. This code assigns no meaning to particular
            // values.
            int activateFlag = 0;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());

            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();

            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();

            Console.Write(fillWithSpace("serialNumberPos (int): "));
            serialNumberPos = int.Parse(getInput());

            Console.Write(fillWithSpace("activateFlag (int): "));
            // This is the last prompt. A parse failure here still prevents the call, because the
            // exception leaves the method.
            activateFlag = int.Parse(getInput());

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupStateChange(sessionContext, stationNumber, processLayer, workOrderNumber, serialNumber, serialNumberPos, activateFlag);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                // No outputs beyond the code exist for this call, so only the code is printed.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
            }
        }

        /// <summary>
        /// Takes a station, a material bin number and a list of requested result keys. It passes
        /// only the keys to setupGetStationSetupDataForMaterialBin and prints the values array that
        /// comes back by ref.
        /// </summary>
        public static void test_setupGetStationSetupDataForMaterialBin()
        {
            int imsResult = 0;
            String stationNumber = "";
            String materialBinNumber = "";
            int numElements;
            // Only the key array is entered. There is no matching value prompt because the values
            // are the call's output.
            String[] setupResultKeys = null;
            String[] setupResultValues = null;
            int i;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("materialBinNumber (String): "));
            materialBinNumber = getInput();

            Console.Write(fillWithSpace("Enter size for setupResultKeys: "));
            numElements = int.Parse(getInput());
            // Example: size 3 means three key prompts. A size of 0 sends an empty key array.
            setupResultKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupResultKeys[" + i + "] (String): "));
                setupResultKeys[i] = getInput();
            }

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupGetStationSetupDataForMaterialBin(sessionContext, stationNumber, materialBinNumber, setupResultKeys, ref setupResultValues);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                // Values are printed by index alone, with no key beside them. This code does not
                // pair setupResultValues[i] with setupResultKeys[i].
                for (i=0;(setupResultValues != null) && (i<setupResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("setupResultValues[" + i + "]: ") + "<" + setupResultValues[i] + ">");
                }

            }
        }

        /// <summary>
        /// Like the material-bin lookup, but it identifies the data by serial number, part number,
        /// location and an int level before taking the result keys. It then calls
        /// setupGetSetupDataBySerialNumber.
        /// </summary>
        public static void test_setupGetSetupDataBySerialNumber()
        {
            int imsResult = 0;
            String stationNumber = "";
            String serialNumber = "";
            String partNumber = "";
            String location = "";
            // Parsed as an int and forwarded. This code does not check the range.
            int level = 0;
            String[] setupResultKeys = null;
            String[] setupResultValues = null;
            int numElements;
            int i;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("serialNumber (String): "));
            serialNumber = getInput();

            Console.Write(fillWithSpace("partNumber (String): "));
            partNumber = getInput();

            Console.Write(fillWithSpace("location (String): "));
            location = getInput();

            Console.Write(fillWithSpace("level (int): "));
            level = int.Parse(getInput());

            Console.Write(fillWithSpace("Enter size for setupResultKeys: "));
            numElements = int.Parse(getInput());
            // The key count and keys are entered last, after all the scalar inputs, matching their
            // position in the call's argument list.
            setupResultKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupResultKeys[" + i + "] (String): "));
                setupResultKeys[i] = getInput();
            }

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupGetSetupDataBySerialNumber(sessionContext, stationNumber, serialNumber, partNumber, location, level, setupResultKeys, ref setupResultValues);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                // The values come back by ref and are listed by index. The loop's null check means
                // a null array prints just the code line.
                for (i=0;(setupResultValues != null) && (i<setupResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("setupResultValues[" + i + "]: ") + "<" + setupResultValues[i] + ">");
                }

            }
        }

        /// <summary>
        /// The shortest driver in this file. It asks only for a station, calls setupGetSetupName,
        /// and prints the one string returned by ref.
        /// </summary>
        public static void test_setupGetSetupName()
        {
            int imsResult = 0;
            String stationNumber = "";
            // Starts as an empty string and is replaced through the ref argument. Whatever the
            // variable holds after a successful call is printed between angle brackets.
            String setupName = "";

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupGetSetupName(sessionContext, stationNumber, ref setupName);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                Console.WriteLine(fillWithSpace("setupName: ") + "<" + setupName + ">");
            }
        }

        /// <summary>
        /// Uploads a material setup for a station, layer, work order, product and setup name. It
        /// builds four arrays, material-setup keys and values and component-position keys and
        /// values, and prints two result arrays returned by ref.
        /// </summary>
        public static void test_setupUpdateMaterialSetup()
        {
            int imsResult = 0;
            String stationNumber = "";
            int processLayer = 0;
            String workOrderNumber = "";
            String productNumber = "";
            String setupName = "";
            String[] materialSetupUploadKeys = null;
            String[] materialSetupUploadValues = null;
            String[] compPositionsUploadKeys = null;
            String[] compPositionsUploadValues = null;
            String[] materialSetupResultValues = null;
            String[] compPositionsResultValues = null;
            int i;
            // Reused for each of the four size prompts. Each array's length is taken from
            // numElements right after it is read, so reuse does not mix up the counts.
            int numElements;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());

            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();

            Console.Write(fillWithSpace("productNumber (String): "));
            productNumber = getInput();

            Console.Write(fillWithSpace("setupName (String): "));
            setupName = getInput();

            // The four arrays are prompted in a fixed order: material keys, material values,
            // component keys, component values. The user must answer in that order.
            Console.Write(fillWithSpace("Enter size for materialSetupUploadKeys: "));
            numElements = int.Parse(getInput());
            materialSetupUploadKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("materialSetupUploadKeys[" + i + "] (String): "));
                materialSetupUploadKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for materialSetupUploadValues: "));
            numElements = int.Parse(getInput());
            materialSetupUploadValues = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("materialSetupUploadValues[" + i + "] (String): "));
                materialSetupUploadValues[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for compPositionsUploadKeys: "));
            numElements = int.Parse(getInput());
            compPositionsUploadKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("compPositionsUploadKeys[" + i + "] (String): "));
                compPositionsUploadKeys[i] = getInput();
            }

            // As with the other key/value pairs, nothing here compares this count with the
            // component key count.
            Console.Write(fillWithSpace("Enter size for compPositionsUploadValues: "));
            numElements = int.Parse(getInput());
            compPositionsUploadValues = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("compPositionsUploadValues[" + i + "] (String): "));
                compPositionsUploadValues[i] = getInput();
            }

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupUpdateMaterialSetup(sessionContext, stationNumber, processLayer, workOrderNumber, productNumber, setupName, materialSetupUploadKeys, materialSetupUploadValues, compPositionsUploadKeys, compPositionsUploadValues, ref materialSetupResultValues, ref compPositionsResultValues);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                // The material results print first and the component results second, each with its
                // own index starting at 0.
                for (i=0;(materialSetupResultValues != null) && (i<materialSetupResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("materialSetupResultValues[" + i + "]: ") + "<" + materialSetupResultValues[i] + ">");
                }
                for (i=0;(compPositionsResultValues != null) && (i<compPositionsResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("compPositionsResultValues[" + i + "]: ") + "<" + compPositionsResultValues[i] + ">");
                }
            }
        }

        /// <summary>
        /// Requests setup and component data for a station and layer. It is filtered by an int
        /// setupFlag and a start and end date read as longs. The user chooses result keys for both
        /// the setup and the component arrays.
        /// </summary>
        public static void test_setupGetMaterialSetup()
        {
            int imsResult = 0;
            String stationNumber = "";
            int processLayer = 0;
            int setupFlag = 0;
            // The two dates are read with long.Parse and forwarded as numbers. This code does not
            // compare them or check their order.
            long setupStartDate = 0;
            long setupEndDate = 0;
            String[] setupResultKeys = null;
            String[] setupResultValues = null;
            String[] componentResultKeys = null;
            String[] componentResultValues = null;
            int i;
            int numElements;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("processLayer (int): "));
            processLayer = int.Parse(getInput());

            Console.Write(fillWithSpace("setupFlag (int): "));
            setupFlag = int.Parse(getInput());

            Console.Write(fillWithSpace("setupStartDate (long): "));
            setupStartDate = long.Parse(getInput());

            Console.Write(fillWithSpace("setupEndDate (long): "));
            setupEndDate = long.Parse(getInput());

            Console.Write(fillWithSpace("Enter size for setupResultKeys: "));
            numElements = int.Parse(getInput());
            setupResultKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupResultKeys[" + i + "] (String): "));
                setupResultKeys[i] = getInput();
            }

            // The component keys are asked for after the setup keys. In the call, each key array
            // is followed directly by its ref result array.
            Console.Write(fillWithSpace("Enter size for componentResultKeys: "));
            numElements = int.Parse(getInput());
            componentResultKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("componentResultKeys[" + i + "] (String): "));
                componentResultKeys[i] = getInput();
            }

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupGetMaterialSetup(sessionContext, stationNumber, processLayer, setupFlag, setupStartDate, setupEndDate, setupResultKeys, ref setupResultValues, componentResultKeys, ref componentResultValues);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                // The setup values are listed first, then the component values, both by index
                // only.
                for (i=0;(setupResultValues != null) && (i<setupResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("setupResultValues[" + i + "]: ") + "<" + setupResultValues[i] + ">");
                }
                for (i=0;(componentResultValues != null) && (i<componentResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("componentResultValues[" + i + "]: ") + "<" + componentResultValues[i] + ">");
                }
            }
        }

        /// <summary>
        /// Drives setupChangeSetupForSerialNumber for one station. It reads five arrays in order:
        /// serial keys, serial values, part keys, part values and result keys. It then prints the
        /// one result array returned by ref.
        /// </summary>
        public static void test_setupChangeSetupForSerialNumber()
        {
            int imsResult = 0;
            String stationNumber = "";
            String[] setupChangeSerialKeys = null;
            String[] setupChangeSerialValues = null;
            String[] setupChangePartKeys = null;
            String[] setupChangePartValues = null;
            String[] setupChangeResultKeys = null;
            String[] setupChangeResultValues = null;
            int i;
            // One counter serves all five size prompts. Each array is created right after its own
            // count is read.
            int numElements;

            // Get user input
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();

            Console.Write(fillWithSpace("Enter size for setupChangeSerialKeys: "));
            numElements = int.Parse(getInput());
            setupChangeSerialKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupChangeSerialKeys[" + i + "] (String): "));
                setupChangeSerialKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for setupChangeSerialValues: "));
            numElements = int.Parse(getInput());
            setupChangeSerialValues = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupChangeSerialValues[" + i + "] (String): "));
                setupChangeSerialValues[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for setupChangePartKeys: "));
            numElements = int.Parse(getInput());
            setupChangePartKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupChangePartKeys[" + i + "] (String): "));
                setupChangePartKeys[i] = getInput();
            }

            Console.Write(fillWithSpace("Enter size for setupChangePartValues: "));
            numElements = int.Parse(getInput());
            setupChangePartValues = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupChangePartValues[" + i + "] (String): "));
                setupChangePartValues[i] = getInput();
            }

            // These keys choose which values come back in setupChangeResultValues. There is no
            // matching input-values prompt for them.
            Console.Write(fillWithSpace("Enter size for setupChangeResultKeys: "));
            numElements = int.Parse(getInput());
            setupChangeResultKeys = new String[numElements];
            for (i=0;i<numElements;++i)
            {
                Console.Write(fillWithSpace("setupChangeResultKeys[" + i + "] (String): "));
                setupChangeResultKeys[i] = getInput();
            }

            // Call IMSApiDotNetInterface function
            imsResult = imsapi.setupChangeSetupForSerialNumber(sessionContext, stationNumber, setupChangeSerialKeys, setupChangeSerialValues, setupChangePartKeys, setupChangePartValues, setupChangeResultKeys, ref setupChangeResultValues);

            // Show result values
            if (imsResult != IMSApi.RC_OK)
            {
                // On failure only the error text for the code is shown. The result array is not
                // printed.
                printErrorText(imsResult);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + imsResult + ">");
                // Lists each returned value by index. A null result array prints nothing after the
                // code line.
                for (i=0;(setupChangeResultValues != null) && (i<setupChangeResultValues.Length);++i)
                {
                    Console.WriteLine(fillWithSpace("setupChangeResultValues[" + i + "]: ") + "<" + setupChangeResultValues[i] + ">");
                }
            }
        }
    }
}
