// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: a border highlight effect; it draws nothing.
using System.Windows.Media;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// A border highlight effect, applied to the meshes that name EffectName.
    /// </summary>
    public class PostEffectMeshBorderHighlight : Element3D
    {
        public string EffectName { get; set; }

        public Color Color { get; set; }
    }
}
