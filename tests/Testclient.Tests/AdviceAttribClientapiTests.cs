/*
 * Runs the program end to end for advice, object attribute values and the JSON client API lookups.
 * Each test builds one scripted input from LOGIN, then a function name followed by one answer line
 * per prompt, and ends it with quit. Run feeds this script to the program. The test then searches
 * the captured Output for printed fields and error texts, and the Log for per-call return codes.
 * Array answers are a count followed by that many entries.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class AdviceAttribClientapiTests {
        [Fact]
        public void AdviceIsListedByStationAndFiltersAndConfirmed() {
            // The first adviceGetAdvice uses station 1000 with one NAME=Feeder filter row. The
            // second uses station 1001 with no filter rows. The two confirm calls differ in the
            // answer 99 versus 2. The first is expected to produce the missing-object text, and
            // the second is logged as returning 0.
            Result run = Run(LOGIN
                + "adviceGetAdvice\n1000\nfalse\nfalse\nfalse\n1\nNAME\nFeeder\n"
                + "adviceGetAdvice\n1001\nfalse\ntrue\nfalse\n0\n"
                + "adviceConfirmAdvice\n1000\noperator\nsecret\n99\n1\n0\n"
                + "adviceConfirmAdvice\n1000\noperator\nsecret\n2\n1\n1\ndone\nquit\n");
            Assert.Contains("adviceArray[0].id: <2>", run.Output);
            Assert.Contains("adviceArray[0].text: <Check feeder tension>", run.Output);
            Assert.Contains("adviceArray[0].name: <Stencil>", run.Output);
            // Only one advice entry may be printed, so a second index would mean the station or
            // filter selection let extra rows through.
            Assert.DoesNotContain("adviceArray[1]", run.Output);
            Assert.Contains("errorText: <The object does not exist.>", run.Output);
            Assert.Contains("adviceConfirmAdvice returned 0", run.Log);
        }

        [Fact]
        public void AttributeValuesAreWrittenCheckedReadAndRemoved() {
            // obj holds the same four object answers for every attrib call, so all reads, checks
            // and removals act on serial number SN-1.
            const string obj = "1000\n0\nSN-1\n\n";
            // Values are flattened rows: with 2 keys, the count 4 means two rows, COLOR=red and
            // SIZE=XL. The final append gives 3 values for 2 keys (COLOR, red, SIZE), which cannot
            // form whole rows and yields the mismatch error. The second removal passes the value
            // key K2, so only that keyed COLOR value goes.
            Result run = Run(LOGIN
                + "attribCreateAttribute\n1000\n0\nCOLOR\nColour\n\n"
                + "attribCreateAttribute\n1000\n0\nSIZE\nSize\n\n"
                + "attribAppendAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n4\nCOLOR\nred\nSIZE\nXL\n"
                + "attribGetAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n"
                + "attribCheckAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n4\nCOLOR\nred\nSIZE\nS\n"
                + "attribRemoveAttributeValue\n" + obj + "COLOR\n\n"
                + "attribAppendAttributeValues\n" + obj + "0\n0\n3\nATTRIBUTE_CODE\nATTRIBUTE_VALUE_KEY\nATTRIBUTE_VALUE\n6\nCOLOR\nK1\ngreen\nCOLOR\nK2\nred\n"
                + "attribRemoveAttributeValue\n" + obj + "COLOR\nK2\n"
                + "attribGetAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n"
                + "attribAppendAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n3\nCOLOR\nred\nSIZE\nquit\n");
            // Carriage returns are stripped so that the multi-line expectations joined with \n
            // also match Windows line endings.
            string output = run.Output.Replace("\r", "");
            Assert.Contains("attributeResultValues[0]: <COLOR>\nattributeResultValues[1]: <red>\nattributeResultValues[2]: <SIZE>\nattributeResultValues[3]: <XL>", output);
            // The check call compares COLOR=red, which matches and gives 0, and SIZE=S against the
            // stored XL, which gives -13.
            Assert.Contains("attributeResultValues[0]: <0>\nattributeResultValues[1]: <-13>", output);
            // Once COLOR has been removed, re-added under keys K1 and K2, and K2 removed, only
            // green remains, listed after SIZE. The trailing blank line proves no further entry
            // follows.
            Assert.Contains("attributeResultValues[0]: <SIZE>\nattributeResultValues[1]: <XL>\nattributeResultValues[2]: <COLOR>\nattributeResultValues[3]: <green>\n\n", output);
            Assert.Contains("errorText: <The number of values does not fit the number of keys.>", output);
        }

        [Fact]
        public void AttributeValuesNeedTheAttributeAndKeepWhatMayNotBeOverwritten() {
            // A separate serial number, SN-2, keeps this test's overwrite checks independent of
            // values other tests write to SN-1.
            const string obj = "1000\n0\nSN-2\n\n";
            // The first append comes before COLOR is created, so the attribute is not yet defined
            // for the object type. The blue append passes 0 as the second flag answer and is
            // refused because red exists. The green append passes 1 and replaces it. Removing
            // SIZE, which was never set, gives the missing-object text.
            Result run = Run(LOGIN
                + "attribAppendAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n2\nCOLOR\nred\n"
                + "attribCreateAttribute\n1000\n0\nCOLOR\nColour\n\n"
                + "attribAppendAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n2\nCOLOR\nred\n"
                + "attribAppendAttributeValues\n" + obj + "0\n0\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n2\nCOLOR\nblue\n"
                + "attribAppendAttributeValues\n" + obj + "0\n1\n2\nATTRIBUTE_CODE\nATTRIBUTE_VALUE\n2\nCOLOR\ngreen\n"
                + "attribGetAttributeValues\n" + obj + "0\n0\n1\nATTRIBUTE_VALUE\n"
                + "attribRemoveAttributeValue\n" + obj + "SIZE\n\nquit\n");
            Assert.Contains("errorText: <The attribute is not defined for this object type.>", run.Output);
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", run.Output);
            Assert.Contains("attributeResultValues[0]: <green>", run.Output);
            Assert.Contains("errorText: <The object does not exist.>", run.Output);
        }

        [Fact]
        public void ClientApiFindsAndFiltersJson() {
            // Station 2 is found and 42 is not. The last clientapiGetUser sends the truncated text
            // {name: to provoke the invalid-JSON error.
            Result run = Run(LOGIN
                + "clientapiFindStation\n2\n"
                + "clientapiFindStation\n42\n"
                + "clientapiGetBooking\n{\"serialNumber\":\"SN-0001\",\"stationNumber\":2000}\n"
                + "clientapiGetUser\n{\"name\":\"supervisor\"}\n"
                + "clientapiGetUser\n{name:\nquit\n");
            Assert.Contains("resultJson: <{\"id\":2,\"number\":2000,\"description\":\"Final test\",\"cellId\":2}>", run.Output);
            Assert.Contains("errorText: <The object does not exist.>", run.Output);
            // The booking filter matches on both serialNumber and stationNumber, and the result is
            // printed as a JSON array even for one match.
            Assert.Contains("resultJson: <[{\"id\":2,\"stationNumber\":2000,\"serialNumber\":\"SN-0001\",\"quantity\":1,\"state\":\"FAIL\"}]>", run.Output);
            Assert.Contains("resultJson: <[{\"id\":2,\"name\":\"supervisor\",\"locale\":\"de_DE\",\"group\":\"quality\"}]>", run.Output);
            Assert.Contains("errorText: <The JSON text is invalid.>", run.Output);
        }
    }
}
