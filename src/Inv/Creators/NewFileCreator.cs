/*
 * Opens a fresh part or assembly through InventorHandler, which replaces the shared static
 * document, and saves it at once under C:/inv so later in-place Save calls write to that file.
 */
using Inventor;

namespace InventorGenerator.Inv.Creators
{
  class NewFileCreator
  {
    public void CreatePart(string fileName)
    {
      InventorHandler.propertiesStatus = false;
      InventorHandler inventorHandler = new InventorHandler(
        true,
        DocumentTypeEnum.kPartDocumentObject
      );

      FileSaver fileSaver = new FileSaver();
      fileSaver.SaveAs(fileName, "ipt");
    }

    public void CreateAssembly(string fileName)
    {
      InventorHandler inventorHandler = new InventorHandler(
        true,
        DocumentTypeEnum.kAssemblyDocumentObject
      );

      FileSaver fileSaver = new FileSaver();
      fileSaver.SaveAs(fileName, "iam");
    }
  }
}
