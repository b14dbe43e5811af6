/*
 * Console test routines for three SMT calls on the shared imsapi object. Each routine prompts for
 * every argument in turn, reads the typed text through getInput and converts it with the standard
 * Parse methods, then passes it with the class's sessionContext to a single API call. An array
 * argument is built by asking first for its length and then for each element or element field, so
 * answers must be typed in exactly the order of the prompts. After the call the return code is
 * compared with IMSApi.RC_OK; on any other code printErrorText reports it and the routine returns
 * without printing outputs. On success the code and every array passed by ref are printed, with
 * null arrays skipped.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Collects every argument for smtSerialNumberSetup from the console, makes the call, and
        /// on success prints the three structure arrays as they stand after the call. The prompts
        /// come in a fixed sequence: ten scalars, then serial numbers, events and placements each
        /// preceded by a length, then five more scalars. For example, one serial number, no events
        /// and two placements take 15 scalar answers, 3 length answers, 5 serial fields and 10
        /// placement fields, 33 answers in all.
        /// </summary>
        public static void test_smtSerialNumberSetup()
        {
            // Holds the API return code; it is only printed after it has been compared with RC_OK,
            // so the printed value on the success path is always that constant's value.
            int result;
            // These initial values never reach the API, because each variable is assigned from
            // input before the call; a failed parse throws and leaves the method before the API is
            // reached.
            System.String stationNumber = "";
            int processLayer = 0;
            System.String lineName = "";
            System.String setupName = "";
            System.String productName = "";
            System.String bomVersion = "";
            System.String placementRecipe = "";
            System.Boolean assignSerialNumbers = false;
            System.Boolean bookSerialNumbers = false;
            System.Boolean activateSetup = false;
            // The three arrays start null but are always replaced by new arrays before the call.
            // They are passed by ref, so after the call they may refer to different arrays or be
            // null, which is why the printing loops test for null.
            SmtSerialNo[] serialNumbers = null;
            SmtEvent[] events = null;
            SmtPlacement[] placements = null;
            System.Boolean ignoreContainerProblems = false;
            System.Boolean createWorkOrder = false;
            System.Boolean activateWorkOrder = false;
            System.String workOrderNumber = "";
            System.Double cycleTime = 0;
        
            // Console.Write leaves the cursor on the prompt line, so each answer is typed directly
            // after its padded label.
            Console.Write(fillWithSpace( "stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace( "processLayer (int): "));
            // Int32.Parse throws FormatException on non-numeric text and OverflowException outside
            // the int range; nothing here catches either, so one bad entry ends the routine before
            // any API call.
            processLayer = Int32.Parse(getInput());
            Console.Write(fillWithSpace( "lineName (String): "));
            lineName = getInput();
            Console.Write(fillWithSpace( "setupName (String): "));
            setupName = getInput();
            Console.Write(fillWithSpace( "productName (String): "));
            productName = getInput();
            Console.Write(fillWithSpace( "bomVersion (String): "));
            bomVersion = getInput();
            Console.Write(fillWithSpace( "placementRecipe (String): "));
            placementRecipe = getInput();
            Console.Write(fillWithSpace( "assignSerialNumbers (bool): "));
            // Boolean.Parse accepts only "true" or "false" in any letter case, ignoring
            // surrounding white space; entries such as "1" or "yes" throw FormatException.
            assignSerialNumbers = Boolean.Parse(getInput());
            Console.Write(fillWithSpace( "bookSerialNumbers (bool): "));
            bookSerialNumbers = Boolean.Parse(getInput());
            Console.Write(fillWithSpace( "activateSetup (bool): "));
            activateSetup = Boolean.Parse(getInput());
            Console.Write(fillWithSpace( "Enter size for serialNumbers: "));
            // The length is used as typed: zero gives an empty array and the loop below asks for
            // nothing, while a negative number makes the array allocation throw OverflowException.
            int sizeOfSerialNumbers= Int32.Parse(getInput());
            serialNumbers = new SmtSerialNo[sizeOfSerialNumbers];
            for (int serialNumbers_Idx=0; serialNumbers_Idx<sizeOfSerialNumbers; serialNumbers_Idx++)
            {
                // Each element is created before its fields are filled, so the array handed to the
                // API contains no null entries.
                serialNumbers[serialNumbers_Idx] = new SmtSerialNo();
                // The prompt carries the element index: with a length of 2 the prompts read
                // serialNumbers[0] and then serialNumbers[1], five fields each, ten prompts in
                // all.
                Console.Write(fillWithSpace( "serialNumbers[" + serialNumbers_Idx + "] .serialNumber (String): "));
                serialNumbers[serialNumbers_Idx].serialNumber = getInput();
                Console.Write(fillWithSpace( "serialNumbers[" + serialNumbers_Idx + "] .serialNumberPosition (int): "));
                serialNumbers[serialNumbers_Idx].serialNumberPosition = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "serialNumbers[" + serialNumbers_Idx + "] .serialNumberState (int): "));
                serialNumbers[serialNumbers_Idx].serialNumberState = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "serialNumbers[" + serialNumbers_Idx + "] .validationFlag (int): "));
                serialNumbers[serialNumbers_Idx].validationFlag = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "serialNumbers[" + serialNumbers_Idx + "] .processFlag (int): "));
                serialNumbers[serialNumbers_Idx].processFlag = Int32.Parse(getInput());
            }
            Console.Write(fillWithSpace( "Enter size for events: "));
            // Each event needs 19 answers, so a length of 3 here means 57 field prompts before the
            // placement section begins.
            int sizeOfEvents= Int32.Parse(getInput());
            events = new SmtEvent[sizeOfEvents];
            for (int events_Idx=0; events_Idx<sizeOfEvents; events_Idx++)
            {
                events[events_Idx] = new SmtEvent();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .eventId (int): "));
                events[events_Idx].eventId = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .eventDate (long): "));
                // eventDate is parsed as a 64-bit integer, so values beyond the int range are
                // accepted; a decimal point makes Int64.Parse throw.
                events[events_Idx].eventDate = Int64.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .validationFlag (int): "));
                events[events_Idx].validationFlag = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .processFlag (int): "));
                events[events_Idx].processFlag = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .position (String): "));
                // String fields are stored exactly as getInput returns them; this code neither
                // trims nor validates them.
                events[events_Idx].position = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .feederBank (String): "));
                events[events_Idx].feederBank = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .feederId (String): "));
                events[events_Idx].feederId = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .placementId (int): "));
                events[events_Idx].placementId = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .qtyRemain (int): "));
                events[events_Idx].qtyRemain = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .qtyPlaced (int): "));
                events[events_Idx].qtyPlaced = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .qtyWasted (int): "));
                events[events_Idx].qtyWasted = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .materialBinNumber (String): "));
                events[events_Idx].materialBinNumber = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .createMaterialBin (bool): "));
                events[events_Idx].createMaterialBin = Boolean.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .partNumber (String): "));
                events[events_Idx].partNumber = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .quantity (double): "));
                // Double.Parse uses the current culture, so the decimal separator expected here
                // depends on the machine's regional settings.
                events[events_Idx].quantity = Double.Parse(getInput());
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .supplier (String): "));
                events[events_Idx].supplier = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .lotNumber (String): "));
                events[events_Idx].lotNumber = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .dateCode (String): "));
                events[events_Idx].dateCode = getInput();
                Console.Write(fillWithSpace( "events[" + events_Idx + "] .parentPartNumber (String): "));
                events[events_Idx].parentPartNumber = getInput();
            }
            Console.Write(fillWithSpace( "Enter size for placements: "));
            // Placements follow the same pattern with five fields each; this client does not check
            // them against the placementId values typed for events.
            int sizeOfPlacements= Int32.Parse(getInput());
            placements = new SmtPlacement[sizeOfPlacements];
            for (int placements_Idx=0; placements_Idx<sizeOfPlacements; placements_Idx++)
            {
                placements[placements_Idx] = new SmtPlacement();
                Console.Write(fillWithSpace( "placements[" + placements_Idx + "] .placementId (int): "));
                placements[placements_Idx].placementId = Int32.Parse(getInput());
                Console.Write(fillWithSpace( "placements[" + placements_Idx + "] .compName (String): "));
                placements[placements_Idx].compName = getInput();
                Console.Write(fillWithSpace( "placements[" + placements_Idx + "] .xPosition (String): "));
                placements[placements_Idx].xPosition = getInput();
                Console.Write(fillWithSpace( "placements[" + placements_Idx + "] .yPosition (String): "));
                placements[placements_Idx].yPosition = getInput();
                Console.Write(fillWithSpace( "placements[" + placements_Idx + "] .panelPosition (int): "));
                placements[placements_Idx].panelPosition = Int32.Parse(getInput());
            }
            // These five scalars are asked only after all three arrays are complete, matching
            // their position after the arrays in the call below.
            Console.Write(fillWithSpace( "ignoreContainerProblems (bool): "));
            ignoreContainerProblems = Boolean.Parse(getInput());
            Console.Write(fillWithSpace( "createWorkOrder (bool): "));
            createWorkOrder = Boolean.Parse(getInput());
            Console.Write(fillWithSpace( "activateWorkOrder (bool): "));
            activateWorkOrder = Boolean.Parse(getInput());
            Console.Write(fillWithSpace( "workOrderNumber (String): "));
            workOrderNumber = getInput();
            Console.Write(fillWithSpace( "cycleTime (double): "));
            // Parsed like quantity, so the current culture decides the decimal separator.
            cycleTime = Double.Parse(getInput());
        
            // The only API call in this routine. It uses the same sessionContext as the other
            // calls in this file, and the three arrays go by ref so their contents after the call
            // are what gets printed.
            result = imsapi.smtSerialNumberSetup(sessionContext, stationNumber, processLayer, lineName, setupName, productName, bomVersion, placementRecipe, assignSerialNumbers, bookSerialNumbers, activateSetup, ref serialNumbers, ref events, ref placements, ignoreContainerProblems, createWorkOrder, activateWorkOrder, workOrderNumber, cycleTime);
            
            // Any code other than RC_OK is reported through printErrorText and the routine stops
            // here, so none of the arrays are printed on failure.
            if (result != IMSApi.RC_OK)
            {
                printErrorText(result);
                return;
            }

            // A blank line separates the prompts from the results.
            Console.WriteLine();
            // Each output line is a label padded by fillWithSpace followed by the value in angle
            // brackets, so an empty or null string shows as "<>" and leading or trailing spaces
            // stay visible.
            Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            // The condition tests for null before reading Length on every pass, so a null array
            // prints nothing instead of throwing; the elements themselves are read without a null
            // test.
            for (int serialNumbers_Idx=0; serialNumbers!=null && serialNumbers_Idx<serialNumbers.Length; serialNumbers_Idx++)
            {
                Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbers_Idx + "].serialNumber: ") + "<" + serialNumbers[serialNumbers_Idx].serialNumber + ">");
                Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbers_Idx + "].serialNumberPosition: ") + "<" + serialNumbers[serialNumbers_Idx].serialNumberPosition + ">");
                Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbers_Idx + "].serialNumberState: ") + "<" + serialNumbers[serialNumbers_Idx].serialNumberState + ">");
                Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbers_Idx + "].validationFlag: ") + "<" + serialNumbers[serialNumbers_Idx].validationFlag + ">");
                Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbers_Idx + "].processFlag: ") + "<" + serialNumbers[serialNumbers_Idx].processFlag + ">");
            }
            // Event fields are printed in the same order in which they were entered, so input and
            // output can be compared line by line.
            for (int events_Idx=0; events!=null && events_Idx<events.Length; events_Idx++)
            {
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].eventId: ") + "<" + events[events_Idx].eventId + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].eventDate: ") + "<" + events[events_Idx].eventDate + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].validationFlag: ") + "<" + events[events_Idx].validationFlag + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].processFlag: ") + "<" + events[events_Idx].processFlag + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].position: ") + "<" + events[events_Idx].position + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].feederBank: ") + "<" + events[events_Idx].feederBank + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].feederId: ") + "<" + events[events_Idx].feederId + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].placementId: ") + "<" + events[events_Idx].placementId + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].qtyRemain: ") + "<" + events[events_Idx].qtyRemain + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].qtyPlaced: ") + "<" + events[events_Idx].qtyPlaced + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].qtyWasted: ") + "<" + events[events_Idx].qtyWasted + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].materialBinNumber: ") + "<" + events[events_Idx].materialBinNumber + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].createMaterialBin: ") + "<" + events[events_Idx].createMaterialBin + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].partNumber: ") + "<" + events[events_Idx].partNumber + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].quantity: ") + "<" + events[events_Idx].quantity + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].supplier: ") + "<" + events[events_Idx].supplier + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].lotNumber: ") + "<" + events[events_Idx].lotNumber + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].dateCode: ") + "<" + events[events_Idx].dateCode + ">");
                Console.WriteLine(fillWithSpace("events[" + events_Idx + "].parentPartNumber: ") + "<" + events[events_Idx].parentPartNumber + ">");
            }
            // Placements are printed last; an empty or null array produces no lines, so the output
            // then ends after the events.
            for (int placements_Idx=0; placements!=null && placements_Idx<placements.Length; placements_Idx++)
            {
                Console.WriteLine(fillWithSpace("placements[" + placements_Idx + "].placementId: ") + "<" + placements[placements_Idx].placementId + ">");
                Console.WriteLine(fillWithSpace("placements[" + placements_Idx + "].compName: ") + "<" + placements[placements_Idx].compName + ">");
                Console.WriteLine(fillWithSpace("placements[" + placements_Idx + "].xPosition: ") + "<" + placements[placements_Idx].xPosition + ">");
                Console.WriteLine(fillWithSpace("placements[" + placements_Idx + "].yPosition: ") + "<" + placements[placements_Idx].yPosition + ">");
                Console.WriteLine(fillWithSpace("placements[" + placements_Idx + "].panelPosition: ") + "<" + placements[placements_Idx].panelPosition + ">");
            }
        }
    
        /// <summary>
        /// Sends SMT setup data as parallel key and value string arrays for four sections, setup
        /// header, serial numbers, events and placements, together with a station number and a
        /// function mode, then prints the three result arrays that come back. The placement section
        /// has keys and values but no result array, so nothing about placements is printed. Two
        /// header keys, two header values and all other lengths zero take 2 scalar + 8 length + 4
        /// element answers, 14 in all.
        /// </summary>
        public static void test_smtSetupData()
        {
            int result;
            System.String stationNumber = "";
            // Passed unchanged as an int; this routine does not interpret it.
            int functionMode = 0;
            System.String[] smtSetupHeaderKeys = null;
            System.String[] smtSetupHeaderValues = null;
            // The three result arrays are never filled here. They start null and are only set
            // through the ref arguments, so if one stays null its print loop does nothing.
            System.String[] smtSetupHeaderResultValues = null;
            System.String[] smtSerialNumberKeys = null;
            System.String[] smtSerialNumberValues = null;
            System.String[] smtSerialNumberResultValues = null;
            System.String[] smtEventKeys = null;
            System.String[] smtEventValues = null;
            System.String[] smtEventResultValues = null;
            System.String[] smtPlacementKeys = null;
            System.String[] smtPlacementValues = null;
        
                  // The prompts of this routine follow the same pattern as the one above: scalars
                  // first, then each array as a length followed by its elements.
                  Console.Write(fillWithSpace( "stationNumber (String): "));
                  stationNumber = getInput();
                  Console.Write(fillWithSpace( "functionMode (int): "));
                  functionMode = Int32.Parse(getInput());
                  Console.Write(fillWithSpace( "Enter size for smtSetupHeaderKeys: "));
                  // Each key array and its value array are sized by separate prompts; this client
                  // does not require the two lengths to match, so the API receives whatever pair
                  // of lengths was typed.
                  int sizeOfSmtSetupHeaderKeys= Int32.Parse(getInput());
                  // The array is always allocated, so a length of zero sends an empty array, not
                  // null.
                  smtSetupHeaderKeys = new System.String[sizeOfSmtSetupHeaderKeys];
                  for (int smtSetupHeaderKeys_Idx=0; smtSetupHeaderKeys_Idx<sizeOfSmtSetupHeaderKeys; smtSetupHeaderKeys_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtSetupHeaderKeys[" + smtSetupHeaderKeys_Idx + "] (String): "));
                      smtSetupHeaderKeys[smtSetupHeaderKeys_Idx] = getInput();
                  }
                  Console.Write(fillWithSpace( "Enter size for smtSetupHeaderValues: "));
                  int sizeOfSmtSetupHeaderValues= Int32.Parse(getInput());
                  smtSetupHeaderValues = new System.String[sizeOfSmtSetupHeaderValues];
                  for (int smtSetupHeaderValues_Idx=0; smtSetupHeaderValues_Idx<sizeOfSmtSetupHeaderValues; smtSetupHeaderValues_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtSetupHeaderValues[" + smtSetupHeaderValues_Idx + "] (String): "));
                      smtSetupHeaderValues[smtSetupHeaderValues_Idx] = getInput();
                  }
                  Console.Write(fillWithSpace( "Enter size for smtSerialNumberKeys: "));
                  int sizeOfSmtSerialNumberKeys= Int32.Parse(getInput());
                  smtSerialNumberKeys = new System.String[sizeOfSmtSerialNumberKeys];
                  for (int smtSerialNumberKeys_Idx=0; smtSerialNumberKeys_Idx<sizeOfSmtSerialNumberKeys; smtSerialNumberKeys_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtSerialNumberKeys[" + smtSerialNumberKeys_Idx + "] (String): "));
                      smtSerialNumberKeys[smtSerialNumberKeys_Idx] = getInput();
                  }
                  Console.Write(fillWithSpace( "Enter size for smtSerialNumberValues: "));
                  int sizeOfSmtSerialNumberValues= Int32.Parse(getInput());
                  smtSerialNumberValues = new System.String[sizeOfSmtSerialNumberValues];
                  for (int smtSerialNumberValues_Idx=0; smtSerialNumberValues_Idx<sizeOfSmtSerialNumberValues; smtSerialNumberValues_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtSerialNumberValues[" + smtSerialNumberValues_Idx + "] (String): "));
                      smtSerialNumberValues[smtSerialNumberValues_Idx] = getInput();
                  }
                  Console.Write(fillWithSpace( "Enter size for smtEventKeys: "));
                  int sizeOfSmtEventKeys= Int32.Parse(getInput());
                  smtEventKeys = new System.String[sizeOfSmtEventKeys];
                  for (int smtEventKeys_Idx=0; smtEventKeys_Idx<sizeOfSmtEventKeys; smtEventKeys_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtEventKeys[" + smtEventKeys_Idx + "] (String): "));
                      smtEventKeys[smtEventKeys_Idx] = getInput();
                  }
                  Console.Write(fillWithSpace( "Enter size for smtEventValues: "));
                  int sizeOfSmtEventValues= Int32.Parse(getInput());
                  smtEventValues = new System.String[sizeOfSmtEventValues];
                  for (int smtEventValues_Idx=0; smtEventValues_Idx<sizeOfSmtEventValues; smtEventValues_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtEventValues[" + smtEventValues_Idx + "] (String): "));
                      smtEventValues[smtEventValues_Idx] = getInput();
                  }
                  Console.Write(fillWithSpace( "Enter size for smtPlacementKeys: "));
                  // Placement keys and values are collected like the other sections and sent to
                  // the API, although no placement result array comes back.
                  int sizeOfSmtPlacementKeys= Int32.Parse(getInput());
                  smtPlacementKeys = new System.String[sizeOfSmtPlacementKeys];
                  for (int smtPlacementKeys_Idx=0; smtPlacementKeys_Idx<sizeOfSmtPlacementKeys; smtPlacementKeys_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtPlacementKeys[" + smtPlacementKeys_Idx + "] (String): "));
                      smtPlacementKeys[smtPlacementKeys_Idx] = getInput();
                  }
                  Console.Write(fillWithSpace( "Enter size for smtPlacementValues: "));
                  int sizeOfSmtPlacementValues= Int32.Parse(getInput());
                  smtPlacementValues = new System.String[sizeOfSmtPlacementValues];
                  for (int smtPlacementValues_Idx=0; smtPlacementValues_Idx<sizeOfSmtPlacementValues; smtPlacementValues_Idx++)
                  {
                      Console.Write(fillWithSpace( "smtPlacementValues[" + smtPlacementValues_Idx + "] (String): "));
                      smtPlacementValues[smtPlacementValues_Idx] = getInput();
                  }
            
                  // The input arrays are passed as plain arguments and only the three result
                  // arrays by ref, so only those three can be read back after the call.
                  result = imsapi.smtSetupData(sessionContext, stationNumber, functionMode, smtSetupHeaderKeys, smtSetupHeaderValues, ref smtSetupHeaderResultValues, smtSerialNumberKeys, smtSerialNumberValues, ref smtSerialNumberResultValues, smtEventKeys, smtEventValues, ref smtEventResultValues, smtPlacementKeys, smtPlacementValues);
                  
                  // On failure none of the result arrays are printed, whatever they hold at that
                  // point.
                  if (result != IMSApi.RC_OK)
                  {
                      printErrorText(result);
                      return;
                  }

                  Console.WriteLine();
                  // Reached only when the result equals RC_OK, so this line always shows that
                  // constant's value.
                  Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                  // Each result array is printed as a flat indexed list; the keys entered earlier
                  // are not echoed beside the values.
                  for (int smtSetupHeaderResultValues_Idx=0; smtSetupHeaderResultValues!=null && smtSetupHeaderResultValues_Idx<smtSetupHeaderResultValues.Length; smtSetupHeaderResultValues_Idx++)
                  {
                      Console.WriteLine(fillWithSpace("smtSetupHeaderResultValues[" + smtSetupHeaderResultValues_Idx + "]: ") + "<" + smtSetupHeaderResultValues[smtSetupHeaderResultValues_Idx] + ">");
                  }
                  for (int smtSerialNumberResultValues_Idx=0; smtSerialNumberResultValues!=null && smtSerialNumberResultValues_Idx<smtSerialNumberResultValues.Length; smtSerialNumberResultValues_Idx++)
                  {
                      Console.WriteLine(fillWithSpace("smtSerialNumberResultValues[" + smtSerialNumberResultValues_Idx + "]: ") + "<" + smtSerialNumberResultValues[smtSerialNumberResultValues_Idx] + ">");
                  }
                  // The event results are printed last, with the same null test on the array
                  // before Length is read.
                  for (int smtEventResultValues_Idx=0; smtEventResultValues!=null && smtEventResultValues_Idx<smtEventResultValues.Length; smtEventResultValues_Idx++)
                  {
                      Console.WriteLine(fillWithSpace("smtEventResultValues[" + smtEventResultValues_Idx + "]: ") + "<" + smtEventResultValues[smtEventResultValues_Idx] + ">");
                  }
        }
    
        /// <summary>
        /// Checks material bin data: reads a station number and parallel upload key and value
        /// arrays, sends them to smtCheckMaterialBin, and prints the single result array that comes
        /// back. With lengths of 2 and 2 the user types 1 station + 1 length + 2 keys + 1 length +
        /// 2 values, 7 answers.
        /// </summary>
        public static void test_smtCheckMaterialBin()
        {
            int result;
            System.String stationNumber = "";
            System.String[] materialBinUploadKeys = null;
            System.String[] materialBinUploadValues = null;
            // Starts null and is only assigned through the ref argument of the call.
            System.String[] materialBinResultValues = null;
        
            Console.Write(fillWithSpace( "stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace( "Enter size for materialBinUploadKeys: "));
            // A negative length throws OverflowException when the array is created; zero gives an
            // empty array and no key prompts.
            int sizeOfMaterialBinUploadKeys= Int32.Parse(getInput());
            materialBinUploadKeys = new System.String[sizeOfMaterialBinUploadKeys];
            for (int materialBinUploadKeys_Idx=0; materialBinUploadKeys_Idx<sizeOfMaterialBinUploadKeys; materialBinUploadKeys_Idx++)
            {
                Console.Write(fillWithSpace( "materialBinUploadKeys[" + materialBinUploadKeys_Idx + "] (String): "));
                materialBinUploadKeys[materialBinUploadKeys_Idx] = getInput();
            }
            Console.Write(fillWithSpace( "Enter size for materialBinUploadValues: "));
            // Sized independently of the key array, with no check here that the two lengths agree.
            int sizeOfMaterialBinUploadValues= Int32.Parse(getInput());
            materialBinUploadValues = new System.String[sizeOfMaterialBinUploadValues];
            for (int materialBinUploadValues_Idx=0; materialBinUploadValues_Idx<sizeOfMaterialBinUploadValues; materialBinUploadValues_Idx++)
            {
                Console.Write(fillWithSpace( "materialBinUploadValues[" + materialBinUploadValues_Idx + "] (String): "));
                materialBinUploadValues[materialBinUploadValues_Idx] = getInput();
            }
        
            // The key and value arrays are passed as typed; only the result array is passed by
            // ref.
            result = imsapi.smtCheckMaterialBin(sessionContext, stationNumber, materialBinUploadKeys, materialBinUploadValues, ref materialBinResultValues);
            
            // A failed check is reported through printErrorText and the result array is not
            // printed.
            if (result != IMSApi.RC_OK)
            {
                printErrorText(result);
                return;
            }

            Console.WriteLine();
            Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            // The null test guards against a null result array; an empty one prints no lines after
            // the result value.
            for (int materialBinResultValues_Idx=0; materialBinResultValues!=null && materialBinResultValues_Idx<materialBinResultValues.Length; materialBinResultValues_Idx++)
            {
                Console.WriteLine(fillWithSpace("materialBinResultValues[" + materialBinResultValues_Idx + "]: ") + "<" + materialBinResultValues[materialBinResultValues_Idx] + ">");
            }
        }
    }
}
