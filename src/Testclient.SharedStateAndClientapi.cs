/*
 * Console test routines for three client API lookups: each prompts for one value, passes it with
 * the shared static session context to the shared static imsapi instance, and prints either the
 * error text for the returned code or that code plus the JSON result. The fields start null, false
 * or empty and nothing here assigns them, so imsapi must be set before any routine runs or the
 * call throws NullReferenceException.
 */
using com.daltenor.mes.imsapi.domain.container;
using System;
using System.Collections.Generic;

namespace com.daltenor.mes.imsapi.client.dotnet {
    partial class Testclient : IMSApiDotNetTestclientBase {

        private static IIMSApiDotNet imsapi = null;
        private static bool          initialized = false;
        static IMSApiSessionContextStruct sessionContext = null;
        private static Dictionary<long, IMSApiSessionContextStruct> allSessions = new Dictionary<long, IMSApiSessionContextStruct>();

        public static void test_clientapiFindStation() {
            int i_result = 0;
            long l_id = 0;
            String s_result_json = "";
            Console.Write(fillWithSpace("id (long): "));
            // long.Parse throws FormatException on empty or non-numeric input and
            // OverflowException beyond the long range, before any API call is made.
            l_id = long.Parse(getInput());
            i_result = imsapi.clientapiFindStation(sessionContext, l_id, ref s_result_json);
            // The success branch runs only when i_result equals RC_OK, so the printed result value
            // is always that code.
            if (i_result != IMSApi.RC_OK) printErrorText(i_result);
            else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + i_result + ">");
                Console.WriteLine(fillWithSpace("resultJson: ") + "<" + s_result_json + ">");
            }
        }

        public static void test_clientapiGetBooking() {
            int i_result = 0;
            String s_filtering_json = "";
            String s_result_json = "";
            Console.Write(fillWithSpace("filterJson (String): "));
            s_filtering_json = getInput();
            // The filter text is passed unchecked, so an empty line goes through as an empty
            // string; the JSON result comes back through the ref parameter.
            i_result = imsapi.clientapiGetBooking(sessionContext, s_filtering_json, ref s_result_json);
            if (i_result != IMSApi.RC_OK) printErrorText(i_result);
            else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + i_result + ">");
                Console.WriteLine(fillWithSpace("resultJson: ") + "<" + s_result_json + ">");
            }
        }

        public static void test_clientapiGetUser() {
            int i_result = 0;
            String s_filtering_json = "";
            String s_result_json = "";
            Console.Write(fillWithSpace("filterJson (String): "));
            s_filtering_json = getInput();
            i_result = imsapi.clientapiGetUser(sessionContext, s_filtering_json, ref s_result_json);
            if (i_result != IMSApi.RC_OK) printErrorText(i_result);
            else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + i_result + ">");
                Console.WriteLine(fillWithSpace("resultJson: ") + "<" + s_result_json + ">");
            }
        }
    }
}
