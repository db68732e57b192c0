/*
 * Adds one intermediate floor slab to the active part and, when a level exists above it, cuts a
 * hole through the slab at every pillar position. The slab is a CEILING_THIKNESS-thick square
 * raised to the top of the given level; each hole is made by extruding a tall pillar-sized box and
 * subtracting it from the slab with a combine cut. Bodies are always fetched as the newest entry
 * of the part's SurfaceBodies, so the slab and each cutter must be the last body created before
 * they are read.
 */
using System;
using Inventor;
using InventorGenerator;
using InventorGenerator.Inv;
using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
    class CeilingCreator
    {
        private BuildingSpecificaton buildingSpecificaton;
        private int floor;

        public CeilingCreator(BuildingSpecificaton buildingSpecificaton, int floor)
        {
            this.buildingSpecificaton = buildingSpecificaton;
            this.floor = floor;
        }

        public void Create()
        {
            // Slab bottom sits on top of level floor: 270 per level plus 12 per ceiling below, so
            // floor = 2 gives 540 + 12 = 552.
            double height = BuildingConst.PILLAR_HEIGHT * floor
                            + ((floor - 1) * BuildingConst.CEILING_THIKNESS);

            int pillar_width = buildingSpecificaton.pillarWidth;

            // Footprint spans outer pillar face to outer pillar face: size 3, pillar 25 gives 325
            // * 3 + 25 = 1000.
            int width = (BuildingConst.PILLAR_DISTANCE + pillar_width)
                        * buildingSpecificaton.size + pillar_width;

            Square square = new Square();
            square.Create(0, 0, height, width, BuildingConst.CEILING_THIKNESS);

            // For non-brick shapes four more slabs are placed one block width away and joined to
            // the previous body.
            if (buildingSpecificaton.shape != "brick") {

            int shift = buildingSpecificaton.size * (pillar_width + BuildingConst.PILLAR_DISTANCE);
          
            square.Create(0 - shift, 0, height, width, BuildingConst.CEILING_THIKNESS, true);
            square.Create(0 - shift, shift, height, width, BuildingConst.CEILING_THIKNESS, true);
            square.Create(shift, 0, height, width, BuildingConst.CEILING_THIKNESS, true);
            square.Create(shift, shift, height, width, BuildingConst.CEILING_THIKNESS, true);

            }

            InventorHandler inventorHandler = new InventorHandler();
            SurfaceBodies sfcBodies = inventorHandler.GetPartComponentDefinition().SurfaceBodies;
            var bodiesCount = sfcBodies.Count;
            // Inventor collections are 1-based, so index Count is the slab just created.
            SurfaceBody ceilingSurfaceBody = sfcBodies[bodiesCount];


            // DrawController passes floor values below floors, so from there the cut always runs.
            if(buildingSpecificaton.floors > floor) {
                CutOnPillars(ceilingSurfaceBody);
            }
        }

        private void CutOnPillars(SurfaceBody ceilingSurfaceBody)
        {
            int size = buildingSpecificaton.size;
            int pillarWidth = buildingSpecificaton.pillarWidth;
            int shift = size * (pillarWidth + BuildingConst.PILLAR_DISTANCE);

            CutOnPillar(ceilingSurfaceBody, 0, 0, size, pillarWidth);

            if (buildingSpecificaton.shape != "brick") {
            CutOnPillar(ceilingSurfaceBody, 0 - shift, shift,  size, pillarWidth);
            CutOnPillar(ceilingSurfaceBody, 0 - shift, 0,  size, pillarWidth);
            CutOnPillar(ceilingSurfaceBody, shift, 0,  size, pillarWidth);
            CutOnPillar(ceilingSurfaceBody, shift, shift,  size, pillarWidth);
            }
        }

        /// <summary>
        /// Makes (size + 1)² cutters per block, e.g. 16 for size 3, each a pillar-sized square from
        /// z = 0 to (270 + 12) * floors, tall enough to pass through every ceiling; floors = 2
        /// gives 564.
        /// </summary>
        private void CutOnPillar(SurfaceBody ceilingSurfaceBody, int xModifier, int yModifier, int size, int pillarWidth)
        {
            for(var x=0; x<=size; x++)
            {
                for(var y=0; y<=size; y++) {
                    int pillarHeight = BuildingConst.PILLAR_HEIGHT;
                    int ceilingThikness = BuildingConst.CEILING_THIKNESS;

                    Square square = new Square();
                    square.Create(
                        x * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + xModifier,
                        y * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + yModifier, 
                        0,
                        buildingSpecificaton.pillarWidth,
                       (pillarHeight + ceilingThikness) * buildingSpecificaton.floors);

                    // The cut must follow its cutter directly, because the cut picks the newest
                    // body as the tool.
                    CutOnPillarAndRemovePillar(ceilingSurfaceBody);
                }
            }
        }

        private void CutOnPillarAndRemovePillar(SurfaceBody ceilingSurfaceBody)
        {
            /// Get pillar
            InventorHandler inventorHandler = new InventorHandler();
            PartComponentDefinition _PartComponentDefinition = inventorHandler.GetPartComponentDefinition();

            SurfaceBodies sfcBodies = _PartComponentDefinition.SurfaceBodies;
            var bodiesCount = sfcBodies.Count;
            SurfaceBody pillarSurfaceBody = sfcBodies[bodiesCount];
        
            /// Cut and remove

            ObjectCollection objectCollection = inventorHandler.GetTransientObjects().CreateObjectCollection(System.Type.Missing);
            objectCollection.Add(pillarSurfaceBody);
            
            _PartComponentDefinition.Features.CombineFeatures.Add(
                ceilingSurfaceBody, 
                objectCollection, 
                PartFeatureOperationEnum.kCutOperation);
        }
    }
}
