// Stand-in for Autodesk Inventor, which can't run here: the running application, its documents
// and its transient objects. Only what the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// Found before System.Runtime.InteropServices.Marshal: Mono has no COM, so the running Inventor
/// is this stand-in's one Application.
/// </summary>
public static class Marshal
{
    static readonly Inventor.Application running = new Inventor.Application();

    public static object GetActiveObject(string progID)
    {
        return running;
    }
}

namespace Inventor
{
    public enum DocumentTypeEnum { kPartDocumentObject, kAssemblyDocumentObject }
    public enum SystemOfMeasureEnum { kDefaultSystemOfMeasure }
    public enum DraftingStandardEnum { kDefault_DraftingStandard }

    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public FileManager FileManager { get; } = new FileManager();
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
        public TransientObjects TransientObjects { get; } = new TransientObjects();
        public OneBasedList<object> Environments { get; } = new OneBasedList<object>();

        /// <summary>The newest open document.</summary>
        public _Document ActiveDocument => Documents.LastOrDefault();
    }

    public class Documents : List<_Document>
    {
        public _Document Add(DocumentTypeEnum documentType, string templateFileName, bool createVisible)
        {
            _Document document = documentType == DocumentTypeEnum.kPartDocumentObject
                ? (_Document)new PartDocument() : new AssemblyDocument();
            document.openIn = this;
            Add(document);
            return document;
        }

        public void CloseAll() => Clear();
    }

    public class FileManager
    {
        public string GetTemplateFile(DocumentTypeEnum documentType, SystemOfMeasureEnum systemOfMeasure, DraftingStandardEnum draftingStandard)
            => documentType == DocumentTypeEnum.kPartDocumentObject ? "Standard.ipt" : "Standard.iam";
    }

    /// <summary>Points, 2D points and vectors are plain coordinate arrays.</summary>
    public class TransientGeometry
    {
        public double[] CreatePoint2d(double x, double y) => new[] { x, y };
        public double[] CreatePoint(double x, double y, double z) => new[] { x, y, z };
        public double[] CreateVector(double x, double y, double z) => new[] { x, y, z };
        public Matrix CreateMatrix() => new Matrix();
    }

    /// <summary>A placement; it is written as the point where it takes the origin.</summary>
    public class Matrix
    {
        readonly double[] translation = new double[3];

        /// <summary>Rotation by angle about the axis through center (Rodrigues' formula).</summary>
        public void SetToRotation(double angle, double[] axis, double[] center)
        {
            double length = Math.Sqrt(axis.Sum(a => a * a));
            double[] k = axis.Select(a => length == 0 ? 0 : a / length).ToArray();
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            for (int i = 0; i < 3; i++)
            {
                translation[i] = center[i];
                for (int j = 0; j < 3; j++)
                {
                    double cross = i == j ? 0 : ((j - i + 3) % 3 == 1 ? -k[3 - i - j] : k[3 - i - j]);
                    double rotation = (i == j ? cos : 0) + (1 - cos) * k[i] * k[j] + sin * cross;
                    translation[i] -= rotation * center[j];
                }
            }
        }

        public override string ToString() => string.Join(" ", translation.Select(v => v.ToString(CultureInfo.InvariantCulture)));
    }

    public class TransientObjects
    {
        public ObjectCollection CreateObjectCollection(object vSeed) => new ObjectCollection();
    }

    public class ObjectCollection : List<object> { }
}
