/*
 * Runs one interactive call of smtConsumption. It reads every scalar argument and three arrays of
 * station records from the console, one prompted line per value, in the order the values are
 * passed. The serial-number, event and placement arrays are each sized by a count typed first,
 * then filled field by field. Everything goes to imsapi.smtConsumption together with
 * sessionContext, and the three arrays are passed by ref so the call can hand back changed
 * contents. On a code other than IMSApi.RC_OK only printErrorText runs; otherwise the return code
 * and every field of the arrays as they stand after the call are printed.
 */
using System;
using com.daltenor.mes.imsapi.client.dotnet;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	partial class Testclient : IMSApiDotNetTestclientBase
	{
		public static void test_smtConsumption()
		{
			// These starting values are only placeholders: each one is overwritten by parsed input
			// before the call, and retVal is overwritten by the call's return code.
			int					retVal = 0;
			System.String		stationNumber = "";
			int					processLayer = 0;
			System.String		lineName = "";
			System.String		setupName = "";
			System.String		productName = "";
			System.String		bomVersion = "";
			System.String		placementRecipe = "";
			bool				assignSerialNumbers = false;
			bool				bookSerialNumbers = false;
			bool				activateSetup = false;
			SmtSerialNo[]		serialNumbers = null;
			SmtEvent[]			events = null;
			SmtPlacement[]		placements = null;
			bool				ignoreContainerProblems = false;
			bool				createWorkOrder = false;
			bool				activateWorkOrder = false;
			System.String		workOrderNumber = "";
			double				cycleTime = 0.0;
			
			// Each prompt is followed by exactly one getInput read. A scripted input stream must
			// therefore supply lines in exactly this order, including one line per field inside
			// each array loop.
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			
			Console.Write(fillWithSpace("processLayer (int): "));
			// Int32.Parse throws FormatException on non-numeric text and OverflowException outside
			// the int range. Nothing here catches either, so a bad entry ends the test before any
			// call is made.
			processLayer = Int32.Parse(getInput());
			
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
			
			// Boolean.Parse accepts only "true" or "false" in any letter case, ignoring
			// surrounding whitespace. Entries such as "1" or "yes" throw FormatException.
			Console.Write(fillWithSpace("assignSerialNumbers (bool): "));
			assignSerialNumbers = Boolean.Parse(getInput());
			
			Console.Write(fillWithSpace("bookSerialNumbers (bool): "));
			bookSerialNumbers = Boolean.Parse(getInput());
			
			Console.Write(fillWithSpace("activateSetup (bool): "));
			activateSetup = Boolean.Parse(getInput());
			
			// The count typed here decides how many record prompts follow. For example, 3 gives 3
			// × 5 = 15 field prompts, and 0 gives an empty array and skips the loop. A negative
			// count makes the array creation below throw OverflowException.
			Console.Write(fillWithSpace("Enter size for serialNumbers: "));
			int serialNumbersSize = Int32.Parse(getInput());
			serialNumbers = new SmtSerialNo[serialNumbersSize];
			for (int __i = 0; __i < serialNumbersSize; __i++)
			{
				// Each element is created here before its fields are set, so every slot holds its
				// own record filled from the prompts that follow.
				serialNumbers[__i] = new SmtSerialNo();
				Console.Write(fillWithSpace("serialNumbers[" + __i + "] .serialNumber (String): "));
				serialNumbers[__i].serialNumber = getInput();
				
				Console.Write(fillWithSpace("serialNumbers[" + __i + "] .serialNumberPosition (int): "));
				serialNumbers[__i].serialNumberPosition = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("serialNumbers[" + __i + "] .serialNumberState (int): "));
				serialNumbers[__i].serialNumberState = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("serialNumbers[" + __i + "] .validationFlag (int): "));
				serialNumbers[__i].validationFlag = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("serialNumbers[" + __i + "] .processFlag (int): "));
				serialNumbers[__i].processFlag = Int32.Parse(getInput());
			}
			
			Console.Write(fillWithSpace("Enter size for events: "));
			// Each event takes nineteen prompts, so a count of 2 means 2 × 19 = 38 further lines
			// before the placement count is asked.
			int eventsSize = Int32.Parse(getInput());
			events = new SmtEvent[eventsSize];
			for (int __i = 0; __i < eventsSize; __i++)
			{
				events[__i] = new SmtEvent();
				Console.Write(fillWithSpace("events[" + __i + "] .eventId (int): "));
				events[__i].eventId = Int32.Parse(getInput());
				
				// eventDate is parsed as a 64-bit integer, so an entry such as 3000000000 is
				// accepted here, where Int32.Parse would overflow.
				Console.Write(fillWithSpace("events[" + __i + "] .eventDate (long): "));
				events[__i].eventDate = Int64.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .validationFlag (int): "));
				events[__i].validationFlag = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .processFlag (int): "));
				events[__i].processFlag = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .position (String): "));
				events[__i].position = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .feederBank (String): "));
				events[__i].feederBank = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .feederId (String): "));
				events[__i].feederId = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .placementId (int): "));
				events[__i].placementId = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .qtyRemain (int): "));
				events[__i].qtyRemain = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .qtyPlaced (int): "));
				events[__i].qtyPlaced = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .qtyWasted (int): "));
				events[__i].qtyWasted = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .materialBinNumber (String): "));
				events[__i].materialBinNumber = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .createMaterialBin (bool): "));
				events[__i].createMaterialBin = Boolean.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .partNumber (String): "));
				events[__i].partNumber = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .quantity (double): "));
				// Double.Parse uses the current culture, so the expected decimal separator depends
				// on the machine's settings. Under a culture that uses a comma for decimals and a
				// dot for grouping, "2.5" is read as 25.
				events[__i].quantity = Double.Parse(getInput());
				
				Console.Write(fillWithSpace("events[" + __i + "] .supplier (String): "));
				events[__i].supplier = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .lotNumber (String): "));
				events[__i].lotNumber = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .dateCode (String): "));
				events[__i].dateCode = getInput();
				
				Console.Write(fillWithSpace("events[" + __i + "] .parentPartNumber (String): "));
				events[__i].parentPartNumber = getInput();
			}
			
			// Placement records are read the same way. Their placementId values are typed
			// separately from events[].placementId, and nothing in this method checks that the two
			// match.
			Console.Write(fillWithSpace("Enter size for placements: "));
			int placementsSize = Int32.Parse(getInput());
			placements = new SmtPlacement[placementsSize];
			for (int __i = 0; __i < placementsSize; __i++)
			{
				placements[__i] = new SmtPlacement();
				Console.Write(fillWithSpace("placements[" + __i + "] .placementId (int): "));
				placements[__i].placementId = Int32.Parse(getInput());
				
				Console.Write(fillWithSpace("placements[" + __i + "] .compName (String): "));
				placements[__i].compName = getInput();
				
				Console.Write(fillWithSpace("placements[" + __i + "] .xPosition (String): "));
				placements[__i].xPosition = getInput();
				
				Console.Write(fillWithSpace("placements[" + __i + "] .yPosition (String): "));
				placements[__i].yPosition = getInput();
				
				Console.Write(fillWithSpace("placements[" + __i + "] .panelPosition (int): "));
				placements[__i].panelPosition = Int32.Parse(getInput());
			}
			
			// These remaining scalars are read only after all three arrays, matching their
			// position after the arrays in the call's argument list.
			Console.Write(fillWithSpace("ignoreContainerProblems (bool): "));
			ignoreContainerProblems = Boolean.Parse(getInput());
			
			Console.Write(fillWithSpace("createWorkOrder (bool): "));
			createWorkOrder = Boolean.Parse(getInput());
			
			Console.Write(fillWithSpace("activateWorkOrder (bool): "));
			activateWorkOrder = Boolean.Parse(getInput());
			
			Console.Write(fillWithSpace("workOrderNumber (String): "));
			workOrderNumber = getInput();
			
			// cycleTime goes through the same culture-dependent Double.Parse as events[].quantity.
			Console.Write(fillWithSpace("cycleTime (double): "));
			cycleTime = Double.Parse(getInput());
			
			// The arrays are passed by ref, so after this line serialNumbers, events and
			// placements refer to whatever arrays the call leaves in them. Those arrays may differ
			// in length from the counts typed above, or be null, and the printing below reads
			// these post-call values.
			retVal = imsapi.smtConsumption(sessionContext, stationNumber, processLayer, lineName, setupName, productName, bomVersion, placementRecipe, assignSerialNumbers, bookSerialNumbers, activateSetup, ref serialNumbers, ref events, ref placements, ignoreContainerProblems, createWorkOrder, activateWorkOrder, workOrderNumber, cycleTime);
			// Any return code other than RC_OK is reported only through printErrorText, and none
			// of the arrays is printed in that case.
			if (retVal != IMSApi.RC_OK)
				printErrorText(retVal);
			else
			{
				Console.WriteLine();
				// Only RC_OK reaches this branch, so the printed result value is always that
				// constant.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + retVal + ">");
				// The null test sits in the loop condition, so a null array produces no lines
				// instead of a NullReferenceException. Each field prints on its own line with its
				// value in angle brackets, so an empty or null string shows as <>.
				for (int __i = 0; serialNumbers != null && __i < serialNumbers.Length; __i++)
				{
					Console.WriteLine(fillWithSpace("serialNumbers[" + __i + "].serialNumber: ") + "<" + serialNumbers[__i].serialNumber + ">");
					Console.WriteLine(fillWithSpace("serialNumbers[" + __i + "].serialNumberPosition: ") + "<" + serialNumbers[__i].serialNumberPosition + ">");
					Console.WriteLine(fillWithSpace("serialNumbers[" + __i + "].serialNumberState: ") + "<" + serialNumbers[__i].serialNumberState + ">");
					Console.WriteLine(fillWithSpace("serialNumbers[" + __i + "].validationFlag: ") + "<" + serialNumbers[__i].validationFlag + ">");
					Console.WriteLine(fillWithSpace("serialNumbers[" + __i + "].processFlag: ") + "<" + serialNumbers[__i].processFlag + ">");
				}
				
				// Events print with the same null guard, all nineteen fields in the order they
				// were prompted for.
				for (int __i = 0; events != null && __i < events.Length; __i++)
				{
					Console.WriteLine(fillWithSpace("events[" + __i + "].eventId: ") + "<" + events[__i].eventId + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].eventDate: ") + "<" + events[__i].eventDate + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].validationFlag: ") + "<" + events[__i].validationFlag + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].processFlag: ") + "<" + events[__i].processFlag + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].position: ") + "<" + events[__i].position + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].feederBank: ") + "<" + events[__i].feederBank + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].feederId: ") + "<" + events[__i].feederId + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].placementId: ") + "<" + events[__i].placementId + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].qtyRemain: ") + "<" + events[__i].qtyRemain + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].qtyPlaced: ") + "<" + events[__i].qtyPlaced + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].qtyWasted: ") + "<" + events[__i].qtyWasted + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].materialBinNumber: ") + "<" + events[__i].materialBinNumber + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].createMaterialBin: ") + "<" + events[__i].createMaterialBin + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].partNumber: ") + "<" + events[__i].partNumber + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].quantity: ") + "<" + events[__i].quantity + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].supplier: ") + "<" + events[__i].supplier + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].lotNumber: ") + "<" + events[__i].lotNumber + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].dateCode: ") + "<" + events[__i].dateCode + ">");
					Console.WriteLine(fillWithSpace("events[" + __i + "].parentPartNumber: ") + "<" + events[__i].parentPartNumber + ">");
				}
				
				// Placements print last, with the same null guard and their five fields in input
				// order.
				for (int __i = 0; placements != null && __i < placements.Length; __i++)
				{
					Console.WriteLine(fillWithSpace("placements[" + __i + "].placementId: ") + "<" + placements[__i].placementId + ">");
					Console.WriteLine(fillWithSpace("placements[" + __i + "].compName: ") + "<" + placements[__i].compName + ">");
					Console.WriteLine(fillWithSpace("placements[" + __i + "].xPosition: ") + "<" + placements[__i].xPosition + ">");
					Console.WriteLine(fillWithSpace("placements[" + __i + "].yPosition: ") + "<" + placements[__i].yPosition + ">");
					Console.WriteLine(fillWithSpace("placements[" + __i + "].panelPosition: ") + "<" + placements[__i].panelPosition + ">");
				}
			}
		}
		
	}

}
