// Stand-in for the API library that can't be had here: its entry points, base class, error codes and namespaces.
global using Row = System.Collections.Generic.Dictionary<string, string>;
using System.Collections.Generic;

namespace com.daltenor.mes.imsapi.client.dotnet {
    /// <summary>Loads the library; here it returns a new in-memory stand-in MES.</summary>
    public class IMSApiDotNet {
        public static IIMSApiDotNet loadLibrary() {
            return new StandIn();
        }
    }

    public class IMSApiDotNetBase {
        internal static readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public static void setProperty(string key, string value) {
            properties[key] = value;
        }
    }

    /// <summary>The result codes; each has one text in StandIn.errorTexts.</summary>
    public enum IMSApiDotNetErrors {
        NO_ERRORS = 0,
        NOT_INITIALIZED = -1,
        DATA_FILE_ERROR = -2,
        INVALID_SESSION = -3,
        UNKNOWN_STATION = -4,
        LOGIN_FAILED = -5,
        INVALID_REGISTRATION_TYPE = -6,
        UNKNOWN_ERROR_CODE = -7,
        KEY_VALUE_COUNT_MISMATCH = -8,
        OBJECT_NOT_FOUND = -9,
        INVALID_JSON = -10,
        ATTRIBUTE_NOT_DEFINED = -11,
        VALUE_EXISTS = -12,
        VALUE_MISMATCH = -13,
        BATCH_COMPLETE = -14,
        QUANTITY_EXCEEDED = -15,
        UNKNOWN_COLUMN = -16,
        FORMULA_ERROR = -17,
        WRONG_ARGUMENT_COUNT = -18,
        NO_FREE_EXTERNAL_DATA = -19,
        EQUIPMENT_MISSING = -20,
        MISSING_KEY = -21,
        INVALID_DATE_RANGE = -22,
        NO_LICENSE = -23,
        PART_NOT_SET_UP = -24,
        LOT_NOT_ACTIVE = -25,
        WRONG_LOT_STATE = -26,
        QUANTITY_NOT_REACHED = -27,
        PART_NOT_MERGED = -28,
        TOO_FEW_VALUES = -29,
        SKILL_MISSING = -30,
        WRONG_STATE = -31,
    }
}

namespace com.daltenor.mes.imsapi.domain.container {
    public class IMSApi {
        public const int RC_OK = 0;
    }
}

namespace com.daltenor.mes.imsapi.domain.constants {
    public class Constants {
        public const int RESULT_OK = 0;
    }
}

// Namespaces named only by using lines; a namespace needs one type to exist for the compiler.
namespace IMSApiDotNet { internal class Namespace { } }
namespace com.daltenor.mes.imsapi.@base.definition { internal class Namespace { } }
namespace com.daltenor.mes.imsapi.domain.container.component { internal class Namespace { } }
namespace com.daltenor.mes.imsapi.domain.exceptions { internal class Namespace { } }
namespace com.daltenor.mes.imsapi.domain.service { internal class Namespace { } }
namespace com.daltenor.mes.imsapi.domain.wrapper { internal class Namespace { } }
namespace com.daltenor.mes.imsapi.exceptions { internal class Namespace { } }
namespace com.daltenor.mes.imsapi.util { internal class Namespace { } }
