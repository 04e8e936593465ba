/*
 * Runs the transfer page end to end: it opens the page from the data menu, enters the station PIN
 * and taps transfer. It then checks the WAV file written for the speaker against the telegram it
 * should carry. The second test checks the two alerts that stop a transfer, and that no audio file
 * is written in that case.
 */
using System;
using System.IO;
using System.Linq;
using Android.Media;
using DrabeTro.Resx;
using DrabeTro.Views;
using Xamarin.Forms;
using Xunit;

namespace DrabeTro.Tests
{
    [Collection(AppCollection.Name)]
    public class TransferTests
    {
        /// <summary>Opens the transfer page from the data page and enters the station PIN.</summary>
        static void OpenTransfer(AppDriver app, string pin)
        {
            app.Menu(AppResources.MenuTitleDataTransport);
            app.TapCell(AppResources.TransportPageListItemConfigTransport);
            Assert.IsType<TransportInfoPinPage>(app.Screen);
            app.Type(app.Find<EntryCellView>(), pin);
        }

        static void TapTransfer(AppDriver app) => app.Tap(app.Find<Button>(b => b.Text == AppResources.ButtonTitleNowTransport));

        static void ConfigureOneButton()
        {
            // One bell button with a call target is enough configuration for a transfer to go
            // ahead. Without it, the incomplete-settings alert appears.
            App.ParamsManager.UpdateBellButtonCount(1);
            App.ParamsManager.BellCtrlLayout = BellControlLayout.SingleButton;
            App.ParamsManager.BellButtonAtIndex(0).CallTarget = "**21";
        }

        [Fact]
        public void TransferPlaysTheTelegramAtTheChosenSpeed()
        {
            using (var app = new AppDriver())
            {
                ConfigureOneButton();
                OpenTransfer(app, "1234");
                app.Tap(app.Find<Button>(b => b.Text == AppResources.VideoButton));
                Assert.Contains(AppResources.VideoLink, app.Output);
                app.Find<Slider>().Value = 3;
                TapTransfer(app);

                var wav = File.ReadAllBytes(AudioTrack.SpeakerFile);
                // In the standard 44-byte WAV header, the sample rate sits at byte offset 24 and
                // the sample data follows after byte 44.
                int rate = BitConverter.ToInt32(wav, 24);
                Assert.Equal(48000, rate);
                var telegram = App.ZENVETOConfiguration.toFSKByteArray();
                var blocks = TelegramTests.Blocks(telegram);
                Assert.Equal(new byte[] { 4, 4, 1, 2, 3, 4 }, blocks[2].Take(6));
                Assert.Contains(blocks, block => block.Take(7).SequenceEqual(new byte[] { 5, 5, 1, 10, 10, 2, 1 }));

                // The expected data length is rebuilt from the telegram length. At 48000 Hz each
                // counted bit spans 48000 / 425 + 1, about 113.9 samples. That signal plus 48000 *
                // 300 / 1000 = 14400 is doubled, and 4 * 48000 = 192000 is added on top.
                int bits = 232 + 168 + 14 * telegram.Length;
                int signal = (int)(bits * (rate / 425.0 + 1));
                Assert.Equal(4 * rate + (int)((signal + rate * 300 / 1000) * 2.0), wav.Length - 44);
                // The slider position is kept, as text, in the "baud" application property.
                Assert.Equal("3", Application.Current.Properties["baud"]);
            }
        }

        [Fact]
        public void TransferWarnsInsteadOfPlaying()
        {
            using (var app = new AppDriver())
            {
                OpenTransfer(app, "1234");
                TapTransfer(app);
                app.RunUntilOutput(AppResources.AlertBodySettingsIncomplete);

                ConfigureOneButton();
                app.Type(app.Find<EntryCellView>(), "0000");
                TapTransfer(app);
                app.RunUntilOutput(AppResources.NoNewPIN);
                Assert.False(File.Exists(AudioTrack.SpeakerFile));
            }
        }
    }
}
