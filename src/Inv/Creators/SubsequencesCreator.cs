using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
  class SubsequencesCreator
  {
    private BuildingSpecificaton buildingSpecificaton;
    private int floor;

    public SubsequencesCreator(BuildingSpecificaton buildingSpecificaton, int floor)
    {
      this.buildingSpecificaton = buildingSpecificaton;
      this.floor = floor;
    }

    /// <summary>
    /// The beams hang right under the slab of this floor: their top is its bottom, e.g. floor 2:
    /// 2*270 + 12 = 552.
    /// </summary>
    public void Create()
    {
      double slabBottom = BuildingConst.PILLAR_HEIGHT * floor
                          + ((floor - 1) * BuildingConst.CEILING_THIKNESS);

      CreateBeams(buildingSpecificaton, slabBottom - buildingSpecificaton.subsequenceThinkness);
    }

    /// <summary>
    /// One beam between each pair of neighbouring pillars along every grid line in X and in Y, as
    /// wide as a pillar and subsequenceThinkness deep.
    /// </summary>
    public static void CreateBeams(BuildingSpecificaton buildingSpecificaton, double height)
    {
      int pillarWidth = buildingSpecificaton.pillarWidth;
      int thikness = buildingSpecificaton.subsequenceThinkness;

      Rectangle rectangle = new Rectangle();
      for(int line = 0; line <= buildingSpecificaton.size; line++)
      {
        for(int i = 0; i < buildingSpecificaton.size; i++) {
          rectangle.Create(
            pillarWidth + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
            line * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
            height,
            pillarWidth + BuildingConst.PILLAR_DISTANCE + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
            line * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + pillarWidth,
            thikness
          );
          rectangle.Create(
            line * (BuildingConst.PILLAR_DISTANCE + pillarWidth),
            pillarWidth + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
            height,
            line * (BuildingConst.PILLAR_DISTANCE + pillarWidth) + pillarWidth,
            pillarWidth + BuildingConst.PILLAR_DISTANCE + (i * (BuildingConst.PILLAR_DISTANCE + pillarWidth)),
            thikness
          );
        }
      }
    }
  }
}
