/*
 * Carries a special property name to event handlers, optionally with a size and an untyped data
 * payload. All three values stay writable through their properties after construction, so any
 * handler holding the same instance can change them.
 */
using System;

namespace EOSUtility
{
    public class SpecialPropertyChangedEventArgs : EventArgs
    {
        private String specialProperty;
        private int size;
        private Object data;
        
        /// <summary>
        /// Only the name is set here, so Size stays 0 and Data stays null.
        /// </summary>
        public SpecialPropertyChangedEventArgs(String specialProperty)
        {
            this.specialProperty = specialProperty;
        }

        public SpecialPropertyChangedEventArgs(String specialProperty, int size, Object data)
        {
            this.specialProperty = specialProperty;
            this.size = size;
            this.data = data;
        }

        public String SpecialProperty
        {
            get
            {
                return specialProperty;
            }

            set
            {
                specialProperty = value;
            }
        }

        public int Size
        {
            get
            {
                return size;
            }

            set
            {
                size = value;
            }
        }

        /// <summary>
        /// Data is typed as object and Size is stored separately, with nothing here checking one
        /// against the other.
        /// </summary>
        public object Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }
    }
}
