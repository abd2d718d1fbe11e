/*
 * Runs a level editor in which a grid of Box cells, framed by a one-cell border, is painted with
 * single-character codes chosen from a palette of buttons or keys, then checked and written to a
 * text file. The constructor lays out the board, palette and setting controls in BoxWidth units
 * and resizes the window to fit them. Each Update first handles cell painting or the open save
 * popup through currentPopUp, then runs one else-if chain that turns a pressed button or key into
 * a selection, mirror, resize, setting change, check or save. Draw renders the board, controls,
 * selection frames and any open popup on top. The win condition and timer steps are static, so
 * they carry over to any editor created later.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.IO;

namespace DorlaRen
{
    /// <summary>
    /// The board size is fixed for each instance; a size change is passed to GameManager.GoToEdit
    /// rather than applied to this array.
    /// </summary>
    class LevelEditor
    {
        /// <summary>
        /// Window size in pixels, set in the constructor and passed to
        /// GameManager.UpdateWindowSize; it comes to 46 by 35 BoxWidth units (board area 38 by 28,
        /// plus margins and the three-unit top strip).
        /// </summary>
        public int windowWidth;
        public int windowHeight;

        /// <summary>
        /// Indexed [column, row], so GetLength(0) is the total width and GetLength(1) the height;
        /// both include a border of 'Q' cells that painting and mirroring never write.
        /// </summary>
        private Box[,] array;

        /// <summary>
        /// Static, so all editor instances share it and a new editor restores the last choice in
        /// its constructor. 1 means key and lock and 2 means stars; the Done check also has a case
        /// 3 that only needs a player.
        /// </summary>
        private static int winCondition = 1;
        /// <summary>
        /// Timer length in steps of timerMultiplier seconds, kept between 1 and 10 by its arrow
        /// buttons (30 to 300 seconds). It is static like winCondition and saved as timerSteps - 1,
        /// so it fits in one digit.
        /// </summary>
        private static int timerSteps = 1;
        /// <summary>
        /// Seconds per timer step, used only for the label; the file stores the step count.
        /// </summary>
        private int timerMultiplier = 30;
        /// <summary>
        /// Hit points for the level, kept between 1 and 5 by its buttons and saved as one digit; it
        /// belongs to each instance and starts at 3.
        /// </summary>
        private int health = 3;

        private Point timerPoint;
        private Point errorPoint;
        private Point noPlayerPoint;
        private Point darkPoint;
        private Point timerTextPoint;
        private Point healthPoint;

        private Vector2 widthTextPos;
        private Vector2 heightTextPos;
        private Vector2 winConTextPos;
        private Vector2 mirrorPos;

        /// <summary>
        /// The code that painting writes into cells. Each palette button or shortcut key sets its
        /// own code, e.g. 'W' from the wall button or the W key; the start value 'W' matches
        /// frameBox starting on the wall button.
        /// </summary>
        private char currentlySelected;
        /// <summary>
        /// Seconds spent in edit mode since the last reset. Painting waits until this reaches 0.5,
        /// so a click that closed a popup, or that came back from the info screen, does not also
        /// paint a cell.
        /// </summary>
        private float timer;

        /// <summary>
        /// Total board size in cells, border included; the labels show these minus 2, so a width of
        /// 10 reads "Width:8".
        /// </summary>
        private int widthAmount;
        private int heightAmount;
        /// <summary>
        /// Pixel edges of the board area, 38 and 28 BoxWidth units. These match the exclusive upper
        /// limits in ReSizeBoard, so even the widest board ends left of the palette drawn at
        /// widthBound.
        /// </summary>
        private int widthBound;
        private int heightBound;

        /// <summary>
        /// The cell the last click turned back to floor, so that holding the button on that cell
        /// does not paint it again right away; -1 means no cell is held back.
        /// </summary>
        private int noChangeX;
        private int noChangeY;

        /// <summary>
        /// The modal state that Update and Draw act on: plain editing, the choice of save slot, or
        /// the confirmation after a write.
        /// </summary>
        private enum SavePopUps
        {
            Edit,
            Save,
            ConfirmSave
        }
        SavePopUps currentPopUp;

        /// <summary>
        /// Window centre; both popups and their buttons are placed around it.
        /// </summary>
        private Point saveLocation;

        private RenderTarget2D saveText;

        /// <summary>
        /// Confirmation label and its box, rebuilt by SaveBoard on every save because the text
        /// depends on the slot used.
        /// </summary>
        private RenderTarget2D confirmSaveText;
        private Rectangle confirmSaveBox;

        /// <summary>
        /// Frame drawn around the palette button of the current selection; winBox does the same for
        /// the chosen win condition.
        /// </summary>
        private Rectangle frameBox;
        private Rectangle saveBox;
        private Rectangle winBox;
        /// <summary>
        /// Pixel offset added to every board cell, so the grid starts three BoxWidth units down,
        /// below the size, win and setting controls.
        /// </summary>
        private Point topRow;

        private RenderTarget2D widthText;
        private RenderTarget2D heightText;
        /// <summary>
        /// Messages from the Done check. They are set to null whenever a cell changes, so they
        /// disappear after the next edit, and Draw skips them while they are null.
        /// </summary>
        private RenderTarget2D errorText;
        private RenderTarget2D noPlayerText;
        private RenderTarget2D darkText;
        private RenderTarget2D timerText;
        private RenderTarget2D healthText;
        private RenderTarget2D winConText;
        private RenderTarget2D mirrorText;

        private RenderTarget2D timerButtonText;

        /// <summary>
        /// Controls that are always active: palette, size arrows, win choice, mirror, clear, done,
        /// exit, info, health and the two checkboxes.
        /// </summary>
        ButtonManager buttonManager;

        /// <summary>
        /// Popup button sets, updated only while their popup is open.
        /// </summary>
        ButtonManager saveButtonManager;
        ButtonManager confirmSaveButtonManager;

        /// <summary>
        /// Holds either the key and lock buttons or the star button, swapped when the win condition
        /// changes.
        /// </summary>
        ButtonManager winConditionButtonManager;

        /// <summary>
        /// Timer up and down buttons, updated and drawn only while timerButton is on.
        /// </summary>
        ButtonManager timerButtonManager;

        //Regular Buttons
        Button wallButton;
        Button floorButton;
        Button playerButton;

        Button superButton;
        Button eatButton;
        Button bombButton;
        Button shooterButton;
        Button hunterButton;
        Button blindButton;
        Button rectilinearButton;
        Button splitButton;
        Button bomberButton;

        Button mirrorDownButton;
        Button mirrorUpButton;
        Button mirrorLeftButton;
        Button mirrorRightButton;
        Button clearButton;
        Button doneButton;
        Button exitButton;

        //SaveButtons
        Button saveEditorOne;
        Button saveEditorTwo;
        Button saveEditorThree;
        Button saveGUID;
        Button saveExitButton;
        Button confirmSaveButton;

        //SizeButtons
        Button increaseWidthButton;
        Button decreaseWidthButton;
        Button increaseHeightButton;
        Button decreaseHeightButton;

        //Win Button
        Button keyWinButton;
        Button starWinButton;

        //Keys and Locks
        Button keyButton;
        Button lockButton;

        //Stars
        Button starButton;

        //Timer
        Button timerButton;
        Button timerIncreaseButton;
        Button timerDecreaseButton;

        //Darkness
        Button darkButton;

        //Health
        Button healthIncreaseButton;
        Button healthDecreaseButton;

        //Info
        Button infoButton;

        /// <summary>
        /// Builds an editor for a board of width by height cells, border included. Later positions
        /// depend on earlier ones, such as the previous mirror button's right edge or the measured
        /// width of a text image, so reordering these steps moves controls. The window is resized
        /// at the very end, when every position is final.
        /// </summary>
        public LevelEditor(int width, int height)
        {
            currentlySelected = 'W';

            heightAmount = height;
            widthAmount = width;

            array = new Box[widthAmount, heightAmount];
            // topRow must be set before ClearBoard, because ClearBoard adds it to each cell's
            // hitbox.
            topRow = new Point(0, Constants.BoxWidth * 3);
            ClearBoard();

            // 34 + 4 and 17 + 11 give widthBound = 38 and heightBound = 28 BoxWidth units.
            int widthUsed = Constants.BoxWidth * 34;
            int heightUsed = Constants.BoxWidth * 17;

            widthBound = widthUsed + Constants.BoxWidth * 4;
            heightBound = heightUsed + Constants.BoxWidth * 11;

            buttonManager = new ButtonManager();
            saveButtonManager = new ButtonManager();
            confirmSaveButtonManager = new ButtonManager();
            timerButtonManager = new ButtonManager();

            infoButton = new Button(SpriteClass.Infobutton, new Vector2(widthBound + Constants.BoxWidth * 3 / 2 + (SpriteClass.Infobutton.Width / 4), (Constants.BoxWidth * 3 / 2)));

            #region Regular Buttons

            // The first palette column sits at widthBound, with rows two units apart starting
            // three units down: player at 3, wall at 5, floor at 7, blind at 9, hunter at 11, and
            // so on.
            int paletteOffset = Constants.BoxWidth * 2;

            playerButton = new Button(SpriteClass.PlayerButton, new Point(widthBound, Constants.BoxWidth + paletteOffset), 0.1f);
            wallButton = new Button(SpriteClass.WallButton, new Point(widthBound, Constants.BoxWidth * 3 + paletteOffset), 0.1f);
            floorButton = new Button(SpriteClass.FloorButton, new Point(widthBound, Constants.BoxWidth * 5 + paletteOffset), 0.1f);
            blindButton = new Button(SpriteClass.BlindButton, new Point(widthBound, Constants.BoxWidth * 7 + paletteOffset), 0.1f);
            rectilinearButton = new Button(SpriteClass.RectilinearButton, new Point(widthBound, Constants.BoxWidth * 11 + paletteOffset), 0.1f);
            hunterButton = new Button(SpriteClass.HunterButton, new Point(widthBound, Constants.BoxWidth * 9 + paletteOffset), 0.1f);
            splitButton = new Button(SpriteClass.SplitButton, new Point(widthBound, Constants.BoxWidth * 13 + paletteOffset), 0.1f);
            bomberButton = new Button(SpriteClass.BomberButton, new Point(widthBound, Constants.BoxWidth * 15 + paletteOffset), 0.1f);

            // A second column three units further right holds the four numbered pieces.
            superButton = new Button(SpriteClass.SuperButton, new Point(widthBound + Constants.BoxWidth * 3, Constants.BoxWidth + paletteOffset), 0.1f);
            eatButton = new Button(SpriteClass.EatButton, new Point(widthBound + Constants.BoxWidth * 3, Constants.BoxWidth * 3 + paletteOffset), 0.1f);
            bombButton = new Button(SpriteClass.BombButton, new Point(widthBound + Constants.BoxWidth * 3, Constants.BoxWidth * 5 + paletteOffset), 0.1f);
            shooterButton = new Button(SpriteClass.ShooterButton, new Point(widthBound + Constants.BoxWidth * 3, Constants.BoxWidth * 7 + paletteOffset), 0.1f);

            // Mirror, clear, done and exit run left to right below the board area, each placed two
            // units past the previous button's right edge, so they must be created in this order.
            mirrorDownButton = new Button(SpriteClass.MirrorDown, topRow + new Point(Constants.BoxWidth * 3, heightBound), new Point(Constants.BoxWidth * 2), 0.2f);
            mirrorUpButton = new Button(SpriteClass.MirrorUp, topRow + new Point(mirrorDownButton.hitbox.Right + Constants.BoxWidth * 2, heightBound), new Point(Constants.BoxWidth * 2), 0.2f);
            mirrorLeftButton = new Button(SpriteClass.MirrorLeft, topRow + new Point(mirrorUpButton.hitbox.Right + Constants.BoxWidth * 2, heightBound), new Point(Constants.BoxWidth * 2), 0.2f);
            mirrorRightButton = new Button(SpriteClass.MirrorRight, topRow + new Point(mirrorLeftButton.hitbox.Right + Constants.BoxWidth * 2, heightBound), new Point(Constants.BoxWidth * 2), 0.2f);
            clearButton = new Button(SpriteClass.ClearButton, topRow + new Point(mirrorRightButton.hitbox.Right + Constants.BoxWidth * 2, heightBound), 0.2f);
            doneButton = new Button(SpriteClass.DoneButton, topRow + new Point(clearButton.hitbox.Right + Constants.BoxWidth * 2, heightBound), 0.2f);
            exitButton = new Button(SpriteClass.ExitButton, topRow + new Point(doneButton.hitbox.Right + Constants.BoxWidth * 2, heightBound), 1f);

            mirrorText = CustomTextClass.TextToImage("Mirror what you've done from one side to the other!", Color.White);
            // Centres the mirror caption under the middle of the four mirror buttons, between the
            // up and left buttons, just below them.
            mirrorPos = new Vector2((mirrorUpButton.hitbox.Right + mirrorLeftButton.hitbox.Left) / 2 - mirrorText.Width / 2, mirrorDownButton.hitbox.Bottom + Constants.TileWidth / 2);

            // The win-condition message goes three units right of the exit button, and the
            // missing-player message two units below it.
            errorPoint = exitButton.hitbox.Location + new Point(Constants.BoxWidth * 3, 0);
            noPlayerPoint = errorPoint + new Point(0, Constants.BoxWidth * 2);

            Point upButtonOffset = new Point(13, 14);

            // The size labels show the inner size, and each has an up and a down arrow beside it;
            // the height label is placed after the measured width of the width label.
            widthText = CustomTextClass.TextToImage("Width:" + (widthAmount - 2), Color.Yellow);
            widthTextPos = new Vector2(Constants.BoxWidth);
            increaseWidthButton = new Button(SpriteClass.UpButton, new Point(Constants.BoxWidth + (int)widthTextPos.X + Constants.BoxWidth / 4, Constants.BoxWidth + widthText.Height / 2 - upButtonOffset.Y - Constants.BoxWidth / 2), 0.1f);
            decreaseWidthButton = new Button(SpriteClass.DownButton, new Point(Constants.BoxWidth + (int)widthTextPos.X + Constants.BoxWidth / 4, Constants.BoxWidth + widthText.Height / 2 + Constants.BoxWidth / 2), 0.1f);

            heightText = CustomTextClass.TextToImage("Height:" + (heightAmount - 2), Color.Yellow);
            heightTextPos = widthTextPos + new Vector2(widthText.Width + Constants.BoxWidth, 0);
            increaseHeightButton = new Button(SpriteClass.UpButton, new Point(Constants.BoxWidth + (int)heightTextPos.X + Constants.BoxWidth / 4, Constants.BoxWidth + heightText.Height / 2 - upButtonOffset.Y - Constants.BoxWidth / 2), 0.1f);
            decreaseHeightButton = new Button(SpriteClass.DownButton, new Point(Constants.BoxWidth + (int)heightTextPos.X + Constants.BoxWidth / 4, Constants.BoxWidth + heightText.Height / 2 + Constants.BoxWidth / 2), 0.1f);

            Point topButtons = new Point(Constants.BoxWidth * 23 / 2, Constants.BoxWidth / 2);
            Point topButtonSize = new Point(SpriteClass.KeyLockButton.Height * 2);

            // The two win-condition buttons are square, with sides twice the KeyLockButton height,
            // half a unit apart.
            keyWinButton = new Button(SpriteClass.KeyLockButton, topButtons, topButtonSize, 0.1f);
            starWinButton = new Button(SpriteClass.StarButton, topButtons + new Point(topButtonSize.X + Constants.BoxWidth / 2, 0), topButtonSize, 0.1f);

            buttonManager.Add(new Button[] { keyWinButton, starWinButton });

            // Default frame; the switch below moves it to match the static winCondition carried
            // over from earlier.
            winBox = keyWinButton.hitbox;

            winConText = CustomTextClass.TextToImage("Choose a win condition!", Color.White);
            winConTextPos = new Vector2((starWinButton.hitbox.Right + keyWinButton.hitbox.Left) / 2 - winConText.Width / 2, keyWinButton.hitbox.Bottom);

            winConditionButtonManager = new ButtonManager();

            Point bottomWinButtons = new Point(Constants.BoxWidth * 18, Constants.BoxWidth);

            // The star button shares the key button's position. Only one of the two groups is in
            // winConditionButtonManager at any time, so they never both take clicks.
            keyButton = new Button(SpriteClass.KeyButton, bottomWinButtons, 0.1f);
            lockButton = new Button(SpriteClass.LockButton, bottomWinButtons + new Point(Constants.BoxWidth * 3, 0), 0.1f);

            starButton = new Button(SpriteClass.FoodButton, bottomWinButtons, 0.1f);

            // Restores the piece buttons for the remembered win condition; any other value adds
            // neither group.
            switch (winCondition)
            {
                case 1:
                    winBox = keyWinButton.hitbox;
                    winConditionButtonManager.Add(new Button[] { keyButton, lockButton });
                    break;
                case 2:
                    winBox = starWinButton.hitbox;
                    winConditionButtonManager.Add(new Button[] { starButton });
                    break;
                default:
                    break;
            }

            Point checkButtonSize = new Point(SpriteClass.CheckButton.Height);

            // The two checkboxes sit six units right, half a check height above and below. Their
            // buttonPressed is read as an on/off setting by Update, Draw and SaveBoard, and
            // nothing in this class clears it.
            darkButton = new Button(SpriteClass.CheckButton, bottomWinButtons + new Point(Constants.BoxWidth * 6, -checkButtonSize.Y / 2), 0.01f, true);
            timerButton = new Button(SpriteClass.CheckButton, bottomWinButtons + new Point(Constants.BoxWidth * 6, checkButtonSize.Y / 2), 0.01f, true);

            buttonManager.Add(new Button[] { timerButton, darkButton });

            darkText = CustomTextClass.TextToImage("Darkness?", Color.LightSlateGray);
            darkPoint = new Point(darkButton.hitbox.Right + Constants.BoxWidth / 8, bottomWinButtons.Y - darkText.Height / 2);

            timerButtonText = CustomTextClass.TextToImage("Timer?", Color.White);
            timerTextPoint = darkPoint + new Point(0, checkButtonSize.Y);
            // The label shows steps times 30, e.g. 1 step gives "30 sec".
            timerText = CustomTextClass.TextToImage(timerSteps * timerMultiplier + " sec", Color.White);
            timerPoint = new Point(timerButton.hitbox.Right + timerButtonText.Width + Constants.BoxWidth * 3 / 2, Constants.BoxWidth);

            timerIncreaseButton = new Button(SpriteClass.UpButton, new Point(Constants.BoxWidth + timerPoint.X, Constants.BoxWidth + timerText.Height / 2 - upButtonOffset.Y - Constants.BoxWidth / 2), 0.1f);
            timerDecreaseButton = new Button(SpriteClass.DownButton, new Point(Constants.BoxWidth + timerPoint.X, Constants.BoxWidth + timerText.Height / 2 + Constants.BoxWidth / 2), 0.1f);

            // Kept in a separate manager so the timer arrows only react while the timer is
            // enabled.
            timerButtonManager.Add(new Button[] { timerIncreaseButton, timerDecreaseButton });

            healthText = CustomTextClass.TextToImage("Hit Points: " + health, Color.White);
            healthPoint = new Point(timerPoint.X + timerText.Width + Constants.BoxWidth, Constants.BoxWidth);

            healthIncreaseButton = new Button(SpriteClass.UpButton, new Point(Constants.BoxWidth * 2 + healthPoint.X, Constants.BoxWidth + healthText.Height / 2 - upButtonOffset.Y - Constants.BoxWidth / 2), 0.1f);
            healthDecreaseButton = new Button(SpriteClass.DownButton, new Point(Constants.BoxWidth * 2 + healthPoint.X, Constants.BoxWidth + healthText.Height / 2 + Constants.BoxWidth / 2), 0.1f);

            buttonManager.Add(new Button[] { healthIncreaseButton, healthDecreaseButton });

            #endregion

            // 38 + 8 units wide; 3 + 28 + 4 units tall, leaving room for the button row under the
            // board area.
            windowWidth = widthBound + Constants.BoxWidth * 8;
            windowHeight = topRow.Y + heightBound + Constants.BoxWidth * 4;

            saveLocation = new Point(windowWidth / 2, windowHeight / 2);

            // The save popup box is as wide as this text plus one unit and eight units tall,
            // centred on saveLocation.
            saveText = CustomTextClass.TextToImage("Save to either a custom Level option or a seperate .txt file", Color.Yellow);

            Point saveSize = new Point(saveText.Width + Constants.BoxWidth, Constants.BoxWidth * 8);
            saveBox = new Rectangle(new Point(saveLocation.X - saveSize.X / 2, saveLocation.Y - saveSize.Y / 2), saveSize);

            // Slot buttons sit at the centre and a quarter of the box width to either side; the
            // GUID and exit buttons sit a quarter of the box height lower.
            saveEditorOne = new Button(SpriteClass.OneButton, saveLocation.ToVector2() - new Vector2(saveBox.Width / 4, 0), 0f);
            saveEditorTwo = new Button(SpriteClass.TwoButton, saveLocation.ToVector2(), 0f);
            saveEditorThree = new Button(SpriteClass.ThreeButton, saveLocation.ToVector2() + new Vector2(saveBox.Width / 4, 0), 0f);
            saveGUID = new Button(SpriteClass.GUIDButton, saveLocation.ToVector2() + new Vector2(0, saveBox.Height / 4), 0f);

            saveExitButton = new Button(SpriteClass.ExitButton, saveLocation.ToVector2() + new Vector2(saveBox.Width / 4, saveBox.Height / 4), 0f);

            saveButtonManager.Add(new Button[] { saveEditorOne, saveEditorTwo, saveEditorThree, saveGUID, saveExitButton });

            // The confirmation popup's only button, a sixth of the box height below the centre.
            confirmSaveButton = new Button(SpriteClass.ExitButton, saveLocation.ToVector2() + new Vector2(0, saveBox.Height / 6), 0f);

            confirmSaveButtonManager.Add(new Button[] { confirmSaveButton });

            // Matches the initial 'W' selection.
            frameBox = wallButton.hitbox;

            // Registers every remaining always-active button; the checkboxes, win buttons and
            // health arrows were added earlier.
            buttonManager.Add(new Button[] {  wallButton, floorButton, playerButton, superButton, eatButton, bombButton, shooterButton, hunterButton,
                            blindButton, rectilinearButton, splitButton, bomberButton, mirrorDownButton, mirrorUpButton, mirrorRightButton,
                            mirrorLeftButton, clearButton, doneButton, exitButton, increaseWidthButton, decreaseWidthButton, increaseHeightButton,
                            decreaseHeightButton, infoButton});

            // Called last so the window matches the computed layout.
            GameManager.UpdateWindowSize(windowWidth, windowHeight);
        }

        /// <summary>
        /// Works in two stages each frame. The popup switch updates only the active button sets,
        /// and paints cells in edit mode; then the option chain acts on at most one flag or key.
        /// Flags set by a manager's Update are used up within the same call.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            #region SavePopUps

            switch (currentPopUp)
            {
                case SavePopUps.Edit:
                    // Only painting waits on this delay; the button managers below update from the
                    // first frame.
                    if (timer < 0.5f)
                    {
                        timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    }
                    else
                    {
                        // A click on an inner cell that already holds the selected code turns it
                        // back to floor. With floor selected this branch is skipped, so the click
                        // falls to the held-button branch and paints floor. Only indices 1 to
                        // Length-2 are scanned, so the border cannot be edited.
                        if (KeyMouseReader.LeftClick() && currentlySelected != 'F')
                        {
                            bool foundCell = false;

                            for (int i = 1; i < array.GetLength(0) - 1; i++)
                            {
                                for (int j = 1; j < array.GetLength(1) - 1; j++)
                                {
                                    if (array[i, j].hitbox.Contains(KeyMouseReader.mouseState.Position))
                                    {
                                        foundCell = true;

                                        if (array[i, j].Value == currentlySelected)
                                        {
                                            noPlayerText = null;
                                            errorText = null;
                                            array[i, j].NewValue('F', array);
                                            AudioManager.PlaySoundEffect("pop");

                                            // Remembers the toggled cell so that the held-button
                                            // branch on the next frames does not paint it straight
                                            // back.
                                            noChangeX = i;
                                            noChangeY = j;
                                        }

                                        // Cells do not overlap, so the search stops at the first
                                        // hit; foundCell also ends the outer loop.
                                        break;
                                    }
                                }

                                if (foundCell)
                                {
                                    break;
                                }
                            }
                        }
                        else if (KeyMouseReader.LeftMouseDown())
                        {
                            // While the button is held, the cell under the cursor gets the
                            // selected code if it differs, so dragging paints a trail. The toggled
                            // cell is skipped until the cursor reaches any other cell, which
                            // clears the memory, so moving back onto it paints it.
                            bool foundCell = false;

                            for (int i = 1; i < array.GetLength(0) - 1; i++)
                            {
                                for (int j = 1; j < array.GetLength(1) - 1; j++)
                                {
                                    if (array[i, j].hitbox.Contains(KeyMouseReader.mouseState.Position))
                                    {
                                        if (i != noChangeX || j != noChangeY)
                                        {
                                            if (array[i, j].Value != currentlySelected)
                                            {
                                                noPlayerText = null;
                                                errorText = null;
                                                array[i, j].NewValue(currentlySelected, array);
                                                AudioManager.PlaySoundEffect("pop");
                                            }

                                            noChangeX = -1;
                                            noChangeY = -1;
                                        }

                                        foundCell = true;
                                        break;
                                    }
                                }
                                if (foundCell)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Releasing the button forgets the toggled cell.
                            noChangeX = -1;
                            noChangeY = -1;
                        }
                    }

                    // These run even during the 0.5-second delay.
                    buttonManager.Update(gameTime);
                    winConditionButtonManager.Update(gameTime);

                    // The timer arrows only respond while the timer checkbox is on.
                    if (timerButton.buttonPressed)
                        timerButtonManager.Update(gameTime);

                    break;
                // Only the popup's own buttons update here, so board controls set no new flags
                // while it is open.
                case SavePopUps.Save:
                    saveButtonManager.Update(gameTime);
                    break;
                case SavePopUps.ConfirmSave:
                    confirmSaveButtonManager.Update(gameTime);
                    break;
                default:
                    break;
            }

            #endregion
            #region Options

            // One action is handled per frame through the else-if chain, and each branch clears
            // its own buttonPressed flag so the action fires once. Keyboard shortcuts are checked
            // even while a save popup is open, because this chain runs regardless of
            // currentPopUp.
            if (KeyMouseReader.KeyPressed(Keys.W) || wallButton.buttonPressed)
            {
                currentlySelected = 'W';
                frameBox = wallButton.hitbox;
                wallButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.F) || floorButton.buttonPressed)
            {
                currentlySelected = 'F';
                frameBox = floorButton.hitbox;
                floorButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.P) || playerButton.buttonPressed)
            {
                currentlySelected = 'P';
                frameBox = playerButton.hitbox;
                playerButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.B) || blindButton.buttonPressed)
            {
                currentlySelected = 'B';
                frameBox = blindButton.hitbox;
                blindButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.H) || hunterButton.buttonPressed)
            {
                currentlySelected = 'H';
                frameBox = hunterButton.hitbox;
                hunterButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.R) || rectilinearButton.buttonPressed)
            {
                currentlySelected = 'R';
                frameBox = rectilinearButton.hitbox;
                rectilinearButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.M) || splitButton.buttonPressed)
            {
                currentlySelected = 'M';
                frameBox = splitButton.hitbox;
                splitButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.E) || bomberButton.buttonPressed)
            {
                currentlySelected = 'E';
                frameBox = bomberButton.hitbox;
                bomberButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.D1) || superButton.buttonPressed)
            {
                currentlySelected = '1';
                frameBox = superButton.hitbox;
                superButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.D2) || eatButton.buttonPressed)
            {
                currentlySelected = '2';
                frameBox = eatButton.hitbox;
                eatButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.D3) || bombButton.buttonPressed)
            {
                currentlySelected = '3';
                frameBox = bombButton.hitbox;
                bombButton.buttonPressed = false;
            }
            else if (KeyMouseReader.KeyPressed(Keys.D4) || shooterButton.buttonPressed)
            {
                currentlySelected = '4';
                frameBox = shooterButton.hitbox;
                shooterButton.buttonPressed = false;
            }
            else if (mirrorDownButton.buttonPressed)
            {
                // Mirror actions copy one half of the inner board onto the other and have no
                // shortcut keys.
                FlipDown();
                mirrorDownButton.buttonPressed = false;
            }
            else if (mirrorUpButton.buttonPressed)
            {
                FlipUp();
                mirrorUpButton.buttonPressed = false;
            }
            else if (mirrorLeftButton.buttonPressed)
            {
                FlipLeft();
                mirrorLeftButton.buttonPressed = false;
            }
            else if (mirrorRightButton.buttonPressed)
            {
                FlipRight();
                mirrorRightButton.buttonPressed = false;
            }
            else if (clearButton.buttonPressed)
            {
                // Rebuilds every cell at the same size; the win condition, timer and health
                // settings stay as they are.
                ClearBoard();
                clearButton.buttonPressed = false;
            }
            else if (doneButton.buttonPressed || KeyMouseReader.KeyPressed(Keys.Enter))
            {
                // Done, or Enter, checks the whole board, border included, for what the current
                // win condition needs. It opens the save popup only if everything is present;
                // otherwise it sets the messages that Draw shows.
                bool foundPlayer = false;

                switch (winCondition)
                {
                    case 1:
                        bool foundLock = false;
                        bool foundKey = false;


                        for (int i = 0; i < array.GetLength(0); i++)
                        {
                            for (int j = 0; j < array.GetLength(1); j++)
                            {
                                // Each cell holds one code, so the else-if chain cannot miss a
                                // piece.
                                if (array[i, j].Value == 'L')
                                    foundLock = true;
                                else if (array[i, j].Value == 'K')
                                    foundKey = true;

                                else if (array[i, j].Value == 'P')
                                    foundPlayer = true;
                            }
                        }

                        // With both key and lock but no player, no popup opens and only
                        // noPlayerText is set below.
                        if (foundLock && foundKey)
                        {
                            if (foundPlayer)
                                currentPopUp = SavePopUps.Save;
                        }
                        else if (foundLock)
                        {
                            errorText = CustomTextClass.TextToImage("Add a Key!", Color.White);
                        }
                        else if (foundKey)
                        {
                            errorText = CustomTextClass.TextToImage("Add a Lock!", Color.White);
                        }
                        else
                        {
                            errorText = CustomTextClass.TextToImage("Add a Key and a Lock!", Color.White);
                        }

                        if (!foundPlayer)
                            noPlayerText = CustomTextClass.TextToImage("Add a Player!", Color.White);

                        break;
                    case 2:
                        bool foundStar = false;


                        for (int i = 0; i < array.GetLength(0); i++)
                        {
                            for (int j = 0; j < array.GetLength(1); j++)
                            {
                                if (array[i, j].Value == 'S')
                                    foundStar = true;

                                if (array[i, j].Value == 'P')
                                    foundPlayer = true;
                            }
                        }

                        if (foundStar)
                        {
                            if (foundPlayer)
                                currentPopUp = SavePopUps.Save;
                        }
                        else
                        {
                            errorText = CustomTextClass.TextToImage("Add at least one Star!", Color.White);
                        }

                        if (!foundPlayer)
                            noPlayerText = CustomTextClass.TextToImage("Add a Player", Color.White);

                        break;
                    // This case only needs a player somewhere on the board.
                    case 3:
                        for (int i = 0; i < array.GetLength(0); i++)
                        {
                            for (int j = 0; j < array.GetLength(1); j++)
                            {
                                if (array[i, j].Value == 'P')
                                    foundPlayer = true;
                            }
                        }
                        if (foundPlayer)
                            currentPopUp = SavePopUps.Save;
                        else
                            noPlayerText = CustomTextClass.TextToImage("Add a Player!", Color.White);

                        break;
                    default:
                        break;
                }

                doneButton.buttonPressed = false;
            }
            else if (exitButton.buttonPressed || KeyMouseReader.KeyPressed(Keys.Escape))
            {
                // Leaves the editor for the menu without saving.
                GameManager.LoadMenu();
                exitButton.buttonPressed = false;
            }
            else if (saveEditorOne.buttonPressed)
            {
                // SaveBoard runs before the flag is cleared because it reads
                // saveEditorOne.buttonPressed to choose its confirmation text; clearing the flag
                // first would show the file-name message. After saving, the menu is reinitialised.
                SaveBoard("EditLevel1.txt");
                Menu.InitializeMenu();
                saveEditorOne.buttonPressed = false;
            }
            else if (saveEditorTwo.buttonPressed)
            {
                SaveBoard("EditLevel2.txt");
                Menu.InitializeMenu();
                saveEditorTwo.buttonPressed = false;
            }
            else if (saveEditorThree.buttonPressed)
            {
                SaveBoard("EditLevel3.txt");
                Menu.InitializeMenu();
                saveEditorThree.buttonPressed = false;
            }
            else if (saveGUID.buttonPressed)
            {
                // A new GUID string becomes the file name, with no extension; unlike the numbered
                // slots, this path does not call Menu.InitializeMenu.
                SaveBoard(Guid.NewGuid().ToString());
                saveGUID.buttonPressed = false;
            }
            else if (saveExitButton.buttonPressed)
            {
                // Closing either popup resets timer, so the 0.5-second delay keeps the closing
                // click from painting the board.
                timer = 0;
                currentPopUp = SavePopUps.Edit;
                saveExitButton.buttonPressed = false;
            }
            else if (confirmSaveButton.buttonPressed)
            {
                timer = 0;
                currentPopUp = SavePopUps.Edit;
                confirmSaveButton.buttonPressed = false;
            }
            else if (increaseWidthButton.buttonPressed || KeyMouseReader.KeyPressed(Keys.Right))
            {
                // Size changes step by 2, so the size keeps its odd or even parity; ReSizeBoard
                // decides whether the step is allowed.
                ReSizeBoard(2, 0);
                increaseWidthButton.buttonPressed = false;
            }
            else if (decreaseWidthButton.buttonPressed || KeyMouseReader.KeyPressed(Keys.Left))
            {
                ReSizeBoard(-2, 0);
                decreaseWidthButton.buttonPressed = false;
            }
            else if (increaseHeightButton.buttonPressed || KeyMouseReader.KeyPressed(Keys.Up))
            {
                ReSizeBoard(0, 2);
                increaseHeightButton.buttonPressed = false;
            }
            else if (decreaseHeightButton.buttonPressed || KeyMouseReader.KeyPressed(Keys.Down))
            {
                ReSizeBoard(0, -2);
                decreaseHeightButton.buttonPressed = false;
            }
            else if (keyWinButton.buttonPressed)
            {
                // Pressing the active condition again only moves the frame. Switching to key and
                // lock swaps the piece buttons, selects the key, clears errorText and turns every
                // star cell into floor, so the board holds no pieces of the other condition.
                winBox = keyWinButton.hitbox;
                keyWinButton.buttonPressed = false;
                if (winCondition != 1)
                {
                    winCondition = 1;
                    winConditionButtonManager.Clear();
                    winConditionButtonManager.Add(new Button[] { keyButton, lockButton });
                    errorText = null;
                    frameBox = keyButton.hitbox;
                    currentlySelected = 'K';
                    for (int i = 0; i < array.GetLength(0); i++)
                    {
                        for (int j = 0; j < array.GetLength(1); j++)
                        {
                            if (array[i, j].Value == 'S')
                                array[i, j].NewValue('F');
                        }
                    }
                }
            }
            else if (starWinButton.buttonPressed)
            {
                winBox = starWinButton.hitbox;
                starWinButton.buttonPressed = false;
                if (winCondition != 2)
                {
                    winCondition = 2;
                    winConditionButtonManager.Clear();
                    winConditionButtonManager.Add(new Button[] { starButton });
                    errorText = null;
                    frameBox = starButton.hitbox;
                    currentlySelected = 'S';
                    for (int i = 0; i < array.GetLength(0); i++)
                    {
                        for (int j = 0; j < array.GetLength(1); j++)
                        {
                            if (array[i, j].Value == 'K' || array[i, j].Value == 'L')
                                array[i, j].NewValue('F');
                        }
                    }
                }
            }
            else if ((KeyMouseReader.KeyPressed(Keys.K) || keyButton.buttonPressed) && winCondition == 1)
            {
                // K, L and S select only while their win condition is active; otherwise the press
                // falls through to the later branches.
                currentlySelected = 'K';
                frameBox = keyButton.hitbox;
                keyButton.buttonPressed = false;
            }
            else if ((KeyMouseReader.KeyPressed(Keys.L) || lockButton.buttonPressed) && winCondition == 1)
            {
                currentlySelected = 'L';
                frameBox = lockButton.hitbox;
                lockButton.buttonPressed = false;
            }
            else if ((KeyMouseReader.KeyPressed(Keys.S) || starButton.buttonPressed) && winCondition == 2)
            {
                currentlySelected = 'S';
                frameBox = starButton.hitbox;
                starButton.buttonPressed = false;
            }
            else if (timerIncreaseButton.buttonPressed)
            {
                // Capped at 10 steps (300 seconds); the label is rebuilt only when the value
                // changes.
                if (timerSteps < 10)
                {
                    timerSteps++;
                    timerText = CustomTextClass.TextToImage(timerSteps * timerMultiplier + " sec", Color.White);
                }
                timerIncreaseButton.buttonPressed = false;
            }
            else if (timerDecreaseButton.buttonPressed)
            {
                if (timerSteps > 1)
                {
                    timerSteps--;
                    timerText = CustomTextClass.TextToImage(timerSteps * timerMultiplier + " sec", Color.White);
                }
                timerDecreaseButton.buttonPressed = false;
            }
            else if (healthIncreaseButton.buttonPressed)
            {
                // Hit points stay between 1 and 5, with the label rebuilt only on change.
                if (health < 5)
                {
                    health++;
                    healthText = CustomTextClass.TextToImage("Hit Points: " + health, Color.White);
                }
                healthIncreaseButton.buttonPressed = false;
            }
            else if (healthDecreaseButton.buttonPressed)
            {
                if (health > 1)
                {
                    health--;
                    healthText = CustomTextClass.TextToImage("Hit Points: " + health, Color.White);
                }
                healthDecreaseButton.buttonPressed = false;
            }
            else if (infoButton.buttonPressed)
            {
                // Resets the painting delay for when the editor is shown again.
                timer = 0;
                GameManager.GoToEditorInformation();
                infoButton.buttonPressed = false;
            }


            #endregion
        }

        /// <summary>
        /// Allows the new size only if the width stays between 8 and 37 cells and the height
        /// between 8 and 27, border included, then passes it to GameManager.GoToEdit. For example,
        /// a width of 10 with -2 gives 8 and passes; from 8, another -2 gives 6 and is ignored.
        /// </summary>
        private void ReSizeBoard(int widthDiff, int heightDiff)
        {
            if (widthAmount + widthDiff > 7 && widthAmount + widthDiff < 38 && heightAmount + heightDiff > 7 && heightAmount + heightDiff < 28)
                GameManager.GoToEdit(widthAmount + widthDiff, heightAmount + heightDiff);
        }

        /// <summary>
        /// Copies the upper inner rows onto the lower ones, mirrored around row Height/2, which
        /// stays unchanged. Row mid+x reads row mid-x. With height 10 (mid 5), rows 6, 7 and 8 read
        /// 4, 3 and 2, and inner row 1 has no partner. With height 9 (mid 4), rows 5, 6 and 7 read
        /// 3, 2 and 1. Sources lie above the rows being written, so no source is overwritten first.
        /// </summary>
        private void FlipDown()
        {
            int x = 0;

            for (int j = array.GetLength(1) / 2 + 1; j < array.GetLength(1) - 1; j++)
            {
                x++;
                for (int i = 1; i < array.GetLength(0) - 1; i++)
                {
                    array[i, j].NewValue(array[i, j - x * 2].Value, array);
                }
            }
        }

        /// <summary>
        /// Same as FlipDown along columns: columns right of Width/2 take the values of their mirror
        /// columns on the left. With width 9, columns 5, 6 and 7 read 3, 2 and 1.
        /// </summary>
        private void FlipRight()
        {
            int x = 0;

            for (int i = array.GetLength(0) / 2 + 1; i < array.GetLength(0) - 1; i++)
            {
                x++;
                for (int j = 1; j < array.GetLength(1) - 1; j++)
                {
                    array[i, j].NewValue(array[i - x * 2, j].Value, array);
                }
            }
        }

        private void FlipUp()
        {
            int x = 0;

            // Copies the bottom half onto the top. It walks upward from mid-1, and row mid-x reads
            // row mid+x, stopping before the source row would be the border. With an even total
            // size the top inner row is left as it is, as FlipDown leaves its counterpart. With
            // total 10: mid=5, x runs to 3, and row 2 reads row 8.
            for (int j = array.GetLength(1) / 2 - 1; j > 0 && j + (x + 1) * 2 < array.GetLength(1) - 1; j--)
            {
                x++;
                for (int i = 1; i < array.GetLength(0) - 1; i++)
                {
                    // Sources lie below the axis, where this loop never writes, so each still
                    // holds its value from before the flip.
                    array[i, j].NewValue(array[i, j + x * 2].Value, array);
                }
            }
        }

        private void FlipLeft()
        {
            int x = 0;

            // Mirror of FlipUp along the columns. With an even total size the left inner column is
            // left as it is, so the right border column is never copied.
            for (int i = array.GetLength(0) / 2 - 1; i > 0 && i + (x + 1) * 2 < array.GetLength(0) - 1; i--)
            {
                x++;
                for (int j = 1; j < array.GetLength(1) - 1; j++)
                {
                    // Sources lie right of the axis and are never written here; with width 9,
                    // columns 3, 2 and 1 read 5, 6 and 7.
                    array[i, j].NewValue(array[i + x * 2, j].Value, array);
                }
            }
        }

        /// <summary>
        /// Writes one text line per board row, listing each cell's code from left to right, border
        /// included. A settings line of five digits follows: health, darkness flag, win condition,
        /// timer flag, and timer steps minus 1. For example, 3 hit points, darkness on, key and
        /// lock, and a 120-second timer (4 steps) give "31114"; with the timer off the last two
        /// digits are "00".
        /// </summary>
        private void SaveBoard(string filename)
        {
            // One extra entry for the settings line. Each entry starts null, and += on a null
            // string gives just the appended text.
            string[] lines = new string[array.GetLength(1) + 1];

            for (int j = 0; j < array.GetLength(1); j++)
            {
                for (int i = 0; i < array.GetLength(0); i++)
                {
                    // The file is written row by row although the array is indexed [column, row].
                    lines[j] += array[i, j].Value;
                }
            }

            lines[array.GetLength(1)] += health;

            if (darkButton.buttonPressed)
                lines[array.GetLength(1)] += "1";
            else
                lines[array.GetLength(1)] += "0";

            lines[array.GetLength(1)] += winCondition;

            if (timerButton.buttonPressed)
            {
                lines[array.GetLength(1)] += "1";
                lines[array.GetLength(1)] += (timerSteps - 1);
            }
            else
            {
                lines[array.GetLength(1)] += "0";
                lines[array.GetLength(1)] += "0";
            }

            // WriteAllLines replaces any file of that name, relative to the current directory; if
            // it throws, the popup state below is not changed.
            File.WriteAllLines(filename, lines);

            currentPopUp = SavePopUps.ConfirmSave;

            // Relies on Update clearing the slot flags only after this method returns.
            if (saveEditorOne.buttonPressed)
                confirmSaveText = CustomTextClass.TextToImage("Saved to custom Level 1", Color.Yellow);
            else if (saveEditorTwo.buttonPressed)
                confirmSaveText = CustomTextClass.TextToImage("Saved to custom Level 2", Color.Yellow);
            else if (saveEditorThree.buttonPressed)
                confirmSaveText = CustomTextClass.TextToImage("Saved to custom Level 3", Color.Yellow);
            else
                confirmSaveText = CustomTextClass.TextToImage("Saved to a .txt file named " + filename, Color.Yellow);

            // The box is the text width plus one unit wide and 4.5 units tall, with its top one
            // unit plus one text height above the centre.
            confirmSaveBox = new Rectangle(saveLocation - new Point(Constants.BoxWidth / 2 + confirmSaveText.Width / 2, confirmSaveText.Height + Constants.BoxWidth), new Point(confirmSaveText.Width + Constants.BoxWidth, Constants.BoxWidth * 9 / 2));
        }

        /// <summary>
        /// Replaces every cell with a new Box: border cells get 'Q' and inner cells floor 'F',
        /// tinted as a checkerboard. Cells with an even i - j are white; the others are gray on the
        /// mirror axes (column Width/2 or row Height/2) and light gray elsewhere. On a 10 by 10
        /// board, (5,2) is gray and (3,2) light gray. C#'s % gives -1 for a negative odd
        /// difference, which still counts as odd.
        /// </summary>
        private void ClearBoard()
        {
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    if (i == 0 || j == 0 || i == array.GetLength(0) - 1 || j == array.GetLength(1) - 1)
                        array[i, j] = new Box(new Rectangle(new Point(i * Constants.BoxWidth, j * Constants.BoxWidth), new Point(Constants.BoxWidth)), 'Q', Color.White);
                    else if ((i - j) % 2 == 0)
                        array[i, j] = new Box(new Rectangle(new Point(i * Constants.BoxWidth, j * Constants.BoxWidth), new Point(Constants.BoxWidth)), 'F', Color.White);
                    else if (array.GetLength(0) / 2 == i || array.GetLength(1) / 2 == j)
                        array[i, j] = new Box(new Rectangle(new Point(i * Constants.BoxWidth, j * Constants.BoxWidth), new Point(Constants.BoxWidth)), 'F', Color.Gray);
                    else
                        array[i, j] = new Box(new Rectangle(new Point(i * Constants.BoxWidth, j * Constants.BoxWidth), new Point(Constants.BoxWidth)), 'F', Color.LightGray);

                    // Moves the cell below topRow; the hit tests in Update use this shifted
                    // location.
                    array[i, j].hitbox.Location += topRow;
                }
            }
        }

        /// <summary>
        /// Draws from back to front: board, button sets, selection frames over their buttons,
        /// labels and messages, and last the open popup, so it covers everything else.
        /// </summary>
        public void Draw(SpriteBatch sb)
        {
            sb.Draw(SpriteClass.Ho, new Rectangle(220, 100, 40, 50), Color.White);
            for (int i = 0; i < array.GetLength(0); i++)
            {
                for (int j = 0; j < array.GetLength(1); j++)
                {
                    array[i, j].Draw(sb);
                }
            }

            buttonManager.Draw(sb);
            winConditionButtonManager.Draw(sb);

            // With the timer off, its arrows and label are hidden, but timerSteps keeps its value.
            if (timerButton.buttonPressed)
            {
                timerButtonManager.Draw(sb);
                sb.Draw(timerText, timerPoint.ToVector2(), Color.White);
            }

            sb.Draw(SpriteClass.Frame, frameBox, Color.White);
            sb.Draw(SpriteClass.Frame, winBox, Color.White);

            sb.Draw(widthText, widthTextPos, Color.White);
            sb.Draw(heightText, heightTextPos, Color.White);

            sb.Draw(winConText, winConTextPos, Color.White);

            sb.Draw(mirrorText, mirrorPos, Color.White);

            if (errorText != null)
                sb.Draw(errorText, errorPoint.ToVector2(), Color.Yellow);

            if (noPlayerText != null)
                sb.Draw(noPlayerText, noPlayerPoint.ToVector2(), Color.Yellow);

            sb.Draw(darkText, darkPoint.ToVector2(), Color.White);
            sb.Draw(timerButtonText, timerTextPoint.ToVector2(), Color.White);

            sb.Draw(healthText, healthPoint.ToVector2(), Color.White);

            // Edit mode draws no popup.
            switch (currentPopUp)
            {
                case SavePopUps.Edit:
                    break;
                case SavePopUps.Save:
                    sb.Draw(SpriteClass.Blank, saveBox, Color.DarkSlateGray);
                    // The save text sits three text heights above the centre, above the slot
                    // buttons.
                    sb.Draw(saveText, saveLocation.ToVector2() - new Point(saveText.Width / 2, saveText.Height * 3).ToVector2(), Color.White);
                    saveButtonManager.Draw(sb);
                    break;
                case SavePopUps.ConfirmSave:
                    sb.Draw(SpriteClass.Blank, confirmSaveBox, Color.DarkSlateGray);
                    sb.Draw(confirmSaveText, saveLocation.ToVector2() - new Point(confirmSaveText.Width / 2, confirmSaveText.Height).ToVector2(), Color.White);
                    confirmSaveButtonManager.Draw(sb);
                    break;
                default:
                    break;
            }
        }
    }
}
