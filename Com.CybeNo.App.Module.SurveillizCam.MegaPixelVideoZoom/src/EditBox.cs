/*
 * A WPF control that only declares two bindable dependency properties: Value, of any type and null
 * by default, and IsEditing. It has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.CybeNo.App.Module.SurveillizCam.MegaPixelVideoZoom
{
    public class EditBox : Control
    {
        public static DependencyProperty ValueProperty =
           DependencyProperty.Register("Value", typeof(object), typeof(EditBox),
           new FrameworkPropertyMetadata(null));

        /// <summary>
        /// New instances start in editing mode because the metadata default is true.
        /// </summary>
        public static DependencyProperty IsEditingProperty =
            DependencyProperty.Register("IsEditing", typeof(bool), typeof(EditBox),
            new FrameworkPropertyMetadata(true));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            set { SetValue(IsEditingProperty, value); }
        }
    }
}
