/*
 * Covers attribute code and condition management, attribute classes, searches for values across
 * objects with their history, and binding batches to work orders. Each test sends a single
 * scripted session through Run. The attrib tests check printed result arrays in Output with
 * carriage returns removed. The batch test checks only return codes in Log. Later calls in a
 * script depend on what earlier calls in the same script created.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class AttribClassCodeBatchTests {
        [Fact]
        public void AttributeCodesAreCreatedUpdatedReadWithConditionsAndTakenFromTheCatalogue() {
            // Three keys with 6 values create two codes for object type 0, COLOR and WEIGHT.
            // WEIGHT then gets a new description and a MAX 500 condition. The first read returns
            // the codes and their conditions in separate arrays. The catalogue call for MSL
            // precedes a read for object type 2 that asks for codes but no conditions (final count
            // 0).
            Result run = Run(LOGIN
                + "attribCreateAttributeCode\n1000\n3\nATTRIBUTE_CODE\nOBJECT_TYPE\nATTRIBUTE_DESC\n6\nCOLOR\n0\nColour\nWEIGHT\n0\nWeight\n"
                + "attribUpdateAttributeCode\n1000\n2\nATTRIBUTE_CODE\nATTRIBUTE_DESC\n2\nWEIGHT\nWeight in g\n"
                + "attribCreateAttributeCondition\n1000\n3\nATTRIBUTE_CODE\nCONDITION\nCONDITION_VALUE\n3\nWEIGHT\nMAX\n500\n"
                + "attribGetAttributeCode\n1000\n1\nOBJECT_TYPE\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_DESC\n2\nATTRIBUTE_CODE\nCONDITION_VALUE\n"
                + "attribCreateAttributeCodeByCatalog\n1000\n1\nCATALOG\nMSL\n"
                + "attribGetAttributeCode\n1000\n1\nOBJECT_TYPE\n2\n1\nATTRIBUTE_CODE\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("codeResultValues[0]: <COLOR>\ncodeResultValues[1]: <Colour>\ncodeResultValues[2]: <WEIGHT>\ncodeResultValues[3]: <Weight in g>\n"
                + "conditionResultValues[0]: <WEIGHT>\nconditionResultValues[1]: <500>\n", output);
            // The trailing blank line shows that object type 2 holds exactly the two catalogue
            // codes.
            Assert.Contains("codeResultValues[0]: <MSL_LEVEL>\ncodeResultValues[1]: <FLOOR_LIFE>\n\n", output);
        }

        [Fact]
        public void AttributeConditionIsCreatedChangedAndRead() {
            // The condition starts at MAX 500 and is then managed to 800 through a lookup by
            // ATTRIBUTE_CODE WEIGHT.
            Result run = Run(LOGIN
                + "attribCreateAttributeCondition\n1000\n3\nATTRIBUTE_CODE\nCONDITION\nCONDITION_VALUE\n3\nWEIGHT\nMAX\n500\n"
                + "attribManageAttributeCondition\n1000\n1\nATTRIBUTE_CODE\nWEIGHT\n2\nCONDITION\nCONDITION_VALUE\n2\nMAX\n800\n"
                + "attribGetAttributeCondition\n1000\n1\nATTRIBUTE_CODE\nWEIGHT\n2\nCONDITION\nCONDITION_VALUE\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Only the managed value 800 is read back, so the manage call replaced the condition
            // rather than adding a second row.
            Assert.Contains("conditionResultValues[0]: <MAX>\nconditionResultValues[1]: <800>\n\n", output);
        }

        [Fact]
        public void AttributeClassGetsAttributesAConditionAStateAndLosesAnAttribute() {
            // Class C1 is created and receives COLOR and WEIGHT, a MAX 900 condition on WEIGHT,
            // and state 1. Setting the state of C9 fails because C9 does not exist. The removal
            // sends two rows: C1/COLOR, which was assigned, and C1/SIZE, which never was.
            Result run = Run(LOGIN
                + "attribCreateAttributeClass\n1000\n1\nATTRIBUTE_CLASS\nC1\n2\nCLASS_TYPE\nCLASS_STATE\n2\nPRODUCT\n0\n1\nATTRIBUTE_CLASS\n"
                + "attribManageAttributeClassAttribute\n1000\n1\nATTRIBUTE_CLASS\nC1\n1\nATTRIBUTE_CODE\n2\nCOLOR\nWEIGHT\n"
                + "attribManageAttributeClassCondition\n1000\n1\nATTRIBUTE_CLASS\nC1\n3\nATTRIBUTE_CODE\nCONDITION\nCONDITION_VALUE\n3\nWEIGHT\nMAX\n900\n"
                + "attribEditAttributeClassState\n1000\n2\nATTRIBUTE_CLASS\nC1\nCLASS_STATE\n1\n"
                + "attribEditAttributeClassState\n1000\n2\nATTRIBUTE_CLASS\nC9\nCLASS_STATE\n1\n"
                + "attribRemoveAttributeClassValue\n1000\n2\nATTRIBUTE_CLASS\nATTRIBUTE_CODE\n4\nC1\nCOLOR\nC1\nSIZE\n"
                + "attribGetAttributeClass\n1000\n1\nATTRIBUTE_CLASS\nC1\n2\nATTRIBUTE_CLASS\nCLASS_STATE\n1\nCLASS_TYPE_DESC\n1\nATTRIBUTE_CODE\n2\nCONDITION\nCONDITION_VALUE\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("classCreateResultValues[0]: <C1>", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // One result per removal row: 0 for COLOR and -9 for the unassigned SIZE.
            Assert.Contains("attributeRemoveResult[0]: <0>\nattributeRemoveResult[1]: <-9>", output);
            // After the removal only WEIGHT is left in the class, with its MAX 900 condition.
            Assert.Contains("classResultValues[0]: <C1>\nclassResultValues[1]: <1>\nclassTypeResultValues[0]: <Product attributes>\n"
                + "classItemResultValues[0]: <WEIGHT>\nclassItemConditionResultValues[0]: <MAX>\nclassItemConditionResultValues[1]: <900>\n\n", output);
        }

        [Fact]
        public void ValuesAreFoundAcrossObjectsWithTheirHistory() {
            // append and keys are shared prefixes. Each append names its object, then two answers,
            // then one COLOR value. In the third append, 5 and 1 replace the usual 0 and 0: the 5
            // comes back as BOOK_DATE in the history, and the 1 lets red overwrite SN-2's blue.
            const string append = "attribAppendAttributeValues\n1000\n0\n";
            const string keys = "2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n2\nCOLOR\n";
            Result run = Run(LOGIN
                + "attribCreateAttribute\n1000\n0\nCOLOR\nColour\n\n"
                + append + "SN-1\n\n0\n0\n" + keys + "red\n"
                + append + "SN-2\n\n0\n0\n" + keys + "blue\n"
                + append + "SN-2\n\n5\n1\n" + keys + "red\n"
                + "attribGetObjectsForAttributeValues\n1000\n0\nCOLOR\nred\n1\n0\n1\nOBJECT_NUMBER\n"
                + "attribGetAllAttributeValue\n1000\n0\n0\n0\n2\nOBJECT_NUMBER\nATTRIBUTE_VALUE\n"
                + "attribGetAttributeValuesForObjectType\n1000\n1\nOBJECT_TYPE\n0\n1\nOBJECT_NUMBER\n1\nSN-2\n1\nATTRIBUTE_VALUE\n"
                + "attribGetAttributeHistory\n1000\n0\nSN-2\n\n0\n0\n2\nATTRIBUTE_VALUE\nBOOK_DATE\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("objectResultValues[0]: <SN-1>\n\n", output);
            Assert.Contains("attributeValueSearchResultValues[0]: <SN-1>\nattributeValueSearchResultValues[1]: <red>\n"
                + "attributeValueSearchResultValues[2]: <SN-2>\nattributeValueSearchResultValues[3]: <red>\n\n", output);
            Assert.Contains("attributeResultValues[0]: <red>\n\n", output);
            // SN-2's history keeps the overwritten blue at 0 before red at 5, in that order.
            Assert.Contains("attributeHistoryResultValues[0]: <blue>\nattributeHistoryResultValues[1]: <0>\n"
                + "attributeHistoryResultValues[2]: <red>\nattributeHistoryResultValues[3]: <5>\n\n", output);
        }

        [Fact]
        public void BatchIsBoundToAWorkOrderRegisteredAndUnregistered() {
            // assign is the shared prefix for binding B-1 to a work order. The first binding names
            // WO-999 and the later one WO-100 / P-100. The register calls differ only in their
            // last two answers, and the final one passes 1 instead of 0 as its second-to-last
            // answer.
            const string assign = "batchAssignBatchNumberToWorkOrder\n1000\n";
            Result run = Run(LOGIN
                + assign + "WO-999\nP-1\n1\n1\n1\n0\nB-1\n10\n0\n"
                + "batchRegisterBatch\n1000\nB-1\n0\n0\n1700000000\n"
                + assign + "WO-100\nP-100\n1\n1\n1\n0\nB-1\n10\n0\n"
                + "batchUnregisterBatch\n1000\nB-1\n0\n10\n1\n1700000100\n"
                + "batchRegisterBatch\n1000\nB-1\n0\n0\n1700000000\n"
                + "batchUnregisterBatch\n1000\nB-1\n0\n10\n1\n1700000100\n"
                + "batchRegisterBatch\n1000\nB-1\n0\n0\n1700000200\n"
                + "batchRegisterBatch\n1000\nB-1\n0\n1\n1700000200\nquit\n");
            // The test counts -9 returns in the log rather than pinning which calls produced them.
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(run.Log, "returned -9").Count);
            Assert.Contains("batchUnregisterBatch returned 0", run.Log);
            Assert.Contains("batchRegisterBatch returned -14", run.Log);
            // EndsWith pins the final register call as the last logged function before
            // imsapiShutdown, and requires it to return 0.
            Assert.EndsWith("batchRegisterBatch returned 0\nimsapiShutdown returned 0\n", run.Log.Replace("\r", ""));
        }
    }
}
