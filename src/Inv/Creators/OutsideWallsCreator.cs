/*
 * Extrudes the outer wall ring of one floor around one block of the pillar grid, one segment per
 * pillar gap on each enabled side. xQuadrant and yQuadrant shift the block by whole block widths,
 * and the four side flags switch sides A to D off individually. Segments sit in the gaps between
 * pillars and are flush with the block's outer pillar faces.
 */
using Inventor;
using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
    class OutsideWallsCreator
    {
        /// <summary>
        /// Side A runs along X at the block's low Y edge, B along Y at its low X edge, C along X at
        /// its high Y edge and D along Y at its high X edge.
        /// </summary>
        public void Create(int floor, int xQuadrant, int yQuadrant, BuildingSpecificaton buildingSpecification, bool sideA=true, bool sideB=true, bool sideC=true, bool sideD=true)
        {
            // Same height rule as the inside walls: floor 1 stands on the slab and is shortened by
            // its thickness a second time.
            double height = (floor - 1) * (BuildingConst.PILLAR_HEIGHT + BuildingConst.CEILING_THIKNESS);
            int wallHeight = BuildingConst.PILLAR_HEIGHT - buildingSpecification.subsequenceThinkness;
             
              if(floor==1)
              {
                height = buildingSpecification.subsequenceThinkness;
                wallHeight -= buildingSpecification.subsequenceThinkness;
              }
      
              int pillarWidth = buildingSpecification.pillarWidth;
              int wallWidth = buildingSpecification.wallWidth;

              // One block width per quadrant: size 3, pillar 25 gives 3 * 325 = 975, so quadrant
              // -1 starts at -975.
              int startXByQuadrant = xQuadrant * ((pillarWidth + BuildingConst.PILLAR_DISTANCE) * buildingSpecification.size);
              int startYByQuadrant = yQuadrant * ((pillarWidth + BuildingConst.PILLAR_DISTANCE) * buildingSpecification.size);
          
              Rectangle rectangle = new Rectangle();
              // Segment i starts past pillar i: with pillar 25, i = 0 covers 25 to 325 and i = 2
              // covers 675 to 975.
              for(int i = 0; i < buildingSpecification.size; i++)
                {
                  if(sideA) {
                    rectangle.Create(
                      startXByQuadrant + pillarWidth + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                      startYByQuadrant,
                      height,
                      startXByQuadrant + pillarWidth + BuildingConst.PILLAR_DISTANCE + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                      startYByQuadrant + wallWidth,
                      wallHeight
                    );

                  }
                  if(sideB) {
                    rectangle.Create(
                      startXByQuadrant,
                      startYByQuadrant + pillarWidth + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                      height,
                      startXByQuadrant + wallWidth,
                      startYByQuadrant + pillarWidth + BuildingConst.PILLAR_DISTANCE + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                      wallHeight
                    );
                  }
                  
                  // Inner face sits wallWidth inside the far pillar face: size 3, pillar 25, wall
                  // 15 gives Y 985 to 1000.
                  if(sideC) {
                  rectangle.Create(
                    startXByQuadrant + pillarWidth + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                    startYByQuadrant + (buildingSpecification.size * (BuildingConst.PILLAR_DISTANCE + pillarWidth)) + pillarWidth - wallWidth,
                    height,
                    startXByQuadrant + pillarWidth + BuildingConst.PILLAR_DISTANCE + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                    startYByQuadrant + (buildingSpecification.size * (BuildingConst.PILLAR_DISTANCE + pillarWidth)) + pillarWidth,
                    wallHeight
                  );
                  }
                  if(sideD) {
                    rectangle.Create(
                      startXByQuadrant + (buildingSpecification.size * (BuildingConst.PILLAR_DISTANCE + pillarWidth)) + pillarWidth - wallWidth,
                      startYByQuadrant + pillarWidth + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                      height,
                      startXByQuadrant + (buildingSpecification.size * (BuildingConst.PILLAR_DISTANCE + pillarWidth)) + pillarWidth,
                      startYByQuadrant + pillarWidth + BuildingConst.PILLAR_DISTANCE + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
                      wallHeight
                    );
                  }

                  
                }
        }
    }
}
