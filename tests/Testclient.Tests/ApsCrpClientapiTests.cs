/*
 * Exercises planning reads (aps), route and transport order storage (crp), and JSON site, cell,
 * machine group and station calls. Each test sends one script through Run and then checks Output
 * with carriage returns removed. The expectations rely on data the scripts do not create, such as
 * WO-100, WO-200, station 2000 and user supervisor, which must already be reachable after LOGIN.
 * Paged reads print hasMore after their rows, so each expectation pins both the rows and the
 * paging flag.
 */
using Xunit;
using static Testclient.Tests.ProgramRunner;

namespace Testclient.Tests {
    public class ApsCrpClientapiTests {
        [Fact]
        public void PlanningDataIsReadWithFiltersAndPages() {
            // WO-300 for P-200 and equipment E1 of type STENCIL are created first so that the
            // later reads can include them. Filters are a count followed by name/value pairs, and
            // result keys are a count followed by names. MAX_ROWS 2 cuts the first read to two of
            // the three work orders. The last call asks for the unknown station 9999.
            Result run = Run(LOGIN
                + "mdataCreateWorkorder\n1000\n2\nWORK_ORDER_NUMBER\nWO-300\nPART_NUMBER\nP-200\n0\n"
                + "equCreateEquipment\n1000\n2\nEQUIPMENT_NUMBER\nEQUIPMENT_TYPE\n2\nE1\nSTENCIL\n"
                + "apsGetWorkorders\n1000\n1\nMAX_ROWS\n2\n1\nWORK_ORDER_NUMBER\n"
                + "apsGetWorkorders\n1000\n1\nPART_NUMBER\nP-200\n1\nWORK_ORDER_NUMBER\n"
                + "apsGetWorkorderDetails\n1000\n2\nSTATION_NUMBER\n1001\nMAX_ROWS\n1\n2\nWORK_ORDER_NUMBER\nWORKSTEP\n"
                + "apsGetWorkorderDetailsOptGroup\n1000\n2\nWORKSTEP\n20\nMAX_ROWS\n1\n1\nWORK_ORDER_NUMBER\n0\n1\nOPT_GROUP\n"
                + "apsGetStations\n1000\n1\nSTATION_GROUP\nTEST\n1\nSTATION_NUMBER\n"
                + "apsGetWorkers\n1000\n1\nUSER_GROUP\nQUALITY\n1\nUSER_NAME\n"
                + "apsGetWorkergroups\n1000\n0\n1\nUSER_GROUP\n"
                + "apsGetEquipments\n1000\n0\n1\nEQUIPMENT_TYPE\n"
                + "apsGetStations\n9999\n0\n0\nquit\n");
            string output = run.Output.Replace("\r", "");
            // Two rows returned with hasMore True shows that MAX_ROWS stopped the read before
            // WO-300.
            Assert.Contains("apsGetWorkordersResultValues[0]: <WO-100>\napsGetWorkordersResultValues[1]: <WO-200>\nhasMore: <True>", output);
            // Filtering by P-200 returns the pre-existing WO-200 and the newly created WO-300, and
            // hasMore is False because nothing was cut off.
            Assert.Contains("apsGetWorkordersResultValues[0]: <WO-200>\napsGetWorkordersResultValues[1]: <WO-300>\nhasMore: <False>", output);
            // STATION_NUMBER 1001 with MAX_ROWS 1 returns the single row WO-200 / 10, and hasMore
            // True shows further detail rows exist.
            Assert.Contains("apsGetWorkorderDetailResultValues[0]: <WO-200>\napsGetWorkorderDetailResultValues[1]: <10>\nhasMore: <True>", output);
            // The optimisation group values are printed under their own array name right after the
            // single work order row.
            Assert.Contains("apsGetWorkorderDetailsOptGroupResultValues[0]: <WO-100>\napsWorkorderOptimizationResultDataValues[0]: <SMT-A>\nhasMore: <False>", output);
            Assert.Contains("apsGetStationsResultValues[0]: <2000>\nhasMore: <False>", output);
            Assert.Contains("apsGetWorkersResultValues[0]: <supervisor>\nhasMore: <False>", output);
            // Worker groups are read unfiltered (count 0), so both groups appear, in the order
            // PRODUCTION, QUALITY.
            Assert.Contains("apsGetWorkergroupsResultValues[0]: <PRODUCTION>\napsGetWorkergroupsResultValues[1]: <QUALITY>\nhasMore: <False>", output);
            Assert.Contains("apsGetEquipmentsResultValues[0]: <STENCIL>\nhasMore: <False>", output);
            Assert.Contains("errorText: <The station is unknown.>", output);
        }

