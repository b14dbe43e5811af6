/*
 * Drives the test client through recipe headers, document activation, custom functions, work
 * orders, bills of materials, order clusters and the read-only master data getters. Each test
 * joins one input script, starting with LOGIN and ending with quit, runs it through
 * ProgramRunner's Run and checks substrings of the Output with carriage returns removed. The
 * script's lines answer the prompts strictly in order, so one miscounted size shifts every later
 * answer. Calls share the state built earlier in the same script. Values such as WO-100, WO-200 or
 * Control board are not created by any script here; they are expected from data that is present
 * before the script runs.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class MdaMdataTests {
        [Fact]
        public void RecipeHeadersDocumentActivationAndUploadedCustomFunctionsAreReadBack() {
            // V1 and V2 are created with 0 where V3 has 2, just before the part filter. The header
            // query passes 0 there, so only V1 and V2 are listed. Activation is requested for
            // document ids 1 and 9, and the custom function double is uploaded with three content
            // bytes before it is called with 21.
            Result run = Run(LOGIN
                + "mdaCreateRecipe\n1000\nV1\nfirst\n0\ntrue\n100\n0\n1\nPART_NUMBER\nP-100\n1\nFUNCTION\n1\nPRINT\n"
                + "mdaCreateRecipe\n1000\nV2\nsecond\n1\nfalse\n200\n0\n1\nPART_NUMBER\nP-100\n0\n0\n"
                + "mdaCreateRecipe\n1000\nV3\nother type\n0\nfalse\n300\n2\n1\nPART_NUMBER\nP-100\n0\n0\n"
                + "mdaGetRecipeHeaderAndVersion\n1000\n0\n1\nPART_NUMBER\nP-100\n4\nRECIPE_VERSION_ID\nVERSION_NAME\nMAJOR_VERSION\nACTIVE\n"
                + "mdaUploadDocument\n1000\n0\n1\nPART_NUMBER\nP-100\n0\n1\n65\n"
                + "mdaActivateDocument\n1000\n1\nDOCUMENT_ID\n2\n1\n9\n"
                + "mdaGetDocuments\n1000\n0\n0\n2\nDOCUMENT_ID\nACTIVE\n"
                + "mdaUploadCustomFunction\n1000\n2\nFUNCTION_NAME\ndouble\nPARAMETERS\nx\n3\n120\n42\n50\n"
                + "customFunction\ndouble\n1\n21\n"
                + "mdaUploadCustomFunction\n1000\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Rows are flattened four values at a time. V1 has id 1, major version 1 and ACTIVE 1,
            // and V2 has id 2, major version 2 and ACTIVE 0. The blank line after index 7 shows
            // that V3 is not returned.
            Assert.Contains("recipeHeaderResultValues[0]: <1>\nrecipeHeaderResultValues[1]: <V1>\nrecipeHeaderResultValues[2]: <1>\nrecipeHeaderResultValues[3]: <1>\n"
                + "recipeHeaderResultValues[4]: <2>\nrecipeHeaderResultValues[5]: <V2>\nrecipeHeaderResultValues[6]: <2>\nrecipeHeaderResultValues[7]: <0>\n\n", output);
            // One result per requested id: 0 for the uploaded document 1, and -9 for id 9.
            Assert.Contains("mdaActivateDocumentResult[0]: <0>\nmdaActivateDocumentResult[1]: <-9>\n", output);
            // The unfiltered list shows document 1 with ACTIVE 1 after activation.
            Assert.Contains("mdaResultValues[0]: <1>\nmdaResultValues[1]: <1>\n\n", output);
            // The argument 21 yields 42, twice the input.
            Assert.Contains("outArgs[0]: <42>", output);
            // The second upload passes no keys at all and is refused for a missing key.
            Assert.Contains("errorText: <A required key is missing.>", output);
        }

        [Fact]
        public void WorkOrderIsCreatedFoundChangedAndCarriesItsCycleTimes() {
            // WO-300 is created for P-200 and then created again with only its number, which must
            // be refused because it exists. Quantity 30 is then set. The BOM of WO-300 gets
            // C9/C-100, while the BOM of WO-999 cannot be changed. SN-300 is assigned to WO-300,
            // and the cycle times set through that serial number show up on the work order.
            Result run = Run(LOGIN
                + "mdataCreateWorkorder\n1000\n2\nWORK_ORDER_NUMBER\nWO-300\nPART_NUMBER\nP-200\n1\nWORK_ORDER_NUMBER\n"
                + "mdataCreateWorkorder\n1000\n1\nWORK_ORDER_NUMBER\nWO-300\n0\n"
                + "mdataGetWorkorders\n1000\n1\nPART_NUMBER\nP-200\n1\nWORK_ORDER_NUMBER\n"
                + "mdataGetWorkorders\n1000\n1\nMAX_ROWS\n1\n1\nWORK_ORDER_NUMBER\n"
                + "mdataChangeWorkorderData\n1000\n2\nWORK_ORDER_NUMBER\nWO-300\nQUANTITY\n30\n"
                + "mdataChangeWorkorderBomData\n1000\nWO-300\n2\nCOMP_NAME\nCOMP_PART_NUMBER\n2\nC9\nC-100\n"
                + "mdataChangeWorkorderBomData\n1000\nWO-999\n0\n0\n"
                + "trAssignSerialNumberForProductOrWorkOrder\n1000\nWO-300\n\n\n\n\n0\n1\nSN-300\n1\n\n0\n"
                + "mdataSetProductionCycleTime\n1000\nSN-300\n1\n\n0\n5\n12.5\nSMT\n0\n"
                + "mdataGetWorkorders\n1000\n1\nWORK_ORDER_NUMBER\nWO-300\n3\nQUANTITY\nPROD_CYCLE_TIME\nSETUP_CYCLE_TIME\n"
                + "mdataGetBomData\n1000\n1\nWORK_ORDER_NUMBER\nWO-300\n2\nCOMP_NAME\nCOMP_PART_NUMBER\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("workorderResultValues[0]: <WO-300>\n", output);
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            // Filtering by P-200 returns WO-200, which the script never created, together with the
            // new WO-300, and there is nothing more to fetch.
            Assert.Contains("mdataGetWorkordersResultValues[0]: <WO-200>\nmdataGetWorkordersResultValues[1]: <WO-300>\nhasMore: <False>", output);
            // MAX_ROWS 1 cuts the unfiltered list after its first entry, WO-100, so hasMore is
            // True.
            Assert.Contains("mdataGetWorkordersResultValues[0]: <WO-100>\nhasMore: <True>", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // The result keys name production cycle time before setup cycle time, so 12.5 comes
            // before 5, although 5 was entered first.
            Assert.Contains("mdataGetWorkordersResultValues[0]: <30>\nmdataGetWorkordersResultValues[1]: <12.5>\nmdataGetWorkordersResultValues[2]: <5>\nhasMore: <False>", output);
            Assert.Contains("bomDataResultValues[0]: <C9>\nbomDataResultValues[1]: <C-100>\n\n", output);
        }

        [Fact]
        public void BomIsVerifiedRowByRowRenewedAndReadWithProductsAndWorkPlans() {
            // Shared mdataBomVerify prefix for part P-100; each call appends two further values,
            // the column keys and the row values.
            const string verify = "mdataBomVerify\n1000\n0\n\nP-100\n\nA\nnew\n20270101\n\n";
            // The first verify sends three rows, R1, C1 and R2, all with C-100, and the second
            // sends only R1 and C1. The two calls also differ in the second value appended after
            // the prefix, 1 versus 0.
            Result run = Run(LOGIN
                + verify + "1\n1\n2\nCOMP_NAME\nCOMP_PART_NUMBER\n6\nR1\nC-100\nC1\nC-100\nR2\nC-100\n"
                + verify + "1\n0\n2\nCOMP_NAME\nCOMP_PART_NUMBER\n4\nR1\nC-100\nC1\nC-100\n"
                + "mdataGetProductInfo\n1000\nP-100\n0\n\n0\n0\n0\n0\n4\nPART_DESC\nBOM_VERSION\nCOMP_NAME\nBOM_VALID_FROM\n"
                + "mdataGetProductInfo\n1000\nP-999\n0\n\n0\n0\n0\n0\n0\n"
                + "mdataGetProductsForLineOrStation\n1000\n0\n2\nPART_NUMBER\nCOMP_NAME\n2\nPART_NUMBER\nWORKSTEP\nquit\n");
            string output = run.Output.Replace("\r", "");
            // One code per row: 0 for R1, -13 for C1 and -9 for R2.
            Assert.Contains("bomResultValues[0]: <0>\nbomResultValues[1]: <-13>\nbomResultValues[2]: <-9>\n\n", output);
            // With just R1 and C1, both rows are accepted.
            Assert.Contains("bomResultValues[0]: <0>\nbomResultValues[1]: <0>\n\n", output);
            // Product info repeats the part description, BOM version 2 and valid-from 20270101 on
            // each of the three component rows, R1, C1 and R2.
            Assert.Contains("productInfoResultValues[0]: <Control board>\nproductInfoResultValues[1]: <2>\nproductInfoResultValues[2]: <R1>\nproductInfoResultValues[3]: <20270101>\n"
                + "productInfoResultValues[4]: <Control board>\nproductInfoResultValues[5]: <2>\nproductInfoResultValues[6]: <C1>\nproductInfoResultValues[7]: <20270101>\n"
                + "productInfoResultValues[8]: <Control board>\nproductInfoResultValues[9]: <2>\nproductInfoResultValues[10]: <R2>\nproductInfoResultValues[11]: <20270101>\n\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            Assert.Contains("bomResultValues[0]: <P-100>\nbomResultValues[1]: <R1>\n", output);
            Assert.Contains("workplanResultValues[0]: <P-100>\nworkplanResultValues[1]: <10>\n\n", output);
        }

        [Fact]
        public void OrderClusterIsCreatedReadUpdatedAndDeleted() {
            // Reads cluster K1 with its priority and its work orders with their sequence. It is
            // used after creation, after the update and after deletion.
            const string get = "mdataGetOrderCluster\n1000\n1\nCLUSTER_NAME\nK1\n2\nCLUSTER_NAME\nPRIORITY\n2\nWORK_ORDER_NUMBER\nSEQUENCE\n";
            // The update sets priority 5, adds WO-300 at sequence 3, changes WO-200 to 9 and
            // WO-999 to 1, and removes WO-100. The final delete repeats one that has already
            // removed K1.
            Result run = Run(LOGIN
                + "mdataCreateOrderCluster\n1000\n2\nCLUSTER_NAME\nK1\nPRIORITY\n1\n2\nWORK_ORDER_NUMBER\nSEQUENCE\n4\nWO-100\n1\nWO-200\n2\n"
                + get
                + "mdataUpdateOrderCluster\n1000\nK1\n1\nPRIORITY\n5\n2\nWORK_ORDER_NUMBER\nSEQUENCE\n2\nWO-300\n3\n2\nWORK_ORDER_NUMBER\nSEQUENCE\n4\nWO-200\n9\nWO-999\n1\n1\nWORK_ORDER_NUMBER\n1\nWO-100\n"
                + get
                + "mdataDeleteOrderCluster\n1000\n1\nCLUSTER_NAME\nK1\n"
                + get
                + "mdataDeleteOrderCluster\n1000\n1\nCLUSTER_NAME\nK1\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Header result 0, then one 0 for each created item, WO-100 and WO-200.
            Assert.Contains("createOrderClusterResultValues[0]: <0>\ncreateOrderClusterItemResultValues[0]: <0>\ncreateOrderClusterItemResultValues[1]: <0>\n", output);
            Assert.Contains("orderClusterHeadResultValues[0]: <K1>\norderClusterHeadResultValues[1]: <1>\norderClusterItemResultValues[0]: <WO-100>\norderClusterItemResultValues[1]: <1>\n"
                + "orderClusterItemResultValues[2]: <WO-200>\norderClusterItemResultValues[3]: <2>\n", output);
            // The change results are 0 for WO-200 and -9 for WO-999; removing WO-100 reports 0.
            Assert.Contains("updateOrderClusterItemResultValues[0]: <0>\nupdateOrderClusterItemResultValues[1]: <-9>\ndeleteOrderClusterItemResultValues[0]: <0>\n", output);
            // After the update WO-100 is gone, WO-200 has sequence 9 and WO-300 has sequence 3.
            Assert.Contains("orderClusterHeadResultValues[0]: <K1>\norderClusterHeadResultValues[1]: <5>\norderClusterItemResultValues[0]: <WO-200>\norderClusterItemResultValues[1]: <9>\n"
                + "orderClusterItemResultValues[2]: <WO-300>\norderClusterItemResultValues[3]: <3>\n", output);
            // After deletion the read prints its prompts and result 0 with no values before
            // hasMore, so it returns an empty cluster list rather than an error.
            Assert.Contains("Call function: mdataGetOrderCluster\nstationNumber (String): Enter size for orderClusterFilter: orderClusterFilter[0] .key (String): orderClusterFilter[0] .value (String): "
                + "Enter size for orderClusterHeadResultKeys: orderClusterHeadResultKeys[0] (String): orderClusterHeadResultKeys[1] (String): Enter size for orderClusterItemResultKeys: "
                + "orderClusterItemResultKeys[0] (String): orderClusterItemResultKeys[1] (String): \nresult value: <0>\nhasMore: <False>", output);
            // Deleting K1 a second time finds nothing.
            Assert.Contains("errorText: <The object does not exist.>", output);
        }

        [Fact]
        public void MasterDataGettersReadTheDataFileFilteredAndRefuseAnUnknownStation() {
            // Most getters run at station 1000. The failure data query runs at station 2000, and
            // the last two calls use 9999, which the data does not know.
            Result run = Run(LOGIN
                + "mdataGetPartData\n1000\n1\nPART_GROUP\nPASSIVE\n1\nPART_NUMBER\n"
                + "mdataGetCalendarData\n1000\n2\nDAY\nWORKING_DAY\n"
                + "mdataGetWorkplanData\n1000\n1\nPART_NUMBER\nP-200\n1\nSTATION_NUMBER\n"
                + "mdataGetWorkplanActivities\n1000\n1\nWORKSTEP\n20\n1\nWORKSTEP\n1\nACTIVITY\n1\nPARAMETER_NAME\n1\nDEVICE\n"
                + "mdataGetFailureDataForStation\n2000\n0\n1\nFAILURE_TYPE_CODE\n"
                + "mdataGetFailureDefinition\n1000\n1\n0\n0\n1\nFAILURE_CODE\n"
                + "mdataGetContactData\n1000\n1\nCONTACT_ID\n2\n1\nNAME\n"
                + "mdataGetMachineAssetStructure\n1000\n1\nPARENT_ASSET\nM-1\n1\nASSET_DESC\n"
                + "mdataGetStationConfiguration\n1000\n0\n1\nCONFIG_CODE\n1\nPARAMETER_VALUE\n1\nLICENSE_STATE\n"
                + "mdataGetCostCenter\n1000\n1\nCOST_CENTER\nCC-20\n1\nCOST_CENTER_DESC\n"
                + "mdataGetWageType\n1000\n0\n1\nWAGE_TYPE\n"
                + "mdataGetUserData\n1000\n1\nUSER_GROUP\nQUALITY\n1\nUSER_NAME\n"
                + "mdataGetUserGroupData\n1000\n1\nUSER_GROUP\nPRODUCTION\n1\nUSER_GROUP_DESC\n"
                + "mdataGetPartData\n9999\n0\n0\n"
                + "mdataGetUserGroupData\n9999\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("partDataResultValues[0]: <C-100>\npartDataResultValues[1]: <C-200>\n\n", output);
            // Two result keys give two values per calendar day, the date and its working-day flag.
            Assert.Contains("calendarDataResultValues[0]: <2026-12-14>\ncalendarDataResultValues[1]: <1>\ncalendarDataResultValues[2]: <2026-12-19>\ncalendarDataResultValues[3]: <0>\n\n", output);
            Assert.Contains("workplanDataResultValues[0]: <1001>\n\n", output);
            // Workstep 20 comes back with its activity TEST and device ICT-1, each read through
            // its own key list.
            Assert.Contains("workplanDataResultValues[0]: <20>\nactivitiesDataResultValues[0]: <TEST>\ndeviceDataResultValues[0]: <ICT-1>\n\n", output);
            Assert.Contains("failureDataResultValues[0]: <F20>\n\n", output);
            Assert.Contains("failureDataResultValues[0]: <F10-1>\n\n", output);
            Assert.Contains("contactResultValues[0]: <Maintenance>\nhasMore: <False>", output);
            Assert.Contains("machineAssetStructureValues[0]: <Placement head>\n\n", output);
            Assert.Contains("stationConfigCodeResultValues[0]: <SCAN_REQUIRED>\nstationParamResultValues[0]: <4>\nstationLicenseResultValues[0]: <NONE>\n\n", output);
            Assert.Contains("mdataGetCostCenterValues[0]: <Test>\nhasMore: <False>", output);
            Assert.Contains("mdataGetWageTypeValues[0]: <W1>\nmdataGetWageTypeValues[1]: <W2>\nhasMore: <False>", output);
            Assert.Contains("mdataGetUserDataValues[0]: <supervisor>\nhasMore: <False>", output);
            Assert.Contains("mdataGetUserGroupDataValues[0]: <Operators>\n\n", output);
            // Only the two 9999 calls may fail as unknown stations; the failure data query at
            // station 2000 succeeds.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The station is unknown.>").Count);
        }
    }
}
