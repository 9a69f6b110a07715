#region Using Directives

using System;

#endregion

namespace FenviTo.Common
{
    /// <summary>
    /// A triplet (3-tuple) of templated objects.
    /// </summary>
    /// <typeparam name="TFirst">The type of the first item.</typeparam>
    /// <typeparam name="TSecond">The type of the second item.</typeparam>
    /// <typeparam name="TThird">The type of the third item.</typeparam>
    public class GenericTriplet<TFirst, TSecond, TThird> : ICloneable
    {
        #region Properties

        /// <summary>
        /// Gets or sets the first item of this triplet.
        /// </summary>
        /// <value>The first item of this triplet.</value>
        public TFirst First { get; set; }

        /// <summary>
        /// Gets or sets the second item of this triplet.
        /// </summary>
        /// <value>The second item of this triplet.</value>
        public TSecond Second { get; set; }

        /// <summary>
        /// Gets or sets the third item of this triplet.
        /// </summary>
        /// <value>The third item of this triplet.</value>
        public TThird Third { get; set; }
        #endregion

        #region Construction/Destruction
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericTriplet{TFirst,TSecond,TThird}"/> class,
        /// with default initialization of all members.
        /// </summary>
        public GenericTriplet()
        {
            First = default(TFirst);
            Second = default(TSecond);
            Third = default(TThird);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericTriplet{TFirst, TSecond, TThird}"/> class.
        /// </summary>
        /// <param name="first">The first element of the triplet.</param>
        /// <param name="second">The second element of the triplet.</param>
        /// <param name="third">The third element of the triplet.</param>
        public GenericTriplet(TFirst first, TSecond second, TThird third)
        {
            First = first;
            Second = second;
            Third = third;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericTriplet{TFirst,TSecond,TThird}"/> class
        /// using a copy constructor.
        /// </summary>
        /// <param name="gt">The original <see cref="GenericTriplet{TFirst,TSecond,TThird}"/>.</param>
        public GenericTriplet(GenericTriplet<TFirst, TSecond, TThird> gt)
        {
            if (gt.First is ICloneable)
            {
                First = (TFirst)((ICloneable)gt.First).Clone();
            }
            else
            {
                First = gt.First;
            }

            if (gt.Second is ICloneable)
            {
                Second = (TSecond)((ICloneable)gt.Second).Clone();
            }
            else
            {
                Second = gt.Second;
            }

            if (gt.Third is ICloneable)
            {
                Third = (TThird)((ICloneable)gt.Third).Clone();
            }
            else
            {
                Third = gt.Third;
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
            if (obj != null && GetType().Equals(obj.GetType()))
            {
                GenericTriplet<TFirst, TSecond, TThird> other = obj as GenericTriplet<TFirst, TSecond, TThird>;
                // A null item equals only null, as in GenericPair.
                if (object.Equals(First, other.First))
                {
                    if (object.Equals(Second, other.Second))
                    {
                        if (object.Equals(Third, other.Third))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. GetHashCode is suitable for
        /// use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>A 32 bit signed integer hash code for the current <see cref="GenericTriplet{TFirst,TSecond,TThird}"/>.</returns>
        public override int GetHashCode()
        {
            // Shifting by 22 and by 11 spreads the three hashes across the 32 bits. Each shift
            // drops the upper bits of its hash. A null item hashes as 0.
            return (First == null ? 0 : First.GetHashCode()) << 22 ^
                   (Second == null ? 0 : Second.GetHashCode()) << 11 ^
                   (Third == null ? 0 : Third.GetHashCode());
        }
        #endregion
        #region Public members

        /// <summary>
        /// Returns a copy of this GenericTriplet.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public object Clone()
        {
            return new GenericTriplet<TFirst, TSecond, TThird>(this);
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
