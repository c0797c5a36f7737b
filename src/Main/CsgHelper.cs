/*
 * Converts meshes between the Helix SharpDX viewport format and Net3dBool's Solid type, so
 * geometry can be handed to boolean operations and shown again. ToSolid widens each position to
 * double precision and passes the index list through unchanged. ToHelixMesh narrows positions back
 * to float and rebuilds normals.
 */
using HelixToolkit.Wpf.SharpDX;
using Net3dBool;
using OpenToolkit.Mathematics;

namespace PLC.Viewport.Main
{
    public static class CsgHelper
    {
        public static Solid ToSolid(MeshGeometry3D mesh)
        {
            var verts = new Vector3d[mesh.Positions.Count];
            for (int i = 0; i < mesh.Positions.Count; i++)
            {
                var p = mesh.Positions[i];
                verts[i] = new Vector3d(p.X, p.Y, p.Z);
            }

            // Indices are copied as-is, so each triangle still refers to the same vertex slots as
            // in the source mesh.
            return new Solid(verts, mesh.Indices.ToArray());
        }

        public static MeshGeometry3D ToHelixMesh(Solid solid)
        {
            var verts = solid.GetVertices();
            var indices = solid.GetIndices();

            var positions = new Vector3Collection(verts.Length);
            foreach (var v in verts)
                positions.Add(new SharpDX.Vector3((float)v.X, (float)v.Y, (float)v.Z));

            var mesh = new MeshGeometry3D
            {
                Positions = positions,
                Indices = new IntCollection(indices)
            };

            // Only positions and indices are built above, so normals are computed here from the
            // triangles to give the mesh shading.
            mesh.Normals = MeshGeometryHelper.CalculateNormals(mesh.Positions, mesh.Indices);
            return mesh;
        }
    }
}
