/*
 * Interactive console drivers for the lock, recipe and document calls on the shared imsapi object.
 * Every method follows the same path: it prompts for each argument in the order the call takes it
 * and parses the typed text into the argument's type. It then makes a single imsapi call with the
 * shared sessionContext. A non-OK return code goes to printErrorText; otherwise the method prints
 * the code and every element of each non-null out array. No method catches parse exceptions, so
 * bad input ends the method before the call is made.
 */
using System;

using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    internal partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads the lock request's scalar fields, then two independently sized string arrays of
        /// upload keys and values. It passes them to lockObjects and prints the objectResultValues
        /// that the call hands back.
        /// </summary>
        public static void test_lockObjects()
        {
                // The defaults here are placeholders; every input local is overwritten from the
                // console before the call, and the out array stays null until the call assigns it.
                int result;
                String stationNumber = "";
                int objectType = 0;
                String lockGroupName = "";
                String lockInformation = "";
                long lockDate = 0;
                int lockDependencies = 0;
                String[] objectUploadKeys = null;
                String[] objectUploadValues = null;
                String[] objectResultValues = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("objectType (int): "));
                // Int32.Parse throws FormatException for non-numeric text and OverflowException
                // outside the int range; nothing catches either, so the method stops before any
                // call is made.
                objectType = Int32.Parse(getInput());

                Console.Write(fillWithSpace("lockGroupName (String): "));
                lockGroupName = getInput();

                Console.Write(fillWithSpace("lockInformation (String): "));
                lockInformation = getInput();

                Console.Write(fillWithSpace("lockDate (long): "));
                // lockDate is parsed as a 64-bit integer and forwarded unchanged; no unit or
                // conversion is applied here.
                lockDate = Int64.Parse(getInput());

                Console.Write(fillWithSpace("lockDependencies (int): "));
                lockDependencies = Int32.Parse(getInput());

                Console.Write(fillWithSpace("Enter size for objectUploadKeys: "));
                // The element count is read before the elements. A count of 0 gives an empty,
                // non-null array and skips the loop, while a negative count makes the array
                // creation throw OverflowException.
                int objectUploadKeysSize = Int32.Parse(getInput());
                objectUploadKeys = new String[objectUploadKeysSize];
                // Prompts run in index order; for a count of 2 the user is asked for
                // objectUploadKeys[0] and then objectUploadKeys[1].
                for (int i= 0; i< objectUploadKeysSize; i++) {
                    Console.Write(fillWithSpace("objectUploadKeys[" + i + "] (String): "));
                    objectUploadKeys[i] = getInput();
                }

                Console.Write(fillWithSpace("Enter size for objectUploadValues: "));
                // The value count is read separately from the key count, so the two arrays passed
                // have whatever lengths the user enters.
                int objectUploadValuesSize = Int32.Parse(getInput());
                objectUploadValues = new String[objectUploadValuesSize];
                for (int i= 0; i< objectUploadValuesSize; i++) {
                    Console.Write(fillWithSpace("objectUploadValues[" + i + "] (String): "));
                    objectUploadValues[i] = getInput();
                }

                // Because objectResultValues is an out argument, whatever the call assigns,
                // including null, replaces the local's initial null.
                result = imsapi.lockObjects(sessionContext, stationNumber, objectType, lockGroupName, lockInformation, lockDate, lockDependencies, objectUploadKeys, objectUploadValues, out objectResultValues);

                // Any code other than RC_OK is handed to printErrorText, and the out array is then
                // not printed at all.
                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    // This branch is reached only when result equals RC_OK, so the printed value
                    // is always that constant; the angle brackets mark where the value starts and
                    // ends.
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");

                    // The null check keeps the loop from failing if the call leaves the out array
                    // unset; an empty array prints nothing after the result line.
                    if (objectResultValues != null) {
                        for (int i= 0; i< objectResultValues.Length; i++) {
                            // Wrapping each element in angle brackets makes an empty string show
                            // as "<>" and keeps leading or trailing spaces visible.
                            Console.WriteLine (fillWithSpace("objectResultValues[" + i + "]: ") + "<" + objectResultValues[i] + ">");
                        }
                    }
                }
        }

        /// <summary>
        /// Same flow as test_lockObjects. The lock text and date are replaced by unlockInformation,
        /// unlockCompleteGroup and unlockDate, and the call is lockUnlockObjects.
        /// </summary>
        public static void test_lockUnlockObjects()
        {
                int result;
                String stationNumber = "";
                int objectType = 0;
                String lockGroupName = "";
                String unlockInformation = "";
                int unlockCompleteGroup = 0;
                long unlockDate = 0;
                int lockDependencies = 0;
                String[] objectUploadKeys = null;
                String[] objectUploadValues = null;
                String[] objectResultValues = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("objectType (int): "));
                objectType = Int32.Parse(getInput());

                Console.Write(fillWithSpace("lockGroupName (String): "));
                lockGroupName = getInput();

                Console.Write(fillWithSpace("unlockInformation (String): "));
                unlockInformation = getInput();

                Console.Write(fillWithSpace("unlockCompleteGroup (int): "));
                // unlockCompleteGroup is read as an int rather than a bool, so any integer the
                // user types is forwarded unchanged.
                unlockCompleteGroup = Int32.Parse(getInput());

                Console.Write(fillWithSpace("unlockDate (long): "));
                // Int64.Parse accepts the full long range; text outside it throws
                // OverflowException.
                unlockDate = Int64.Parse(getInput());

                Console.Write(fillWithSpace("lockDependencies (int): "));
                lockDependencies = Int32.Parse(getInput());

                Console.Write(fillWithSpace("Enter size for objectUploadKeys: "));
                // A count of 0 passes an empty key array; a negative count throws before any key
                // is read.
                int objectUploadKeysSize = Int32.Parse(getInput());
                objectUploadKeys = new String[objectUploadKeysSize];
                for (int i= 0; i< objectUploadKeysSize; i++) {
                    Console.Write(fillWithSpace("objectUploadKeys[" + i + "] (String): "));
                    objectUploadKeys[i] = getInput();
                }

                Console.Write(fillWithSpace("Enter size for objectUploadValues: "));
                // Counted separately from the keys, just as in test_lockObjects.
                int objectUploadValuesSize = Int32.Parse(getInput());
                objectUploadValues = new String[objectUploadValuesSize];
                for (int i= 0; i< objectUploadValuesSize; i++) {
                    Console.Write(fillWithSpace("objectUploadValues[" + i + "] (String): "));
                    objectUploadValues[i] = getInput();
                }

                // unlockCompleteGroup and lockDependencies are both int and objectType is too, so
                // swapping any of them in this argument list would still compile; the order must
                // match the call's parameters.
                result = imsapi.lockUnlockObjects(sessionContext, stationNumber, objectType, lockGroupName, unlockInformation, unlockCompleteGroup, unlockDate, lockDependencies, objectUploadKeys, objectUploadValues, out objectResultValues);

                // Failure prints only the error text; the out array is skipped.
                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");

                    // Printed only when the call assigned a non-null array.
                    if (objectResultValues != null) {
                        for (int i= 0; i< objectResultValues.Length; i++) {
                            Console.WriteLine (fillWithSpace("objectResultValues[" + i + "]: ") + "<" + objectResultValues[i] + ">");
                        }
                    }
                }
        }

        /// <summary>
        /// Reads one KeyValue filter array and three separately sized string arrays of result keys.
        /// It calls lockGetLockGroups, which fills three out arrays; the method prints each of them
        /// in turn.
        /// </summary>
        public static void test_lockGetLockGroups()
        {
                int result;
                String stationNumber = "";
                KeyValue[] lockGroupFilter = null;
                String[] lockGroupResultKeys = null;
                String[] lockClassResultKeys = null;
                String[] lockOutResultKeys = null;
                String[] lockGroupResultValues = null;
                String[] lockClassResultValues = null;
                String[] lockOutResultValues = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("Enter size for lockGroupFilter: "));
                int lockGroupFilterSize = Int32.Parse(getInput());
                // Each slot receives a new KeyValue before its key and value are set. Input
                // alternates key then value per index, so a count of 2 prompts key 0, value 0, key
                // 1, value 1.
                lockGroupFilter = new KeyValue[lockGroupFilterSize];
                for (int i= 0; i< lockGroupFilterSize; i++) {
                    lockGroupFilter[i] = new KeyValue();
                    Console.Write(fillWithSpace("lockGroupFilter[" + i + "] .key (String): "));
                    lockGroupFilter[i].key = getInput();
                    Console.Write(fillWithSpace("lockGroupFilter[" + i + "] .value (String): "));
                    lockGroupFilter[i].value = getInput();
                }

                // The three key arrays are read in the fixed order group, class, out, each with
                // its own count, and they are passed in that same order.
                Console.Write(fillWithSpace("Enter size for lockGroupResultKeys: "));
                int lockGroupResultKeysSize = Int32.Parse(getInput());
                lockGroupResultKeys = new String[lockGroupResultKeysSize];
                for (int i= 0; i< lockGroupResultKeysSize; i++) {
                    Console.Write(fillWithSpace("lockGroupResultKeys[" + i + "] (String): "));
                    lockGroupResultKeys[i] = getInput();
                }

                // A count of 0 here passes an empty class key array while the other two key arrays
                // can still hold entries.
                Console.Write(fillWithSpace("Enter size for lockClassResultKeys: "));
                int lockClassResultKeysSize = Int32.Parse(getInput());
                lockClassResultKeys = new String[lockClassResultKeysSize];
                for (int i= 0; i< lockClassResultKeysSize; i++) {
                    Console.Write(fillWithSpace("lockClassResultKeys[" + i + "] (String): "));
                    lockClassResultKeys[i] = getInput();
                }

                // Last of the three key arrays; its count is independent of the group and class
                // counts.
                Console.Write(fillWithSpace("Enter size for lockOutResultKeys: "));
                int lockOutResultKeysSize = Int32.Parse(getInput());
                lockOutResultKeys = new String[lockOutResultKeysSize];
                for (int i= 0; i< lockOutResultKeysSize; i++) {
                    Console.Write(fillWithSpace("lockOutResultKeys[" + i + "] (String): "));
                    lockOutResultKeys[i] = getInput();
                }

                // The three result keys map positionally onto the three out arrays: group keys to
                // lockGroupResultValues, class keys to lockClassResultValues, and out keys to
                // lockOutResultValues.
                result = imsapi.lockGetLockGroups(sessionContext, stationNumber, lockGroupFilter, lockGroupResultKeys, lockClassResultKeys, lockOutResultKeys, out lockGroupResultValues, out lockClassResultValues, out lockOutResultValues);

                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");

                    // Each out array is null-checked on its own, so one null array does not stop
                    // the other two from printing.
                    if (lockGroupResultValues != null) {
                        for (int i= 0; i< lockGroupResultValues.Length; i++) {
                            Console.WriteLine (fillWithSpace("lockGroupResultValues[" + i + "]: ") + "<" + lockGroupResultValues[i] + ">");
                        }
                    }
                    // Class values are printed after all group values, with the array name in each
                    // label so the blocks stay distinguishable.
                    if (lockClassResultValues != null) {
                        for (int i= 0; i< lockClassResultValues.Length; i++) {
                            Console.WriteLine (fillWithSpace("lockClassResultValues[" + i + "]: ") + "<" + lockClassResultValues[i] + ">");
                        }
                    }
                    // Out values come last, keeping the output order the same as the key arrays'
                    // input order.
                    if (lockOutResultValues != null) {
                        for (int i= 0; i< lockOutResultValues.Length; i++) {
                            Console.WriteLine (fillWithSpace("lockOutResultValues[" + i + "]: ") + "<" + lockOutResultValues[i] + ">");
                        }
                    }
                }
        }

        /// <summary>
        /// Collects nine scalar selectors, a KeyValue filter array and a result key array. It calls
        /// mdaGetRecipeData and prints the single recipeResultValues out array.
        /// </summary>
        public static void test_mdaGetRecipeData()
        {
                int result;
                String stationNumber = "";
                int recipeVersionId = 0;
                String function = "";
                String functionStep = "";
                String measurementName = "";
                double sequentialNumber = 0.0;
                String type = "";
                String measurementType = "";
                int objectType = 0;
                KeyValue[] recipeFilters = null;
                String[] recipeResultKeys = null;
                String[] recipeResultValues = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("recipeVersionId (int): "));
                // recipeVersionId is parsed as int, unlike sequentialNumber below, which is read
                // as double.
                recipeVersionId = Int32.Parse(getInput());

                Console.Write(fillWithSpace("function (String): "));
                function = getInput();

                Console.Write(fillWithSpace("functionStep (String): "));
                functionStep = getInput();

                Console.Write(fillWithSpace("measurementName (String): "));
                measurementName = getInput();

                Console.Write(fillWithSpace("sequentialNumber (double): "));
                // Double.Parse uses the current culture, so the decimal separator the user must
                // type follows the machine's locale; text that does not fit the format throws
                // FormatException.
                sequentialNumber = Double.Parse(getInput());

                Console.Write(fillWithSpace("type (String): "));
                type = getInput();

                Console.Write(fillWithSpace("measurementType (String): "));
                measurementType = getInput();

                Console.Write(fillWithSpace("objectType (int): "));
                // objectType is the only int after sequentialNumber and is read just before the
                // filter array.
                objectType = Int32.Parse(getInput());

                Console.Write(fillWithSpace("Enter size for recipeFilters: "));
                // The filter count is read first; 0 passes an empty filter array rather than null.
                int recipeFiltersSize = Int32.Parse(getInput());
                recipeFilters = new KeyValue[recipeFiltersSize];
                for (int i= 0; i< recipeFiltersSize; i++) {
                    // A new KeyValue is created per slot, and its key and value are read as a
                    // pair, key first.
                    recipeFilters[i] = new KeyValue();
                    Console.Write(fillWithSpace("recipeFilters[" + i + "] .key (String): "));
                    recipeFilters[i].key = getInput();
                    Console.Write(fillWithSpace("recipeFilters[" + i + "] .value (String): "));
                    recipeFilters[i].value = getInput();
                }

                Console.Write(fillWithSpace("Enter size for recipeResultKeys: "));
                // The result key count decides how many key strings are prompted; the call returns
                // recipeResultValues on its own, and this method does not compare its length with
                // the key count.
                int recipeResultKeysSize = Int32.Parse(getInput());
                recipeResultKeys = new String[recipeResultKeysSize];
                for (int i= 0; i< recipeResultKeysSize; i++) {
                    Console.Write(fillWithSpace("recipeResultKeys[" + i + "] (String): "));
                    recipeResultKeys[i] = getInput();
                }

                // Twelve inputs in prompt order plus one out array; the string selectors function,
                // functionStep, measurementName, type and measurementType share a type, so their
                // positions must match the call's parameters.
                result = imsapi.mdaGetRecipeData(sessionContext, stationNumber, recipeVersionId, function, functionStep, measurementName, sequentialNumber, type, measurementType, objectType, recipeFilters, recipeResultKeys, out recipeResultValues);

                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");

                    // Printed only on success and only when the call assigned a non-null array.
                    if (recipeResultValues != null) {
                        for (int i= 0; i< recipeResultValues.Length; i++) {
                            Console.WriteLine (fillWithSpace("recipeResultValues[" + i + "]: ") + "<" + recipeResultValues[i] + ">");
                        }
                    }
                }
        }

        /// <summary>
        /// Reads four scalar arguments and calls mdaActivateRecipe. There is no out value, so
        /// success prints only the return code.
        /// </summary>
        public static void test_mdaActivateRecipe()
        {
                int result;
                String stationNumber = "";
                int functionMode = 0;
                int recipeId = 0;
                int recipeVersionId = 0;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("functionMode (int): "));
                // functionMode, recipeId and recipeVersionId are all int; a non-numeric entry in
                // any of them throws before the call is made.
                functionMode = Int32.Parse(getInput());

                Console.Write(fillWithSpace("recipeId (int): "));
                recipeId = Int32.Parse(getInput());

                Console.Write(fillWithSpace("recipeVersionId (int): "));
                recipeVersionId = Int32.Parse(getInput());

                // recipeId and recipeVersionId share a type, so their order in this list is
                // checked only by matching the prompt order, not by the compiler.
                result = imsapi.mdaActivateRecipe(sessionContext, stationNumber, functionMode, recipeId, recipeVersionId);

                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");
                }
        }

        /// <summary>
        /// Reads the version metadata and flags, a KeyValue filter array, and two independently
        /// sized upload arrays. It calls mdaCreateRecipe and prints the returned
        /// recipeResultValues.
        /// </summary>
        public static void test_mdaCreateRecipe()
        {
                int result;
                String stationNumber = "";
                String versionName = "";
                String versionDesc = "";
                int majorVersionChange = 0;
                bool activate = false;
                long creationDate = 0;
                int objectType = 0;
                KeyValue[] recipeFilters = null;
                String[] recipeUploadKeys = null;
                String[] recipeUploadValues = null;
                String[] recipeResultValues = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("versionName (String): "));
                versionName = getInput();

                Console.Write(fillWithSpace("versionDesc (String): "));
                versionDesc = getInput();

                Console.Write(fillWithSpace("majorVersionChange (int): "));
                // majorVersionChange is an int, while activate below is a real bool, so the two
                // flags take different input forms.
                majorVersionChange = Int32.Parse(getInput());

                Console.Write(fillWithSpace("activate (bool): "));
                // Boolean.Parse accepts "true" or "false" in any letter case, with surrounding
                // whitespace ignored; input such as "1" or "yes" throws FormatException.
                activate = Boolean.Parse(getInput());

                Console.Write(fillWithSpace("creationDate (long): "));
                // creationDate is read as a long and forwarded as typed.
                creationDate = Int64.Parse(getInput());

                Console.Write(fillWithSpace("objectType (int): "));
                objectType = Int32.Parse(getInput());

                Console.Write(fillWithSpace("Enter size for recipeFilters: "));
                // Filter pairs follow the same count-then-key-then-value pattern as the other
                // KeyValue inputs.
                int recipeFiltersSize = Int32.Parse(getInput());
                recipeFilters = new KeyValue[recipeFiltersSize];
                for (int i= 0; i< recipeFiltersSize; i++) {
                    recipeFilters[i] = new KeyValue();
                    Console.Write(fillWithSpace("recipeFilters[" + i + "] .key (String): "));
                    recipeFilters[i].key = getInput();
                    Console.Write(fillWithSpace("recipeFilters[" + i + "] .value (String): "));
                    recipeFilters[i].value = getInput();
                }

                Console.Write(fillWithSpace("Enter size for recipeUploadKeys: "));
                // Upload keys and upload values below are counted separately, so their lengths may
                // differ when passed.
                int recipeUploadKeysSize = Int32.Parse(getInput());
                recipeUploadKeys = new String[recipeUploadKeysSize];
                for (int i= 0; i< recipeUploadKeysSize; i++) {
                    Console.Write(fillWithSpace("recipeUploadKeys[" + i + "] (String): "));
                    recipeUploadKeys[i] = getInput();
                }

                Console.Write(fillWithSpace("Enter size for recipeUploadValues: "));
                // A count of 0 passes an empty value array even if keys were entered.
                int recipeUploadValuesSize = Int32.Parse(getInput());
                recipeUploadValues = new String[recipeUploadValuesSize];
                for (int i= 0; i< recipeUploadValuesSize; i++) {
                    Console.Write(fillWithSpace("recipeUploadValues[" + i + "] (String): "));
                    recipeUploadValues[i] = getInput();
                }

                // The bool activate sits between two ints in the argument list, matching the
                // prompt order majorVersionChange, activate, creationDate, objectType.
                result = imsapi.mdaCreateRecipe(sessionContext, stationNumber, versionName, versionDesc, majorVersionChange, activate, creationDate, objectType, recipeFilters, recipeUploadKeys, recipeUploadValues, out recipeResultValues);

                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");

                    // Each returned element is printed in angle brackets; a null out array is
                    // skipped without error.
                    if (recipeResultValues != null) {
                        for (int i= 0; i< recipeResultValues.Length; i++) {
                            Console.WriteLine (fillWithSpace("recipeResultValues[" + i + "]: ") + "<" + recipeResultValues[i] + ">");
                        }
                    }
                }
        }

        /// <summary>
        /// Reads two separate KeyValue filter arrays and a string result key array. It calls
        /// mdaGetDocuments and prints the mdaResultValues out array.
        /// </summary>
        public static void test_mdaGetDocuments()
        {
                int result;
                String stationNumber = "";
                KeyValue[] attributeFilters = null;
                KeyValue[] dataTypeFilters = null;
                String[] mdaResultKeys = null;
                String[] mdaResultValues = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("Enter size for attributeFilters: "));
                // Attribute filters are read fully, every key and value pair, before any data type
                // filter is requested.
                int attributeFiltersSize = Int32.Parse(getInput());
                attributeFilters = new KeyValue[attributeFiltersSize];
                for (int i= 0; i< attributeFiltersSize; i++) {
                    attributeFilters[i] = new KeyValue();
                    Console.Write(fillWithSpace("attributeFilters[" + i + "] .key (String): "));
                    attributeFilters[i].key = getInput();
                    Console.Write(fillWithSpace("attributeFilters[" + i + "] .value (String): "));
                    attributeFilters[i].value = getInput();
                }

                Console.Write(fillWithSpace("Enter size for dataTypeFilters: "));
                // The data type filter count is independent; 0 passes an empty array.
                int dataTypeFiltersSize = Int32.Parse(getInput());
                dataTypeFilters = new KeyValue[dataTypeFiltersSize];
                for (int i= 0; i< dataTypeFiltersSize; i++) {
                    dataTypeFilters[i] = new KeyValue();
                    Console.Write(fillWithSpace("dataTypeFilters[" + i + "] .key (String): "));
                    dataTypeFilters[i].key = getInput();
                    Console.Write(fillWithSpace("dataTypeFilters[" + i + "] .value (String): "));
                    dataTypeFilters[i].value = getInput();
                }

                Console.Write(fillWithSpace("Enter size for mdaResultKeys: "));
                // Result keys are plain strings with no paired value.
                int mdaResultKeysSize = Int32.Parse(getInput());
                mdaResultKeys = new String[mdaResultKeysSize];
                for (int i= 0; i< mdaResultKeysSize; i++) {
                    Console.Write(fillWithSpace("mdaResultKeys[" + i + "] (String): "));
                    mdaResultKeys[i] = getInput();
                }

                // The two filter arrays are passed attribute first, data type second, matching the
                // input order; both have the same type, so swapping them would still compile.
                result = imsapi.mdaGetDocuments(sessionContext, stationNumber, attributeFilters, dataTypeFilters, mdaResultKeys, out mdaResultValues);

                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");

                    // Printed only on success and when the out array is non-null.
                    if (mdaResultValues != null) {
                        for (int i= 0; i< mdaResultValues.Length; i++) {
                            Console.WriteLine (fillWithSpace("mdaResultValues[" + i + "]: ") + "<" + mdaResultValues[i] + ">");
                        }
                    }
                }
        }

        /// <summary>
        /// Reads a target type, two KeyValue arrays and the document content one byte at a time
        /// from the console. It passes them to mdaUploadDocument and prints only the return code.
        /// </summary>
        public static void test_mdaUploadDocument()
        {
                int result;
                String stationNumber = "";
                int targetType = 0;
                KeyValue[] attributeValues = null;
                KeyValue[] mdaValues = null;
                byte[] content = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("targetType (int): "));
                targetType = Int32.Parse(getInput());

                Console.Write(fillWithSpace("Enter size for attributeValues: "));
                // Attribute pairs are read key then value for each index before the mda pairs are
                // requested.
                int attributeValuesSize = Int32.Parse(getInput());
                attributeValues = new KeyValue[attributeValuesSize];
                for (int i= 0; i< attributeValuesSize; i++) {
                    attributeValues[i] = new KeyValue();
                    Console.Write(fillWithSpace("attributeValues[" + i + "] .key (String): "));
                    attributeValues[i].key = getInput();
                    Console.Write(fillWithSpace("attributeValues[" + i + "] .value (String): "));
                    attributeValues[i].value = getInput();
                }

                Console.Write(fillWithSpace("Enter size for mdaValues: "));
                // The mda pair count is read separately from the attribute count.
                int mdaValuesSize = Int32.Parse(getInput());
                mdaValues = new KeyValue[mdaValuesSize];
                for (int i= 0; i< mdaValuesSize; i++) {
                    mdaValues[i] = new KeyValue();
                    Console.Write(fillWithSpace("mdaValues[" + i + "] .key (String): "));
                    mdaValues[i].key = getInput();
                    Console.Write(fillWithSpace("mdaValues[" + i + "] .value (String): "));
                    mdaValues[i].value = getInput();
                }

                Console.Write(fillWithSpace("Enter size for content: "));
                // The content length is fixed up front; a 3-byte document needs a count of 3
                // followed by three byte prompts.
                int contentSize = Int32.Parse(getInput());
                content = new byte[contentSize];
                for (int i= 0; i< contentSize; i++) {
                    Console.Write(fillWithSpace("content[" + i + "] (byte): "));
                    // Each byte is entered as a decimal number from 0 to 255. Byte.Parse throws
                    // OverflowException for values such as 256 or -1, and FormatException for
                    // non-numeric text.
                    content[i] = Byte.Parse(getInput());
                }

                // The call has no out parameter, so nothing beyond the return code is printed.
                result = imsapi.mdaUploadDocument(sessionContext, stationNumber, targetType, attributeValues, mdaValues, content);

                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");
                }
        }

        /// <summary>
        /// Reads a station number and a document id, calls mdaGetDocumentContent, and prints the
        /// returned bytes.
        /// </summary>
        public static void test_mdaGetDocumentContent()
        {
                int result;
                String stationNumber = "";
                long documentId = 0;
                byte[] content = null;

                Console.Write(fillWithSpace("stationNumber (String): "));
                stationNumber = getInput();

                Console.Write(fillWithSpace("documentId (long): "));
                // documentId is parsed as a long; non-numeric or out-of-range text throws before
                // the call.
                documentId = Int64.Parse(getInput());

                // content starts as null and is replaced by whatever array the call assigns.
                result = imsapi.mdaGetDocumentContent(sessionContext, stationNumber, documentId, out content);

                if (result != IMSApi.RC_OK) {
                    printErrorText(result);
                        } else {
                    Console.WriteLine ();
                    Console.WriteLine (fillWithSpace("result value: ") + "<" + result + ">");

                    // Each byte prints on its own line as a decimal number, so a byte of 65 prints
                    // "<65>" and an n-byte document produces n lines after the result line.
                    if (content != null) {
                        for (int i= 0; i< content.Length; i++) {
                            Console.WriteLine (fillWithSpace("content[" + i + "]: ") + "<" + content[i] + ">");
                        }
                    }
                }
        }

    }
}
