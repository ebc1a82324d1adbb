// Stand-in for the Silverlight 5 runtime and SDK pieces the compiled client code calls (System.Windows, MEF's
// CompositionInitializer, Blend's ActionCommand); the Silverlight runtime is not on these machines.
using System;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.Linq;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public static class MessageBox
    {
        // No window here: the text goes to the console.
        public static void Show(string messageBoxText) { Console.WriteLine(messageBoxText); }
    }
}

namespace System.Windows.Controls
{
    public class UserControl { }

    public class StackPanel { }

    public class RadioButton
    {
        public string GroupName { get; set; }
        public object Content { get; set; }
    }

    public class RichTextBox
    {
        public string Xaml { get; set; }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}

namespace System.ComponentModel.Composition
{
    public static class CompositionInitializer
    {
        static readonly object gate = new object();
        static CompositionContainer container;

        // One container for the whole application, made on first use over the application's assemblies (those loaded
        // and those the first part's assembly references) that take part in composition, so every view shares the
        // same exports.
        public static void SatisfyImports(object part)
        {
            lock (gate)
            {
                if (container == null)
                {
                    foreach (var name in part.GetType().Assembly.GetReferencedAssemblies()) Reflection.Assembly.Load(name);
                    var catalog = new AggregateCatalog(AppDomain.CurrentDomain.GetAssemblies()
                        .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(n => n.Name == "System.ComponentModel.Composition"))
                        .Select(a => new AssemblyCatalog(a)));
                    container = new CompositionContainer(catalog, true);
                }
                container.SatisfyImportsOnce(part);
            }
        }
    }
}

namespace Microsoft.Expression.Interactivity.Core
{
    public class ActionCommand : System.Windows.Input.ICommand
    {
        readonly Action<object> action;

        public ActionCommand(Action action) { this.action = p => action(); }
        public ActionCommand(Action<object> action) { this.action = action; }

        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) { return true; }
        public void Execute(object parameter) { action(parameter); }
    }
}
