// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a blurred outline effect; it draws nothing.
using System.Windows.Media;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A blurred outline effect, applied to the meshes that name EffectName.
    /// </summary>
    public class PostEffectMeshOutlineBlur : Element3D
    {
        public string EffectName { get; set; }

        public int NumberOfBlurPass { get; set; }

        public Color Color { get; set; }
    }
}
