/*
 * Saves the document stored by InventorHandler, either to C:/inv/{name}.{format} or in place;
 * SaveAs passes false, so the document itself takes the new name rather than being saved as a
 * copy.
 */
using Inventor;

namespace InventorGenerator.Inv
{
    class FileSaver
    {
        public void SaveAs(string fileName, string format)
        {
            InventorHandler inventorHandler = new InventorHandler();
            _Document _RootDocument = inventorHandler.GetActiveDocument();
            var path = $"C:/inv/{fileName}.{format}";
            _RootDocument.SaveAs(path, false);
        }

        public void Save()
        {
            InventorHandler inventorHandler = new InventorHandler();
            _Document _RootDocument = inventorHandler.GetActiveDocument();
            _RootDocument.Save();
        }
    }
}
