/*
 * Checks that a new game reaches the main menu within three frames with music playing, and that a
 * stopped song is followed by a different one.
 */
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Impulse.Tests
{
    public class GameStartTests
    {
        [Fact]
        public void TheGameOpensOnTheMainMenuAndPlaysMusic()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.Step(3);

                Assert.Equal(ScreenState.Menu, driver.State);
                Assert.NotNull(driver.Menu);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);

                // When a song ends, another one starts.
                Song first = MediaPlayer.Queue.ActiveSong;
                MediaPlayer.Stop();
                // A single frame must be enough for the next song to start playing.
                driver.Step();
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                Assert.NotSame(first, MediaPlayer.Queue.ActiveSong);
            }
        }
    }
}
