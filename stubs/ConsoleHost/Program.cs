// Stand-in for the phone host: starts the real App and shows its page as text, taking a user's inputs from standard input.
using System;
using System.Globalization;
using Plugin.InputKit.Shared.Controls;
using SpineCalculator;
using Xamarin.Forms;
using RadioButton = Plugin.InputKit.Shared.Controls.RadioButton;
namespace ConsoleHost
{
    public static class Program
    {
        public static void Main()
        {
            ConsolePlatform.Init();
            var page = new App().MainPage;
            Console.Write(Show(page));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (Apply(page, line))
                    Console.Write(Show(page));
                else
                    Console.WriteLine("cannot apply: " + line);
            }
        }
        static bool Apply(Page page, string line)
        {
            var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            double value;
            if (parts.Length != 2 || !Double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return false;
            var target = page.FindByName<Element>(parts[0]);
            if (target is Slider slider)
                slider.Value = value;
            else if (target is RadioButtonGroupView group && value >= 0 && value < group.Children.Count && value == Math.Floor(value))
                ((RadioButton)group.Children[(int)value]).IsChecked = true;
            else
                return false;
            return true;
        }
        static string Show(Element element)
        {
            if (element is RadioButtonGroupView group)
                return ((RadioButton)group.Children[group.SelectedIndex]).Text + "\n";
            if (element is Label label)
                return label.Text + "\n";
            var text = "";
            foreach (var child in element.LogicalChildren)
                text += Show(child);
            if (element is StackLayout stack && stack.Orientation == StackOrientation.Horizontal)
                text = text.TrimEnd('\n').Replace("\n", " ") + "\n";
            return text;
        }
    }
}
