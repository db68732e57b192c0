/*
 * Stores the building specification given to its constructor in a private field; the class has no
 * other members.
 */
using Inventor;
using InventorGenerator.Inv.Shapes;

namespace InventorGenerator.Inv.Creators
{
  class BaseBuildingCreator
  {

    private BuildingSpecificaton buildingSpecification;
    

    public BaseBuildingCreator(BuildingSpecificaton buildingSpecificaton)
    {
      this.buildingSpecification = buildingSpecificaton;
    }

  }
}
