using System.Windows;

namespace ImpulseEditor
{
    /// <summary>
    /// The editor's application: it opens MainWindow at start-up.
    /// </summary>
    public partial class App : Application
    {
    }
}
