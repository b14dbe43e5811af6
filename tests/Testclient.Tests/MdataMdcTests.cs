/*
 * Drives the test client through detection points, special times, work step states, station
 * conditions and a second set of master data getters. Each test builds one console script that
 * begins with LOGIN and ends with quit, passes it to ProgramRunner's Run and asserts on the
 * returned Output with carriage returns stripped. Answers are consumed prompt by prompt, with
 * arrays given as a size and then their elements. Later calls see what earlier calls in the same
 * script created, changed or deleted.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class MdataMdcTests {
        [Fact]
        public void DetectionPointIsCreatedFoundUpdatedAndDeleted() {
            // Creates DP-1 with one LOCATION attribute, AOI. It is sent twice so that the second
            // attempt meets an existing name.
            const string create = "mdataCreateDetectionPoint\n1000\nDP-1\n2\n1\nLOCATION\nAOI\n";
            Result run = Run(LOGIN
                + create + create
                + "mdataGetDetectionPoint\n1000\n2\n0\n2\nDETECTION_POINT_NAME\nLOCATION\n"
                + "mdataGetDetectionPoint\n1000\n3\n0\n1\nDETECTION_POINT_NAME\n"
                + "mdataUpdateDetectionPoint\n1000\nDP-1\n1\nLOCATION\nXRAY\n"
                + "mdataGetDetectionPoint\n1000\n2\n1\nDETECTION_POINT_NAME\nDP-1\n1\nLOCATION\n"
                + "mdataDeleteDetectionPoint\n1000\nDP-1\n"
                + "mdataGetDetectionPoint\n1000\n2\n0\n1\nDETECTION_POINT_NAME\n"
                + "mdataDeleteDetectionPoint\n1000\nDP-1\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("detectionPointValues[0]: <DP-1>\ndetectionPointValues[1]: <AOI>\nhasMore: <False>", output);
            // The update replaced AOI with XRAY, read back through a filter on DP-1.
            Assert.Contains("detectionPointValues[0]: <XRAY>\nhasMore: <False>", output);
            // Two reads are expected to print no values: the one passing 3 where the others pass
            // 2, and the one after DP-1 is deleted.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "result value: <0>\nhasMore: <False>").Count);
            // The second delete of DP-1 finds nothing.
            Assert.Contains("errorText: <The object does not exist.>", output);
        }

        [Fact]
        public void SpecialTimeGetsANewIdAndIsListed() {
            // The third call ends before it starts (300 to 200) and the fourth names the unknown
            // time event NOPE, so only the first two receive ids.
            Result run = Run(LOGIN
                + "mdataCreateSpecialTime\n1000\n1\n1000\nMAINTENANCE\n100\n200\n"
                + "mdataCreateSpecialTime\n1000\n1\n1000\nHOLIDAY\n300\n400\n"
                + "mdataCreateSpecialTime\n1000\n1\n1000\nMAINTENANCE\n300\n200\n"
                + "mdataCreateSpecialTime\n1000\n1\n1000\nNOPE\n100\n200\n"
                + "mdataGetAssignedSpecialTime\n1000\n1\nTIME_EVENT_NAME\nHOLIDAY\n2\nSPECIAL_TIME_ID\nDATE_TO\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("specialTimeId: <1>", output);
            Assert.Contains("specialTimeId: <2>", output);
            Assert.Contains("errorText: <The end date is before the start date.>", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // Filtering on HOLIDAY yields only the second special time, id 2, which ends at 400.
            Assert.Contains("assignedSpecialTimeValues[0]: <2>\nassignedSpecialTimeValues[1]: <400>\n\n", output);
        }

        [Fact]
        public void WorkStepStateOfAWorkOrderIsChanged() {
            // Shared prefix with three keys and a value count of 3, completed by WO-100 here and
            // by the workstep and state appended at each use.
            const string change = "mdataChangeWorkOrderWorkStepState\n1000\n3\nWORK_ORDER_NUMBER\nWORKSTEP\nWORKSTEP_STATE\n3\nWO-100\n";
            // Step 10 is set to ACTIVE and then to DONE, and step 99 is rejected as unknown. The
            // last call gives only WORKSTEP, without a work order number or state.
            Result run = Run(LOGIN
                + change + "10\nACTIVE\n0\n"
                + change + "10\nDONE\n2\nWORKSTEP\nWORKSTEP_STATE\n"
                + change + "99\nDONE\n0\n"
                + "mdataChangeWorkOrderWorkStepState\n1000\n1\nWORKSTEP\n1\n10\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Only the second change asks for result keys, so it alone prints the step and state.
            Assert.Contains("workstepResultValues[0]: <10>\nworkstepResultValues[1]: <DONE>\n\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            Assert.Contains("errorText: <A required key is missing.>", output);
        }

        [Fact]
        public void StationConditionsAreRecordedAndReadByDateRangeAndType() {
            // Nine values under three keys make three conditions, at dates 100, 200 and 300. The
            // first read limits dates to 150..250 and the type to WAIT, the second passes 0, 0 and
            // an empty type, and the third runs at station 2000.
            Result run = Run(LOGIN
                + "mdcUploadStationCondition\n1000\n3\nCONDITION_DATE\nCONDITION_TYPE\nCONDITION_TEXT\n9\n100\nDOWN\njam\n200\nWAIT\nmaterial\n300\nWAIT\noperator\n"
                + "mdcGetStationConditions\n1000\n150\n250\nWAIT\n0\n2\nCONDITION_DATE\nCONDITION_TEXT\n"
                + "mdcGetStationConditions\n1000\n0\n0\n\n0\n1\nCONDITION_TYPE\n"
                + "mdcGetStationConditions\n2000\n0\n0\n\n0\n1\nCONDITION_TYPE\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Date 300 lies outside 150..250 and the date 100 condition is DOWN, so only the 200
            // row remains.
            Assert.Contains("conditionResultValues[0]: <200>\nconditionResultValues[1]: <material>\n\n", output);
            // With zero dates and an empty type, all three uploaded conditions come back.
            Assert.Contains("conditionResultValues[0]: <DOWN>\nconditionResultValues[1]: <WAIT>\nconditionResultValues[2]: <WAIT>\n\n", output);
            // The output must end with the empty station 2000 read, then the quit prompt and
            // imsapiShutdown returning 0, so nothing else may be written after it.
            Assert.EndsWith("Call function: mdcGetStationConditions\nstationNumber (String): fromDate (long): toDate (long): conditionType (String): objectType (int): "
                + "Enter size for conditionResultKeys: conditionResultKeys[0] (String): \nresult value: <0>\n\n-----\nEnter function name for session <1> (or \"quit\" or \"session\" or \"locale\"):\n\n-----\ncalling imsapiShutdown()\n\nresult value: <0>\n", output);
        }

        [Fact]
        public void MoreMasterDataGettersReadTheDataFileFiltered() {
            // Each getter passes a filter and result keys; the last two read the assigned shift
            // model at stations 1000 and 2000.
            Result run = Run(LOGIN
                + "mdataGetFailureDataForPart\n1000\n1\nPART_NUMBER\nP-100\n1\nFAILURE_CODE\n1\nIMAGE_NAME\n"
                + "mdataGetShiftData\n1000\n1\nSHIFT\n1\nLATE\n1\nSTART_TIME\n"
                + "mdataGetMessageClass\n1000\n1\nMESSAGE_CLASS\nWAIT\n1\nMESSAGE_CLASS_DESC\n"
                + "mdataGetMessageCause\n1000\n0\n1\nMESSAGE_CAUSE\n"
                + "mdataGetMessageEffect\n1000\n0\n1\nMESSAGE_EFFECT\n"
                + "mdataGetUserSkill\n1000\n1\nUSER_NAME\nsupervisor\n1\nSKILL\n"
                + "mdataGetWorkstepSkill\n1000\n0\n1\nSKILL\n"
                + "mdataGetFormulaCatalog\n1000\n1\nFORMULA_NAME\nAREA\n1\nFORMULA\n1\nPARAMETER_NAME\n"
                + "mdataGetTimeEvent\n1000\n1\nTIME_EVENT_NAME\nHOLIDAY\n1\nTIME_EVENT_DESC\n"
                + "mdataGetWeekSchedule\n1000\n0\n1\nWEEK_SCHEDULE_DESC\n1\nDAY_OF_WEEK\n"
                + "mdataGetShiftModel\n1000\n0\n1\nSHIFT_MODEL\n1\nSHIFT\n"
                + "mdataGetAssignedShiftModel\n1000\n0\n1\nSHIFT_MODEL\n"
                + "mdataGetAssignedShiftModel\n2000\n0\n1\nSHIFT_MODEL\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("failureDataValues[0]: <F10-1>\nimageDataValues[0]: <p100-r1.png>\n\n", output);
            Assert.Contains("shiftResultValues[0]: <14:00>\n\n", output);
            Assert.Contains("messageClassValues[0]: <Waiting>\nhasMore: <False>", output);
            Assert.Contains("messageCauseValues[0]: <JAM>\nhasMore: <False>", output);
            Assert.Contains("messageEffectValues[0]: <STOP>\nhasMore: <False>", output);
            Assert.Contains("userSkillResultValues[0]: <TEST>\n\n", output);
            Assert.Contains("workstepSkillResultValues[0]: <SMT>\n\n", output);
            Assert.Contains("formulaResultValues[0]: <LENGTH * WIDTH>\nformulaParamResultValues[0]: <LENGTH>\nformulaParamResultValues[1]: <WIDTH>\n\n", output);
            Assert.Contains("timeEventResultValues[0]: <Public holiday>\n\n", output);
            Assert.Contains("weekScheduleHeadValues[0]: <Monday to Friday>\nweekScheduleItemValues[0]: <1>\nweekScheduleItemValues[1]: <5>\n\n", output);
            Assert.Contains("shiftModelHeadValues[0]: <TWO_SHIFTS>\nshiftModelItemValues[0]: <EARLY>\nshiftModelItemValues[1]: <LATE>\n\n", output);
            Assert.Contains("assignedShiftModelValues[0]: <TWO_SHIFTS>\n\n", output);
            // Only station 1000 has an assigned shift model, so the station 2000 read adds no
            // value.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "assignedShiftModelValues\\[0\\]"));
        }
    }
}
