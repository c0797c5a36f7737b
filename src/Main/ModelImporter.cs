/*
 * Turns a model file path into a list of HelixToolkit Object3D by picking a reader from the file
 * extension, compared in lower case so ".STL" and ".stl" both work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using HelixToolkit.Wpf.SharpDX;
using SharpDX;

namespace PLC.Viewport.Main
{
    public static class ModelImporter
    {
        public static List<Object3D> Load(string path)
        {
            // A null path returns null instead of throwing; a path with no extension or an
            // unlisted one throws InvalidOperationException.
            if (path == null) return null;

            switch (Path.GetExtension(path)?.ToLower())
            {
                case ".stl":
                    return new StLReader().Read(path);

                case ".obj":
                    return new ObjReader().Read(path);

                case ".objz":
                    return new ObjReader().ReadZ(path);

                case ".3ds":
                    return new StudioReader().Read(path);

                case ".off":
                    return new OffReader().Read(path);

                case ".ply":
                    return new PlyReaderEx().Read(path);

                default:
                    throw new InvalidOperationException("Unsupported 3D file format.");
            }
        }
    }
}
