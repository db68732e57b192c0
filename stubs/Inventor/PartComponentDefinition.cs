// Stand-in for Autodesk Inventor, which can't run here: a part's solid bodies and the sketches
// and features that make them. A solid body is a list of boxes with the boxes cut out of it.
// Only what the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Inventor
{
    public enum PartFeatureOperationEnum { kNewBodyOperation, kJoinOperation, kCutOperation }
    public enum PartFeatureExtentDirectionEnum { kPositiveExtentDirection }

    /// <summary>Inventor's collections count from 1.</summary>
    public class OneBasedList<T> : List<T>
    {
        public new T this[int index] => base[index - 1];
    }

    public class SurfaceBodies : OneBasedList<SurfaceBody> { }

    public class PartComponentDefinition
    {
        public PartComponentDefinition()
        {
            Features = new PartFeatures(SurfaceBodies);
        }

        public SurfaceBodies SurfaceBodies { get; } = new SurfaceBodies();
        public PlanarSketches Sketches { get; } = new PlanarSketches();
        public PartFeatures Features { get; }
        public Material Material { get; set; } = new Material("Generic");

        /// <summary>Work planes and work axes 1, 2 and 3 stand on X, Y and Z; a plane is named by its normal.</summary>
        public OneBasedList<WorkPlane> WorkPlanes { get; } = new OneBasedList<WorkPlane> { new WorkPlane(0), new WorkPlane(1), new WorkPlane(2) };
        public OneBasedList<WorkAxis> WorkAxes { get; } = new OneBasedList<WorkAxis> { new WorkAxis(0), new WorkAxis(1), new WorkAxis(2) };
    }

    public class WorkPlane
    {
        public WorkPlane(int normal) { Normal = normal; }

        internal int Normal { get; }
    }

    public class WorkAxis
    {
        public WorkAxis(int axis) { Axis = axis; }

        internal int Axis { get; }
    }

    public class Box
    {
        internal double[] Min = new double[3], Max = new double[3];

        public override string ToString() => string.Join(" ", Min.Concat(Max).Select(v => v.ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>Written as "body", its boxes, then "cut" and a box for each cut-out.</summary>
    public class SurfaceBody
    {
        internal List<Box> Boxes = new List<Box>(), CutOuts = new List<Box>();

        public override string ToString() => "body " + string.Join(" ", Boxes) + string.Concat(CutOuts.Select(c => " cut " + c));
    }

    public class PlanarSketches
    {
        public PlanarSketch Add(WorkPlane planarEntity, bool useFaceEdges) => new PlanarSketch(planarEntity);
    }

    /// <summary>Holds one rectangle; the sketch serves as its own lines and profiles.</summary>
    public class PlanarSketch
    {
        readonly WorkPlane plane;
        Profile rectangle;

        internal PlanarSketch(WorkPlane plane) { this.plane = plane; }

        public PlanarSketch SketchLines => this;
        public PlanarSketch Profiles => this;

        public void AddAsTwoPointRectangle(double[] pointOne, double[] pointTwo) => rectangle = new Profile(plane, pointOne, pointTwo);

        public Profile AddForSolid(bool combine) => rectangle;
    }

    public class Profile
    {
        readonly WorkPlane plane;
        readonly double[] pointOne, pointTwo;

        internal Profile(WorkPlane plane, double[] pointOne, double[] pointTwo)
        {
            this.plane = plane;
            this.pointOne = pointOne;
            this.pointTwo = pointTwo;
        }

        /// <summary>The box from the sketch plane up by the distance; the sketch's two coordinates
        /// are the plane's other two axes in order.</summary>
        internal Box Extrude(double distance)
        {
            Box box = new Box();
            int[] inPlane = Enumerable.Range(0, 3).Where(axis => axis != plane.Normal).ToArray();
            for (int i = 0; i < 2; i++)
            {
                box.Min[inPlane[i]] = Math.Min(pointOne[i], pointTwo[i]);
                box.Max[inPlane[i]] = Math.Max(pointOne[i], pointTwo[i]);
            }
            box.Max[plane.Normal] = distance;
            return box;
        }
    }

    public class PartFeatures
    {
        internal PartFeatures(SurfaceBodies bodies)
        {
            ExtrudeFeatures = new ExtrudeFeatures(bodies);
            CombineFeatures = new CombineFeatures(bodies);
        }

        public ExtrudeFeatures ExtrudeFeatures { get; }
        public MoveFeatures MoveFeatures { get; } = new MoveFeatures();
        public CombineFeatures CombineFeatures { get; }
    }

    public class ExtrudeDefinition
    {
        internal Profile Profile;
        internal double Distance;

        public void SetDistanceExtent(double distance, PartFeatureExtentDirectionEnum extentDirection) => Distance = distance;
    }

    public class ExtrudeFeatures
    {
        readonly SurfaceBodies bodies;

        internal ExtrudeFeatures(SurfaceBodies bodies) { this.bodies = bodies; }

        public ExtrudeDefinition CreateExtrudeDefinition(Profile profile, PartFeatureOperationEnum operation)
            => new ExtrudeDefinition { Profile = profile };

        /// <summary>Makes a new body.</summary>
        public SurfaceBody Add(ExtrudeDefinition definition)
        {
            SurfaceBody body = new SurfaceBody();
            body.Boxes.Add(definition.Profile.Extrude(definition.Distance));
            bodies.Add(body);
            return body;
        }
    }

    public class MoveDefinition
    {
        internal ObjectCollection Bodies;
        internal int Axis;
        internal double Distance;

        public MoveDefinition AddMoveAlongRay(WorkAxis ray, bool usePositiveDirection, double distance)
        {
            Axis = ray.Axis;
            Distance = usePositiveDirection ? distance : -distance;
            return this;
        }
    }

    public class MoveFeatures
    {
        public MoveDefinition CreateMoveDefinition(ObjectCollection bodies) => new MoveDefinition { Bodies = bodies };

        /// <summary>Shifts the bodies, their cut-outs with them, along the ray.</summary>
        public MoveDefinition Add(MoveDefinition definition)
        {
            foreach (SurfaceBody body in definition.Bodies)
            {
                foreach (Box box in body.Boxes.Concat(body.CutOuts))
                {
                    box.Min[definition.Axis] += definition.Distance;
                    box.Max[definition.Axis] += definition.Distance;
                }
            }
            return definition;
        }
    }

    public class CombineFeatures
    {
        readonly SurfaceBodies bodies;

        internal CombineFeatures(SurfaceBodies bodies) { this.bodies = bodies; }

        /// <summary>A join merges the tool bodies into the base body, a cut takes their boxes out
        /// of it; either way the tool bodies are gone.</summary>
        public SurfaceBody Add(SurfaceBody baseBody, ObjectCollection toolBodies, PartFeatureOperationEnum operation)
        {
            foreach (SurfaceBody tool in toolBodies)
            {
                if (operation == PartFeatureOperationEnum.kCutOperation)
                {
                    baseBody.CutOuts.AddRange(tool.Boxes);
                }
                else
                {
                    baseBody.Boxes.AddRange(tool.Boxes);
                    baseBody.CutOuts.AddRange(tool.CutOuts);
                }
                bodies.Remove(tool);
            }
            return baseBody;
        }
    }
}
