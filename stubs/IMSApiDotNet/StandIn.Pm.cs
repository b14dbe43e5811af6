// Stand-in for the MES server: the pm group (production bookings). A booking is a row of pmBooking (BOOKING_ID,
// STATION_NUMBER and its pairs: WORK_ORDER_NUMBER, BOOK_DATE, QUANTITY, PASS_QTY, FAIL_QTY, SCRAP_QTY, ...), its failures
// rows of pmBookingFailure carrying the BOOKING_ID; a failure tally card is a row of pmTallyCard (TALLY_CARD_ID,
// BOOKING_ID and its pairs).
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>Stores a booking of the pairs at the station with its failure rows; the work order it names must exist.</summary>
        private int Book(string stationNumber, KeyValue[] bookingData, string[] failureKeys, string[] failureValues, Row failureScope, out Row booking, out string[] failureResults) {
            booking = null;
            failureResults = null;
            Row data = Scope(bookingData);
            if (data.ContainsKey("WORK_ORDER_NUMBER") && Find("workOrder", "WORK_ORDER_NUMBER", data["WORK_ORDER_NUMBER"]) == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
            if (Rows(failureKeys, failureValues) == null) return Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH);
            booking = new Row(data) { ["BOOKING_ID"] = Text(NextId("pmBooking", "BOOKING_ID")), ["STATION_NUMBER"] = stationNumber };
            Table("pmBooking").Add(booking);
            Row scope = new Row(failureScope ?? new Row()) { ["BOOKING_ID"] = booking["BOOKING_ID"] };
            failureResults = AddRows("pmBookingFailure", scope, failureKeys, failureValues);
            return OK;
        }

        public int pmUploadBooking(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] pmUploadBookingData, string[] pmBookingFailureKeys, string[] pmBookingFailureValues, out long bookingId) {
            bookingId = 0;
            int result = Begin(sessionContext, stationNumber);
            Row booking = null;
            if (result == OK) result = Book(stationNumber, pmUploadBookingData, pmBookingFailureKeys, pmBookingFailureValues, null, out booking, out _);
            if (result == OK) bookingId = long.Parse(booking["BOOKING_ID"], System.Globalization.CultureInfo.InvariantCulture);
            return End(result);
        }

        /// <summary>Sets the pairs on the booking that BOOKING_ID names and adds the failure rows to it.</summary>
        public int pmUpdateBooking(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] pmUpdateBookingData, string[] pmBookingFailureKeys, string[] pmBookingFailureValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row data = Scope(pmUpdateBookingData);
            Row booking = Find("pmBooking", "BOOKING_ID", data.GetValueOrDefault("BOOKING_ID"));
            if (booking == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            if (AddRows("pmBookingFailure", new Row { { "BOOKING_ID", booking["BOOKING_ID"] } }, pmBookingFailureKeys, pmBookingFailureValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Assign(booking, data);
            return End(OK);
        }

        public int pmGetBooking(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] pmBookingFilters, string[] pmBookingResultKeys, out string[] pmBookingResultValues, string[] pmBookingFailureKeys, out string[] pmBookingFailureValues, out bool hasMore) {
            pmBookingResultValues = pmBookingFailureValues = null;
            hasMore = false;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> bookings = PagedRows(Table("pmBooking"), pmBookingFilters, out hasMore);
            pmBookingResultValues = Values(bookings, pmBookingResultKeys);
            pmBookingFailureValues = Values(Joined(bookings.Select(booking => new Row { { "BOOKING_ID", booking["BOOKING_ID"] } }), "pmBookingFailure"), pmBookingFailureKeys);
            return End(OK);
        }

        public int pmUploadQuantityAndFailureData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] bookingFailureData, string[] failureDataUploadKeys, string[] failureDataUploadValues, out string[] failureDataUploadResultValues) {
            failureDataUploadResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result == OK) result = Book(stationNumber, bookingFailureData, failureDataUploadKeys, failureDataUploadValues, null, out _, out failureDataUploadResultValues);
            return End(result);
        }

        /// <summary>Books like pmUploadQuantityAndFailureData, with a tally card of the pairs that the failures also carry (TALLY_CARD_ID).</summary>
        public int pmUploadQuantityFailureTallyCardAndFailureData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] bookingFailureData, KeyValue[] failureTallyCardData, string[] failureDataUploadKeys, string[] failureDataUploadValues, out string[] failureDataUploadResultValues) {
            failureDataUploadResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            string cardId = Text(NextId("pmTallyCard", "TALLY_CARD_ID"));
            result = Book(stationNumber, bookingFailureData, failureDataUploadKeys, failureDataUploadValues, new Row { { "TALLY_CARD_ID", cardId } }, out Row booking, out failureDataUploadResultValues);
            if (result == OK) Table("pmTallyCard").Add(new Row(Scope(failureTallyCardData)) { ["TALLY_CARD_ID"] = cardId, ["BOOKING_ID"] = booking["BOOKING_ID"], ["STATION_NUMBER"] = stationNumber });
            return End(result);
        }

        /// <summary>The booked failures, each with its booking's fields, that match the filters.</summary>
        public int pmGetFailureData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] failureDataFilters, string[] failureDataResultKeys, out string[] failureDataResultValues) {
            failureDataResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            failureDataResultValues = Values(Table("pmBookingFailure").Select(failure => Merged(Find("pmBooking", "BOOKING_ID", failure["BOOKING_ID"]), failure)).Where(row => Matches(row, Pairs(failureDataFilters))), failureDataResultKeys);
            return End(OK);
        }

        public int pmGetFailureTallyCard(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] failureTallyCardFilters, string[] failureTallyCardKeys, out string[] failureTallyCardValues, string[] failureTallyCardFailureKeys, out string[] failureTallyCardFailureValues) {
            failureTallyCardValues = failureTallyCardFailureValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> cards = Select("pmTallyCard", Pairs(failureTallyCardFilters)).ToList();
            failureTallyCardValues = Values(cards, failureTallyCardKeys);
            failureTallyCardFailureValues = Values(Joined(cards.Select(card => new Row { { "TALLY_CARD_ID", card["TALLY_CARD_ID"] } }), "pmBookingFailure"), failureTallyCardFailureKeys);
            return End(OK);
        }

        /// <summary>
        /// The quantities booked (function mode 0: at the station and layer only) with a BOOK_DATE in the range (0: open), matching the
        /// filters and the one row of filter keys and values, summed by WORK_ORDER_NUMBER: QUANTITY, PASS_QTY, FAIL_QTY, SCRAP_QTY.
        /// </summary>
        public int pmGetProductQuantity(IMSApiSessionContextStruct sessionContext, string stationNumber, int processLayer, long dateFrom, long dateTo, int functionMode, KeyValue[] productQuantityFilters, string[] filterDataKeys, string[] filterDataValues, string[] productQuantityResultKeys, out string[] productQuantityResultValues) {
            productQuantityResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> extra = Rows(filterDataKeys, filterDataValues);
            if (extra == null || extra.Count > 1) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            IEnumerable<KeyValuePair<string, string>> filters = Pairs(productQuantityFilters).Concat(extra.SelectMany(row => row));
            if (functionMode == 0) filters = filters.Concat(Pairs("STATION_NUMBER", stationNumber, "PROCESS_LAYER", Text(processLayer)));
            productQuantityResultValues = Values(Select("pmBooking", filters).Where(row => InRange(row, "BOOK_DATE", dateFrom, dateTo)).GroupBy(row => row.GetValueOrDefault("WORK_ORDER_NUMBER", ""))
                .Select(group => new Row {
                    { "WORK_ORDER_NUMBER", group.Key },
                    { "QUANTITY", Text(Sum(group, "QUANTITY")) },
                    { "PASS_QTY", Text(Sum(group, "PASS_QTY")) },
                    { "FAIL_QTY", Text(Sum(group, "FAIL_QTY")) },
                    { "SCRAP_QTY", Text(Sum(group, "SCRAP_QTY")) },
                }), productQuantityResultKeys);
            return End(OK);
        }
    }
}
