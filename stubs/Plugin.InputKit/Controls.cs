// Stand-in for the Plugin.InputKit package, which NuGet does not serve here: only the radio members SpineCalculator's page uses.
using System;
using Xamarin.Forms;
namespace Plugin.InputKit.Shared.Controls
{
    public class RadioButton : Label
    {
        private bool isChecked;
        public event EventHandler Checked;

        public Double TextFontSize
        {
            get { return FontSize; }
            set { FontSize = value; }
        }
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (value)
                    Checked?.Invoke(this, EventArgs.Empty);
            }
        }
    }
    public class RadioButtonGroupView : StackLayout
    {
        public event EventHandler SelectedItemChanged;
        /// <summary>
        /// A plain property here that checking a radio never changes, unlike InputKit, where it
        /// follows the checked radio.
        /// </summary>
        public object SelectedItem { get; set; }

        public int SelectedIndex
        {
            get
            {
                for (var i = 0; i < Children.Count; i++)
                    if (((RadioButton)Children[i]).IsChecked)
                        return i;
                return -1;
            }
        }
        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            ((RadioButton)child).Checked += Radio_Checked;
        }
        void Radio_Checked(object sender, EventArgs e)
        {
            foreach (RadioButton radio in Children)
                if (radio != sender)
                    radio.IsChecked = false;
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
