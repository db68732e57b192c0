/*
 * Extrudes one square pillar, pillarWidth on a side, from z = 0 with its corner at the given grid
 * point.
 */
using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
  class PillarCreator
  {
    private int startX;
    private int startY;
    private BuildingSpecificaton buildingSpecification;

    public PillarCreator(int startX, int startY, BuildingSpecificaton buildingSpecificaton)
    {
      this.startX = startX;
      this.startY = startY;
      this.buildingSpecification = buildingSpecificaton;
    }

    public void Create()
    {
      int pillarHeight = BuildingConst.PILLAR_HEIGHT;
      int ceilingThikness = BuildingConst.CEILING_THIKNESS;

      Square square = new Square();
      // Height (270 + 12) * floors - 12 equals the roof's bottom, e.g. 552 for two floors.
      square.Create(startX, startY, 0, buildingSpecification.pillarWidth, (pillarHeight + ceilingThikness) * buildingSpecification.floors - ceilingThikness);
    }
  }
}
