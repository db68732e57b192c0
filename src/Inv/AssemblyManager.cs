/*
 * Inserts a saved part file, looked up as C:/inv/{name}.ipt, into the document that Inventor
 * itself reports as active, which must be an assembly for the cast to succeed.
 */
using Inventor;

namespace InventorGenerator.Inv
{
    class AssemblyManager
    {
        public void AddPartByFileName(string fileName)
        {
            InventorHandler inventorHandler = new InventorHandler();
            string fileDir = $"C:/inv/{fileName}.ipt";
            Application thisApplication = inventorHandler.GetThisApplication();

            AssemblyComponentDefinition componentDefinition = ((AssemblyDocument)thisApplication.ActiveDocument).ComponentDefinition;

            TransientGeometry tg = thisApplication.TransientGeometry;
            Matrix transformMatrix = tg.CreateMatrix();
            // A zero-angle rotation leaves the matrix unrotated, so the part is placed at the
            // origin.
            transformMatrix.SetToRotation(0, tg.CreateVector(0, 0, 0), tg.CreatePoint(0, 0, 0));

            componentDefinition.Occurrences.Add(fileDir, transformMatrix);
        }
    }
}
