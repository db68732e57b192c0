/*
 * Turns a corner point and side length into a Rectangle call, e.g. corner (0, 0) with size 25
 * gives far corner (25, 25).
 */
namespace InventorGenerator.Inv.Shapes {
  class Square
  {
    public void Create(
      int startPointX,
      int startPointY,
      double startPointZ,
      int baseSize,
      int height,
      bool joinToPrevious = false
    )
    {
      Rectangle rectangle = new Rectangle();
      rectangle.Create(startPointX, startPointY, startPointZ, startPointX + baseSize, startPointY + baseSize, height, joinToPrevious);
    }
  }
}
