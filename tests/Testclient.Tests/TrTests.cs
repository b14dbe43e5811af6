/*
 * Tests for serial-number handout and assignment, state and result bookings, history, merges
 * checked against the bill of materials, quantities and PAA checks. Each test sends one scripted
 * session through Run and matches fragments of the normalized output; one test also matches the
 * exact tail of the transcript. Tests create their serial numbers first, with Assign or a direct
 * assignment call, because later calls in the same script read the state left by earlier ones.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class TrTests {
        private static string Assign(string workOrder, string part, string serialNumber) {
            return "trAssignSerialNumberForProductOrWorkOrder\n1000\n" + workOrder + "\n" + part + "\n\n\n\n0\n1\n" + serialNumber + "\n1\n\n0\n";
        }

        /// <summary>
        /// Uploads at station 1000 with state 1 for one serial number. It sends a book date and the
        /// measurement rows in measures (a value count, then name-value pairs), plus failure F10-1
        /// and slip S-1. The slip shows up later as failureSlipDataResultValues S-1.
        /// </summary>
        private static string Results(string serialNumber, string measures, long bookDate) {
            return "trUploadFailureAndResultData\n1000\n0\n" + serialNumber + "\n1\n1\n0\n2\n" + bookDate + "\n2\nMEASUREMENT_NAME\nMEASURE_VALUE\n" + measures + "1\nFAILURE_CODE\n1\nF10-1\n1\nSLIP\n1\nS-1\n";
        }

        [Fact]
        public void SerialNumbersAreHandedOutAssignedSwitchedAndReported() {
            // Activating WO-999 fails while WO-100 succeeds. The handed-out numbers are assigned
            // to PANEL-1, and then NEW-1 is switched in at SN00000001's position, after which
            // SN00000001 no longer resolves. NEW-1 gets a state booking with cycle time 0.1. SN-A,
            // booked at position -1, carries one state row per position: 0 for position 1 and 1
            // for position 2.
            Result run = Run(LOGIN
                + "trActivateWorkOrder\n1000\nWO-100\n\n\n0\n1\n"
                + "trActivateWorkOrder\n1000\nWO-999\n\n\n0\n1\n"
                + "trGetNextSerialNumber\n1000\nWO-100\n\n2\n"
                + "trGetNextSerialNumber\n1000\nWO-100\n\n1\n"
                + "trAssignSerialNumberForProductOrWorkOrder\n1000\nWO-100\n\n\nPANEL-1\n\n0\n2\nSN00000001\n1\n\nSN00000002\n2\n\n0\n"
                + "trAssignSerialNumberForProductOrWorkOrder\n1000\nWO-100\n\n\n\n\n0\n1\nSN00000001\n1\n\n0\n"
                + "trGetSerialNumberBySerialNumberRef\n1000\nSN00000002\n\n"
                + "trSwitchSerialNumber\n1000\nPANEL-1\n\n2\n0\nNEW-1\n1\nSN00000001\n0\n1\nNEW-2\n9\n\n0\n"
                + "trGetSerialNumberBySerialNumberRef\n1000\nPANEL-1\n\n"
                + "trGetSerialNumberInfo\n1000\nNEW-1\n1\n3\nWORK_ORDER_NUMBER\nPART_DESC\nSERIAL_NUMBER_OLD\n"
                + "trGetSerialNumberInfo\n1000\nSN00000001\n1\n0\n"
                + "trUploadState\n1000\n0\nNEW-1\n1\n0\n0\n100\n0.1\n0\n0\n"
                + "trCheckSerialNumberState\n1000\n0\n1\nNEW-1\n1\n3\nSERIAL_NUMBER\nSERIAL_NUMBER_STATE\nLAST_STATION_NUMBER\n"
                + "trGetSerialNumberUploadInfo\n1000\n0\nNEW-1\n1\n1\n3\nSTATION_NUMBER\nSERIAL_NUMBER_STATE\nCYCLE_TIME\n"
                + "trAssignSerialNumberForProductOrWorkOrder\n1000\nWO-100\n\n\n\n\n0\n2\nSN-A\n1\n\nSN-B\n2\n\n0\n"
                + "trUploadState\n1000\n0\nSN-A\n-1\n0\n0\n200\n1\n2\nSERIAL_NUMBER_POS\nSERIAL_NUMBER_STATE\n4\n1\n0\n2\n1\n"
                + "trCheckSerialNumberState\n1000\n0\n1\nSN-A\n1\n1\nSERIAL_NUMBER_STATE\n"
                + "trChangeWorkOrder\n1001\n1\n2\nSTATION_NUMBER\nWORK_ORDER_NUMBER\n"
                + "trGetStationSetting\n1000\n2\nWORK_ORDER_NUMBER\nPART_NUMBER\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("serialNumberArray[0].serialNumber: <SN00000001>\nserialNumberArray[0].serialNumberPos: <1>\nserialNumberArray[0].serialNumberOld: <>\nserialNumberArray[1].serialNumber: <SN00000002>\n", output);
            // The second handout returns SN00000003 even though only the first two numbers are
            // assigned, so each handout moves the counter on.
            Assert.Contains("serialNumberArray[0].serialNumber: <SN00000003>\n", output);
            // Assigning SN00000001 a second time must fail with the already-exists error.
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("serialNumberArray[0].serialNumberAct: <SN00000001>\nserialNumberArray[0].returnCode: <0>\n", output);
            // NEW-2 is asked for at position 9, which PANEL-1 never had, so its row gets a nonzero
            // code while the NEW-1 row gets 0.
            Assert.Contains("serialNumberArray[1].returnCode: <-9>\n", output);
            Assert.Contains("serialNumberArray[0].serialNumber: <NEW-1>\nserialNumberArray[0].serialNumberPos: <1>\nserialNumberArray[0].serialNumberOld: <SN00000001>\n", output);
            Assert.Contains("serialNumberResultValues[0]: <WO-100>\nserialNumberResultValues[1]: <Control board>\nserialNumberResultValues[2]: <SN00000001>\n\n", output);
            // SN00000002 shares the panel with NEW-1 but was never booked, so its state and last
            // station come back empty.
            Assert.Contains("serialNumberStateResultValues[0]: <NEW-1>\nserialNumberStateResultValues[1]: <0>\nserialNumberStateResultValues[2]: <1000>\n"
                + "serialNumberStateResultValues[3]: <SN00000002>\nserialNumberStateResultValues[4]: <>\nserialNumberStateResultValues[5]: <>\n\n", output);
            // The values are station 1000, state 0 and the cycle time 0.1 sent with NEW-1's state
            // upload.
            Assert.Contains("uploadInfoResultValues[0]: <1000>\nuploadInfoResultValues[1]: <0>\nuploadInfoResultValues[2]: <0.1>\n\n", output);
            // The check on SN-A also returns its sibling SN-B, with the states 0 and 1 set per
            // position by the upload.
            Assert.Contains("serialNumberStateResultValues[0]: <0>\nserialNumberStateResultValues[1]: <1>\n\n", output);
            Assert.Contains("workorderResultValues[0]: <1000>\nworkorderResultValues[1]: <WO-100>\n\n", output);
            Assert.Contains("stationSettingResultValues[0]: <WO-100>\nstationSettingResultValues[1]: <P-100>\n\n", output);
            // The two does-not-exist errors come from activating WO-999 and from the info query on
            // the switched-out SN00000001.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The object does not exist.>").Count);
        }

        [Fact]
        public void BookingsFailuresMeasurementsAndTestPlansMakeTheHistory() {
            // SN-X is booked before it exists, which gives the does-not-exist error. SN-1 then
            // gets four bookings, dated 100 to 400, of four kinds: state, failure and result,
            // result with recipe, and test plan. The recipe V1 created in between holds CURRENT
            // with limits 0 and 0.5 for part P-100.
            Result run = Run(LOGIN + Assign("WO-100", "", "SN-1")
                + "trUploadState\n1000\n0\nSN-X\n1\n0\n0\n100\n1.5\n0\n0\n"
                + "trUploadState\n1000\n0\nSN-1\n1\n0\n0\n100\n1.5\n0\n0\n"
                + Results("SN-1", "2\nVOLTAGE\n5.0\n", 200)
                + "mdaCreateRecipe\n1000\nV1\nlimits\n0\ntrue\n100\n0\n1\nPART_NUMBER\nP-100\n3\nMEASUREMENT_NAME\nLOWER_LIMIT\nUPPER_LIMIT\n3\nCURRENT\n0\n0.5\n"
                + "trUploadResultDataAndRecipe\n1000\n0\n1\nSN-1\n1\n0\n0\n300\n1\n0\n2\nMEASUREMENT_NAME\nMEASURE_VALUE\n4\nCURRENT\n0.7\nVOLTAGE\n5\n"
                + "trUploadTestplanResult\n1000\nSN-1\n1\n400\n1\nWORKSTEP\n1\nT1\n2\nMEASUREMENT_NAME\nMEASURE_VALUE\n2\nTEMP\n40\n1\nFAILURE_CODE\n1\nF20-1\n0\n0\n0\n0\n"
                + "trGetSerialNumberHistoryData\n1000\nSN-1\n1\n0\n0\n0\n3\nBOOK_DATE\nSERIAL_NUMBER_STATE\nBOOKING_TYPE\n1\nFAILURE_CODE\n1\nSLIP\n2\nMEASUREMENT_NAME\nMEASURE_VALUE\n"
                + "smtSerialNumberCheckIn\n1000\n1\nSERIAL_NUMBER\n2\nSN-1\nSN-X\n1\nEVENT\n1\nCHECKIN\n1\nSERIAL_NUMBER_STATE\n1\nMEASUREMENT_NAME\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The object does not exist.>", output);
            Assert.Contains("resultValues[0]: <-13>\nresultValues[1]: <-9>\n\n", output);
            // History rows come in book date order, each with its booking type, and the test-plan
            // row has an empty state. The header's lastReportDate 400 is the date of the last
            // booking. Measurement values keep the text they were uploaded with, so VOLTAGE
            // appears as 5.0 in one booking and 5 in another.
            Assert.Contains("bookingResultValues[0]: <100>\nbookingResultValues[1]: <0>\nbookingResultValues[2]: <STATE>\n"
                + "bookingResultValues[3]: <200>\nbookingResultValues[4]: <1>\nbookingResultValues[5]: <FAILURE_AND_RESULT>\n"
                + "bookingResultValues[6]: <300>\nbookingResultValues[7]: <0>\nbookingResultValues[8]: <RESULT_AND_RECIPE>\n"
                + "bookingResultValues[9]: <400>\nbookingResultValues[10]: <>\nbookingResultValues[11]: <TESTPLAN>\n"
                + "failureDataResultValues[0]: <F10-1>\nfailureDataResultValues[1]: <F20-1>\nfailureSlipDataResultValues[0]: <S-1>\n"
                + "measureDataResultValues[0]: <VOLTAGE>\nmeasureDataResultValues[1]: <5.0>\nmeasureDataResultValues[2]: <CURRENT>\nmeasureDataResultValues[3]: <0.7>\n"
                + "measureDataResultValues[4]: <VOLTAGE>\nmeasureDataResultValues[5]: <5>\nmeasureDataResultValues[6]: <TEMP>\nmeasureDataResultValues[7]: <40>\n"
                + "workOrderNumber: <WO-100>\npartNumber: <P-100>\ncustomerPartNumber: <CUST-77>\npartDesc: <Control board>\nquantity: <50>\nlastReportDate: <400>\nlotNumber: <>\nisLocked: <0>\n", output);
            // The check-in returns 0 for SN-1 and a nonzero code for the unknown SN-X, and lists
            // CURRENT from the recipe.
            Assert.Contains("serialNoCheckResultValues[0]: <0>\nserialNoCheckResultValues[1]: <-9>\nlogInfoResultValues[0]: <0>\nserialNumberStateResultValues[0]: <0>\nrecipeResultValues[0]: <CURRENT>\n\n", output);
        }

        [Fact]
        public void PartsAreMergedResolvedCheckedAgainstTheBomAndUnmerged() {
            // SN-1 and SN-5 belong to WO-100, SUB-1 and SUB-2 are C-100 parts, and SUB-3 is a
            // P-200 part. trVerifyMergeProduct with SUB-3 gives the differs-from-stored error.
            // SUB-1 is merged twice, so the second merge hits the already-exists error. SUB-1 is
            // also removed twice, so the second removal hits does-not-exist, and the final listing
            // for SN-1 is empty.
            Result run = Run(LOGIN + "trAssignSerialNumberForProductOrWorkOrder\n1000\nWO-100\n\n\n\n\n0\n2\nSN-1\n1\n\nSN-5\n2\n\n0\n"
                + Assign("", "C-100", "SUB-1") + Assign("", "C-100", "SUB-2") + Assign("", "P-200", "SUB-3")
                + "trVerifyMerge\n1000\nSUB-1\n1\nSN-1\n1\n0\n"
                + "trVerifyMerge\n1000\nSUB-3\n1\nSN-1\n1\n0\n"
                + "trVerifyMergeProduct\n1000\nP-100\n0\n\nSUB-1\n0\n"
                + "trVerifyMergeProduct\n1000\nP-100\n0\n\nSUB-3\n0\n"
                + "trMergeParts\n1000\n0\n0\nSN-1\n1\nSUB-1\n1\n"
                + "trMergeParts\n1000\n0\n0\nSN-1\n1\nSUB-1\n1\n"
                + "trGetMergeParts\n1000\nSUB-1\n1\n1\n0\n2\nSERIAL_NUMBER_MASTER\nLEVEL\n"
                + "trCheckMergedPartsForSerialNumberComplete\n1000\nSN-1\n1\n0\n1\n4\nSERIAL_NUMBER\nCOMP_NAME\nSERIAL_NUMBER_SLAVE\nERROR_CODE\n"
                + "trCheckMergedPartsForSerialNumber\n1000\n1\nSERIAL_NUMBER_MASTER\nSN-1\n2\nSERIAL_NUMBER_SLAVE\nCOMP_NAME\n"
                + "trActivateWorkOrder\n1000\nWO-100\n\n\n0\n1\n"
                + "trAssignSerialNumberMergeAndUploadState\n1000\n0\nSN-2\n1\n1\nSN-2\n1\n\nSUB-2\n1\n0\n0\n"
                + "trGetMergeParts\n1000\nSN-2\n1\n0\n0\n1\nSERIAL_NUMBER_SLAVE\n"
                + "trCheckSerialNumberState\n1000\n0\n0\nSN-2\n1\n1\nSERIAL_NUMBER_STATE\n"
                + "trRemoveMergeParts\n1000\n0\nSUB-1\n1\nwrong part\n"
                + "trRemoveMergeParts\n1000\n0\nSUB-1\n1\nwrong part\n"
                + "trGetMergeParts\n1000\nSN-1\n1\n0\n0\n1\nSERIAL_NUMBER_SLAVE\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("serialNumberStateDataArray[0].serialNumberSlave: <SUB-1>\nserialNumberStateDataArray[0].serialNumberSlavePos: <1>\nserialNumberStateDataArray[0].state: <0>\n", output);
            Assert.Contains("serialNumberStateDataArray[0].serialNumberSlave: <SUB-3>\nserialNumberStateDataArray[0].serialNumberSlavePos: <1>\nserialNumberStateDataArray[0].state: <-13>\n", output);
            Assert.Contains("errorText: <The value differs from the stored one.>", output);
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("mergePartsResultValues[0]: <SN-1>\nmergePartsResultValues[1]: <1>\n\n", output);
            // The completeness check lists each required component for SN-1 and SN-5. Only SN-1's
            // R1 slot is filled, by SUB-1, with code 0; the other three slots have an empty slave
            // and the same nonzero code.
            Assert.Contains("mergePartsResultValues[0]: <SN-1>\nmergePartsResultValues[1]: <R1>\nmergePartsResultValues[2]: <SUB-1>\nmergePartsResultValues[3]: <0>\n"
                + "mergePartsResultValues[4]: <SN-1>\nmergePartsResultValues[5]: <C1>\nmergePartsResultValues[6]: <>\nmergePartsResultValues[7]: <-28>\n"
                + "mergePartsResultValues[8]: <SN-5>\nmergePartsResultValues[9]: <R1>\nmergePartsResultValues[10]: <>\nmergePartsResultValues[11]: <-28>\n"
                + "mergePartsResultValues[12]: <SN-5>\nmergePartsResultValues[13]: <C1>\nmergePartsResultValues[14]: <>\nmergePartsResultValues[15]: <-28>\n\n", output);
            Assert.Contains("mergePartsResultValues[0]: <SUB-1>\nmergePartsResultValues[1]: <R1>\n\n", output);
            // The combined assign, merge and upload call merges SUB-2 into the new SN-2, and the
            // state booked for SN-2 reads 0.
            Assert.Contains("mergePartsResultValues[0]: <SUB-2>\n\n", output);
            Assert.Contains("serialNumberStateResultValues[0]: <0>\n\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // The exact tail pins the empty merge listing for SN-1 after SUB-1's removal, followed
            // by the quit prompt and the shutdown result 0. A call's prompts print back to back on
            // one line, one per answer the script supplies, including the Enter size prompt that
            // takes a table's count.
            Assert.EndsWith("Call function: trGetMergeParts\nstationNumber (String): serialNumber (String): serialNumberPos (String): resolveDirection (int): resolveLevel (int): "
                + "Enter size for mergePartsResultKeys: mergePartsResultKeys[0] (String): \nresult value: <0>\n\n-----\nEnter function name for session <1> (or \"quit\" or \"session\" or \"locale\"):\n\n-----\ncalling imsapiShutdown()\n\nresult value: <0>\n", output);
        }

        [Fact]
        public void QuantitiesAreBookedAndSummedAndStationResultsStored() {
            // Shared prefix for both quantity queries at station 1000; each query appends its own
            // flag, filter table and result keys.
            const string quantities = "trGetProductQuantity\n1000\n0\n";
            Result run = Run(LOGIN
                + "trUploadPmQuantity\n1000\n0\nWO-100\n10\n2\n1\n"
                + "trUploadPmQuantity\n2000\n0\nWO-100\n5\n1\n0\n"
                + "trUploadPmQuantity\n1000\n0\nWO-999\n1\n0\n0\n"
                + quantities + "1\n1\nWORK_ORDER_NUMBER\nWO-100\n0\n4\nPASS_QTY\nFAIL_QTY\nSCRAP_QTY\nTOTAL_QTY\n"
                + quantities + "0\n1\nWORK_ORDER_NUMBER\nWO-100\n0\n1\nTOTAL_QTY\n"
                + "trUploadStationResult\n1000\nP-100\n1\nA\n\nWO-100\n100\n0\n2\nRESULT_NAME\nRESULT_VALUE\n2\nYIELD\n98\n"
                + "trUploadStationResult\n1000\nP-999\n1\nA\n\nWO-100\n100\n0\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Across both stations WO-100 has pass 10 + 5 = 15, fail 2 + 1 = 3, scrap 1 + 0 = 1
            // and total 19.
            Assert.Contains("productQuantityResultValues[0]: <15>\nproductQuantityResultValues[1]: <3>\nproductQuantityResultValues[2]: <1>\nproductQuantityResultValues[3]: <19>\n\n", output);
            // Changing the first flag of the query from 1 to 0 keeps only station 1000's booking:
            // 10 + 2 + 1 = 13.
            Assert.Contains("productQuantityResultValues[0]: <13>\n\n", output);
            Assert.Contains("stationResultValues[0]: <0>\n", output);
            // The two does-not-exist errors come from the WO-999 quantity upload and the P-999
            // station result.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The object does not exist.>").Count);
        }

        [Fact]
        public void PaaJudgesTheUploadedResultsByTheModel() {
            // The first check sees VOLTAGE 5.0 and CURRENT 0.4 and passes. After CURRENT 0.9 is
            // uploaded, the second check fails and names that value. The third check differs only
            // in its last answer, 9, and gets the does-not-exist error.
            Result run = Run(LOGIN + Assign("WO-100", "", "SN-1")
                + Results("SN-1", "4\nVOLTAGE\n5.0\nCURRENT\n0.4\n", 100)
                + "trTestPaa\n1000\nSN-1\n0\n1\n"
                + Results("SN-1", "2\nCURRENT\n0.9\n", 200)
                + "trTestPaa\n1000\nSN-1\n0\n1\n"
                + "trTestPaa\n1000\nSN-1\n0\n9\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("resultPaa: <1>\ninfoText: <PASS>", output);
            Assert.Contains("resultPaa: <0>\ninfoText: <FAIL: CURRENT 0.9 out of limits>", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
        }
    }
}
