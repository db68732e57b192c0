/*
 * Extrudes six interior wall segments for one floor at fixed grid cells: three running along X on
 * grid row 1 and three along Y on grid column 1, independent of the building size. Each segment
 * fills the 300-unit gap between two pillars and is wallWidth thick.
 */
using Inventor;
using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
  class InsideWallsCreator
  {
    public void Create(int floor, BuildingSpecificaton buildingSpecification)
    {
      CreateOneXWall(0, 1, floor, buildingSpecification);
      CreateOneXWall(1, 1, floor, buildingSpecification);
      CreateOneXWall(2, 1, floor, buildingSpecification);
      CreateOneYWall(1, 0, floor, buildingSpecification);
      CreateOneYWall(1, 1, floor, buildingSpecification);
      CreateOneYWall(1, 2, floor, buildingSpecification);
    }


    private void CreateOneXWall(int x, int y, int floor, BuildingSpecificaton buildingSpecification)
    {
      // Upper floors start at (floor - 1) * 282 and stand 270 minus the slab thickness; floor 1
      // instead starts on the slab, so with thickness 20 it starts at z = 20 and is 230 tall,
      // while floor 2 starts at 282 and is 250 tall.
      double height = (floor - 1) * (BuildingConst.PILLAR_HEIGHT + BuildingConst.CEILING_THIKNESS);
      int wallHeight = BuildingConst.PILLAR_HEIGHT - buildingSpecification.subsequenceThinkness;

      if(floor==1)
      {
        height = buildingSpecification.subsequenceThinkness;
        wallHeight -= buildingSpecification.subsequenceThinkness;
      }

      int pillarWidth = buildingSpecification.pillarWidth;
      int wallWidth = buildingSpecification.wallWidth;

      Rectangle rectangle = new Rectangle();
      // With pillar 25, x = 1, y = 1 the wall spans X 350 to 650 and Y 325 to 325 + wallWidth,
      // between the second and third pillars of row 1.
      rectangle.Create(
        pillarWidth + (x * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
        y * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
        height,
        pillarWidth + BuildingConst.PILLAR_DISTANCE + (x * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
        y * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + wallWidth,
        wallHeight
      );
    }

    private void CreateOneYWall(int x, int y, int floor, BuildingSpecificaton buildingSpecification)
    {
      double height = (floor - 1) * (BuildingConst.PILLAR_HEIGHT + BuildingConst.CEILING_THIKNESS);
      int wallHeight = BuildingConst.PILLAR_HEIGHT - buildingSpecification.subsequenceThinkness;

      if(floor==1)
      {
        height = buildingSpecification.subsequenceThinkness;
        wallHeight -= buildingSpecification.subsequenceThinkness;
      }

      int pillarWidth = buildingSpecification.pillarWidth;
      int wallWidth = buildingSpecification.wallWidth;

      Rectangle rectangle = new Rectangle();
      rectangle.Create(
        x * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
        pillarWidth + (y * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
        height,
        x * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + wallWidth, 
        pillarWidth + BuildingConst.PILLAR_DISTANCE + (y * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
        wallHeight
      );
    }
  }
}
