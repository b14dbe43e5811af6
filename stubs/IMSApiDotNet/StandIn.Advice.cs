// Stand-in for the MES server: the advice group (work advice shown at stations, and its confirmation).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        public int adviceGetAdvice(IMSApiSessionContextStruct sessionContext, string stationNumber, bool ignoreStationNumber, bool checkStationGroup, bool checkPartGroup, KeyValue[] adviceFilters, out Advice[] adviceArray) {
            adviceArray = null;
            int result = Begin(sessionContext, ignoreStationNumber ? null : stationNumber);
            if (result != OK) return End(result);
            string stationGroup = Find("station", "STATION_NUMBER", stationNumber)?.GetValueOrDefault("STATION_GROUP");
            IEnumerable<Row> rows = Select("advice", Pairs(adviceFilters)).Where(row => ignoreStationNumber
                || row.GetValueOrDefault("STATION_NUMBER") == stationNumber
                || (checkStationGroup && stationGroup != null && row.GetValueOrDefault("STATION_GROUP") == stationGroup));
            adviceArray = rows.Select(row => new Advice {
                id = int.Parse(row["ID"], CultureInfo.InvariantCulture),
                text = row.GetValueOrDefault("TEXT", ""),
                name = row.GetValueOrDefault("NAME", ""),
                mdaRootKey = long.Parse(row.GetValueOrDefault("MDA_ROOT_KEY", "0"), CultureInfo.InvariantCulture),
                adviceType = int.Parse(row.GetValueOrDefault("ADVICE_TYPE", "0"), CultureInfo.InvariantCulture),
            }).ToArray();
            return End(OK);
        }

        public int adviceConfirmAdvice(IMSApiSessionContextStruct sessionContext, string stationNumber, string userName, string password, int adviceId, int confirmationStatus, string[] adviceEditTextArray) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            if (Find("user", "USER_NAME", userName, "PASSWORD", password) == null) return End(Code(IMSApiDotNetErrors.LOGIN_FAILED));
            Row advice = Find("advice", "ID", adviceId.ToString(CultureInfo.InvariantCulture));
            if (advice == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            advice["CONFIRMATION_STATUS"] = confirmationStatus.ToString(CultureInfo.InvariantCulture);
            advice["CONFIRMED_BY"] = userName;
            advice["EDIT_TEXT"] = string.Join("\n", adviceEditTextArray ?? new string[0]);
            return End(OK);
        }
    }
}
