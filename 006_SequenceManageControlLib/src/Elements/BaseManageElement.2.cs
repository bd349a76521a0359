/*
 * Base state shared by the manage elements. Name and ID return defaults of null and -1 until a
 * subclass overrides them. Subclasses set the uninited flag when torn down. The Selected and
 * Activated setters call a virtual hook only when the value actually changes.
 */
namespace SequenceManageControlLib.Elements
{
    /// <summary>
    /// 管理元素的基类
    /// </summary>
    public class BaseManageElement
    {
        #region BaseManageElement的数据段

        protected bool selected;
        protected bool activated;
        /// <summary>
        /// Stays false until a subclass's Uninit sets it; readable through Uninited.
        /// </summary>
        protected bool uninited = false;
        #endregion

        #region BaseManageElement的属性和方法

        public virtual string Name
        {
            get
            {
                return null;
            }
        }

        public virtual int ID
        {
            get
            {
                return -1;
            }
        }

        public bool Uninited
        {
            get
            {
                return this.uninited;
            }
        }

        public bool Activated
        {
            get
            {
                return this.activated;
            }
            set
            {
                // The equality check means setting the same value again does nothing. For example,
                // setting Activated to true twice runs HandleActivatedChanged only once.
                if (this.activated != value)
                {
                    this.activated = value;

                    HandleActivatedChanged();
                }
            }
        }

        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                // As with Activated, only a real change calls HandleSelectedChanged, so subclasses
                // redraw their rows only when needed.
                if (this.selected != value)
                {
                    this.selected = value;
                    
                    HandleSelectedChanged();
                }
            }
        }

        protected virtual void HandleActivatedChanged()
        {

        }

        protected virtual void HandleSelectedChanged()
        {
            
        }
        #endregion
    }
}
