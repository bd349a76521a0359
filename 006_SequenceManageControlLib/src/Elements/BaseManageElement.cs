/*
 * Holds the state shared by the manage elements: activation, selection and a teardown flag. It
 * also gives placeholder Name and ID values that subclasses override to read from their wrapped
 * timeline element. The Activated and Selected setters store the new value and then call their
 * hook only when the value really changes, so each subclass redraws once per transition.
 */
using System;

namespace SequenceManageControlLib.Elements
{
    public class BaseManageElement
    {
        #region 保护成员变量

        protected Boolean _activated = false;

        protected Boolean _selected = false;

        /// <summary>
        /// Set by the subclasses' Uninit, so that a second teardown call returns at once.
        /// </summary>
        protected Boolean _uninited = false;

        #endregion

        #region 属性

        public virtual String Name
        {
            get
            {
                return "";
            }
        }

        public virtual Int32 ID
        {
            get 
            {
                // The base type returns -1; subclasses return the wrapped element's ID.
                return -1;
            }
        }

        public Boolean Uninited { get { return _uninited; } }

        public Boolean Activated 
        {
            get
            {
                return _activated;
            }
            set
            {
                if (_activated != value)
                {
                    _activated = value;

                    HandleActivatedChanged();
                }
            }
        }

        public Boolean Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                if (_selected != value)
                {
                    _selected = value;

                    HandleSelectedChanged();
                }
            }
        }

        #endregion

        #region 虚拟保护方法

        /// <summary>
        /// Empty by default. Subclasses override these hooks to redraw their control, and the new
        /// flag value is already stored when they run.
        /// </summary>
        protected virtual void HandleActivatedChanged()
        {
            
        }

        protected virtual void HandleSelectedChanged()
        {
            
        }

        #endregion
    }
}
