/*
 * Drives the editor with key presses and clicks, then checks the result through the saved level
 * text and through private fields read by name. Saved() gives the board as rows of characters
 * followed by the settings line, so it has one line more than the height. Row strings are indexed
 * by column, so Saved()[4][3] is column 3 of row 4. Most tests start from NewEditor on a 20 by 14
 * board whose outer ring is Q.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using static DorlaRen.Tests.TestGame;

namespace DorlaRen.Tests
{
    /// <summary>
    /// One test for each job of the editor, driven as a person would: keys and clicks.
    /// </summary>
    public class EditorTests
    {
        [Fact]
        public void StartOpensTheEditorAtTheDefaultSize()
        {
            Run(() =>
            {
                // Game1 opens the editor during LoadContent, so the state is already Edit before
                // any input.
                Assert.Equal(GameManager.GameState.Edit, startState);
                Assert.Equal(20, Get<int>("widthAmount", startEditor));
                Assert.Equal(14, Get<int>("heightAmount", startEditor));
                // The back buffer must equal the editor's windowWidth and windowHeight, which
                // shows the window was sized to the editor.
                Assert.Equal(new Point(startEditor.windowWidth, startEditor.windowHeight),
                    new Point(GameManager.game.GraphicsDevice.PresentationParameters.BackBufferWidth, GameManager.game.GraphicsDevice.PresentationParameters.BackBufferHeight));
            });
        }

        [Fact]
        public void KeysAndPaletteButtonsPickThePieceAndFrameIt()
        {
            Run(() =>
            {
                NewEditor();
                // Key mode comes first because K and L pick a piece only in key mode.
                Click("keyWinButton");
                (Keys key, char piece, string button)[] palette =
                {
                    (Keys.W, 'W', "wallButton"), (Keys.F, 'F', "floorButton"), (Keys.P, 'P', "playerButton"), (Keys.B, 'B', "blindButton"),
                    (Keys.H, 'H', "hunterButton"), (Keys.R, 'R', "rectilinearButton"), (Keys.M, 'M', "splitButton"), (Keys.E, 'E', "bomberButton"),
                    (Keys.D1, '1', "superButton"), (Keys.D2, '2', "eatButton"), (Keys.D3, '3', "bombButton"), (Keys.D4, '4', "shooterButton"),
                    (Keys.K, 'K', "keyButton"), (Keys.L, 'L', "lockButton")
                };

                // Each piece is checked twice: once by its key and once by its palette button.
                foreach ((Keys key, char piece, string button) in palette)
                {
                    Press(key);
                    Assert.Equal(piece, Get<char>("currentlySelected"));
                    Assert.Equal(Get<Button>(button).hitbox, Get<Rectangle>("frameBox"));

                    // Another piece is picked first, so the button click has to change the
                    // selection to pass. W switches to F because W is itself the piece under test.
                    Press(piece == 'W' ? Keys.F : Keys.W);
                    Click(button);
                    Assert.Equal(piece, Get<char>("currentlySelected"));
                    Assert.Equal(Get<Button>(button).hitbox, Get<Rectangle>("frameBox"));
                }

                // Switching to star mode already selects S, as the win condition test shows, so W
                // is pressed first to make the S key's effect visible.
                Click("starWinButton");
                Press(Keys.W);
                Press(Keys.S);
                Assert.Equal('S', Get<char>("currentlySelected"));
                Assert.Equal(Get<Button>("starButton").hitbox, Get<Rectangle>("frameBox"));
            });
        }

        [Fact]
        public void ClicksAndDragsPaintInnerCellsAndASecondClickErases()
        {
            Run(() =>
            {
                NewEditor();
                Press(Keys.H);
                // One click paints the chosen hunter onto column 3, row 4.
                Click(Cell(3, 4));
                Assert.Equal('H', Saved()[4][3]);

                // A click on a cell that already holds the chosen piece turns it back to floor.
                Click(Cell(3, 4));
                Assert.Equal('F', Saved()[4][3]);

                // By the expected row, the two steps on column 5 leave its H in place rather than
                // erasing it, the steps over columns 6 and 7 paint them too, and clicks on columns
                // 0 and 19 leave the border Q.
                Frame(Cell(5, 6), true);
                Frame(Cell(5, 6), true);
                Frame(Cell(6, 6), true);
                Frame(Cell(7, 6), true);
                Frame(Cell(7, 6), false);
                Click(Cell(0, 6));
                Click(Cell(19, 6));
                Assert.Equal("QFFFFHHHFFFFFFFFFFFQ", Saved()[6]);
            });
        }

        [Fact]
        public void MirrorDownAndRightCopyTheTopLeftQuarter()
        {
            Run(() =>
            {
                NewEditor();
                Press(Keys.W);
                Click(Cell(3, 2));
                // Mirror down sends row j to row 14 minus j, and mirror right sends column i to
                // column 20 minus i. The wall at column 3, row 2 therefore also appears at row 12
                // and at column 17, one in each quarter.
                Click("mirrorDownButton");
                Click("mirrorRightButton");

                string[] board = Saved();
                Assert.Equal("QFFWFFFFFFFFFFFFFWFQ", board[2]);
                Assert.Equal("QFFWFFFFFFFFFFFFFWFQ", board[12]);
            });
        }

        [Fact]
        public void MirrorUpAndLeftOnAnEvenBoardNeverCopyTheBorder()
        {
            Run(() =>
            {
                NewEditor();
                Press(Keys.W);
                // Column 18, row 12 is the inner corner beside the border; copied up and left, it
                // lands at row 14 - 12 = 2 and column 20 - 18 = 2.
                Click(Cell(18, 12));
                Press(Keys.P);
                Click(Cell(15, 10));
                // The player at column 15, row 10 is copied to row 4, then both players are copied
                // to column 5.
                Click("mirrorUpButton");
                Click("mirrorLeftButton");

                string[] board = Saved();
                // Under the size-minus-index mapping, inner index 1 pairs with border index 19, so
                // the loop checks that no Q reached columns 1 to 18 of rows 1 to 12.
                for (int j = 1; j < 13; j++)
                    Assert.DoesNotContain('Q', board[j].Substring(1, 18));
                Assert.Equal("QFWFFFFFFFFFFFFFFFWQ", board[2]);
                Assert.Equal("QFFFFPFFFFFFFFFPFFFQ", board[4]);
                Assert.Equal("QFFFFPFFFFFFFFFPFFFQ", board[10]);
                Assert.Equal("QFWFFFFFFFFFFFFFFFWQ", board[12]);
            });
        }

        [Fact]
        public void ClearTurnsEveryInnerCellToFloor()
        {
            Run(() =>
            {
                NewEditor();
                Press(Keys.W);
                Click(Cell(3, 2));
                Press(Keys.D4);
                Click(Cell(10, 7));
                // After Clear, rows 0 and 13 are still all Q and every inner row is Q, eighteen F,
                // Q, whatever pieces were painted.
                Click("clearButton");

                string[] board = Saved();
                Assert.Equal(new string('Q', 20), board[0]);
                Assert.All(board.Skip(1).Take(12), row => Assert.Equal("Q" + new string('F', 18) + "Q", row));
                Assert.Equal(new string('Q', 20), board[13]);
            });
        }

        [Fact]
        public void ArrowsAndSizeButtonsResizeInStepsOfTwo()
        {
            Run(() =>
            {
                NewEditor();
                // Each arrow adds two, so width 20 becomes 22 and height 14 becomes 16; with the
                // settings line that makes 17 lines.
                Press(Keys.Right);
                Press(Keys.Up);
                Assert.Equal(22, Saved()[0].Length);
                Assert.Equal(16 + 1, Saved().Length);

                // One width step and two height steps back give 20 by 12. The labels read 18 and
                // 10 because they leave out the two border cells.
                Click("decreaseWidthButton");
                Click("decreaseHeightButton");
                Click("decreaseHeightButton");
                Assert.Equal(20, Saved()[0].Length);
                Assert.Equal(12 + 1, Saved().Length);
                Assert.True(Shows(Get<RenderTarget2D>("widthText"), "Width:18", Color.Yellow));
                Assert.True(Shows(Get<RenderTarget2D>("heightText"), "Height:10", Color.Yellow));
            });
        }

        [Fact]
        public void WinConditionSwapsThePaletteAndClearsTheOtherModesPieces()
        {
            Run(() =>
            {
                NewEditor();
                // Key mode first, so a key and a lock can be placed.
                Click("keyWinButton");
                Press(Keys.K);
                Click(Cell(2, 2));
                Press(Keys.L);
                Click(Cell(3, 2));

                // Switching to stars clears the key and lock and selects S; after that, the K key
                // changes nothing.
                Click("starWinButton");
                Assert.Equal("QFFFFFFFFFFFFFFFFFFQ", Saved()[2]);
                Assert.Equal('S', Get<char>("currentlySelected"));
                Press(Keys.K);
                Assert.Equal('S', Get<char>("currentlySelected"));
                Click(Cell(4, 2));
                Assert.Equal("QFFFSFFFFFFFFFFFFFFQ", Saved()[2]);

                // Switching back to keys clears the star and selects K, and the S key is then
                // ignored.
                Click("keyWinButton");
                Assert.Equal("QFFFFFFFFFFFFFFFFFFQ", Saved()[2]);
                Assert.Equal('K', Get<char>("currentlySelected"));
                Press(Keys.S);
                Assert.Equal('K', Get<char>("currentlySelected"));
            });
        }

        [Fact]
        public void DarknessTimerAndHitPointsGoIntoTheSettingsLine()
        {
            Run(() =>
            {
                NewEditor();
                Click("keyWinButton");
                // The settings line follows the 14 board rows. Its first character follows the hit
                // points and its second the darkness tick; the later ones change with the timer.
                Assert.Equal("30100", Saved()[14]);

                Click("darkButton");
                Click("timerButton");
                // Ten steps down reach the 30 second floor from any start up to 300; two steps of
                // 30 then give 90.
                for (int i = 0; i < 10; i++)
                    Click("timerDecreaseButton");
                Click("timerIncreaseButton");
                Click("timerIncreaseButton");
                Click("healthIncreaseButton");
                Assert.True(Shows(Get<RenderTarget2D>("timerText"), "90 sec", Color.White));
                // Hit points went from 3 to 4 and darkness from 0 to 1, as the first two
                // characters show.
                Assert.Equal("41112", Saved()[14]);

                // Unticking both returns darkness to 0 while hit points stay at 4.
                Click("darkButton");
                Click("timerButton");
                Assert.Equal("40100", Saved()[14]);
            });
        }

        [Fact]
        public void DoneNamesWhatIsMissingElseOpensTheSavePopup()
        {
            Run(() =>
            {
                NewEditor();
                Click("keyWinButton");
                // With nothing painted, Enter reports both the missing key and lock and the
                // missing player, and no popup opens.
                Press(Keys.Enter);
                Assert.True(Shows(Get<RenderTarget2D>("errorText"), "Add a Key and a Lock!", Color.White));
                Assert.True(Shows(Get<RenderTarget2D>("noPlayerText"), "Add a Player!", Color.White));
                Assert.Equal("Edit", Get<object>("currentPopUp").ToString());

                // Once a player, a key and a lock are on the board, the Done button opens the save
                // popup.
                PaintPlayerKeyAndLock();
                Click("doneButton");
                Assert.Equal("Save", Get<object>("currentPopUp").ToString());
            });
        }

        [Fact]
        public void SaveWritesTheCustomLevelOrAGuidFileAndConfirms()
        {
            Run(() =>
            {
                NewEditor();
                Click("keyWinButton");
                PaintPlayerKeyAndLock();
                // The board text is taken before saving so that both saved files can be compared
                // with it line by line.
                string[] board = Saved();

                Click("doneButton");
                // Slot 1 writes EditLevel1.txt in the working directory and rebuilds the menu, so
                // slot 1's line now reads saved.
                Click("saveEditorOne");
                Assert.Equal(board, File.ReadAllLines("EditLevel1.txt"));
                Assert.True(Shows(Get<RenderTarget2D>("confirmSaveText"), "Saved to custom Level 1", Color.Yellow));
                Assert.Equal("Custom Level 1: saved", Menu.customLevels[0]);
                Click("confirmSaveButton");
                Assert.Equal("Edit", Get<object>("currentPopUp").ToString());

                // The file list is taken before the save so the new file can be picked out; Single
                // fails if the save made none or more than one.
                string[] before = Directory.GetFiles(".");
                Click("doneButton");
                Click("saveGUID");
                string guidFile = Path.GetFileName(Directory.GetFiles(".").Except(before).Single());
                // The new file's name, as it stands, must parse as a Guid.
                Assert.True(Guid.TryParse(guidFile, out _));
                Assert.Equal(board, File.ReadAllLines(guidFile));
                Assert.True(Shows(Get<RenderTarget2D>("confirmSaveText"), "Saved to a .txt file named " + guidFile, Color.Yellow));
                Click("confirmSaveButton");

                Click("doneButton");
                // The popup's exit button closes it and returns to the editor.
                Click("saveExitButton");
                Assert.Equal("Edit", Get<object>("currentPopUp").ToString());
            });
        }

        [Fact]
        public void InformationShowsAndAClickReturnsToTheSameBoard()
        {
            Run(() =>
            {
                NewEditor();
                Press(Keys.W);
                Click(Cell(3, 3));
                // The editor object is kept so the return can be checked against the very same
                // instance.
                LevelEditor editor = Editor;

                Click("infoButton");
                Assert.Equal(GameManager.GameState.EditorInformation, GameManager.currentState);

                // This click on the wall cell only leaves the information screen; GameManager does
                // not pass it on, so the wall stays.
                Click(Cell(3, 3));
                Assert.Equal(GameManager.GameState.Edit, GameManager.currentState);
                Assert.Same(editor, Editor);
                Assert.Equal('W', Saved()[3][3]);
            });
        }

        [Fact]
        public void ExitGoesToTheMenuWhichOpensTheEditorAgain()
        {
            Run(() =>
            {
                NewEditor();
                // Escape leaves the editor for the menu.
                Press(Keys.Escape);
                Assert.Equal(GameManager.GameState.Menu, GameManager.currentState);

                LevelEditor editor = Editor;
                // The menu's editor button is private, so its hitbox is read by reflection and
                // clicked at its centre.
                Click(((Button)typeof(Menu).GetField("editorButton", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).hitbox.Center);
                Assert.Equal(GameManager.GameState.Edit, GameManager.currentState);
                // The menu builds a new editor instead of returning to the old one.
                Assert.NotSame(editor, Editor);

                // The editor's own exit button also leads to the menu.
                Click("exitButton");
                Assert.Equal(GameManager.GameState.Menu, GameManager.currentState);
            });
        }
    }
}
