/*
 * Interactive console harness for an IMSApi library. Main loads the library, prints its version,
 * initializes it, logs in once and then loops reading commands. Any text other than the keywords
 * quit, session and locale is resolved by dectectMethod to a static, parameterless method of
 * Testclient, which is then invoked by reflection. Each test_ method prompts for every argument,
 * calls the matching imsapi function with the active sessionContext, and prints either the results
 * or, for any return other than RC_OK, the error text via printErrorText. State shared through the
 * base class is the library handle imsapi, the initialized flag, the active sessionContext and the
 * allSessions map from session id to context, which login and logout keep in step.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using com.daltenor.mes.imsapi.domain.container;
namespace com.daltenor.mes.imsapi.client.dotnet{
	partial class Testclient : IMSApiDotNetTestclientBase{
		
		static void Main(string[] args){
			// Trace output goes to IMSApiDotNet.log in the working directory. AutoFlush pushes
			// each trace write to the file at once instead of leaving it in the writer's buffer.
			TraceListener traceListener = new TextWriterTraceListener("IMSApiDotNet.log");
			Trace.Listeners.Add(traceListener);
			Trace.AutoFlush = true;
			// The application id property is set ahead of loadLibrary, so it is already in place
			// when the library handle is created.
			IMSApiDotNetBase.setProperty("daltenor.appid", "IMSApiDotNetTestClient");
			imsapi = IMSApiDotNet.loadLibrary();
			Console.WriteLine();
			Console.WriteLine("-----");
			Console.WriteLine("calling imsapiGetLibraryVersion()");
			// The version is queried before imsapiInit. If that query fails, only the error text
			// is printed and start-up continues.
			test_imsapiGetLibraryVersion();
			Console.WriteLine();
			Console.WriteLine("-----");
			Console.WriteLine("calling imsapiInit()");
			test_imsapiInit();
			// initialized is set only by a successful test_imsapiInit. Without it the process
			// exits with code -1 before any login is tried.
			if(!initialized){
				Console.WriteLine();
				Console.WriteLine("Initialization of IMSApi failed. Exit TestClient");
				Environment.Exit(-1);
			}
			Console.WriteLine();
			Console.WriteLine("-----");
			Console.WriteLine("calling regLogin()");
			// Login is attempted exactly once here. If it fails, no session is active, but the
			// loop below still starts and shows the no-session prompt.
			test_regLogin();
			while(true){
				Console.WriteLine();
				Console.WriteLine("-----");
				// A session counts as active only when a context exists and its id is not 0.
				if(sessionContext != null && sessionContext.sessionId != 0){
					Console.WriteLine("Enter function name for session <" + sessionContext.sessionId + "> (or \"quit\" or \"session\" or \"locale\"):");
				} else {
					Console.WriteLine("Enter function or \"quit\" or \"session\" (No active session!):");
				}
				string input = getInput();
				// The keywords quit, session and locale are matched after trimming and ignoring
				// case; locale only while a session is active. Any other text goes to dectectMethod
				// exactly as it was typed.
				if(input.Trim().ToLower().Equals("quit")){
					Console.WriteLine();
					Console.WriteLine("-----");
					Console.WriteLine("calling imsapiShutdown()");
					// quit leaves the loop and ends Main even when the shutdown returns an error,
					// which is printed first.
					test_imsapiShutdown();
					break;
				} else if(input.Trim().ToLower().Equals("session")){
					Console.WriteLine();
					Console.WriteLine("-----");
					Console.WriteLine("Choose one of the following available sessions:");
					foreach(IMSApiSessionContextStruct isctstruct in allSessions.Values){
						Console.WriteLine(isctstruct.sessionId + " " + isctstruct.locale);
					}
					Console.WriteLine();
					Console.WriteLine("Enter the sessionId which should be the active one:");
					// With no stored sessions this loop never runs and control goes back to the
					// main prompt. Otherwise it repeats until an id present in allSessions is
					// typed, so the only way back to the main prompt is to choose a valid session.
					while(allSessions.Count > 0){
						input = getInput();
						try{
							// Text that is not a number raises FormatException, and a number too
							// large OverflowException; both are caught and treated as a wrong id,
							// so the operator is prompted again.
							if(allSessions.ContainsKey(Int64.Parse(input))){
								sessionContext = allSessions[Int64.Parse(input)];
								Console.WriteLine("session activated");
								Console.WriteLine(fillWithSpace("sessionId: ") + "<" + sessionContext.sessionId + ">");
								Console.WriteLine(fillWithSpace("locale: ") + "<" + sessionContext.locale + ">");
								break;
							}
						} catch(FormatException){} catch(OverflowException){}
						Console.WriteLine("Wrong sessionId. try again");
					}
				} else if(input.Trim().ToLower().Equals("locale") && sessionContext != null){
					Console.WriteLine();
					Console.WriteLine("-----");
					Console.WriteLine("Enter locale for active session. Actual locale is: " + sessionContext.locale);
					sessionContext.locale = getInput();
				} else {
					// dectectMethod returns null for text it cannot match. Invoke passes no target
					// and an empty argument list, so only static, parameterless methods can be run
					// this way.
					MethodInfo method = dectectMethod(typeof(Testclient), input);
					if(method == null){
						Console.WriteLine("Invalid method.");
					} else {
						// Substring(5) drops the first five characters, the length of the test_
						// prefix the shown methods carry; for example, test_regLogout is printed
						// as regLogout.
						Console.WriteLine("Call function: " + method.Name.Substring(5));
						// A mistyped number or boolean ends only this call, and the loop goes on.
						try{
							method.Invoke(null, new Object[]{});
						} catch(TargetInvocationException e) when (e.InnerException is FormatException || e.InnerException is OverflowException){
							Console.WriteLine();
							Console.WriteLine("Invalid input: " + e.InnerException.Message);
						}
					}
				}				
			}
		}

		/// <summary>
		/// Prints a failed call's return code together with its readable error text.
		/// </summary>
		public static void printErrorText(int resultValue){
			string errorText = null;
			// The text is looked up with the current sessionContext, which is null when no session
			// is active. If that lookup itself does not return RC_OK, a fixed message replaces the
			// text, but the original code is printed either way.
			int errorTextResult = imsapi.imsapiGetErrorText(sessionContext, resultValue, out errorText);
			Console.WriteLine();
			if(errorTextResult != IMSApi.RC_OK){
				errorText = "Unable to get errortext.";
			}
			Console.WriteLine(fillWithSpace("result value: ") + "<" + resultValue + ">");
			Console.WriteLine(fillWithSpace("errorText: ") + "<" + errorText + ">");
		}

		public static void test_imsapiGetLibraryVersion(){
			string version = null;
			int result = imsapi.imsapiGetLibraryVersion(out version);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(version);
			}
		}
		
		public static void test_imsapiInit(){
			int result = imsapi.imsapiInit();
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// Main reads this flag right after start-up to decide whether to continue.
				initialized = true;
			}
		}
		public static void test_imsapiShutdown(){
			int result = imsapi.imsapiShutdown();
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The flag is cleared only when shutdown succeeds.
				initialized = false;
			}
		}
		/// <summary>
		/// Reads the seven validation fields in a fixed order and opens a new session with them.
		/// </summary>
		public static void test_regLogin(){
			IMSApiSessionValidationStruct sessionValidation = new IMSApiSessionValidationStruct();
			IMSApiSessionContextStruct sessionContextNew = null;
			Console.Write(fillWithSpace("sessValData.stationNumber (String): "));
			sessionValidation.stationNumber = getInput();
			Console.Write(fillWithSpace("sessValData.stationPassword (String): "));
			// Both passwords are read through getInputNoEcho; all other fields use getInput.
			sessionValidation.stationPassword = getInputNoEcho();
			Console.Write(fillWithSpace("sessValData.user (String): "));
			sessionValidation.user = getInput();
			Console.Write(fillWithSpace("sessValData.password (String): "));
			sessionValidation.password = getInputNoEcho();
			Console.Write(fillWithSpace("sessValData.client (String): "));
			sessionValidation.client = getInput();
			Console.Write(fillWithSpace("sessValData.registrationType [S or U] (String): "));
			sessionValidation.registrationType = getInput();
			Console.Write(fillWithSpace("sessValData.systemIdentifier (String): "));
			sessionValidation.systemIdentifier = getInput();
			// On failure, the previously active session, if any, stays active and allSessions is
			// unchanged.
			int result = imsapi.regLogin(sessionValidation, out sessionContextNew);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
				return;
			} else {
				// The new session becomes the active one and is also stored under its id, so the
				// session command can switch back to it later.
				sessionContext = sessionContextNew;
				allSessions.Add(sessionContext.sessionId, sessionContext);
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				Console.WriteLine("new session established.");
				Console.WriteLine(fillWithSpace("sessionId: ") + "<" + sessionContext.sessionId + ">");
				Console.WriteLine(fillWithSpace("locale: ") + "<" + sessionContext.locale + ">");
			}			
		}
		public static void test_regLogout(){
			// Logout is sent for the active context. On failure, no local state changes.
			int result = imsapi.regLogout(sessionContext);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
				return;
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The id is removed before sessionContext is cleared, because the removal reads
				// the id from that context.
				allSessions.Remove(sessionContext.sessionId);
				sessionContext = null;
				if(allSessions.Count > 0){
					// The replacement is whichever context the Values enumeration yields first, so
					// the session that takes over depends on the collection's enumeration order.
					IEnumerator<IMSApiSessionContextStruct> enumerator = allSessions.Values.GetEnumerator();
					enumerator.MoveNext();
					sessionContext = enumerator.Current;
					Console.WriteLine("another session now active.");
					Console.WriteLine(fillWithSpace("sessionId: ") + "<" + sessionContext.sessionId + ">");
					Console.WriteLine(fillWithSpace("locale: ") + "<" + sessionContext.locale + ">");
				} else {
					Console.WriteLine(fillWithSpace("no session active now!"));
				}
			}
		}
		public static void test_adviceGetAdvice(){
			int result = 0;
			string stationNumber = "";
			bool ignoreStationNumber = false;
			bool checkStationGroup = false;
			bool checkPartGroup = false;
			KeyValue[] adviceFilters = null;
			Advice[] adviceArray = null;
			
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("ignoreStationNumber (bool): "));
			// Boolean.Parse accepts only true or false, in any case and with surrounding spaces.
			// Input such as yes or 1 throws FormatException, which Main catches and reports.
			ignoreStationNumber = Boolean.Parse(getInput());
			Console.Write(fillWithSpace("checkStationGroup (bool): "));
			checkStationGroup = Boolean.Parse(getInput());
			Console.Write(fillWithSpace("checkPartGroup (bool): "));
			checkPartGroup = Boolean.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for adviceFilters: "));
			// The size sets how many key/value pairs are prompted; for example, 2 asks for
			// adviceFilters[0] key and value, then adviceFilters[1]. A size of 0 sends an empty,
			// non-null array.
			int adviceFiltersLength = Int32.Parse(getInput());
			adviceFilters = new KeyValue[adviceFiltersLength];
			for(int i=0; i<adviceFiltersLength; i++){
				adviceFilters[i] = new KeyValue();
				Console.Write(fillWithSpace("adviceFilters[" + i + "] .key (String): "));
				adviceFilters[i].key = getInput();
				Console.Write(fillWithSpace("adviceFilters[" + i + "] .value (String): "));
				adviceFilters[i].value = getInput();
			}
			result = imsapi.adviceGetAdvice(sessionContext, stationNumber, ignoreStationNumber, checkStationGroup, checkPartGroup, adviceFilters, out adviceArray);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
				return;
			}
			Console.WriteLine();
			Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			// The null check lets a successful call that returns no array print only the result
			// value.
			for(int i=0; adviceArray != null && i<adviceArray.Length; i++){
				Console.WriteLine(fillWithSpace("adviceArray[" + i + "].id: ") + "<" + adviceArray[i].id + ">" );
				Console.WriteLine(fillWithSpace("adviceArray[" + i + "].text: ") + "<" + adviceArray[i].text + ">");
				Console.WriteLine(fillWithSpace("adviceArray[" + i + "].name: ") + "<" + adviceArray[i].name + ">");
				Console.WriteLine(fillWithSpace("adviceArray[" + i + "].mdaRootKey: ") + "<" + adviceArray[i].mdaRootKey + ">" );
				Console.WriteLine(fillWithSpace("adviceArray[" + i + "].adviceType: ") + "<" + adviceArray[i].adviceType + ">");
			}
		}
		/// <summary>
		/// Collects the confirmation fields, including an edit-text array of typed length, and
		/// sends them in one call.
		/// </summary>
		public static void test_adviceConfirmAdvice(){
			int result = 0;
			string stationNumber = "";
			string userName = "";
			string password = "";
			int adviceId = 0;
			int confirmationStatus = 0;
			string[] adviceEditTextArray = null;
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("userName (String): "));
			userName = getInput();
			Console.Write(fillWithSpace("password (String): "));
			// The password is read without echo, like the login passwords.
			password = getInputNoEcho();
			Console.Write(fillWithSpace("adviceId (int): "));
			adviceId = Int32.Parse(getInput());
			Console.Write(fillWithSpace("confirmationStatus (int): "));
			confirmationStatus = Int32.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for adviceEditTextArray: "));
			// A size of 0 sends an empty array; each entry after that is one typed line.
			int adviceEditTextArrayLength = Int32.Parse(getInput());
			adviceEditTextArray = new string[adviceEditTextArrayLength];
			for(int i=0; i<adviceEditTextArrayLength; i++){
				Console.Write(fillWithSpace("adviceEditTextArray[" + i + "] (String): "));
				adviceEditTextArray[i] = getInput();
			}
			result = imsapi.adviceConfirmAdvice(sessionContext, stationNumber, userName, password, adviceId, confirmationStatus, adviceEditTextArray);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}
		/// <summary>
		/// All five arguments are typed in; only objectType is parsed, so only that prompt can
		/// throw.
		/// </summary>
		public static void test_attribCreateAttribute(){
			int result = 0;
			string stationNumber = "";
			int objectType = 0;
			string attributeCode = "";
			string attributeDesc = "";
			string uniquenessType = "";
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("objectType (int): "));
			objectType = Int32.Parse(getInput());
			Console.Write(fillWithSpace("attributeCode (String): "));
			attributeCode = getInput();
			Console.Write(fillWithSpace("attributeDesc (String): "));
			attributeDesc = getInput();
			Console.Write(fillWithSpace("uniquenessType (String): "));
			uniquenessType = getInput();
			result = imsapi.attribCreateAttribute(sessionContext, stationNumber, objectType, attributeCode, attributeDesc, uniquenessType);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}
		public static void test_attribCheckAttributeValues(){
			int result = 0;
			string stationNumber = "";
			int objectType = 0;
			string objectNumber = "";
			string objectDetail = "";
			// bookDate is parsed as a 64-bit integer, so a value beyond Int64 range throws
			// OverflowException and ends the call in Main's handler.
			long bookDate = 0;
			int allowOverWrite = 0;
			string[] attributeUploadKeysArray = null;
			string[] attributeUploadValuesArray = null;
			string[] attributeResultValuesArray = null;
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("objectType (int): "));
			objectType = Int32.Parse(getInput());
			Console.Write(fillWithSpace("objectNumber (String): "));
			objectNumber = getInput();
			Console.Write(fillWithSpace("objectDetail (String): "));
			objectDetail = getInput();
			Console.Write(fillWithSpace("bookDate (long): "));
			bookDate = Int64.Parse(getInput());
			Console.Write(fillWithSpace("allowOverWrite (int): "));
			allowOverWrite = Int32.Parse(getInput());
			// Keys and values each get their own size prompt, and each array is sent at the length
			// typed for it; for example, sizes 2 and 1 send two keys and one value.
			Console.Write(fillWithSpace("Enter size for attributeUploadKeys: "));
			int attributeUploadKeysLength = Int32.Parse(getInput());
			attributeUploadKeysArray = new string[attributeUploadKeysLength];
			for(int i=0; i<attributeUploadKeysLength; i++){
				Console.Write(fillWithSpace("attributeUploadKeys[" + i + "] (String): "));
				attributeUploadKeysArray[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeUploadValues: "));
			int attributeUploadValuesLength = Int32.Parse(getInput());
			attributeUploadValuesArray = new string[attributeUploadValuesLength];
			for(int i=0; i<attributeUploadValuesLength; i++){
				Console.Write(fillWithSpace("attributeUploadValues[" + i + "] (String): "));
				attributeUploadValuesArray[i] = getInput();
			}
			// The service fills attributeResultValuesArray, which is printed one entry per line
			// only on RC_OK.
			result = imsapi.attribCheckAttributeValues(sessionContext, stationNumber, objectType, objectNumber, objectDetail, bookDate, allowOverWrite, attributeUploadKeysArray, attributeUploadValuesArray, out attributeResultValuesArray);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for(int i=0; attributeResultValuesArray != null && i<attributeResultValuesArray.Length; i++){
					Console.WriteLine(fillWithSpace("attributeResultValues[" + i + "]: ") + "<" + attributeResultValuesArray[i] + ">");
				}
			}
		}
		/// <summary>
		/// Prompts for the same fields in the same order as test_attribCheckAttributeValues and
		/// differs only in calling attribAppendAttributeValues.
		/// </summary>
		public static void test_attribAppendAttributeValues(){
			int result = 0;
			string stationNumber = "";
			int objectType = 0;
			string objectNumber = "";
			string objectDetail = "";
			long bookDate = 0;
			int allowOverWrite = 0;
			string[] attributeUploadKeysArray = null;
			string[] attributeUploadValuesArray = null;
			string[] attributeResultValuesArray = null;
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("objectType (int): "));
			objectType = Int32.Parse(getInput());
			Console.Write(fillWithSpace("objectNumber (String): "));
			objectNumber = getInput();
			Console.Write(fillWithSpace("objectDetail (String): "));
			objectDetail = getInput();
			Console.Write(fillWithSpace("bookDate (long): "));
			bookDate = Int64.Parse(getInput());
			Console.Write(fillWithSpace("allowOverWrite (int): "));
			allowOverWrite = Int32.Parse(getInput());
			Console.Write(fillWithSpace("Enter size for attributeUploadKeys: "));
			int attributeUploadKeysLength = Int32.Parse(getInput());
			attributeUploadKeysArray = new string[attributeUploadKeysLength];
			for(int i=0; i<attributeUploadKeysLength; i++){
				Console.Write(fillWithSpace("attributeUploadKeys[" + i + "] (String): "));
				attributeUploadKeysArray[i] = getInput();
			}
			Console.Write(fillWithSpace("Enter size for attributeUploadValues: "));
			int attributeUploadValuesLength = Int32.Parse(getInput());
			attributeUploadValuesArray = new string[attributeUploadValuesLength];
			for(int i=0; i<attributeUploadValuesLength; i++){
				Console.Write(fillWithSpace("attributeUploadValues[" + i + "] (String): "));
				attributeUploadValuesArray[i] = getInput();
			}
			result = imsapi.attribAppendAttributeValues(sessionContext, stationNumber, objectType, objectNumber, objectDetail, bookDate, allowOverWrite, attributeUploadKeysArray, attributeUploadValuesArray, out attributeResultValuesArray);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				for(int i=0; attributeResultValuesArray != null && i<attributeResultValuesArray.Length; i++){
					Console.WriteLine(fillWithSpace("attributeResultValues[" + i + "]: ") + "<" + attributeResultValuesArray[i] + ">");
				}
			}
		}
		/// <summary>
		/// Removes the value stored under attributeValueKey for one attribute code on the given
		/// object; every field except objectType is passed as typed.
		/// </summary>
		public static void test_attribRemoveAttributeValue(){
			int result = 0;
			string stationNumber = "";
			int objectType = 0;
			string objectNumber = "";
			string objectDetail = "";
			string attributeCode = "";
			string attributeValueKey = "";
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("objectType (int): "));
			objectType = Int32.Parse(getInput());
			Console.Write(fillWithSpace("objectNumber (String): "));
			objectNumber = getInput();
			Console.Write(fillWithSpace("objectDetail (String): "));
			objectDetail = getInput();
			Console.Write(fillWithSpace("attributeCode (String): "));
			attributeCode = getInput();
			Console.Write(fillWithSpace("attributeValueKey (String): "));
			attributeValueKey = getInput();
			result = imsapi.attribRemoveAttributeValue(sessionContext, stationNumber, objectType, objectNumber, objectDetail, attributeCode, attributeValueKey);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
			}
		}
		/// <summary>
		/// Reads the object fields, the attribute codes to query, allMergeLevel and the result
		/// keys, then prints the returned values.
		/// </summary>
		public static void test_attribGetAttributeValues(){
			int result = 0;
			string stationNumber = "";
			int objectType = 0;
			string objectNumber = "";
			string objectDetail = "";
			string[] attributeCodeArray = null;
			int allMergeLevel = 0;
			string[] attributeResultKeysArray = null;
			string[] attributeResultValuesArray = null;
			Console.Write(fillWithSpace("stationNumber (String): "));
			stationNumber = getInput();
			Console.Write(fillWithSpace("objectType (int): "));
			objectType = Int32.Parse(getInput());
			Console.Write(fillWithSpace("objectNumber (String): "));
			objectNumber = getInput();
			Console.Write(fillWithSpace("objectDetail (String): "));
			objectDetail = getInput();
			Console.Write(fillWithSpace("Enter size for attributeCodeArray: "));
			int attributeCodeArrayLength = Int32.Parse(getInput());
			attributeCodeArray = new string[attributeCodeArrayLength];
			for(int i=0; i<attributeCodeArrayLength; i++){
				Console.Write(fillWithSpace("attributeCodeArray[" + i + "] (String): "));
				attributeCodeArray[i] = getInput();
			}
			Console.Write(fillWithSpace("allMergeLevel (int): "));
			allMergeLevel = Int32.Parse(getInput());
			// Unlike in the upload methods, the result keys here are typed in and sent as input;
			// only the values come back through the out parameter.
			Console.Write(fillWithSpace("Enter size for attributeResultKeys: "));
			int attributeResultKeysLength = Int32.Parse(getInput());
			attributeResultKeysArray = new string[attributeResultKeysLength];
			for(int i=0; i<attributeResultKeysLength; i++){
				Console.Write(fillWithSpace("attributeResultKeys[" + i + "] (String): "));
				attributeResultKeysArray[i] = getInput();
			}
			result = imsapi.attribGetAttributeValues(sessionContext, stationNumber, objectType, objectNumber, objectDetail, attributeCodeArray, allMergeLevel, attributeResultKeysArray, out attributeResultValuesArray);
			if(result != IMSApi.RC_OK){
				printErrorText(result);
			} else {
				Console.WriteLine();
				Console.WriteLine(fillWithSpace("result value: ") + "<" + result + ">");
				// The values are printed by position, with no pairing shown against the entered
				// keys.
				for(int i=0; attributeResultValuesArray != null && i<attributeResultValuesArray.Length; i++){
					Console.WriteLine(fillWithSpace("attributeResultValues[" + i + "]: ") + "<" + attributeResultValuesArray[i] + ">");
				}
			}
		}
	}
}
