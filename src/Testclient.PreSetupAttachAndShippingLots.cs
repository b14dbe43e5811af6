/*
 * Drives IMSApi pre-setup and shipping-lot functions from the console, with one public static
 * method per function. Each method reads its arguments in parameter order through getInput. An
 * array argument is built by asking for a size first and then prompting once per string element,
 * or twice per KeyValue pair. The method then makes a single call on imsapi, passing the shared
 * sessionContext as the first argument. A return code other than IMSApi.RC_OK goes to
 * printErrorText and nothing else is printed; otherwise the code and every out array are written
 * as bracketed lines. No method calls another, and each starts from fresh locals.
 */
using System;

using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	/// <summary> This class calls simple testcalls on all functions.
	/// This class is only built simple and have no exception handling.
	/// No nullpointer checks have been implemented here.
	/// It simple demonstrates how to call IMSApi functions.
	///</summary>
	internal partial class Testclient:IMSApiDotNetTestclientBase
	{
		public static void  test_setupAttachPreSetup()
		{
			// result starts at 0 only as a placeholder; the imsapi call always overwrites it
			// before it is compared or printed.
			int result = 0;
			System.String stationNumber = "";
			KeyValue[] presetupHeadFilter = null;
			System.String[] presetupAttachPositionUploadKeys = null;
			System.String[] presetupAttachPositionUploadValues = null;
			System.String[] presetupAttachPositionResultKeys = null;
			System.String[] presetupAttachPositionResultValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			// The size is parsed with Int32.Parse, so text that is not an integer throws
			// FormatException and ends the method before any API call. A negative size throws
			// OverflowException when the array is allocated. A size of 0 yields an empty, non-null
			// filter array that is still passed to the call.
			int presetupHeadFilterSize;
			System.Console.Write(fillWithSpace("Enter size for presetupHeadFilter: "));
			presetupHeadFilterSize = System.Int32.Parse(getInput());
			presetupHeadFilter = new KeyValue[presetupHeadFilterSize];
			for (int i = 0; i < presetupHeadFilterSize; i++)
			{
				// Each slot must be given a new KeyValue before its key and value are set, because
				// new KeyValue[n] holds only null references.
				presetupHeadFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .key (String): "));
				presetupHeadFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .value (String): "));
				presetupHeadFilter[i].value = getInput();
			}
			
			// The upload key and upload value arrays are sized by two separate prompts, so nothing
			// in this method ties their lengths together; any pairing by index is left to
			// setupAttachPreSetup.
			int presetupAttachPositionUploadKeysSize;
			System.Console.Write(fillWithSpace("Enter size for presetupAttachPositionUploadKeys: "));
			presetupAttachPositionUploadKeysSize = System.Int32.Parse(getInput());
			presetupAttachPositionUploadKeys = new System.String[presetupAttachPositionUploadKeysSize];
			for (int i = 0; i < presetupAttachPositionUploadKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupAttachPositionUploadKeys[" + i + "] (String): ")); 
				presetupAttachPositionUploadKeys[i] = getInput();
			}
			
			int presetupAttachPositionUploadValuesSize;
			System.Console.Write(fillWithSpace("Enter size for presetupAttachPositionUploadValues: "));
			presetupAttachPositionUploadValuesSize = System.Int32.Parse(getInput());
			presetupAttachPositionUploadValues = new System.String[presetupAttachPositionUploadValuesSize];
			for (int i = 0; i < presetupAttachPositionUploadValuesSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupAttachPositionUploadValues[" + i + "] (String): ")); 
				presetupAttachPositionUploadValues[i] = getInput();
			}
			
			// Only keys are collected for the result side; the matching values arrive through the
			// out parameter presetupAttachPositionResultValues, whose initial null is never sent
			// to the call.
			int presetupAttachPositionResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for presetupAttachPositionResultKeys: "));
			presetupAttachPositionResultKeysSize = System.Int32.Parse(getInput());
			presetupAttachPositionResultKeys = new System.String[presetupAttachPositionResultKeysSize];
			for (int i = 0; i < presetupAttachPositionResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupAttachPositionResultKeys[" + i + "] (String): ")); 
				presetupAttachPositionResultKeys[i] = getInput();
			}
			// Argument order here must match the prompt order above. The three string-array inputs
			// share one type, so passing them in a different order would still compile.
			result = imsapi.setupAttachPreSetup(sessionContext, stationNumber, presetupHeadFilter, presetupAttachPositionUploadKeys, presetupAttachPositionUploadValues, presetupAttachPositionResultKeys, out presetupAttachPositionResultValues);
			// On a failing code only the error text is shown, and any out array the call may have
			// set is ignored.
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
				// The null test sits in the loop condition, so a null out array prints no lines
				// instead of throwing. With three returned strings, the loop prints indices 0, 1
				// and 2. Each value is wrapped in angle brackets so that empty strings stay
				// visible.
				for (int i = 0; ((presetupAttachPositionResultValues != null) && (i < presetupAttachPositionResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("presetupAttachPositionResultValues[" + i + "]: ") + "<" + presetupAttachPositionResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// Follows the same prompt, call and print sequence as test_setupAttachPreSetup. It
		/// collects two result-key arrays and receives two out arrays, one for material values and
		/// one for alternative values.
		/// </summary>
		public static void  test_setupGetRequiredMaterialForPreSetup()
		{
			int result = 0;
			System.String stationNumber = "";
			KeyValue[] presetupHeadFilter = null;
			System.String[] presetupMaterialResultKeys = null;
			System.String[] presetupMaterialAlternativeResultKeys = null;
			System.String[] presetupMaterialResultValues = null;
			System.String[] presetupMaterialAlternativeResultValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			int presetupHeadFilterSize;
			System.Console.Write(fillWithSpace("Enter size for presetupHeadFilter: "));
			presetupHeadFilterSize = System.Int32.Parse(getInput());
			presetupHeadFilter = new KeyValue[presetupHeadFilterSize];
			for (int i = 0; i < presetupHeadFilterSize; i++)
			{
				presetupHeadFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .key (String): "));
				presetupHeadFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .value (String): "));
				presetupHeadFilter[i].value = getInput();
			}
			
			int presetupMaterialResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for presetupMaterialResultKeys: "));
			presetupMaterialResultKeysSize = System.Int32.Parse(getInput());
			presetupMaterialResultKeys = new System.String[presetupMaterialResultKeysSize];
			for (int i = 0; i < presetupMaterialResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupMaterialResultKeys[" + i + "] (String): ")); 
				presetupMaterialResultKeys[i] = getInput();
			}
			
			// The alternative result keys get their own size prompt, so either key array may be
			// empty while the other is not.
			int presetupMaterialAlternativeResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for presetupMaterialAlternativeResultKeys: "));
			presetupMaterialAlternativeResultKeysSize = System.Int32.Parse(getInput());
			presetupMaterialAlternativeResultKeys = new System.String[presetupMaterialAlternativeResultKeysSize];
			for (int i = 0; i < presetupMaterialAlternativeResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupMaterialAlternativeResultKeys[" + i + "] (String): ")); 
				presetupMaterialAlternativeResultKeys[i] = getInput();
			}
			// Both out arrays come back from one call. On a non-OK code neither is printed; on
			// RC_OK both are printed.
			result = imsapi.setupGetRequiredMaterialForPreSetup(sessionContext, stationNumber, presetupHeadFilter, presetupMaterialResultKeys, presetupMaterialAlternativeResultKeys, out presetupMaterialResultValues, out presetupMaterialAlternativeResultValues);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
				// The two out arrays are printed one after the other and never interleaved: all
				// material values come first, then all alternative values.
				for (int i = 0; ((presetupMaterialResultValues != null) && (i < presetupMaterialResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("presetupMaterialResultValues[" + i + "]: ") + "<" + presetupMaterialResultValues[i] + ">");
				}
				// This loop has its own null guard, so a null alternative array still lets the
				// material lines above print. The reverse case also holds.
				for (int i = 0; ((presetupMaterialAlternativeResultValues != null) && (i < presetupMaterialAlternativeResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("presetupMaterialAlternativeResultValues[" + i + "]: ") + "<" + presetupMaterialAlternativeResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// Collects three sets of result keys in the order head, position, position component. This
		/// matches the order of the three out parameters in setupCheckPreSetup.
		/// </summary>
		public static void  test_setupCheckPreSetup()
		{
			int result = 0;
			System.String stationNumber = "";
			KeyValue[] presetupHeadFilter = null;
			System.String[] presetupHeadResultKeys = null;
			System.String[] presetupPositionResultKeys = null;
			System.String[] presetupPositionComponentResultKeys = null;
			System.String[] presetupHeadResultValues = null;
			System.String[] presetupPositionResultValues = null;
			System.String[] presetupPositionComponentResultValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			int presetupHeadFilterSize;
			System.Console.Write(fillWithSpace("Enter size for presetupHeadFilter: "));
			presetupHeadFilterSize = System.Int32.Parse(getInput());
			presetupHeadFilter = new KeyValue[presetupHeadFilterSize];
			for (int i = 0; i < presetupHeadFilterSize; i++)
			{
				presetupHeadFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .key (String): "));
				presetupHeadFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("presetupHeadFilter[" + i + "] .value (String): "));
				presetupHeadFilter[i].value = getInput();
			}
			
			// The head, position and position component key arrays are each sized and filled
			// separately, so any of them may be left at size 0.
			int presetupHeadResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for presetupHeadResultKeys: "));
			presetupHeadResultKeysSize = System.Int32.Parse(getInput());
			presetupHeadResultKeys = new System.String[presetupHeadResultKeysSize];
			for (int i = 0; i < presetupHeadResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupHeadResultKeys[" + i + "] (String): ")); 
				presetupHeadResultKeys[i] = getInput();
			}
			
			int presetupPositionResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for presetupPositionResultKeys: "));
			presetupPositionResultKeysSize = System.Int32.Parse(getInput());
			presetupPositionResultKeys = new System.String[presetupPositionResultKeysSize];
			for (int i = 0; i < presetupPositionResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionResultKeys[" + i + "] (String): ")); 
				presetupPositionResultKeys[i] = getInput();
			}
			
			int presetupPositionComponentResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for presetupPositionComponentResultKeys: "));
			presetupPositionComponentResultKeysSize = System.Int32.Parse(getInput());
			presetupPositionComponentResultKeys = new System.String[presetupPositionComponentResultKeysSize];
			for (int i = 0; i < presetupPositionComponentResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("presetupPositionComponentResultKeys[" + i + "] (String): ")); 
				presetupPositionComponentResultKeys[i] = getInput();
			}
			// Key arrays and out arrays are passed by position. All of them are string arrays, so
			// swapping two of the prompts above would send keys to the wrong level without a
			// compile error.
			result = imsapi.setupCheckPreSetup(sessionContext, stationNumber, presetupHeadFilter, presetupHeadResultKeys, presetupPositionResultKeys, presetupPositionComponentResultKeys, out presetupHeadResultValues, out presetupPositionResultValues, out presetupPositionComponentResultValues);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
				// Output follows the out-parameter order of the call: head values, then position
				// values, then position component values, each with its own null guard.
				for (int i = 0; ((presetupHeadResultValues != null) && (i < presetupHeadResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("presetupHeadResultValues[" + i + "]: ") + "<" + presetupHeadResultValues[i] + ">");
				}
				for (int i = 0; ((presetupPositionResultValues != null) && (i < presetupPositionResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("presetupPositionResultValues[" + i + "]: ") + "<" + presetupPositionResultValues[i] + ">");
				}
				for (int i = 0; ((presetupPositionComponentResultValues != null) && (i < presetupPositionComponentResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("presetupPositionComponentResultValues[" + i + "]: ") + "<" + presetupPositionComponentResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// Uses a single KeyValue filter named serialSetupFilter in place of a pre-setup head
		/// filter, with one result key array and one out array.
		/// </summary>
		public static void  test_setupGetSetupDataBySerialNumberRef()
		{
			int result = 0;
			System.String stationNumber = "";
			KeyValue[] serialSetupFilter = null;
			System.String[] setupResultKeys = null;
			System.String[] setupResultValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			// A filter size of 0 passes a zero-length array, not null, to
			// setupGetSetupDataBySerialNumberRef.
			int serialSetupFilterSize;
			System.Console.Write(fillWithSpace("Enter size for serialSetupFilter: "));
			serialSetupFilterSize = System.Int32.Parse(getInput());
			serialSetupFilter = new KeyValue[serialSetupFilterSize];
			for (int i = 0; i < serialSetupFilterSize; i++)
			{
				serialSetupFilter[i] = new KeyValue();
				System.Console.Write(fillWithSpace("serialSetupFilter[" + i + "] .key (String): "));
				serialSetupFilter[i].key = getInput();
				System.Console.Write(fillWithSpace("serialSetupFilter[" + i + "] .value (String): "));
				serialSetupFilter[i].value = getInput();
			}
			
			int setupResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for setupResultKeys: "));
			setupResultKeysSize = System.Int32.Parse(getInput());
			setupResultKeys = new System.String[setupResultKeysSize];
			for (int i = 0; i < setupResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("setupResultKeys[" + i + "] (String): ")); 
				setupResultKeys[i] = getInput();
			}
			// setupResultValues is assigned only through this out argument. It is printed by index
			// when the code is RC_OK.
			result = imsapi.setupGetSetupDataBySerialNumberRef(sessionContext, stationNumber, serialSetupFilter, setupResultKeys, out setupResultValues);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
				for (int i = 0; ((setupResultValues != null) && (i < setupResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("setupResultValues[" + i + "]: ") + "<" + setupResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// Here serialNumberPos is read as a string and passed on unchanged.
		/// test_shipAddSerialNumberToShippingLot reads the same name as an int, and the prompt
		/// labels show the expected type for each method.
		/// </summary>
		public static void  test_shipRemoveSerialNumberFromShippingLot()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			System.String serialNumber = "";
			System.String serialNumberPos = "";
			// bookDate is parsed with Int64.Parse from the digits the user types. No unit or
			// conversion is applied here, so the number reaches the API exactly as entered.
			long bookDate = 0L;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			
			System.Console.Write(fillWithSpace("serialNumber (String): ")); 
			serialNumber = getInput();
			
			System.Console.Write(fillWithSpace("serialNumberPos (String): ")); 
			serialNumberPos = getInput();
			
			// A non-numeric or out-of-range bookDate throws from Int64.Parse before
			// shipRemoveSerialNumberFromShippingLot is reached. In that case no API call is made
			// and nothing is printed.
			System.Console.Write(fillWithSpace("bookDate (long): ")); 
			bookDate = System.Int64.Parse(getInput());
			// This call has no out parameters, so success prints only the return code.
			result = imsapi.shipRemoveSerialNumberFromShippingLot(sessionContext, stationNumber, lotNumber, serialNumber, serialNumberPos, bookDate);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
			}
		}
		/// <summary>
		/// Takes the same inputs as the remove test except bookDate; only the returned code reports
		/// the outcome.
		/// </summary>
		public static void  test_shipCheckSerialNumberFromShippingLot()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			System.String serialNumber = "";
			System.String serialNumberPos = "";
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			
			System.Console.Write(fillWithSpace("serialNumber (String): ")); 
			serialNumber = getInput();
			
			System.Console.Write(fillWithSpace("serialNumberPos (String): ")); 
			serialNumberPos = getInput();
			// The station, lot, serial number and position strings are passed exactly as typed,
			// and empty input is passed as an empty string.
			result = imsapi.shipCheckSerialNumberFromShippingLot(sessionContext, stationNumber, lotNumber, serialNumber, serialNumberPos);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
			}
		}
		/// <summary>
		/// Prompts in the same order as the remove test, but parses serialNumberPos as an int.
		/// </summary>
		public static void  test_shipAddSerialNumberToShippingLot()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			System.String serialNumber = "";
			int serialNumberPos = 0;
			long bookDate = 0L;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			
			System.Console.Write(fillWithSpace("serialNumber (String): ")); 
			serialNumber = getInput();
			
			System.Console.Write(fillWithSpace("serialNumberPos (int): ")); 
			// Int32.Parse throws FormatException on non-numeric text, so a position such as "A1"
			// ends the method before the API is called.
			serialNumberPos = System.Int32.Parse(getInput());
			
			System.Console.Write(fillWithSpace("bookDate (long): ")); 
			bookDate = System.Int64.Parse(getInput());
			// Both numeric arguments are passed exactly as parsed, with no range checks in this
			// method.
			result = imsapi.shipAddSerialNumberToShippingLot(sessionContext, stationNumber, lotNumber, serialNumber, serialNumberPos, bookDate);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
			}
		}
		/// <summary>
		/// The deactivate and activate tests differ only in the imsapi method they call. Both take
		/// just the station and lot number and print only the return code.
		/// </summary>
		public static void  test_shipDeactivateShippingLotAtKap()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			// There are no out parameters, so a successful call prints just the code.
			result = imsapi.shipDeactivateShippingLotAtKap(sessionContext, stationNumber, lotNumber);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
			}
		}
		/// <summary>
		/// Mirror of test_shipDeactivateShippingLotAtKap, calling shipActivateShippingLotAtKap with
		/// the same two strings.
		/// </summary>
		public static void  test_shipActivateShippingLotAtKap()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			result = imsapi.shipActivateShippingLotAtKap(sessionContext, stationNumber, lotNumber);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
			}
		}
		/// <summary>
		/// Takes a lot number plus result keys and prints whatever values
		/// shipGetSerialNumberDataForShippingLot returns, by index.
		/// </summary>
		public static void  test_shipGetSerialNumberDataForShippingLot()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			System.String[] serialNumberResultKeys = null;
			System.String[] serialNumberResultValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			
			// With a key size of 0, an empty key array is passed and the printed output depends
			// only on what the call returns.
			int serialNumberResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for serialNumberResultKeys: "));
			serialNumberResultKeysSize = System.Int32.Parse(getInput());
			serialNumberResultKeys = new System.String[serialNumberResultKeysSize];
			for (int i = 0; i < serialNumberResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("serialNumberResultKeys[" + i + "] (String): ")); 
				serialNumberResultKeys[i] = getInput();
			}
			result = imsapi.shipGetSerialNumberDataForShippingLot(sessionContext, stationNumber, lotNumber, serialNumberResultKeys, out serialNumberResultValues);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
				// The number of printed lines comes from the returned array's Length, not from the
				// number of keys entered.
				for (int i = 0; ((serialNumberResultValues != null) && (i < serialNumberResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("serialNumberResultValues[" + i + "]: ") + "<" + serialNumberResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// allowLessQuantity is read as a plain int and passed through unchanged; this method gives
		/// no meaning to any particular value.
		/// </summary>
		public static void  test_shipCompleteLot()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			int allowLessQuantity = 0;
			long bookDate = 0L;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			
			System.Console.Write(fillWithSpace("allowLessQuantity (int): ")); 
			allowLessQuantity = System.Int32.Parse(getInput());
			
			System.Console.Write(fillWithSpace("bookDate (long): ")); 
			bookDate = System.Int64.Parse(getInput());
			// Arguments follow the prompt order: station, lot, allowLessQuantity, then bookDate.
			result = imsapi.shipCompleteLot(sessionContext, stationNumber, lotNumber, allowLessQuantity, bookDate);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
			}
		}

		/// <summary>
		/// bookDate is read before the KeyValue array, matching shipSendLot, where bookDate comes
		/// before shippingLotSendValues.
		/// </summary>
		public static void  test_shipSendLot()
		{
			int result = 0;
			System.String stationNumber = "";
			System.String lotNumber = "";
			long bookDate = 0L;
			KeyValue[] shippingLotSendValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			
			System.Console.Write(fillWithSpace("bookDate (long): ")); 
			bookDate = System.Int64.Parse(getInput());
			
			// These pairs go in as the last argument of shipSendLot rather than as a filter. Each
			// pair needs two prompts, so a size of 3 means six lines of input after the size.
			int shippingLotSendValuesSize;
			System.Console.Write(fillWithSpace("Enter size for shippingLotSendValues: "));
			shippingLotSendValuesSize = System.Int32.Parse(getInput());
			shippingLotSendValues = new KeyValue[shippingLotSendValuesSize];
			for (int i = 0; i < shippingLotSendValuesSize; i++)
			{
				shippingLotSendValues[i] = new KeyValue();
				System.Console.Write(fillWithSpace("shippingLotSendValues[" + i + "] .key (String): "));
				shippingLotSendValues[i].key = getInput();
				System.Console.Write(fillWithSpace("shippingLotSendValues[" + i + "] .value (String): "));
				shippingLotSendValues[i].value = getInput();
			}
			// shipSendLot has no out parameters, so a successful call prints only the return code.
			result = imsapi.shipSendLot(sessionContext, stationNumber, lotNumber, bookDate, shippingLotSendValues);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
			}
		}
		
		/// <summary>
		/// functionMode is prompted between stationNumber and lotNumber because
		/// shipReuseCompletedShippingLot takes it in that position. Its value is passed through
		/// without interpretation.
		/// </summary>
		public static void  test_shipReuseCompletedShippingLot()
		{
			int result = 0;
			System.String stationNumber = "";
			int functionMode = 0;
			System.String lotNumber = "";
			System.String[] shippingLotResultKeys = null;
			System.String[] shippingLotResultValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			System.Console.Write(fillWithSpace("functionMode (int): ")); 
			// A non-integer functionMode throws FormatException here, before the lot number is
			// even asked for.
			functionMode = System.Int32.Parse(getInput());
			
			System.Console.Write(fillWithSpace("lotNumber (String): ")); 
			lotNumber = getInput();
			
			int shippingLotResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for shippingLotResultKeys: "));
			shippingLotResultKeysSize = System.Int32.Parse(getInput());
			shippingLotResultKeys = new System.String[shippingLotResultKeysSize];
			for (int i = 0; i < shippingLotResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("shippingLotResultKeys[" + i + "] (String): ")); 
				shippingLotResultKeys[i] = getInput();
			}
			// The result keys go in and the matching values come out through
			// shippingLotResultValues, which is printed only when the code is RC_OK.
			result = imsapi.shipReuseCompletedShippingLot(sessionContext, stationNumber, functionMode, lotNumber, shippingLotResultKeys, out shippingLotResultValues);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
				for (int i = 0; ((shippingLotResultValues != null) && (i < shippingLotResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("shippingLotResultValues[" + i + "]: ") + "<" + shippingLotResultValues[i] + ">");
				}
			}
		}
		/// <summary>
		/// Uses the same filter-plus-result-keys pattern as
		/// test_setupGetSetupDataBySerialNumberRef, applied to shipGetShippingLotInfo.
		/// </summary>
		public static void  test_shipGetShippingLotInfo()
		{
			int result = 0;
			System.String stationNumber = "";
			KeyValue[] shippingLotFilters = null;
			System.String[] shippingLotResultKeys = null;
			System.String[] shippingLotResultValues = null;
			
			System.Console.Write(fillWithSpace("stationNumber (String): ")); 
			stationNumber = getInput();
			
			int shippingLotFiltersSize;
			System.Console.Write(fillWithSpace("Enter size for shippingLotFilters: "));
			// The filter and the result keys are sized independently. Either may be 0, which sends
			// an empty array rather than null.
			shippingLotFiltersSize = System.Int32.Parse(getInput());
			shippingLotFilters = new KeyValue[shippingLotFiltersSize];
			for (int i = 0; i < shippingLotFiltersSize; i++)
			{
				shippingLotFilters[i] = new KeyValue();
				System.Console.Write(fillWithSpace("shippingLotFilters[" + i + "] .key (String): "));
				shippingLotFilters[i].key = getInput();
				System.Console.Write(fillWithSpace("shippingLotFilters[" + i + "] .value (String): "));
				shippingLotFilters[i].value = getInput();
			}
			
			int shippingLotResultKeysSize;
			System.Console.Write(fillWithSpace("Enter size for shippingLotResultKeys: "));
			shippingLotResultKeysSize = System.Int32.Parse(getInput());
			shippingLotResultKeys = new System.String[shippingLotResultKeysSize];
			for (int i = 0; i < shippingLotResultKeysSize; i++)
			{
				System.Console.Write(fillWithSpace("shippingLotResultKeys[" + i + "] (String): ")); 
				shippingLotResultKeys[i] = getInput();
			}
			// Filters and result keys are separate parameters of different element types, so the
			// compiler catches a swap between these two.
			result = imsapi.shipGetShippingLotInfo(sessionContext, stationNumber, shippingLotFilters, shippingLotResultKeys, out shippingLotResultValues);
			if (result != IMSApi.RC_OK)
			{
				printErrorText(result); 
			}
			else 
			{
				System.Console.WriteLine(); 
				System.Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">"); 
				// As in the other query tests, the null guard in the loop condition keeps a null
				// out array from throwing. Each value is printed on its own line with its index.
				for (int i = 0; ((shippingLotResultValues != null) && (i < shippingLotResultValues.Length)); i++)
				{
					System.Console.WriteLine(fillWithSpace("shippingLotResultValues[" + i + "]: ") + "<" + shippingLotResultValues[i] + ">");
				}
			}
		}
	}
}
