/*
 * Reads every argument of smtEventSetup from the console, calls imsapi.smtEventSetup once, and
 * prints the outcome. The prompts follow the parameter order of the call: the setup options first,
 * then three arrays (serial numbers, events, placements), each preceded by a size prompt, and then
 * the work-order options and cycle time. The three arrays are passed by ref, so the success branch
 * prints whatever the references hold after the call rather than what was typed. Input is parsed
 * without checks, so a malformed entry throws out of the method before the API is reached.
 */
using System;

namespace com.daltenor.mes.imsapi.client.dotnet
{

    internal partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Testwrapper for smtEventSetup.
        /// </summary>
        public static void test_smtEventSetup() {
            // Holds the API return code; the initial 0 is always overwritten by the call before it
            // is tested.
            int result = 0;
            System.String stationNumber = "";
            int processLayer = 0;
            System.String lineName = "";
            System.String setupName = "";
            System.String productName = "";
            System.String bomVersion = "";
            System.String placementRecipe = "";
            bool assignSerialNumbers = false;
            bool bookSerialNumbers = false;
            bool activateSetup = false;
            // These three nulls never reach the call, because each size prompt below allocates an
            // array. A size of 0 yields an empty array, not null.
            com.daltenor.mes.imsapi.domain.container.SmtSerialNo[] serialNumbers = null;
            com.daltenor.mes.imsapi.domain.container.SmtEvent[] events = null;
            com.daltenor.mes.imsapi.domain.container.SmtPlacement[] placements = null;
            bool ignoreContainerProblems = false;
            bool createWorkOrder = false;
            bool activateWorkOrder = false;
            System.String workOrderNumber = "";
            // Declared as a double and read with Double.Parse at the end of the prompt sequence,
            // so fractional values are accepted.
            double cycleTime = 0;

            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            // Int32.Parse throws FormatException on non-numeric text and OverflowException outside
            // the int range. Nothing catches either exception here, so a typo ends the test before
            // any API call.
            processLayer = System.Int32.Parse(getInput());
            Console.Write(fillWithSpace("lineName (String): "));
            lineName = getInput();
            Console.Write(fillWithSpace("setupName (String): "));
            setupName = getInput();
            Console.Write(fillWithSpace("productName (String): "));
            productName = getInput();
            Console.Write(fillWithSpace("bomVersion (String): "));
            bomVersion = getInput();
            Console.Write(fillWithSpace("placementRecipe (String): "));
            placementRecipe = getInput();
            Console.Write(fillWithSpace("assignSerialNumbers (bool): "));
            // Boolean.Parse accepts only "true" or "false", ignoring case and surrounding
            // whitespace; inputs such as "1" or "yes" throw FormatException.
            assignSerialNumbers = System.Boolean.Parse(getInput());
            Console.Write(fillWithSpace("bookSerialNumbers (bool): "));
            bookSerialNumbers = System.Boolean.Parse(getInput());
            Console.Write(fillWithSpace("activateSetup (bool): "));
            activateSetup = System.Boolean.Parse(getInput());
            Console.Write(fillWithSpace("Enter size for serialNumbers: "));
            // The entered count fixes the array length. A negative count makes the array
            // allocation throw, and 0 skips the loop and sends an empty array.
            int serialNumbersSize = System.Int32.Parse(getInput());
            serialNumbers = new com.daltenor.mes.imsapi.domain.container.SmtSerialNo[serialNumbersSize];
            int serialNumbersCounter = 0;
            // Each slot gets a new SmtSerialNo before its five fields are prompted in turn. For
            // example, a size of 2 asks for serialNumbers[0] .serialNumber through .processFlag,
            // then the same five for serialNumbers[1].
            while (serialNumbersCounter < serialNumbersSize) {
                serialNumbers[serialNumbersCounter] = new com.daltenor.mes.imsapi.domain.container.SmtSerialNo();
                Console.Write(fillWithSpace("serialNumbers[" + serialNumbersCounter + "] .serialNumber (String): "));
                serialNumbers[serialNumbersCounter].serialNumber = getInput();
                Console.Write(fillWithSpace("serialNumbers[" + serialNumbersCounter + "] .serialNumberPosition (int): "));
                serialNumbers[serialNumbersCounter].serialNumberPosition = System.Int32.Parse(getInput());
                Console.Write(fillWithSpace("serialNumbers[" + serialNumbersCounter + "] .serialNumberState (int): "));
                serialNumbers[serialNumbersCounter].serialNumberState = System.Int32.Parse(getInput());
                Console.Write(fillWithSpace("serialNumbers[" + serialNumbersCounter + "] .validationFlag (int): "));
                serialNumbers[serialNumbersCounter].validationFlag = System.Int32.Parse(getInput());
                Console.Write(fillWithSpace("serialNumbers[" + serialNumbersCounter + "] .processFlag (int): "));
                serialNumbers[serialNumbersCounter].processFlag = System.Int32.Parse(getInput());
                serialNumbersCounter++;
            }
            // The events array is built the same way as serialNumbers, with 19 prompts per
            // element, so even a small count means many inputs.
            Console.Write(fillWithSpace("Enter size for events: "));
            int eventsSize = System.Int32.Parse(getInput());
            events = new com.daltenor.mes.imsapi.domain.container.SmtEvent[eventsSize];
            int eventsCounter = 0;
            while(eventsCounter < eventsSize) {
                events[eventsCounter] = new com.daltenor.mes.imsapi.domain.container.SmtEvent();
                Console.Write(fillWithSpace("events[" + eventsCounter + "] .eventId (int): "));
                events[eventsCounter].eventId = System.Int32.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .eventDate (long): "));
                // eventDate is parsed as Int64, so values beyond the int range are accepted; the
                // number is passed through as typed with no conversion.
                events[eventsCounter].eventDate = System.Int64.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .validationFlag (int): "));
                events[eventsCounter].validationFlag = System.Int32.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .processFlag (int): "));
                events[eventsCounter].processFlag = System.Int32.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .position (String): "));
                events[eventsCounter].position = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .feederBank (String): "));
                events[eventsCounter].feederBank = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .feederId (String): "));
                events[eventsCounter].feederId = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .placementId (int): "));
                events[eventsCounter].placementId = System.Int32.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .qtyRemain (int): "));
                events[eventsCounter].qtyRemain = System.Int32.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .qtyPlaced (int): "));
                events[eventsCounter].qtyPlaced = System.Int32.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .qtyWasted (int): "));
                events[eventsCounter].qtyWasted = System.Int32.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .materialBinNumber (String): "));
                events[eventsCounter].materialBinNumber = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .createMaterialBin (bool): "));
                // Parsed with the same true/false rule as the top-level flags; any other text
                // aborts the whole test.
                events[eventsCounter].createMaterialBin = System.Boolean.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .partNumber (String): "));
                events[eventsCounter].partNumber = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .quantity (double): "));
                // Double.Parse uses the current culture, so the decimal separator depends on the
                // machine's locale; for example, "1.5" may be rejected where a comma is expected.
                events[eventsCounter].quantity = System.Double.Parse(getInput());
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .supplier (String): "));
                events[eventsCounter].supplier = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .lotNumber (String): "));
                events[eventsCounter].lotNumber = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .dateCode (String): "));
                events[eventsCounter].dateCode = getInput();
                    Console.Write(fillWithSpace("events[" + eventsCounter + "] .parentPartNumber (String): "));
                events[eventsCounter].parentPartNumber = getInput();
                eventsCounter++;
            }
            // Placements are collected after all events, so the prompt order is serial numbers,
            // then events, then placements.
            Console.Write(fillWithSpace("Enter size for placements: "));
            int placementsSize = System.Int32.Parse(getInput());
            placements = new com.daltenor.mes.imsapi.domain.container.SmtPlacement[placementsSize];
            int placementsCounter = 0;
            // Each placement gets five prompts. xPosition and yPosition are kept as raw strings
            // with no numeric check, while placementId and panelPosition must parse as int.
            while (placementsCounter < placementsSize) {
                placements[placementsCounter] = new com.daltenor.mes.imsapi.domain.container.SmtPlacement();
                Console.Write(fillWithSpace("placements[" + placementsCounter + "] .placementId (int): "));
                placements[placementsCounter].placementId = System.Int32.Parse(getInput());
                Console.Write(fillWithSpace("placements[" + placementsCounter + "] .compName (String): "));
                placements[placementsCounter].compName = getInput();
                Console.Write(fillWithSpace("placements[" + placementsCounter + "] .xPosition (String): "));
                placements[placementsCounter].xPosition = getInput();
                Console.Write(fillWithSpace("placements[" + placementsCounter + "] .yPosition (String): "));
                placements[placementsCounter].yPosition = getInput();
                Console.Write(fillWithSpace("placements[" + placementsCounter + "] .panelPosition (int): "));
                placements[placementsCounter].panelPosition = System.Int32.Parse(getInput());
                placementsCounter++;
            }
            // The remaining scalar options are read only after all three arrays, matching their
            // position in the parameter list of the call.
            Console.Write(fillWithSpace("ignoreContainerProblems (bool): "));
            ignoreContainerProblems = System.Boolean.Parse(getInput());
            Console.Write(fillWithSpace("createWorkOrder (bool): "));
            createWorkOrder = System.Boolean.Parse(getInput());
            Console.Write(fillWithSpace("activateWorkOrder (bool): "));
            activateWorkOrder = System.Boolean.Parse(getInput());
            Console.Write(fillWithSpace("workOrderNumber (String): "));
            workOrderNumber = getInput();
            Console.Write(fillWithSpace("cycleTime (double): "));
            // Parsed with the same culture-dependent Double.Parse as events[].quantity.
            cycleTime = System.Double.Parse(getInput());
            // sessionContext and imsapi come from the class, not from this method. The three
            // arrays go by ref, so after the call the local variables may refer to different or
            // changed arrays.
            result = imsapi.smtEventSetup(
                sessionContext, stationNumber, processLayer, lineName, setupName, productName, bomVersion,
                placementRecipe, assignSerialNumbers, bookSerialNumbers, activateSetup, ref serialNumbers, ref events,
                ref placements, ignoreContainerProblems, createWorkOrder, activateWorkOrder, workOrderNumber, cycleTime
            );
            // Only an exact RC_OK counts as success; any other code, including positive ones,
            // takes the error branch.
            if (result != com.daltenor.mes.imsapi.domain.container.IMSApi.RC_OK)
            {
                // On failure, only the error text for the code is printed; the array contents are
                // not shown.
                printErrorText(result);
            }
            else {
                    Console.WriteLine();
                    // Values are wrapped in angle brackets so that an empty string shows up
                    // visibly as <>.
                    Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
                // The input counters stopped at the entered sizes, so they are reset to 0 before
                // being reused for printing.
                serialNumbersCounter = 0;
                // The loop bound is serialNumbers.Length of the array after the call, not the
                // entered size, because the by-ref call may return a different length. The null
                // check covers a null coming back through the reference.
                if (serialNumbers != null) {
                    while (serialNumbersCounter < serialNumbers.Length) {
                        // Each of the five serial-number fields is printed on its own line,
                        // labelled with the element index.
                        Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbersCounter + "]" + ".serialNumber: ") + "<" + serialNumbers[serialNumbersCounter].serialNumber + ">");
                        Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbersCounter + "]" + ".serialNumberPosition: ") + "<" + serialNumbers[serialNumbersCounter].serialNumberPosition + ">");
                        Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbersCounter + "]" + ".serialNumberState: ") + "<" + serialNumbers[serialNumbersCounter].serialNumberState + ">");
                        Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbersCounter + "]" + ".validationFlag: ") + "<" + serialNumbers[serialNumbersCounter].validationFlag + ">");
                        Console.WriteLine(fillWithSpace("serialNumbers[" + serialNumbersCounter + "]" + ".processFlag: ") + "<" + serialNumbers[serialNumbersCounter].processFlag + ">");
                        serialNumbersCounter++;
                    }
                }
                eventsCounter = 0;
                // Guarded the same way as serialNumbers. For example, 1 event entered but 3
                // returned prints all 3.
                if (events != null) {
                    // Prints all 19 event fields for each element, in the same order they were
                    // prompted.
                    while (eventsCounter < events.Length) {
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".eventId: ") + "<" + events[eventsCounter].eventId + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".eventDate: ") + "<" + events[eventsCounter].eventDate + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".validationFlag: ") + "<" + events[eventsCounter].validationFlag + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".processFlag: ") + "<" + events[eventsCounter].processFlag + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".position: ") + "<" + events[eventsCounter].position + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".feederBank: ") + "<" + events[eventsCounter].feederBank + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".feederId: ") + "<" + events[eventsCounter].feederId + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".placementId: ") + "<" + events[eventsCounter].placementId + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".qtyRemain: ") + "<" + events[eventsCounter].qtyRemain + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".qtyPlaced: ") + "<" + events[eventsCounter].qtyPlaced + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".qtyWasted: ") + "<" + events[eventsCounter].qtyWasted + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".materialBinNumber: ") + "<" + events[eventsCounter].materialBinNumber + ">");
                        // A bool prints through its default string conversion, so it shows as
                        // <True> or <False>, not the lowercase form typed at input.
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".createMaterialBin: ") + "<" + events[eventsCounter].createMaterialBin + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".partNumber: ") + "<" + events[eventsCounter].partNumber + ">");
                        // The double is printed with the current culture's formatting, matching
                        // the separator convention of the parse at input.
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".quantity: ") + "<" + events[eventsCounter].quantity + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".supplier: ") + "<" + events[eventsCounter].supplier + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".lotNumber: ") + "<" + events[eventsCounter].lotNumber + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".dateCode: ") + "<" + events[eventsCounter].dateCode + ">");
                        Console.WriteLine(fillWithSpace("events[" + eventsCounter + "]" + ".parentPartNumber: ") + "<" + events[eventsCounter].parentPartNumber + ">");
                        eventsCounter++;
                    }
                }
                placementsCounter = 0;
                // Placements are printed last, using the same null check and loop bound as the
                // other two arrays.
                if (placements != null) {
                    // Prints the five placement fields per element, as far as the array returned
                    // by the call reaches.
                    while (placementsCounter < placements.Length) {
                        Console.WriteLine(fillWithSpace("placements[" + placementsCounter + "]" + ".placementId: ") + "<" + placements[placementsCounter].placementId + ">");
                        Console.WriteLine(fillWithSpace("placements[" + placementsCounter + "]" + ".compName: ") + "<" + placements[placementsCounter].compName + ">");
                        Console.WriteLine(fillWithSpace("placements[" + placementsCounter + "]" + ".xPosition: ") + "<" + placements[placementsCounter].xPosition + ">");
                        Console.WriteLine(fillWithSpace("placements[" + placementsCounter + "]" + ".yPosition: ") + "<" + placements[placementsCounter].yPosition + ">");
                        Console.WriteLine(fillWithSpace("placements[" + placementsCounter + "]" + ".panelPosition: ") + "<" + placements[placementsCounter].panelPosition + ">");
                        placementsCounter++;
                    }
                }
            }
        }
    }
}
