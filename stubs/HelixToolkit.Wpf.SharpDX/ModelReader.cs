// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the base of its model file readers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Reads the objects of a model file; Read(path) opens the file and reads its stream.
    /// </summary>
    public abstract class ModelReader
    {
        public List<Object3D> Read(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return this.Read(stream);
            }
        }

        public abstract List<Object3D> Read(Stream stream);

        /// <summary>
        /// The objects of a file that holds one mesh.
        /// </summary>
        protected static List<Object3D> Single(MeshGeometry3D mesh)
        {
            return new List<Object3D> { new Object3D { Geometry = mesh } };
        }

        /// <summary>
        /// The words of a text line.
        /// </summary>
        protected static string[] Split(string line)
        {
            return line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Three numbers of a text line, from the word at start on.
        /// </summary>
        protected static Vector3 ParseVector(string[] words, int start)
        {
            return new Vector3(
                float.Parse(words[start], CultureInfo.InvariantCulture),
                float.Parse(words[start + 1], CultureInfo.InvariantCulture),
                float.Parse(words[start + 2], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Adds a polygon as a fan of triangles around its first corner.
        /// </summary>
        protected static void Fan(IntCollection indices, IList<int> polygon)
        {
            for (int i = 2; i < polygon.Count; i++)
            {
                indices.Add(polygon[0]);
                indices.Add(polygon[i - 1]);
                indices.Add(polygon[i]);
            }
        }
    }
}
