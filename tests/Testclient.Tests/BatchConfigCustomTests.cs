/*
 * Tests batch consumption by serial numbers, configuration parameters and their dimensional
 * values, custom database object rows, and custom function evaluation. Each test scripts one
 * session through Run and asserts on Output with carriage returns removed. Several expectations
 * end with a blank line to prove that no further array entries were printed. The config test also
 * pins the exact end of the output, including the session prompt and the shutdown call.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class BatchConfigCustomTests {
        [Fact]
        public void RegisteredBatchIsUsedBySerialNumbersUntilItIsTakenOff() {
            // B-1 is bound to WO-100 with quantity 10 and registered. The merge takes 4 and the
            // first split 5, leaving 10 - 4 - 5 = 1. The second split of 5 exceeds that and must
            // fail. The read then shows REMAINING_QUANTITY 1. Once B-1 is unregistered as
            // complete, no batch is registered and the final merge gives the missing-object text.
            Result run = Run(LOGIN
                + "batchAssignBatchNumberToWorkOrder\n1000\nWO-100\nP-100\n1\n1\n1\n0\nB-1\n10\n0\n"
                + "batchRegisterBatch\n1000\nB-1\n0\n0\n1700000000\n"
                + "batchGetRegisteredBatch\n1000\n0\n2\nBATCH_NUMBER\nWORK_ORDER_NUMBER\n"
                + "batchMergeBatch\n1000\nSN-1\n1\nB-1\n0\n4\n0\n0\n"
                + "batchSplitBatchNumberToSerialNumber\n1000\n\n\nB-1\n0\n5\n0\n0\n"
                + "batchSplitBatchNumberToSerialNumber\n1000\n\n\nB-1\n0\n5\n0\n0\n"
                + "batchGetBatchInfo\n1000\n1\nBATCH_NUMBER\nB-1\n1\nREMAINING_QUANTITY\n"
                + "batchUnregBatch\n1000\n2\nBATCH_NUMBER\nB-1\nBATCH_COMPLETE\n1\n"
                + "batchGetRegisteredBatch\n1000\n0\n1\nBATCH_NUMBER\n"
                + "batchMergeBatch\n1000\nSN-1\n1\nB-1\n0\n1\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("batchResultValues[0]: <B-1>\nbatchResultValues[1]: <WO-100>\n\n", output);
            // The successful split prints a generated serial reference derived from the batch
            // number, at position 1.
            Assert.Contains("serialNumberRef: <B-1-2>\nserialNumberPos: <1>", output);
            Assert.Contains("errorText: <The quantity is more than remains.>", output);
            Assert.Contains("batchInfoResultValues[0]: <1>\n", output);
            // Removing the station and process-layer prompt text leaves a fixed sequence: one
            // result key prompt, result 0, then a blank line. This proves the read after
            // unregistering printed no batch rows.
            Assert.Contains("Call function: batchGetRegisteredBatch\n" + "Enter size for batchResultKeys: batchResultKeys[0] (String): \nresult value: <0>\n\n", output.Replace("stationNumber (String): processLayer (int): ", ""));
            Assert.Contains("errorText: <The object does not exist.>", output);
        }

        [Fact]
        public void ConfigurationParametersAndValuesAreSetReadAndRemoved() {
            // The first configUpdateValues stores MAX_TEMP 300 for station 1000 with part P-100.
            // The second stores MAX_TEMP 260 and MIN_TEMP 180 for station 1000 alone.
            // configGetValues filters on station 1000. configDeleteValues removes both parameters
            // for station 1000 alone. configDeleteParameters drops MIN_TEMP.
            Result run = Run(LOGIN
                + "configCreateParameters\n0\n2\nPARAMETER_NAME\nPARAMETER_DESC\n4\nMAX_TEMP\nMax temperature\nMIN_TEMP\nMin temperature\n1\nPARAMETER_NAME\n"
                + "configUpdateParameters\n0\n2\nPARAMETER_NAME\nPARAMETER_DESC\n2\nMAX_TEMP\nMaximum temperature\n1\nPARAMETER_DESC\n"
                + "configGetParameters\n0\n1\nPARAMETER_NAME\nMAX_TEMP\n1\nPARAMETER_DESC\n"
                + "configUpdateValues\n0\n2\nSTATION_NUMBER\n1000\nPART_NUMBER\nP-100\n2\nPARAMETER_NAME\nPARAMETER_VALUE\n2\nMAX_TEMP\n300\n0\n"
                + "configUpdateValues\n0\n1\nSTATION_NUMBER\n1000\n2\nPARAMETER_NAME\nPARAMETER_VALUE\n4\nMAX_TEMP\n260\nMIN_TEMP\n180\n0\n"
                + "configGetValues\n0\n1\nSTATION_NUMBER\n1000\n1\nPARAMETER_NAME\nMAX_TEMP\n1\nPARAMETER_DESC\n2\nSTATION_NUMBER\nPARAMETER_VALUE\n"
                + "configGetDimensionValues\n0\n0\n"
                + "configDeleteValues\n0\n1\nSTATION_NUMBER\n1000\n1\nPARAMETER_NAME\n2\nMAX_TEMP\nMIN_TEMP\n1\nPARAMETER_VALUE\n"
                + "configGetDimensionValues\n0\n0\n"
                + "configDeleteParameters\n0\n1\nPARAMETER_NAME\nMIN_TEMP\n1\nPARAMETER_NAME\n"
                + "configGetParameters\n0\n0\n1\nPARAMETER_NAME\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("parameterResultValues[0]: <Maximum temperature>\n\n", output);
            // Filtering on STATION_NUMBER alone also matches the row that has P-100 as well, so
            // both 300 and 260 are returned.
            Assert.Contains("parameterResultValues[0]: <Maximum temperature>\nresultValues[0]: <1000>\nresultValues[1]: <300>\nresultValues[2]: <1000>\nresultValues[3]: <260>\n\n", output);
            // Before deletion the dimension values list two sets: station with part, and station
            // alone.
            Assert.Contains("resultValues[0]: <STATION_NUMBER>\nresultValues[1]: <1000>\nresultValues[2]: <PART_NUMBER>\nresultValues[3]: <P-100>\nresultValues[4]: <STATION_NUMBER>\nresultValues[5]: <1000>\n\n", output);
            // The delete returns only 260 and 180, the values of the station-only set, so the
            // P-100 row is kept.
            Assert.Contains("resultValues[0]: <260>\nresultValues[1]: <180>\n\n", output);
            // After deletion only the station-with-part dimension set remains.
            Assert.Contains("Call function: configGetDimensionValues\nEnter size for options: Enter size for dimensionFilter: \nresult value: <0>\n"
                + "resultValues[0]: <STATION_NUMBER>\nresultValues[1]: <1000>\nresultValues[2]: <PART_NUMBER>\nresultValues[3]: <P-100>\n\n", output);
            Assert.Contains("parameterResultValues[0]: <MIN_TEMP>\n\n", output);
            // The final parameter read lists only MAX_TEMP, then the session prompt answered by
            // quit and the shutdown result.
            Assert.EndsWith("parameterResultValues[0]: <MAX_TEMP>\n\n-----\nEnter function name for session <1> (or \"quit\" or \"session\" or \"locale\"):\n\n-----\ncalling imsapiShutdown()\n\nresult value: <0>\n", output);
        }

        [Fact]
        public void CustomDatabaseObjectRowsAreInsertedUpdatedDeletedAndReadInOrder() {
            // modify is the shared prefix naming CUSTOM_LABEL. The first call inserts rows 1, 2
            // and 3 and returns their LABEL_ID. The second sets PRINTER for LABEL_ID 1 and 9 and
            // deletes LABEL_ID 2. The third uses COLOUR, which is not a column of the object. The
            // read sorts by LABEL_ID DESC.
            const string modify = "customModifyDbObjectData\n1000\n1\nDB_OBJECT_NAME\nCUSTOM_LABEL\n";
            Result run = Run(LOGIN
                + modify + "2\nLABEL_ID\nLABEL_TEXT\n6\n1\nfirst\n2\nsecond\n3\nthird\n1\nLABEL_ID\n0\n0\n0\n0\n0\n"
                + modify + "0\n0\n0\n2\nLABEL_ID\nPRINTER\n4\n1\nP1\n9\nP9\n1\nPRINTER\n1\nLABEL_ID\n1\n2\n"
                + modify + "1\nCOLOUR\n1\nred\n0\n0\n0\n0\n0\n0\n"
                + "customGetDbObjectData\n1000\n1\nDB_OBJECT_NAME\nCUSTOM_LABEL\n0\n0\n1\nLABEL_ID\n1\nDESC\n3\nLABEL_ID\nLABEL_TEXT\nPRINTER\n"
                + "customGetDbObjectMetaData\n1000\n1\nDB_OBJECT_NAME\nCUSTOM_LABEL\n1\nCOLUMN_NAME\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("dbColumnInsertResultValues[0]: <1>\ndbColumnInsertResultValues[1]: <2>\ndbColumnInsertResultValues[2]: <3>\n", output);
            // Updating LABEL_ID 9 matches no row and gives -9, while row 1 returns its new PRINTER
            // value P1.
            Assert.Contains("dbColumnUpdateResultValues[0]: <P1>\ndbColumnUpdateResultValues[1]: <-9>\ndbColumnDeleteResultValues[0]: <0>\n", output);
            Assert.Contains("errorText: <The column is not one of the object's columns.>", output);
            // Rows come back as 3 then 1 (row 2 was deleted), and row 3 has an empty PRINTER
            // because only row 1 was updated.
            Assert.Contains("dbColumnResultValues[0]: <3>\ndbColumnResultValues[1]: <third>\ndbColumnResultValues[2]: <>\n"
                + "dbColumnResultValues[3]: <1>\ndbColumnResultValues[4]: <first>\ndbColumnResultValues[5]: <P1>\n\n", output);
            Assert.Contains("dbColumnMetaDataResultValues[0]: <LABEL_ID>\ndbColumnMetaDataResultValues[1]: <LABEL_TEXT>\ndbColumnMetaDataResultValues[2]: <PRINTER>\n\n", output);
        }

        [Fact]
        public void CustomFunctionEvaluatesItsContentOverTheArguments() {
            // calcYield with 45 and 50 gives 45 / 50 = 90 percent. labelText joins P-1 and L7 with
            // a slash. nope is unknown. calcYield with one argument breaks its argument count.
            Result run = Run(LOGIN
                + "customFunction\ncalcYield\n2\n45\n50\n"
                + "customFunction\nlabelText\n2\nP-1\nL7\n"
                + "customFunction\nnope\n0\n"
                + "customFunction\ncalcYield\n1\n4\nquit\n");
            Assert.Contains("outArgs[0]: <90>", run.Output);
            Assert.Contains("outArgs[0]: <P-1/L7>", run.Output);
            Assert.Contains("errorText: <The object does not exist.>", run.Output);
            Assert.Contains("errorText: <The number of arguments does not fit the function.>", run.Output);
        }
    }
}
