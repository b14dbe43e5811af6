/*
 * Tests custom function metadata, external data assignment, the equipment lifecycle, and formula
 * and rule set evaluation. Each test sends one scripted session through Run. The assertions mostly
 * match multi-line blocks of result arrays in Output, with carriage returns removed, and a
 * trailing blank line closes a block. The equipment test also checks the order of return codes in
 * Log.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class CustomEdaEquExecTests {
        [Fact]
        public void CustomFunctionsAreListedWithTheirParametersReturnValuesAndErrors() {
            // The function list is filtered to calcYield and prints name and description. The info
            // call asks for parameter names, return names and error codes as three separate result
            // arrays.
            Result run = Run(LOGIN
                + "customGetFunctions\n1\nFUNCTION_NAME\ncalcYield\n2\nFUNCTION_NAME\nDESCRIPTION\n"
                + "customGetFunctionInfo\n1\nFUNCTION_NAME\ncalcYield\n0\n1\nPARAMETER_NAME\n1\nRETURN_NAME\n1\nERROR_CODE\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("functionInfoResultValues[0]: <calcYield>\nfunctionInfoResultValues[1]: <Yield in percent>\n\n", output);
            Assert.Contains("parameterInfoResultValues[0]: <good>\nparameterInfoResultValues[1]: <total>\nreturnInfoResultValues[0]: <yield>\n"
                + "errorCodeResultValues[0]: <-18>\nerrorCodeResultValues[1]: <-17>\n\n", output);
        }

        [Fact]
        public void ExternalDataIsDefinedAssignedReadBothWaysAndHandedOutUntilNoneIsLeft() {
            // nextFree is the shared tail for both next-free requests: filter on part P-100 and
            // return EXTERNAL_DATA_VALUE.
            const string nextFree = "0\n1\nPART_NUMBER\n1\nP-100\n1\nEXTERNAL_DATA_VALUE\n";
            // Two MAC values, 00:11 and 00:12, are defined for P-100, and 00:11 is assigned to
            // SN-1. Assigning 00:11 to SN-9 must be refused because it is taken. SN-2 then
            // receives the only free value, 00:12, so SN-3 finds none left.
            Result run = Run(LOGIN
                + "edaManageExternalData\n1000\n0\n0\n1\nP-100\n1\nEXTERNAL_DATA_TYPE\nMAC\n2\n00:11\n00:12\n"
                + "edaAssignExternalData\n1000\n0\nSN-1\n\n1\nEXTERNAL_DATA_VALUE\n1\n00:11\n"
                + "edaAssignExternalData\n1000\n0\nSN-9\n\n1\nEXTERNAL_DATA_VALUE\n1\n00:11\n"
                + "edaGetExternalDataForObject\n1000\n1\nOBJECT_NUMBER\n1\nSN-1\n2\nEXTERNAL_DATA_TYPE\nEXTERNAL_DATA_VALUE\n"
                + "edaGetObjectsForExternalData\n1000\n1\nEXTERNAL_DATA_VALUE\n1\n00:11\n1\nOBJECT_NUMBER\n"
                + "edaGetNextFreeExternalData\n1000\n0\nSN-2\n\n" + nextFree
                + "edaGetNextFreeExternalData\n1000\n0\nSN-3\n\n" + nextFree + "quit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("externalDataResultValues[0]: <MAC>\nexternalDataResultValues[1]: <00:11>\n\n", output);
            Assert.Contains("objectExternalDataResultValues[0]: <SN-1>\n\n", output);
            // 00:12 is handed out because 00:11 is already held by SN-1.
            Assert.Contains("nextFreeExternalDataResultValues[0]: <00:12>\n\n", output);
            Assert.Contains("errorText: <No external data is left to hand out.>", output);
        }

        [Fact]
        public void EquipmentIsCreatedMovedCountedSetUpCheckedAndTakenOff() {
            // E1 reports 5 and 2.5, so USED_QUANTITY reads 5 + 2.5 = 7.5. E1 and E9 are set up for
            // WO-100, and E9 gives -9 because it was never created. The required-equipment check
            // expects the STENCIL to be covered by E1 and flags the NOZZLE with -20. The remove
            // call is sent twice for WO-100.
            Result run = Run(LOGIN
                + "equCreateEquipment\n1000\n2\nEQUIPMENT_NUMBER\nEQUIPMENT_TYPE\n4\nE1\nSTENCIL\nE2\nNOZZLE\n"
                + "equUpdateEquipment\n1000\n2\nEQUIPMENT_NUMBER\nEQUIPMENT_DESC\n2\nE1\nStencil 1\n"
                + "equSetLocation\n1000\nE2\n\nRACK-7\n"
                + "equReportQuantity\n1000\n2\nEQUIPMENT_NUMBER\nQUANTITY\n4\nE1\n5\nE1\n2.5\n"
                + "equGetEquipment\n1000\n0\n4\nEQUIPMENT_NUMBER\nEQUIPMENT_DESC\nLOCATION\nUSED_QUANTITY\n"
                + "equUpdateEquipmentData\n1000\n1\n\nWO-100\n0\n1\nEQUIPMENT_NUMBER\n2\nE1\nE9\n"
                + "equGetSetupEquipmentData\n1000\n0\n2\nEQUIPMENT_NUMBER\nWORK_ORDER_NUMBER\n"
                + "equGetRequiredEquipmentData\n1000\nWO-100\n\n\n0\n\n3\nEQUIPMENT_TYPE\nEQUIPMENT_NUMBER\nERROR_CODE\n"
                + "equGetRequiredEquipmentDetail\n1000\n1\nPM_GROUP\nPLACE\n1\nEQUIPMENT_TYPE\n"
                + "equCheckEquipmentData\n1000\nWO-100\n\n\n0\n1\n2\nEQUIPMENT_TYPE\nERROR_CODE\n"
                + "equRemoveEquipment\n1000\nWO-100\n\n0\n"
                + "equRemoveEquipment\n1000\nWO-100\n\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Fields never set print as empty: E1 has no location, and E2 has neither description
            // nor used quantity.
            Assert.Contains("equipmentGetResultValues[0]: <E1>\nequipmentGetResultValues[1]: <Stencil 1>\nequipmentGetResultValues[2]: <>\nequipmentGetResultValues[3]: <7.5>\n"
                + "equipmentGetResultValues[4]: <E2>\nequipmentGetResultValues[5]: <>\nequipmentGetResultValues[6]: <RACK-7>\nequipmentGetResultValues[7]: <>\n\n", output);
            Assert.Contains("equipmentResultValues[0]: <0>\nequipmentResultValues[1]: <-9>\n\n", output);
            Assert.Contains("equipmentSetupResultValues[0]: <E1>\nequipmentSetupResultValues[1]: <WO-100>\n\n", output);
            // Required equipment is listed per type with the equipment set up and an error code:
            // STENCIL is covered by E1 (0), and NOZZLE has none (-20).
            Assert.Contains("equipmentResultValues[0]: <STENCIL>\nequipmentResultValues[1]: <E1>\nequipmentResultValues[2]: <0>\n"
                + "equipmentResultValues[3]: <NOZZLE>\nequipmentResultValues[4]: <>\nequipmentResultValues[5]: <-20>\n\n", output);
            Assert.Contains("requiredEquipmentResultValues[0]: <NOZZLE>\n\n", output);
            Assert.Contains("equipmentResultValues[0]: <NOZZLE>\nequipmentResultValues[1]: <-20>\n\n", output);
            // The second removal finds nothing left to remove for WO-100 and returns -9.
            Assert.Contains("equRemoveEquipment returned 0\nequRemoveEquipment returned -9", run.Log.Replace("\r", ""));
        }

        [Fact]
        public void FormulasAndRuleSetsAreEvaluatedOverTheGivenValues() {
            // AREA_X = A*B with A=3 and B=4 gives 12. The GEOMETRY group gets only LENGTH=2, so no
            // result is computed and the missing inputs come back as formula/parameter pairs. The
            // rule sets vary in type (CHECK or ROUTE), in name (REFLOW or NOPE), and in whether
            // values are given.
            Result run = Run(LOGIN
                + "execFormula\n1000\n0\n1\nAREA_X\n1\nA*B\n2\nA\nB\n2\n3\n4\n1\nAREA_X\n0\n"
                + "execFormula\n1000\n1\nFORMULA_GROUP\nGEOMETRY\n0\n0\n1\nLENGTH\n1\n2\n1\nAREA\n2\nFORMULA_NAME\nPARAMETER_NAME\n"
                + "execRuleSet\n1000\n1\nCHECK\nREFLOW\n2\nTEMPERATURE\n250\nSPEED\n2\n"
                + "execRuleSet\n1000\n1\nROUTE\nREFLOW\n0\n"
                + "execRuleSet\n1000\n1\nCHECK\nNOPE\n0\n"
                + "execRuleSet\n1000\n1\nCHECK\nREFLOW\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("resultValues[0]: <12>\n\n", output);
            // The formula group's result stays empty, and both AREA and PERIMETER report WIDTH as
            // missing.
            Assert.Contains("resultValues[0]: <>\nmissingParameterValues[0]: <AREA>\nmissingParameterValues[1]: <WIDTH>\n"
                + "missingParameterValues[2]: <PERIMETER>\nmissingParameterValues[3]: <WIDTH>\n\n", output);
            // With TEMPERATURE 250 and SPEED 2, the CHECK set reports one result per rule with its
            // priority: the first rule holds and the second does not.
            Assert.Contains("ruleResults[0].ruleResult: <True>\nruleResults[0].prio: <1>\nruleResults[1].ruleResult: <False>\nruleResults[1].prio: <2>\n\n", output);
            Assert.Contains("ruleResults[0].ruleResult: <TOP>\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // CHECK REFLOW with no input values cannot be evaluated.
            Assert.Contains("errorText: <The expression could not be evaluated.>", output);
        }
    }
}
