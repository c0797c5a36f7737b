// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: an X-ray grid effect; it draws nothing.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// An X-ray grid effect, applied to the meshes that name EffectName.
    /// </summary>
    public class PostEffectMeshXRayGrid : Element3D
    {
        public string EffectName { get; set; }

        public int GridDensity { get; set; }
    }
}
