/*
 * Base for autogen objects: every object carries a GUID, and every subclass builds a new instance
 * of its own kind from split tokens.
 */
using System;

namespace EvviRex.Autogen
{
    public abstract class AGNObject
    {
        #region Properties
        public Guid GUID { get; set; } 
        #endregion

        #region Constructors
        protected AGNObject()
        {
        }
        #endregion

        #region Methods
        public abstract AGNObject Parse(string[] elem); 
        #endregion
    }
}
