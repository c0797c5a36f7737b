// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: an X-ray effect; it draws nothing.
namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// An X-ray effect, applied to the meshes that name EffectName.
    /// </summary>
    public class PostEffectMeshXRay : Element3D
    {
        public string EffectName { get; set; }
    }
}
