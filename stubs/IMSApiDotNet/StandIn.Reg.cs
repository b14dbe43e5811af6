// Stand-in for the MES server: the reg group (sessions).
using System.Collections.Generic;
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
    }
}
