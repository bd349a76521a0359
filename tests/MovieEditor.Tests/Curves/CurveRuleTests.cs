using System.Windows;
using CurveDataEditControlLib.Utils;
using Xunit;

namespace MovieEditor.Tests.Curves
{
    public class CurveRuleTests
    {
        // Adjusting a key's tangent moves the Bezier handles; the value between the keys follows them.
        [Fact]
        public void BezierSegmentValueFollowsTangentHandles()
        {
            Point head = new Point(0, 0), tail = new Point(30, 30);
            double straight = Helper.GetBezierY(head, new Point(10, 10), new Point(20, 20), tail, 15);
            double lifted = Helper.GetBezierY(head, new Point(10, 30), new Point(20, 30), tail, 15);
            Assert.Equal(15, straight, 1);
            Assert.Equal(26.25, lifted, 1);
        }
    }
}
