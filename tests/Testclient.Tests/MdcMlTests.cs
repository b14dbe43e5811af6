/*
 * Drives the test client through station conditions and their acknowledgement, condition codes,
 * logs and log data, user registration at a line, performance indicators and material bins. Each
 * test sends ProgramRunner's Run one script, starting with LOGIN and ending with quit, whose lines
 * answer the prompts in order. It then checks substrings of the Output with carriage returns
 * removed. Calls within a script build on one another, so the expected ids, bin numbers and counts
 * depend on the order of the calls.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class MdcMlTests {
        /// <summary>
        /// Six keys and twelve values give two conditions. The first is at date 100 with code JAM,
        /// type DOWN, message ERROR, duration 30 and quantity 40. The second is at date 200 with
        /// code WAITM, type WAIT, message INFO, duration 10 and quantity 60. Two tests start with
        /// it.
        /// </summary>
        private const string UPLOAD_CONDITIONS = "mdcUploadStationCondition\n1000\n6\nCONDITION_DATE\nCONDITION_CODE\nCONDITION_TYPE\nMESSAGE_TYPE\nDURATION\nQUANTITY\n12\n"
            + "100\nJAM\nDOWN\nERROR\n30\n40\n200\nWAITM\nWAIT\nINFO\n10\n60\n";

        [Fact]
        public void StationConditionsAreFoundByFilterUpdatedAndAcknowledged() {
            // JAM is found with id 1. Condition 2 gets detection point DP-1, and an update of id 9
            // fails. Ids 2 and 7 are then acknowledged by supervisor at 300 with the text checked.
            Result run = Run(LOGIN + UPLOAD_CONDITIONS
                + "mdcGetStationConditionsByFilter\n1000\n0\n0\n1\nJAM\n0\n0\n0\n0\n0\n2\nCONDITION_ID\nCONDITION_DATE\n"
                + "mdcUpdateStationCondition\n1000\n0\n2\n1\nDETECTION_POINT\nDP-1\n"
                + "mdcUpdateStationCondition\n1000\n0\n9\n0\n"
                + "mdcAcknowledgeStationConditions\n1000\nsupervisor\n300\nchecked\n0\n1\nCONDITION_ID\n2\n2\n7\n"
                + "mdcGetStationConditionsByFilter\n1000\n0\n1\n1000\n0\n1\nWAIT\n1\nINFO\n1\nDP-1\n0\n0\n4\nCONDITION_CODE\nACKNOWLEDGE_USER\nACKNOWLEDGE_DATE\nACKNOWLEDGE_TEXT\n"
                + "mdcGetStationConditionsByFilter\n1000\n0\n1\n2000\n0\n0\n0\n0\n0\n0\n1\nCONDITION_CODE\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("conditionResultValues[0]: <1>\nconditionResultValues[1]: <100>\n\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // Acknowledgement results per id: 0 for 2, and -9 for the unknown 7.
            Assert.Contains("stationConditionResultValues[0]: <0>\nstationConditionResultValues[1]: <-9>\n", output);
            // The WAIT/INFO/DP-1 filter over dates 1..1000 finds only WAITM, which now carries the
            // acknowledgement data.
            Assert.Contains("conditionResultValues[0]: <WAITM>\nconditionResultValues[1]: <supervisor>\nconditionResultValues[2]: <300>\nconditionResultValues[3]: <checked>\n\n", output);
            // WAITM must appear once, so the station 2000 read returns no conditions.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "conditionResultValues\\[0\\]: <WAITM>"));
        }

        [Fact]
        public void ConditionCodesAreCreatedChangedAndListedWithTheMessageTypes() {
            // The second create repeats code JAM and is refused. mdcManageConditionCode then
            // changes the colour of JAM to 00FF00.
            Result run = Run(LOGIN
                + "mdcCreateConditionCode\n1000\nMACHINE\nFEEDER\nJAM\nFeeder jam\nFeeder blocked\nJAM\nDOWN\nFF0000\n1\n1000\n0\n"
                + "mdcCreateConditionCode\n1000\nMACHINE\nFEEDER\nJAM\nFeeder jam\nx\nx\nDOWN\nFF0000\n0\n0\n"
                + "mdcManageConditionCode\n1000\n2\nCONDITION_CODE\nCOLOR_RGB\n2\nJAM\n00FF00\n"
                + "mdcGetConditionCodes\n1000\n1\nCONDITION_TYPE\nDOWN\n3\nCONDITION_CODE\nCOLOR_RGB\nSTATION_NUMBERS\n"
                + "mdcGetMessageType\n1000\n0\n1\nMESSAGE_TYPE\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            // STATION_NUMBERS lists 1000, the one station given when JAM was created.
            Assert.Contains("conditionCodeResultValues[0]: <JAM>\nconditionCodeResultValues[1]: <00FF00>\nconditionCodeResultValues[2]: <1000>\n\n", output);
            Assert.Contains("messageTypeResultValues[0]: <ERROR>\nmessageTypeResultValues[1]: <INFO>\n\n", output);
        }

        [Fact]
        public void LogsAndLogDataAreWrittenAndReadByRangeSubjectAndDetectionPoint() {
            // Two logs are written at station 1000, the second with 1 instead of 0 as its last
            // entry. Log data follows the same pattern from stations 1000 and 1001. Detection
            // point values 7 and 9 are uploaded for DP-1 and DP-2.
            Result run = Run(LOGIN
                + "mdcCreateLog\n1000\n100\n200\nShift\nAll fine\n0\n"
                + "mdcCreateLog\n1000\n300\n400\nLine\nLine stop\n1\n"
                + "mdcGetLog\n1001\n0\n1000\n"
                + "mdcGetLog\n1000\n0\n250\n"
                + "mdcCreateLogData\n1000\nTEMP\n0\n2\nSENSOR\nVALUE\n2\nT1\n240\n"
                + "mdcCreateLogData\n1001\nTEMP\n1\n2\nSENSOR\nVALUE\n2\nT9\n77.5\n"
                + "mdcUploadDetectionPoint\n1000\n2\nDETECTION_POINT\nVALUE\n4\nDP-1\n7\nDP-2\n9\n"
                + "mdcGetLogData\n1000\n0\n1\nTEMP\n0\n0\n2\nSENSOR\nVALUE\n"
                + "mdcGetLogData\n1000\n0\n0\n1\nDP-2\n0\n1\nVALUE\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Station 1001 sees the 300..400 log entered with 1, although it was written at 1000;
            // the trailing blank line rules out the other log.
            Assert.Contains("result value: <0>\nlogArray[0].startDate: <300>\nlogArray[0].endDate: <400>\nlogArray[0].subject: <Line>\nlogArray[0].txt: <Line stop>\n\n", output);
            // At station 1000 the range 0..250 covers only the log from 100 to 200.
            Assert.Contains("result value: <0>\nlogArray[0].startDate: <100>\nlogArray[0].endDate: <200>\nlogArray[0].subject: <Shift>\nlogArray[0].txt: <All fine>\n\n", output);
            // Reading TEMP at 1000 returns the rows from both 1000 and 1001, with two values each.
            Assert.Contains("stationLogResultValues[0]: <T1>\nstationLogResultValues[1]: <240>\nstationLogResultValues[2]: <T9>\nstationLogResultValues[3]: <77.5>\n\n", output);
            // The DP-2 filter yields only its value, 9.
            Assert.Contains("stationLogResultValues[0]: <9>\n\n", output);
        }

        [Fact]
        public void UsersAreRegisteredAtTheLineWithTheirPassword() {
            // The wrong password is refused and the right one registers supervisor at 1000. The
            // last registration, entered with 0 instead of 1, leaves no user for the final read.
            Result run = Run(LOGIN
                + "mdcRegisterUserAtLine\n1000\nsupervisor\nwrong\n1\n100\n"
                + "mdcRegisterUserAtLine\n1000\nsupervisor\nboss\n1\n100\n"
                + "mdcGetRegisteredUser\n1001\n0\n2\nUSER_NAME\nSTATION_NUMBER\n"
                + "mdcRegisterUserAtLine\n1000\nsupervisor\nboss\n0\n200\n"
                + "mdcGetRegisteredUser\n1000\n0\n1\nUSER_NAME\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <Unknown user or wrong password.>", output);
            // Read at station 1001, the registration shows supervisor at station 1000.
            Assert.Contains("mdcGetRegisteredUserValues[0]: <supervisor>\nmdcGetRegisteredUserValues[1]: <1000>\n\n", output);
            // Only the 1001 read may list a user.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "mdcGetRegisteredUserValues\\[0\\]"));
        }

        [Fact]
        public void KeyPerformanceIndicatorsAreComputedFromTheRangesConditionsAndQuantities() {
            // Planned cycle time 5 is set for WO-100. The first call reads from 0 to 1000, over
            // both uploaded conditions. The second reads from 150 to 1000, which includes only the
            // condition at 200.
            Result run = Run(LOGIN + UPLOAD_CONDITIONS
                + "mdataSetProductionCycleTime\n1000\n\n\nWO-100\n0\n1\n5\nSMT\n0\n"
                + "mdcGetKeyPerformanceIndicators\n1000\n0\n1000\n2\nQUANTITY\nOEE\n1\nQUANTITY\n1\nPLANNED_CYCLE_TIME\n1\nSHIFT_TIME\n2\nCONDITION_TYPE\nCONDITION_TIME\n2\nAVAILABILITY\nPERFORMANCE\n"
                + "mdcGetKeyPerformanceIndicators\n1000\n150\n1000\n1\nQUANTITY\n0\n0\n0\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Quantity 100 is 40 + 60 from the two conditions. 0.96 equals (1000 − 30 − 10) /
            // 1000, and the OEE of 0.5 equals 100 × 5 / 1000.
            Assert.Contains("performanceIndicatorResultValues[0]: <100>\nperformanceIndicatorResultValues[1]: <0.5>\nmdeAmountResultValues[0]: <100>\n"
                + "mdePlannedCycleTimeResultValues[0]: <5>\nmdeShiftTimeResultValues[0]: <1000>\nmdeConditionTimeResultValues[0]: <DOWN>\nmdeConditionTimeResultValues[1]: <30>\n"
                + "mdeConditionTimeResultValues[2]: <WAIT>\nmdeConditionTimeResultValues[3]: <10>\nmdePerformanceResultValues[0]: <0.96>\n", output);
            // From 150 on only the date 200 condition counts, so the quantity is its 60.
            Assert.Contains("performanceIndicatorResultValues[0]: <60>\n\n", output);
        }

        [Fact]
        public void MaterialBinsAreNumberedCreatedChangedAndReadWithTheirAttributes() {
            // Two requests for C-100 give consecutive bin numbers, and the one for the unknown
            // part X-1 fails. MB000001 is then created with 5000, placed at RACK-1, changed to
            // 4000 and given the attribute COLOR red, while MB999 cannot be changed.
            Result run = Run(LOGIN
                + "mlGetNextMaterialBinNumber\n1000\nC-100\n"
                + "mlGetNextMaterialBinNumber\n1000\nC-100\n"
                + "mlGetNextMaterialBinNumber\n1000\nX-1\n"
                + "mlCreateNewMaterialBin\n1000\n3\nMATERIAL_BIN_NUMBER\nPART_NUMBER\nQUANTITY\n3\nMB000001\nC-100\n5000\n"
                + "mlSetMaterialBinLocation\n1000\nMB000001\n100\nRACK-1\nB-RACK-1\n1\n"
                + "mlChangeMaterialBinData\n1000\nMB000001\n1\nQUANTITY\n4000\n"
                + "mlChangeMaterialBinData\n1000\nMB999\n0\n"
                + "attribCreateAttribute\n1000\n5\nCOLOR\nColour\n\n"
                + "attribAppendAttributeValues\n1000\n5\nMB000001\n\n0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n2\nCOLOR\nred\n"
                + "mlGetMaterialBinData\n1000\n0\n1\nCOLOR\nred\n4\nMATERIAL_BIN_NUMBER\nQUANTITY\nBIN_LOCATION\nCOLOR\n"
                + "mlGetMaterialBinData\n1000\n0\n1\nCOLOR\nblue\n1\nMATERIAL_BIN_NUMBER\n"
                + "mlGetStorage\n1000\n\nG1\n\n1\nSTORAGE_CELL_DESC\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("materialBinNumber: <MB000001>", output);
            Assert.Contains("materialBinNumber: <MB000002>", output);
            // One failure comes from numbering X-1 and one from changing MB999.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The object does not exist.>").Count);
            // The COLOR red filter returns the bin with its changed quantity, its location and the
            // attribute as a column.
            Assert.Contains("materialBinResultValues[0]: <MB000001>\nmaterialBinResultValues[1]: <4000>\nmaterialBinResultValues[2]: <RACK-1>\nmaterialBinResultValues[3]: <red>\n\n", output);
            // The blue filter must return no bin.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "materialBinResultValues\\[0\\]: <MB000001>"));
            // Storage G1 lists two cells.
            Assert.Contains("storageResultValues[0]: <Shelf 1>\nstorageResultValues[1]: <Shelf 2>\n\n", output);
        }
    }
}
