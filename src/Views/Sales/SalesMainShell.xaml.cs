/*
 * Window code-behind for the sales shell, whose constructor receives a converter and publishes it
 * as a window resource before loading the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using System.Windows.Threading;
using Microsoft.Win32;
using PRINEDEX.Helpers.Converters;
using System.Windows.Media.Animation;
using PRINEDEX.ViewModels.Shared.PosManager.Session;
using CommunityToolkit.Mvvm.Messaging;
using System.Printing;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media.TextFormatting;
using Microsoft.Extensions.DependencyInjection;


namespace PRINEDEX.Views.Sales
{
    /// <summary>
    /// Interaction logic for SalesMainShell.xaml
    /// </summary>
    public partial class SalesMainShell : Window
    {
        public SalesMainShell(SelectedEmployeeToButtonContentConverter converter)
        {
            // Stored before InitializeComponent so the "SelectedEmployeeConverter" key already
            // exists when the markup is parsed and its resource references are resolved.
            this.Resources["SelectedEmployeeConverter"] = converter;
            InitializeComponent();
        }
    }
}
