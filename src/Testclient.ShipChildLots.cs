/*
 * Interactive console tests, each of which gathers the arguments for one shipping-lot call, passes
 * them with sessionContext to imsapi, and prints either the error text or the returned data. Every
 * method follows the same path. It prompts with fillWithSpace and reads each answer with getInput.
 * It parses numbers and array sizes with int.Parse or long.Parse, makes the call, then compares
 * the return code with IMSApi.RC_OK. Output arrays come back through out parameters and are
 * printed only on success and only when not null. This code reads imsapi and sessionContext but
 * never assigns them.
 */
using System;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet  {
internal partial class Testclient : IMSApiDotNetTestclientBase  {


	/// <summary>
	/// Reads four strings in a fixed prompt order and passes them to the call as read, with nothing
	/// parsed or checked.
	/// </summary>
	public static void  test_shipCheckSerialNumberAddToShippingLot(){
		int result = 0;
		 String stationNumber = "";
		 String lotNumber = "";
		 String serialNumber = "";
		 String serialNumberPos = "";

		System.Console.Write(fillWithSpace("stationNumber (String): "));
		stationNumber = getInput();
		System.Console.Write(fillWithSpace("lotNumber (String): "));
		lotNumber = getInput();
		System.Console.Write(fillWithSpace("serialNumber (String): "));
		serialNumber = getInput();
		System.Console.Write(fillWithSpace("serialNumberPos (String): "));
		serialNumberPos = getInput();

		// The return code is the only result here, so on success the printed value is just RC_OK
		// itself.
		result = imsapi.shipCheckSerialNumberAddToShippingLot(sessionContext, stationNumber, lotNumber, serialNumber, serialNumberPos);

		// Any other code goes to printErrorText, and nothing else is printed.
		if ( result != IMSApi.RC_OK){
			printErrorText(result);
		} else {
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<"+ result + ">");
			
		}		
		
	}

	public static void  test_shipAddChildLotToParentLot(){
		int result = 0;
		 String stationNumber = "";
		 String lotNumberChild = "";
		 String lotNumberParent = "";
		 long bookDate = 0L;

		System.Console.Write(fillWithSpace("stationNumber (String): "));
		stationNumber = getInput();
		System.Console.Write(fillWithSpace("lotNumberChild (String): "));
		lotNumberChild = getInput();
		System.Console.Write(fillWithSpace("lotNumberParent (String): "));
		lotNumberParent = getInput();
		System.Console.Write(fillWithSpace("bookDate (long): "));
		// long.Parse throws FormatException on empty or non-numeric text and OverflowException
		// outside the long range, ending the test before the call is made; 1700000000000 parses,
		// 1.5 does not.
		bookDate = long.Parse(getInput());

		result = imsapi.shipAddChildLotToParentLot(sessionContext, stationNumber, lotNumberChild, lotNumberParent, bookDate);

		if ( result != IMSApi.RC_OK){
			printErrorText(result);
		} else {
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<"+ result + ">");
			
		}		
		
	}

	/// <summary>
	/// Collects a parent lot, a user-sized list of child lots and a book date, then on success
	/// prints name, value and failCode for each entry returned.
	/// </summary>
	public static void  test_shipRemoveChildLots(){
		int result = 0;
		 String stationNumber = "";
		 String lotNumberParent = "";
		 String[] lotNumbersChild = null;
		 long bookDate = 0L;
		 ResultData[] resultArray = null;

		System.Console.Write(fillWithSpace("stationNumber (String): "));
		stationNumber = getInput();
		System.Console.Write(fillWithSpace("lotNumberParent (String): "));
		lotNumberParent = getInput();
		System.Console.Write(fillWithSpace("Enter size for lotNumbersChild: "));
		// The count fixes the array length. With 0, an empty array is still passed. A negative
		// count makes the allocation throw OverflowException. With 2, prompts for
		// lotNumbersChild[0] and lotNumbersChild[1] follow.
		int lotNumbersChildSize = int.Parse(getInput());
		lotNumbersChild = new String[lotNumbersChildSize];
		for (int i = 0; i < lotNumbersChildSize; i++) {
			System.Console.Write(fillWithSpace("lotNumbersChild[" + i + "] (String): "));
			lotNumbersChild[i] = getInput();
		}
		System.Console.Write(fillWithSpace("bookDate (long): "));
		bookDate = long.Parse(getInput());

		// resultArray is filled by the callee through out, and it is walked by its own Length, not
		// by the number of child lots entered.
		result = imsapi.shipRemoveChildLots(sessionContext, stationNumber, lotNumberParent, lotNumbersChild, bookDate, out resultArray);

		if ( result != IMSApi.RC_OK){
			printErrorText(result);
		} else {
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<"+ result + ">");
			// A successful call can still leave the out array null, in which case only the return
			// code is shown.
			if (resultArray != null){
				for (int i = 0; i < resultArray.Length; i++) {
					System.Console.WriteLine(fillWithSpace("resultArray[" + i + "].name: ") + "<"+ resultArray[i].name + ">");
					System.Console.WriteLine(fillWithSpace("resultArray[" + i + "].value: ") + "<"+ resultArray[i].value + ">");
					System.Console.WriteLine(fillWithSpace("resultArray[" + i + "].failCode: ") + "<"+ resultArray[i].failCode + ">");
				}
			}
		}		
		
	}

	/// <summary>
	/// Sends the keys the user lists for the parent lot and prints the values that come back as a
	/// flat string array.
	/// </summary>
	public static void  test_shipGetChildLotsForParentLot(){
		int result = 0;
		 String stationNumber = "";
		 String lotNumberParent = "";
		 String[] childLotResultKeys = null;
		 String[] childLotResultValues = null;

		System.Console.Write(fillWithSpace("stationNumber (String): "));
		stationNumber = getInput();
		System.Console.Write(fillWithSpace("lotNumberParent (String): "));
		lotNumberParent = getInput();
		System.Console.Write(fillWithSpace("Enter size for childLotResultKeys: "));
		int childLotResultKeysSize = int.Parse(getInput());
		childLotResultKeys = new String[childLotResultKeysSize];
		for (int i = 0; i < childLotResultKeysSize; i++) {
			System.Console.Write(fillWithSpace("childLotResultKeys[" + i + "] (String): "));
			childLotResultKeys[i] = getInput();
		}

		result = imsapi.shipGetChildLotsForParentLot(sessionContext, stationNumber, lotNumberParent, childLotResultKeys, out childLotResultValues);

		if ( result != IMSApi.RC_OK){
			printErrorText(result);
		} else {
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<"+ result + ">");
			// Values are printed by index only, without their keys, and the loop uses the length
			// of the returned array rather than the key count.
			if (childLotResultValues != null){
				for (int i = 0; i < childLotResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("childLotResultValues[" + i + "]: ") + "<"+ childLotResultValues[i] + ">");
				}
			}
		}		
		
	}

	/// <summary>
	/// Child lots are read into StringStruct elements rather than plain strings. The current and
	/// new parent lots are entered after them.
	/// </summary>
	public static void  test_shipMoveChildLots(){
		int result = 0;
		 String stationNumber = "";
		 StringStruct[] childLotArray = null;
		 String actualParentLot = "";
		 String newParentLot = "";
		 long bookDate = 0L;
		 ResultData[] resultDataArray = null;

		System.Console.Write(fillWithSpace("stationNumber (String): "));
		stationNumber = getInput();
		System.Console.Write(fillWithSpace("Enter size for childLotArray: "));
		int childLotArraySize = int.Parse(getInput());
		childLotArray = new StringStruct[childLotArraySize];
		for (int i = 0; i < childLotArraySize; i++) {
			// If StringStruct is a reference type, new StringStruct[n] leaves every slot null, so
			// each element must be created before .value is assigned.
			childLotArray[i]= new StringStruct();
			System.Console.Write(fillWithSpace("childLotArray[" + i + "] .value (String): "));
			childLotArray[i].value = getInput();
		}
		System.Console.Write(fillWithSpace("actualParentLot (String): "));
		actualParentLot = getInput();
		System.Console.Write(fillWithSpace("newParentLot (String): "));
		newParentLot = getInput();
		System.Console.Write(fillWithSpace("bookDate (long): "));
		bookDate = long.Parse(getInput());

		result = imsapi.shipMoveChildLots(sessionContext, stationNumber, childLotArray, actualParentLot, newParentLot, bookDate, out resultDataArray);

		if ( result != IMSApi.RC_OK){
			printErrorText(result);
		} else {
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<"+ result + ">");
			if (resultDataArray != null){
				for (int i = 0; i < resultDataArray.Length; i++) {
					System.Console.WriteLine(fillWithSpace("resultDataArray[" + i + "].name: ") + "<"+ resultDataArray[i].name + ">");
					System.Console.WriteLine(fillWithSpace("resultDataArray[" + i + "].value: ") + "<"+ resultDataArray[i].value + ">");
					System.Console.WriteLine(fillWithSpace("resultDataArray[" + i + "].failCode: ") + "<"+ resultDataArray[i].failCode + ">");
				}
			}
		}		
		
	}

	/// <summary>
	/// Looks up data for one serial number and position, requesting the fields named in
	/// lotResultKeys, and prints the returned values by index.
	/// </summary>
	public static void  test_shipGetLotFromSerialNumber(){
		int result = 0;
		 String stationNumber = "";
		 String serialNumber = "";
		 String serialNumberPos = "";
		 String[] lotResultKeys = null;
		 String[] lotResultValues = null;

		System.Console.Write(fillWithSpace("stationNumber (String): "));
		stationNumber = getInput();
		System.Console.Write(fillWithSpace("serialNumber (String): "));
		serialNumber = getInput();
		System.Console.Write(fillWithSpace("serialNumberPos (String): "));
		serialNumberPos = getInput();
		System.Console.Write(fillWithSpace("Enter size for lotResultKeys: "));
		int lotResultKeysSize = int.Parse(getInput());
		lotResultKeys = new String[lotResultKeysSize];
		for (int i = 0; i < lotResultKeysSize; i++) {
			System.Console.Write(fillWithSpace("lotResultKeys[" + i + "] (String): "));
			lotResultKeys[i] = getInput();
		}

		result = imsapi.shipGetLotFromSerialNumber(sessionContext, stationNumber, serialNumber, serialNumberPos, lotResultKeys, out lotResultValues);

		if ( result != IMSApi.RC_OK){
			printErrorText(result);
		} else {
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<"+ result + ">");
			if (lotResultValues != null){
				for (int i = 0; i < lotResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("lotResultValues[" + i + "]: ") + "<"+ lotResultValues[i] + ">");
				}
			}
		}		
		
	}

	/// <summary>
	/// Takes the most inputs of these tests: three strings, two ints parsed from text and a
	/// user-sized key list, all read before the call.
	/// </summary>
	public static void  test_shipGetShippingPrefs(){
		int result = 0;
		 String stationNumber = "";
		 int objectType = 0;
		 String objectNumber = "";
		 String objectDetail = "";
		 int withPackagingRule = 0;
		 String[] shippingPrefsResultKeys = null;
		 String[] shippingPrefsResultValues = null;

		System.Console.Write(fillWithSpace("stationNumber (String): "));
		stationNumber = getInput();
		System.Console.Write(fillWithSpace("objectType (int): "));
		objectType = int.Parse(getInput());
		System.Console.Write(fillWithSpace("objectNumber (String): "));
		objectNumber = getInput();
		System.Console.Write(fillWithSpace("objectDetail (String): "));
		objectDetail = getInput();
		System.Console.Write(fillWithSpace("withPackagingRule (int): "));
		// withPackagingRule is read as a plain int, so any integer that parses is passed on
		// unchanged, not limited to 0 or 1.
		withPackagingRule = int.Parse(getInput());
		System.Console.Write(fillWithSpace("Enter size for shippingPrefsResultKeys: "));
		int shippingPrefsResultKeysSize = int.Parse(getInput());
		shippingPrefsResultKeys = new String[shippingPrefsResultKeysSize];
		for (int i = 0; i < shippingPrefsResultKeysSize; i++) {
			System.Console.Write(fillWithSpace("shippingPrefsResultKeys[" + i + "] (String): "));
			shippingPrefsResultKeys[i] = getInput();
		}

		result = imsapi.shipGetShippingPrefs(sessionContext, stationNumber, objectType, objectNumber, objectDetail, withPackagingRule, shippingPrefsResultKeys, out shippingPrefsResultValues);

		if ( result != IMSApi.RC_OK){
			printErrorText(result);
		} else {
			System.Console.WriteLine();
			System.Console.WriteLine(fillWithSpace("result value: ") + "<"+ result + ">");
			// Same null-guarded, index-only printing as the other key-and-value tests.
			if (shippingPrefsResultValues != null){
				for (int i = 0; i < shippingPrefsResultValues.Length; i++) {
					System.Console.WriteLine(fillWithSpace("shippingPrefsResultValues[" + i + "]: ") + "<"+ shippingPrefsResultValues[i] + ">");
				}
			}
		}		
		
	}
}
}
