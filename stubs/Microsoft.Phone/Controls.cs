// Stands in for Silverlight's System.Windows.Controls: the panels, text and buttons that the pages use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        /// <summary>
        /// Children is a plain List here; Silverlight's is a UIElementCollection.
        /// </summary>
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();

        public override IEnumerable<FrameworkElement> Parts => Children;
    }

    public class Grid : Panel
    {
    }

    public enum Orientation
    {
        Vertical,
        Horizontal
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }

        public override IEnumerable<FrameworkElement> Parts => Content is FrameworkElement ? new[] { (FrameworkElement)Content } : base.Parts;
    }

    public class ButtonBase : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        /// <summary>
        /// Raises Click, as a tap on the phone does.
        /// </summary>
        public void OnClick()
        {
            // Silverlight's OnClick is protected; this public one only raises Click.
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class Button : ButtonBase
    {
    }

    public class HyperlinkButton : ButtonBase
    {
    }
}
