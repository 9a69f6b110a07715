using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace FenviTo.Common
{
    /// <summary>
    /// Defines an x,y Point. Properties can be bound to.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "float", Justification = "Float is meant for mathematical purposes.")]
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "Not needed.")]
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "Not needed.")]
    public class Point : INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, immutable args instance per property avoids an allocation on every change.
        /// </summary>
        private static readonly PropertyChangedEventArgs xChangedEventArgs = new PropertyChangedEventArgs("X");
        private float x;

        /// <summary>
        /// See <see cref="X"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "X", Justification = "A point has x-coordinate and y-coordinate by definition.")]
        public float X
        {
            get { return x; }
            set
            {
                // The event fires only on a real change, so a handler writing the same value back
                // doesn't loop. NaN never equals itself, so assigning NaN raises the event every
                // time.
                if (x != value)
                {
                    x = value;
                    OnPropertyChanged(xChangedEventArgs);
                }
            }
        }

        private static readonly PropertyChangedEventArgs yChangedEventArgs = new PropertyChangedEventArgs("Y");
        private float y;

        /// <summary>
        /// See <see cref="Y"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Y", Justification = "A point has x-coordinate and y-coordinate by definition.")]
        public float Y
        {
            get { return y; }
            set
            {
                if (y != value)
                {
                    y = value;
                    OnPropertyChanged(yChangedEventArgs);
                }
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="e">The event arguments naming the changed property.</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The local copy keeps the handler from turning null between the check and the call if
            // another thread unsubscribes.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="Point"/> class.
        /// </summary>
        public Point()
        { }

        /// <summary>
        /// Creates a new instance of the <see cref="Point"/> class.
        /// </summary>
        /// <param name="x">See <see cref="X"/>.</param>
        /// <param name="y">See <see cref="Y"/>.</param>
        public Point(float x, float y)
        {
            // Fields are set directly, so construction raises no PropertyChanged.
            this.x = x;
            this.y = y;
        }
    }
}
