/*
 * Prints a banner, then passes exactly seven arguments to DrawController, or prints the expected
 * argument order with an example when the count differs.
 */
using System;
using InventorGenerator.Inv;
using InventorGenerator.Inv.Shapes;
using InventorGenerator.Inv.Files;
using InventorGenerator.Inv.Simulation;

namespace InventorGenerator
{
  class Program
  {

    static void Main(string[] args)
    {
      Console.WriteLine("Welcome to Inventor Generator\n");
      Console.WriteLine("Full documentation: https://code.example/inventor_generator_binary\n");
      Console.WriteLine("Loading config...");

      // Only the count is checked; a non-integer in any of the first five positions makes
      // int.Parse in Draw throw.
      if(args.Length == 7) {
        DrawController drawController = new DrawController();
        drawController.Draw(args);
      } 
      else {
        Console.WriteLine("\n\tMissing required args.\n\tExpected:");
        Console.WriteLine("\n\tInventorGenerator.exe [size] [floors] [pillarWidth] [subsequenceThikness] [wallWidth] [baseMaterialName] [wallMaterialName]");
        Console.WriteLine("\n\tFor example:");
        Console.WriteLine("\tInventorGenerator.exe 3 2 25 20 15 P1 C25/30");
      }
      
    }
  }
}
