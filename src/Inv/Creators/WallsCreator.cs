namespace InventorGenerator.Inv.Creators
{
  class WallsCreator
  {
    private BuildingSpecificaton buildingSpecification;

    public WallsCreator(BuildingSpecificaton buildingSpecificaton)
    {
      this.buildingSpecification = buildingSpecificaton;
    }

    /// <summary>
    /// The walls of one floor (1-based): all four outside sides of the main footprint, then the
    /// inside walls.
    /// </summary>
    public void Create(int floor)
    {
      OutsideWallsCreator outsideWallsCreator = new OutsideWallsCreator();
      outsideWallsCreator.Create(floor, 0, 0, buildingSpecification);

      InsideWallsCreator insideWallsCreator = new InsideWallsCreator();
      insideWallsCreator.Create(floor, buildingSpecification);
    }
  }
}
