/*
 * Checks that setting TransformPoint.X to 1.5 twice raises PropertyChanged once, named "X", so
 * assigning an unchanged value raises nothing.
 */
using System.Collections.Generic;
using PLC.Viewport.Overlay;
using Xunit;

namespace PLC.Viewport.Tests
{
    public class TransformPointTests
    {
        [Fact]
        public void RaisesPropertyChangedOnlyForARealChange()
        {
            var point = new TransformPoint();
            var raised = new List<string>();
            point.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            point.X = 1.5;
            point.X = 1.5;

            Assert.Equal(new[] { "X" }, raised);
        }
    }
}
