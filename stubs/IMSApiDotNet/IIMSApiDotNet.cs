// Stand-in for the API library's interface: one method per call in the test client, in the form of that call.
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    public interface IIMSApiDotNet {
        int imsapiGetErrorText(IMSApiSessionContextStruct sessionContext, int resultValue, out string errorText);
        int imsapiGetLibraryVersion(out string version);
        int imsapiInit();
        int imsapiShutdown();
        int regLogin(IMSApiSessionValidationStruct sessionValidation, out IMSApiSessionContextStruct sessionContext);
        int regLogout(IMSApiSessionContextStruct sessionContext);
        int adviceGetAdvice(IMSApiSessionContextStruct sessionContext, string stationNumber, bool ignoreStationNumber, bool checkStationGroup, bool checkPartGroup, KeyValue[] adviceFilters, out Advice[] adviceArray);
        int adviceConfirmAdvice(IMSApiSessionContextStruct sessionContext, string stationNumber, string userName, string password, int adviceId, int confirmationStatus, string[] adviceEditTextArray);
        int attribCreateAttribute(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string attributeCode, string attributeDesc, string uniquenessType);
        int attribCheckAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, long bookDate, int allowOverWrite, string[] attributeUploadKeysArray, string[] attributeUploadValuesArray, out string[] attributeResultValuesArray);
        int attribAppendAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, long bookDate, int allowOverWrite, string[] attributeUploadKeysArray, string[] attributeUploadValuesArray, out string[] attributeResultValuesArray);
        int attribRemoveAttributeValue(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, string attributeCode, string attributeValueKey);
        int attribGetAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int objectType, string objectNumber, string objectDetail, string[] attributeCodeArray, int allMergeLevel, string[] attributeResultKeysArray, out string[] attributeResultValuesArray);
        int clientapiFindStation(IMSApiSessionContextStruct sessionContext, long id, ref string resultJson);
        int clientapiGetBooking(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson);
        int clientapiGetUser(IMSApiSessionContextStruct sessionContext, string filterJson, ref string resultJson);
    }
}
