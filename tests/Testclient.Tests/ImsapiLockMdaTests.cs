/*
 * Drives the test client end to end through formula and timer processes, the function and error
 * catalogue, locks, and MDA recipes and documents. Each test joins one console script, beginning
 * with LOGIN and ending with quit, passes it to ProgramRunner's Run and checks substrings of the
 * returned Output. Every script line answers the next prompt in order, so an array is entered as
 * its size and then its elements, and a block of values follows its keys row by row. Later calls
 * in a script see what earlier calls created or changed, which is how each test checks creating,
 * changing and reading in sequence.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class ImsapiLockMdaTests {
        [Fact]
        public void CatalogueFormulaAndTimerProcessesAreEvaluatedAndFiltered() {
            // The first call gives both LENGTH and WIDTH (2 and 3), so RESULT is 2 × 3 = 6. The
            // second gives only LENGTH, which leaves the expression unevaluable.
            Result run = Run(LOGIN
                + "execFormulaCatalog\n1000\n1\nFORMULA_NAME\n1\nAREA\n2\nLENGTH\nWIDTH\n2\n2\n3\n2\nFORMULA\nRESULT\n"
                + "execFormulaCatalog\n1000\n1\nFORMULA_NAME\n1\nAREA\n1\nLENGTH\n1\n2\n1\nRESULT\n"
                + "execTimerProcess\n1000\n1\nSTATE\nACTIVE\n2\nTIMER_PROCESS_NAME\nINTERVAL_SECONDS\nquit\n");
            // Carriage returns are removed so that the expected strings, written with bare \n,
            // match the output whatever line ending the process writes.
            string output = run.Output.Replace("\r", "");
            Assert.Contains("formularResultValues[0]: <LENGTH * WIDTH>\nformularResultValues[1]: <6>\n\n", output);
            Assert.Contains("errorText: <The expression could not be evaluated.>", output);
            // MSL_EXPIRY and 300 are not entered in the script; they are expected from the timer
            // process data that matches STATE ACTIVE.
            Assert.Contains("timerProcessResultValues[0]: <MSL_EXPIRY>\ntimerProcessResultValues[1]: <300>\n\n", output);
        }

        [Fact]
        public void CatalogueErrorsAndSystemInfosAreReadFromTheLibrary() {
            // regLogin opens a further session before imsapiGetSystemInfos, which is why
            // OPEN_SESSIONS and SESSION_ID are both expected as 2.
            Result run = Run(LOGIN
                + "imsapiGetGroups\n"
                + "imsapiGetFunctions\nlock\n"
                + "imsapiGetFunctions\nnope\n"
                + "imsapiGetFunctionInfo\nmdaGetDocumentContent\n"
                + "imsapiGetFunctionInfo\nnope\n"
                + "imsapiGetParameterInfo\nexecFormula\nresultValues\n\n"
                + "imsapiGetParameterConditions\nexecFormula\nnope\n"
                + "imsapiGetErrorText\n-19\n"
                + "imsapiGetErrorText\n-999\n"
                + "imsapiGetErrorList\n0\n0\n0\n1\n-4\n3\nERROR_CODE\nERROR_NAME\nERROR_TEXT\n"
                + "regLogin\n1000\n\noperator\nsecret\n\nS\n\n"
                + "imsapiGetSystemInfos\n3\nAPP_ID\nOPEN_SESSIONS\nSESSION_ID\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("groupArray[0].groupName: <advice>", output);
            Assert.Contains("functionArray[0].functionName: <lockGetLockGroups>", output);
            Assert.Contains("functionArray[3].functionName: <lockUnlockObjects>", output);
            // Index 4 must be absent because the lock filter yields exactly four functions,
            // lockGetLockGroups through lockUnlockObjects.
            Assert.DoesNotContain("functionArray[4]", output);
            Assert.Contains("parameterArray[3].paramName: <content>\nparameterArray[3].paramDescr: <Byte[] content>\nparameterArray[3].dataType: <Byte[]>\n"
                + "parameterArray[3].conditionParamName: <>\nparameterArray[3].hasKeys: <False>\nparameterArray[3].keyParamName: <>\nparameterArray[3].direction: <out>", output);
            Assert.Contains("parameter.keyParamName: <resultKeys>\nparameter.direction: <out>", output);
            // Three lookups use the name nope (imsapiGetFunctions, imsapiGetFunctionInfo and
            // imsapiGetParameterConditions), and each must report a missing object, hence exactly
            // three matches.
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The object does not exist.>").Count);
            Assert.Contains("errorString: <No external data is left to hand out.>", output);
            // An unknown code such as -999 is answered with result -7 and the unknown-code text.
            Assert.Contains("result value: <-7>\nerrorText: <The error code is unknown.>", output);
            Assert.Contains("errorCodeResultValues[0]: <-4>\nerrorCodeResultValues[1]: <UNKNOWN_STATION>\nerrorCodeResultValues[2]: <The station is unknown.>\n\n", output);
            Assert.Contains("systemInfoResultValues[0]: <IMSApiDotNetTestClient>\nsystemInfoResultValues[1]: <2>\nsystemInfoResultValues[2]: <2>\n", output);
        }

        [Fact]
        public void LockedObjectsAreFoundAndUnlockedOneByOne() {
            // Shared query for objects locked in group QUALITY; each use appends its own result
            // keys after it.
            const string getLocked = "lockGetLockedObjects\n1000\n0\n\n\nQUALITY\n0\n0\n1\n";
            // SN-1 and SN-2 are locked in QUALITY, and a lock in the unknown group NOPE fails.
            // Then SN-1 and SN-7 are unlocked, so only SN-2 stays locked for the second QUALITY
            // query.
            Result run = Run(LOGIN
                + "lockGetLockGroups\n1000\n1\nLOCK_GROUP_NAME\nQUALITY\n1\nLOCK_GROUP_DESC\n1\nLOCK_CLASS_DESC\n1\nLOCK_OUT_STATION\n"
                + "lockObjects\n1000\n0\nQUALITY\nhold\n100\n0\n1\nOBJECT_NUMBER\n2\nSN-1\nSN-2\n"
                + "lockObjects\n1000\n0\nNOPE\nhold\n100\n0\n1\nOBJECT_NUMBER\n1\nSN-1\n"
                + getLocked + "1\n2\nOBJECT_NUMBER\nLOCK_INFORMATION\n"
                + "lockUnlockObjects\n1000\n0\nQUALITY\nok\n0\n200\n0\n1\nOBJECT_NUMBER\n2\nSN-1\nSN-7\n"
                + getLocked + "0\n1\nOBJECT_NUMBER\n"
                + "lockGetLockedObjects\n1000\n0\nSN-1\n\n\n0\n0\n0\n0\n2\nLOCK_STATE\nUNLOCK_INFORMATION\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("lockGroupResultValues[0]: <Quality hold>\nlockClassResultValues[0]: <Quality>\nlockOutResultValues[0]: <2000>\n\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            Assert.Contains("objectResultValues[0]: <SN-1>\nobjectResultValues[1]: <hold>\n\n", output);
            // Per-object results of lockUnlockObjects: 0 for SN-1, and -9 for SN-7, which was
            // never locked.
            Assert.Contains("objectResultValues[0]: <0>\nobjectResultValues[1]: <-9>\n\n", output);
            // After the unlock the QUALITY query lists SN-2 alone; the trailing blank line rules
            // out further rows.
            Assert.Contains("objectResultValues[0]: <SN-2>\n\n", output);
            // SN-1, queried by its own number, now has lock state 0 and the unlock text ok entered
            // at unlock time.
            Assert.Contains("objectResultValues[0]: <0>\nobjectResultValues[1]: <ok>\n\n", output);
        }

        [Fact]
        public void RecipeVersionIsCreatedActivatedAndReadBySelectors() {
            // Three columns and six values give two recipe rows, PRINT/THICKNESS/120 and
            // PLACE/FORCE/3. The data is read once before mdaActivateRecipe and read again,
            // filtered on FUNCTION PRINT, after the two activation calls.
            Result run = Run(LOGIN
                + "mdaCreateRecipe\n1000\nV1\nfirst\n0\nfalse\n100\n0\n1\nPART_NUMBER\nP-100\n3\nFUNCTION\nMEASUREMENT_NAME\nNOMINAL\n6\nPRINT\nTHICKNESS\n120\nPLACE\nFORCE\n3\n"
                + "mdaGetRecipeData\n1000\n0\nPRINT\n\n\n0\n\n\n0\n1\nPART_NUMBER\nP-100\n1\nNOMINAL\n"
                + "mdaActivateRecipe\n1000\n1\n1\n1\n"
                + "mdaActivateRecipe\n1000\n1\n1\n5\n"
                + "mdaGetRecipeData\n1000\n0\nPRINT\n\n\n0\n\n\n0\n1\nPART_NUMBER\nP-100\n2\nMEASUREMENT_NAME\nNOMINAL\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("recipeResultValues[0]: <1>\nrecipeResultValues[1]: <1>\n\n", output);
            Assert.Contains("Call function: mdaGetRecipeData\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            Assert.Contains("recipeResultValues[0]: <THICKNESS>\nrecipeResultValues[1]: <120>\n\n", output);
            // Only the PRINT row may come back, so the PLACE row's FORCE never appears.
            Assert.DoesNotContain("<FORCE>", output);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "recipeResultValues\\[0\\]: <THICKNESS>"));
        }

        [Fact]
        public void DocumentIsStoredFoundByAttributesAndReturnedByteForByte() {
            // Three byte values are uploaded with PART_NUMBER P-100 and DATA_TYPE PDF. The search
            // by P-200 and the content request for id 7 have nothing to find.
            Result run = Run(LOGIN
                + "mdaUploadDocument\n1000\n0\n1\nPART_NUMBER\nP-100\n1\nDATA_TYPE\nPDF\n3\n37\n80\n68\n"
                + "mdaGetDocuments\n1000\n1\nPART_NUMBER\nP-100\n1\nDATA_TYPE\nPDF\n2\nDOCUMENT_ID\nCONTENT_SIZE\n"
                + "mdaGetDocuments\n1000\n1\nPART_NUMBER\nP-200\n0\n1\nDOCUMENT_ID\n"
                + "mdaGetDocumentContent\n1000\n1\n"
                + "mdaGetDocumentContent\n1000\n7\nquit\n");
            string output = run.Output.Replace("\r", "");
            // DOCUMENT_ID 1 and CONTENT_SIZE 3, the number of bytes uploaded.
            Assert.Contains("mdaResultValues[0]: <1>\nmdaResultValues[1]: <3>\n\n", output);
            // The content comes back with the same values in the same order as they were uploaded.
            Assert.Contains("content[0]: <37>\ncontent[1]: <80>\ncontent[2]: <68>\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // With no third value, the P-100 search found one document and the P-200 search
            // returned none.
            Assert.DoesNotContain("mdaResultValues[2]", output);
        }
    }
}
