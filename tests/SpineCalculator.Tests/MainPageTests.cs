/*
 * Drives MainPage through its named controls, with ConsolePlatform set up before App is created.
 * xUnit makes a new instance for each test, so each test starts from the page's defaults and
 * changes one input, or one radio group twice in the last test. Results are label texts, read by
 * name and compared as exact strings.
 */
using System.Linq;
using ConsoleHost;
using Plugin.InputKit.Shared.Controls;
using Xamarin.Forms;
using Xunit;
using RadioButton = Plugin.InputKit.Shared.Controls.RadioButton;
namespace SpineCalculator.Tests
{
    public class MainPageTests
    {
        private readonly Page page;

        public MainPageTests()
        {
            ConsolePlatform.Init();
            page = new App().MainPage;
        }
        string Text(string name)
        {
            return page.FindByName<Label>(name).Text;
        }
        /// <summary>
        /// Checking a radio makes the stub group uncheck every other radio in that group, so one
        /// call is enough to select an index.
        /// </summary>
        void Check(string group, int index)
        {
            ((RadioButton)page.FindByName<RadioButtonGroupView>(group).Children[index]).IsChecked = true;
        }
        void AssertSpine(string wood, string carbon)
        {
            Assert.Equal(wood, Text("LAErgebnisHolz"));
            Assert.Equal(carbon, Text("LAErgebnisCarbon"));
        }

        [Fact]
        public void StartShowsDefaultSpineWithResourceTexts()
        {
            var texts = page.Descendants().OfType<Label>().Select(label => label.Text).ToList();
            // Radio captions count here because the stub RadioButton is a Label; Subset ignores
            // order and extra labels, so only the presence of each text is checked.
            Assert.Subset(texts.ToHashSet(), new[] { "draw weight (lb)", "arrow length (in)", "point weight (grain)", "bow type", "recurve", "bow string", "string thickness", "medium", "spine", "wood", "carbon" }.ToHashSet());
            Assert.Equal("30", Text("LAZuggewicht"));
            // Defaults expected at start: draw weight 30, spine 45 for wood and 700 for carbon.
            AssertSpine("45", "700");
        }
        [Fact]
        public void DrawWeightRecalculates()
        {
            page.FindByName<Slider>("SLZuggewicht").Value = 45;
            Assert.Equal("45", Text("LAZuggewicht"));
            AssertSpine("68", "463");
        }
        [Fact]
        public void ArrowLengthRecalculates()
        {
            page.FindByName<Slider>("SLPfeillaenge").Value = 30;
            Assert.Equal("30", Text("LAPfeillaenge"));
            AssertSpine("52", "606");
        }
        [Fact]
        public void PointWeightRecalculates()
        {
            page.FindByName<Slider>("SLSpitzeGew").Value = 100;
            Assert.Equal("100", Text("LASpitzeGew"));
            AssertSpine("42", "750");
        }
        [Fact]
        public void BowTypeRecalculates()
        {
            Check("RBBogenTyp", 0);
            AssertSpine("32", "985");
        }
        [Fact]
        public void StringMaterialRecalculates()
        {
            Check("RBSehne", 0);
            AssertSpine("44", "716");
        }
        [Fact]
        public void StringThicknessRecalculates()
        {
            Check("RBSehneDicke", 2);
            AssertSpine("42", "750");
        }
        [Fact]
        public void SlidersSnapToTheirSteps()
        {
            // The test expects each slider to snap to its step: 30.5 reads back as 30 and 28.3 as
            // 28.5, and the spine follows the snapped value.
            page.FindByName<Slider>("SLZuggewicht").Value = 30.5;
            Assert.Equal("30", Text("LAZuggewicht"));
            AssertSpine("45", "700");
            page.FindByName<Slider>("SLPfeillaenge").Value = 28.3;
            Assert.Equal("28.5", Text("LAPfeillaenge"));
            AssertSpine("47", "671");
        }
        [Fact]
        public void SliderPastItsEndStaysAtEnd()
        {
            // Slider clamps Value to its Maximum, so 200 is expected to read back as 150.
            page.FindByName<Slider>("SLSpitzeGew").Value = 200;
            Assert.Equal("150", Text("LASpitzeGew"));
            AssertSpine("48", "657");
        }
        [Fact]
        public void CheckingAnotherRadioLeavesOnlyItChecked()
        {
            Check("RBBogenTyp", 0);
            Check("RBBogenTyp", 5);
            var radios = page.FindByName<RadioButtonGroupView>("RBBogenTyp").Children.Cast<RadioButton>();
            // Six flags, so the group holds six radios; the earlier check at index 0 must have
            // been cleared by the later one.
            Assert.Equal(new[] { false, false, false, false, false, true }, radios.Select(radio => radio.IsChecked));
            AssertSpine("46", "685");
        }
    }
}
