/*
 * Returns a ten-character key drawn from A–Z and 0–9, the same scheme DrawController uses inline
 * for building keys.
 */
namespace InventorGenerator
{
  using System;
  using System.Linq;

  class RandomString
  {
    static public string Generate()
    {
      Random random = new Random();
      string buildingKey = new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 10)
        .Select(s => s[random.Next(s.Length)]).ToArray());

      return buildingKey;
    }
  }
}
