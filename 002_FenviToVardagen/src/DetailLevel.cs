using System;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// How deep in the code tree the codes shown go; a code without parent is level 1, and
    /// int.MaxValue shows every code.
    /// </summary>
    public class DetailLevel
    {
        private int currentDetailLevel;

        public DetailLevel(int detailLevel)
        {
            currentDetailLevel = detailLevel;
        }

        /// <summary>
        /// Raised after CurrentDetailLevel has taken a different value.
        /// </summary>
        public event EventHandler<DetailLevelChangedEventArgs> CurrentDetailLevelChanged;

        public int CurrentDetailLevel
        {
            get { return currentDetailLevel; }
            set
            {
                if (value != currentDetailLevel)
                {
                    int oldDetailLevel = currentDetailLevel;
                    currentDetailLevel = value;
                    if (CurrentDetailLevelChanged != null)
                    {
                        CurrentDetailLevelChanged(this, new DetailLevelChangedEventArgs(oldDetailLevel, value));
                    }
                }
            }
        }

        /// <summary>
        /// The text shown for the level, e.g. in the detail level choice and the header labels.
        /// </summary>
        public override string ToString()
        {
            return currentDetailLevel == int.MaxValue ? UIResources.DetailLevel_Option_Unlimited : currentDetailLevel.ToString();
        }

        public class DetailLevelChangedEventArgs : EventArgs
        {
            public DetailLevelChangedEventArgs(int oldDetailLevel, int newDetailLevel)
            {
                OldDetailLevel = oldDetailLevel;
                NewDetailLevel = newDetailLevel;
            }

            public int OldDetailLevel { get; private set; }
            public int NewDetailLevel { get; private set; }
        }
    }
}
