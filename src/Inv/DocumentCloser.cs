/*
 * Closes either the document stored by the last InventorHandler setup, which need not be
 * Inventor's own active window, or every document open in the connected Inventor instance.
 */
using Inventor;

namespace InventorGenerator.Inv
{
    class DocumentCloser
    {
        public void CloseActiveDocument()
        {
            InventorHandler inventorHandler = new InventorHandler();
            _Document _RootDocument = inventorHandler.GetActiveDocument();
            _RootDocument.Close();
        }

        public void CloseALLDocuments()
        {
            InventorHandler inventorHandler = new InventorHandler();
            Application thisApplication = inventorHandler.GetThisApplication();

            thisApplication.Documents.CloseAll();
        }
    }
}
