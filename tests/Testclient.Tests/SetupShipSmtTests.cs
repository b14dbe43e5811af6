/*
 * Checks pre-setup, shipping-lot, child-lot and SMT calls by scripting the test client's prompts
 * and matching the printed results or the program's call log. Two builders, Event and Smt, produce
 * the long, repeated answer blocks of the SMT calls, so each test varies only positions, bins,
 * quantities and lists. State carries across a run: bins created by BINS are consumed, lots change
 * state, and setups made by one call are read by later ones.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class SetupShipSmtTests {
        /// <summary>
        /// The keys come bin-first here, so the six values give MB1 for C-100 with 100 and MB2 for
        /// C-200 with 50.
        /// </summary>
        private const string BINS = "mlCreateNewMaterialBin\n1000\n3\nMATERIAL_BIN_NUMBER\nPART_NUMBER\nQUANTITY\n6\nMB1\nC-100\n100\nMB2\nC-200\n50\n";

        [Fact]
        public void PreSetupGetsPositionsTheMaterialItNeedsAndIsChecked() {
            // PS-1 is created for product P-100 with every other list empty (0). Later calls find
            // it by name or by ID 1.
            Result run = Run(LOGIN + BINS
                + "setupCreatePreSetup\n1000\n2\nPRESETUP_NAME\nPS-1\nPRODUCT_NUMBER\nP-100\n0\n0\n0\n0\n0\n0\n0\n"
                + "setupAttachPreSetup\n1000\n1\nPRESETUP_NAME\nPS-1\n2\nSETUP_POSITION\nMATERIAL_BIN_NUMBER\n4\nF1\nMB1\nF2\nMB2\n1\nSETUP_POSITION\n"
                + "setupAttachPreSetup\n1000\n1\nPRESETUP_NAME\nPS-9\n0\n0\n0\n"
                + "setupGetRequiredMaterialForPreSetup\n1000\n1\nPRESETUP_NAME\nPS-1\n2\nPART_NUMBER\nCOMP_NAME\n1\nALTERNATIVE_PART_NUMBER\n"
                + "setupCheckPreSetup\n1000\n1\nPRESETUP_ID\n1\n1\nPRESETUP_NAME\n1\nMATERIAL_BIN_NUMBER\n0\n"
                + "setupUpdateMaterialSetup\n1000\n0\nWO-100\nP-100\nSETUP-A\n2\nSETUP_POSITION\nMATERIAL_BIN_NUMBER\n2\nF1\nMB1\n0\n0\n"
                + "setupStateChange\n1000\n0\nWO-100\n\n0\n1\n"
                + "setupGetSetupDataBySerialNumberRef\n1000\n2\nSERIAL_NUMBER\nSN-1\nPART_NUMBER\nC-100\n2\nSETUP_POSITION\nMATERIAL_BIN_NUMBER\n"
                + "setupGetSetupDataBySerialNumberRef\n1000\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("presetupAttachPositionResultValues[0]: <F1>\npresetupAttachPositionResultValues[1]: <F2>\n\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // The required parts, component names and the alternative C-201 are never entered, so
            // they come from loaded product data for P-100.
            Assert.Contains("presetupMaterialResultValues[0]: <C-100>\npresetupMaterialResultValues[1]: <R1>\npresetupMaterialResultValues[2]: <C-200>\npresetupMaterialResultValues[3]: <C1>\n"
                + "presetupMaterialAlternativeResultValues[0]: <C-201>\n\n", output);
            // Checking by ID returns the bins attached to F1 and F2.
            Assert.Contains("presetupHeadResultValues[0]: <PS-1>\npresetupPositionResultValues[0]: <MB1>\npresetupPositionResultValues[1]: <MB2>\n\n", output);
            Assert.Contains("setupResultValues[0]: <F1>\nsetupResultValues[1]: <MB1>\n\n", output);
            // This comes from the last call, which passes no keys at all.
            Assert.Contains("errorText: <A required key is missing.>", output);
        }

        [Fact]
        public void ShippingLotIsFilledCompletedSentAndReused() {
            // This block is reused after each state change to read the state and serial count of
            // L-1.
            const string info = "shipGetShippingLotInfo\n1000\n1\nLOT_NUMBER\nL-1\n2\nLOT_STATE\nSERIAL_NUMBER_COUNT\n";
            // L-1 refuses a serial before activation. SN-1 and SN-2 are added and SN-2 is removed,
            // leaving one serial. Completing with 0 fails for being short, while completing with 1
            // succeeds. SN-4 is then refused, and sending and reusing move the lot to SENT and
            // then OPEN.
            Result run = Run(LOGIN
                + "shipAddSerialNumberToShippingLot\n1000\nL-1\nSN-1\n1\n100\n"
                + "shipActivateShippingLotAtKap\n1000\nL-1\n"
                + "shipActivateShippingLotAtKap\n1000\nL-2\n"
                + "shipAddSerialNumberToShippingLot\n1000\nL-1\nSN-1\n1\n100\n"
                + "shipAddSerialNumberToShippingLot\n1000\nL-1\nSN-2\n1\n100\n"
                + "shipCheckSerialNumberAddToShippingLot\n1000\nL-2\nSN-1\n1\n"
                + "shipCheckSerialNumberAddToShippingLot\n1000\nL-2\nSN-3\n1\n"
                + "shipCheckSerialNumberFromShippingLot\n1000\nL-1\nSN-2\n1\n"
                + "shipGetSerialNumberDataForShippingLot\n1000\nL-1\n1\nSERIAL_NUMBER\n"
                + "shipGetLotFromSerialNumber\n1000\nSN-2\n1\n2\nLOT_NUMBER\nPART_NUMBER\n"
                + "shipRemoveSerialNumberFromShippingLot\n1000\nL-1\nSN-2\n1\n200\n"
                + "shipCompleteLot\n1000\nL-1\n0\n300\n"
                + "shipCompleteLot\n1000\nL-1\n1\n300\n" + info
                + "shipAddSerialNumberToShippingLot\n1000\nL-1\nSN-4\n1\n100\n"
                + "shipSendLot\n1000\nL-1\n400\n1\nCARRIER\nUPS\n" + info
                + "shipReuseCompletedShippingLot\n1000\n0\nL-1\n1\nLOT_STATE\n" + info
                + "shipDeactivateShippingLotAtKap\n1000\nL-1\n"
                + "shipDeactivateShippingLotAtKap\n1000\nL-1\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The lot is not active at this station.>", output);
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("serialNumberResultValues[0]: <SN-1>\nserialNumberResultValues[1]: <SN-2>\n\n", output);
            Assert.Contains("lotResultValues[0]: <L-1>\nlotResultValues[1]: <P-100>\n\n", output);
            Assert.Contains("errorText: <The lot holds fewer than its quantity.>", output);
            Assert.Contains("shippingLotResultValues[0]: <COMPLETED>\nshippingLotResultValues[1]: <1>\n\n", output);
            Assert.Contains("errorText: <The lot is not in the state that this needs.>", output);
            Assert.Contains("shippingLotResultValues[0]: <SENT>\nshippingLotResultValues[1]: <1>\n\n", output);
            Assert.Contains("shippingLotResultValues[0]: <OPEN>\n\n", output);
            // The log order shows the client fetches error text right after the -12 check of SN-1,
            // which already sits in L-1. The SN-3 check and the lot check return 0 and are
            // followed directly by the next call.
            Assert.Contains("shipCheckSerialNumberAddToShippingLot returned -12\nimsapiGetErrorText returned 0\nshipCheckSerialNumberAddToShippingLot returned 0\nshipCheckSerialNumberFromShippingLot returned 0", run.Log.Replace("\r", ""));
            // Deactivating L-1 a second time gives -25.
            Assert.Contains("shipDeactivateShippingLotAtKap returned 0\nshipDeactivateShippingLotAtKap returned -25", run.Log.Replace("\r", ""));
        }

        [Fact]
        public void ChildLotsAreAddedListedMovedAndRemovedAndPackagingRulesRead() {
            // L-2 is given to PAL-1 and then to PAL-2; the second parent is refused, so PAL-1
            // lists L-1 and L-2. The script then moves L-2 and the unknown L-3 to PAL-2 and
            // removes L-1 and the already moved L-2 from PAL-1. This leaves PAL-2 with L-2 and
            // PAL-1 empty.
            Result run = Run(LOGIN
                + "shipAddChildLotToParentLot\n1000\nL-1\nPAL-1\n100\n"
                + "shipAddChildLotToParentLot\n1000\nL-2\nPAL-1\n100\n"
                + "shipAddChildLotToParentLot\n1000\nL-2\nPAL-2\n100\n"
                + "shipGetChildLotsForParentLot\n1000\nPAL-1\n1\nLOT_NUMBER\n"
                + "shipMoveChildLots\n1000\n2\nL-2\nL-3\nPAL-1\nPAL-2\n200\n"
                + "shipRemoveChildLots\n1000\nPAL-1\n2\nL-1\nL-2\n300\n"
                + "shipGetChildLotsForParentLot\n1000\nPAL-2\n1\nLOT_NUMBER\n"
                + "shipGetChildLotsForParentLot\n1000\nPAL-1\n1\nLOT_NUMBER\n"
                + "shipGetShippingPrefs\n1000\n2\nP-100\n\n1\n3\nLOT_QUANTITY\nPACKAGING\nUNITS_PER_LAYER\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("childLotResultValues[0]: <L-1>\nchildLotResultValues[1]: <L-2>\n\n", output);
            // Each per-item result gives the child lot as name, the parent as value, and a
            // failCode of 0 or -9.
            Assert.Contains("resultDataArray[0].name: <L-2>\nresultDataArray[0].value: <PAL-2>\nresultDataArray[0].failCode: <0>\n"
                + "resultDataArray[1].name: <L-3>\nresultDataArray[1].value: <PAL-2>\nresultDataArray[1].failCode: <-9>\n", output);
            Assert.Contains("resultArray[0].name: <L-1>\nresultArray[0].value: <PAL-1>\nresultArray[0].failCode: <0>\n"
                + "resultArray[1].name: <L-2>\nresultArray[1].value: <PAL-1>\nresultArray[1].failCode: <-9>\n", output);
            Assert.Contains("childLotResultValues[0]: <L-2>\n\n", output);
            // An empty child list prints result 0 followed directly by the blank line, with no
            // values.
            Assert.Contains("Call function: shipGetChildLotsForParentLot\nstationNumber (String): lotNumberParent (String): Enter size for childLotResultKeys: childLotResultKeys[0] (String): \nresult value: <0>\n\n", output);
            // The packaging values are not in the input; they come from loaded shipping
            // preferences for P-100.
            Assert.Contains("shippingPrefsResultValues[0]: <3>\nshippingPrefsResultValues[1]: <Carton>\nshippingPrefsResultValues[2]: <3>\n\n", output);
        }

        /// <summary>One SmtEvent as the prompts read it.</summary>
        private static string Event(string position, string bin, int placed, int wasted, bool create, string part, int quantity) {
            // Only position, bin, placed, wasted, the create flag, part and quantity vary; the
            // other answers are fixed. With create set to true, the event makes a new bin from
            // part and quantity, as NEW-1 with C-200 and 500 shows.
            return "1\n100\n0\n0\n" + position + "\nB1\nF-" + position + "\n0\n0\n" + placed + "\n" + wasted + "\n" + bin + "\n" + (create ? "true" : "false")
                + "\n" + part + "\n" + quantity + "\nSupplier\nLOT-7\nDC-1\n\n";
        }

        private static string Smt(string function, string serialNumbers, string events, string placements, string workOrder) {
            // Wraps the header and trailer shared by the SMT calls around caller-built lists.
            // serialNumbers, events and placements must each begin with their own count, such as
            // "0\n" for an empty list, because the answers are read strictly in order.
            return function + "\n1000\n0\nL1\nSMT-A\nP-100\n1\nRECIPE-1\ntrue\ntrue\ntrue\n" + serialNumbers + events + placements + "false\ntrue\ntrue\n" + workOrder + "\n12.5\n";
        }

        [Fact]
        public void SmtSetupIsStoredEventsAndSerialNumbersBookedAndBinsConsumed() {
            // The events set MB1 at F1, create NEW-1 at F2 and fail on the unknown MB9.
            // Consumption then takes 10 placed plus 2 wasted from MB1 (100 → 88) and 5 from NEW-1
            // (500 → 495). A second request of 100 at F1 exceeds 88 and is refused, so MB1 stays
            // at 88.
            Result run = Run(LOGIN + BINS
                + "smtSetupData\n1000\n0\n2\nSETUP_NAME\nLINE_NAME\n2\nSMT-A\nL1\n1\nSERIAL_NUMBER\n1\nSN-0\n1\nPOSITION\n1\nF0\n0\n0\n"
                + Smt("smtEventSetup", "0\n", "3\n" + Event("F1", "MB1", 0, 0, false, "", 0) + Event("F2", "NEW-1", 0, 0, true, "C-200", 500) + Event("F3", "MB9", 0, 0, false, "", 0), "0\n", "WO-500")
                + Smt("smtSerialNumberSetup", "2\nSN-1\n1\n0\n0\n0\nSN-2\n2\n0\n0\n0\n", "0\n", "0\n", "WO-500")
                + "smtSerialNumberSetup\n1000\n0\nL1\nSMT-A\nP-100\n1\nRECIPE-1\nfalse\nfalse\nfalse\n1\nSN-0\n1\n0\n0\n0\n0\n0\nfalse\nfalse\nfalse\n\n0\n"
                + "smtSerialNumberCheckIn\n1000\n1\nSERIAL_NUMBER\n1\nSN-2\n0\n0\n2\nWORK_ORDER_NUMBER\nSERIAL_NUMBER_STATE\n0\n"
                + Smt("smtConsumption", "0\n", "2\n" + Event("F1", "", 10, 2, false, "", 0) + Event("F2", "", 5, 0, false, "", 0), "1\n7\nR1\n10\n20\n1\n", "WO-500")
                + Smt("smtConsumption", "0\n", "1\n" + Event("F1", "", 100, 0, false, "", 0), "0\n", "WO-500")
                + "mlGetMaterialBinData\n1000\n0\n0\n2\nMATERIAL_BIN_NUMBER\nQUANTITY\n"
                + "mdataGetWorkorders\n1000\n1\nWORK_ORDER_NUMBER\nWO-500\n2\nPART_NUMBER\nWORK_ORDER_STATE\n"
                + "smtCheckMaterialBin\n1000\n1\nMATERIAL_BIN_NUMBER\n3\nMB1\nMB2\nMB9\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("smtSetupHeaderResultValues[0]: <0>\nsmtSerialNumberResultValues[0]: <0>\nsmtEventResultValues[0]: <0>\n", output);
            Assert.Contains("events[0].validationFlag: <0>\nevents[0].processFlag: <1>\n", output);
            // MB9 is unknown, so its event gets -9 and is not processed.
            Assert.Contains("events[2].validationFlag: <-9>\nevents[2].processFlag: <0>\n", output);
            Assert.Contains("serialNumbers[1].serialNumber: <SN-2>\nserialNumbers[1].serialNumberPosition: <2>\nserialNumbers[1].serialNumberState: <1>\nserialNumbers[1].validationFlag: <0>\nserialNumbers[1].processFlag: <1>\n", output);
            // The run with its three flags set to false reports SN-0 with state 0.
            Assert.Contains("serialNumbers[0].serialNumber: <SN-0>\nserialNumbers[0].serialNumberPosition: <1>\nserialNumbers[0].serialNumberState: <0>\nserialNumbers[0].validationFlag: <0>\n", output);
            // The check-in returns WO-500, the work order named by the SMT calls, although no
            // separate call created it.
            Assert.Contains("serialNoCheckResultValues[0]: <0>\nserialNumberStateResultValues[0]: <WO-500>\nserialNumberStateResultValues[1]: <1>\n\n", output);
            Assert.Contains("events[0].qtyRemain: <88>\n", output);
            Assert.Contains("events[0].validationFlag: <-15>\n", output);
            Assert.Contains("materialBinResultValues[0]: <MB1>\nmaterialBinResultValues[1]: <88>\nmaterialBinResultValues[2]: <MB2>\nmaterialBinResultValues[3]: <50>\n"
                + "materialBinResultValues[4]: <NEW-1>\nmaterialBinResultValues[5]: <495>\n\n", output);
            // WO-500 exists and is ACTIVE without a separate creation call, so the SMT calls are
            // expected to have created it.
            Assert.Contains("mdataGetWorkordersResultValues[0]: <P-100>\nmdataGetWorkordersResultValues[1]: <ACTIVE>\n", output);
            // MB1 is set up at F1 and passes. MB2 exists but was never set at a position and gets
            // -24. MB9 does not exist and gets -9.
            Assert.Contains("materialBinResultValues[0]: <0>\nmaterialBinResultValues[1]: <-24>\nmaterialBinResultValues[2]: <-9>\n\n", output);
        }
    }
}
