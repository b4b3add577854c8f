// Stand-in for CustomControls.ApplicationBlocks.DynamicTypeDescriptor, an outside property-grid
// library that no package registry serves. It is the ICustomTypeDescriptor through which a
// PropertyGrid shows an object's public properties under the names, descriptions and categories
// that the overridable GetLocalized* methods return. Every other attribute of a property
// (TypeConverter, ReadOnly, RefreshProperties, PropertyOrder) is kept.
using System;
using System.ComponentModel;

namespace CustomControls.ApplicationBlocks
{
    public abstract class DynamicTypeDescriptor : ICustomTypeDescriptor
    {
        public virtual string GetLocalizedName(string name)
        {
            return name;
        }

        public virtual string GetLocalizedDescription(string description)
        {
            return description;
        }

        public virtual string GetLocalizedCategory(string category)
        {
            return category;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, attributes, true);
            PropertyDescriptor[] localized = new PropertyDescriptor[properties.Count];
            for (int i = 0; i < properties.Count; i++)
                localized[i] = new LocalizedPropertyDescriptor(this, properties[i]);
            return new PropertyDescriptorCollection(localized);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        private class LocalizedPropertyDescriptor : PropertyDescriptor
        {
            private readonly DynamicTypeDescriptor owner;
            private readonly PropertyDescriptor property;

            public LocalizedPropertyDescriptor(DynamicTypeDescriptor owner, PropertyDescriptor property)
                : base(property)
            {
                this.owner = owner;
                this.property = property;
            }

            public override string DisplayName
            {
                get { return owner.GetLocalizedName(property.Name); }
            }

            public override string Description
            {
                get { return owner.GetLocalizedDescription(property.Name); }
            }

            public override string Category
            {
                get { return owner.GetLocalizedCategory(property.Category); }
            }

            public override Type ComponentType
            {
                get { return property.ComponentType; }
            }

            public override bool IsReadOnly
            {
                get { return property.IsReadOnly; }
            }

            public override Type PropertyType
            {
                get { return property.PropertyType; }
            }

            public override TypeConverter Converter
            {
                get { return property.Converter; }
            }

            public override bool CanResetValue(object component)
            {
                return property.CanResetValue(component);
            }

            public override object GetValue(object component)
            {
                return property.GetValue(component);
            }

            public override void ResetValue(object component)
            {
                property.ResetValue(component);
            }

            public override void SetValue(object component, object value)
            {
                property.SetValue(component, value);
            }

            public override bool ShouldSerializeValue(object component)
            {
                return property.ShouldSerializeValue(component);
            }
        }
    }
}
