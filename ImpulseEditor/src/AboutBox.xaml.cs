/*
 * Shows the about window, with itself as the data context and Version filled from the executing
 * assembly's version number.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ImpulseEditor.Properties;
using System.Diagnostics;

namespace ImpulseEditor
{
  /// <summary>
  /// Interaction logic for AboutBox.xaml
  /// </summary>
  public partial class AboutBox : Window
  {
    public string Version
    {
      get;
      set;
    }

    public AboutBox()
    {
      InitializeComponent();
      this.DataContext = this;

      this.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }

    private void Browse( object sender, RoutedEventArgs e )
    {
      // Passes the clicked link's absolute URI to Process.Start, so the system opens it with its
      // default handler.
      Process.Start( ( (Hyperlink)sender ).NavigateUri.AbsoluteUri );
    }
  }
}
