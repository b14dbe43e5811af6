/*
 * Tests for process statistics, station results, serial-number pools, routing, merges, panels and
 * order clusters. Each test runs as one scripted session through Run and is checked against text
 * fragments of the output. The two helpers build the most repeated calls: assigning a single
 * serial number, and uploading results with a failure. This lets each test first create the serial
 * numbers that its later calls refer to. Queries run after the bookings they read, so the order of
 * the concatenated strings matters.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class TrPoolRouteTests {
        /// <summary>
        /// Assigns exactly one serial number, at position 1, to either a work order or a part
        /// number. The caller passes an empty string for the one not used, as in Assign("",
        /// "C-100", "SUB-1") for a component.
        /// </summary>
        private static string Assign(string workOrder, string part, string serialNumber) {
            return "trAssignSerialNumberForProductOrWorkOrder\n1000\n" + workOrder + "\n" + part + "\n\n\n\n0\n1\n" + serialNumber + "\n1\n\n0\n";
        }

        private static string Results(string station, string serialNumber, int state, string measures, long bookDate) {
            return "trUploadFailureAndResultData\n" + station + "\n0\n" + serialNumber + "\n1\n" + state + "\n0\n2\n" + bookDate + "\n2\nMEASUREMENT_NAME\nMEASURE_VALUE\n" + measures + "1\nFAILURE_CODE\n1\nF10-1\n0\n0\n";
        }

        [Fact]
        public void ProcessFiguresResultsAndStationResultsAreComputedAndRead() {
            // The first trTestSpa sees a single VOLTAGE value and must fail with too few values.
            // The second runs after three VOLTAGE values (5.0, 5.02, 4.98) and three CURRENT
            // values (0.2, 0.25, 0.22) and reports Cp and Cpk per measurement name.
            Result run = Run(LOGIN + Assign("WO-100", "", "SN-1")
                + Results("1000", "SN-1", 0, "2\nVOLTAGE\n5.0\n", 100)
                + "trTestSpa\n1000\nSN-1\n0\n1\n"
                + Results("1000", "SN-1", 0, "6\nVOLTAGE\n5.02\nCURRENT\n0.2\nCURRENT\n0.25\n", 200)
                + Results("1000", "SN-1", 0, "4\nVOLTAGE\n4.98\nCURRENT\n0.22\n", 300)
                + "trTestSpa\n1000\nSN-1\n0\n1\n"
                + "trGetResultDataForSerialNumber\n1000\n0\nSN-1\n1\n\nCURRENT\n0\n1\n0\n1\nMEASURE_VALUE\n"
                + "trGetResultDataForSerialNumber\n1000\n0\nSN-1\n1\n\nCURRENT\n0\n0\n0\n1\nMEASURE_VALUE\n"
                + "trUploadStationResult\n1000\nP-100\n1\nA\n\nWO-100\n100\n0\n2\nMEASUREMENT_NAME\nRESULT_VALUE\n4\nYIELD\n98\nSCRAP\n2\n"
                + "trUploadStationResult\n1000\nP-100\n1\nA\n\nWO-100\n500\n0\n2\nMEASUREMENT_NAME\nRESULT_VALUE\n2\nYIELD\n97\n"
                + "trUploadStationResult\n1000\nP-100\n2\nA\n\nWO-100\n200\n0\n2\nMEASUREMENT_NAME\nRESULT_VALUE\n2\nYIELD\n96\n"
                + "trUploadStationResult\n1000\nP-100\n1\nB\n\nWO-100\n250\n0\n2\nMEASUREMENT_NAME\nRESULT_VALUE\n2\nYIELD\n95\n"
                + "trGetStationResult\n1000\nWO-100\n\n1\nA\n\n50\n400\n1\nYIELD\n0\n2\nBOOK_DATE\nRESULT_VALUE\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <There are too few values to compute this.>", output);
            Assert.Contains("resultCp: <1>\nresultCpk: <1>\ninfoText: <VOLTAGE: Cp=4.17 Cpk=4.17, CURRENT: Cp=3.31 Cpk=2.96>", output);
            // The two CURRENT reads differ only in one flag after the name. With 1, only the
            // latest value 0.22 comes back; with 0, all three values come back in upload order.
            Assert.Contains("resultDataValues[0]: <0.22>\n\n", output);
            Assert.Contains("resultDataValues[0]: <0.2>\nresultDataValues[1]: <0.25>\nresultDataValues[2]: <0.22>\n\n", output);
            // Of the four station results, only the one booked at 100 is expected. The one at 500
            // lies outside 50 to 400, and the other two differ from the queried 1 and A in their 2
            // or B field.
            Assert.Contains("stationResultValues[0]: <100>\nstationResultValues[1]: <98>\n\n", output);
        }

        [Fact]
        public void SerialNumberPoolsAreFilledIdentifiedChangedEmptiedAndDeleted() {
            // POOL-1 is created twice, so the second call yields the already-exists error. SN-1 is
            // added and later removed. EXT-1 and EXT-2 come in through the table, EXT-3 through
            // the change call, and EXT-1 and EXT-3 are identified. This matches the assigned and
            // identified counts of 3 and 2 expected below.
            Result run = Run(LOGIN + Assign("WO-100", "", "SN-1")
                + "trCreateSerialNumberPool\n1000\nPOOL-1\nFirst pool\nCO-1\ninfo\n0\n"
                + "trCreateSerialNumberPool\n1000\nPOOL-1\nAgain\n\n\n0\n"
                + "trAddSerialNumberToSerialNumberPool\n1000\nSN-1\n1\nPOOL-1\n"
                + "trAddSerialNumberToPool\n1000\nPOOL-1\n2\nSERIAL_NUMBER\nSERIAL_NUMBER_POS\n4\nEXT-1\n1\nEXT-2\n1\n"
                + "trIdentifyPoolSerialNumber\n1000\nEXT-1\n1\nPOOL-1\n"
                + "trChangeSerialNumberPool\n1000\nPOOL-1\n1\nPART_NUMBER\nP-100\n"
                + "trChangePoolSerialNumber\n1000\nPOOL-1\n2\nSERIAL_NUMBER\nLABEL\n4\nEXT-2\nprinted\nEXT-3\nnew\n"
                + "trRemoveSerialNumberFromSerialNumberPool\n1000\nSN-1\n1\nPOOL-1\n"
                + "trIdentifyPoolSerialNumber\n1000\nEXT-3\n1\nPOOL-1\n"
                + "trGetPools\n1000\n\nCO-1\n-1\n1\nSERIAL_NUMBER_POOL_NAME\n"
                + "trGetSerialNumberPoolInfo\n1000\nPOOL-1\n0\n1\nSERIAL_NUMBER_POOL_DESC\n"
                + "trGetPoolSerialNumber\n1000\n\nEXT-2\n\n0\n0\n-1\n0\n2\nSERIAL_NUMBER\nLABEL\n"
                + "trGetPoolSerialNumber\n1000\nPOOL-1\n\n\n0\n1\n1\n0\n1\nSERIAL_NUMBER\n"
                + "trDeleteSerialNumberPool\n1000\nPOOL-1\n"
                + "trGetSerialNumberPoolInfo\n1000\nPOOL-1\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("state: <-1>\npartNumber: <P-100>\nworkOrderNumber: <WO-100>", output);
            Assert.Contains("serialNumberPoolResults[0]: <0>\nserialNumberPoolResults[1]: <0>\n", output);
            Assert.Contains("serialNumberPoolResultValues[0]: <POOL-1>\n\n", output);
            Assert.Contains("poolInfoResultValues[0]: <First pool>\nchangeOrder: <CO-1>\npartNumber: <P-100>\nerpBomIndex: <>\ninfoTxtChangeOrder: <>\ninfoTxtSnrPool: <info>\n"
                + "qtyAssignedSerialNumbers: <3>\nqtyIdentifiedSerialNumbers: <2>\nqtyCOAssignedSerialNumbers: <3>\nsnrPoolState: <0>\nsnrPoolDescription: <First pool>\n", output);
            // Looking up EXT-2 without a pool name returns its pool through
            // outSerialNumberPoolName. The next query names POOL-1 and expects only EXT-1, with
            // hasMore set because more rows remain.
            Assert.Contains("poolSerialNumberResultValues[0]: <EXT-2>\npoolSerialNumberResultValues[1]: <printed>\nhasMore: <False>\noutSerialNumberPoolName: <POOL-1>\n", output);
            Assert.Contains("poolSerialNumberResultValues[0]: <EXT-1>\nhasMore: <True>\n", output);
            // The info query made after trDeleteSerialNumberPool is expected to report that POOL-1
            // no longer exists.
            Assert.Contains("errorText: <The object does not exist.>", output);
        }

        [Fact]
        public void WorkPlanRoutingTestPlansAndSkillsFollowTheBookings() {
            // SN-1 is booked with state 0 at station 1000 and SN-2 with state 1. As a result, the
            // next step for SN-1 moves from workstep 10 at station 1000 to workstep 20 at station
            // 2000. The two serial-number queries for workstep 10 differ only in one 0 turned into
            // -1, which widens the result from SN-1 alone to SN-1 and SN-2.
            Result run = Run(LOGIN + Assign("WO-100", "", "SN-1") + Assign("WO-100", "", "SN-2")
                + "trGetWorkOrderForStation\n2000\n0\n2\nWORK_ORDER_NUMBER\nWORKSTEP\n"
                + "trGetNextProductionStep\n1000\nSN-1\n1\n0\n0\n0\n2\nWORKSTEP\nSTATION_NUMBER\n"
                + "trUploadState\n1000\n0\nSN-1\n1\n0\n0\n100\n1\n0\n0\n"
                + "trUploadState\n1000\n0\nSN-2\n1\n1\n0\n100\n1\n0\n0\n"
                + "trGetNextProductionStep\n1000\nSN-1\n1\n0\n0\n0\n2\nWORKSTEP\nSTATION_NUMBER\n"
                + "trGetSerialNumberForWorkOrderAndWorkstep\n1000\n0\nWO-100\n0\n10\n0\n0\n0\n0\n0\n2\nSERIAL_NUMBER\nWORKSTEP\n"
                + "trGetSerialNumberForWorkOrderAndWorkstep\n1000\n0\nWO-100\n0\n10\n0\n-1\n0\n0\n0\n1\nSERIAL_NUMBER\n"
                + "trGetTestplanData\n2000\nSN-1\n1\n0\n\n0\n1\nVARIABLE\n1\nFAIL_CODE\n1\nATTRIBUTE\n1\nVALUE\n1\nFAIL_CODE\n"
                + "trCheckUserSkill\n1000\n0\noperator\n0\n"
                + "trCheckUserSkill\n1000\n0\nsupervisor\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("workorderResultValues[0]: <WO-100>\nworkorderResultValues[1]: <20>\n\n", output);
            Assert.Contains("productionStepResultValues[0]: <10>\nproductionStepResultValues[1]: <1000>\n\n", output);
            Assert.Contains("productionStepResultValues[0]: <20>\nproductionStepResultValues[1]: <2000>\n\n", output);
            Assert.Contains("serialNumberResultValues[0]: <SN-1>\nserialNumberResultValues[1]: <10>\n\n", output);
            Assert.Contains("serialNumberResultValues[0]: <SN-1>\nserialNumberResultValues[1]: <SN-2>\n\n", output);
            Assert.Contains("varParamResultValues[0]: <VOLTAGE>\nvarFailCodeResultValues[0]: <F20-1>\nattribParamResultValues[0]: <LED>\nattribParamValueResultValues[0]: <GREEN>\nattribFailCodeResultValues[0]: <F20-2>\n", output);
            // These return codes are read from run.Log, not from Output. The operator check
            // returns 0, while the supervisor check returns a nonzero code along with the skill
            // error text.
            Assert.Contains("trCheckUserSkill returned 0\ntrCheckUserSkill returned -30", run.Log.Replace("\r", ""));
            Assert.Contains("errorText: <The user lacks a skill that the station needs.>", output);
        }

        [Fact]
        public void ActivitiesFailuresRepairsAndMergesAreBookedAndListed() {
            // SUB-1 is a C-100 part and SUB-3 is a P-200 part. The three merge simulations against
            // SN-1 therefore expect separate codes for SUB-3 and for the never-assigned NEW, and 0
            // for SUB-1. Only SUB-1 is then merged, so the failure upload for merged parts accepts
            // SUB-1 and rejects SUB-3. F30 becomes SUB-1's only top failure.
            Result run = Run(LOGIN + Assign("WO-100", "", "SN-1") + Assign("", "C-100", "SUB-1") + Assign("", "P-200", "SUB-3")
                + "trUploadActivity\n1000\n0\nSN-1\n1\n0\n0\n100\n1\n1\nACTIVITY\n1\nCLEAN\n"
                + "trGetSerialNumberActivityUploadInfo\n1000\nSN-1\n1\n0\n2\nACTIVITY\nBOOK_DATE\n"
                + Results("1000", "SN-1", 1, "0\n", 200) + Results("2000", "SN-1", 1, "0\n", 300)
                + "trGetTopFailures\n1000\n0\n2\nFAILURE_CODE\nFAILURE_COUNT\n"
                + "trGetCapturedRepairHistoryData\n1000\n0\n1\nSTATION_NUMBER\n2000\n1\nBOOK_DATE\n0\n"
                + "trSimulateMerge\n1000\nSN-1\n1\n\nSUB-3\n1\n\n1\nERROR_CODE\n"
                + "trSimulateMerge\n1000\nSN-1\n1\n\nNEW\n1\n\n1\nERROR_CODE\n"
                + "trSimulateMerge\n1000\nSN-1\n1\n\nSUB-1\n1\n\n1\nERROR_CODE\n"
                + "trMergeParts\n1000\n0\n0\nSN-1\n1\nSUB-1\n1\n"
                + "trUploadFailuresForMergedParts\n1000\n1\nSERIAL_NUMBER\nSN-1\n1\nSERIAL_NUMBER_SLAVE\n2\nSUB-1\nSUB-3\n1\nFAILURE_CODE\n1\nF30\n"
                + "trGetTopFailures\n1000\n1\nSERIAL_NUMBER\nSUB-1\n2\nFAILURE_CODE\nFAILURE_COUNT\n"
                + "trRemoveMergeParts\n1000\n0\nSUB-1\n1\nrework\n"
                + "trGetMergeHistory\n1000\n1\nSERIAL_NUMBER_SLAVE\nSUB-1\n2\nACTION\nTEXT_INFO\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("activityDataResultValues[0]: <CLEAN>\nactivityDataResultValues[1]: <100>\n\n", output);
            // F10-1 counts 2 because both Results calls book it.
            Assert.Contains("topFailuresResultValues[0]: <F10-1>\ntopFailuresResultValues[1]: <2>\n\n", output);
            // The repair history filtered to station 2000 returns book date 300, from the only
            // Results call made at that station.
            Assert.Contains("failureDataResultValues[0]: <300>\n\n", output);
            Assert.Contains("simulateMergeResultValues[0]: <-13>\n", output);
            Assert.Contains("simulateMergeResultValues[0]: <-9>\n", output);
            Assert.Contains("simulateMergeResultValues[0]: <0>\n", output);
            Assert.Contains("uploadSlaveSerialNumberResults[0]: <0>\nuploadSlaveSerialNumberResults[1]: <-9>\nuploadFailuresForSlaveSerialNumberResults[0]: <0>\n", output);
            Assert.Contains("topFailuresResultValues[0]: <F30>\ntopFailuresResultValues[1]: <1>\n\n", output);
            Assert.Contains("mergedHistoryResultValues[0]: <MERGE>\nmergedHistoryResultValues[1]: <>\nmergedHistoryResultValues[2]: <REMOVE>\nmergedHistoryResultValues[3]: <rework>\n\n", output);
        }

        [Fact]
        public void PanelsAreSplitExternalSerialNumbersBookedAndOrderClustersWorkedOn() {
            // PANEL-1 holds SN-1 at position 1 and SN-2 at position 2. The split names positions 2
            // and 9, so 2 succeeds and 9 gets a nonzero code; afterwards SN-2 resolves by
            // reference on its own at position 2. Splitting the unknown PANEL-9 and activating the
            // unknown cluster K9 are the two does-not-exist errors counted at the end.
            Result run = Run(LOGIN
                + "trAssignSerialNumberForProductOrWorkOrder\n1000\nWO-100\n\n\nPANEL-1\n\n0\n2\nSN-1\n1\n\nSN-2\n2\n\n0\n"
                + "trSplitPanel\n1000\nPANEL-1\n\n0\n1\nSERIAL_NUMBER_POS\n2\n2\n9\n"
                + "trGetSerialNumberBySerialNumberRef\n1000\nSN-2\n\n"
                + "trSplitPanel\n1000\nPANEL-9\n\n0\n0\n0\n"
                + "trAddExternalSerialNumber\n1000\nEXT-1\n1\n0\n100\n1\n2\nWORK_ORDER_NUMBER\nWO-EXT\nPART_NUMBER\nP-200\n2\nWORK_ORDER_NUMBER\nPART_NUMBER\n0\n0\n"
                + "trGetSerialNumberInfo\n1000\nEXT-1\n1\n2\nWORK_ORDER_NUMBER\nSERIAL_NUMBER_STATE\n"
                + "mdataCreateOrderCluster\n1000\n1\nCLUSTER_NAME\nK1\n1\nWORK_ORDER_NUMBER\n1\nWO-100\n"
                + "trAssignSerialnumberToOrderCluster\n1000\n1\nCLUSTER_NAME\nK1\n1\nSERIAL_NUMBER\n3\nSN-1\nEXT-1\nSN-9\n"
                + "trGetSerialNumberInfo\n1000\nSN-1\n1\n1\nCLUSTER_NAME\n"
                + "trActivateOrderCluster\n1000\n1\nCLUSTER_NAME\nK1\n"
                + "trActivateOrderCluster\n1000\n1\nCLUSTER_NAME\nK9\n"
                + "mdataGetOrderCluster\n1000\n1\nCLUSTER_NAME\nK1\n2\nCLUSTER_STATE\nACTIVE_STATION_NUMBER\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("splitPanelResults[0]: <0>\nsplitPanelResults[1]: <-9>\n", output);
            Assert.Contains("serialNumberArray[0].serialNumber: <SN-2>\nserialNumberArray[0].serialNumberPos: <2>\nserialNumberArray[0].serialNumberOld: <>\n\n", output);
            Assert.Contains("workOrderResultValues[0]: <WO-EXT>\nworkOrderResultValues[1]: <P-200>\nserialNumberResultValues[0]: <0>\n", output);
            Assert.Contains("serialNumberResultValues[0]: <WO-EXT>\nserialNumberResultValues[1]: <0>\n\n", output);
            // K1 is created for WO-100 only. SN-1 is accepted, EXT-1, which was added under
            // WO-EXT, gets one code, and the unassigned SN-9 gets another.
            Assert.Contains("orderClusterSerialnumberAssignResultValues[0]: <0>\norderClusterSerialnumberAssignResultValues[1]: <-13>\norderClusterSerialnumberAssignResultValues[2]: <-9>\n", output);
            Assert.Contains("serialNumberResultValues[0]: <K1>\n\n", output);
            Assert.Contains("orderClusterHeadResultValues[0]: <ACTIVE>\norderClusterHeadResultValues[1]: <1000>\n", output);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The object does not exist.>").Count);
        }
    }
}
