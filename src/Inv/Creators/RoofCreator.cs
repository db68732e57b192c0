/*
 * Caps the base part with the top slab at the height where the pillars end, using the ceiling
 * footprint, plus four offset slabs for shapes other than "brick".
 */
using Inventor;
using InventorGenerator.Inv;
using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
  class RoofCreator
  {
    private BuildingSpecificaton buildingSpecificaton;

    public RoofCreator(BuildingSpecificaton buildingSpecificaton)
    {
      this.buildingSpecificaton = buildingSpecificaton;
    }


    public void Create()
    {
      // floors = 2 gives 270 * 2 + 12 = 552, the top of every pillar.
      double height = BuildingConst.PILLAR_HEIGHT * buildingSpecificaton.floors
                      + ((buildingSpecificaton.floors - 1) * BuildingConst.CEILING_THIKNESS);

      int pillar_width = buildingSpecificaton.pillarWidth;

      int width = (BuildingConst.PILLAR_DISTANCE + pillar_width)
                  * buildingSpecificaton.size + pillar_width;

      Square square = new Square();
      // joinToPrevious only merges when an earlier body exists; as the first body of a new base
      // part this slab stays separate.
      square.Create(0, 0, height, width, BuildingConst.CEILING_THIKNESS, true);

      if (buildingSpecificaton.shape != "brick")
      {

        int shift = buildingSpecificaton.size * (pillar_width + BuildingConst.PILLAR_DISTANCE);

        square.Create(0 - shift, 0, height, width, BuildingConst.CEILING_THIKNESS, true);
        square.Create(0 - shift, shift, height, width, BuildingConst.CEILING_THIKNESS, true);
        square.Create(shift, 0, height, width, BuildingConst.CEILING_THIKNESS, true);
        square.Create(shift, shift, height, width, BuildingConst.CEILING_THIKNESS, true);

      }
    }
  }
}
