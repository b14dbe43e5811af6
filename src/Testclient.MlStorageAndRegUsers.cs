/*
 * Interactive console routines that each collect the arguments for one IMSApi call, run it against
 * the shared sessionContext and print what comes back. Every method follows the same path. It
 * reads a station number and any other scalar fields, then builds each array by reading a size
 * followed by one prompt per element, calls imsapi, and branches on the return code. A code other
 * than IMSApi.RC_OK goes to printErrorText. On success the code is printed, followed by every
 * element of each out array, or by the out strings and flag. The methods share no state of their
 * own; they only read the static imsapi and sessionContext members, which are never assigned here.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
	partial class Testclient : IMSApiDotNetTestclientBase {

		/// <summary>
		/// Collects a station number plus separate key and value arrays for
		/// mlUploadMaterialBinBooking, then prints the per-entry result values. The two sizes are
		/// read independently, so the method passes along whatever counts are typed: entering 2
		/// keys and 3 values sends arrays of length 2 and 3 unchanged.
		/// </summary>
		public static void test_mlUploadMaterialBinBooking() {
			int result = 0;
			string stationNumber = "";
			string[] materialBinBookingUploadKeys = null;
			string[] materialBinBookingUploadValues = null;
			string[] materialBinBookingResultValues = null;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			// getInput supplies the raw string as typed; nothing here trims it or rejects an empty
			// entry.
			stationNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for materialBinBookingUploadKeys: "));
            // int.Parse throws FormatException on non-numeric text. A negative size makes the
            // array allocation below throw OverflowException. Neither exception is caught in this
            // method. A size of 0 produces an empty array, not null, and the loop below is
            // skipped.
            int materialBinBookingUploadKeysSize = int.Parse(getInput());
            materialBinBookingUploadKeys = new string[materialBinBookingUploadKeysSize];
            // Fills slots in index order. For example, size 2 with inputs "A" and "B" yields
            // {"A","B"}, and the prompt shows the index so the user knows which slot is being
            // filled.
            for (int i = 0; i < materialBinBookingUploadKeysSize; i++) {
                System.Console.Write(fillWithSpace("materialBinBookingUploadKeys["+i+"] (String): "));
                materialBinBookingUploadKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for materialBinBookingUploadValues: "));
            int materialBinBookingUploadValuesSize = int.Parse(getInput());
            materialBinBookingUploadValues = new string[materialBinBookingUploadValuesSize];
            for (int i = 0; i < materialBinBookingUploadValuesSize; i++) {
                System.Console.Write(fillWithSpace("materialBinBookingUploadValues["+i+"] (String): "));
                materialBinBookingUploadValues[i] = getInput();
            }

			// materialBinBookingResultValues is an out argument, so whatever was assigned to it
			// earlier is replaced by the call; it is only read after the code is checked.
			result = imsapi.mlUploadMaterialBinBooking(sessionContext, stationNumber, materialBinBookingUploadKeys, materialBinBookingUploadValues, out materialBinBookingResultValues);

			// Only the success branch prints out values; on failure the out array is ignored and
			// only the error text for the code is shown.
			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				// On this branch the printed result is always the RC_OK value, since any other
				// code took the error branch; the angle brackets make empty or whitespace values
				// visible.
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                // The null check sits in the loop condition, so a null out array ends the loop
                // immediately and prints nothing instead of throwing NullReferenceException.
                for (int i = 0; materialBinBookingResultValues != null && i < materialBinBookingResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("materialBinBookingResultValues["+i+"]: ") + "<" + materialBinBookingResultValues[i] + ">");
                }
			}
		}
		/// <summary>
		/// Same prompt, call and print pattern for mlSplitMaterialBin, with an extra scalar
		/// materialBinNumber and a third array of result keys. That array names which values the
		/// call should hand back in splitMaterialBinResultValues.
		/// </summary>
		public static void test_mlSplitMaterialBin() {
			int result = 0;
			string stationNumber = "";
			string materialBinNumber = "";
			string[] splitMaterialBinKeys = null;
			string[] splitMaterialBinUploadValues = null;
			string[] splitMaterialBinResultKeys = null;
			string[] splitMaterialBinResultValues = null;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			System.Console.Write(fillWithSpace("materialBinNumber (String): "));
			// Read right after the station number; the prompt order here matches the argument
			// order of the call below.
			materialBinNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for splitMaterialBinKeys: "));
            int splitMaterialBinKeysSize = int.Parse(getInput());
            splitMaterialBinKeys = new string[splitMaterialBinKeysSize];
            for (int i = 0; i < splitMaterialBinKeysSize; i++) {
                System.Console.Write(fillWithSpace("splitMaterialBinKeys["+i+"] (String): "));
                splitMaterialBinKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for splitMaterialBinUploadValues: "));
            int splitMaterialBinUploadValuesSize = int.Parse(getInput());
            splitMaterialBinUploadValues = new string[splitMaterialBinUploadValuesSize];
            for (int i = 0; i < splitMaterialBinUploadValuesSize; i++) {
                System.Console.Write(fillWithSpace("splitMaterialBinUploadValues["+i+"] (String): "));
                splitMaterialBinUploadValues[i] = getInput();
            }

            // These are keys chosen by the caller, not values; the returned
            // splitMaterialBinResultValues is printed by index only, so matching a value to its
            // key is left to the reader of the output.
            System.Console.Write(fillWithSpace("Enter size for splitMaterialBinResultKeys: "));
            int splitMaterialBinResultKeysSize = int.Parse(getInput());
            splitMaterialBinResultKeys = new string[splitMaterialBinResultKeysSize];
            for (int i = 0; i < splitMaterialBinResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("splitMaterialBinResultKeys["+i+"] (String): "));
                splitMaterialBinResultKeys[i] = getInput();
            }

			// Arguments are passed in the same order the prompts were answered: station, bin
			// number, keys, upload values, result keys.
			result = imsapi.mlSplitMaterialBin(sessionContext, stationNumber, materialBinNumber, splitMaterialBinKeys, splitMaterialBinUploadValues, splitMaterialBinResultKeys, out splitMaterialBinResultValues);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                // Guarded like the other result loops, so a null result array prints nothing after
                // the result line.
                for (int i = 0; splitMaterialBinResultValues != null && i < splitMaterialBinResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("splitMaterialBinResultValues["+i+"]: ") + "<" + splitMaterialBinResultValues[i] + ">");
                }
			}
		}
		/// <summary>
		/// Queries mlGetPurchaseOrderData with a list of KeyValue filters and a list of result
		/// keys, then prints the returned values and the hasMore flag.
		/// </summary>
		public static void test_mlGetPurchaseOrderData() {
			int result = 0;
			string stationNumber = "";
			KeyValue[] purchaseDataFilters = null;
			string[] purchaseDataResultKeys = null;
			string[] purchaseDataResultValues = null;
			bool hasMore = false;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for purchaseDataFilters: "));
            int purchaseDataFiltersSize = int.Parse(getInput());
            // A filter count of 0 sends an empty KeyValue array, not null.
            purchaseDataFilters = new KeyValue[purchaseDataFiltersSize];
            for (int i = 0; i < purchaseDataFiltersSize; i++) {
                // Each slot gets a fresh KeyValue before its key and value are set from two
                // consecutive prompts, key first, then value.
                purchaseDataFilters[i] = new KeyValue();
                System.Console.Write(fillWithSpace("purchaseDataFilters["+i+"] .key (String): "));
                purchaseDataFilters[i].key = getInput();
                System.Console.Write(fillWithSpace("purchaseDataFilters["+i+"] .value (String): "));
                purchaseDataFilters[i].value = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for purchaseDataResultKeys: "));
            int purchaseDataResultKeysSize = int.Parse(getInput());
            purchaseDataResultKeys = new string[purchaseDataResultKeysSize];
            for (int i = 0; i < purchaseDataResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("purchaseDataResultKeys["+i+"] (String): "));
                purchaseDataResultKeys[i] = getInput();
            }

			// Both purchaseDataResultValues and hasMore are out arguments; their initial null and
			// false are replaced by the call.
			result = imsapi.mlGetPurchaseOrderData(sessionContext, stationNumber, purchaseDataFilters, purchaseDataResultKeys, out purchaseDataResultValues, out hasMore);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                for (int i = 0; purchaseDataResultValues != null && i < purchaseDataResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("purchaseDataResultValues["+i+"]: ") + "<" + purchaseDataResultValues[i] + ">");
                }
				// hasMore is printed after all values and only on success; a failed call shows
				// neither the values nor the flag.
				System.Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
			}
		}
		/// <summary>
		/// Queries mlGetIncomingGoods with KeyValue filters and two separate result-key arrays, one
		/// for head data and one for item data. It then prints the matching two value arrays and
		/// the hasMore flag.
		/// </summary>
		public static void test_mlGetIncomingGoods() {
			int result = 0;
			string stationNumber = "";
			KeyValue[] incomingGoodsFilters = null;
			string[] incomingGoodsHeadResultKeys = null;
			string[] incomingGoodsItemResultKeys = null;
			string[] incomingGoodsHeadResultValues = null;
			string[] incomingGoodsItemResultValues = null;
			bool hasMore = false;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for incomingGoodsFilters: "));
            int incomingGoodsFiltersSize = int.Parse(getInput());
            incomingGoodsFilters = new KeyValue[incomingGoodsFiltersSize];
            for (int i = 0; i < incomingGoodsFiltersSize; i++) {
                incomingGoodsFilters[i] = new KeyValue();
                System.Console.Write(fillWithSpace("incomingGoodsFilters["+i+"] .key (String): "));
                incomingGoodsFilters[i].key = getInput();
                System.Console.Write(fillWithSpace("incomingGoodsFilters["+i+"] .value (String): "));
                incomingGoodsFilters[i].value = getInput();
            }

            // Head and item key arrays have independent sizes, so either may be empty while the
            // other is not.
            System.Console.Write(fillWithSpace("Enter size for incomingGoodsHeadResultKeys: "));
            int incomingGoodsHeadResultKeysSize = int.Parse(getInput());
            incomingGoodsHeadResultKeys = new string[incomingGoodsHeadResultKeysSize];
            for (int i = 0; i < incomingGoodsHeadResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("incomingGoodsHeadResultKeys["+i+"] (String): "));
                incomingGoodsHeadResultKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for incomingGoodsItemResultKeys: "));
            int incomingGoodsItemResultKeysSize = int.Parse(getInput());
            incomingGoodsItemResultKeys = new string[incomingGoodsItemResultKeysSize];
            for (int i = 0; i < incomingGoodsItemResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("incomingGoodsItemResultKeys["+i+"] (String): "));
                incomingGoodsItemResultKeys[i] = getInput();
            }

			// Two result arrays and the flag come back through out arguments; the keys go in as
			// head then item, and the values come out in the same order.
			result = imsapi.mlGetIncomingGoods(sessionContext, stationNumber, incomingGoodsFilters, incomingGoodsHeadResultKeys, incomingGoodsItemResultKeys, out incomingGoodsHeadResultValues, out incomingGoodsItemResultValues, out hasMore);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                // Head values are printed in full before any item value, and each loop has its own
                // null guard, so one null array does not suppress the other.
                for (int i = 0; incomingGoodsHeadResultValues != null && i < incomingGoodsHeadResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("incomingGoodsHeadResultValues["+i+"]: ") + "<" + incomingGoodsHeadResultValues[i] + ">");
                }


                for (int i = 0; incomingGoodsItemResultValues != null && i < incomingGoodsItemResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("incomingGoodsItemResultValues["+i+"]: ") + "<" + incomingGoodsItemResultValues[i] + ">");
                }
				// Printed last, after both value lists.
				System.Console.WriteLine(fillWithSpace("hasMore: ") + "<" + hasMore + ">");
			}
		}
		/// <summary>
		/// Sends parallel key and value arrays to mlUpdateStorageCell and prints the returned
		/// result values. It has the same shape as the bin booking upload, with no check that the
		/// two sizes agree.
		/// </summary>
		public static void test_mlUpdateStorageCell() {
			int result = 0;
			string stationNumber = "";
			string[] storageUpdateKeys = null;
			string[] storageUpdateValues = null;
			string[] storageUpdateResultValues = null;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for storageUpdateKeys: "));
            int storageUpdateKeysSize = int.Parse(getInput());
            storageUpdateKeys = new string[storageUpdateKeysSize];
            for (int i = 0; i < storageUpdateKeysSize; i++) {
                System.Console.Write(fillWithSpace("storageUpdateKeys["+i+"] (String): "));
                storageUpdateKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for storageUpdateValues: "));
            int storageUpdateValuesSize = int.Parse(getInput());
            storageUpdateValues = new string[storageUpdateValuesSize];
            for (int i = 0; i < storageUpdateValuesSize; i++) {
                System.Console.Write(fillWithSpace("storageUpdateValues["+i+"] (String): "));
                storageUpdateValues[i] = getInput();
            }

			// storageUpdateResultValues is the only output besides the return code.
			result = imsapi.mlUpdateStorageCell(sessionContext, stationNumber, storageUpdateKeys, storageUpdateValues, out storageUpdateResultValues);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                for (int i = 0; storageUpdateResultValues != null && i < storageUpdateResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storageUpdateResultValues["+i+"]: ") + "<" + storageUpdateResultValues[i] + ">");
                }
			}
		}
		/// <summary>
		/// Same key, value and result pattern as the storage cell update, but the arrays go to
		/// mlUpdateStorageGroup.
		/// </summary>
		public static void test_mlUpdateStorageGroup() {
			int result = 0;
			string stationNumber = "";
			string[] storageGroupUpdateKeys = null;
			string[] storageGroupUpdateValues = null;
			string[] storageGroupUpdateResultValues = null;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for storageGroupUpdateKeys: "));
            int storageGroupUpdateKeysSize = int.Parse(getInput());
            storageGroupUpdateKeys = new string[storageGroupUpdateKeysSize];
            for (int i = 0; i < storageGroupUpdateKeysSize; i++) {
                System.Console.Write(fillWithSpace("storageGroupUpdateKeys["+i+"] (String): "));
                storageGroupUpdateKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for storageGroupUpdateValues: "));
            int storageGroupUpdateValuesSize = int.Parse(getInput());
            storageGroupUpdateValues = new string[storageGroupUpdateValuesSize];
            for (int i = 0; i < storageGroupUpdateValuesSize; i++) {
                System.Console.Write(fillWithSpace("storageGroupUpdateValues["+i+"] (String): "));
                storageGroupUpdateValues[i] = getInput();
            }

			// Only a success code leads to the result values being printed below.
			result = imsapi.mlUpdateStorageGroup(sessionContext, stationNumber, storageGroupUpdateKeys, storageGroupUpdateValues, out storageGroupUpdateResultValues);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                for (int i = 0; storageGroupUpdateResultValues != null && i < storageGroupUpdateResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storageGroupUpdateResultValues["+i+"]: ") + "<" + storageGroupUpdateResultValues[i] + ">");
                }
			}
		}
		/// <summary>
		/// Sends two independent key and value pairs to mlUpdateStorage, one for the storage itself
		/// and one for part assignments. The four arrays are read in a fixed order: storage keys,
		/// storage values, assignment keys, assignment values.
		/// </summary>
		public static void test_mlUpdateStorage() {
			int result = 0;
			string stationNumber = "";
			string[] storageUpdateKeys = null;
			string[] storageUpdateValues = null;
			string[] storagePartAssignmentUpdateKeys = null;
			string[] storagePartAssignmentUpdateValues = null;
			string[] storageUpdateResultValues = null;
			string[] storagePartAssignmentUpdateResultValues = null;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for storageUpdateKeys: "));
            int storageUpdateKeysSize = int.Parse(getInput());
            storageUpdateKeys = new string[storageUpdateKeysSize];
            for (int i = 0; i < storageUpdateKeysSize; i++) {
                System.Console.Write(fillWithSpace("storageUpdateKeys["+i+"] (String): "));
                storageUpdateKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for storageUpdateValues: "));
            int storageUpdateValuesSize = int.Parse(getInput());
            storageUpdateValues = new string[storageUpdateValuesSize];
            for (int i = 0; i < storageUpdateValuesSize; i++) {
                System.Console.Write(fillWithSpace("storageUpdateValues["+i+"] (String): "));
                storageUpdateValues[i] = getInput();
            }

            // The part assignment arrays are sized separately from the storage arrays; entering 0
            // for both sends empty arrays alongside a non-empty storage update.
            System.Console.Write(fillWithSpace("Enter size for storagePartAssignmentUpdateKeys: "));
            int storagePartAssignmentUpdateKeysSize = int.Parse(getInput());
            storagePartAssignmentUpdateKeys = new string[storagePartAssignmentUpdateKeysSize];
            for (int i = 0; i < storagePartAssignmentUpdateKeysSize; i++) {
                System.Console.Write(fillWithSpace("storagePartAssignmentUpdateKeys["+i+"] (String): "));
                storagePartAssignmentUpdateKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for storagePartAssignmentUpdateValues: "));
            int storagePartAssignmentUpdateValuesSize = int.Parse(getInput());
            storagePartAssignmentUpdateValues = new string[storagePartAssignmentUpdateValuesSize];
            for (int i = 0; i < storagePartAssignmentUpdateValuesSize; i++) {
                System.Console.Write(fillWithSpace("storagePartAssignmentUpdateValues["+i+"] (String): "));
                storagePartAssignmentUpdateValues[i] = getInput();
            }

			// Returns one result array for each update set; the two are printed in the same order
			// they were passed in.
			result = imsapi.mlUpdateStorage(sessionContext, stationNumber, storageUpdateKeys, storageUpdateValues, storagePartAssignmentUpdateKeys, storagePartAssignmentUpdateValues, out storageUpdateResultValues, out storagePartAssignmentUpdateResultValues);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                for (int i = 0; storageUpdateResultValues != null && i < storageUpdateResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storageUpdateResultValues["+i+"]: ") + "<" + storageUpdateResultValues[i] + ">");
                }


                // Checked separately from the storage results, so either array may be null without
                // affecting printing of the other.
                for (int i = 0; storagePartAssignmentUpdateResultValues != null && i < storagePartAssignmentUpdateResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storagePartAssignmentUpdateResultValues["+i+"]: ") + "<" + storagePartAssignmentUpdateResultValues[i] + ">");
                }
			}
		}
		/// <summary>
		/// Queries mlGetStorageData with one KeyValue filter array and four result-key arrays, then
		/// prints four value arrays. The keys cover cell, group, storage and part assignment data,
		/// and the four value arrays follow the same order as the key arrays passed in.
		/// </summary>
		public static void test_mlGetStorageData() {
			int result = 0;
			string stationNumber = "";
			KeyValue[] storageDataFilter = null;
			string[] storageCellResultKeys = null;
			string[] storageGroupResultKeys = null;
			string[] storageResultKeys = null;
			string[] storagePartAssignmentResultKeys = null;
			string[] storageCellResultValues = null;
			string[] storageGroupResultValues = null;
			string[] storageResultValues = null;
			string[] storagePartAssignmentResultValues = null;

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

            System.Console.Write(fillWithSpace("Enter size for storageDataFilter: "));
            int storageDataFilterSize = int.Parse(getInput());
            storageDataFilter = new KeyValue[storageDataFilterSize];
            for (int i = 0; i < storageDataFilterSize; i++) {
                // As in the other filter loops, each element is created here and then filled with
                // a key and a value.
                storageDataFilter[i] = new KeyValue();
                System.Console.Write(fillWithSpace("storageDataFilter["+i+"] .key (String): "));
                storageDataFilter[i].key = getInput();
                System.Console.Write(fillWithSpace("storageDataFilter["+i+"] .value (String): "));
                storageDataFilter[i].value = getInput();
            }

            // Each of the four key arrays below is read with its own size prompt; the prompts
            // appear in the same order as the matching arguments of the call.
            System.Console.Write(fillWithSpace("Enter size for storageCellResultKeys: "));
            int storageCellResultKeysSize = int.Parse(getInput());
            storageCellResultKeys = new string[storageCellResultKeysSize];
            for (int i = 0; i < storageCellResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("storageCellResultKeys["+i+"] (String): "));
                storageCellResultKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for storageGroupResultKeys: "));
            int storageGroupResultKeysSize = int.Parse(getInput());
            storageGroupResultKeys = new string[storageGroupResultKeysSize];
            for (int i = 0; i < storageGroupResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("storageGroupResultKeys["+i+"] (String): "));
                storageGroupResultKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for storageResultKeys: "));
            int storageResultKeysSize = int.Parse(getInput());
            storageResultKeys = new string[storageResultKeysSize];
            for (int i = 0; i < storageResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("storageResultKeys["+i+"] (String): "));
                storageResultKeys[i] = getInput();
            }

            System.Console.Write(fillWithSpace("Enter size for storagePartAssignmentResultKeys: "));
            int storagePartAssignmentResultKeysSize = int.Parse(getInput());
            storagePartAssignmentResultKeys = new string[storagePartAssignmentResultKeysSize];
            for (int i = 0; i < storagePartAssignmentResultKeysSize; i++) {
                System.Console.Write(fillWithSpace("storagePartAssignmentResultKeys["+i+"] (String): "));
                storagePartAssignmentResultKeys[i] = getInput();
            }

			// Four out arrays come back, one per key array, in the same cell, group, storage, part
			// assignment order.
			result = imsapi.mlGetStorageData(sessionContext, stationNumber, storageDataFilter, storageCellResultKeys, storageGroupResultKeys, storageResultKeys, storagePartAssignmentResultKeys, out storageCellResultValues, out storageGroupResultValues, out storageResultValues, out storagePartAssignmentResultValues);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				
                // Each of the four print loops has its own null guard, so the output shows only
                // the arrays that came back non-null, in fixed order.
                for (int i = 0; storageCellResultValues != null && i < storageCellResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storageCellResultValues["+i+"]: ") + "<" + storageCellResultValues[i] + ">");
                }


                for (int i = 0; storageGroupResultValues != null && i < storageGroupResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storageGroupResultValues["+i+"]: ") + "<" + storageGroupResultValues[i] + ">");
                }


                for (int i = 0; storageResultValues != null && i < storageResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storageResultValues["+i+"]: ") + "<" + storageResultValues[i] + ">");
                }


                for (int i = 0; storagePartAssignmentResultValues != null && i < storagePartAssignmentResultValues.Length; i++) {
                    System.Console.WriteLine(fillWithSpace("storagePartAssignmentResultValues["+i+"]: ") + "<" + storagePartAssignmentResultValues[i] + ">");
                }
			}
		}
		/// <summary>
		/// Reads station number, user name, password and client, and calls regRegisterUser. The
		/// call has no out values, so success prints only the return code.
		/// </summary>
		public static void test_regRegisterUser() {
			int result = 0;
			string stationNumber = "";
			string userName = "";
			string password = "";
			string client = "";

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			System.Console.Write(fillWithSpace("userName (String): "));
			userName = getInput();

			System.Console.Write(fillWithSpace("password (String): "));
			// The password is read through getInputNoEcho rather than getInput, unlike every other
			// field in this file, and it is never printed back.
			password = getInputNoEcho();

			System.Console.Write(fillWithSpace("client (String): "));
			client = getInput();

			// Only the return code comes back; the four strings are passed in the same order they
			// were prompted.
			result = imsapi.regRegisterUser(sessionContext, stationNumber, userName, password, client);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}
		/// <summary>
		/// Takes the same four inputs as the register routine, in the same order, including the
		/// password read through getInputNoEcho, and passes them to regUnregisterUser.
		/// </summary>
		public static void test_regUnregisterUser() {
			int result = 0;
			string stationNumber = "";
			string userName = "";
			string password = "";
			string client = "";

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			System.Console.Write(fillWithSpace("userName (String): "));
			userName = getInput();

			System.Console.Write(fillWithSpace("password (String): "));
			password = getInputNoEcho();

			System.Console.Write(fillWithSpace("client (String): "));
			client = getInput();

			// As with registration, success prints only the result line.
			result = imsapi.regUnregisterUser(sessionContext, stationNumber, userName, password, client);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}
		/// <summary>
		/// Asks only for a station number; userName, name and firstname are all out arguments
		/// filled by regGetRegisteredUser, so their initial empty strings are never sent to the
		/// call.
		/// </summary>
		public static void test_regGetRegisteredUser() {
			int result = 0;
			string stationNumber = "";
			string userName = "";
			string name = "";
			string firstname = "";

			System.Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			// Because these are out parameters, the callee must assign all three before returning
			// normally, so the values printed below come from the call, not from the initial empty
			// strings.
			result = imsapi.regGetRegisteredUser(sessionContext, stationNumber, out userName, out name, out firstname);

			if (result != IMSApi.RC_OK)  {
				printErrorText(result); 
			}
			else {
				System.Console.WriteLine();
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Each string is wrapped in angle brackets, so an empty value shows as <> and
				// stays distinguishable from missing output.
				System.Console.WriteLine(fillWithSpace("userName: ") + "<" + userName + ">");
				System.Console.WriteLine(fillWithSpace("name: ") + "<" + name + ">");
				System.Console.WriteLine(fillWithSpace("firstname: ") + "<" + firstname + ">");
			}
		}
    }
}
