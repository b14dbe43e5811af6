// Stand-in for the MES server: the imsapi group (version, start, shutdown, error texts).
using System;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int imsapiGetLibraryVersion(out string version) {
            version = "IMSApiDotNet stand-in " + typeof(StandIn).Assembly.GetName().Version;
            return End(OK);
        }

        public int imsapiInit() {
            int result = LoadData();
            initialized = result == OK;
            return End(result);
        }

        public int imsapiShutdown() {
            if (!initialized) return End(Code(IMSApiDotNetErrors.NOT_INITIALIZED));
            initialized = false;
            sessions.Clear();
            return End(OK);
        }

        public int imsapiGetErrorText(IMSApiSessionContextStruct sessionContext, int resultValue, out string errorText) {
            errorText = null;
            if (!Enum.IsDefined(typeof(IMSApiDotNetErrors), resultValue)) return End(Code(IMSApiDotNetErrors.UNKNOWN_ERROR_CODE));
            errorText = errorTexts[(IMSApiDotNetErrors)resultValue];
            return End(OK);
        }
    }
}
