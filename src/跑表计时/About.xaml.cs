/*
 * Code-behind page that loads its XAML layout and adds no behavior.
 */
using System.Windows;
using Microsoft.Phone.Controls;

namespace RenviTro
{
    public partial class About : PhoneApplicationPage
    {
        public About()
        {
            InitializeComponent();

        }

    }
}
