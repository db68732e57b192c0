/*
 * Keeps the link to a running Inventor instance and the document being built in static fields, so
 * every handler instance hands out the same application, part definition, geometry factories and
 * active document. Constructing a handler with newFile true, or while propertiesStatus is false,
 * connects to Inventor and adds a new document; otherwise construction does nothing and the
 * getters return whatever the last setup stored. A part setup fills all the part-related fields,
 * while an assembly setup replaces only the application and active document, leaving the previous
 * part definition in place.
 */
using System;
using System.Runtime.InteropServices;

using Inventor;

namespace InventorGenerator.Inv
{
    class InventorHandler
    {
        //Globals
        static _Document AssemblyDocument;
        static Inventor.Application ThisApplication;
        static PartComponentDefinition PartComponentDefinition;
        static TransientGeometry TransientGeometry;
        static ObjectCollection ObjectCollection;
        static TransientObjects TransientObjects;
        static _Document ActiveDocument;

        public static bool IsAssembly = false;
        /// <summary>
        /// While false, constructing any handler, even with no arguments, connects and adds a new
        /// document, so a getter-only handler created before any setup opens a blank part.
        /// </summary>
        public static bool propertiesStatus = false;
        public InventorHandler(bool newFile = false, DocumentTypeEnum newDocumentType = DocumentTypeEnum.kPartDocumentObject)
        {

            if (!propertiesStatus || newFile)
            {
                SetupProperties(newDocumentType);
            }
        }

        public _Document GetAssemblyDocument()
        {
            return AssemblyDocument;
        }

        public Inventor.Application GetThisApplication()
        {
            return ThisApplication;
        }

        public PartComponentDefinition GetPartComponentDefinition()
        {
            return PartComponentDefinition;
        }

        public TransientGeometry GetTransientGeometry()
        {
            return TransientGeometry;
        }

        public ObjectCollection GetObjectCollection()
        {
            return ObjectCollection;
        }        

        public TransientObjects GetTransientObjects()
        {
            return TransientObjects;
        }

        public _Document GetActiveDocument()
        {
            return ActiveDocument;
        }

        private void SetupProperties(DocumentTypeEnum newDocumentType)
        {
            // Connect to a running instance of Inventor.
            // Needs a running Inventor instance; without one this call throws a COM exception.
            Inventor.Application invApp = (Inventor.Application)Marshal.GetActiveObject("Inventor.Application");
            ThisApplication = invApp;

            if (newDocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                // New parts use Inventor's default part template for the default measurement
                // system and drafting standard, and open visibly.
                PartDocument partDoc = (PartDocument)invApp.Documents.Add(DocumentTypeEnum.kPartDocumentObject, invApp.FileManager.GetTemplateFile(DocumentTypeEnum.kPartDocumentObject, SystemOfMeasureEnum.kDefaultSystemOfMeasure, DraftingStandardEnum.kDefault_DraftingStandard), true);
                ActiveDocument = (_Document)partDoc;
                PartComponentDefinition = partDoc.ComponentDefinition;
                TransientGeometry = invApp.TransientGeometry;
                TransientObjects = invApp.TransientObjects;
                ObjectCollection = invApp.TransientObjects.CreateObjectCollection(System.Type.Missing);
                IsAssembly = false;
            }
            else
            {
                // Other document types get an empty template string and leave the part fields from
                // the previous part setup untouched.
                ActiveDocument = invApp.Documents.Add(newDocumentType, "", true);
                IsAssembly = true;
            }

            propertiesStatus = true;
        }

    }
}
