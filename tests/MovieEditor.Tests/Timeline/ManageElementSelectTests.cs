/*
 * Checks that an element's selection hook runs only when Selected actually changes value.
 */
using SequenceManageControlLib.Elements;
using Xunit;

namespace MovieEditor.Tests.Timeline
{
    public class ManageElementSelectTests
    {
        // Counts the refreshes the select job asks of an element.
        private class CountingElement : BaseManageElement
        {
            public int SelectedChanges;
            protected override void HandleSelectedChanged() { SelectedChanges++; }
        }

        [Fact]
        public void SelectingRefreshesOnlyOnARealChange()
        {
            var element = new CountingElement();
            // Trace: false to true counts 1, true again counts nothing, true to false counts 2, so
            // the total is 2.
            element.Selected = true;
            element.Selected = true;
            element.Selected = false;
            Assert.Equal(2, element.SelectedChanges);
            Assert.False(element.Selected);
        }
    }
}
