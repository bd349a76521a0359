/*
 * Lets a property grid edit a runtime list of values as if they were properties of one object. The
 * grid asks CustomClass, through ICustomTypeDescriptor, for its properties and gets one
 * CustomPropertyDescriptor per visible CustomProperty. Reads return the entry's Value. Writes go
 * through the descriptor's SetValue, which calls the owning class's change handler, stores the
 * value, then calls its after-change handler. The two UITypeEditor classes route modal edits back
 * to the owning class's custom-edit or tree-value handler, and whatever that handler returns
 * becomes the new value. Handlers sit in a Hashtable keyed by delegate type names, so a handler is
 * found only under the exact name of its delegate type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace MovieEditor.Property
{
    /// <summary>
    /// How a CustomProperty is edited and shown in the property grid.
    /// </summary>
    public enum enumValueType
    {
        ValueType_Default,
        ValueType_Single,
        ValueType_Boolean,
        ValueType_EnumString,
        ValueType_Color,
        ValueType_ObjectCollection,
        enumString,
        enumInt,
        enumFloat,
        enumDouble,
        vtFloatValue,
        vtSliderFloat,
        vtColor,
        vtString,
    }

    /// <summary>Raised before a property takes a new value.</summary>
    public class PropertyChangeEventArgs : EventArgs
    {
        /// <summary>
        /// oldvalue is the property's Value still in place when the handler runs, because
        /// OnPropertyChange is called before the new value is stored.
        /// </summary>
        public object oldvalue;
        public object newvalue;
        public PropertyChangeEventArgs(object oldValue, object newValue)
        {
            oldvalue = oldValue;
            newvalue = newValue;
        }
    }

    /// <summary>Raised after a property took its new value.</summary>
    public class PropertyAfterChangeEventArgs : EventArgs
    {
        /// <summary>
        /// value is read after the store, so it equals the value just set.
        /// </summary>
        public object value;
        public PropertyAfterChangeEventArgs(object newValue)
        {
            value = newValue;
        }
    }

    /// <summary>Handed to the class's custom editor handler when the grid's "..." button is used.</summary>
    public class CustomEditorEventArgs : EventArgs
    {
        public object value;
        /// <summary>
        /// Tag carries the edited CustomProperty's own Tag, passed through unchanged.
        /// </summary>
        public object Tag;
        public CustomEditorEventArgs(object curValue, object tag)
        {
            value = curValue;
            Tag = tag;
        }
    }

    /// <summary>Handed to the class's tree value handler when a nested class is edited as text.</summary>
    public class TreeValueEventArgs : EventArgs
    {
        public object value;
        /// <summary>
        /// Tag is the nested CustomClass itself. Coming from TextEditor, the sender, value and Tag
        /// are all that same object.
        /// </summary>
        public object Tag;
        public TreeValueEventArgs(object curValue, object tag)
        {
            value = curValue;
            Tag = tag;
        }
    }

    /// <summary>
    /// A list of CustomProperty that a property grid shows as one object. The handlers set
    /// with SetEvents (keyed by delegate type name) are called when a property of this class
    /// changes or is edited.
    /// </summary>
    public class CustomClass : CollectionBase, ICustomTypeDescriptor
    {
        /// <summary>
        /// Handlers are looked up by these type names as strings, for example the key
        /// "PropertyChangeEventHandler". A key passed to SetEvents must match the name exactly, and
        /// its value must be of the nested delegate type. Otherwise the 'as' cast yields null and
        /// that handler is silently skipped.
        /// </summary>
        public delegate void PropertyChangeEventHandler(CustomProperty sender, PropertyChangeEventArgs e);
        public delegate void PropertyAfterChangeEventHandler(CustomProperty sender, PropertyAfterChangeEventArgs e);
        public delegate object CustomEditValueEventHandler(CustomProperty sender, CustomEditorEventArgs e);
        public delegate object TreeValueEventHandler(CustomClass sender, TreeValueEventArgs e);

        /// <summary>
        /// Holds one handler per delegate type name; a later SetEvents with the same key replaces
        /// the earlier handler.
        /// </summary>
        private Hashtable m_eventTable = new Hashtable();

        public string ID = "";
        /// <summary>
        /// ToString returns this text, so a grid row holding this class as a value shows it through
        /// the default converter.
        /// </summary>
        public string DisplayValue = "";

        /// <summary>
        /// Casts each stored item back to CustomProperty. An index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public CustomProperty this[int index]
        {
            get { return (CustomProperty)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Adding does not set the entry's Parent. Change handlers fire on the class given to the
        /// CustomProperty constructor, which may be a different list. Duplicates are allowed.
        /// </summary>
        public void Add(CustomProperty property)
        {
            List.Add(property);
        }

        public void Remove(CustomProperty property)
        {
            // Removes the first matching entry. CustomProperty does not override Equals, so
            // matching is by reference.
            List.Remove(property);
        }

        public override string ToString()
        {
            return DisplayValue;
        }

        /// <summary>
        /// Merges into the existing table: keys present overwrite, and keys not present are kept. A
        /// null table throws NullReferenceException.
        /// </summary>
        public void SetEvents(Hashtable events)
        {
            foreach (DictionaryEntry entry in events)
                m_eventTable[entry.Key] = entry.Value;
        }

        /// <summary>
        /// Removes by key only and ignores the values, so passing the table given to SetEvents
        /// unregisters those slots whatever handlers they hold now.
        /// </summary>
        public void CloseEvent(Hashtable events)
        {
            foreach (DictionaryEntry entry in events)
                m_eventTable.Remove(entry.Key);
        }

        /// <summary>
        /// Always returns true, and SetValue stores the new value regardless of the handler, so a
        /// handler cannot cancel the change.
        /// </summary>
        internal bool OnPropertyChange(CustomProperty property, object newValue)
        {
            PropertyChangeEventHandler handler = m_eventTable["PropertyChangeEventHandler"] as PropertyChangeEventHandler;
            if (handler != null)
                handler(property, new PropertyChangeEventArgs(property.Value, newValue));
            return true;
        }

        internal void OnPropertyAfterChange(CustomProperty property)
        {
            PropertyAfterChangeEventHandler handler = m_eventTable["PropertyAfterChangeEventHandler"] as PropertyAfterChangeEventHandler;
            if (handler != null)
                handler(property, new PropertyAfterChangeEventArgs(property.Value));
        }

        /// <summary>
        /// With no handler the incoming value is returned, so the modal edit leaves the property as
        /// it was. A handler that returns e.value does the same.
        /// </summary>
        internal object OnCustomEditValue(CustomProperty property, object value)
        {
            CustomEditValueEventHandler handler = m_eventTable["CustomEditValueEventHandler"] as CustomEditValueEventHandler;
            if (handler == null)
                return value;
            return handler(property, new CustomEditorEventArgs(value, property.Tag));
        }

        /// <summary>
        /// As with the custom edit, no handler means the value comes back unchanged.
        /// </summary>
        internal object OnTreeValue(CustomClass valueClass, object value)
        {
            TreeValueEventHandler handler = m_eventTable["TreeValueEventHandler"] as TreeValueEventHandler;
            if (handler == null)
                return value;
            return handler(valueClass, new TreeValueEventArgs(value, valueClass));
        }

        #region ICustomTypeDescriptor
        /// <summary>
        /// Each pass-through call gives true for noCustomTypeDesc. TypeDescriptor then reads this
        /// class's static metadata instead of calling back into this interface, which would
        /// recurse.
        /// </summary>
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        /// <summary>
        /// Delegates to the filtered overload with an empty attribute array.
        /// </summary>
        public PropertyDescriptorCollection GetProperties() { return GetProperties(new Attribute[0]); }
        /// <summary>
        /// The descriptors ignore their component argument and act on their own CustomProperty, so
        /// returning this is enough.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

        /// <summary>One descriptor per visible property.</summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attributes are not used to filter; they are handed to each descriptor. Only
            // Visible decides which entries appear, and they appear in list order.
            ArrayList list = new ArrayList();
            for (int i = 0; i < Count; i++)
            {
                CustomProperty property = this[i];
                if (property.Visible)
                    list.Add(new CustomPropertyDescriptor(ref property, attributes));
            }
            // Builds a typed PropertyDescriptor array. An empty or all-hidden class gives an empty
            // collection.
            return new PropertyDescriptorCollection((PropertyDescriptor[])list.ToArray(typeof(PropertyDescriptor)));
        }
        #endregion
    }

    /// <summary>
    /// One entry of a CustomClass: its id, engine property type, shown name, value and how it
    /// is edited.
    /// </summary>
    public class CustomProperty
    {
        /// <summary>
        /// Parent is the class whose handlers a grid edit triggers. With null, edits are stored
        /// with no handler calls.
        /// </summary>
        public CustomClass Parent;
        public string ID = "";
        public int Type;
        public string Name = "";
        /// <summary>
        /// Value's runtime type decides the descriptor's PropertyType. A null Value makes the grid
        /// treat the property as a string.
        /// </summary>
        public object Value;
        /// <summary>
        /// A non-null DefaultValue enables Reset in the grid, and the reset goes through the change
        /// handlers like any edit.
        /// </summary>
        public object DefaultValue;
        public bool ReadOnly;
        /// <summary>
        /// False drops the entry from GetProperties, so the grid never shows it.
        /// </summary>
        public bool Visible = true;
        public enumValueType ValueType;
        public string Category = "";
        public string Description = "";
        public object Tag;
        public bool IsCanHideNode;
        public bool EnableHistory = true;
        public object EditorExternInfo;
        /// <summary>An enum type the value is edited as, when set.</summary>
        public Type EditorType;
        /// <summary>The choices of a drop-down value ("a,b,c"), set with SetValues.</summary>
        public string[] Values;

        /// <summary>
        /// DefaultValue, Description, Tag, EditorType and Values are left at their initial values
        /// and must be set after construction.
        /// </summary>
        public CustomProperty(CustomClass parent, string id, int nType, string sName, object value, bool bReadOnly, bool bVisible, enumValueType vtType, string strCategory)
        {
            Parent = parent;
            ID = id;
            Type = nType;
            Name = sName;
            Value = value;
            ReadOnly = bReadOnly;
            Visible = bVisible;
            ValueType = vtType;
            Category = strCategory;
        }

        public CustomProperty(CustomClass parent, string id, int nType, string sName, object value, bool bReadOnly, bool bVisible, enumValueType vtType)
            : this(parent, id, nType, sName, value, bReadOnly, bVisible, vtType, "")
        {
        }

        /// <summary>
        /// Uses sName as both ID and Name, with Type 0. For example, sName "Speed" gives ID
        /// "Speed", Name "Speed" and Type 0.
        /// </summary>
        public CustomProperty(CustomClass parent, string sName, object value, bool bReadOnly, bool bVisible, enumValueType vtType, string strCategory)
            : this(parent, sName, 0, sName, value, bReadOnly, bVisible, vtType, strCategory)
        {
        }

        /// <summary>
        /// Split keeps empty and untrimmed parts: "a,,b " gives "a", "" and "b ". A null string
        /// throws NullReferenceException.
        /// </summary>
        public void SetValues(string strValues)
        {
            Values = strValues.Split(',');
        }

        /// <summary>Sets the value without raising the change handlers.</summary>
        public void SetValue(object value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// The property grid's view of a CustomProperty; a change goes through the owning class's
    /// change handlers.
    /// </summary>
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private CustomProperty m_Property;

        /// <summary>
        /// The descriptor's Name is the property's display Name, not its ID.
        /// </summary>
        public CustomPropertyDescriptor(ref CustomProperty property, Attribute[] attrs)
            : base(property.Name, attrs)
        {
            m_Property = property;
        }

        public CustomProperty Property
        {
            get { return m_Property; }
        }

        public override Type ComponentType { get { return typeof(CustomClass); } }
        public override bool IsReadOnly { get { return m_Property.ReadOnly; } }
        /// <summary>
        /// Follows the current value: a Value of 1.5f gives Single, and after storing a string it
        /// gives String.
        /// </summary>
        public override Type PropertyType { get { return m_Property.Value != null ? m_Property.Value.GetType() : typeof(string); } }
        public override string Category { get { return m_Property.Category; } }
        public override string Description { get { return m_Property.Description; } }
        public override string DisplayName { get { return m_Property.Name; } }
        /// <summary>
        /// An enum EditorType yields an EnumConverter, so the grid offers that enum's names
        /// whatever the stored value type is. Otherwise the converter comes from PropertyType.
        /// </summary>
        public override TypeConverter Converter
        {
            get
            {
                if (m_Property.EditorType != null && m_Property.EditorType.IsEnum)
                    return new EnumConverter(m_Property.EditorType);
                return base.Converter;
            }
        }
        public override bool CanResetValue(object component) { return m_Property.DefaultValue != null; }
        /// <summary>
        /// Goes through SetValue, so both change handlers fire on a reset.
        /// </summary>
        public override void ResetValue(object component) { SetValue(component, m_Property.DefaultValue); }
        /// <summary>
        /// Returning false means the grid never shows the value as modified.
        /// </summary>
        public override bool ShouldSerializeValue(object component) { return false; }
        public override object GetValue(object component) { return m_Property.Value; }

        /// <summary>
        /// The order matters. The first handler sees the old Value and the after handler sees the
        /// new one. The component argument is ignored.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            if (m_Property.Parent != null)
                m_Property.Parent.OnPropertyChange(m_Property, value);
            m_Property.Value = value;
            if (m_Property.Parent != null)
                m_Property.Parent.OnPropertyAfterChange(m_Property);
        }
    }

    /// <summary>
    /// "..." editor of a property: the owning class's custom edit handler returns the new value.
    /// </summary>
    public class CustomEditor : UITypeEditor
    {
        /// <summary>
        /// A Modal edit style makes the grid show a button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Falls back to the current value when there is no context, the descriptor is not a
            // CustomPropertyDescriptor, or the property has no Parent.
            CustomPropertyDescriptor descriptor = context != null ? context.PropertyDescriptor as CustomPropertyDescriptor : null;
            if (descriptor == null || descriptor.Property.Parent == null)
                return value;
            return descriptor.Property.Parent.OnCustomEditValue(descriptor.Property, value);
        }
    }

    /// <summary>
    /// Editor of a nested class shown as one line: the owning class's tree value handler returns
    /// the new value.
    /// </summary>
    public class TextEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Acts only when the edited value is itself a CustomClass. The handler called is that
            // of the property's Parent (the outer class), while the nested class is passed as
            // sender.
            CustomPropertyDescriptor descriptor = context != null ? context.PropertyDescriptor as CustomPropertyDescriptor : null;
            CustomClass valueClass = value as CustomClass;
            if (descriptor == null || descriptor.Property.Parent == null || valueClass == null)
                return value;
            return descriptor.Property.Parent.OnTreeValue(valueClass, value);
        }
    }
}
