/*
 * Part type whose constructor takes a base file name and keeps no state.
 */
using Inventor;

namespace InventorGenerator.Inv.Files
{
  class Part
  {
    public Part(string baseFileName)
    {
    }
  }
}