        [Fact]
        public void RouteIsStoredWithSegmentsAndTheirTransportOrders() {
            // The first crpManageRoute stores route R1 with description Main. It adds two segments
            // given as 4 flattened SEGMENT_NO/FROM_STATION values (1 at 1000, 2 at 2000) and one
            // transport order TO-1 on segment 2. The second call passes only ROUTE_DESC and no
            // ROUTE_NAME, so it must fail with the missing-key text. crpGetRoute then reads all
            // three levels of R1.
            Result run = Run(LOGIN
                + "crpManageRoute\n1000\n2\nROUTE_NAME\nR1\nROUTE_DESC\nMain\n2\nSEGMENT_NO\nFROM_STATION\n4\n1\n1000\n2\n2000\n2\nSEGMENT_NO\nTRANSPORT_ORDER_NUMBER\n2\n2\nTO-1\n"
                + "crpManageRoute\n1000\n1\nROUTE_DESC\nNo name\n0\n0\n0\n0\n"
                + "crpGetRoute\n1000\n1\nROUTE_NAME\nR1\n1\nROUTE_DESC\n2\nSEGMENT_NO\nFROM_STATION\n2\nSEGMENT_NO\nTRANSPORT_ORDER_NUMBER\nquit\n");
            string output = run.Output.Replace("\r", "");
            // The upload result arrays hold one code per uploaded row: two segments and one
            // transport order, each 0.
            Assert.Contains("routeSegmentUploadResult[0]: <0>\nrouteSegmentUploadResult[1]: <0>\nrouteSegmentTransportOrderUploadResult[0]: <0>\n", output);
            Assert.Contains("errorText: <A required key is missing.>", output);
            // The description is still Main, which proves the failed second call changed nothing.
            Assert.Contains("routeResultValues[0]: <Main>\nrouteSegmentResultValues[0]: <1>\nrouteSegmentResultValues[1]: <1000>\nrouteSegmentResultValues[2]: <2>\nrouteSegmentResultValues[3]: <2000>\n"
                + "routeSegmentTransportOrderResultValues[0]: <2>\nrouteSegmentTransportOrderResultValues[1]: <TO-1>\n\n", output);
        }

