/*
 * Interactive console tests for a group of IMSApi calls covering station settings, worksteps,
 * serial number passing, user skill checks and MSL object operations. Each method asks for every
 * argument in a fixed order. It builds each array from a size entered first and then one entry per
 * slot. It then calls the matching imsapi method with the shared sessionContext and prints either
 * the error text or the result code and any returned values. The methods keep no state of their
 * own, so they can run in any order and any number of times.
 */
using System;

using com.daltenor.mes.imsapi.domain.container;
using IMSApiDotNet;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class Testclient : IMSApiDotNetTestclientBase {


        ///<summary>
        ///Tests "IMSApi.trGetMultiStationSettings" call of IMSApi.
        ///</summary>
        public static void test_trGetMultiStationSettings() {
            // resultValue starts at 0 but is replaced by the call's return code before it is
            // tested. The ref output starts as null, so a call that assigns nothing leaves the
            // print loop with nothing to show.
            int resultValue = 0;
            string stationNumber = "";
            string[] stationMultiSettingsResultKeys = null;
            string[] stationMultiSettingsResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            // Input is taken strictly in prompt order, so a scripted or piped session must supply
            // the station number first, then the size, then each key.
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for stationMultiSettingsResultKeys: "));
            // int.Parse throws FormatException on non-numeric text and OverflowException on
            // numbers outside int range, which ends the test. A negative size makes the array
            // allocation on the next line throw OverflowException. A size of 0 gives an empty
            // array that is passed to the call as is.
            int stationMultiSettingsResultKeysSize = int.Parse(getInput());
            stationMultiSettingsResultKeys = new string[stationMultiSettingsResultKeysSize];
            // One prompt is shown per slot, indexed from 0. Entering size 3 asks for keys [0], [1]
            // and [2] in that order.
            for (int i=0; i < stationMultiSettingsResultKeysSize; i++) {
                Console.Write(fillWithSpace("stationMultiSettingsResultKeys[" + i + "] (String): "));
                stationMultiSettingsResultKeys[i] = getInput();
            }
            // The key array chosen above is passed by value and the values array by ref. The
            // length of the returned values array comes from the call, not from the size entered
            // here.
            resultValue = imsapi.trGetMultiStationSettings(sessionContext,
                                                           stationNumber,
                                                           stationMultiSettingsResultKeys,
                                                           ref stationMultiSettingsResultValues);
            // Any code other than RC_OK goes to printErrorText and skips all output printing, so
            // values from a failed call are never shown.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                // This branch is reached only when resultValue equals RC_OK, so this line always
                // prints that code.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // The null test sits in the loop condition so that a successful call which leaves
                // the ref array null prints no rows instead of throwing. Each value is wrapped in
                // angle brackets so an empty string still shows as "<>".
                for (int i=0; stationMultiSettingsResultValues != null && i < stationMultiSettingsResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("stationMultiSettingsResultValues[" + i + "]: ") + "<" + stationMultiSettingsResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.trActivateWorkstep" call of IMSApi.
        ///</summary>
        public static void test_trActivateWorkstep() {
            // This call has no output array, so its return code is the whole result.
            int resultValue = 0;
            string stationNumber = "";
            KeyValue[] activateWorkstepKeys = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for activateWorkstepKeys: "));
            // Uses the same parse rules as the other size prompts: non-numeric or out-of-range
            // text throws, negative throws at allocation, and zero sends an empty pair array.
            int activateWorkstepKeysSize = int.Parse(getInput());
            activateWorkstepKeys = new KeyValue[activateWorkstepKeysSize];
            for (int i=0; i < activateWorkstepKeysSize; i++) {
                // A newly allocated array holds only default entries, so each slot gets its own
                // KeyValue before its fields are set. Each slot then takes two answers, key first
                // and value second.
                activateWorkstepKeys[i] = new KeyValue();
                Console.Write(fillWithSpace("activateWorkstepKeys[" + i + "] .key (String): "));
                activateWorkstepKeys[i].key = getInput();
                Console.Write(fillWithSpace("activateWorkstepKeys[" + i + "] .value (String): "));
                activateWorkstepKeys[i].value = getInput();
            }
            // Only the station number and the entered pairs are sent; no ref argument is involved.
            resultValue = imsapi.trActivateWorkstep(sessionContext,
                                                    stationNumber,
                                                    activateWorkstepKeys);
            // On a non-OK code the error text is printed and nothing else follows.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                // With no output array, this confirmation line is the only success output.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
            }

        }


        ///<summary>
        ///Tests "IMSApi.trSerialNumberPassing" call of IMSApi.
        ///</summary>
        public static void test_trSerialNumberPassing() {
            int resultValue = 0;
            string stationNumber = "";
            string[] serialNumberPassingKeys = null;
            string[] serialNumberPassingValues = null;
            string[] serialNumberPassingResultKeys = null;
            string[] serialNumberPassingResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            // Keys and values are collected as two separate arrays, each with its own entered
            // size. Nothing here ties the two lengths together, so entering 2 keys and 3 values
            // sends arrays of length 2 and 3.
            Console.Write(fillWithSpace("Enter size for serialNumberPassingKeys: "));
            int serialNumberPassingKeysSize = int.Parse(getInput());
            serialNumberPassingKeys = new string[serialNumberPassingKeysSize];
            for (int i=0; i < serialNumberPassingKeysSize; i++) {
                Console.Write(fillWithSpace("serialNumberPassingKeys[" + i + "] (String): "));
                serialNumberPassingKeys[i] = getInput();
            }
            // Value prompts come only after every key has been entered, so key [i] and value [i]
            // are typed in separate passes.
            Console.Write(fillWithSpace("Enter size for serialNumberPassingValues: "));
            int serialNumberPassingValuesSize = int.Parse(getInput());
            serialNumberPassingValues = new string[serialNumberPassingValuesSize];
            for (int i=0; i < serialNumberPassingValuesSize; i++) {
                Console.Write(fillWithSpace("serialNumberPassingValues[" + i + "] (String): "));
                serialNumberPassingValues[i] = getInput();
            }
            // These keys name what the call should report back. The matching values arrive through
            // the ref argument.
            Console.Write(fillWithSpace("Enter size for serialNumberPassingResultKeys: "));
            int serialNumberPassingResultKeysSize = int.Parse(getInput());
            serialNumberPassingResultKeys = new string[serialNumberPassingResultKeysSize];
            for (int i=0; i < serialNumberPassingResultKeysSize; i++) {
                Console.Write(fillWithSpace("serialNumberPassingResultKeys[" + i + "] (String): "));
                serialNumberPassingResultKeys[i] = getInput();
            }
            // Four arrays go in and one comes back by ref. An entered size of 0 for any of them
            // sends an empty array rather than null.
            resultValue = imsapi.trSerialNumberPassing(sessionContext,
                                                       stationNumber,
                                                       serialNumberPassingKeys,
                                                       serialNumberPassingValues,
                                                       serialNumberPassingResultKeys,
                                                       ref serialNumberPassingResultValues);
            // A failed call prints only the error text; serialNumberPassingResultValues is not
            // shown even if the call assigned it.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // The null-guarded loop prints every returned value with its index, in the order
                // the array holds them.
                for (int i=0; serialNumberPassingResultValues != null && i < serialNumberPassingResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("serialNumberPassingResultValues[" + i + "]: ") + "<" + serialNumberPassingResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.trCheckUserSkills" call of IMSApi.
        ///</summary>
        public static void test_trCheckUserSkills() {
            int resultValue = 0;
            string stationNumber = "";
            KeyValue[] checkUserSkillsFilter = null;
            string[] checkUserSkillsResultKeys = null;
            string[] checkUserSkillsResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for checkUserSkillsFilter: "));
            // The filter is built from key/value pairs, unlike the result keys, which are plain
            // strings.
            int checkUserSkillsFilterSize = int.Parse(getInput());
            checkUserSkillsFilter = new KeyValue[checkUserSkillsFilterSize];
            for (int i=0; i < checkUserSkillsFilterSize; i++) {
                // Each filter slot is created before its key and value prompts, keeping every
                // entry sent non-default.
                checkUserSkillsFilter[i] = new KeyValue();
                Console.Write(fillWithSpace("checkUserSkillsFilter[" + i + "] .key (String): "));
                checkUserSkillsFilter[i].key = getInput();
                Console.Write(fillWithSpace("checkUserSkillsFilter[" + i + "] .value (String): "));
                checkUserSkillsFilter[i].value = getInput();
            }
            // The result key prompts follow the whole filter, so all filter pairs must be entered
            // before any result key.
            Console.Write(fillWithSpace("Enter size for checkUserSkillsResultKeys: "));
            int checkUserSkillsResultKeysSize = int.Parse(getInput());
            checkUserSkillsResultKeys = new string[checkUserSkillsResultKeysSize];
            for (int i=0; i < checkUserSkillsResultKeysSize; i++) {
                Console.Write(fillWithSpace("checkUserSkillsResultKeys[" + i + "] (String): "));
                checkUserSkillsResultKeys[i] = getInput();
            }
            // Filter and result keys are sent together. The answer comes back through
            // checkUserSkillsResultValues, whose length the call decides.
            resultValue = imsapi.trCheckUserSkills(sessionContext,
                                                   stationNumber,
                                                   checkUserSkillsFilter,
                                                   checkUserSkillsResultKeys,
                                                   ref checkUserSkillsResultValues);
            // Only RC_OK leads to printing; every other code is handed to printErrorText.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // An empty or null result array prints only the result code line above.
                for (int i=0; checkUserSkillsResultValues != null && i < checkUserSkillsResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("checkUserSkillsResultValues[" + i + "]: ") + "<" + checkUserSkillsResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.mslBeginDryObject" call of IMSApi.
        ///</summary>
        public static void test_mslBeginDryObject() {
            // mslResultValues is the single output of the call and starts as null until the call
            // assigns it.
            int resultValue = 0;
            string stationNumber = "";
            KeyValue[] mslBeginDryEventParams = null;
            string[] mslObjectKeys = null;
            string[] mslObjectValues = null;
            string[] mslResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            // The event parameters are key/value pairs and are entered before the object key and
            // value arrays. Input order here is station, event params, object keys, then object
            // values.
            Console.Write(fillWithSpace("Enter size for mslBeginDryEventParams: "));
            int mslBeginDryEventParamsSize = int.Parse(getInput());
            mslBeginDryEventParams = new KeyValue[mslBeginDryEventParamsSize];
            for (int i=0; i < mslBeginDryEventParamsSize; i++) {
                // A fresh KeyValue is placed in each slot before its two fields are read from
                // input.
                mslBeginDryEventParams[i] = new KeyValue();
                Console.Write(fillWithSpace("mslBeginDryEventParams[" + i + "] .key (String): "));
                mslBeginDryEventParams[i].key = getInput();
                Console.Write(fillWithSpace("mslBeginDryEventParams[" + i + "] .value (String): "));
                mslBeginDryEventParams[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectKeys: "));
            // Object keys and object values are separate string arrays with independently entered
            // sizes.
            int mslObjectKeysSize = int.Parse(getInput());
            mslObjectKeys = new string[mslObjectKeysSize];
            for (int i=0; i < mslObjectKeysSize; i++) {
                Console.Write(fillWithSpace("mslObjectKeys[" + i + "] (String): "));
                mslObjectKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectValues: "));
            // Entering 0 here sends an empty values array while the keys array may still hold
            // entries.
            int mslObjectValuesSize = int.Parse(getInput());
            mslObjectValues = new string[mslObjectValuesSize];
            for (int i=0; i < mslObjectValuesSize; i++) {
                Console.Write(fillWithSpace("mslObjectValues[" + i + "] (String): "));
                mslObjectValues[i] = getInput();
            }
            // Event parameters, object keys and object values are passed in that order, with
            // results returned through the ref array.
            resultValue = imsapi.mslBeginDryObject(sessionContext,
                                                   stationNumber,
                                                   mslBeginDryEventParams,
                                                   mslObjectKeys,
                                                   mslObjectValues,
                                                   ref mslResultValues);
            // A non-OK code prints only the error text and ends the method.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // The null check in the loop condition lets a success with no assigned results
                // print just the result code.
                for (int i=0; mslResultValues != null && i < mslResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("mslResultValues[" + i + "]: ") + "<" + mslResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.mslEndDryObject" call of IMSApi.
        ///</summary>
        public static void test_mslEndDryObject() {
            // Takes the same inputs in the same order as the begin-dry test, so one recorded input
            // sequence can drive both.
            int resultValue = 0;
            string stationNumber = "";
            KeyValue[] mslEventParams = null;
            string[] mslObjectKeys = null;
            string[] mslObjectValues = null;
            string[] mslResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mslEventParams: "));
            // Size parsing follows the same rules: a non-numeric or negative entry throws before
            // any call is made.
            int mslEventParamsSize = int.Parse(getInput());
            mslEventParams = new KeyValue[mslEventParamsSize];
            for (int i=0; i < mslEventParamsSize; i++) {
                // Each event parameter slot gets a new KeyValue so the key and value assignments
                // below have an entry to write to.
                mslEventParams[i] = new KeyValue();
                Console.Write(fillWithSpace("mslEventParams[" + i + "] .key (String): "));
                mslEventParams[i].key = getInput();
                Console.Write(fillWithSpace("mslEventParams[" + i + "] .value (String): "));
                mslEventParams[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectKeys: "));
            // Object keys are read only after all event parameters, matching the prompt order of
            // the other MSL tests.
            int mslObjectKeysSize = int.Parse(getInput());
            mslObjectKeys = new string[mslObjectKeysSize];
            for (int i=0; i < mslObjectKeysSize; i++) {
                Console.Write(fillWithSpace("mslObjectKeys[" + i + "] (String): "));
                mslObjectKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectValues: "));
            // The object values array length is entered on its own and is not checked against the
            // key count.
            int mslObjectValuesSize = int.Parse(getInput());
            mslObjectValues = new string[mslObjectValuesSize];
            for (int i=0; i < mslObjectValuesSize; i++) {
                Console.Write(fillWithSpace("mslObjectValues[" + i + "] (String): "));
                mslObjectValues[i] = getInput();
            }
            // The arguments have the same shape as mslBeginDryObject, with mslEventParams in the
            // event parameter position.
            resultValue = imsapi.mslEndDryObject(sessionContext,
                                                 stationNumber,
                                                 mslEventParams,
                                                 mslObjectKeys,
                                                 mslObjectValues,
                                                 ref mslResultValues);
            // Error codes go to printErrorText; the result array is not printed on that path.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // Returned values are listed with their index, each between angle brackets.
                for (int i=0; mslResultValues != null && i < mslResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("mslResultValues[" + i + "]: ") + "<" + mslResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.mslStartObjectExpiration" call of IMSApi.
        ///</summary>
        public static void test_mslStartObjectExpiration() {
            // Declares the same six locals as the other MSL event tests; only the imsapi method
            // called differs.
            int resultValue = 0;
            string stationNumber = "";
            KeyValue[] mslEventParams = null;
            string[] mslObjectKeys = null;
            string[] mslObjectValues = null;
            string[] mslResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mslEventParams: "));
            // An invalid size entry throws here, so no partial arguments are ever sent.
            int mslEventParamsSize = int.Parse(getInput());
            mslEventParams = new KeyValue[mslEventParamsSize];
            for (int i=0; i < mslEventParamsSize; i++) {
                // Each pair slot is filled with a new KeyValue before input is assigned to it.
                mslEventParams[i] = new KeyValue();
                Console.Write(fillWithSpace("mslEventParams[" + i + "] .key (String): "));
                mslEventParams[i].key = getInput();
                Console.Write(fillWithSpace("mslEventParams[" + i + "] .value (String): "));
                mslEventParams[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectKeys: "));
            // Object keys follow the event parameters in input order.
            int mslObjectKeysSize = int.Parse(getInput());
            mslObjectKeys = new string[mslObjectKeysSize];
            for (int i=0; i < mslObjectKeysSize; i++) {
                Console.Write(fillWithSpace("mslObjectKeys[" + i + "] (String): "));
                mslObjectKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectValues: "));
            // Object values come last among the inputs.
            int mslObjectValuesSize = int.Parse(getInput());
            mslObjectValues = new string[mslObjectValuesSize];
            for (int i=0; i < mslObjectValuesSize; i++) {
                Console.Write(fillWithSpace("mslObjectValues[" + i + "] (String): "));
                mslObjectValues[i] = getInput();
            }
            // Called with event params, object keys and object values; mslResultValues is assigned
            // through ref.
            resultValue = imsapi.mslStartObjectExpiration(sessionContext,
                                                          stationNumber,
                                                          mslEventParams,
                                                          mslObjectKeys,
                                                          mslObjectValues,
                                                          ref mslResultValues);
            // Only a return of RC_OK reaches the printing branch.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // Prints each returned value; a null array prints none.
                for (int i=0; mslResultValues != null && i < mslResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("mslResultValues[" + i + "]: ") + "<" + mslResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.mslStopObjectExpiration" call of IMSApi.
        ///</summary>
        public static void test_mslStopObjectExpiration() {
            // Follows the same input and print pattern as mslStartObjectExpiration, with
            // mslStopObjectExpiration as the target call.
            int resultValue = 0;
            string stationNumber = "";
            KeyValue[] mslEventParams = null;
            string[] mslObjectKeys = null;
            string[] mslObjectValues = null;
            string[] mslResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mslEventParams: "));
            // An entered size of 0 sends an empty event parameter array instead of skipping the
            // argument.
            int mslEventParamsSize = int.Parse(getInput());
            mslEventParams = new KeyValue[mslEventParamsSize];
            for (int i=0; i < mslEventParamsSize; i++) {
                // Creating each KeyValue first means every sent slot has its key and value set
                // from input.
                mslEventParams[i] = new KeyValue();
                Console.Write(fillWithSpace("mslEventParams[" + i + "] .key (String): "));
                mslEventParams[i].key = getInput();
                Console.Write(fillWithSpace("mslEventParams[" + i + "] .value (String): "));
                mslEventParams[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectKeys: "));
            // Object keys are collected after the event parameters.
            int mslObjectKeysSize = int.Parse(getInput());
            mslObjectKeys = new string[mslObjectKeysSize];
            for (int i=0; i < mslObjectKeysSize; i++) {
                Console.Write(fillWithSpace("mslObjectKeys[" + i + "] (String): "));
                mslObjectKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslObjectValues: "));
            // Object values are collected last, with their own size prompt.
            int mslObjectValuesSize = int.Parse(getInput());
            mslObjectValues = new string[mslObjectValuesSize];
            for (int i=0; i < mslObjectValuesSize; i++) {
                Console.Write(fillWithSpace("mslObjectValues[" + i + "] (String): "));
                mslObjectValues[i] = getInput();
            }
            // The same argument order as the other MSL event calls, with output through the ref
            // array.
            resultValue = imsapi.mslStopObjectExpiration(sessionContext,
                                                         stationNumber,
                                                         mslEventParams,
                                                         mslObjectKeys,
                                                         mslObjectValues,
                                                         ref mslResultValues);
            // On failure, only the error text for resultValue is printed.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // Each returned value is printed with its index; empty strings show as "<>".
                for (int i=0; mslResultValues != null && i < mslResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("mslResultValues[" + i + "]: ") + "<" + mslResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.mslGetObjectInfo" call of IMSApi.
        ///</summary>
        public static void test_mslGetObjectInfo() {
            int resultValue = 0;
            string stationNumber = "";
            // objectType is the only integer argument among these tests besides the array sizes.
            // It is read with int.Parse, so non-numeric input throws before any array is built.
            int objectType = 0;
            KeyValue[] mslInfoFilters = null;
            string[] mslInfoResultKeys = null;
            string[] mslInfoResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("objectType (int): "));
            // Entered right after the station number and before the filter size, which fixes its
            // place in the input order.
            objectType = int.Parse(getInput());
            Console.Write(fillWithSpace("Enter size for mslInfoFilters: "));
            int mslInfoFiltersSize = int.Parse(getInput());
            mslInfoFilters = new KeyValue[mslInfoFiltersSize];
            for (int i=0; i < mslInfoFiltersSize; i++) {
                // Filter entries are created one by one before their key and value are read.
                mslInfoFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("mslInfoFilters[" + i + "] .key (String): "));
                mslInfoFilters[i].key = getInput();
                Console.Write(fillWithSpace("mslInfoFilters[" + i + "] .value (String): "));
                mslInfoFilters[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslInfoResultKeys: "));
            int mslInfoResultKeysSize = int.Parse(getInput());
            // Result keys are plain strings entered after all filter pairs.
            mslInfoResultKeys = new string[mslInfoResultKeysSize];
            for (int i=0; i < mslInfoResultKeysSize; i++) {
                Console.Write(fillWithSpace("mslInfoResultKeys[" + i + "] (String): "));
                mslInfoResultKeys[i] = getInput();
            }
            // objectType goes between the station number and the filters, followed by the result
            // keys and the ref output.
            resultValue = imsapi.mslGetObjectInfo(sessionContext,
                                                  stationNumber,
                                                  objectType,
                                                  mslInfoFilters,
                                                  mslInfoResultKeys,
                                                  ref mslInfoResultValues);
            // A non-OK code skips printing mslInfoResultValues entirely.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // Values print in returned order; a null result prints only the code line.
                for (int i=0; mslInfoResultValues != null && i < mslInfoResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("mslInfoResultValues[" + i + "]: ") + "<" + mslInfoResultValues[i] + ">");
                }
            }

        }


        ///<summary>
        ///Tests "IMSApi.mslGetMinDryTimeForSerialnumber" call of IMSApi.
        ///</summary>
        public static void test_mslGetMinDryTimeForSerialnumber() {
            int resultValue = 0;
            string stationNumber = "";
            KeyValue[] mslInfoFilters = null;
            string[] mslWorstCaseMinDryTimeResultKeys = null;
            // This call fills two separate output arrays, each paired with its own key array, so
            // two ref locals start as null.
            string[] mslWorstCaseMinDryTimeResultValues = null;
            string[] mslMinDryTimeResultKeys = null;
            string[] mslMinDryTimeResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for mslInfoFilters: "));
            // Filter pairs are entered first, then the worst-case keys, then the minimum dry time
            // keys.
            int mslInfoFiltersSize = int.Parse(getInput());
            mslInfoFilters = new KeyValue[mslInfoFiltersSize];
            for (int i=0; i < mslInfoFiltersSize; i++) {
                // Each filter slot gets a new KeyValue before its key and value are read.
                mslInfoFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("mslInfoFilters[" + i + "] .key (String): "));
                mslInfoFilters[i].key = getInput();
                Console.Write(fillWithSpace("mslInfoFilters[" + i + "] .value (String): "));
                mslInfoFilters[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslWorstCaseMinDryTimeResultKeys: "));
            // The worst-case result keys have their own size prompt and are sent separately from
            // the per-item keys below.
            int mslWorstCaseMinDryTimeResultKeysSize = int.Parse(getInput());
            mslWorstCaseMinDryTimeResultKeys = new string[mslWorstCaseMinDryTimeResultKeysSize];
            for (int i=0; i < mslWorstCaseMinDryTimeResultKeysSize; i++) {
                Console.Write(fillWithSpace("mslWorstCaseMinDryTimeResultKeys[" + i + "] (String): "));
                mslWorstCaseMinDryTimeResultKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for mslMinDryTimeResultKeys: "));
            // A size of 0 for either key array sends an empty array, and the matching ref output
            // can still be assigned by the call.
            int mslMinDryTimeResultKeysSize = int.Parse(getInput());
            mslMinDryTimeResultKeys = new string[mslMinDryTimeResultKeysSize];
            for (int i=0; i < mslMinDryTimeResultKeysSize; i++) {
                Console.Write(fillWithSpace("mslMinDryTimeResultKeys[" + i + "] (String): "));
                mslMinDryTimeResultKeys[i] = getInput();
            }
            // Each key array is followed directly by its ref output in the argument list:
            // worst-case keys with worst-case values, then minimum dry time keys with their
            // values.
            resultValue = imsapi.mslGetMinDryTimeForSerialnumber(sessionContext,
                                                                 stationNumber,
                                                                 mslInfoFilters,
                                                                 mslWorstCaseMinDryTimeResultKeys,
                                                                 ref mslWorstCaseMinDryTimeResultValues,
                                                                 mslMinDryTimeResultKeys,
                                                                 ref mslMinDryTimeResultValues);
            // A failed call prints neither output array.
            if (resultValue != IMSApi.RC_OK) {
                printErrorText(resultValue);
            } else {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
                // The worst-case values print first. The loop's own null check lets this array be
                // null while the second one still prints.
                for (int i=0; mslWorstCaseMinDryTimeResultValues != null && i < mslWorstCaseMinDryTimeResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("mslWorstCaseMinDryTimeResultValues[" + i + "]: ") + "<" + mslWorstCaseMinDryTimeResultValues[i] + ">");
                }
                // The per-item minimum dry time values print after the worst-case block, with
                // their own null check and index labels.
                for (int i=0; mslMinDryTimeResultValues != null && i < mslMinDryTimeResultValues.Length; i++) {
                    Console.WriteLine(fillWithSpace("mslMinDryTimeResultValues[" + i + "]: ") + "<" + mslMinDryTimeResultValues[i] + ">");
                }
            }

        }

    } // End of Testclient
} // End of com.daltenor.mes.imsapi.client.dotnet
