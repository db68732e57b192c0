namespace InventorGenerator
{
    /// <summary>
    /// Plain data bag filled once from the command line and shared by all creators.
    /// </summary>
    class BuildingSpecificaton
    {
        public string buildingKey;
        public int floors;
        public int size;
        public int pillarWidth;
        public int subsequenceThinkness;
        public string wallMaterialName;
        public string baseMaterialName;
        public int wallWidth;
        /// <summary>
        /// Neither of these two is read by any creator.
        /// </summary>
        public int innerWallsCenterPoint;
        public int innerWallsLength;
        /// <summary>
        /// "brick" gives a single square footprint; any other value adds four extra quadrants.
        /// </summary>
        public string shape;
    }
}
