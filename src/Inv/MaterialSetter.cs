/*
 * Assigns a material, looked up by name in the stored part document, to the whole part; the cast
 * fails if the stored document is an assembly.
 */
using Inventor;

namespace InventorGenerator.Inv
{
    class MaterialSetter
    {
        public static void Set(string materialName)
        {
            InventorHandler inventorHandler = new InventorHandler();
            PartComponentDefinition _PartComponentDefinition = inventorHandler.GetPartComponentDefinition();
            PartDocument partDocument = (PartDocument)inventorHandler.GetActiveDocument();
            _PartComponentDefinition.Material = partDocument.Materials[materialName];
        }
    }
}
