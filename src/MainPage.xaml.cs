/*
 * Computes a wood arrow spine and a carbon spine from sliders and radio-button groups and shows
 * both in labels. Each slider handler snaps its value to a fixed step, updates its own label, then
 * calls CalculateAll, as does Multible_ChangedValue. CalculateAll turns each input into a
 * percentage of draw weight, stores it in a field and adds all of them to the draw weight. A field
 * keeps its last value when its slider value or selected index matches no case.
 */
using System;
using Xamarin.Forms;
using Plugin.InputKit.Shared.Controls;
namespace SpineCalculator
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// These fields hold percentage adjustments applied to the draw weight; the initializers
        /// are used until a matching selection overwrites them.
        /// </summary>
        private Double VALZuggewicht = 30;
        private Double VALPfeilSpGew;
        private Double VALBogenTyp = 35;
        private Double VALSehne = 5;
        private Double VALSehneDicke = 10;
        private Double VALPfeillaenge;
        private Double VALSpineHolz;
        private Double VALSpineCarbon;

        public MainPage()
        {
            InitializeComponent();
            this.SLZuggewicht.Value = 30;
            this.SLPfeillaenge.Value = 28;
            this.SLSpitzeGew.Value = 125;
        }
        void CalculateAll ()
        {
            VALZuggewicht = this.SLZuggewicht.Value;
            // Point weight is adjusted by 10 percent per 25 grains above or below 125: 150 gives
            // (6-5)*10 = 10 and 125 gives 0.
            VALPfeilSpGew = ((this.SLSpitzeGew.Value/25)-5)*10;
            // Exact matches on double values work only because the length slider is snapped to
            // half steps; a length outside 25 to 34 leaves the previous adjustment, which starts
            // at 0.
            switch (this.SLPfeillaenge.Value)
            {
                case 25: VALPfeillaenge = -20;
                    break;
                case 25.5: VALPfeillaenge = -16.5;
                    break;
                case 26: VALPfeillaenge = -13;
                    break;
                case 26.5: VALPfeillaenge = -9;
                    break;
                case 27: VALPfeillaenge = -5;
                    break;
                case 27.5: VALPfeillaenge = -2.5;
                    break;
                case 28: VALPfeillaenge = 0;
                    break;
                case 28.5: VALPfeillaenge = 7.5;
                    break;
                case 29: VALPfeillaenge = 15;
                    break;
                case 29.5: VALPfeillaenge = 19;
                    break;
                case 30: VALPfeillaenge = 23;
                    break;
                case 30.5: VALPfeillaenge = 26.5;
                    break;
                case 31: VALPfeillaenge = 30;
                    break;
                case 31.5: VALPfeillaenge = 32.5;
                    break;
                case 32: VALPfeillaenge = 35;
                    break;
                case 32.5: VALPfeillaenge = 37.5;
                    break;
                case 33: VALPfeillaenge = 40;
                    break;
                case 33.5: VALPfeillaenge = 42.5;
                    break;
                case 34: VALPfeillaenge = 45;
                    break;
            }
            // An index with no case, such as -1 when nothing is selected, leaves the previous
            // value, which starts at 35.
            switch (RBBogenTyp.SelectedIndex)
            {
                case 0: VALBogenTyp = -8;
                    break;
                case 1: VALBogenTyp = 5;
                    break;
                case 2: VALBogenTyp = 10;
                    break;
                case 3: VALBogenTyp = 35;
                    break;
                case 4: VALBogenTyp = 40;
                    break;
                case 5: VALBogenTyp = 40;
                    break;
            }
            switch (RBSehne.SelectedIndex)
            {
                case 0: VALSehne = 0;
                    break;
                case 1: VALSehne = 5;
                    break;
            }
            switch (RBSehneDicke.SelectedIndex)
            {
                case 0: VALSehneDicke = 15;
                    break;
                case 1: VALSehneDicke = 10;
                    break;
                case 2: VALSehneDicke = 0;
                    break;
            }
            // Example: weight 30, length 28, bow type 35, point 125, Sehne 5 and thickness 10 give
            // 30 + 0 + 10.5 + 0 + 1.5 + 3 = 45.
            VALSpineHolz = Math.Round(VALZuggewicht + VALZuggewicht*(VALPfeillaenge/100) + VALZuggewicht * (VALBogenTyp / 100) + VALZuggewicht * (VALPfeilSpGew / 100) + VALZuggewicht * (VALSehne / 100) + VALZuggewicht * (VALSehneDicke / 100));
            LAErgebnisHolz.Text = VALSpineHolz.ToString();
            // Continuing the example, 26000 / 45 / 0.825 is about 700.3, which rounds to 700.
            VALSpineCarbon = Math.Round(26000 / VALSpineHolz / 0.825);
            LAErgebnisCarbon.Text = VALSpineCarbon.ToString();
        }
        // Calculate Spine when one property changed
        void Multible_ChangedValue(object sender, EventArgs e)
        {
            CalculateAll();
        }
        // Calculate Spine when one property changed
        void SLZuggewicht_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Rounding to a step of 1 turns 30.4 into 30. Writing the snapped value back raises
            // the event again, but that value is already on a step.
            var step = 1;
            var newStep = Math.Round(e.NewValue/step);
            var slider = (Slider)sender;
            slider.Value = newStep * step;
            LAZuggewicht.Text = slider.Value.ToString();
            CalculateAll();
        }
        // Calculate Spine when one property changed
        void SLPfeillaenge_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // A half step keeps the length on the values the switch expects: 28.3 becomes
            // Round(56.6) * 0.5 = 28.5.
            var step = 0.5;
            var newStep = Math.Round(e.NewValue / step);
            var slider = (Slider)sender;
            slider.Value = newStep * step;
            LAPfeillaenge.Text = slider.Value.ToString();
            CalculateAll();
        }
        // Calculate Spine when one property changed
        void SLSpitzeGew_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Point weight snaps to multiples of 5: 127 becomes Round(25.4) * 5 = 125.
            var step = 5;
            var newStep = Math.Round(e.NewValue / step);
            var slider = (Slider)sender;
            slider.Value = newStep * step;
            LASpitzeGew.Text = slider.Value.ToString();
            CalculateAll();
        }
        void Button_Clicked(object sender, EventArgs e)
        {
        }
    }
}
