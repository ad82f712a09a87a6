// Stands in for Microsoft.Xaml.Behaviors.Wpf: Behavior<T> and the Interaction.Behaviors attached collection XAML uses to attach one.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// A Freezable, so that inside the element's behaviour collection it takes the element as its inheritance
    /// context and bindings on its dependency properties resolve (DataContext, ElementName).
    /// </summary>
    public abstract class Behavior : Freezable
    {
        private readonly Type associatedType;
        private DependencyObject associatedObject;

        internal Behavior(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        protected DependencyObject AssociatedObject
        {
            get { return associatedObject; }
        }

        /// <summary>
        /// Unlike Microsoft.Xaml.Behaviors, which calls WritePreamble before changing the
        /// associated object, this stub skips that frozen check.
        /// </summary>
        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == associatedObject)
            {
                return;
            }
            if (associatedObject != null)
            {
                throw new InvalidOperationException("The behavior is already attached to another object.");
            }
            if (dependencyObject != null && !associatedType.IsInstanceOfType(dependencyObject))
            {
                throw new InvalidOperationException(GetType().Name + " can only be attached to " + associatedType.Name + ".");
            }
            associatedObject = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            associatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior() : base(typeof(T))
        {
        }

        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }

    /// <summary>
    /// Attaches every behaviour it holds to the element it belongs to, and detaches those removed from it.
    /// </summary>
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly List<Behavior> attached = new List<Behavior>();
        private DependencyObject associatedObject;

        public BehaviorCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        internal void Attach(DependencyObject dependencyObject)
        {
            associatedObject = dependencyObject;
            Synchronize();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Synchronize();
        }

        private void Synchronize()
        {
            if (associatedObject == null)
            {
                return;
            }
            foreach (Behavior behavior in attached.ToArray())
            {
                if (!Contains(behavior))
                {
                    behavior.Detach();
                    attached.Remove(behavior);
                }
            }
            foreach (Behavior behavior in this)
            {
                if (!attached.Contains(behavior))
                {
                    behavior.Attach(associatedObject);
                    attached.Add(behavior);
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection();
        }
    }

    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The element's behaviour collection, created and attached on first use (XAML adds to it through this getter).
        /// </summary>
        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            BehaviorCollection behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection();
                obj.SetValue(BehaviorsProperty, behaviors);
                behaviors.Attach(obj);
            }
            return behaviors;
        }
    }
}
