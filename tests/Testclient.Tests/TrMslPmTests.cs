/*
 * Tests for station settings, worksteps, serial-number passing, moisture-sensitive material and
 * production bookings. Each test builds one scripted console input, puts the LOGIN prefix in
 * front, hands it to Run from ProgramRunner, and checks fragments of the captured output. Each
 * call in a script is a function name followed by one answer line per prompt. A table is written
 * as a count of keys, the keys, then a count of values and the values row by row, so 6 values
 * under 2 keys make 3 rows. Calls in a script share state in order, so later queries see the
 * bookings made before them.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class TrMslPmTests {
        [Fact]
        public void StationSettingsWorkStepsPassingAndUserSkillsAreReported() {
            // SN-1 and SN-2 are assigned first so that the passing call further down knows them;
            // SN-9 is never assigned.
            Result run = Run(LOGIN
                + "trAssignSerialNumberForProductOrWorkOrder\n1000\nWO-100\n\n\n\n\n0\n2\nSN-1\n1\n\nSN-2\n2\n\n0\n"
                + "trGetMultiStationSettings\n1000\n2\nSTATION_NUMBER\nSTATION_DESC\n"
                + "trActivateWorkstep\n1000\n2\nWORK_ORDER_NUMBER\nWO-100\nWORKSTEP\n10\n"
                + "trActivateWorkstep\n1000\n2\nWORK_ORDER_NUMBER\nWO-100\nWORKSTEP\n99\n"
                + "mdataChangeWorkOrderWorkStepState\n1000\n2\nWORK_ORDER_NUMBER\nWORKSTEP\n2\nWO-100\n10\n2\nWORKSTEP_ACTIVE\nACTIVE_STATION_NUMBER\n"
                + "trSerialNumberPassing\n1000\n2\nSERIAL_NUMBER\nSERIAL_NUMBER_STATE\n6\nSN-1\n0\nSN-2\n1\nSN-9\n0\n3\nSERIAL_NUMBER\nSERIAL_NUMBER_STATE\nERROR_CODE\n"
                + "trCheckSerialNumberState\n1000\n0\n0\nSN-2\n2\n1\nLAST_STATION_NUMBER\n"
                + "trCheckUserSkills\n1000\n0\n2\nUSER_NAME\nERROR_CODE\nquit\n");
            // Carriage returns are removed so that the expected text, written with bare newlines,
            // matches on any platform.
            string output = run.Output.Replace("\r", "");
            Assert.Contains("stationMultiSettingsResultValues[0]: <1000>\nstationMultiSettingsResultValues[1]: <SMT placement 1>\nstationMultiSettingsResultValues[2]: <1001>\nstationMultiSettingsResultValues[3]: <SMT placement 2>\n\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            Assert.Contains("workstepResultValues[0]: <1>\nworkstepResultValues[1]: <1000>\n\n", output);
            // Rows come back in request order. The unassigned SN-9 gets a nonzero value in its
            // ERROR_CODE column, while both known serial numbers get 0.
            Assert.Contains("serialNumberPassingResultValues[0]: <SN-1>\nserialNumberPassingResultValues[1]: <0>\nserialNumberPassingResultValues[2]: <0>\n"
                + "serialNumberPassingResultValues[3]: <SN-2>\nserialNumberPassingResultValues[4]: <1>\nserialNumberPassingResultValues[5]: <0>\n"
                + "serialNumberPassingResultValues[6]: <SN-9>\nserialNumberPassingResultValues[7]: <0>\nserialNumberPassingResultValues[8]: <-9>\n\n", output);
            Assert.Contains("serialNumberStateResultValues[0]: <1000>\n\n", output);
            Assert.Contains("checkUserSkillsResultValues[0]: <operator>\ncheckUserSkillsResultValues[1]: <0>\ncheckUserSkillsResultValues[2]: <supervisor>\ncheckUserSkillsResultValues[3]: <-30>\n\n", output);
        }

        /// <summary>
        /// Builds one MSL call for station 1000. It holds an attribute table with EVENT_DATE, plus
        /// the key-value pair in extra when extra is given. It ends with a one-key
        /// MATERIAL_BIN_NUMBER table whose count and names come from bins. For example,
        /// Msl("mslStopObjectExpiration", 100, null, "1", newline, "MB1", newline) yields the lines
        /// mslStopObjectExpiration, 1000, 1, EVENT_DATE, 100, 1, MATERIAL_BIN_NUMBER, 1, MB1.
        /// </summary>
        private static string Msl(string function, long date, string extra, string bins) {
            return function + "\n1000\n" + (extra == null ? "1\nEVENT_DATE\n" + date + "\n" : "2\nEVENT_DATE\n" + date + "\n" + extra) + "1\nMATERIAL_BIN_NUMBER\n" + bins;
        }

        [Fact]
        public void MoistureSensitiveObjectsRunDryAndReportTheirTimes() {
            // The first stop hits MB1 before it was started, and the first end-dry hits MB1 while
            // it is not drying; these two calls give the two error texts. MB2 is exposed from 100
            // until drying starts at 700, which makes 600 exposed and 1000 - 600 = 400 of floor
            // life left. MB1 is dried for 400 units, from 900 to 1300, and afterwards reads 0
            // exposed and the full 1000.
            Result run = Run(LOGIN
                + Msl("mslStopObjectExpiration", 100, null, "1\nMB1\n")
                + Msl("mslStartObjectExpiration", 100, "FLOOR_LIFE\n1000\n", "2\nMB1\nMB2\n")
                + Msl("mslStopObjectExpiration", 400, null, "1\nMB1\n")
                + Msl("mslEndDryObject", 450, null, "1\nMB1\n")
                + Msl("mslBeginDryObject", 700, null, "1\nMB2\n")
                + Msl("mslEndDryObject", 800, null, "1\nMB2\n")
                + Msl("mslBeginDryObject", 900, null, "1\nMB1\n")
                + Msl("mslEndDryObject", 1300, null, "1\nMB1\n")
                + "mslGetObjectInfo\n1000\n0\n0\n4\nMATERIAL_BIN_NUMBER\nMSL_STATE\nEXPOSED_TIME\nREMAINING_FLOOR_LIFE\n"
                + "mslGetMinDryTimeForSerialnumber\n1000\n0\n2\nMATERIAL_BIN_NUMBER\nMIN_DRY_TIME\n2\nMATERIAL_BIN_NUMBER\nMIN_DRY_TIME\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The object does not exist.>", output);
            Assert.Contains("errorText: <The object is not in the state that this needs.>", output);
            Assert.Contains("mslInfoResultValues[0]: <MB1>\nmslInfoResultValues[1]: <STOPPED>\nmslInfoResultValues[2]: <0>\nmslInfoResultValues[3]: <1000>\n"
                + "mslInfoResultValues[4]: <MB2>\nmslInfoResultValues[5]: <STOPPED>\nmslInfoResultValues[6]: <600>\nmslInfoResultValues[7]: <400>\n\n", output);
            Assert.Contains("mslWorstCaseMinDryTimeResultValues[0]: <MB2>\nmslWorstCaseMinDryTimeResultValues[1]: <600>\nmslMinDryTimeResultValues[0]: <MB1>\nmslMinDryTimeResultValues[1]: <0>\n", output);
        }

        [Fact]
        public void ProductionBookingsWithFailuresAndTallyCardsAreStoredReadAndSummed() {
            // The first booking carries two failure rows: F10-1 with quantity 2 and F20-1 with
            // quantity 10. The WO-999 booking and the update of the unknown booking 7 are the two
            // calls expected to fail with the does-not-exist text.
            Result run = Run(LOGIN
                + "pmUploadBooking\n1000\n6\nWORK_ORDER_NUMBER\nWO-100\nBOOK_DATE\n100\nPASS_QTY\n8\nFAIL_QTY\n2\nQUANTITY\n10\nPROCESS_LAYER\n0\n2\nFAILURE_CODE\nQUANTITY\n4\nF10-1\n2\nF20-1\n10\n"
                + "pmUploadBooking\n1000\n1\nWORK_ORDER_NUMBER\nWO-999\n0\n0\n"
                + "pmUpdateBooking\n1000\n2\nBOOKING_ID\n1\nPASS_QTY\n9\n1\nFAILURE_CODE\n1\nF30\n"
                + "pmUpdateBooking\n1000\n1\nBOOKING_ID\n7\n0\n0\n"
                + "pmGetBooking\n1000\n1\nBOOKING_ID\n1\n2\nPASS_QTY\nFAIL_QTY\n1\nFAILURE_CODE\n"
                + "pmUploadQuantityAndFailureData\n1000\n4\nWORK_ORDER_NUMBER\nWO-200\nBOOK_DATE\n200\nSCRAP_QTY\n1\nPROCESS_LAYER\n1\n1\nFAILURE_CODE\n1\nF40\n"
                + "pmGetFailureData\n1000\n1\nWORK_ORDER_NUMBER\nWO-200\n2\nFAILURE_CODE\nSCRAP_QTY\n"
                + "pmUploadQuantityFailureTallyCardAndFailureData\n1000\n3\nWORK_ORDER_NUMBER\nWO-100\nBOOK_DATE\n300\nPASS_QTY\n5\n1\nCARD_NAME\nTC-A\n1\nFAILURE_CODE\n2\nF50\nF51\n"
                + "pmGetFailureTallyCard\n1000\n1\nCARD_NAME\nTC-A\n2\nTALLY_CARD_ID\nBOOKING_ID\n1\nFAILURE_CODE\n"
                + "pmGetProductQuantity\n1000\n0\n50\n250\n0\n0\n0\n0\n3\nWORK_ORDER_NUMBER\nPASS_QTY\nSCRAP_QTY\n"
                + "pmGetProductQuantity\n2000\n0\n0\n0\n1\n0\n1\nWORK_ORDER_NUMBER\n1\nWO-100\n1\nPASS_QTY\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("bookingId: <1>", output);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The object does not exist.>").Count);
            Assert.Contains("pmBookingResultValues[0]: <9>\npmBookingResultValues[1]: <2>\npmBookingFailureValues[0]: <F10-1>\npmBookingFailureValues[1]: <F20-1>\npmBookingFailureValues[2]: <F30>\nhasMore: <False>", output);
            Assert.Contains("failureDataResultValues[0]: <F40>\nfailureDataResultValues[1]: <1>\n\n", output);
            Assert.Contains("failureTallyCardResultValues[0]: <1>\nfailureTallyCardResultValues[1]: <3>\nfailureTallyCardFailureResultValues[0]: <F50>\nfailureTallyCardFailureResultValues[1]: <F51>\n\n", output);
            // The first quantity query expects WO-100 to show only the updated pass quantity 9 of
            // booking 1. The station 2000 query filtered on WO-100 sums both WO-100 bookings: 9 +
            // 5 = 14.
            Assert.Contains("productQuantityResultValues[0]: <WO-100>\nproductQuantityResultValues[1]: <9>\nproductQuantityResultValues[2]: <0>\n\n", output);
            Assert.Contains("productQuantityResultValues[0]: <14>\n\n", output);
        }
    }
}
