using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace BriraLin.Controls.Design
{
    /// <summary>
    /// Type converter for PointF properties: shows "x; y" in the property grid, parses it back,
    /// and expands into X and Y.
    /// </summary>
    public class PointFConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);

            text = text.Trim();
            if (text.Length == 0)
                return PointF.Empty;

            culture = culture ?? CultureInfo.CurrentCulture;
            char separator = culture.TextInfo.ListSeparator[0];
            string[] parts = text.Split(separator);
            if (parts.Length != 2)
                throw new ArgumentException("Expected two numbers: x" + separator + " y");
            return new PointF(float.Parse(parts[0].Trim(), culture), float.Parse(parts[1].Trim(), culture));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is PointF)
            {
                PointF pt = (PointF)value;
                if (destinationType == typeof(string))
                {
                    culture = culture ?? CultureInfo.CurrentCulture;
                    string separator = culture.TextInfo.ListSeparator + " ";
                    return pt.X.ToString(culture) + separator + pt.Y.ToString(culture);
                }
                if (destinationType == typeof(InstanceDescriptor))
                {
                    ConstructorInfo ctor = typeof(PointF).GetConstructor(new Type[] { typeof(float), typeof(float) });
                    return new InstanceDescriptor(ctor, new object[] { pt.X, pt.Y });
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            return new PointF(Convert.ToSingle(propertyValues["X"]), Convert.ToSingle(propertyValues["Y"]));
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(typeof(PointF), attributes).Sort(new string[] { "X", "Y" });
        }
    }
}
