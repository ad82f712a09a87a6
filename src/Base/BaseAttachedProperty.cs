/*
 * Gives each derived class one attached property named Value. A static callback forwards every
 * change on any element to the single shared Instance, so a subclass reacts by overriding
 * OnValueChanged.
 */
using System.Windows;

namespace EvraDor
{
    /// <summary>
    /// An attached property named Value; changes reach OnValueChanged of the one Parent instance.
    /// </summary>
    public abstract class BaseAttachedProperty<Parent, Property>
        where Parent : new()
    {
        public static Parent Instance { get; private set; } = new Parent();

        public static readonly DependencyProperty ValueProperty = DependencyProperty.RegisterAttached(
            "Value", typeof(Property), typeof(BaseAttachedProperty<Parent, Property>),
            new UIPropertyMetadata(default(Property), new PropertyChangedCallback(OnValuePropertyChanged)));

        /// <summary>
        /// If Parent does not derive from this class, the cast gives null and the change is
        /// silently ignored.
        /// </summary>
        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (Instance as BaseAttachedProperty<Parent, Property>)?.OnValueChanged(d, e);
        }

        public static Property GetValue(DependencyObject d) => (Property)d.GetValue(ValueProperty);

        public static void SetValue(DependencyObject d, Property value) => d.SetValue(ValueProperty, value);

        public virtual void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) { }
    }
}
