using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// Animates a double dependency property and, on completion, converts the final animated value
    /// into a plain local value so later SetValue calls take effect.
    /// </summary>
    public static class AnimationHelper
    {
        /// <summary>
        /// Whenever a double animation is applied, it needs to be replaced with the
        /// same value, but non-animated (else it cannot be modified!)
        /// The following method does two things. It determines the initial, non-animated
        /// value of the given DependencyProperty, then animates the properties to the 
        /// final value.
        /// After animation has been complete, it replaces the animated value with a 
        /// normal value. This is crucial, because if the animation is over and we still
        /// hold the property, it cannot be set as non-animated (i.e.is frozen!).
        /// </summary>
        public static void StartAnimation(UIElement animatableElement, DependencyProperty dependencyProperty, double toValue, double animationDurationSeconds)
        {
            // A null completion handler means only the value hand-off runs when the animation
            // ends.
            StartAnimation(animatableElement, dependencyProperty, toValue, animationDurationSeconds, null);
        }
        public static void StartAnimation(UIElement animatableElement, DependencyProperty dependencyProperty, double toValue, double animationDurationSeconds, EventHandler completedEvent)
        {
            // Retrieve default value before applying the animation!
            double defaultPropertyValue = (double)animatableElement.GetValue(dependencyProperty);
            // Define animation
            DoubleAnimation animation = new DoubleAnimation();
            // From and To define the range of the animation. From defines the initial value
            animation.From = defaultPropertyValue;
            // To defines the finish value
            animation.To = toValue;
            // Duration is the time between start and finish
            animation.Duration = TimeSpan.FromSeconds(animationDurationSeconds);
            // To protect the UIElement from being managed, we attach a lambda
            // as handler and replace the animated value, which we currently hold,
            // with the non-animated, freezable default value.
            animation.Completed += (object sender, EventArgs e) =>
            {
                // Reading the property here returns the animated end value; writing it back as a
                // local value keeps the element at that value once the animation is removed.
                animatableElement.SetValue(dependencyProperty, animatableElement.GetValue(dependencyProperty));
                // Must follow the SetValue above: removing the animation first would drop the
                // property back to its pre-animation value for a moment.
                CancelAnimation(animatableElement, dependencyProperty);
                if (completedEvent != null)
                {
                    // Runs after the hand-off, so the caller sees a property that can be set
                    // again.
                    completedEvent.Invoke(sender, e);
                }
            };
            // To keep CPU usage to a minimum, the animation should be frozen, because 
            // nothing will change in the animation!
            animation.Freeze();
            // Begin the animation on the given property.
            animatableElement.BeginAnimation(dependencyProperty, animation);
        }
        /// <summary>
        /// Cancels the animation by setting a null animation timeline
        /// </summary>
        public static void CancelAnimation(UIElement animatableElement, DependencyProperty dependencyProperty)
        {
            // A null timeline removes the animation clock, so the local or base value becomes
            // effective again.
            animatableElement.BeginAnimation(dependencyProperty, null);
        }
    }
}
