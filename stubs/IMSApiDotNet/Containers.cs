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
}
