/*
 * Fixed pillar spacing, pillar height and ceiling thickness shared by the geometry creators.
 */
namespace InventorGenerator
{
    class BuildingConst
    {
        static public readonly int PILLAR_DISTANCE = 300;
        static public readonly int PILLAR_HEIGHT = 270;
        static public readonly int CEILING_THIKNESS = 12;
    }
}
