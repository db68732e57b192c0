/*
 * Places every pillar of the base part on a grid whose pitch is PILLAR_DISTANCE plus the pillar
 * width. The main block has size + 1 pillars per axis; for any shape other than "brick" four more
 * blocks are added one block width away, left-and-up, left, right and right-and-up, matching the
 * offset roof and ceiling slabs.
 */
using Inventor;
using InventorGenerator.Inv;
using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
  class PillarsCreator
  {
    private BuildingSpecificaton buildingSpecification;

    public PillarsCreator(BuildingSpecificaton buildingSpecificaton)
    {
      this.buildingSpecification = buildingSpecificaton;
    }

    public void Create()
    {
      int size = buildingSpecification.size;
      int pillarWidth = buildingSpecification.pillarWidth;

      // Main block: (size + 1)² pillars, e.g. 16 for size 3 at positions 0, 325, 650 and 975 on
      // each axis with pillar 25.
      for(int x = 0; x <= size; x++)
      {
        for(int y = 0; y <= size; y++) {
          PillarCreator pillarCreator = new PillarCreator(
            x * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
            y * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
            buildingSpecification
          );
          pillarCreator.Create();
        }
      }
      
      if(buildingSpecification.shape != "brick") {
      CreateA();
      CreateB();
      CreateD();
      CreateE();
      }

    }

    /// <summary>
    /// One block width, size * (300 + pillar), e.g. 975.
    /// </summary>
    private int getMoveDistance()
    {
       return buildingSpecification.size * (BuildingConst.PILLAR_DISTANCE + buildingSpecification.pillarWidth);
    }

    /// <summary>
    /// Full (size + 1)² block shifted left and up: x from -975 to 0, y from 975 to 1950.
    /// </summary>
    private void CreateA()
    {
      int size = buildingSpecification.size;
      int pillarWidth = buildingSpecification.pillarWidth;

      int moveDistance = getMoveDistance();

      for(int x = 0; x <= size; x++)
      {
        for(int y = 0; y <= size; y++) {
          PillarCreator pillarCreator = new PillarCreator(
            x * (BuildingConst.PILLAR_DISTANCE + pillarWidth) - moveDistance,
            y * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + moveDistance,
            buildingSpecification
          );
          pillarCreator.Create();
        }
      }
    }

    /// <summary>
    /// x stops before size so the column at 0, already built by the main block, is not repeated:
    /// positions -975, -650 and -325.
    /// </summary>
    private void CreateB()
    {
      int size = buildingSpecification.size;
      int pillarWidth = buildingSpecification.pillarWidth;
      int moveDistance = getMoveDistance();
      
      for(int x = 0; x < size; x++)
      {
        for(int y = 0; y <= size; y++) {
          PillarCreator pillarCreator = new PillarCreator(
            x * (BuildingConst.PILLAR_DISTANCE + pillarWidth) - moveDistance,
            y * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
            buildingSpecification
          );
          pillarCreator.Create();
        }
      }
    }

    /// <summary>
    /// Starts one pitch past the block width, skipping the main block's last column: positions
    /// 1300, 1625 and 1950 for size 3, pillar 25.
    /// </summary>
    private void CreateD()
    {
      int size = buildingSpecification.size;
      int pillarWidth = buildingSpecification.pillarWidth;

      int moveDistance = getMoveDistance();
      
      for(int x = 0; x < size; x++)
      {
        for(int y = 0; y <= size; y++) {
          PillarCreator pillarCreator = new PillarCreator(
            x * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + moveDistance + pillarWidth + BuildingConst.PILLAR_DISTANCE,
            y * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
            buildingSpecification
          );
          pillarCreator.Create();
        }
      }
    }

    /// <summary>
    /// Full (size + 1)² block starting at (975, 975) for size 3, pillar 25.
    /// </summary>
    private void CreateE()
    {
      int size = buildingSpecification.size;
      int pillarWidth = buildingSpecification.pillarWidth;

      int moveDistance = getMoveDistance();

      for(int x = 0; x <= size; x++)
      {
        for(int y = 0; y <= size; y++) {
          PillarCreator pillarCreator = new PillarCreator(
            x * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + moveDistance,
            y * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + moveDistance,
            buildingSpecification
          );
          pillarCreator.Create();
        }
      }
    }
  }
}
