using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using InventorGenerator.Inv;
using InventorGenerator.Inv.Creators;
using Xunit;

// The program keeps its Inventor session in static fields and the tests move the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InventorGenerator.Tests
{
  /// <summary>
  /// A finished run of the program: its output and, by the building key it printed, its files.
  /// </summary>
  public class Drawing
  {
    public readonly string Output;
    public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    public readonly string Key;

    public Drawing(string[] args, bool withFolder = true)
    {
      Directory.CreateDirectory(withFolder ? Path.Combine(Folder, "C:/inv") : Folder);
      StringWriter output = new StringWriter();
      TextWriter console = Console.Out;
      string workingFolder = Environment.CurrentDirectory;
      Console.SetOut(output);
      Environment.CurrentDirectory = Folder;
      try
      {
        typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
      }
      finally
      {
        Console.SetOut(console);
        Environment.CurrentDirectory = workingFolder;
        Output = output.ToString();
      }
      Key = Regex.Match(Output, @"Building key: (\w+)").Groups[1].Value;
    }

    public string[] Lines(string fileName) => File.ReadAllLines(Path.Combine(Folder, "C:/inv", fileName));

    /// <summary>
    /// The solid bodies of a saved part: the numbers of each body's first box (minimum x, y, z,
    /// then maximum; y is the height) and how many cut-outs it has.
    /// </summary>
    public List<(double[] box, int cuts)> Bodies(string part) => Lines($"{Key}_{part}.ipt")
      .Where(line => line.StartsWith("body "))
      .Select(line => line.Substring(5).Split(new[] { " cut " }, StringSplitOptions.None))
      .Select(body => (body[0].Split(' ').Take(6).Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray(), body.Length - 1))
      .ToList();
  }

  public class ProgramTests
  {
    [Fact]
    public void WrongArgumentCountPrintsUsageAndDrawsNothing()
    {
      Drawing drawing = new Drawing(new[] { "3", "2", "25" });

      Assert.Contains("Missing required args", drawing.Output);
      Assert.Contains("InventorGenerator.exe 3 2 25 20 15 P1 C25/30", drawing.Output);
      Assert.Empty(Directory.GetFiles(Path.Combine(drawing.Folder, "C:/inv")));
    }

    [Fact]
    public void DrawSavesBasePartWallsPartAndTheirAssembly()
    {
      Drawing drawing = new Drawing(new[] { "3", "2", "25", "20", "15", "P1", "C25/30" });

      Assert.EndsWith("...done", drawing.Output.Trim());
      Assert.Equal(new[] {
        $"occurrence C:/inv/{drawing.Key}_base.ipt at 0 0 0",
        $"occurrence C:/inv/{drawing.Key}_walls.ipt at 0 0 0" }, drawing.Lines($"{drawing.Key}.iam"));
      Assert.Equal("material P1", drawing.Lines($"{drawing.Key}_base.ipt")[0]);
      Assert.Equal("material C25/30", drawing.Lines($"{drawing.Key}_walls.ipt")[0]);
      // Roof, 24 beams a floor, 16 pillars, one ceiling, 24 sills; 12 outside and 6 inside walls a floor.
      Assert.Equal(1 + 2 * 24 + 16 + 1 + 24, drawing.Bodies("base").Count);
      Assert.Equal(2 * 18, drawing.Bodies("walls").Count);
    }

    [Fact]
    public void DrawStopsOnAnUnknownMaterialOrWithoutTheFolder()
    {
      string[] args = { "1", "1", "25", "20", "15", "P1", "Wood" };
      Exception unknownMaterial = Assert.Throws<TargetInvocationException>(() => new Drawing(args)).InnerException;
      args[6] = "Steel";
      Exception noFolder = Assert.Throws<TargetInvocationException>(() => new Drawing(args, false)).InnerException;

      Assert.IsType<ArgumentException>(unknownMaterial);
      Assert.IsAssignableFrom<IOException>(noFolder);
    }
  }

  /// <summary>
  /// Size 2, three floors, pillars 30 wide (a grid step of 330), beams 25 deep: slabs start at
  /// 270, 552 and 834 (the roof).
  /// </summary>
  public class ThreeFloorDrawing : Drawing
  {
    public ThreeFloorDrawing() : base(new[] { "2", "3", "30", "25", "10", "Concrete", "Steel" }) { }
  }

  public class BuildingRulesTests : IClassFixture<ThreeFloorDrawing>
  {
    private readonly Drawing drawing;

    public BuildingRulesTests(ThreeFloorDrawing drawing)
    {
      this.drawing = drawing;
    }

    [Fact]
    public void BeamsHangUnderEachSlabAndSillsLieOnTheGround()
    {
      var beams = drawing.Bodies("base").Where(body => body.box[4] - body.box[1] == 25).ToList();

      // 12 beams a level: 3 grid lines in X and 3 in Y, 2 bays each, between neighbouring pillars.
      Assert.Equal(new[] { 0.0, 245, 527, 809 }, beams.Select(beam => beam.box[1]).Distinct().OrderBy(y => y));
      Assert.All(beams.GroupBy(beam => beam.box[1]), level => Assert.Equal(12, level.Count()));
      Assert.All(beams, beam => Assert.Equal(new[] { 30.0, 300 },
        new[] { beam.box[3] - beam.box[0], beam.box[5] - beam.box[2] }.OrderBy(side => side)));
    }

    [Fact]
    public void EveryCeilingHasOneCutOutPerPillarAndTheRoofNone()
    {
      var slabs = drawing.Bodies("base").Where(body => body.box[4] - body.box[1] == 12).OrderBy(body => body.box[1]);

      Assert.Equal(new[] { 270.0, 552, 834 }, slabs.Select(slab => slab.box[1]));
      Assert.Equal(new[] { 9, 9, 0 }, slabs.Select(slab => slab.cuts));
    }

    [Fact]
    public void WallsStandOnTheSillsAndStopUnderTheBeams()
    {
      var walls = drawing.Bodies("walls");

      // 8 outside and 6 inside walls a floor; the ground floor starts on the sills, 25 high.
      Assert.Equal(new[] { 25.0, 282, 564 }, walls.Select(wall => wall.box[1]).Distinct().OrderBy(y => y));
      Assert.Equal(14, walls.Count(wall => wall.box[1] == 25));
      Assert.Equal(new[] { 245.0, 527, 809 }, walls.Select(wall => wall.box[4]).Distinct().OrderBy(y => y));
    }

    [Fact]
    public void OutsideWallsOfAnotherQuadrantSpanOneBayOnEverySide()
    {
      new InventorHandler(true);
      new OutsideWallsCreator().Create(2, 1, 1, new BuildingSpecificaton { size = 2, pillarWidth = 30, subsequenceThinkness = 25, wallWidth = 10 });
      var boxes = new InventorHandler().GetPartComponentDefinition().SurfaceBodies
        .Select(body => body.ToString().Split(' ').Skip(1).Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray());

      Assert.Equal(8, boxes.Count());
      Assert.All(boxes, box => Assert.Equal(new[] { 10.0, 300 }, new[] { box[3] - box[0], box[5] - box[2] }.OrderBy(side => side)));
    }
  }
}
