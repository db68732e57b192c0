/*
 * Turns the seven command-line values into a building specification with a random ten-character
 * key, then drives Inventor to produce two part files and one assembly named after that key. Every
 * creator draws into whatever document InventorHandler holds in its static fields, so each
 * geometry call must come after the NewFileCreator call that opened its part and before that part
 * is closed. The base part collects roof, subsequences, pillars, ceilings and threshold, and the
 * walls part collects one wall set per floor. The assembly comes last because it loads both saved
 * .ipt files from disk by name.
 */
using System;
using System.Linq;
using InventorGenerator.Inv;
using InventorGenerator.Inv.Creators;

namespace InventorGenerator
{
    class DrawController
    {
        /// <summary>
        /// Arguments by position: 0 size, 1 floors, 2 pillarWidth, 3 subsequence thickness, 4
        /// wallWidth, 5 base material, 6 wall material; int.Parse throws FormatException on any
        /// non-integer in positions 0 to 4.
        /// </summary>
        public void Draw(string[] args)
        {
            Random random = new Random();
            // Repeating the 36-symbol alphabet ten times and picking one random symbol from each
            // copy gives a ten-character key that becomes the stem of all three file names.
            string buildingKey = new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", 10)
              .Select(s => s[random.Next(s.Length)]).ToArray());

            BuildingSpecificaton buildingSpecificaton = new BuildingSpecificaton();
            buildingSpecificaton.pillarWidth = int.Parse(args[2]);
            buildingSpecificaton.subsequenceThinkness = int.Parse(args[3]);
            buildingSpecificaton.size = int.Parse(args[0]);
            buildingSpecificaton.innerWallsLength = 2;
            buildingSpecificaton.buildingKey = buildingKey;
            buildingSpecificaton.floors = int.Parse(args[1]);
            buildingSpecificaton.wallWidth = int.Parse(args[4]);
            // With shape fixed to "brick", the roof, ceiling and pillar creators skip their
            // branches that add four offset blocks, so only the single size-by-size grid is built.
            buildingSpecificaton.shape = "brick";
            buildingSpecificaton.baseMaterialName = args[5];
            buildingSpecificaton.wallMaterialName = args[6];

            Console.WriteLine($"Size: { buildingSpecificaton.size }");
            Console.WriteLine($"Floors: { buildingSpecificaton.floors }");
            Console.WriteLine($"Pillar width: { buildingSpecificaton.pillarWidth }");
            Console.WriteLine($"Subsequence Thikness: { buildingSpecificaton.subsequenceThinkness }");
            Console.WriteLine("Base material name: " + buildingSpecificaton.baseMaterialName);
            Console.WriteLine("Wall material name: " + buildingSpecificaton.wallMaterialName);
            Console.WriteLine("\nBuilding key: " + buildingKey);

            Console.WriteLine("Drawing...");

            Console.WriteLine("- Creating a base part...");
            CreateBaseDraw(buildingSpecificaton);

            Console.WriteLine("- Creating a wall part...");
            CreateWallsDraw(buildingSpecificaton);

            Console.WriteLine("- Creating an assembly...");
            CreateAssemblyDraw(buildingSpecificaton);

            Console.WriteLine("...done");

        }

        private void CreateBaseDraw(BuildingSpecificaton buildingSpecificaton)
        {
            NewFileCreator newFileCreator = new NewFileCreator();
            newFileCreator.CreatePart($"{ buildingSpecificaton.buildingKey }_base");
      
            RoofCreator roofCreator = new RoofCreator(buildingSpecificaton);
            roofCreator.Create();

            // Passes floors down to 1: with floors = 3 the subsequence creator receives 3, then 2,
            // then 1.
            for (int floor = 0; floor < buildingSpecificaton.floors; floor++)
            {
                SubsequencesCreator subsequencesCreator = new SubsequencesCreator(buildingSpecificaton,
                    (buildingSpecificaton.floors - floor));
                subsequencesCreator.Create();
            }

            PillarsCreator pillarsCreator = new PillarsCreator(buildingSpecificaton);
            pillarsCreator.Create();
            // Ceilings go only between levels: floor values run floors-1 down to 1, so floors = 3
            // yields ceilings for 2 and 1, and floors = 1 yields none because the roof covers the
            // top.
            for (int floor = 1; floor < buildingSpecificaton.floors; floor++)
            {
                CeilingCreator ceilingCreator = new CeilingCreator(buildingSpecificaton,
                    (buildingSpecificaton.floors - floor));
                ceilingCreator.Create();
            }
            ThresholdCreator thresholdCreator = new ThresholdCreator(buildingSpecificaton);
            thresholdCreator.Create();

            // MaterialSetter works on the static part definition, so it must run while this part
            // is still the stored document, before the close below.
            MaterialSetter.Set(buildingSpecificaton.baseMaterialName);
            FileSaver fileSaver = new FileSaver();
            fileSaver.Save();
            DocumentCloser documentCloser = new DocumentCloser();
            documentCloser.CloseActiveDocument();
        }

        private void CreateWallsDraw(BuildingSpecificaton buildingSpecificaton)
        {
            NewFileCreator newFileCreator = new NewFileCreator();
            newFileCreator.CreatePart($"{ buildingSpecificaton.buildingKey }_walls");

            WallsCreator wallsCreator = new WallsCreator(buildingSpecificaton);
            for (int floor = 1; floor <= buildingSpecificaton.floors; floor++)
            {
                wallsCreator.Create(floor);
            }

            MaterialSetter.Set(buildingSpecificaton.wallMaterialName);
            FileSaver fileSaver = new FileSaver();
            fileSaver.Save();
            DocumentCloser documentCloser = new DocumentCloser();
            documentCloser.CloseActiveDocument();
        }

        private void CreateAssemblyDraw(BuildingSpecificaton buildingSpecificaton)
        {
            string buildingKey = buildingSpecificaton.buildingKey;
            NewFileCreator newFileCreator = new NewFileCreator();
            newFileCreator.CreateAssembly($"{ buildingKey }");

            AssemblyManager assemblyManager = new AssemblyManager();
            // These names must match the CreatePart names above, since AddPartByFileName loads
            // C:/inv/{name}.ipt, the folder FileSaver.SaveAs writes to.
            assemblyManager.AddPartByFileName($"{ buildingKey }_base");
            assemblyManager.AddPartByFileName($"{ buildingKey }_walls");

            FileSaver fileSaver = new FileSaver();
            fileSaver.Save();
        }
    }
}
