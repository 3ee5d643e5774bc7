/*
 * Sets the display properties of the weather and desktop clock controls and reads back the labels
 * they fill, looked up by control name, plus the clock's city-label event. Text searches the whole
 * child tree and takes the first match, so each named label must exist.
 */
using System;
using System.Windows.Forms;
using PellaNex;
using Xunit;

namespace PellaNex.Tests
{
    // The weather and clock controls (007, 010, 011) show what their caller hands them.
    public class ControlsTests
    {
        static string Text(Control c, string name) { return c.Controls.Find(name, true)[0].Text; }

        [Fact]
        public void WeatherDisplayShowsDayForecast()
        {
            using (var w = new ctWeatherDisplay())
            {
                // Both temperatures are first set empty, so the degree label is built from the two
                // values set next.
                w.SetDay = "Monday"; w.SetDate = "12/14"; w.SetMinTemp = ""; w.SetMaxTemp = "";
                w.SetMaxTemp = "25"; w.SetMinTemp = "12";
                Assert.Equal("Monday", Text(w, "lblDay"));
                // With both set, the label reads max then min, each with a degree sign: 25 and 12
                // give 25°/12°.
                Assert.Equal("25°/12°", Text(w, "lblDegree"));
                w.SetMaxTemp = "*";
                // A '*' max is shown bare, without a degree sign, while the min keeps its sign.
                Assert.Equal("*/12°", Text(w, "lblDegree"));
                w.SetMinTemp = ""; w.SetMaxTemp = "";
                // With both values empty the label is emptied rather than left with a lone slash.
                Assert.Equal("", Text(w, "lblDegree"));
            }
        }

        [Fact]
        public void WeatherPerCityShowsCityAndTemperatures()
        {
            using (var w = new ctWeatherperCity())
            {
                w.SetCity = "Paris"; w.SetMinTemp = ""; w.SetMaxTemp = "";
                w.SetMaxTemp = "20"; w.SetMinTemp = "8";
                Assert.Equal("Paris", w.lblCity.Text);
                // Only the presence of each value is checked here, not the label's exact format.
                Assert.Contains("20", Text(w, "lblDegree"));
                Assert.Contains("8", Text(w, "lblDegree"));
            }
        }

        [Fact]
        public void DesktopClockShowsTheCitysTimeAndRaisesLabelClicks()
        {
            using (var c = new MmDesktopClockControl())
            {
                // The caller hands the clock UTC plus the city's offset (Tokyo, +9).
                var tokyo = new DateTime(2026, 12, 13, 10, 5, 0).AddHours(9);
                c.PrDigitalTime = tokyo;
                c.PrAnalogTime = tokyo;
                c.PrCityLabelText = "Tokyo";
                // 10:05 plus 9 hours gives 19:05 on the digital face; the date label is expected
                // in the current culture's short date pattern.
                Assert.Equal("19:05", Text(c, "_mmDigitalClockFace"));
                Assert.Equal(tokyo.ToString("d"), Text(c, "_mmDigitalClockFaceDate"));
                int clicks = 0;
                c.CityLabelClicked += delegate { clicks++; };
                c.Controls.Find("_mmCityLabel", true)[0].GetType();
                // OnCityLabelClick is non-public, so it is invoked by reflection in place of a
                // real click; each call must raise CityLabelClicked once.
                typeof(MmDesktopClockControl).GetMethod("OnCityLabelClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
                Assert.Equal(1, clicks);
            }
        }
    }
}
