/*
 * Interactive console tests for the mda and mdata functions of the imsapi client. Each public
 * static method prompts for every argument of one API function in the order the call takes them,
 * reads the answers through getInput and builds scalar, string-array, KeyValue-array or byte-array
 * arguments from them. It then calls the matching imsapi method with the shared sessionContext,
 * which this code reads but never sets. A return code other than IMSApi.RC_OK goes to
 * printErrorText; otherwise the code and any returned string array are printed one element per
 * line. No method here catches parse or array exceptions, so bad input ends the test before the
 * API call.
 */
using com.daltenor.mes.imsapi.domain.container;
using System;

namespace com.daltenor.mes.imsapi.client.dotnet
{
	partial class Testclient : IMSApiDotNetTestclientBase
	{
		/// <summary>
		/// Asks for a station, an object type, a list of key/value filter pairs and a list of
		/// result keys, passes them to mdaGetRecipeHeaderAndVersion and prints the flat string
		/// array it returns.
		/// </summary>
		public static void test_mdaGetRecipeHeaderAndVersion()
		{
			int functionResult = 0;
			String stationNumber = "";
			int objectType = 0;
			KeyValue[] recipeHeaderFilter = null;
			String[] recipeHeaderResultKeys = null;
			String[] recipeHeaderResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("objectType (int): "));
			// int.Parse throws FormatException on text such as "abc" and OverflowException beyond
			// the int range, and nothing here catches either, so the call below is never reached.
			objectType = int.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for recipeHeaderFilter: "));
			// A size of 0 yields an empty array, not null, which is what the API receives; a
			// negative size makes the array creation on the next line throw OverflowException.
			int sizerecipeHeaderFilter = int.Parse(getInput());
			recipeHeaderFilter = new KeyValue[sizerecipeHeaderFilter];
			for (int i = 0; i < sizerecipeHeaderFilter; i++)
			{
				// The element is created before its key and value are assigned; if KeyValue is a
				// reference type, the array slots are null until this line and the assignments
				// below would throw without it.
				recipeHeaderFilter[i] = new KeyValue();

				Console.Write(fillWithSpace("recipeHeaderFilter[" + i + "] .key (String): "));
				recipeHeaderFilter[i].key = getInput();

				Console.Write(fillWithSpace("recipeHeaderFilter[" + i + "] .value (String): "));
				recipeHeaderFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for recipeHeaderResultKeys: "));
			int sizerecipeHeaderResultKeys = int.Parse(getInput());
			recipeHeaderResultKeys = new String[sizerecipeHeaderResultKeys];
			for (int i = 0; i < sizerecipeHeaderResultKeys; i++)
			{
				Console.Write(fillWithSpace("recipeHeaderResultKeys[" + i + "] (String): "));
				recipeHeaderResultKeys[i] = getInput();
			}

			// recipeHeaderResultValues is filled only by this out parameter and is printed only
			// when the code equals RC_OK.
			functionResult = imsapi.mdaGetRecipeHeaderAndVersion(sessionContext, stationNumber, objectType, recipeHeaderFilter, recipeHeaderResultKeys, out recipeHeaderResultValues);

			// On any other code the out array is ignored and only the error text for that code is
			// shown.
			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				// On this branch the printed code always equals IMSApi.RC_OK.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				// The null test sits in the loop condition, so a null out array prints nothing
				// instead of throwing; three returned values print indices 0, 1 and 2.
				for (int i = 0; recipeHeaderResultValues != null && i < recipeHeaderResultValues.Length; i++)
				{
					// The angle brackets make an empty string visible as <> and show leading or
					// trailing spaces.
					Console.WriteLine(fillWithSpace("recipeHeaderResultValues[" + i + "]: ") + "<" + recipeHeaderResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Sends a key list and a separately entered value list to mdaActivateDocument and prints
		/// the returned string array.
		/// </summary>
		public static void test_mdaActivateDocument()
		{
			int functionResult = 0;
			String stationNumber = "";
			String[] mdaActivateDocumentKeys = null;
			String[] mdaActivateDocumentValues = null;
			String[] mdaActivateDocumentResult = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for mdaActivateDocumentKeys: "));
			int sizemdaActivateDocumentKeys = int.Parse(getInput());
			mdaActivateDocumentKeys = new String[sizemdaActivateDocumentKeys];
			for (int i = 0; i < sizemdaActivateDocumentKeys; i++)
			{
				Console.Write(fillWithSpace("mdaActivateDocumentKeys[" + i + "] (String): "));
				mdaActivateDocumentKeys[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for mdaActivateDocumentValues: "));
			// The value count is read on its own and never compared with the key count here, so
			// two keys and three values are passed to the API exactly as typed.
			int sizemdaActivateDocumentValues = int.Parse(getInput());
			mdaActivateDocumentValues = new String[sizemdaActivateDocumentValues];
			for (int i = 0; i < sizemdaActivateDocumentValues; i++)
			{
				Console.Write(fillWithSpace("mdaActivateDocumentValues[" + i + "] (String): "));
				mdaActivateDocumentValues[i] = getInput();
			}

			// The result array comes back through the out parameter and is read only when the call
			// returns RC_OK.
			functionResult = imsapi.mdaActivateDocument(sessionContext, stationNumber, mdaActivateDocumentKeys, mdaActivateDocumentValues, out mdaActivateDocumentResult);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				// As in the other tests, a null result prints no lines rather than throwing.
				for (int i = 0; mdaActivateDocumentResult != null && i < mdaActivateDocumentResult.Length; i++)
				{ 
					Console.WriteLine(fillWithSpace("mdaActivateDocumentResult[" + i + "]: ") + "<" + mdaActivateDocumentResult[i] + ">"); 
				} 
			}
		}

		/// <summary>
		/// Builds key/value pairs and a raw byte array entered one decimal byte per prompt, then
		/// sends both to mdaUploadCustomFunction, which returns only a code.
		/// </summary>
		public static void test_mdaUploadCustomFunction()
		{
			int functionResult = 0;
			String stationNumber = "";
			KeyValue[] mdaValues = null;
			Byte[] content = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for mdaValues: "));
			int sizemdaValues = int.Parse(getInput());
			mdaValues = new KeyValue[sizemdaValues];
			for (int i = 0; i < sizemdaValues; i++)
			{
				mdaValues[i] = new KeyValue();

				Console.Write(fillWithSpace("mdaValues[" + i + "] .key (String): "));
				mdaValues[i].key = getInput();

				Console.Write(fillWithSpace("mdaValues[" + i + "] .value (String): "));
				mdaValues[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for content: "));
			// A content size of 0 sends an empty byte array; larger sizes mean one prompt per
			// byte, so file-sized content is impractical to type here.
			int sizecontent = int.Parse(getInput());
			content = new Byte[sizecontent];
			for (int i = 0; i < sizecontent; i++)
			{
				Console.Write(fillWithSpace("content[" + i + "] (byte): "));
				// byte.Parse accepts 0 to 255: with size 3, entering 72, 105 and 0 gives {72, 105,
				// 0}, while "256" throws OverflowException and "0x1F" throws FormatException.
				content[i] = byte.Parse(getInput());
			}

			functionResult = imsapi.mdaUploadCustomFunction(sessionContext, stationNumber, mdaValues, content);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				// The call has no out argument, so success prints only the code.
				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");
			}
		}

		/// <summary>
		/// Collects key/value filter pairs and result keys, calls mdataGetPartData and prints each
		/// returned string.
		/// </summary>
		public static void test_mdataGetPartData()
		{
			int functionResult = 0;
			String stationNumber = "";
			KeyValue[] partFilter = null;
			String[] partDataResultKeys = null;
			String[] partDataResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for partFilter: "));
			int sizepartFilter = int.Parse(getInput());
			partFilter = new KeyValue[sizepartFilter];
			for (int i = 0; i < sizepartFilter; i++)
			{
				// Same per-element construction as the other filter loops, needed before .key and
				// .value can be set.
				partFilter[i] = new KeyValue();

				Console.Write(fillWithSpace("partFilter[" + i + "] .key (String): "));
				partFilter[i].key = getInput();

				Console.Write(fillWithSpace("partFilter[" + i + "] .value (String): "));
				partFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for partDataResultKeys: "));
			int sizepartDataResultKeys = int.Parse(getInput());
			partDataResultKeys = new String[sizepartDataResultKeys];
			for (int i = 0; i < sizepartDataResultKeys; i++)
			{
				Console.Write(fillWithSpace("partDataResultKeys[" + i + "] (String): "));
				partDataResultKeys[i] = getInput();
			}

			// The returned values form one flat array; it is printed by index with no grouping by
			// result key.
			functionResult = imsapi.mdataGetPartData(sessionContext, stationNumber, partFilter, partDataResultKeys, out partDataResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				for (int i = 0; partDataResultValues != null && i < partDataResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("partDataResultValues[" + i + "]: ") + "<" + partDataResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Reads a part number, BOM version and index, process version, three integer flags and a
		/// result-key list, then prints what mdataGetProductInfo returns.
		/// </summary>
		public static void test_mdataGetProductInfo()
		{
			int functionResult = 0;
			String stationNumber = "";
			String partNumber = "";
			int bomVersion = 0;
			String bomIndex = "";
			int processVersion = 0;
			// The three flags are taken as plain ints; any integer passes int.Parse and none is
			// limited to 0 or 1 here, the value goes to the API unchanged.
			int desolvingFlag = 0;
			int onlyReleased = 0;
			int onlyValid = 0;
			String[] productInfoResultKeys = null;
			String[] productInfoResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("partNumber (String): "));
			partNumber = getInput();

			Console.Write(fillWithSpace("bomVersion (int): "));
			bomVersion = int.Parse(getInput());

			Console.Write(fillWithSpace("bomIndex (String): "));
			// bomIndex is a string while bomVersion is an int, so only bomVersion must be numeric.
			bomIndex = getInput();

			Console.Write(fillWithSpace("processVersion (int): "));
			processVersion = int.Parse(getInput());

			Console.Write(fillWithSpace("desolvingFlag (int): "));
			desolvingFlag = int.Parse(getInput());

			Console.Write(fillWithSpace("onlyReleased (int): "));
			onlyReleased = int.Parse(getInput());

			Console.Write(fillWithSpace("onlyValid (int): "));
			onlyValid = int.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for productInfoResultKeys: "));
			int sizeproductInfoResultKeys = int.Parse(getInput());
			productInfoResultKeys = new String[sizeproductInfoResultKeys];
			for (int i = 0; i < sizeproductInfoResultKeys; i++)
			{
				Console.Write(fillWithSpace("productInfoResultKeys[" + i + "] (String): "));
				productInfoResultKeys[i] = getInput();
			}

			// Arguments are passed in the same order they were prompted, so a new prompt must be
			// placed to match its parameter position.
			functionResult = imsapi.mdataGetProductInfo(sessionContext, stationNumber, partNumber, bomVersion, bomIndex, processVersion, desolvingFlag, onlyReleased, onlyValid, productInfoResultKeys, out productInfoResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				for (int i = 0; productInfoResultValues != null && i < productInfoResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("productInfoResultValues[" + i + "]: ") + "<" + productInfoResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Gathers the BOM header fields, two integer switches and separately sized key and value
		/// lists, then sends them to mdataBomVerify and prints the result strings.
		/// </summary>
		public static void test_mdataBomVerify()
		{
			int functionResult = 0;
			String stationNumber = "";
			int processLayer = 0;
			String workOrderNumber = "";
			String productNumber = "";
			String bareBoardNumber = "";
			String bomIndex = "";
			String bomInfo = "";
			int bomValidFrom = 0;
			String bomVersionERP = "";
			int verifyCompNameBased = 0;
			int createNewBom = 0;
			String[] bomUploadKeys = null;
			String[] bomUploadValues = null;
			String[] bomResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("processLayer (int): "));
			processLayer = int.Parse(getInput());

			Console.Write(fillWithSpace("workOrderNumber (String): "));
			workOrderNumber = getInput();

			Console.Write(fillWithSpace("productNumber (String): "));
			productNumber = getInput();

			Console.Write(fillWithSpace("bareBoardNumber (String): "));
			bareBoardNumber = getInput();

			Console.Write(fillWithSpace("bomIndex (String): "));
			bomIndex = getInput();

			Console.Write(fillWithSpace("bomInfo (String): "));
			bomInfo = getInput();

			Console.Write(fillWithSpace("bomValidFrom (int): "));
			// bomValidFrom is parsed as a plain int; no date conversion happens here, so the
			// number typed is the number sent.
			bomValidFrom = int.Parse(getInput());

			Console.Write(fillWithSpace("bomVersionERP (String): "));
			bomVersionERP = getInput();

			Console.Write(fillWithSpace("verifyCompNameBased (int): "));
			verifyCompNameBased = int.Parse(getInput());

			Console.Write(fillWithSpace("createNewBom (int): "));
			createNewBom = int.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for bomUploadKeys: "));
			int sizebomUploadKeys = int.Parse(getInput());
			bomUploadKeys = new String[sizebomUploadKeys];
			for (int i = 0; i < sizebomUploadKeys; i++)
			{
				Console.Write(fillWithSpace("bomUploadKeys[" + i + "] (String): "));
				bomUploadKeys[i] = getInput();
			}

			Console.Write(fillWithSpace("Enter size for bomUploadValues: "));
			// As with the keys, a size of 0 sends an empty array, and the key and value counts are
			// not checked against each other before the call.
			int sizebomUploadValues = int.Parse(getInput());
			bomUploadValues = new String[sizebomUploadValues];
			for (int i = 0; i < sizebomUploadValues; i++)
			{
				Console.Write(fillWithSpace("bomUploadValues[" + i + "] (String): "));
				bomUploadValues[i] = getInput();
			}

			// All fourteen inputs go into this single call; bomResultValues is set only through
			// its out parameter.
			functionResult = imsapi.mdataBomVerify(sessionContext, stationNumber, processLayer, workOrderNumber, productNumber, bareBoardNumber, bomIndex, bomInfo, bomValidFrom, bomVersionERP, verifyCompNameBased, createNewBom, bomUploadKeys, bomUploadValues, out bomResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				// Null-guarded printing as in the other tests; an empty but non-null array prints
				// just the code line.
				for (int i = 0; bomResultValues != null && i < bomResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("bomResultValues[" + i + "]: ") + "<" + bomResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Collects BOM filter pairs and result keys, calls mdataGetBomData and prints the returned
		/// values.
		/// </summary>
		public static void test_mdataGetBomData()
		{
			int functionResult = 0;
			String stationNumber = "";
			KeyValue[] bomDataFilter = null;
			String[] bomDataResultKeys = null;
			String[] bomDataResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for bomDataFilter: "));
			int sizebomDataFilter = int.Parse(getInput());
			bomDataFilter = new KeyValue[sizebomDataFilter];
			for (int i = 0; i < sizebomDataFilter; i++)
			{
				bomDataFilter[i] = new KeyValue();

				Console.Write(fillWithSpace("bomDataFilter[" + i + "] .key (String): "));
				bomDataFilter[i].key = getInput();

				Console.Write(fillWithSpace("bomDataFilter[" + i + "] .value (String): "));
				bomDataFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for bomDataResultKeys: "));
			int sizebomDataResultKeys = int.Parse(getInput());
			bomDataResultKeys = new String[sizebomDataResultKeys];
			for (int i = 0; i < sizebomDataResultKeys; i++)
			{
				Console.Write(fillWithSpace("bomDataResultKeys[" + i + "] (String): "));
				bomDataResultKeys[i] = getInput();
			}

			// The filter array may be empty when its size was 0; what the API does with an empty
			// filter is not decided here.
			functionResult = imsapi.mdataGetBomData(sessionContext, stationNumber, bomDataFilter, bomDataResultKeys, out bomDataResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				for (int i = 0; bomDataResultValues != null && i < bomDataResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("bomDataResultValues[" + i + "]: ") + "<" + bomDataResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Takes only a station and result keys, with no filter, and prints what
		/// mdataGetCalendarData returns.
		/// </summary>
		public static void test_mdataGetCalendarData()
		{
			int functionResult = 0;
			String stationNumber = "";
			String[] calendarDataResultKeys = null;
			String[] calendarDataResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for calendarDataResultKeys: "));
			int sizecalendarDataResultKeys = int.Parse(getInput());
			// With size 0 the API receives an empty key array rather than null.
			calendarDataResultKeys = new String[sizecalendarDataResultKeys];
			for (int i = 0; i < sizecalendarDataResultKeys; i++)
			{
				Console.Write(fillWithSpace("calendarDataResultKeys[" + i + "] (String): "));
				calendarDataResultKeys[i] = getInput();
			}

			// Unlike the filtered queries, this call has just station, keys and the out array.
			functionResult = imsapi.mdataGetCalendarData(sessionContext, stationNumber, calendarDataResultKeys, out calendarDataResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				for (int i = 0; calendarDataResultValues != null && i < calendarDataResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("calendarDataResultValues[" + i + "]: ") + "<" + calendarDataResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Collects work-plan filter pairs and result keys, calls mdataGetWorkplanData and prints
		/// each returned string.
		/// </summary>
		public static void test_mdataGetWorkplanData()
		{
			int functionResult = 0;
			String stationNumber = "";
			KeyValue[] workplanFilter = null;
			String[] workplanDataResultKeys = null;
			String[] workplanDataResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("Enter size for workplanFilter: "));
			int sizeworkplanFilter = int.Parse(getInput());
			workplanFilter = new KeyValue[sizeworkplanFilter];
			for (int i = 0; i < sizeworkplanFilter; i++)
			{
				workplanFilter[i] = new KeyValue();

				Console.Write(fillWithSpace("workplanFilter[" + i + "] .key (String): "));
				workplanFilter[i].key = getInput();

				Console.Write(fillWithSpace("workplanFilter[" + i + "] .value (String): "));
				workplanFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for workplanDataResultKeys: "));
			int sizeworkplanDataResultKeys = int.Parse(getInput());
			workplanDataResultKeys = new String[sizeworkplanDataResultKeys];
			for (int i = 0; i < sizeworkplanDataResultKeys; i++)
			{
				Console.Write(fillWithSpace("workplanDataResultKeys[" + i + "] (String): "));
				workplanDataResultKeys[i] = getInput();
			}

			// Output follows the shared pattern: error text on failure, otherwise the code and
			// indexed values.
			functionResult = imsapi.mdataGetWorkplanData(sessionContext, stationNumber, workplanFilter, workplanDataResultKeys, out workplanDataResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				for (int i = 0; workplanDataResultValues != null && i < workplanDataResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("workplanDataResultValues[" + i + "]: ") + "<" + workplanDataResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Reads a station, an integer function mode and result keys, then prints the values from
		/// mdataGetFailureDataForStation.
		/// </summary>
		public static void test_mdataGetFailureDataForStation()
		{
			int functionResult = 0;
			String stationNumber = "";
			int functionMode = 0;
			String[] failureDataResultKeys = null;
			String[] failureDataResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("functionMode (int): "));
			// functionMode is passed as typed; no range is enforced before the call.
			functionMode = int.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for failureDataResultKeys: "));
			int sizefailureDataResultKeys = int.Parse(getInput());
			failureDataResultKeys = new String[sizefailureDataResultKeys];
			for (int i = 0; i < sizefailureDataResultKeys; i++)
			{
				Console.Write(fillWithSpace("failureDataResultKeys[" + i + "] (String): "));
				failureDataResultKeys[i] = getInput();
			}

			functionResult = imsapi.mdataGetFailureDataForStation(sessionContext, stationNumber, functionMode, failureDataResultKeys, out failureDataResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				for (int i = 0; failureDataResultValues != null && i < failureDataResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("failureDataResultValues[" + i + "]: ") + "<" + failureDataResultValues[i] + ">");
				} 
			}
		}

		/// <summary>
		/// Reads station and function modes as ints, filter pairs and result keys, then prints what
		/// mdataGetFailureDefinition returns.
		/// </summary>
		public static void test_mdataGetFailureDefinition()
		{
			int functionResult = 0;
			String stationNumber = "";
			int stationMode = 0;
			int functionMode = 0;
			KeyValue[] failureDataFilter = null;
			String[] failureDataResultKeys = null;
			String[] failureDataResultValues = null;

			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();

			Console.Write(fillWithSpace("stationMode (int): "));
			stationMode = int.Parse(getInput());

			Console.Write(fillWithSpace("functionMode (int): "));
			functionMode = int.Parse(getInput());

			Console.Write(fillWithSpace("Enter size for failureDataFilter: "));
			int sizefailureDataFilter = int.Parse(getInput());
			failureDataFilter = new KeyValue[sizefailureDataFilter];
			for (int i = 0; i < sizefailureDataFilter; i++)
			{
				failureDataFilter[i] = new KeyValue();

				Console.Write(fillWithSpace("failureDataFilter[" + i + "] .key (String): "));
				failureDataFilter[i].key = getInput();

				Console.Write(fillWithSpace("failureDataFilter[" + i + "] .value (String): "));
				failureDataFilter[i].value = getInput();
			}

			Console.Write(fillWithSpace("Enter size for failureDataResultKeys: "));
			int sizefailureDataResultKeys = int.Parse(getInput());
			failureDataResultKeys = new String[sizefailureDataResultKeys];
			for (int i = 0; i < sizefailureDataResultKeys; i++)
			{
				Console.Write(fillWithSpace("failureDataResultKeys[" + i + "] (String): "));
				failureDataResultKeys[i] = getInput();
			}

			// stationMode comes before functionMode in both the prompts and the call, so swapping
			// the prompts would swap the meanings sent.
			functionResult = imsapi.mdataGetFailureDefinition(sessionContext, stationNumber, stationMode, functionMode, failureDataFilter, failureDataResultKeys, out failureDataResultValues);

			if (functionResult != IMSApi.RC_OK)
			{
				printErrorText(functionResult);
			}
			else
			{
				Console.WriteLine();

				Console.WriteLine(fillWithSpace("result value: ") + "<" + functionResult + ">");

				// Values print in the order the API returned them, each wrapped in angle brackets.
				for (int i = 0; failureDataResultValues != null && i < failureDataResultValues.Length; i++)
				{
					Console.WriteLine(fillWithSpace("failureDataResultValues[" + i + "]: ") + "<" + failureDataResultValues[i] + ">");
				} 
			}
		}
	}
}
