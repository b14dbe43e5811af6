/*
 * Drives the test client through material-bin, registration, licence and setup calls. Each test
 * feeds one newline-separated answer script to ProgramRunner.Run and then searches the printed
 * output for expected result blocks. A script starts with the shared login, names a function and
 * answers its prompts in order: station number, then each array as a count followed by its items.
 * It ends with quit. Calls within one run share the program's state, so later expectations depend
 * on the quantities and setups that earlier calls leave behind.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class MlRegSetupTests {
        /// <summary>
        /// Creates three bins with three keys each, so the nine values are read as three rows: MB1
        /// (100) and MB3 (70) for part C-100, and MB2 (50) for C-200. Both the material and the
        /// setup tests put it right after LOGIN.
        /// </summary>
        private const string BINS = "mlCreateNewMaterialBin\n1000\n3\nPART_NUMBER\nMATERIAL_BIN_NUMBER\nQUANTITY\n9\nC-100\nMB1\n100\nC-200\nMB2\n50\nC-100\nMB3\n70\n";

        [Fact]
        public void MaterialIsBookedSplitAndReadWithPurchaseOrdersGoodsReceiptsAndStorages() {
            // The script traces MB1. 100 + 20 − 50 leaves 70, and MB9 is rejected. A −71 booking
            // on 70 is refused. Two splits of 30 leave 10, so a further split of 11 asks for more
            // than remains. The reads at the end see these quantities.
            Result run = Run(LOGIN + BINS
                + "mlUploadMaterialBinBooking\n1000\n2\nMATERIAL_BIN_NUMBER\nQUANTITY\n6\nMB1\n20\nMB1\n-50\nMB9\n1\n"
                + "mlUploadMaterialBinBooking\n1000\n2\nMATERIAL_BIN_NUMBER\nQUANTITY\n2\nMB1\n-71\n"
                + "mlSplitMaterialBin\n1000\nMB1\n1\nQUANTITY\n2\n30\n30\n2\nMATERIAL_BIN_NUMBER\nQUANTITY\n"
                + "mlSplitMaterialBin\n1000\nMB1\n1\nQUANTITY\n1\n11\n0\n"
                + "mlGetMaterialBinData\n1000\n1\nPART_NUMBER\nC-100\n0\n2\nMATERIAL_BIN_NUMBER\nQUANTITY\n"
                + "mlGetPurchaseOrderData\n1000\n1\nPART_NUMBER\nC-200\n1\nPURCHASE_ORDER_NUMBER\n"
                + "mlGetIncomingGoods\n1000\n0\n1\nRECEIPT_NUMBER\n1\nQUANTITY\n"
                + "mlUpdateStorageCell\n1000\n3\nSTORAGE_CELL_NUMBER\nSTORAGE_NUMBER\nSTORAGE_CELL_DESC\n3\nD2\nS2\nDrawer 2\n"
                + "mlUpdateStorageGroup\n1000\n2\nSTORAGE_GROUP_NUMBER\nSTORAGE_GROUP_DESC\n2\nG2\nDry cabinets\n"
                + "mlUpdateStorage\n1000\n2\nSTORAGE_NUMBER\nSTORAGE_DESC\n2\nS2\nMSL cabinet\n2\nPART_NUMBER\nSTORAGE_NUMBER\n2\nC-200\nS2\n"
                + "mlGetStorageData\n1000\n1\nSTORAGE_NUMBER\nS2\n1\nSTORAGE_CELL_DESC\n1\nSTORAGE_GROUP_DESC\n1\nSTORAGE_DESC\n1\nPART_NUMBER\nquit\n");
            // The child process writes Environment.NewLine, so carriage returns are stripped
            // before matching the \n-joined expectations.
            string output = run.Output.Replace("\r", "");
            // In the first booking both MB1 rows succeed and the unknown MB9 gets -9.
            Assert.Contains("materialBinBookingResultValues[0]: <0>\nmaterialBinBookingResultValues[1]: <0>\nmaterialBinBookingResultValues[2]: <-9>\n", output);
            // Booking −71 against MB1's remaining 70 would go below zero, so it is refused with
            // -15.
            Assert.Contains("materialBinBookingResultValues[0]: <-15>\n", output);
            // The split bins get generated numbers, printed as pairs of bin number and quantity.
            Assert.Contains("splitMaterialBinResultValues[0]: <MB000001>\nsplitMaterialBinResultValues[1]: <30>\nsplitMaterialBinResultValues[2]: <MB000002>\nsplitMaterialBinResultValues[3]: <30>\n", output);
            Assert.Contains("errorText: <The quantity is more than remains.>", output);
            // The C-100 filter also returns both split bins, so they keep their source's part
            // number. MB1 shows 70 − 30 − 30 = 10, and the trailing blank line proves that no
            // further row follows.
            Assert.Contains("materialBinResultValues[0]: <MB1>\nmaterialBinResultValues[1]: <10>\nmaterialBinResultValues[2]: <MB3>\nmaterialBinResultValues[3]: <70>\n"
                + "materialBinResultValues[4]: <MB000001>\nmaterialBinResultValues[5]: <30>\nmaterialBinResultValues[6]: <MB000002>\nmaterialBinResultValues[7]: <30>\n\n", output);
            // Purchase orders and goods receipts are never created in the script, so PO-2, GR-1
            // and the 4000/6000 quantities come from data the program loads at start.
            Assert.Contains("purchaseDataResultValues[0]: <PO-2>\nhasMore: <False>", output);
            Assert.Contains("incomingGoodsHeadResultValues[0]: <GR-1>\nincomingGoodsItemResultValues[0]: <4000>\nincomingGoodsItemResultValues[1]: <6000>\nhasMore: <False>", output);
            // The script writes Drawer 2 but never Drawer 1, so the cell list mixes loaded and
            // newly updated cells. The second key set of the storage call assigns C-200 to S2.
            Assert.Contains("storageCellResultValues[0]: <Drawer 1>\nstorageCellResultValues[1]: <Drawer 2>\nstorageGroupResultValues[0]: <Dry cabinets>\n"
                + "storageResultValues[0]: <MSL cabinet>\nstoragePartAssignmentResultValues[0]: <C-200>\n\n", output);
        }

        [Fact]
        public void UsersAreRegisteredAtAStationWithTheirPasswordAndUnregistered() {
            // Registering with a wrong password must fail before the correct password registers
            // the supervisor. After unregistering, the same lookup reports that no object exists.
            Result run = Run(LOGIN
                + "regRegisterUser\n1000\nsupervisor\nbad\n\n"
                + "regRegisterUser\n1000\nsupervisor\nboss\n\n"
                + "regGetRegisteredUser\n1000\n"
                + "regUnregisterUser\n1000\nsupervisor\nboss\n\n"
                + "regGetRegisteredUser\n1000\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <Unknown user or wrong password.>", output);
            // The supervisor's names are not in the input; they come from loaded user data.
            Assert.Contains("userName: <supervisor>\nname: <Weber>\nfirstname: <Jonas>\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
        }

        [Fact]
        public void LicenceCheckAlwaysRefuses() {
            Result run = Run(LOGIN
                + "regCheckLicense\n1000\n1\n0\n0\n"
                + "regCheckLicense\n9999\n0\n2\nMODULE\nKEY\n2\nSMT\n0000-0000\nquit\n");
            // The result line and the error text are matched together, with an optional carriage
            // return because this output is not normalised. A count of 2 means both calls got the
            // same licence refusal, including the one from station 9999 that passes module and key
            // rows.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(run.Output, "result value: <-23>\r?\nerrorText: <There is no licence for this function.>").Count);
        }

        [Fact]
        public void MaterialSetupIsStoredActivatedCheckedAndReplacedForSerialNumbers() {
            // One station setup is built, activated, checked, replaced for SN-1 and extended. It
            // is then read for three serial numbers; SN-3 never gets a setup of its own.
            Result run = Run(LOGIN + BINS
                + "setupUpdateMaterialSetup\n1000\n0\nWO-100\nP-100\nSETUP-A\n2\nSETUP_POSITION\nMATERIAL_BIN_NUMBER\n2\nF1\nMB1\n1\nCOMP_NAME\n1\nR1\n"
                + "setupGetSetupName\n1000\n"
                + "setupStateChange\n1000\n0\nWO-100\n\n0\n1\n"
                + "setupStateChange\n1000\n0\nWO-999\n\n0\n1\n"
                + "setupGetMaterialSetup\n1000\n0\n1\n0\n0\n3\nSETUP_NAME\nSETUP_POSITION\nPART_NUMBER\n1\nCOMP_NAME\n"
                + "setupGetStationSetupDataForMaterialBin\n1000\nMB1\n1\nSETUP_POSITION\n"
                + "setupCheck\n1000\n\n\nWO-100\n0\n0\n1\n"
                + "setupReplaceSetupForSerialNumber\n1000\n0\nSN-1\n1\nC-100\nR1\nMB1\nMB3\n100\n"
                + "setupGetSetupDataBySerialNumber\n1000\nSN-1\n\n\n0\n2\nSETUP_POSITION\nMATERIAL_BIN_NUMBER\n"
                + "setupCheck\n1000\nSN-1\n\nWO-100\n0\n0\n0\n"
                + "setupUpdateMaterialSetup\n1000\n0\nWO-100\nP-100\nSETUP-A\n2\nSETUP_POSITION\nPART_NUMBER\n2\nF2\nC-200\n0\n0\n"
                + "setupChangeSetupForSerialNumber\n1000\n1\nSERIAL_NUMBER\n1\nSN-2\n2\nPART_NUMBER\nMATERIAL_BIN_NUMBER\n6\nC-100\nMB3\nC-200\nMB2\nC-999\nMB2\n2\nPART_NUMBER\nRESULT_CODE\n"
                + "setupGetSetupDataBySerialNumber\n1000\nSN-2\n\n\n0\n1\nMATERIAL_BIN_NUMBER\n"
                + "setupGetSetupDataBySerialNumber\n1000\nSN-3\n\n\n0\n1\nMATERIAL_BIN_NUMBER\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("setupName: <SETUP-A>", output);
            // This is expected from activating WO-999, a work order nothing in the script creates.
            Assert.Contains("errorText: <The object does not exist.>", output);
            // Part C-100 is never entered for F1; it is taken from bin MB1.
            Assert.Contains("setupResultValues[0]: <SETUP-A>\nsetupResultValues[1]: <F1>\nsetupResultValues[2]: <C-100>\ncomponentResultValues[0]: <R1>\n\n", output);
            Assert.Contains("setupResultValues[0]: <F1>\n\n", output);
            // The first check lists C-200 first, though at that point only MB1 (C-100) is set up.
            Assert.Contains("workorderNumber: <WO-100>\nproductNumber: <P-100>\nplacementName: <SETUP-A>\nsetupActive: <1>\ncheckSetupDataArray[0].partNumber: <C-200>\n", output);
            Assert.Contains("checkSetupDataArray[0].returnCode: <-24>\n\n", output);
            Assert.Contains("setupResultValues[0]: <F1>\nsetupResultValues[1]: <MB3>\n\n", output);
            // After the replacement, SN-1's check shows MB3 with its actual 70, not the 100 passed
            // to the replace call.
            Assert.Contains("checkSetupDataArray[0].partNumber: <C-100>\ncheckSetupDataArray[0].parentPartNumber: <P-100>\ncheckSetupDataArray[0].compName: <R1>\ncheckSetupDataArray[0].materialBinNumber: <MB3>\n"
                + "checkSetupDataArray[0].materialBinQtyActual: <70>\n", output);
            // Rows are read as part/bin pairs, six values for two keys giving three rows. C-999
            // gets -9, while the two known parts get 0.
            Assert.Contains("setupChangeResultValues[0]: <C-100>\nsetupChangeResultValues[1]: <0>\nsetupChangeResultValues[2]: <C-200>\nsetupChangeResultValues[3]: <0>\n"
                + "setupChangeResultValues[4]: <C-999>\nsetupChangeResultValues[5]: <-9>\n", output);
            // This matches the whole prompt echo of the SN-2 read, which relies on ProgramRunner
            // cutting the prompt padding to single spaces. The two blank answers leave part number
            // and location empty.
            Assert.Contains("Call function: setupGetSetupDataBySerialNumber\nstationNumber (String): serialNumber (String): partNumber (String): location (String): level (int): "
                + "Enter size for setupResultKeys: setupResultKeys[0] (String): \nresult value: <0>\nsetupResultValues[0]: <MB3>\nsetupResultValues[1]: <MB2>\n\n", output);
            // SN-3 has no setup of its own, yet it gets MB1 and an empty value. These match the
            // station positions F1 (bin MB1) and F2 (part only), which implies the second update
            // added F2 rather than replacing F1. The output must end with the quit prompt and a
            // shutdown result of 0.
            Assert.EndsWith("setupResultValues[0]: <MB1>\nsetupResultValues[1]: <>\n\n-----\nEnter function name for session <1> (or \"quit\" or \"session\" or \"locale\"):\n\n-----\ncalling imsapiShutdown()\n\nresult value: <0>\n", output);
        }

        [Fact]
        public void PreSetupIsCreatedChangedGivenPositionsFoundAndDetailed() {
            // Creation takes header, consumer and section sets, each as keys then values, and
            // returns ID 1, which later calls use to find PS-1.
            Result run = Run(LOGIN
                + "setupCreatePreSetup\n1000\n1\nPRESETUP_NAME\nPS-1\n2\nCONSUMER\nLINE_NUMBER\n2\nTABLE-1\nL1\n1\nSECTION\n2\nS1\nS2\n2\nPRESETUP_ID\nPRESETUP_NAME\n1\nCONSUMER\n1\nSECTION\n"
                + "setupUpdatePreSetup\n1000\n1\nPRESETUP_NAME\nPS-1\n1\nPRESETUP_STATE\nREADY\n0\n0\n1\nSECTION\n1\nS3\n"
                + "setupUpdatePreSetup\n1000\n1\nPRESETUP_NAME\nPS-9\n0\n0\n0\n0\n0\n"
                + "setupUpdatePreSetupPosition\n1000\n1\nPRESETUP_ID\n1\n2\nSETUP_POSITION\nSECTION\n2\nP1\nS1\n2\nSETUP_POSITION\nPART_NUMBER\n2\nP1\nC-100\n"
                + "setupSearchPreSetup\n1000\n1\nPRESETUP_STATE\nREADY\n1\nPRESETUP_NAME\n1\nCONSUMER\n1\nSECTION\n"
                + "setupGetPreSetupDetails\n1000\n1\nPRESETUP_ID\n1\n1\nPRESETUP_STATE\n1\nLINE_NUMBER\n1\nSECTION\n2\nSETUP_POSITION\nSECTION\n1\nPART_NUMBER\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("presetupHeadResultValues[0]: <1>\npresetupHeadResultValues[1]: <PS-1>\npresetupConsumerResultValues[0]: <TABLE-1>\n"
                + "presetupSectionResultValues[0]: <S1>\npresetupSectionResultValues[1]: <S2>\n\n", output);
            // This comes from updating PS-9, which was never created.
            Assert.Contains("errorText: <The object does not exist.>", output);
            // The search finds PS-1 by state READY, so the first update stored the state. S3 was
            // appended to S1 and S2 rather than replacing them.
            Assert.Contains("presetupHeadResultValues[0]: <PS-1>\npresetupConsumerResultValues[0]: <TABLE-1>\npresetupSectionResultValues[0]: <S1>\n"
                + "presetupSectionResultValues[1]: <S2>\npresetupSectionResultValues[2]: <S3>\n\n", output);
            // Details by ID 1 return LINE_NUMBER L1, the second consumer value given at creation.
            // They also return position P1 in section S1 with component C-100.
            Assert.Contains("presetupHeadResultValues[0]: <READY>\npresetupConsumerResultValues[0]: <L1>\npresetupSectionResultValues[0]: <S1>\npresetupSectionResultValues[1]: <S2>\n"
                + "presetupSectionResultValues[2]: <S3>\npresetupPositionResultValues[0]: <P1>\npresetupPositionResultValues[1]: <S1>\npresetupPositionComponentResultValues[0]: <C-100>\n\n", output);
        }
    }
}
