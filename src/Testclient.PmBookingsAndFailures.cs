/*
 * Interactive console drivers for the pm booking, quantity, failure data and failure tally card
 * calls of imsapi, with one public static method per call. Each method asks for a station number
 * and any scalar arguments. For every array it first asks for a size and then for each element,
 * building KeyValue arrays for filters or data pairs and plain string arrays for key or value
 * lists. The filled arguments go to one imsapi method together with the static sessionContext,
 * which none of these methods set. A code other than IMSApi.RC_OK goes to printErrorText;
 * otherwise the return code and every out value are printed in angle brackets, and piped input
 * must follow the prompt order exactly.
 */
using System;
using SystemPrinter = System.Console;
using com.daltenor.mes.imsapi;
using com.daltenor.mes.imsapi.domain;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Reads a station number, one KeyValue array and two string arrays in that fixed order,
        /// hands them to pmUploadQuantityAndFailureData, and prints either the error text or the
        /// return code followed by each entry of the returned result array.
        /// </summary>
        public static void test_pmUploadQuantityAndFailureData()
        {
            // Starts at zero and is overwritten by the API call; only RC_OK counts as success, and
            // any other code is routed to printErrorText instead of the result printout.
            int returnValue = 0;
            String stationNumber = "";
            KeyValue[] bookingFailureData = null;
            String[] failureDataUploadKeys = null;
            String[] failureDataUploadValues = null;
            String[] failureDataUploadResultValues = null;
            // Prompts use Write rather than WriteLine, so the answer is typed on the same console
            // line; the raw text from getInput becomes the station number with no trimming or
            // checking here.
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for bookingFailureData: "));
            // int.Parse throws on non-numeric or out-of-range text, and a negative size makes the
            // array allocation throw OverflowException; either ends the method before the API
            // call. Zero is accepted and yields an empty, non-null array.
            int bookingFailureDataLength = int.Parse(getInput());
            bookingFailureData = new KeyValue[bookingFailureDataLength];
            for (int i = 0; i < bookingFailureDataLength; i++)
            {
                // A new array holds null references, so each KeyValue must be created before key
                // and value are set. Example: size 2 with answers a, 1, b, 2 yields the pairs
                // {a,1} and {b,2}.
                bookingFailureData[i] = new KeyValue();
                Console.Write(fillWithSpace("bookingFailureData[" + i + "] .key (String): "));
                bookingFailureData[i].key = getInput();
                Console.Write(fillWithSpace("bookingFailureData[" + i + "] .value (String): "));
                bookingFailureData[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureDataUploadKeys: "));
            // Keys and values are sized separately, and nothing here checks that the two counts
            // match; whatever lengths are entered are passed on unchanged.
            int failureDataUploadKeysLength = int.Parse(getInput());
            failureDataUploadKeys = new String[failureDataUploadKeysLength];
            for (int i = 0; i < failureDataUploadKeysLength; i++)
            {
                Console.Write(fillWithSpace("failureDataUploadKeys[" + i + "] (String): "));
                failureDataUploadKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureDataUploadValues: "));
            int failureDataUploadValuesLength = int.Parse(getInput());
            failureDataUploadValues = new String[failureDataUploadValuesLength];
            for (int i = 0; i < failureDataUploadValuesLength; i++)
            {
                Console.Write(fillWithSpace("failureDataUploadValues[" + i + "] (String): "));
                failureDataUploadValues[i] = getInput();
            }
            // The result array is an out parameter, so its null start value is replaced by
            // whatever the call assigns; sessionContext is read at this moment, so it must already
            // hold the session the call should use.
            returnValue = imsapi.pmUploadQuantityAndFailureData(sessionContext, stationNumber, bookingFailureData, failureDataUploadKeys, failureDataUploadValues, out failureDataUploadResultValues);
            if (returnValue != IMSApi.RC_OK)
            {
                // On failure the out array is not printed at all, even if the call assigned it.
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
                // The null check sits in the loop condition, so a null result prints nothing
                // instead of throwing. For a result {"x","y"} two lines indexed 0 and 1 appear,
                // and the angle brackets keep empty strings visible.
                for(int i = 0; (failureDataUploadResultValues != null && i < failureDataUploadResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("failureDataUploadResultValues[" + i + "]: ") + "<" + failureDataUploadResultValues[i] + ">");
                }
            }
        }


        /// <summary>
        /// Collects filter pairs and the list of result keys to request, calls pmGetFailureData,
        /// and prints the flat string array it returns.
        /// </summary>
        public static void test_pmGetFailureData()
        {
            int returnValue = 0;
            String stationNumber = "";
            KeyValue[] failureDataFilters = null;
            String[] failureDataResultKeys = null;
            String[] failureDataResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for failureDataFilters: "));
            int failureDataFiltersLength = int.Parse(getInput());
            // Filters are entered pair by pair; a size of zero passes an empty filter array rather
            // than null.
            failureDataFilters = new KeyValue[failureDataFiltersLength];
            for (int i = 0; i < failureDataFiltersLength; i++)
            {
                failureDataFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("failureDataFilters[" + i + "] .key (String): "));
                failureDataFilters[i].key = getInput();
                Console.Write(fillWithSpace("failureDataFilters[" + i + "] .value (String): "));
                failureDataFilters[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureDataResultKeys: "));
            int failureDataResultKeysLength = int.Parse(getInput());
            // These keys say which fields to return; the values that come back are printed as one
            // flat list without key labels beside them.
            failureDataResultKeys = new String[failureDataResultKeysLength];
            for (int i = 0; i < failureDataResultKeysLength; i++)
            {
                Console.Write(fillWithSpace("failureDataResultKeys[" + i + "] (String): "));
                failureDataResultKeys[i] = getInput();
            }
            returnValue = imsapi.pmGetFailureData(sessionContext, stationNumber, failureDataFilters, failureDataResultKeys, out failureDataResultValues);
            if (returnValue != IMSApi.RC_OK)
            {
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
                // Same null-guarded loop as the upload test; the printed indices are positions in
                // the returned array, not in failureDataResultKeys.
                for(int i = 0; (failureDataResultValues != null && i < failureDataResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("failureDataResultValues[" + i + "]: ") + "<" + failureDataResultValues[i] + ">");
                }
            }
        }


        /// <summary>
        /// Takes the most scalar input of these tests: a process layer, two long date bounds and a
        /// function mode. It then reads filter pairs, separate filter key and value lists, and
        /// result keys, and passes all of them to pmGetProductQuantity.
        /// </summary>
        public static void test_pmGetProductQuantity()
        {
            int returnValue = 0;
            String stationNumber = "";
            int processLayer = 0;
            long dateFrom = 0;
            long dateTo = 0;
            int functionMode = 0;
            KeyValue[] productQuantityFilters = null;
            String[] filterDataKeys = null;
            String[] filterDataValues = null;
            String[] productQuantityResultKeys = null;
            String[] productQuantityResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("processLayer (int): "));
            // int.Parse and long.Parse throw on bad text, so a typo in any scalar ends the test
            // before any array is prompted.
            processLayer = int.Parse(getInput());
            Console.Write(fillWithSpace("dateFrom (long): "));
            // The dates are read as raw long numbers with no conversion from a calendar date, so
            // the numeric form has to be typed directly.
            dateFrom = long.Parse(getInput());
            Console.Write(fillWithSpace("dateTo (long): "));
            dateTo = long.Parse(getInput());
            Console.Write(fillWithSpace("functionMode (int): "));
            // Passed through unchanged; no range of modes is checked here.
            functionMode = int.Parse(getInput());
            Console.Write(fillWithSpace("Enter size for productQuantityFilters: "));
            int productQuantityFiltersLength = int.Parse(getInput());
            productQuantityFilters = new KeyValue[productQuantityFiltersLength];
            for (int i = 0; i < productQuantityFiltersLength; i++)
            {
                productQuantityFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("productQuantityFilters[" + i + "] .key (String): "));
                productQuantityFilters[i].key = getInput();
                Console.Write(fillWithSpace("productQuantityFilters[" + i + "] .value (String): "));
                productQuantityFilters[i].value = getInput();
            }
            // filterDataKeys and filterDataValues are read as two independent lists; entering 2
            // keys and 1 value is accepted here and passed as is.
            Console.Write(fillWithSpace("Enter size for filterDataKeys: "));
            int filterDataKeysLength = int.Parse(getInput());
            filterDataKeys = new String[filterDataKeysLength];
            for (int i = 0; i < filterDataKeysLength; i++)
            {
                Console.Write(fillWithSpace("filterDataKeys[" + i + "] (String): "));
                filterDataKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for filterDataValues: "));
            int filterDataValuesLength = int.Parse(getInput());
            filterDataValues = new String[filterDataValuesLength];
            for (int i = 0; i < filterDataValuesLength; i++)
            {
                Console.Write(fillWithSpace("filterDataValues[" + i + "] (String): "));
                filterDataValues[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for productQuantityResultKeys: "));
            int productQuantityResultKeysLength = int.Parse(getInput());
            productQuantityResultKeys = new String[productQuantityResultKeysLength];
            for (int i = 0; i < productQuantityResultKeysLength; i++)
            {
                Console.Write(fillWithSpace("productQuantityResultKeys[" + i + "] (String): "));
                productQuantityResultKeys[i] = getInput();
            }
            // Eleven arguments matched by position: reordering the prompts above leaves the call
            // unchanged, but reordering arguments here would send dates or the mode into the wrong
            // parameters.
            returnValue = imsapi.pmGetProductQuantity(sessionContext, stationNumber, processLayer, dateFrom, dateTo, functionMode, productQuantityFilters, filterDataKeys, filterDataValues, productQuantityResultKeys, out productQuantityResultValues);
            if (returnValue != IMSApi.RC_OK)
            {
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
                // Only the values array is printed; the result keys entered above are not echoed
                // next to it.
                for(int i = 0; (productQuantityResultValues != null && i < productQuantityResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("productQuantityResultValues[" + i + "]: ") + "<" + productQuantityResultValues[i] + ">");
                }
            }
        }


        /// <summary>
        /// Builds booking data pairs plus failure key and value lists, uploads them with
        /// pmUploadBooking, and on success prints the booking id the call returns.
        /// </summary>
        public static void test_pmUploadBooking()
        {
            int returnValue = 0;
            String stationNumber = "";
            KeyValue[] pmUploadBookingData = null;
            String[] pmBookingFailureKeys = null;
            String[] pmBookingFailureValues = null;
            // Stays 0 unless the call assigns it through the out parameter, and it is printed only
            // on RC_OK.
            long bookingId = 0;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for pmUploadBookingData: "));
            int pmUploadBookingDataLength = int.Parse(getInput());
            // Holds exactly the entered count of KeyValue entries, each created before its key and
            // value are filled.
            pmUploadBookingData = new KeyValue[pmUploadBookingDataLength];
            for (int i = 0; i < pmUploadBookingDataLength; i++)
            {
                pmUploadBookingData[i] = new KeyValue();
                Console.Write(fillWithSpace("pmUploadBookingData[" + i + "] .key (String): "));
                pmUploadBookingData[i].key = getInput();
                Console.Write(fillWithSpace("pmUploadBookingData[" + i + "] .value (String): "));
                pmUploadBookingData[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for pmBookingFailureKeys: "));
            int pmBookingFailureKeysLength = int.Parse(getInput());
            pmBookingFailureKeys = new String[pmBookingFailureKeysLength];
            for (int i = 0; i < pmBookingFailureKeysLength; i++)
            {
                Console.Write(fillWithSpace("pmBookingFailureKeys[" + i + "] (String): "));
                pmBookingFailureKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for pmBookingFailureValues: "));
            int pmBookingFailureValuesLength = int.Parse(getInput());
            pmBookingFailureValues = new String[pmBookingFailureValuesLength];
            for (int i = 0; i < pmBookingFailureValuesLength; i++)
            {
                Console.Write(fillWithSpace("pmBookingFailureValues[" + i + "] (String): "));
                pmBookingFailureValues[i] = getInput();
            }
            // The returned bookingId is only printed and not kept in any field, so nothing here
            // passes it on to test_pmUpdateBooking or test_pmGetBooking.
            returnValue = imsapi.pmUploadBooking(sessionContext, stationNumber, pmUploadBookingData, pmBookingFailureKeys, pmBookingFailureValues, out bookingId);
            if (returnValue != IMSApi.RC_OK)
            {
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
                Console.WriteLine(fillWithSpace("bookingId: ") + "<" + bookingId + ">");
            }
        }


        /// <summary>
        /// Same input shape and order as test_pmUploadBooking, but calls pmUpdateBooking, which has
        /// no out parameter.
        /// </summary>
        public static void test_pmUpdateBooking()
        {
            int returnValue = 0;
            String stationNumber = "";
            KeyValue[] pmUpdateBookingData = null;
            String[] pmBookingFailureKeys = null;
            String[] pmBookingFailureValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for pmUpdateBookingData: "));
            int pmUpdateBookingDataLength = int.Parse(getInput());
            // Entries follow the same prompt pattern as the upload test: key first, then value,
            // for each index.
            pmUpdateBookingData = new KeyValue[pmUpdateBookingDataLength];
            for (int i = 0; i < pmUpdateBookingDataLength; i++)
            {
                pmUpdateBookingData[i] = new KeyValue();
                Console.Write(fillWithSpace("pmUpdateBookingData[" + i + "] .key (String): "));
                pmUpdateBookingData[i].key = getInput();
                Console.Write(fillWithSpace("pmUpdateBookingData[" + i + "] .value (String): "));
                pmUpdateBookingData[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for pmBookingFailureKeys: "));
            int pmBookingFailureKeysLength = int.Parse(getInput());
            pmBookingFailureKeys = new String[pmBookingFailureKeysLength];
            for (int i = 0; i < pmBookingFailureKeysLength; i++)
            {
                Console.Write(fillWithSpace("pmBookingFailureKeys[" + i + "] (String): "));
                pmBookingFailureKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for pmBookingFailureValues: "));
            int pmBookingFailureValuesLength = int.Parse(getInput());
            pmBookingFailureValues = new String[pmBookingFailureValuesLength];
            for (int i = 0; i < pmBookingFailureValuesLength; i++)
            {
                Console.Write(fillWithSpace("pmBookingFailureValues[" + i + "] (String): "));
                pmBookingFailureValues[i] = getInput();
            }
            // With no out parameter, the success branch has nothing to print beyond the return
            // code.
            returnValue = imsapi.pmUpdateBooking(sessionContext, stationNumber, pmUpdateBookingData, pmBookingFailureKeys, pmBookingFailureValues);
            if (returnValue != IMSApi.RC_OK)
            {
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
            }
        }


        /// <summary>
        /// Reads filters, the booking fields to return and the failure fields to return, calls
        /// pmGetBooking, and prints both returned arrays and the hasMore flag.
        /// </summary>
        public static void test_pmGetBooking()
        {
            int returnValue = 0;
            String stationNumber = "";
            KeyValue[] pmBookingFilters = null;
            String[] pmBookingResultKeys = null;
            String[] pmBookingResultValues = null;
            String[] pmBookingFailureKeys = null;
            String[] pmBookingFailureValues = null;
            // Assigned only by the call; string concatenation prints it as True or False.
            bool hasMore = false;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for pmBookingFilters: "));
            int pmBookingFiltersLength = int.Parse(getInput());
            pmBookingFilters = new KeyValue[pmBookingFiltersLength];
            for (int i = 0; i < pmBookingFiltersLength; i++)
            {
                pmBookingFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("pmBookingFilters[" + i + "] .key (String): "));
                pmBookingFilters[i].key = getInput();
                Console.Write(fillWithSpace("pmBookingFilters[" + i + "] .value (String): "));
                pmBookingFilters[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for pmBookingResultKeys: "));
            int pmBookingResultKeysLength = int.Parse(getInput());
            pmBookingResultKeys = new String[pmBookingResultKeysLength];
            for (int i = 0; i < pmBookingResultKeysLength; i++)
            {
                Console.Write(fillWithSpace("pmBookingResultKeys[" + i + "] (String): "));
                pmBookingResultKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for pmBookingFailureKeys: "));
            int pmBookingFailureKeysLength = int.Parse(getInput());
            pmBookingFailureKeys = new String[pmBookingFailureKeysLength];
            for (int i = 0; i < pmBookingFailureKeysLength; i++)
            {
                Console.Write(fillWithSpace("pmBookingFailureKeys[" + i + "] (String): "));
                pmBookingFailureKeys[i] = getInput();
            }
            // Inputs and outputs alternate in the argument list: result keys then their out
            // values, failure keys then their out values, then hasMore last.
            returnValue = imsapi.pmGetBooking(sessionContext, stationNumber, pmBookingFilters, pmBookingResultKeys, out pmBookingResultValues, pmBookingFailureKeys, out pmBookingFailureValues, out hasMore);
            if (returnValue != IMSApi.RC_OK)
            {
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
                for(int i = 0; (pmBookingResultValues != null && i < pmBookingResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("pmBookingResultValues[" + i + "]: ") + "<" + pmBookingResultValues[i] + ">");
                }
                // Each array has its own null-guarded loop, so one may print nothing while the
                // other prints entries.
                for(int i = 0; (pmBookingFailureValues != null && i < pmBookingFailureValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("pmBookingFailureValues[" + i + "]: ") + "<" + pmBookingFailureValues[i] + ">");
                }
                // This method makes exactly one call and does not repeat it when hasMore is true.
                Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
            }
        }


        /// <summary>
        /// Extends test_pmUploadQuantityAndFailureData with a second KeyValue array for tally card
        /// data and passes both pair arrays to pmUploadQuantityFailureTallyCardAndFailureData.
        /// </summary>
        public static void test_pmUploadQuantityFailureTallyCardAndFailureData()
        {
            int returnValue = 0;
            String stationNumber = "";
            KeyValue[] bookingFailureData = null;
            KeyValue[] failureTallyCardData = null;
            String[] failureDataUploadKeys = null;
            String[] failureDataUploadValues = null;
            String[] failureDataUploadResultValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for bookingFailureData: "));
            int bookingFailureDataLength = int.Parse(getInput());
            bookingFailureData = new KeyValue[bookingFailureDataLength];
            for (int i = 0; i < bookingFailureDataLength; i++)
            {
                bookingFailureData[i] = new KeyValue();
                Console.Write(fillWithSpace("bookingFailureData[" + i + "] .key (String): "));
                bookingFailureData[i].key = getInput();
                Console.Write(fillWithSpace("bookingFailureData[" + i + "] .value (String): "));
                bookingFailureData[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureTallyCardData: "));
            int failureTallyCardDataLength = int.Parse(getInput());
            // Read after bookingFailureData and before the upload keys, so piped input has to give
            // the booking failure pairs first.
            failureTallyCardData = new KeyValue[failureTallyCardDataLength];
            for (int i = 0; i < failureTallyCardDataLength; i++)
            {
                failureTallyCardData[i] = new KeyValue();
                Console.Write(fillWithSpace("failureTallyCardData[" + i + "] .key (String): "));
                failureTallyCardData[i].key = getInput();
                Console.Write(fillWithSpace("failureTallyCardData[" + i + "] .value (String): "));
                failureTallyCardData[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureDataUploadKeys: "));
            int failureDataUploadKeysLength = int.Parse(getInput());
            failureDataUploadKeys = new String[failureDataUploadKeysLength];
            for (int i = 0; i < failureDataUploadKeysLength; i++)
            {
                Console.Write(fillWithSpace("failureDataUploadKeys[" + i + "] (String): "));
                failureDataUploadKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureDataUploadValues: "));
            int failureDataUploadValuesLength = int.Parse(getInput());
            failureDataUploadValues = new String[failureDataUploadValuesLength];
            for (int i = 0; i < failureDataUploadValuesLength; i++)
            {
                Console.Write(fillWithSpace("failureDataUploadValues[" + i + "] (String): "));
                failureDataUploadValues[i] = getInput();
            }
            // Argument order mirrors the prompt order: booking failure pairs, tally card pairs,
            // upload keys, upload values, then the out result array.
            returnValue = imsapi.pmUploadQuantityFailureTallyCardAndFailureData(sessionContext, stationNumber, bookingFailureData, failureTallyCardData, failureDataUploadKeys, failureDataUploadValues, out failureDataUploadResultValues);
            if (returnValue != IMSApi.RC_OK)
            {
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
                for(int i = 0; (failureDataUploadResultValues != null && i < failureDataUploadResultValues.Length); i++)
                {
                    Console.WriteLine(fillWithSpace("failureDataUploadResultValues[" + i + "]: ") + "<" + failureDataUploadResultValues[i] + ">");
                }
            }
        }


        /// <summary>
        /// Reads filters, card keys and card failure keys, calls pmGetFailureTallyCard, and prints
        /// the two arrays it returns.
        /// </summary>
        public static void test_pmGetFailureTallyCard()
        {
            int returnValue = 0;
            String stationNumber = "";
            KeyValue[] failureTallyCardFilters = null;
            String[] failureTallyCardKeys = null;
            String[] failureTallyCardValues = null;
            String[] failureTallyCardFailureKeys = null;
            String[] failureTallyCardFailureValues = null;
            Console.Write(fillWithSpace("stationNumber (String): "));
            stationNumber = getInput();
            Console.Write(fillWithSpace("Enter size for failureTallyCardFilters: "));
            int failureTallyCardFiltersLength = int.Parse(getInput());
            failureTallyCardFilters = new KeyValue[failureTallyCardFiltersLength];
            for (int i = 0; i < failureTallyCardFiltersLength; i++)
            {
                failureTallyCardFilters[i] = new KeyValue();
                Console.Write(fillWithSpace("failureTallyCardFilters[" + i + "] .key (String): "));
                failureTallyCardFilters[i].key = getInput();
                Console.Write(fillWithSpace("failureTallyCardFilters[" + i + "] .value (String): "));
                failureTallyCardFilters[i].value = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureTallyCardKeys: "));
            int failureTallyCardKeysLength = int.Parse(getInput());
            failureTallyCardKeys = new String[failureTallyCardKeysLength];
            for (int i = 0; i < failureTallyCardKeysLength; i++)
            {
                Console.Write(fillWithSpace("failureTallyCardKeys[" + i + "] (String): "));
                failureTallyCardKeys[i] = getInput();
            }
            Console.Write(fillWithSpace("Enter size for failureTallyCardFailureKeys: "));
            int failureTallyCardFailureKeysLength = int.Parse(getInput());
            failureTallyCardFailureKeys = new String[failureTallyCardFailureKeysLength];
            for (int i = 0; i < failureTallyCardFailureKeysLength; i++)
            {
                Console.Write(fillWithSpace("failureTallyCardFailureKeys[" + i + "] (String): "));
                failureTallyCardFailureKeys[i] = getInput();
            }
            // As with pmGetBooking, each key array is followed by its out value array, but there
            // is no hasMore flag.
            returnValue = imsapi.pmGetFailureTallyCard(sessionContext, stationNumber, failureTallyCardFilters, failureTallyCardKeys, out failureTallyCardValues, failureTallyCardFailureKeys, out failureTallyCardFailureValues);
            if (returnValue != IMSApi.RC_OK)
            {
                printErrorText(returnValue);
            } else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + returnValue + ">");
                for(int i = 0; (failureTallyCardValues != null && i < failureTallyCardValues.Length); i++)
                {
                    // The printed label says failureTallyCardResultValues while the variable is
                    // failureTallyCardValues, so output must be searched by the label text.
                    Console.WriteLine(fillWithSpace("failureTallyCardResultValues[" + i + "]: ") + "<" + failureTallyCardValues[i] + ">");
                }
                for(int i = 0; (failureTallyCardFailureValues != null && i < failureTallyCardFailureValues.Length); i++)
                {
                    // Printed after the card values in its own null-guarded loop, labelled
                    // failureTallyCardFailureResultValues.
                    Console.WriteLine(fillWithSpace("failureTallyCardFailureResultValues[" + i + "]: ") + "<" + failureTallyCardFailureValues[i] + ">");
                }
            }
        }
    }
}
