// Stand-in for the MES server: the aps group (planning). It reads work orders (with their work plan steps as details),
// stations, users as workers, user groups as worker groups, the equipment created through equCreateEquipment, and
// rows of apsOptimization (optimisation groups of parts) in the data file.
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>Each work order with each step of its part's work plan (the steps that match the filters given).</summary>
        private List<Row> WorkOrderDetails(params string[] stepFilters) {
            return Table("workOrder").SelectMany(workOrder => Select("workplan", Pairs("PART_NUMBER", workOrder.GetValueOrDefault("PART_NUMBER")).Concat(Pairs(stepFilters))).Select(step => Merged(step, workOrder))).ToList();
        }

        public int apsGetWorkorders(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkordersFilters, string[] apsGetWorkordersResultKeys, ref string[] apsGetWorkordersResultValues, ref bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "workOrder", apsGetWorkordersFilters, apsGetWorkordersResultKeys, out apsGetWorkordersResultValues, out hasMore));
        }

        public int apsGetWorkorderDetails(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkorderDetailsFilters, string[] apsGetWorkorderDetailResultKeys, ref string[] apsGetWorkorderDetailResultValues, ref bool hasMore) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            apsGetWorkorderDetailResultValues = Values(PagedRows(WorkOrderDetails(), apsGetWorkorderDetailsFilters, out hasMore), apsGetWorkorderDetailResultKeys);
            return End(OK);
        }

        /// <summary>The work order details that match the filters (MAX_ROWS limits them), and the optimisation groups of their parts that match the optimisation filters.</summary>
        public int apsGetWorkorderDetailsOptGroup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkorderDetailsOptGroupFilters, string[] apsGetWorkorderDetailsOptGroupResultKeys, ref string[] apsGetWorkorderDetailsOptGroupResultValues, KeyValue[] apsWorkorderOptimizationFilters, string[] apsWorkorderOptimizationResultDataKeys, ref string[] apsWorkorderOptimizationResultDataValues, ref bool hasMore) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> details = PagedRows(WorkOrderDetails(), apsGetWorkorderDetailsOptGroupFilters, out hasMore);
            apsGetWorkorderDetailsOptGroupResultValues = Values(details, apsGetWorkorderDetailsOptGroupResultKeys);
            HashSet<string> parts = new HashSet<string>(details.Select(row => row.GetValueOrDefault("PART_NUMBER")));
            apsWorkorderOptimizationResultDataValues = Values(Select("apsOptimization", Pairs(apsWorkorderOptimizationFilters)).Where(row => parts.Contains(row.GetValueOrDefault("PART_NUMBER"))), apsWorkorderOptimizationResultDataKeys);
            return End(OK);
        }

        public int apsGetStations(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetStationcFilters, string[] apsGetStationsResultKeys, ref string[] apsGetStationsResultValues, ref bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "station", apsGetStationcFilters, apsGetStationsResultKeys, out apsGetStationsResultValues, out hasMore));
        }

        public int apsGetWorkers(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkersFilters, string[] apsGetWorkersResultKeys, ref string[] apsGetWorkersResultValues, ref bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "user", apsGetWorkersFilters, apsGetWorkersResultKeys, out apsGetWorkersResultValues, out hasMore));
        }

        public int apsGetWorkergroups(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkergroupsFilters, string[] apsGetWorkergroupsResultKeys, ref string[] apsGetWorkergroupsResultValues, ref bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "userGroup", apsGetWorkergroupsFilters, apsGetWorkergroupsResultKeys, out apsGetWorkergroupsResultValues, out hasMore));
        }

        public int apsGetEquipments(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetEquipmentsFilters, string[] apsGetEquipmentsResultKeys, ref string[] apsGetEquipmentsResultValues, ref bool hasMore) {
            return End(PagedData(sessionContext, stationNumber, "equipment", apsGetEquipmentsFilters, apsGetEquipmentsResultKeys, out apsGetEquipmentsResultValues, out hasMore));
        }
    }
}
