// Stand-in for the MES server: the ml group (material logistics). Material bins are rows of materialBin keyed by
// MATERIAL_BIN_NUMBER; their attributes are the attribute values stored for that OBJECT_NUMBER. Numbers handed out are
// rows of materialBinNumber (SEQUENCE, PART_NUMBER, MATERIAL_BIN_NUMBER). Storages are rows of storage in the data file.
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>Hands out the next material bin number ("MB" and a running number) for a part of the data file.</summary>
        public int mlGetNextMaterialBinNumber(IMSApiSessionContextStruct sessionContext, string stationNumber, string partNumber, ref string materialBinNumber) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("part", "PART_NUMBER", partNumber) == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            long sequence = NextId("materialBinNumber", "SEQUENCE");
            materialBinNumber = "MB" + sequence.ToString("D6", System.Globalization.CultureInfo.InvariantCulture);
            Table("materialBinNumber").Add(new Row { { "SEQUENCE", Text(sequence) }, { "PART_NUMBER", partNumber }, { "MATERIAL_BIN_NUMBER", materialBinNumber } });
            return End(OK);
        }

        public int mlCreateNewMaterialBin(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] materialBinUploadKeys, string[] materialBinUploadValues, ref string[] materialBinResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            result = Upload("materialBin", materialBinUploadKeys, materialBinUploadValues, null, out string[] results);
            if (result == OK) materialBinResultValues = results;
            return End(result);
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
            foreach (KeyValuePair<string, string> field in Pairs(materialBinDataUploadValues)) bin[field.Key] = field.Value;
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

        /// <summary>The storage rows of the cell, group and storage given (an empty one selects all).</summary>
        public int mlGetStorage(IMSApiSessionContextStruct sessionContext, string stationNumber, string storageCellNumber, string storageGroupNumber, string storageNumber, string[] storageResultKeys, ref string[] storageResultValues) {
            Row filters = new Row();
            foreach (KeyValuePair<string, string> filter in Pairs("STORAGE_CELL_NUMBER", storageCellNumber, "STORAGE_GROUP_NUMBER", storageGroupNumber, "STORAGE_NUMBER", storageNumber)) {
                if (!string.IsNullOrEmpty(filter.Value)) filters[filter.Key] = filter.Value;
            }
            int result = MasterData(sessionContext, stationNumber, "storage", filters, storageResultKeys, out string[] values);
            if (result == OK) storageResultValues = values;
            return End(result);
        }
    }
}
