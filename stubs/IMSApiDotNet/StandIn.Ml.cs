// Stand-in for the MES server: the ml group (material logistics). Material bins are rows of materialBin keyed by
// MATERIAL_BIN_NUMBER; their attributes are the attribute values stored for that OBJECT_NUMBER. Numbers handed out are
// rows of materialBinNumber (SEQUENCE, PART_NUMBER, MATERIAL_BIN_NUMBER); bookings rows of materialBinBooking. Storage groups,
// storages, their cells and part assignments are rows of storageGroup, storage, storageCell and storagePartAssignment;
// purchase orders and goods receipts rows of purchaseOrder, incomingGoods and incomingGoodsItem (data file).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>Hands out the next material bin number ("MB" and a running number) for a part of the data file.</summary>
        public int mlGetNextMaterialBinNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string partNumber, ref string materialBinNumber) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("part", "PART_NUMBER", partNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            materialBinNumber = NextMaterialBinNumber(partNumber);
            return End(OK);
        }

        private string NextMaterialBinNumber(string partNumber) {
            long sequence = NextId("materialBinNumber", "SEQUENCE");
            string materialBinNumber = "MB" + sequence.ToString("D6", CultureInfo.InvariantCulture);
            Table("materialBinNumber").Add(new Row { { "SEQUENCE", Text(sequence) }, { "PART_NUMBER", partNumber }, { "MATERIAL_BIN_NUMBER", materialBinNumber } });
            return materialBinNumber;
        }

        /// <summary>Stores each row as the bin that its MATERIAL_BIN_NUMBER names (updating a stored one); one "0" a row.</summary>
        public int mlCreateNewMaterialBin(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] materialBinUploadKeys, string[] materialBinUploadValues, ref string[] materialBinResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(materialBinUploadKeys, materialBinUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            rows.ForEach(row => Put("materialBin", row, "MATERIAL_BIN_NUMBER"));
            materialBinResultValues = rows.Select(row => "0").ToArray();
            return End(OK);
        }

        public int mlSetMaterialBinLocation(IMSApiSessionContextStruct sessionContext, string stationNumber, string materialBinNumber, long bookDate, string binLocation, string binLocationBarcode, int transactionType) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row bin = Find("materialBin", "MATERIAL_BIN_NUMBER", materialBinNumber);
            if (bin == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            bin["BIN_LOCATION"] = binLocation;
            bin["BIN_LOCATION_BARCODE"] = binLocationBarcode;
            bin["BOOK_DATE"] = Text(bookDate);
            bin["TRANSACTION_TYPE"] = Text(transactionType);
            return End(OK);
        }

        public int mlChangeMaterialBinData(IMSApiSessionContextStruct sessionContext, string stationNumber, string materialBinNumber, KeyValue[] materialBinDataUploadValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row bin = Find("materialBin", "MATERIAL_BIN_NUMBER", materialBinNumber);
            if (bin == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Assign(bin, Pairs(materialBinDataUploadValues));
            return End(OK);
        }

        /// <summary>
        /// The bins that match the filters and hold every attribute given (with its value, where one is given); each bin's
        /// attribute values are read under their attribute codes beside its own fields.
        /// </summary>
        public int mlGetMaterialBinData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] materialBinFilters, AttributeInfo[] attributes, string[] materialBinResultKeys, ref string[] materialBinResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            IEnumerable<Row> bins = Table("materialBin").Select(bin => {
                Row row = new Row(bin);
                foreach (Row value in Select("attributeValue", Pairs("OBJECT_NUMBER", bin.GetValueOrDefault("MATERIAL_BIN_NUMBER")))) row[value["ATTRIBUTE_CODE"]] = value.GetValueOrDefault("ATTRIBUTE_VALUE", "");
                return row;
            });
            materialBinResultValues = Values(bins.Where(bin => Matches(bin, Pairs(materialBinFilters)) && (attributes ?? new AttributeInfo[0]).All(attribute => bin.ContainsKey(attribute.attributeCode)
                && (string.IsNullOrEmpty(attribute.attributeValue) || bin[attribute.attributeCode] == attribute.attributeValue))), materialBinResultKeys);
            return End(OK);
        }

        /// <summary>The storage cells, each with its storage's fields, of the cell, group and storage given (an empty one selects all).</summary>
        public int mlGetStorage(IMSApiSessionContextStruct sessionContext, string stationNumber, string storageCellNumber, string storageGroupNumber, string storageNumber, string[] storageResultKeys, ref string[] storageResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row filters = new Row();
            foreach (KeyValuePair<string, string> filter in Pairs("STORAGE_CELL_NUMBER", storageCellNumber, "STORAGE_GROUP_NUMBER", storageGroupNumber, "STORAGE_NUMBER", storageNumber)) {
                if (!string.IsNullOrEmpty(filter.Value)) filters[filter.Key] = filter.Value;
            }
            IEnumerable<Row> cells = Table("storageCell").Select(cell => Merged(Find("storage", "STORAGE_NUMBER", cell.GetValueOrDefault("STORAGE_NUMBER")) ?? new Row(), cell));
            storageResultValues = Values(cells.Where(cell => Matches(cell, filters)), storageResultKeys);
            return End(OK);
        }

        private static double Quantity(Row row) {
            return double.TryParse(row.GetValueOrDefault("QUANTITY"), NumberStyles.Float, CultureInfo.InvariantCulture, out double quantity) ? quantity : 0;
        }

        /// <summary>
        /// Each row books its QUANTITY to the bin named by MATERIAL_BIN_NUMBER (a negative quantity books from it); one "0" or
        /// error code a row: an unknown bin, or more than it holds.
        /// </summary>
        public int mlUploadMaterialBinBooking(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] materialBinBookingUploadKeys, string[] materialBinBookingUploadValues, out string[] materialBinBookingResultValues) {
            materialBinBookingResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> rows = Rows(materialBinBookingUploadKeys, materialBinBookingUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            materialBinBookingResultValues = rows.Select(row => {
                Row bin = Find("materialBin", "MATERIAL_BIN_NUMBER", row.GetValueOrDefault("MATERIAL_BIN_NUMBER"));
                if (bin == null) return Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND);
                double quantity = Quantity(bin) + Quantity(row);
                if (quantity < 0) return Code(IMSApiDotNetErrors.QUANTITY_EXCEEDED);
                bin["QUANTITY"] = Text(quantity);
                Row booking = new Row(row) { ["STATION_NUMBER"] = stationNumber };
                Table("materialBinBooking").Add(booking);
                return OK;
            }).Select(code => Text(code)).ToArray();
            return End(OK);
        }

        /// <summary>
        /// Each row moves its QUANTITY out of the bin into a new bin (its MATERIAL_BIN_NUMBER, or the next number), which
        /// takes the bin's other fields; the result is the new bins' values for the result keys.
        /// </summary>
        public int mlSplitMaterialBin(IMSApiSessionContextStruct sessionContext, string stationNumber, string materialBinNumber, string[] splitMaterialBinKeys, string[] splitMaterialBinUploadValues, string[] splitMaterialBinResultKeys, out string[] splitMaterialBinResultValues) {
            splitMaterialBinResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row bin = Find("materialBin", "MATERIAL_BIN_NUMBER", materialBinNumber);
            if (bin == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            List<Row> rows = Rows(splitMaterialBinKeys, splitMaterialBinUploadValues);
            if (rows == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            double remaining = Quantity(bin) - rows.Sum(Quantity);
            if (remaining < 0) return End(Code(IMSApiDotNetErrors.QUANTITY_EXCEEDED));
            List<Row> split = rows.Select(row => {
                Row newBin = Merged(bin, row);
                if (!row.ContainsKey("MATERIAL_BIN_NUMBER")) newBin["MATERIAL_BIN_NUMBER"] = NextMaterialBinNumber(bin.GetValueOrDefault("PART_NUMBER", ""));
                newBin["SPLIT_FROM"] = bin["MATERIAL_BIN_NUMBER"];
                Table("materialBin").Add(newBin);
                return newBin;
            }).ToList();
            bin["QUANTITY"] = Text(remaining);
            splitMaterialBinResultValues = Values(split, splitMaterialBinResultKeys);
            return End(OK);
        }

        public int mlGetPurchaseOrderData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] purchaseDataFilters, string[] purchaseDataResultKeys, out string[] purchaseDataResultValues, out bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "purchaseOrder", purchaseDataFilters, purchaseDataResultKeys, out purchaseDataResultValues, out hasMore));
        }

        public int mlGetIncomingGoods(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] incomingGoodsFilters, string[] incomingGoodsHeadResultKeys, string[] incomingGoodsItemResultKeys, out string[] incomingGoodsHeadResultValues, out string[] incomingGoodsItemResultValues, out bool hasMore) {
            incomingGoodsHeadResultValues = incomingGoodsItemResultValues = null;
            hasMore = false;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> heads = PagedRows(Table("incomingGoods"), incomingGoodsFilters, out hasMore);
            incomingGoodsHeadResultValues = Values(heads, incomingGoodsHeadResultKeys);
            incomingGoodsItemResultValues = Values(Joined(heads, "incomingGoodsItem"), incomingGoodsItemResultKeys);
            return End(OK);
        }

        public int mlUpdateStorageCell(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] storageUpdateKeys, string[] storageUpdateValues, out string[] storageUpdateResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "storageCell", storageUpdateKeys, storageUpdateValues, null, out storageUpdateResultValues));
        }

        public int mlUpdateStorageGroup(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] storageGroupUpdateKeys, string[] storageGroupUpdateValues, out string[] storageGroupUpdateResultValues) {
            return End(StationUpload(sessionContext, stationNumber, "storageGroup", storageGroupUpdateKeys, storageGroupUpdateValues, null, out storageGroupUpdateResultValues));
        }

        public int mlUpdateStorage(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] storageUpdateKeys, string[] storageUpdateValues, string[] storagePartAssignmentUpdateKeys, string[] storagePartAssignmentUpdateValues, out string[] storageUpdateResultValues, out string[] storagePartAssignmentUpdateResultValues) {
            storageUpdateResultValues = storagePartAssignmentUpdateResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Rows(storageUpdateKeys, storageUpdateValues) == null || Rows(storagePartAssignmentUpdateKeys, storagePartAssignmentUpdateValues) == null) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Upload("storage", storageUpdateKeys, storageUpdateValues, null, out storageUpdateResultValues);
            Upload("storagePartAssignment", storagePartAssignmentUpdateKeys, storagePartAssignmentUpdateValues, null, out storagePartAssignmentUpdateResultValues);
            return End(OK);
        }

        /// <summary>The storages that match the filter, with their groups, cells and part assignments.</summary>
        public int mlGetStorageData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] storageDataFilter, string[] storageCellResultKeys, string[] storageGroupResultKeys, string[] storageResultKeys, string[] storagePartAssignmentResultKeys, out string[] storageCellResultValues, out string[] storageGroupResultValues, out string[] storageResultValues, out string[] storagePartAssignmentResultValues) {
            storageCellResultValues = storageGroupResultValues = storageResultValues = storagePartAssignmentResultValues = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> storages = Select("storage", Pairs(storageDataFilter)).ToList();
            storageCellResultValues = Values(Joined(storages, "storageCell"), storageCellResultKeys);
            storageGroupResultValues = Values(Joined(storages, "storageGroup"), storageGroupResultKeys);
            storageResultValues = Values(storages, storageResultKeys);
            storagePartAssignmentResultValues = Values(Joined(storages, "storagePartAssignment"), storagePartAssignmentResultKeys);
            return End(OK);
        }
    }
}
