// Stand-in for the MES server: the crp group (routes and transport orders). A route is a row of crpRoute (ROUTE_NAME and
// its pairs) with rows of crpRouteSegment and crpRouteSegmentTransportOrder carrying the ROUTE_NAME; a transport order is a
// row of crpTransportOrder (TRANSPORT_ORDER_NUMBER and its pairs) with rows of crpProductionOrder, crpPickingItem and
// crpCommissionItem carrying the TRANSPORT_ORDER_NUMBER. Child rows are joined to their parents on the keys they share.
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>Checks that each pair of keys and values is a whole number of rows.</summary>
        private static bool WholeRows(params string[][] keysAndValues) {
            for (int i = 0; i < keysAndValues.Length; i += 2) {
                if (Rows(keysAndValues[i], keysAndValues[i + 1]) == null) return false;
            }
            return true;
        }

        /// <summary>Stores the route of the pairs (ROUTE_NAME) with its segments and their transport orders; one "0" a row.</summary>
        public int crpManageRoute(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] routeUploadKeyValues, string[] routeSegmentUploadKeys, string[] routeSegmentUploadValues, ref string[] routeSegmentUploadResult, string[] routeSegmentTransportOrderUploadKeys, string[] routeSegmentTransportOrderUploadValues, ref string[] routeSegmentTransportOrderUploadResult) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row route = Scope(routeUploadKeyValues);
            if (!route.ContainsKey("ROUTE_NAME")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            if (!WholeRows(routeSegmentUploadKeys, routeSegmentUploadValues, routeSegmentTransportOrderUploadKeys, routeSegmentTransportOrderUploadValues)) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Put("crpRoute", route, "ROUTE_NAME");
            Row scope = new Row { { "ROUTE_NAME", route["ROUTE_NAME"] } };
            Upload("crpRouteSegment", routeSegmentUploadKeys, routeSegmentUploadValues, scope, out routeSegmentUploadResult);
            Upload("crpRouteSegmentTransportOrder", routeSegmentTransportOrderUploadKeys, routeSegmentTransportOrderUploadValues, scope, out routeSegmentTransportOrderUploadResult);
            return End(OK);
        }

        public int crpGetRoute(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] routeFilter, string[] routeResultKeys, ref string[] routeResultValues, string[] routeSegmentResultKeys, ref string[] routeSegmentResultValues, string[] routeSegmentTransportOrderResultKeys, ref string[] routeSegmentTransportOrderResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> routes = Select("crpRoute", Pairs(routeFilter)).ToList();
            IEnumerable<Row> segments = Joined(routes, "crpRouteSegment");
            routeResultValues = Values(routes, routeResultKeys);
            routeSegmentResultValues = Values(segments, routeSegmentResultKeys);
            routeSegmentTransportOrderResultValues = Values(Joined(segments, "crpRouteSegmentTransportOrder"), routeSegmentTransportOrderResultKeys);
            return End(OK);
        }

        /// <summary>Adds or changes the production orders, picking items and commission items of a transport order; one "0" a row each.</summary>
        private void TransportOrderItems(Row order, string[][] keysAndValues, out string[] productionResult, out string[] pickingResult, out string[] commissionResult) {
            Row scope = new Row { { "TRANSPORT_ORDER_NUMBER", order["TRANSPORT_ORDER_NUMBER"] } };
            Upload("crpProductionOrder", keysAndValues[0], keysAndValues[1], scope, out productionResult);
            Upload("crpPickingItem", keysAndValues[2], keysAndValues[3], scope, out pickingResult);
            Upload("crpCommissionItem", keysAndValues[4], keysAndValues[5], scope, out commissionResult);
        }

        /// <summary>Creates the transport order of the pairs (a new TRANSPORT_ORDER_NUMBER) with its production orders, picking and commission items.</summary>
        public int crpCreateTransportOrder(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] transportOrderUploadKeyValues, string[] productionOrderUploadKeys, string[] productionOrderUploadValues, string[] pickingItemUploadKeys, string[] pickingItemUploadValues, string[] commissionItemUploadKeys, string[] commissionItemUploadValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row order = Scope(transportOrderUploadKeyValues);
            if (!order.ContainsKey("TRANSPORT_ORDER_NUMBER")) return End(Code(IMSApiDotNetErrors.MISSING_KEY));
            if (Find("crpTransportOrder", "TRANSPORT_ORDER_NUMBER", order["TRANSPORT_ORDER_NUMBER"]) != null) return End(Code(IMSApiDotNetErrors.VALUE_EXISTS));
            string[][] items = { productionOrderUploadKeys, productionOrderUploadValues, pickingItemUploadKeys, pickingItemUploadValues, commissionItemUploadKeys, commissionItemUploadValues };
            if (!WholeRows(items)) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Table("crpTransportOrder").Add(order);
            TransportOrderItems(order, items, out _, out _, out _);
            return End(OK);
        }

        /// <summary>Sets the pairs on the transport order that TRANSPORT_ORDER_NUMBER names, and adds or changes its items.</summary>
        public int crpChangeTransportOrder(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] transportOrderUploadKeyValues, string[] productionOrderUploadKeys, string[] productionOrderUploadValues, ref string[] productionOrderUploadResult, string[] pickingItemUploadKeys, string[] pickingItemUploadValues, ref string[] pickingItemUploadResult, string[] commissionItemUploadKeys, string[] commissionItemUploadValues, ref string[] commissionItemUploadResult) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            Row data = Scope(transportOrderUploadKeyValues);
            Row order = Find("crpTransportOrder", "TRANSPORT_ORDER_NUMBER", data.GetValueOrDefault("TRANSPORT_ORDER_NUMBER"));
            if (order == null) return End(Code(IMSApiDotNetErrors.OBJECT_NOT_FOUND));
            string[][] items = { productionOrderUploadKeys, productionOrderUploadValues, pickingItemUploadKeys, pickingItemUploadValues, commissionItemUploadKeys, commissionItemUploadValues };
            if (!WholeRows(items)) return End(Code(IMSApiDotNetErrors.KEY_VALUE_COUNT_MISMATCH));
            Assign(order, data);
            TransportOrderItems(order, items, out productionOrderUploadResult, out pickingItemUploadResult, out commissionItemUploadResult);
            return End(OK);
        }

        public int crpGetTransportOrder(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] transportOrderFilterKeyValues, string[] transportOrderResultKeys, ref string[] transportOrderResultValues, string[] productionOrderResultKeys, ref string[] productionOrderResultValues, string[] pickingItemResultKeys, ref string[] pickingItemResultValues, string[] commissionItemResultKeys, ref string[] commissionItemResultValues) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> orders = Select("crpTransportOrder", Pairs(transportOrderFilterKeyValues)).Select(order => new Row { { "TRANSPORT_ORDER_NUMBER", order["TRANSPORT_ORDER_NUMBER"] } }).ToList();
            transportOrderResultValues = Values(Select("crpTransportOrder", Pairs(transportOrderFilterKeyValues)), transportOrderResultKeys);
            productionOrderResultValues = Values(Joined(orders, "crpProductionOrder"), productionOrderResultKeys);
            pickingItemResultValues = Values(Joined(orders, "crpPickingItem"), pickingItemResultKeys);
            commissionItemResultValues = Values(Joined(orders, "crpCommissionItem"), commissionItemResultKeys);
            return End(OK);
        }
    }
}
