// Stands in for the phone SDK's XAML build step: for each XAML file with an x:Class it writes the
// fields named by x:Name and InitializeComponent, which loads the XAML and fills those fields.
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;

namespace XamlGenerator
{
    [Generator]
    public class XamlGenerator : IIncrementalGenerator
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider.Where(f => f.Path.EndsWith(".xaml"))
                .Combine(context.CompilationProvider.Select((c, _) => c.AssemblyName));
            context.RegisterSourceOutput(files, (output, file) =>
            {
                XElement root = XElement.Parse(file.Left.GetText().ToString());
                string xclass = (string)root.Attribute(X + "Class");
                if (xclass == null)
                    return;
                // Only the bare file name goes into the locator below, whereas the SDK's build
                // keeps the XAML's folder path, so a page in a subfolder is looked up by its name
                // alone here.
                string name = Path.GetFileName(file.Left.Path);
                var named = root.Descendants().Where(e => e.Attribute(X + "Name") != null)
                    .Select(e => new { Type = TypeName(e.Name), Name = e.Attribute(X + "Name").Value }).ToList();
                StringBuilder code = new StringBuilder();
                code.AppendLine("namespace " + xclass.Substring(0, xclass.LastIndexOf('.')) + "\n{");
                code.AppendLine("    partial class " + xclass.Substring(xclass.LastIndexOf('.') + 1) + "\n    {");
                foreach (var field in named)
                    code.AppendLine("        internal " + field.Type + " " + field.Name + ";");
                code.AppendLine("        private bool _contentLoaded;\n");
                code.AppendLine("        public void InitializeComponent()\n        {");
                code.AppendLine("            if (_contentLoaded)\n                return;\n            _contentLoaded = true;");
                code.AppendLine("            global::System.Windows.Application.LoadComponent(this, new global::System.Uri(\"/"
                    + file.Right + ";component/" + name + "\", global::System.UriKind.Relative));");
                foreach (var field in named)
                    code.AppendLine("            this." + field.Name + " = (" + field.Type + ")this.FindName(\"" + field.Name + "\");");
                code.AppendLine("        }\n    }\n}");
                output.AddSource(name + ".g.cs", code.ToString());
            });
        }

        // The default XAML namespace stands for System.Windows.Controls; clr-namespace: names its own.
        static string TypeName(XName element)
        {
            string ns = element.NamespaceName;
            return "global::" + (ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls")
                + "." + element.LocalName;
        }
    }
}
