/*
 * Checks the rules the editor keeps: which pieces Done asks for in each win mode, and how far the
 * size, timer and hit points can go. Each limit is pushed past with more steps than needed, so the
 * test passes only if the value stops there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static DorlaRen.Tests.TestGame;

namespace DorlaRen.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the Done check's messages and the limits of the settings.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void DoneNamesTheMissingKeyLockStarOrPlayer()
        {
            Run(() =>
            {
                NewEditor();
                Click("keyWinButton");
                // Only a lock is placed, so the message names the key alone.
                Press(Keys.L);
                Click(Cell(2, 2));
                Press(Keys.Enter);
                Assert.True(Shows(Get<RenderTarget2D>("errorText"), "Add a Key!", Color.White));

                // With L still selected, this click turns the lock back to floor; a key alone is
                // then placed, so the lock is now the missing piece.
                Click(Cell(2, 2));
                Press(Keys.K);
                Click(Cell(3, 2));
                Press(Keys.Enter);
                Assert.True(Shows(Get<RenderTarget2D>("errorText"), "Add a Lock!", Color.White));

                Press(Keys.L);
                Click(Cell(2, 2));
                Press(Keys.Enter);
                // With both pieces placed, the error text is gone, but the player is still
                // missing, so the popup stays on Edit.
                Assert.Null(Get<RenderTarget2D>("errorText"));
                Assert.True(Shows(Get<RenderTarget2D>("noPlayerText"), "Add a Player!", Color.White));
                Assert.Equal("Edit", Get<object>("currentPopUp").ToString());

                // Star mode clears the key and lock and asks for a star instead.
                Click("starWinButton");
                Press(Keys.Enter);
                Assert.True(Shows(Get<RenderTarget2D>("errorText"), "Add at least one Star!", Color.White));
                Assert.True(Shows(Get<RenderTarget2D>("noPlayerText"), "Add a Player", Color.White));

                // Star mode has S selected, so this click puts a star where the lock was; once a
                // player is beside it, both messages are cleared even before Enter is pressed
                // again.
                Click(Cell(2, 2));
                Press(Keys.P);
                Click(Cell(3, 2));
                Assert.Null(Get<RenderTarget2D>("errorText"));
                Assert.Null(Get<RenderTarget2D>("noPlayerText"));
                Press(Keys.Enter);
                Assert.Equal("Save", Get<object>("currentPopUp").ToString());
            });
        }

        [Fact]
        public void SizeStaysWithinEightToThirtySixWideAndEightToTwentySixHigh()
        {
            Run(() =>
            {
                NewEditor();
                // Nine steps from 20 would pass 36 and seven steps from 14 would pass 26, so both
                // stop at their limits.
                for (int i = 0; i < 9; i++)
                    Press(Keys.Right);
                for (int i = 0; i < 7; i++)
                    Press(Keys.Up);
                Assert.Equal(36, Saved()[0].Length);
                Assert.Equal(26 + 1, Saved().Length);

                // Fifteen steps left and ten down go far past the floor and leave 8 by 8, nine
                // lines with the settings line.
                for (int i = 0; i < 15; i++)
                    Press(Keys.Left);
                for (int i = 0; i < 10; i++)
                    Press(Keys.Down);
                Assert.Equal(8, Saved()[0].Length);
                Assert.Equal(8 + 1, Saved().Length);
            });
        }

        [Fact]
        public void TimerStaysWithinThirtyToThreeHundredSecondsAndHitPointsWithinOneToFive()
        {
            Run(() =>
            {
                NewEditor();
                Click("keyWinButton");
                Click("timerButton");
                // Eleven steps of 30 seconds would pass 300, and three hit point steps from 3
                // would pass 5; both stop at their ceilings, and 5 is the first character of
                // 50119.
                for (int i = 0; i < 11; i++)
                    Click("timerIncreaseButton");
                for (int i = 0; i < 3; i++)
                    Click("healthIncreaseButton");
                Assert.True(Shows(Get<RenderTarget2D>("timerText"), "300 sec", Color.White));
                Assert.True(Shows(Get<RenderTarget2D>("healthText"), "Hit Points: 5", Color.White));
                Assert.Equal("50119", Saved()[14]);

                // Going down past both floors leaves 30 seconds and 1 hit point, the first
                // character of 10110.
                for (int i = 0; i < 11; i++)
                    Click("timerDecreaseButton");
                for (int i = 0; i < 5; i++)
                    Click("healthDecreaseButton");
                Assert.True(Shows(Get<RenderTarget2D>("timerText"), "30 sec", Color.White));
                Assert.Equal("10110", Saved()[14]);
            });
        }
    }
}
