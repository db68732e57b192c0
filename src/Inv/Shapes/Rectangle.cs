/*
 * Produces the solids for the shape and creator classes: it sketches an axis-aligned rectangle on
 * a work plane, extrudes it into a new body, moves that body along a work axis by the requested Z,
 * and can join it to the body made just before. Each step finds its body as the last entry of the
 * part's SurfaceBodies, so no other body may be added between these calls.
 */
using System;
using Inventor;

namespace InventorGenerator.Inv.Shapes
{
    class Rectangle
    {
        /// <summary>
        /// Two opposite sketch corners give the footprint, height the extrusion distance and
        /// startPointZ the lift; Inventor's API reads lengths in centimetres, so 300 means three
        /// metres.
        /// </summary>
        public void Create(
            int startPointX,
            int startPointY,
            double startPointZ,
            int endPointX,
            int endPointY,
            int height,
            bool joinToPrevious = false)
        {
            InventorHandler inventorHandler = new InventorHandler();
            PartComponentDefinition _PartComponentDefinition = inventorHandler.GetPartComponentDefinition();
            TransientGeometry tg = inventorHandler.GetTransientGeometry();

            PlanarSketch _PlanarSketch = _PartComponentDefinition.Sketches.Add(_PartComponentDefinition.WorkPlanes[2], false);
            _PlanarSketch.SketchLines.AddAsTwoPointRectangle(tg.CreatePoint2d(startPointX, startPointY), tg.CreatePoint2d(endPointX, endPointY));

            Profile _Profile = _PlanarSketch.Profiles.AddForSolid(true);
            // A new-body extrusion never merges on its own, so joining happens only through
            // joinToPrevious.
            PartFeatureOperationEnum _PartFeatureOperationEnum = PartFeatureOperationEnum.kNewBodyOperation;

            ExtrudeDefinition _ExtrudeDefinition = _PartComponentDefinition.Features.ExtrudeFeatures.CreateExtrudeDefinition(_Profile, _PartFeatureOperationEnum);
            _ExtrudeDefinition.SetDistanceExtent(height, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
            _PartComponentDefinition.Features.ExtrudeFeatures.Add(_ExtrudeDefinition);
            // Moving right after the extrusion keeps the new body as the last entry that Move
            // reads.
            Move(startPointZ);

            if (joinToPrevious)
            {
                CombineLastTwoBodies();
            }
        }

        private void Move(double distance)
        {
            InventorHandler inventorHandler = new InventorHandler();
            PartComponentDefinition _PartComponentDefinition = inventorHandler.GetPartComponentDefinition();

            SurfaceBodies sfcBodies = _PartComponentDefinition.SurfaceBodies;
            var bodiesCount = sfcBodies.Count;
            SurfaceBody newestSurfaceBody = sfcBodies[bodiesCount];

            if (bodiesCount == 0)
            {
                throw new Exception("No solids to move!");
            }

            ObjectCollection objectCollection = inventorHandler.GetTransientObjects().CreateObjectCollection(System.Type.Missing);
            objectCollection.Add(newestSurfaceBody);

            /// Add move feature.
            MoveDefinition _MoveDefinition = _PartComponentDefinition.Features.MoveFeatures.CreateMoveDefinition(objectCollection);
            // The lift distance comes straight from startPointZ, so a value of zero still adds a
            // move feature.
            _MoveDefinition.AddMoveAlongRay(_PartComponentDefinition.WorkAxes[2], true, distance);
            _PartComponentDefinition.Features.MoveFeatures.Add(_MoveDefinition);
        }

        private void CombineLastTwoBodies()
        {
            InventorHandler inventorHandler = new InventorHandler();
            PartComponentDefinition _PartComponentDefinition = inventorHandler.GetPartComponentDefinition();

            SurfaceBodies sfcBodies = _PartComponentDefinition.SurfaceBodies;
            var bodiesCount = sfcBodies.Count;

            // A single body is left alone, so the first body of a part is never joined; otherwise
            // the newest body is merged into the one before it.
            if (bodiesCount > 1)
            {
                SurfaceBody newestSurfaceBody = sfcBodies[bodiesCount];
                SurfaceBody previousSurfaceBody = sfcBodies[bodiesCount - 1];

                ObjectCollection objectCollection = inventorHandler.GetTransientObjects().CreateObjectCollection(System.Type.Missing);
                objectCollection.Add(newestSurfaceBody);
                _PartComponentDefinition.Features.CombineFeatures.Add(previousSurfaceBody, objectCollection, PartFeatureOperationEnum.kJoinOperation);
            }
        }
    }
}
