using System.Windows;

namespace Main
{
    public partial class App : Application
    {
    }
}
