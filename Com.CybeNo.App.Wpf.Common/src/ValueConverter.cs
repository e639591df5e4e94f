 /// <summary>
 ///  数据转换器，用于转换数据到 WPF 的值类型或者二进制类型。
 /// </summary>
namespace Com.CybeNo.App.Wpf.Common {
    using System; 
    using System.Windows.Data;
    using System.Windows;
    using System.Windows.Markup;
    using System.Collections.ObjectModel;
    using System.Windows.Media.Effects;
    using System.Windows.Media;
    using System.Collections.Generic;
    /// <summary>
    /// The attribute declares double to Int64, and ValueConverterGroup reads it to learn this
    /// converter's source and target types.
    /// </summary>
    [ValueConversion(typeof(double), typeof(Int64))]
    public class DoubleToLongConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter,
             System.Globalization.CultureInfo culture)
        {
            try
            {
                // Convert.ToInt64 rounds to nearest with halves to even, so 2.5 gives 2 and 3.5
                // gives 4. A boxed value that is not a double, such as a boxed int, fails the
                // unbox and yields null.
                return System.Convert.ToInt64((double)value);
            }
            catch (InvalidCastException)
            {
                return null;
            }
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter,
            System.Globalization.CultureInfo culture)
        {
            try
            {
                // The unbox needs an exact Int64; a boxed int fails and yields null.
                Int64 v = (Int64)value;
                return System.Convert.ToDouble(v);
            }
            catch (InvalidCastException)
            {
                return null;
            }
        }
    }
    [ValueConversion(typeof(Int64), typeof(String))]
    public class LongToStringConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter,
             System.Globalization.CultureInfo culture)
        {            
            // Uses the default ToString and ignores the culture argument.
            return value.ToString();
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter,
            System.Globalization.CultureInfo culture)
        {
            Int64 result;
            // Parses the text form of any value; text such as "12a" fails and gives null instead
            // of throwing.
            if (Int64.TryParse(value.ToString(), out result))
            {
                return result;
            }
            else
            {
                return null;
            }
        }
    }
    [ValueConversion(typeof(Boolean), typeof(Boolean))]
    public class InvertBooleanConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter,
             System.Globalization.CultureInfo culture)
        {
            // Negating in both directions makes the converter its own inverse.
            return !((bool)value);
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter,
            System.Globalization.CultureInfo culture)
        {
            return !((bool)value);
        }
    }
    [ValueConversion(typeof(Int32), typeof(Boolean))]
    public class Int32ToBooleanConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter,
             System.Globalization.CultureInfo culture)
        {
            try
            {
                // Only positive values map to true; 0 and negatives map to false, so -3 converts
                // back as 0, not -3.
                if ((Int32)value > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (InvalidCastException)
            {
                return null;
            }
        }
        public Object ConvertBack(Object value, Type targetType, Object parameter,
            System.Globalization.CultureInfo culture)
        {
            try
            {
                // Back conversion gives only 1 or 0.
                if ((bool)value)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (InvalidCastException)
            {
                return null;
            }
        }
    }
    /// <summary>
    /// 根据颜色参数绘制具有梯度的线性渐变画刷
    /// </summary>
    public class ColorGradientConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter names the channel the gradient sweeps. A parameter that is not a
            // string throws, and so does a string other than Red, Green or Blue.
            String c = parameter as String;
            System.Windows.Media.Color color = (System.Windows.Media.Color)value;            
            if (c != null)
            {
                switch (c)
                {
                    case "Red":
                        // The chosen channel runs from 0 to 255 while the other two keep the bound
                        // colour's values, at angle 0 (left to right). For colour (10, 20, 30) and
                        // "Green", the brush runs from (10, 0, 30) to (10, 255, 30). FromRgb makes
                        // both ends opaque, so the input alpha is dropped.
                        return new LinearGradientBrush(Color.FromRgb(0, color.G, color.B), Color.FromRgb(255, color.G, color.B), 0d);
                    case "Green":
                        return new LinearGradientBrush(Color.FromRgb(color.R, 0, color.B), Color.FromRgb(color.R, 255, color.B), 0d);
                    case "Blue":
                        return new LinearGradientBrush(Color.FromRgb(color.R, color.G, 0), Color.FromRgb(color.R, color.G, 255), 0d);                                       
                    default:
                        throw new ArgumentException("not valid value", "parameter");
                }                
            }
            else
            {
                throw new ArgumentException("parameter not a string");
            }           
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A brush cannot be turned back into a colour, so back conversion is refused.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 常用公共 Dependency 模型
    /// </summary>
    public class CommonAttachedProperties
    {   
        /// <summary>
        /// 鼠标移过表征的依赖属性。
        /// </summary>      
        public static DependencyProperty MouseOverEffectProperty;
        /// <summary>
        /// 提示文字的依赖属性。
        /// </summary>
        public static DependencyProperty InfoTextBrushProperty;
        /// <summary>
        /// 静态构造函数，注册附加属性。
        /// </summary>
        static CommonAttachedProperties()
        {
            // This one effect instance is the default value for every element that does not set
            // the property.
            OuterGlowBitmapEffect out_glow = new OuterGlowBitmapEffect();
            out_glow.GlowColor = Colors.White;
            out_glow.GlowSize = 5;
            CommonAttachedProperties.MouseOverEffectProperty = DependencyProperty.RegisterAttached("MouseOverEffect", typeof(BitmapEffect), typeof(CommonAttachedProperties), new PropertyMetadata(out_glow));
            // The default brush is likewise one shared SolidColorBrush instance, opaque ARGB (255,
            // 0, 0, 80).
            InfoTextBrushProperty = DependencyProperty.RegisterAttached("InfoTextBrush", typeof(Brush), typeof(CommonAttachedProperties), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 0, 0, 80))));
        }

        /// <summary>
        /// 获取鼠标移过表征的依赖属性。
        /// </summary>
        public static BitmapEffect GetMouseOverEffect(DependencyObject target)
        {
            return (BitmapEffect)target.GetValue(MouseOverEffectProperty);
        }
        /// <summary>
        /// 设置鼠标移过表征的依赖属性。
        /// </summary>
        public static void SetMouseOverEffect(DependencyObject target, BitmapEffect value)
        {
            target.SetValue(MouseOverEffectProperty, value);
        }
        /// <summary>
        /// 获取设置提示文字的依赖属性。
        /// </summary>
        public static Brush GetInfoTextBrush(DependencyObject target)
        {
            return (Brush)target.GetValue(InfoTextBrushProperty);
        }
        /// <summary>
        /// 设置提示文字的依赖属性。
        /// </summary>
        public static void SetInfoTextBrush(DependencyObject target, Brush value)
        {
            target.SetValue(InfoTextBrushProperty, value);
        }
    }
    //组合数据转换器

    /// <summary>
    /// 组合转换器提供了对 IValueConverter 对象的层次结构应用顺序转换的方法。
    /// </summary>
    [ContentProperty("Converters")]
    public class ValueConverterGroup : IValueConverter
    {
        /// <summary>
        /// Convert applies the converters in collection order, and ConvertBack applies them in
        /// reverse.
        /// </summary>
        private readonly ObservableCollection<IValueConverter> _converters;
        /// <summary>
        /// Maps each converter instance to its ValueConversionAttribute.
        /// OnConvertersCollectionChanged keeps it in step with _converters, and GetTargetType reads
        /// it.
        /// </summary>
        private readonly Dictionary<IValueConverter, ValueConversionAttribute> _valueConversionInfo;
        /// <summary>
        /// 组合数据转换器构造函数。
        /// </summary>
        public ValueConverterGroup()
        {
            _converters = new ObservableCollection<IValueConverter>();
            // Subscribing before any converter is added means converters added later, including
            // those set as XAML content, get an entry in _valueConversionInfo.
            _converters.CollectionChanged += OnConvertersCollectionChanged;
            _valueConversionInfo = new Dictionary<IValueConverter, ValueConversionAttribute>();
        }
        /// <summary>
        /// 获取数据转换器组。
        /// </summary>
        public ObservableCollection<IValueConverter> Converters
        {
            get
            {
                return _converters;
            }
        }

        /// <summary>
        /// 将值转换为绑定目标的值。
        /// </summary>
        /// <param name="value">绑定源属性提供的值。</param>
        /// <param name="targetType" >绑定目标属性的类型。</param>
        /// <param name="parameter">所使用的转换器参数。</param>
        /// <param name="culture">要用在转换器中的区域性。</param>
        /// <returns>转换值。</returns>
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object output = value;
            for (int i = 0; i < Converters.Count; i++)
            {
                IValueConverter converter = Converters[i];
                // Each converter is told the next converter's source type as its target, and the
                // last one gets the binding's target. For [DoubleToLongConverter,
                // LongToStringConverter] bound to a string property, the first is asked for Int64
                // and the second for string.
                Type tgtType = GetTargetType(i, targetType, true);
                output = converter.Convert(output, tgtType, parameter, culture);

                // A converter returning Binding.DoNothing stops the chain, and DoNothing itself is
                // returned, so the binding leaves its target alone.
                if (output == Binding.DoNothing)
                {
                    break;
                }
            }
            return output;
        }
        /// <summary>
        /// 将绑定目标值转换为源属性的值。
        /// </summary>
        /// <param name="value">绑定目标属性的值。</param>
        /// <param name="targetType">要转换为的类型。</param>
        /// <param name="parameter">所使用的转换器参数。</param>
        /// <param name="culture">要用在转换器中的区域性。</param>
        /// <returns>转换值。</returns>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object output = value;
            // Runs last to first, so the final converter's step is undone first.
            for (int i = Converters.Count - 1; i > -1; i--)
            {
                IValueConverter converter = Converters[i];
                // Here each converter is told the previous converter's target type. In the example
                // above, LongToStringConverter is asked for Int64 and DoubleToLongConverter for
                // the binding's source type.
                Type tgtType = GetTargetType(i, targetType, false);
                output = converter.ConvertBack(output, tgtType, parameter, culture);

                if (output == Binding.DoNothing)
                {
                    break;
                }
            }
            return output;
        }
        /// <summary>
        /// 如果任何添加的转换器已经有设置类型参数的 ValueConversionAttribute，则返回该类型以覆盖最终的目标类型。
        /// </summary>
        /// <param name="converterIndex">当前转换器在组中的索引。</param>
        /// <param name="finalTargetType">要转换为的最终绑定目标类型。</param>
        /// <param name="convert">指示该方法是否已为绑定源调用。False 表示方法是为绑定目标的转回调用的。</param>
        /// <returns>转换时返回下一个转换器的 ValueConversionAttribute 源类型，转回时返回上一个转换器的目标类型；没有相邻转换器时返回最终目标类型。</returns>
        protected virtual Type GetTargetType(int converterIndex, Type finalTargetType, bool convert)
        {
            IValueConverter converter = null;
            if (convert)
            {
                // The last converter in a forward pass, like the first in a backward pass, has no
                // neighbour and falls through to finalTargetType.
                if (converterIndex < Converters.Count - 1)
                {
                    converter = Converters[converterIndex + 1];
                    if (converter == null)
                    {
                        throw new InvalidOperationException("The Converters collection of the ValueConverterGroup contains a null reference at index: " + (converterIndex + 1));
                    }
                }
            }
            else if (converterIndex > 0)
            {               
                converter = Converters[converterIndex - 1];
                if (converter == null)
                {
                    throw new InvalidOperationException("The Converters collection of the ValueConverterGroup contains a null reference at index: " + (converterIndex - 1));
                }
            }
            if (converter != null)
            {
                // The lookup relies on the entry OnConvertersCollectionChanged made when the
                // neighbour was added.
                ValueConversionAttribute vc = _valueConversionInfo[converter];
                // A forward pass wants the neighbour's SourceType; a backward pass wants its
                // TargetType.
                return convert ? vc.SourceType : vc.TargetType;
            }
            else
            {
                return finalTargetType;
            }
        }
        /// <summary>
        /// 用于集合发生改变时
        /// </summary>
        /// <param name="sender">请求行为的对象</param>
        /// <param name="e">事件参数，需要类型转换包含的内容。</param>
        private void OnConvertersCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            System.Collections.IList itemsToHandle = null;
            // Add and Replace bring new items that need an entry.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add || 
                e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                itemsToHandle = e.NewItems;
            }
            // Remove and Replace drop the old items' entries. A Move changes nothing, since
            // entries are keyed by instance, not by position.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove ||
                e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                foreach (IValueConverter vc in e.OldItems)
                {
                    _valueConversionInfo.Remove(vc);
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                _valueConversionInfo.Clear();
                // A Reset rebuilds the entries from the whole current collection; after Clear the
                // collection is empty, so nothing is re-added.
                itemsToHandle = _converters;
            }
            if (itemsToHandle != null && itemsToHandle.Count > 0)
            {
                foreach (IValueConverter vc in itemsToHandle)
                {
                    object[] attrs = vc.GetType().GetCustomAttributes(typeof(ValueConversionAttribute), false);
                    // The attribute must appear exactly once on the converter's own class, since
                    // inherit is false. Without it the add throws, so ColorGradientConverter,
                    // which has none, cannot join a group.
                    if (attrs.Length != 1)
                    {
                        throw new InvalidOperationException("All value converters added to a ValueConverterGroup must be decorated with the ValueConversionAttribute attribute exactly once.");
                    }
                    // Dictionary.Add throws if the same converter instance is added twice.
                    _valueConversionInfo.Add(vc, attrs[0] as ValueConversionAttribute);
                }
            }
        }
    }
}
