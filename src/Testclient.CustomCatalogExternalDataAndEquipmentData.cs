/*
 * Console test drivers for a group of imsapi calls, each run as one interactive round trip. Each
 * method prompts for its scalar arguments and then for every input array, asking first for the
 * array's size and then for each element, all read through getInput. It then makes one call on the
 * shared imsapi object, passing the shared sessionContext first. A return code other than
 * IMSApi.RC_OK goes to printErrorText; otherwise the code is echoed and every out array is printed
 * one element per line. The methods share no state except imsapi and sessionContext, which must
 * hold usable values before any of them runs, and they can be called in any order.
 */
using System;

using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    partial class Testclient : IMSApiDotNetTestclientBase
    {
        /// <summary>
        /// Builds one filter array of key/value pairs and four key arrays, then prints the four
        /// value arrays that customGetFunctionInfo returns for those keys. The prompts follow the
        /// order of the call's arguments, so typing inputs in order fills the call left to right.
        /// </summary>
        public static void test_customGetFunctionInfo()
        {
            int result;
            
	        // These null initial values never reach the call, because every input array is
	        // replaced by a newly sized array before imsapi is used.
	        KeyValue[] functionInfoFilterKeyValues = null;
	        String[] functionInfoResultKeys = null;
	        // Out arrays are left unassigned here; C# requires the callee to assign them before it
	        // returns, so they are only read after the call.
	        String[] functionInfoResultValues;
	        String[] parameterInfoResultKeys;
	        String[] parameterInfoResultValues;
	        String[] returnInfoResultKeys;
	        String[] returnInfoResultValues;
	        String[] errorCodeResultKeys;
	        String[] errorCodeResultValues;
	        
		    Console.Write(fillWithSpace("Enter size for functionInfoFilterKeyValues: "));
		    // int.Parse throws on non-numeric text and on values outside the int range. A negative
		    // size throws when the array is created, and zero gives an empty, non-null array whose
		    // loop is skipped. Any such exception ends the test before the API is called.
		    int functionInfoFilterKeyValues_anz = int.Parse(getInput());
		    functionInfoFilterKeyValues = new KeyValue[functionInfoFilterKeyValues_anz];
		    for (int ix=0;ix<functionInfoFilterKeyValues_anz;ix++)
		    {
			    // Each slot gets its own KeyValue instance before its key and value are set, so no
			    // two entries share one object.
			    functionInfoFilterKeyValues[ix] = new KeyValue();
                // The index is part of the prompt, so entering 2 as the size asks for [0].key,
                // [0].value, [1].key and [1].value, in that order.
                Console.Write(fillWithSpace("functionInfoFilterKeyValues[" + ix + "] .key (String): "));
			    functionInfoFilterKeyValues[ix].key=getInput();
                Console.Write(fillWithSpace("functionInfoFilterKeyValues[" + ix + "] .value (String): "));
			    functionInfoFilterKeyValues[ix].value=getInput();
			}
		    Console.Write(fillWithSpace("Enter size for functionInfoResultKeys: "));
		    int functionInfoResultKeys_anz = int.Parse(getInput());
		    functionInfoResultKeys = new String[functionInfoResultKeys_anz];
		    for (int ix=0;ix<functionInfoResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("functionInfoResultKeys[" + ix + "] (String): "));
			    functionInfoResultKeys[ix]=getInput();
		    }
		    // Each result-key array gets its own size prompt, so the four key lists can have
		    // different lengths; entering 0 sends an empty list for that group.
		    Console.Write(fillWithSpace("Enter size for parameterInfoResultKeys: "));
		    int parameterInfoResultKeys_anz = int.Parse(getInput());
		    parameterInfoResultKeys = new String[parameterInfoResultKeys_anz];
		    for (int ix=0;ix<parameterInfoResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("parameterInfoResultKeys[" + ix + "] (String): "));
			    parameterInfoResultKeys[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for returnInfoResultKeys: "));
		    int returnInfoResultKeys_anz = int.Parse(getInput());
		    returnInfoResultKeys = new String[returnInfoResultKeys_anz];
		    for (int ix=0;ix<returnInfoResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("returnInfoResultKeys[" + ix + "] (String): "));
			    returnInfoResultKeys[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for errorCodeResultKeys: "));
		    int errorCodeResultKeys_anz = int.Parse(getInput());
		    errorCodeResultKeys = new String[errorCodeResultKeys_anz];
		    for (int ix=0;ix<errorCodeResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("errorCodeResultKeys[" + ix + "] (String): "));
			    errorCodeResultKeys[ix]=getInput();
		    }
		    // Each key array is paired with the out array that follows it, so
		    // functionInfoResultKeys drives functionInfoResultValues and likewise for the
		    // parameter, return and error-code groups.
		    result = imsapi.customGetFunctionInfo(sessionContext, functionInfoFilterKeyValues, functionInfoResultKeys, out functionInfoResultValues, parameterInfoResultKeys, out parameterInfoResultValues, 	returnInfoResultKeys, out returnInfoResultValues, errorCodeResultKeys, out errorCodeResultValues);
		    // On failure none of the out arrays is printed, even if the call assigned them.
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                // This branch is reached only when result equals IMSApi.RC_OK, so the printed code
                // is always that constant's value. The angle brackets make empty strings and
                // leading or trailing spaces visible.
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			    // The null test sits in the loop condition, so a null out array prints nothing
			    // instead of throwing, and an empty one also prints nothing.
			    for (int ix=0;functionInfoResultValues!=null && ix<functionInfoResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("functionInfoResultValues[" + ix + "]: ") + "<" + functionInfoResultValues[ix] + ">");
                }
			    for (int ix=0;parameterInfoResultValues!=null && ix<parameterInfoResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("parameterInfoResultValues[" + ix + "]: ") + "<" + parameterInfoResultValues[ix] + ">");
                }
			    for (int ix=0;returnInfoResultValues!=null && ix<returnInfoResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("returnInfoResultValues[" + ix + "]: ") + "<" + returnInfoResultValues[ix] + ">");
                }
			    for (int ix=0;errorCodeResultValues!=null && ix<errorCodeResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("errorCodeResultValues[" + ix + "]: ") + "<" + errorCodeResultValues[ix] + ">");
                }
		    }
        }
        
        /// <summary>
        /// Same input flow as the function-info test but with a single key/value filter array and
        /// one result-key array, whose values come back flat in functionInfoResultValues and are
        /// printed by index.
        /// </summary>
        public static void test_customGetFunctions()
        {
            int result;
            
	        KeyValue[] functionFilterKeyValues = null;
	        String[] functionInfoResultKeys = null;
	        String[] functionInfoResultValues;
	        
		    Console.Write(fillWithSpace("Enter size for functionFilterKeyValues: "));
		    // As in every size prompt here, a non-numeric or negative entry throws before imsapi
		    // is called.
		    int functionFilterKeyValues_anz = int.Parse(getInput());
		    functionFilterKeyValues = new KeyValue[functionFilterKeyValues_anz];
		    for (int ix=0;ix<functionFilterKeyValues_anz;ix++)
		    {
			    functionFilterKeyValues[ix] = new KeyValue();
                Console.Write(fillWithSpace("functionFilterKeyValues[" + ix + "] .key (String): "));
			    functionFilterKeyValues[ix].key=getInput();
                Console.Write(fillWithSpace("functionFilterKeyValues[" + ix + "] .value (String): "));
			    functionFilterKeyValues[ix].value=getInput();
			}
		    Console.Write(fillWithSpace("Enter size for functionInfoResultKeys: "));
		    int functionInfoResultKeys_anz = int.Parse(getInput());
		    functionInfoResultKeys = new String[functionInfoResultKeys_anz];
		    for (int ix=0;ix<functionInfoResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("functionInfoResultKeys[" + ix + "] (String): "));
			    functionInfoResultKeys[ix]=getInput();
		    }
		    // The filter is passed as KeyValue objects, while the result keys are plain strings
		    // whose values come back in the single out array.
		    result = imsapi.customGetFunctions(sessionContext, functionFilterKeyValues, functionInfoResultKeys, out functionInfoResultValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			    // Values print in the order the API returned them; the code does no regrouping by
			    // key, so reading them per record depends on the number of result keys entered.
			    for (int ix=0;functionInfoResultValues!=null && ix<functionInfoResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("functionInfoResultValues[" + ix + "]: ") + "<" + functionInfoResultValues[ix] + ">");
                }
		    }
        }
        
        /// <summary>
        /// Reads an object identification (station, type, number, detail), a functionMode and
        /// separate filter key and value arrays, then prints the values returned for the requested
        /// result keys.
        /// </summary>
        public static void test_edaGetNextFreeExternalData()
        {
            int result;
            
	        // Scalar defaults are overwritten by input before use; they exist only to give each
	        // variable a definite value.
	        String stationNumber="";
	        int objectType=0;
	        String objectNumber="";
	        String objectDetail="";
	        int functionMode=0;
	        String[] nextFreeExternalDataFilterKeys = null;
	        String[] nextFreeExternalDataFilterValues = null;
	        String[] nextFreeExternalDataResultKeys = null;
	        String[] nextFreeExternalDataResultValues;
	        
	        
                Console.Write(fillWithSpace("stationNumber (String): "));
		    stationNumber=getInput();
                Console.Write(fillWithSpace("objectType (int): "));
		    // objectType and functionMode are parsed as plain integers and passed through
		    // unchecked, so any int the user types reaches the API.
		    objectType=int.Parse(getInput());
                Console.Write(fillWithSpace("objectNumber (String): "));
		    objectNumber=getInput();
                Console.Write(fillWithSpace("objectDetail (String): "));
		    objectDetail=getInput();
                Console.Write(fillWithSpace("functionMode (int): "));
		    functionMode=int.Parse(getInput());
		    // Filter keys and filter values have separate size prompts, and their lengths are
		    // passed exactly as entered; this code does not check that the two arrays match.
		    Console.Write(fillWithSpace("Enter size for nextFreeExternalDataFilterKeys: "));
		    int nextFreeExternalDataFilterKeys_anz = int.Parse(getInput());
		    nextFreeExternalDataFilterKeys = new String[nextFreeExternalDataFilterKeys_anz];
		    for (int ix=0;ix<nextFreeExternalDataFilterKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("nextFreeExternalDataFilterKeys[" + ix + "] (String): "));
			    nextFreeExternalDataFilterKeys[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for nextFreeExternalDataFilterValues: "));
		    int nextFreeExternalDataFilterValues_anz = int.Parse(getInput());
		    nextFreeExternalDataFilterValues = new String[nextFreeExternalDataFilterValues_anz];
		    for (int ix=0;ix<nextFreeExternalDataFilterValues_anz;ix++)
		    {
                Console.Write(fillWithSpace("nextFreeExternalDataFilterValues[" + ix + "] (String): "));
			    nextFreeExternalDataFilterValues[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for nextFreeExternalDataResultKeys: "));
		    int nextFreeExternalDataResultKeys_anz = int.Parse(getInput());
		    nextFreeExternalDataResultKeys = new String[nextFreeExternalDataResultKeys_anz];
		    for (int ix=0;ix<nextFreeExternalDataResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("nextFreeExternalDataResultKeys[" + ix + "] (String): "));
			    nextFreeExternalDataResultKeys[ix]=getInput();
		    }
		    // All four object fields, the mode and the three arrays go to
		    // edaGetNextFreeExternalData in one call; only nextFreeExternalDataResultValues comes
		    // back.
		    result = imsapi.edaGetNextFreeExternalData(sessionContext, stationNumber, objectType, objectNumber, objectDetail, functionMode, nextFreeExternalDataFilterKeys, nextFreeExternalDataFilterValues, nextFreeExternalDataResultKeys, out nextFreeExternalDataResultValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			    // Same null-tolerant print loop as the other tests; a successful call that returns
			    // no array only shows the result line.
			    for (int ix=0;nextFreeExternalDataResultValues!=null && ix<nextFreeExternalDataResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("nextFreeExternalDataResultValues[" + ix + "]: ") + "<" + nextFreeExternalDataResultValues[ix] + ">");
                }
		    }
        }
        
        /// <summary>
        /// Uploads key/value data for one object identified by station, type, number and detail.
        /// The call has no out array, so success shows only the return code.
        /// </summary>
        public static void test_edaAssignExternalData()
        {
            int result;
            
	        String stationNumber="";
	        int objectType=0;
	        String objectNumber="";
	        String objectDetail="";
	        String[] assignExternalDataUploadKeys = null;
	        String[] assignExternalDataUploadValues = null;
	        
	        
                Console.Write(fillWithSpace("stationNumber (String): "));
		    stationNumber=getInput();
                Console.Write(fillWithSpace("objectType (int): "));
		    objectType=int.Parse(getInput());
                Console.Write(fillWithSpace("objectNumber (String): "));
		    objectNumber=getInput();
                Console.Write(fillWithSpace("objectDetail (String): "));
		    objectDetail=getInput();
		    // Upload keys and upload values are read as two independent arrays, each with its own
		    // size, and passed unchanged.
		    Console.Write(fillWithSpace("Enter size for assignExternalDataUploadKeys: "));
		    int assignExternalDataUploadKeys_anz = int.Parse(getInput());
		    assignExternalDataUploadKeys = new String[assignExternalDataUploadKeys_anz];
		    for (int ix=0;ix<assignExternalDataUploadKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("assignExternalDataUploadKeys[" + ix + "] (String): "));
			    assignExternalDataUploadKeys[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for assignExternalDataUploadValues: "));
		    int assignExternalDataUploadValues_anz = int.Parse(getInput());
		    assignExternalDataUploadValues = new String[assignExternalDataUploadValues_anz];
		    for (int ix=0;ix<assignExternalDataUploadValues_anz;ix++)
		    {
                Console.Write(fillWithSpace("assignExternalDataUploadValues[" + ix + "] (String): "));
			    assignExternalDataUploadValues[ix]=getInput();
		    }
		    // The return code is the only feedback; nothing the API may have stored is read back
		    // here.
		    result = imsapi.edaAssignExternalData(sessionContext, stationNumber, objectType, objectNumber, objectDetail, assignExternalDataUploadKeys, assignExternalDataUploadValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            }
        }
        
        /// <summary>
        /// Looks up objects by external-data filters for one station and prints the values for the
        /// requested result keys.
        /// </summary>
        public static void test_edaGetObjectsForExternalData()
        {
            int result;
            
	        String stationNumber="";
	        String[] objectExternalDataFilterKeys = null;
	        String[] objectExternalDataFilterValues = null;
	        String[] objectExternalDataResultKeys = null;
	        String[] objectExternalDataResultValues;
	        
	        
                Console.Write(fillWithSpace("stationNumber (String): "));
		    stationNumber=getInput();
		    // The filter keys, filter values and result keys each get their own size prompt, and
		    // an empty array is entered by typing 0.
		    Console.Write(fillWithSpace("Enter size for objectExternalDataFilterKeys: "));
		    int objectExternalDataFilterKeys_anz = int.Parse(getInput());
		    objectExternalDataFilterKeys = new String[objectExternalDataFilterKeys_anz];
		    for (int ix=0;ix<objectExternalDataFilterKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("objectExternalDataFilterKeys[" + ix + "] (String): "));
			    objectExternalDataFilterKeys[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for objectExternalDataFilterValues: "));
		    int objectExternalDataFilterValues_anz = int.Parse(getInput());
		    objectExternalDataFilterValues = new String[objectExternalDataFilterValues_anz];
		    for (int ix=0;ix<objectExternalDataFilterValues_anz;ix++)
		    {
                Console.Write(fillWithSpace("objectExternalDataFilterValues[" + ix + "] (String): "));
			    objectExternalDataFilterValues[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for objectExternalDataResultKeys: "));
		    int objectExternalDataResultKeys_anz = int.Parse(getInput());
		    objectExternalDataResultKeys = new String[objectExternalDataResultKeys_anz];
		    for (int ix=0;ix<objectExternalDataResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("objectExternalDataResultKeys[" + ix + "] (String): "));
			    objectExternalDataResultKeys[ix]=getInput();
		    }
		    // Only objectExternalDataResultValues is returned; its element count is decided by the
		    // API, not by the sizes entered above.
		    result = imsapi.edaGetObjectsForExternalData(sessionContext, stationNumber, objectExternalDataFilterKeys, objectExternalDataFilterValues, objectExternalDataResultKeys, out objectExternalDataResultValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			    for (int ix=0;objectExternalDataResultValues!=null && ix<objectExternalDataResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("objectExternalDataResultValues[" + ix + "]: ") + "<" + objectExternalDataResultValues[ix] + ">");
                }
		    }
        }
        
        /// <summary>
        /// Mirror image of the objects-for-external-data test, with the same station, filter and
        /// result-key inputs, but calling edaGetExternalDataForObject.
        /// </summary>
        public static void test_edaGetExternalDataForObject()
        {
            int result;
            
	        String stationNumber="";
	        String[] externalDataFilterKeys = null;
	        String[] externalDataFilterValues = null;
	        String[] externalDataResultKeys = null;
	        String[] externalDataResultValues;
	        
	        
                Console.Write(fillWithSpace("stationNumber (String): "));
		    stationNumber=getInput();
		    Console.Write(fillWithSpace("Enter size for externalDataFilterKeys: "));
		    int externalDataFilterKeys_anz = int.Parse(getInput());
		    externalDataFilterKeys = new String[externalDataFilterKeys_anz];
		    for (int ix=0;ix<externalDataFilterKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("externalDataFilterKeys[" + ix + "] (String): "));
			    externalDataFilterKeys[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for externalDataFilterValues: "));
		    int externalDataFilterValues_anz = int.Parse(getInput());
		    externalDataFilterValues = new String[externalDataFilterValues_anz];
		    for (int ix=0;ix<externalDataFilterValues_anz;ix++)
		    {
                Console.Write(fillWithSpace("externalDataFilterValues[" + ix + "] (String): "));
			    externalDataFilterValues[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for externalDataResultKeys: "));
		    int externalDataResultKeys_anz = int.Parse(getInput());
		    externalDataResultKeys = new String[externalDataResultKeys_anz];
		    for (int ix=0;ix<externalDataResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("externalDataResultKeys[" + ix + "] (String): "));
			    externalDataResultKeys[ix]=getInput();
		    }
		    // The three input arrays are passed in the order they were entered, so the filter keys
		    // line up with the filter values by index only if the user enters them that way.
		    result = imsapi.edaGetExternalDataForObject(sessionContext, stationNumber, externalDataFilterKeys, externalDataFilterValues, externalDataResultKeys, out externalDataResultValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			    // Output handling matches the other lookups: nothing is printed on an error code,
			    // and a null or empty array adds no lines.
			    for (int ix=0;externalDataResultValues!=null && ix<externalDataResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("externalDataResultValues[" + ix + "]: ") + "<" + externalDataResultValues[ix] + ">");
                }
		    }
        }
        
        /// <summary>
        /// Collects a station, a functionMode, part group and part number arrays, a key/value array
        /// and a plain value array, and sends them to edaManageExternalData, which returns only a
        /// code.
        /// </summary>
        public static void test_edaManageExternalData()
        {
            int result;
            
	        String stationNumber="";
	        int functionMode=0;
	        String[] partGroupArray = null;
	        String[] partNumberArray = null;
	        // manageExternalData is the only KeyValue input in this method; each element is built
	        // and filled inside its loop.
	        KeyValue[] manageExternalData = null;
	        String[] externalDataValues = null;
	        
	        
                Console.Write(fillWithSpace("stationNumber (String): "));
		    stationNumber=getInput();
                Console.Write(fillWithSpace("functionMode (int): "));
		    functionMode=int.Parse(getInput());
		    // Part groups and part numbers are separate arrays with separate sizes, and either can
		    // be left empty by entering 0.
		    Console.Write(fillWithSpace("Enter size for partGroupArray: "));
		    int partGroupArray_anz = int.Parse(getInput());
		    partGroupArray = new String[partGroupArray_anz];
		    for (int ix=0;ix<partGroupArray_anz;ix++)
		    {
                Console.Write(fillWithSpace("partGroupArray[" + ix + "] (String): "));
			    partGroupArray[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for partNumberArray: "));
		    int partNumberArray_anz = int.Parse(getInput());
		    partNumberArray = new String[partNumberArray_anz];
		    for (int ix=0;ix<partNumberArray_anz;ix++)
		    {
                Console.Write(fillWithSpace("partNumberArray[" + ix + "] (String): "));
			    partNumberArray[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for manageExternalData: "));
		    int manageExternalData_anz = int.Parse(getInput());
		    manageExternalData = new KeyValue[manageExternalData_anz];
		    for (int ix=0;ix<manageExternalData_anz;ix++)
		    {
			    manageExternalData[ix] = new KeyValue();
                Console.Write(fillWithSpace("manageExternalData[" + ix + "] .key (String): "));
			    manageExternalData[ix].key=getInput();
                Console.Write(fillWithSpace("manageExternalData[" + ix + "] .value (String): "));
			    manageExternalData[ix].value=getInput();
			}
		    Console.Write(fillWithSpace("Enter size for externalDataValues: "));
		    int externalDataValues_anz = int.Parse(getInput());
		    externalDataValues = new String[externalDataValues_anz];
		    for (int ix=0;ix<externalDataValues_anz;ix++)
		    {
                Console.Write(fillWithSpace("externalDataValues[" + ix + "] (String): "));
			    externalDataValues[ix]=getInput();
		    }
		    // Arguments reach the API in the order they were prompted, starting with the station
		    // and the mode.
		    result = imsapi.edaManageExternalData(sessionContext, stationNumber, functionMode, partGroupArray, partNumberArray, manageExternalData, externalDataValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                // Success adds only a blank line and the result code, since the call returns no
                // data arrays.
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
            }
        }
        
        /// <summary>
        /// Checks equipment for a station, work order, serial number and part number at a given
        /// process layer, and prints the values for the requested result keys.
        /// </summary>
        public static void test_equCheckEquipmentData()
        {
            int result;
            
	        String stationNumber="";
	        String workOrderNumber="";
	        String serialNumber="";
	        String partNumber="";
	        int processLayer=0;
	        // returnFailuresOnly is read as an int rather than a bool, so the number typed is
	        // passed to the API as is.
	        int returnFailuresOnly=0;
	        String[] equipmentResultKeys = null;
	        String[] equipmentResultValues;
	        
	        
                Console.Write(fillWithSpace("stationNumber (String): "));
		    stationNumber=getInput();
                Console.Write(fillWithSpace("workOrderNumber (String): "));
		    workOrderNumber=getInput();
                Console.Write(fillWithSpace("serialNumber (String): "));
		    serialNumber=getInput();
                Console.Write(fillWithSpace("partNumber (String): "));
		    partNumber=getInput();
                Console.Write(fillWithSpace("processLayer (int): "));
		    processLayer=int.Parse(getInput());
                Console.Write(fillWithSpace("returnFailuresOnly (int): "));
		    returnFailuresOnly=int.Parse(getInput());
		    Console.Write(fillWithSpace("Enter size for equipmentResultKeys: "));
		    int equipmentResultKeys_anz = int.Parse(getInput());
		    equipmentResultKeys = new String[equipmentResultKeys_anz];
		    for (int ix=0;ix<equipmentResultKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("equipmentResultKeys[" + ix + "] (String): "));
			    equipmentResultKeys[ix]=getInput();
		    }
		    // equipmentResultValues is the only output; its contents depend on the API and on the
		    // flag value entered.
		    result = imsapi.equCheckEquipmentData(sessionContext, stationNumber, workOrderNumber, serialNumber, partNumber, processLayer, returnFailuresOnly, equipmentResultKeys, out equipmentResultValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			    // Each returned value is printed with its index, so the order matches the array
			    // the API returned.
			    for (int ix=0;equipmentResultValues!=null && ix<equipmentResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("equipmentResultValues[" + ix + "]: ") + "<" + equipmentResultValues[ix] + ">");
                }
		    }
        }
        
        /// <summary>
        /// Sends equipment data for a serial number and work order at a process layer, with a
        /// setupFlag, and prints the values the update returns.
        /// </summary>
        public static void test_equUpdateEquipmentData()
        {
            int result;
            
	        String stationNumber="";
	        int setupFlag=0;
	        String serialNumber="";
	        String workOrderNumber="";
	        int processLayer=0;
	        String[] equipmentUploadKeys = null;
	        String[] equipmentUploadValues = null;
	        // This out array receives the API's response to the upload and is never sized or
	        // filled by this method.
	        String[] equipmentResultValues;
	        
	        
                Console.Write(fillWithSpace("stationNumber (String): "));
		    stationNumber=getInput();
                Console.Write(fillWithSpace("setupFlag (int): "));
		    // setupFlag is parsed like every other int prompt and passed to the API unchanged.
		    setupFlag=int.Parse(getInput());
                Console.Write(fillWithSpace("serialNumber (String): "));
		    serialNumber=getInput();
                Console.Write(fillWithSpace("workOrderNumber (String): "));
		    workOrderNumber=getInput();
                Console.Write(fillWithSpace("processLayer (int): "));
		    processLayer=int.Parse(getInput());
		    // Upload keys and upload values are read as two arrays with their own sizes and passed
		    // in that order.
		    Console.Write(fillWithSpace("Enter size for equipmentUploadKeys: "));
		    int equipmentUploadKeys_anz = int.Parse(getInput());
		    equipmentUploadKeys = new String[equipmentUploadKeys_anz];
		    for (int ix=0;ix<equipmentUploadKeys_anz;ix++)
		    {
                Console.Write(fillWithSpace("equipmentUploadKeys[" + ix + "] (String): "));
			    equipmentUploadKeys[ix]=getInput();
		    }
		    Console.Write(fillWithSpace("Enter size for equipmentUploadValues: "));
		    int equipmentUploadValues_anz = int.Parse(getInput());
		    equipmentUploadValues = new String[equipmentUploadValues_anz];
		    for (int ix=0;ix<equipmentUploadValues_anz;ix++)
		    {
                Console.Write(fillWithSpace("equipmentUploadValues[" + ix + "] (String): "));
			    equipmentUploadValues[ix]=getInput();
		    }
		    // The update passes the upload arrays in and receives equipmentResultValues in the
		    // same call, so one run both sends and reads back.
		    result = imsapi.equUpdateEquipmentData(sessionContext, stationNumber, setupFlag, serialNumber, workOrderNumber, processLayer, equipmentUploadKeys, equipmentUploadValues, out equipmentResultValues);
		    if (result != IMSApi.RC_OK)
		    {
                printErrorText(result);
            }
            else
            {
                Console.WriteLine();
                Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			    // Same guarded print loop as the other methods; a null response array after a
			    // successful call prints only the result line.
			    for (int ix=0;equipmentResultValues!=null && ix<equipmentResultValues.Length;ix++)
                {
                    Console.WriteLine(fillWithSpace("equipmentResultValues[" + ix + "]: ") + "<" + equipmentResultValues[ix] + ">");
                }
		    }
        }
	}
}
