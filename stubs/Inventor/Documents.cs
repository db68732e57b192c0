// Stand-in for Autodesk Inventor, which can't run here: part and assembly documents, written to
// their files as plain text. Only what the program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor
{
    public abstract class _Document
    {
        internal Documents openIn;
        string fullFileName;

        /// <summary>Writing into a folder that doesn't exist throws.</summary>
        public void SaveAs(string fileName, bool saveCopyAs)
        {
            File.WriteAllLines(fileName, Describe());
            if (!saveCopyAs) fullFileName = fileName;
        }

        public void Save()
        {
            if (fullFileName == null) throw new InvalidOperationException("The document has no file yet: save it as one first.");
            File.WriteAllLines(fullFileName, Describe());
        }

        public void Close() => openIn.Remove(this);

        protected abstract IEnumerable<string> Describe();
    }

    /// <summary>Written as its material, then one line a solid body.</summary>
    public class PartDocument : _Document
    {
        public PartComponentDefinition ComponentDefinition { get; } = new PartComponentDefinition();
        public Materials Materials { get; } = new Materials();
        public object EnvironmentManager { get; }

        protected override IEnumerable<string> Describe()
            => new[] { "material " + ComponentDefinition.Material.Name }.Concat(ComponentDefinition.SurfaceBodies.Select(b => b.ToString()));
    }

    /// <summary>A short fixed library; as in Inventor, a name that isn't in it throws.</summary>
    public class Materials
    {
        static readonly string[] library = { "Generic", "Concrete", "Steel", "P1", "C25/30" };

        public Material this[string name]
            => library.Contains(name) ? new Material(name) : throw new ArgumentException($"No material named {name} in the document.");
    }

    public class Material
    {
        public Material(string name) { Name = name; }

        internal string Name { get; }
    }

    /// <summary>Written as one line an occurrence: the part file and where it is placed.</summary>
    public class AssemblyDocument : _Document
    {
        public AssemblyComponentDefinition ComponentDefinition { get; } = new AssemblyComponentDefinition();

        protected override IEnumerable<string> Describe() => ComponentDefinition.Occurrences;
    }

    public class AssemblyComponentDefinition
    {
        public ComponentOccurrences Occurrences { get; } = new ComponentOccurrences();
    }

    public class ComponentOccurrences : List<string>
    {
        public string Add(string fullDocumentName, Matrix position)
        {
            if (!File.Exists(fullDocumentName)) throw new FileNotFoundException("No part file to place.", fullDocumentName);
            string occurrence = $"occurrence {fullDocumentName} at {position}";
            Add(occurrence);
            return occurrence;
        }
    }
}
