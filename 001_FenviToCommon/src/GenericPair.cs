#region Using Directives

using System;

#endregion

namespace FenviTo.Common
{
    /// <summary>
    /// A pair (2-tuple) of templated objects.
    /// </summary>
    /// <typeparam name="TFirst">The type of the first item.</typeparam>
    /// <typeparam name="TSecond">The type of the second item.</typeparam>
    public class GenericPair<TFirst, TSecond> : ICloneable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the first item of this pair.
        /// </summary>
        /// <value>The first item of this pair.</value>
        public TFirst First { get; set; }

        /// <summary>
        /// Gets or sets the second item of this pair.
        /// </summary>
        /// <value>The second item of this pair.</value>
        public TSecond Second { get; set; }
        #endregion

        #region Construction/Destrucion
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericPair{TFirst,TSecond}"/> class,
        /// with default initialization of all members.
        /// </summary>
        public GenericPair()
        {
            First = default(TFirst);
            Second = default(TSecond);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericPair{TFirst, TSecond}"/> class.
        /// </summary>
        /// <param name="first">The first element of the pair.</param>
        /// <param name="second">The second element of the pair.</param>
        public GenericPair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericPair{TFirst,TSecond}"/> class
        /// using a copy constructor.
        /// </summary>
        /// <param name="gp">The original <see cref="GenericPair{TFirst,TSecond}"/>.</param>
        public GenericPair(GenericPair<TFirst, TSecond> gp)
        {
            // Elements that implement ICloneable are deep-copied; anything else is copied by
            // assignment. A reference type that does not implement ICloneable is therefore shared
            // with the original.
            if (gp.First is ICloneable)
            {
                First = (TFirst)((ICloneable)gp.First).Clone();
            }
            else
            {
                First = gp.First;
            }

            if (gp.Second is ICloneable)
            {             
                Second = (TSecond)((ICloneable)gp.Second).Clone();
            }
            else
            {
                Second = gp.Second;
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Determines whether the specified <see cref="Object"/>, is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the
        /// current <see cref="System.Object"/>.</returns>
        public override bool Equals(object obj)
        {
            // Comparing exact runtime types keeps a subclass from being equal to a base pair.
            if (obj != null && GetType().Equals(obj.GetType()))
            {
                GenericPair<TFirst, TSecond> other = obj as GenericPair<TFirst, TSecond>;
                // The static object.Equals lets a null First or Second equal only null.
                if (object.Equals(First, other.First))
                {
                    if (object.Equals(Second, other.Second))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="System.Object"/>.</returns>
        public override int GetHashCode()
        {
            // Shifts by 16 bits, so First fills the upper half. The shift drops First's upper
            // bits, and the XOR with Second mixes in the low bits. A null item hashes as 0.
            return (First == null ? 0 : First.GetHashCode()) << (sizeof(int) * 8 / 2) ^
                   (Second == null ? 0 : Second.GetHashCode());
        }

        #endregion

        #region Public members

        /// <summary>
        /// Returns a copy of this GenericPair.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public object Clone()
        {
            return new GenericPair<TFirst, TSecond>(this);
        }
        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