        [Fact]
        public void TransportOrderIsCreatedChangedAndReadOnAllFourLevels() {
            // TO-1 is created with one work order, one picking row (C-100, quantity 100) and
            // target LINE-1. Creating TO-1 again must be refused. The change sets STATE to MOVING
            // and uploads two picking rows, C-100 80 and C-200 20. Changing the unknown TO-9 gives
            // the missing-object text. The final read asks for one key on each of the four levels.
            Result run = Run(LOGIN
                + "crpCreateTransportOrder\n1000\n1\nTRANSPORT_ORDER_NUMBER\nTO-1\n1\nWORK_ORDER_NUMBER\n1\nWO-100\n2\nPART_NUMBER\nQUANTITY\n2\nC-100\n100\n1\nTARGET\n1\nLINE-1\n"
                + "crpCreateTransportOrder\n1000\n1\nTRANSPORT_ORDER_NUMBER\nTO-1\n0\n0\n0\n0\n0\n0\n"
                + "crpChangeTransportOrder\n1000\n2\nTRANSPORT_ORDER_NUMBER\nTO-1\nSTATE\nMOVING\n0\n0\n2\nPART_NUMBER\nQUANTITY\n4\nC-100\n80\nC-200\n20\n0\n0\n"
                + "crpChangeTransportOrder\n1000\n1\nTRANSPORT_ORDER_NUMBER\nTO-9\n0\n0\n0\n0\n0\n0\n"
                + "crpGetTransportOrder\n1000\n1\nTRANSPORT_ORDER_NUMBER\nTO-1\n1\nSTATE\n1\nWORK_ORDER_NUMBER\n2\nPART_NUMBER\nQUANTITY\n1\nTARGET\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("errorText: <The value exists and may not be overwritten.>", output);
            Assert.Contains("pickingItemUploadResult[0]: <0>\npickingItemUploadResult[1]: <0>\n", output);
            Assert.Contains("errorText: <The object does not exist.>", output);
            // C-100 shows 80, not 100, so the change replaced the original picking quantity
            // instead of adding a row.
            Assert.Contains("transportOrderResultValues[0]: <MOVING>\nproductionOrderResultValues[0]: <WO-100>\npickingItemResultValues[0]: <C-100>\npickingItemResultValues[1]: <80>\n"
                + "pickingItemResultValues[2]: <C-200>\npickingItemResultValues[3]: <20>\ncommissionItemResultValues[0]: <LINE-1>\n\n", output);
        }

        [Fact]
        public void SitesAreCreatedFoundUpdatedWithHistoryAndCellsMachineGroupsAndStationsRead() {
            // A site is created and receives id 2. Sending the array [1,2] where an object is
            // expected gives invalid JSON. Site 2 is updated with the change comment moved. The
            // three calls that use id 9 (the site update and both machine group calls) each give
            // the missing-object text. The find calls print a single object, and the get calls
            // print an array.
            Result run = Run(LOGIN
                + "clientapiCreateSite\n{\"name\":\"Plant South\",\"description\":\"New\"}\n"
                + "clientapiCreateSite\n[1,2]\n"
                + "clientapiUpdateSite\n{\"id\":2,\"description\":\"Second plant\",\"code\":\"007\",\"open\":true}\nmoved\n"
                + "clientapiUpdateSite\n{\"id\":9,\"description\":\"x\"}\nnone\n"
                + "clientapiFindSite\n2\n"
                + "clientapiGetSite\n{\"name\":\"Plant South\"}\n"
                + "clientapiGetSiteHistory\n{\"siteId\":2}\n"
                + "clientapiFindCell\n1\n"
                + "clientapiGetCell\n{\"name\":\"Test cell\"}\n"
                + "clientapiGetMachineGroup\n2\n"
                + "clientapiGetMachineGroup\n9\n"
                + "clientapiFindMachineGroup\n1\n"
                + "clientapiFindMachineGroup\n9\n"
                + "clientapiGetStation\n{\"number\":2000}\nquit\n");
            string output = run.Output.Replace("\r", "");
            Assert.Contains("resultJson: <{\"name\":\"Plant South\",\"description\":\"New\",\"id\":2}>", output);
            Assert.Contains("errorText: <The JSON text is invalid.>", output);
            // The update keeps name, replaces description and adds code and open, so unmentioned
            // properties survive.
            Assert.Contains("resultJson: <{\"name\":\"Plant South\",\"description\":\"Second plant\",\"id\":2,\"code\":\"007\",\"open\":true}>", output);
            Assert.Contains("resultJson: <[{\"name\":\"Plant South\",\"description\":\"Second plant\",\"id\":2,\"code\":\"007\",\"open\":true}]>", output);
            // The history entry records the comment and the changed property names, comma-joined
            // in the order they were sent.
            Assert.Contains("resultJson: <[{\"id\":1,\"siteId\":2,\"changeComment\":\"moved\",\"changedProperties\":\"description,code,open\"}]>", output);
            Assert.Contains("resultJson: <{\"id\":1,\"name\":\"SMT cell\",\"siteId\":1}>", output);
            Assert.Contains("resultJson: <[{\"id\":2,\"name\":\"Test cell\",\"siteId\":1}]>", output);
            Assert.Contains("resultJson: <[{\"id\":2,\"name\":\"Testers\",\"cellId\":2}]>", output);
            Assert.Contains("resultJson: <{\"id\":1,\"name\":\"Placers\",\"cellId\":1}>", output);
            Assert.Contains("resultJson: <[{\"id\":2,\"number\":2000,\"description\":\"Final test\",\"cellId\":2}]>", output);
            // Exactly three missing-object errors are expected, one for each use of id 9 in the
            // script.
            Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(output, "errorText: <The object does not exist.>").Count);
        }
    }
}
