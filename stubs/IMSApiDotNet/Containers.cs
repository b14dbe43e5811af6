// Stand-in for the API library's container classes: only the fields that the test client reads or sets.
namespace com.daltenor.mes.imsapi.domain.container {
    public class IMSApiSessionContextStruct {
        public long sessionId;
        public string locale;
    }

    public class IMSApiSessionValidationStruct {
        public string stationNumber;
        public string stationPassword;
        public string user;
        public string password;
        public string client;
        public string registrationType;
        public string systemIdentifier;
    }

    public class KeyValue {
        public string key;
        public string value;
    }

    public class Advice {
        public int id;
        public string text;
        public string name;
        public long mdaRootKey;
        public int adviceType;
    }

    public class RuleResult {
        public string ruleResult;
        public int prio;
    }

    public class ImsApiGroupStruct {
        public string groupName;
        public string groupDescr;
    }

    public class ImsApiFunctionStruct {
        public string functionName;
        public string functionDescr;
        public string groupName;
        public string sinceVersion;
    }

    public class ImsApiParameterStruct {
        public string paramName;
        public string paramDescr;
        public string dataType;
        public string conditionParamName;
        public bool hasKeys;
        public string keyParamName;
        public string direction;
    }

    public class ImsApiParamConditionStruct {
        public string conditionValue;
        public string conditionDescr;
        public string sinceVersion;
    }

    public class ImsApiKeyStruct {
        public string keyName;
        public string keyDescr;
        public string dataType;
        public string sinceVersion;
        public bool isRequired;
    }

    public class MdcLog {
        public long startDate;
        public long endDate;
        public string subject;
        public string txt;
    }

    public class AttributeInfo {
        public string attributeCode;
        public string attributeValue;
    }

    public class CheckSetupData {
        public string partNumber;
        public string parentPartNumber;
        public string compName;
        public string materialBinNumber;
        public double materialBinQtyActual;
        public string materialBinState;
        public long expirationDate;
        public string setupPosition;
        public long setupStartDate;
        public int setupPositionActive;
        public string machineGroup;
        public int returnCode;
    }

    public class ResultData {
        public string name;
        public string value;
        public int failCode;
    }

    public class StringStruct {
        public string value;
    }

    public class SmtSerialNo {
        public string serialNumber;
        public int serialNumberPosition;
        public int serialNumberState;
        public int validationFlag;
        public int processFlag;
    }

    public class SmtEvent {
        public int eventId;
        public long eventDate;
        public int validationFlag;
        public int processFlag;
        public string position;
        public string feederBank;
        public string feederId;
        public int placementId;
        public int qtyRemain;
        public int qtyPlaced;
        public int qtyWasted;
        public bool createMaterialBin;
        public double quantity;
        public string dateCode;
        public string materialBinNumber;
        public string partNumber;
        public string supplier;
        public string lotNumber;
        public string parentPartNumber;
    }

    public class SmtPlacement {
        public int placementId;
        public string xPosition;
        public string yPosition;
        public string compName;
        public int panelPosition;
    }

    public class SerialNumberData {
        public string serialNumber;
        public string serialNumberPos;
        public string serialNumberOld;
    }

    public class SwitchSerialNumberData {
        public int index;
        public string serialNumberNew;
        public string serialNumberPos;
        public string serialNumberAct;
        public int returnCode;
    }

    public class SerialNumberStateData {
        public string serialNumberSlave;
        public string serialNumberSlavePos;
        public int state;
    }
}
