// Stand-in for the MES server: the aps group (planning). It reads work orders (with their work plan steps as details),
// stations, users as workers, user groups as worker groups, the equipment created through equCreateEquipment, and
// rows of apsOptimization (optimisation groups of parts) in the data file.
using System.Collections.Generic;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet {
    internal partial class StandIn {
        /// <summary>A paged getter over rows; hasMore tells whether a MAX_ROWS filter cut them.</summary>
        private int Planning(IMSApiSessionContextStruct sessionContext, string stationNumber, string table, KeyValue[] filters, string[] resultKeys, ref string[] resultValues, ref bool hasMore) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return result;
            resultValues = Values(PagedRows(table, filters, out bool more), resultKeys);
            hasMore = more;
            return OK;
        }

        /// <summary>Each work order with each step of its part's work plan.</summary>
        private List<Row> WorkOrderDetails() {
            return Table("workOrder").SelectMany(workOrder => Select("workplan", Pairs("PART_NUMBER", workOrder.GetValueOrDefault("PART_NUMBER"))).Select(step => {
                Row row = new Row(step);
                foreach (KeyValuePair<string, string> field in workOrder) row[field.Key] = field.Value;
                return row;
            })).ToList();
        }

        public int apsGetWorkorders(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkordersFilters, string[] apsGetWorkordersResultKeys, ref string[] apsGetWorkordersResultValues, ref bool hasMore) {
            return End(Planning(sessionContext, stationNumber, "workOrder", apsGetWorkordersFilters, apsGetWorkordersResultKeys, ref apsGetWorkordersResultValues, ref hasMore));
        }

        public int apsGetWorkorderDetails(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkorderDetailsFilters, string[] apsGetWorkorderDetailResultKeys, ref string[] apsGetWorkorderDetailResultValues, ref bool hasMore) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            apsGetWorkorderDetailResultValues = Values(WorkOrderDetails().Where(row => Matches(row, Pairs(apsGetWorkorderDetailsFilters))), apsGetWorkorderDetailResultKeys);
            hasMore = false;
            return End(OK);
        }

        /// <summary>The work order details that match the filters, and the optimisation groups of their parts that match the optimisation filters.</summary>
        public int apsGetWorkorderDetailsOptGroup(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkorderDetailsOptGroupFilters, string[] apsGetWorkorderDetailsOptGroupResultKeys, ref string[] apsGetWorkorderDetailsOptGroupResultValues, KeyValue[] apsWorkorderOptimizationFilters, string[] apsWorkorderOptimizationResultDataKeys, ref string[] apsWorkorderOptimizationResultDataValues, ref bool hasMore) {
            int result = Begin(sessionContext, stationNumber);
            if (result != OK) return End(result);
            List<Row> details = WorkOrderDetails().Where(row => Matches(row, Pairs(apsGetWorkorderDetailsOptGroupFilters))).ToList();
            apsGetWorkorderDetailsOptGroupResultValues = Values(details, apsGetWorkorderDetailsOptGroupResultKeys);
            HashSet<string> parts = new HashSet<string>(details.Select(row => row.GetValueOrDefault("PART_NUMBER")));
            apsWorkorderOptimizationResultDataValues = Values(Select("apsOptimization", Pairs(apsWorkorderOptimizationFilters)).Where(row => parts.Contains(row.GetValueOrDefault("PART_NUMBER"))), apsWorkorderOptimizationResultDataKeys);
            hasMore = false;
            return End(OK);
        }

        public int apsGetStations(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetStationcFilters, string[] apsGetStationsResultKeys, ref string[] apsGetStationsResultValues, ref bool hasMore) {
            return End(Planning(sessionContext, stationNumber, "station", apsGetStationcFilters, apsGetStationsResultKeys, ref apsGetStationsResultValues, ref hasMore));
        }

        public int apsGetWorkers(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkersFilters, string[] apsGetWorkersResultKeys, ref string[] apsGetWorkersResultValues, ref bool hasMore) {
            return End(Planning(sessionContext, stationNumber, "user", apsGetWorkersFilters, apsGetWorkersResultKeys, ref apsGetWorkersResultValues, ref hasMore));
        }

        public int apsGetWorkergroups(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetWorkergroupsFilters, string[] apsGetWorkergroupsResultKeys, ref string[] apsGetWorkergroupsResultValues, ref bool hasMore) {
            return End(Planning(sessionContext, stationNumber, "userGroup", apsGetWorkergroupsFilters, apsGetWorkergroupsResultKeys, ref apsGetWorkergroupsResultValues, ref hasMore));
        }

        public int apsGetEquipments(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] apsGetEquipmentsFilters, string[] apsGetEquipmentsResultKeys, ref string[] apsGetEquipmentsResultValues, ref bool hasMore) {
            return End(Planning(sessionContext, stationNumber, "equipment", apsGetEquipmentsFilters, apsGetEquipmentsResultKeys, ref apsGetEquipmentsResultValues, ref hasMore));
        }
    }
}
