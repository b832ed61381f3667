/*
 * Creates MainPage and sets it as the app's root page when App is built.
 */
using Xamarin.Forms;
namespace SpineCalculator
{
    public class App : Application
    {
        public App()
        {
            MainPage = new MainPage();
        }
    }
}
