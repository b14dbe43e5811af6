// Stand-in for the MES server: the reg group (sessions, users registered at a station as rows of stationUser, and the
// licence check, which always refuses).
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int regLogin(IMSApiSessionValidationStruct sessionValidation, out IMSApiSessionContextStruct sessionContext) {
            sessionContext = null;
            if (!initialized) return End(Code(IMSApiDotNetErrors.NOT_INITIALIZED));
            if (Find("station", "STATION_NUMBER", sessionValidation.stationNumber) == null) return End(Code(IMSApiDotNetErrors.UNKNOWN_STATION));
            Row user = Find("user", "USER_NAME", sessionValidation.user, "PASSWORD", sessionValidation.password);
            if (user == null) return End(Code(IMSApiDotNetErrors.LOGIN_FAILED));
            if (sessionValidation.registrationType != "S" && sessionValidation.registrationType != "U") return End(Code(IMSApiDotNetErrors.INVALID_REGISTRATION_TYPE));
            sessionContext = new IMSApiSessionContextStruct { sessionId = ++lastSessionId, locale = user.GetValueOrDefault("LOCALE", "") };
            sessions.Add(sessionContext.sessionId);
            return End(OK);
        }

        public int regLogout(IMSApiSessionContextStruct sessionContext) {
            int result = Begin(sessionContext);
            if (result == OK) sessions.Remove(sessionContext.sessionId);
            return End(result);
        }

        public int regRegisterUser(IMSApiSessionContextStruct sessionContext, string stationNumber, string userName, string password, string client) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("user", "USER_NAME", userName, "PASSWORD", password) == null) return End(Code(IMSApiDotNetErrors.LOGIN_FAILED));
            Table("stationUser").RemoveAll(row => row["STATION_NUMBER"] == stationNumber && row["USER_NAME"] == userName);
            Table("stationUser").Add(new Row { { "STATION_NUMBER", stationNumber }, { "USER_NAME", userName }, { "CLIENT", client } });
            return End(OK);
        }

        public int regUnregisterUser(IMSApiSessionContextStruct sessionContext, string stationNumber, string userName, string password, string client) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("user", "USER_NAME", userName, "PASSWORD", password) == null) return End(Code(IMSApiDotNetErrors.LOGIN_FAILED));
            if (Table("stationUser").RemoveAll(row => row["STATION_NUMBER"] == stationNumber && row["USER_NAME"] == userName) == 0) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            return End(OK);
        }

        /// <summary>The user registered last at the station, with the name and first name of the data file.</summary>
        public int regGetRegisteredUser(IMSApiSessionContextStruct sessionContext, string stationNumber, out string userName, out string name, out string firstname) {
            userName = name = firstname = null;
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row registered = Select("stationUser", Pairs("STATION_NUMBER", stationNumber)).LastOrDefault();
            if (registered == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            Row user = Find("user", "USER_NAME", registered["USER_NAME"]);
            userName = user["USER_NAME"];
            name = user.GetValueOrDefault("NAME", "");
            firstname = user.GetValueOrDefault("FIRSTNAME", "");
            return End(OK);
        }

        /// <summary>The licence server of this stand-in grants no licence: every check is refused.</summary>
        public int regCheckLicense(IMSApiSessionContextStruct sessionContext, string stationNumber, int licenseType, string[] licenseUploadKeys, string[] licenseUploadValues, ref string[] licenseResultValues) {
            return End(Code(IMSApiDotNetErrors.NO_LICENSE));
        }
    }
}
