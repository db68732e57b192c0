namespace InventorGenerator.Inv.Creators
{
  class ThresholdCreator
  {
    private BuildingSpecificaton buildingSpecificaton;

    public ThresholdCreator(BuildingSpecificaton buildingSpecificaton)
    {
      this.buildingSpecificaton = buildingSpecificaton;
    }

    /// <summary>
    /// The ground sills: the beam grid from 0 up to subsequenceThinkness, where the ground-floor
    /// walls start.
    /// </summary>
    public void Create()
    {
      SubsequencesCreator.CreateBeams(buildingSpecificaton, 0);
    }
  }
}
