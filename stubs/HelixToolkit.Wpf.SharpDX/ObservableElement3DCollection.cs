// Stand-in for HelixToolkit.Wpf.SharpDX, which no registry here serves: the element list of a group or viewport.
using System;
using System.Collections.ObjectModel;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>
    /// Elements of an owner; adding one makes the owner its logical parent, removing it undoes that.
    /// </summary>
    public class ObservableElement3DCollection : Collection<Element3D>
    {
        private readonly Action<object> adopt;
        private readonly Action<object> release;

        public ObservableElement3DCollection(Action<object> adopt, Action<object> release)
        {
            this.adopt = adopt;
            this.release = release;
        }

        protected override void InsertItem(int index, Element3D item)
        {
            base.InsertItem(index, item);
            this.adopt(item);
        }

        protected override void RemoveItem(int index)
        {
            this.release(this[index]);
            base.RemoveItem(index);
        }
    }
}
