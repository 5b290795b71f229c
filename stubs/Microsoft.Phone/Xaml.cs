// Stands in for Silverlight's XAML parser: builds the elements that the stand-ins hold, sets Name and
// the properties they have, and wires events to the root object's methods. What only a renderer would
// use (margins, fonts, styles, attached properties, row and column definitions) is passed over.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// The XAML embedded in the assembly under the file's name, or null where there is none.
        /// </summary>
        internal static XElement Read(Assembly assembly, string file)
        {
            Stream stream = assembly.GetManifestResourceStream(file);
            return stream == null ? null : XElement.Load(stream);
        }

        internal static void Build(object target, XElement element, object root)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || name.Contains('.') || (attribute.Name.Namespace == X && name != "Name"))
                    continue;
                EventInfo handler = target.GetType().GetEvent(name);
                PropertyInfo property = target.GetType().GetProperty(name);
                if (handler != null)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, root, attribute.Value));
                else if (property != null && property.CanWrite)
                    property.SetValue(target, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, attribute.Value) : attribute.Value);
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    // A property element: its items go into the list that the stand-in holds, if any.
                    IList list = target.GetType().GetProperty(name.Substring(name.IndexOf('.') + 1))?.GetValue(target) as IList;
                    if (list != null)
                        foreach (XElement item in child.Elements())
                            list.Add(Create(item, root));
                }
                else if (target is Panel)
                    ((Panel)target).Children.Add((FrameworkElement)Create(child, root));
                else
                    ((ContentControl)target).Content = Create(child, root);
            }
        }

        // The default XAML namespace stands for System.Windows.Controls; clr-namespace: names its own.
        static object Create(XElement element, object root)
        {
            string ns = element.Name.NamespaceName;
            string clr = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls";
            object created = Activator.CreateInstance(typeof(Xaml).Assembly.GetType(clr + "." + element.Name.LocalName, true));
            Build(created, element, root);
            return created;
        }
    }
}
