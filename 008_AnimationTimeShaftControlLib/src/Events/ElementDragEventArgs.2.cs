/*
 * Bundles a WPF drag event with its target element and a frame number; the element is typed as
 * object, so handlers must check its type before using it.
 */
using System;

using AnimationTimeShaftControlLib.Elements;
using System.Windows;

namespace AnimationTimeShaftControlLib.Events {
    public class ElementDragEventArgs : EventArgs{
        private readonly int frame;
        private readonly object currentElement;
        private readonly DragEventArgs currentDragEventArgs;
        public ElementDragEventArgs(object element, int frame, DragEventArgs dragEventArgs) {
            currentElement = element;
            this.frame = frame;
            currentDragEventArgs = dragEventArgs;
        }

        public object Element {
            get { return currentElement; }
        }

        public int Frame {
            get { return frame; }
        }

        public DragEventArgs DragEventArgs {
            get { return currentDragEventArgs; }
        }
    }
}
