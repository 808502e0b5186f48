using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Win32;
using ImpulseEditor.Properties;

namespace ImpulseEditor
{
    /// <summary>
    /// Spiffy wrapper around the XAML file for very easy programming!
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Accessors
        public List<Actor> Actors
        {
            get
            {
                return m_actors;
            }
        }
        #endregion

        #region Fields

        // Right now this list is mainly for drawing
        List<Actor> m_actors = new List<Actor>();
        LevelProperties m_levelProperties = new LevelProperties();
        Actor m_selectedActor = null;
        string m_fileName = Properties.Resources.Untitled;
        bool m_isDirty = false;

        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // Always use the invariant culture.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;

            // Hook up our statics in DrawingHelper
            DrawingHelper.LevelCanvas = LevelCanvas;
            DrawingHelper.LevelRectangle = LevelRectangle;
            // DrawingHelper gets the canvas and the level properties here, before any actor is
            // drawn.
            DrawingHelper.SetLevelProperties(m_levelProperties);

            SetTitle();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Select an actor in the canvas if we click on one.
        /// </summary>
        private void LevelCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // This is used to find the max z an actor can have if we click on two things
            double lowestZ = double.MaxValue;
            Actor chosenActorYet = null;
            Point clickedPoint = e.MouseDevice.GetPosition(LevelRectangle);
            clickedPoint = DrawingHelper.PixelsToProjection(clickedPoint);

            // Lets look at every actor and see if it was clicked, if it was we keep track of the
            // max z
            foreach(Actor actor in m_actors)
            {
                double tempRadius = actor.Radius;
                double tempDistance = DrawingHelper.Distance(clickedPoint, actor.Point);

                // Actors whose size scales with zoom get a hit radius grown by the zoom level, to
                // match how they are drawn.
                if(actor.Scales)
                {
                    tempRadius *= DrawingHelper.ZoomLevel;
                }
                // Each later actor in m_actors that contains the point replaces the earlier one,
                // so the last one hit in list order is selected. A miss selects nothing.
                if(tempDistance < tempRadius && tempDistance < lowestZ)
                {
                    chosenActorYet = actor;
                }
            }

            // Finally select the actor with the max z, if null nothing is selected
            SelectActor(chosenActorYet);
        }

        /// <summary>
        /// Open the properties dialog if we double-click on an actor in the list.
        /// </summary>
        private void ActorList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Actor actor = (Actor)ActorList.SelectedItem;

            if(actor != null)
            {
                if(actor.HasPropertiesPage)
                {
                    // Actors without a properties page fall back to the coordinates dialog. The
                    // null arguments are not read by either handler.
                    CommandProperties_Executed(this, null);
                }
                else
                {
                    CommandCoordinates_Executed(this, null);
                }
            }
        }

        /// <summary>
        /// Updates the actor list with the actor that's selected.
        /// </summary>
        private void ActorList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectActor((Actor)ActorList.SelectedItem);
        }

        /// <summary>
        /// Change the grid size. The text after the colon of the selected item is used to set grid size.
        /// </summary>
        private void GridSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(SnapToGrid.IsChecked != false && !string.IsNullOrEmpty(GridSize.Text))
            {
                // A ComboBoxItem's ToString is its type name, then a colon, then its content, so
                // the text after the colon is the grid size, for example " 16". double.Parse
                // allows the leading space.
                string selectedItemString = e.AddedItems[0].ToString();
                DrawingHelper.GridSize = double.Parse(selectedItemString.Split(':')[1]);
            }
            else
            {
                DrawingHelper.GridSize = 0;
            }
        }

        /// <summary>
        /// Shows the coordinates of the point under the mouse in the status bar.
        /// </summary>
        private void LevelCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            Point projectedPoint = DrawingHelper.PixelsToProjection(e.MouseDevice.GetPosition(LevelRectangle));
            projectedPoint = DrawingHelper.SnapToGrid(projectedPoint);

            // Only show the label if it's in the level.
            if(projectedPoint.X >= 0 && projectedPoint.X <= Settings.Default.LevelWidth &&
                projectedPoint.Y >= 0 && projectedPoint.Y <= Settings.Default.LevelHeight)
            {
                PointerCoords.Content = 
                    string.Format("({0:0.00},{1:0.00})", Math.Round(projectedPoint.X, 2), Math.Round(projectedPoint.Y, 2));
            }
            else
            {
                PointerCoords.Content = string.Empty;
            }

            // Move the selected point around if we're dragging it.
            if(m_selectedActor != null && e.MouseDevice.LeftButton == MouseButtonState.Pressed
                && Mouse.OverrideCursor != Cursors.Cross)
            {
                Point snappedProjectedPoint = DrawingHelper.SnapToGrid(projectedPoint);
                m_selectedActor.MoveTo(snappedProjectedPoint);
                DrawAllActors();
                DrawSelectionBox();
                UpdateActorList();
                MarkAsDirty();
            }
        }

        /// <summary>
        /// Resets the point under the pointer to an empty string.
        /// </summary>
        private void LevelCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            PointerCoords.Content = string.Empty;
        }

        /// <summary>
        /// Creates an actor of the given type, but only when the cursor is a 'plus'
        /// </summary>
        private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Runs as a preview event, so it sees the click before LevelCanvas_MouseDown. A Cross
            // cursor means a placement or clone is armed, and setting Handled stops that same
            // click from also selecting an actor underneath.
            if(Mouse.OverrideCursor == Cursors.Cross)
            {
                e.Handled = true;

                Point mousePoint = e.MouseDevice.GetPosition(LevelRectangle);
                mousePoint = DrawingHelper.PixelsToProjection(mousePoint);

                // Make sure we put it within the canvas.
                if(mousePoint.X >= 0 && mousePoint.X <= Settings.Default.LevelWidth &&
                    mousePoint.Y >= 0 && mousePoint.Y <= Settings.Default.LevelHeight && e.RightButton == MouseButtonState.Released 
                    && e.LeftButton == MouseButtonState.Pressed)
                {
                    mousePoint = DrawingHelper.SnapToGrid(mousePoint);

                    if(NewSpawn.IsChecked == true)
                    {
                        AddActor(new SpawnPoint(), mousePoint);
                    }
                    else if(NewMine.IsChecked == true)
                    {
                        AddActor(new Mine(), mousePoint);
                    }
                    else if(NewLaserTurret.IsChecked == true)
                    {
                        AddActor(new LaserTurret(), mousePoint);
                    }
                    else if(NewMissileTurret.IsChecked == true)
                    {
                        AddActor(new MissileTurret(), mousePoint);
                    }
                    else if(NewSeeker.IsChecked == true)
                    {
                        AddActor(new Seeker(), mousePoint);
                    }
                    else if(NewExitZone.IsChecked == true)
                    {
                        AddActor(new ExitZone(), mousePoint);
                    }
                    else if(NewExitPad.IsChecked == true)
                    {
                        AddActor(new ExitPad(), mousePoint);
                    }
                    else if(NewPatroller.IsChecked == true)
                    {
                        AddActor(new Patroller(), mousePoint);
                    }
                    else if(NewWall.IsChecked == true || NewFence.IsChecked == true)
                    {
                        // A line actor is a pair of linked ends. The second end is built from the
                        // first, so both belong to one owner.
                        LineActor one, two;

                        if(NewWall.IsChecked == true && NewFence.IsChecked == false)
                        {
                            one = new Wall();
                            two = new Wall((Wall)one);
                        }
                        else
                        {
                            one = new Fence();
                            two = new Fence((Fence)one);
                        }
                        one.MoveTo(mousePoint);

                        // Make sure we initially place the new lines within the level.
                        if(mousePoint.X < Settings.Default.LevelWidth - Settings.Default.LineActorsInitialPlacementDistance)
                        {
                            two.MoveTo(new Point(mousePoint.X + Settings.Default.LineActorsInitialPlacementDistance, mousePoint.Y));
                        }
                        else
                        {
                            two.MoveTo(new Point(mousePoint.X - Settings.Default.LineActorsInitialPlacementDistance, mousePoint.Y));
                        }

                        // The end added last becomes the selection, so the end under the pointer
                        // is the one that ends up selected.
                        AddActor(two);
                        AddActor(one);
                    }
                    else if(NewPatrollerWP.IsChecked == true)
                    {
                        // The new waypoint is linked after the last waypoint of the selected
                        // patroller's chain, not directly after the selected one.
                        // CommandNewPatrollerWP_CanExecute only allows this tool while a Patroller
                        // is selected.
                        Patroller p = new Patroller(((Patroller)m_selectedActor).GetUltimateChild());
                        AddActor(p, mousePoint);
                    }
                    else if(Clone.IsChecked == true)
                    {
                        Actor selected = m_selectedActor;
                        Actor newActor = selected.Clone();

                        // The clone copies only the selected end, so for a fence or wall the
                        // clone's other end is placed at the same offset from the click as the
                        // original's other end, clamped into the level. Example: ends at (100,100)
                        // and (150,120), click at (300,300) gives the other end at (350,320).
                        if(m_selectedActor.GetType().Name.Equals("Fence", StringComparison.OrdinalIgnoreCase))
                        {
                            Fence selectedFence = (Fence)selected;
                            Fence newFence = (Fence)newActor;

                            AddActor(newFence.OtherEnd, BoundPoint(new Point(selectedFence.OtherEnd.X - selectedFence.X + mousePoint.X,
                                                                               selectedFence.OtherEnd.Y - selectedFence.Y + mousePoint.Y)));
                        }
                        else if(m_selectedActor.GetType().Name.Equals("Wall", StringComparison.OrdinalIgnoreCase))
                        {
                            Wall selectedWall = (Wall)selected;
                            Wall newWall = (Wall)newActor;

                            AddActor(newWall.OtherEnd, BoundPoint(new Point(selectedWall.OtherEnd.X - selectedWall.X + mousePoint.X,
                                                                               selectedWall.OtherEnd.Y - selectedWall.Y + mousePoint.Y)));
                        }

                        AddActor(newActor, mousePoint);
                    }
                }
            }

            // Every mouse press, inside the level or not, disarms placement mode, so each armed
            // tool places at most one actor. Clicking a toolbar toggle also lands here first; its
            // command runs later, on release, and arms it again.
            Mouse.OverrideCursor = null;
            NewSpawn.IsChecked = false;
            NewMine.IsChecked = false;
            NewWall.IsChecked = false;
            NewFence.IsChecked = false;
            NewLaserTurret.IsChecked = false;
            NewExitPad.IsChecked = false;
            NewExitZone.IsChecked = false;
            NewMissileTurret.IsChecked = false;
            NewPatroller.IsChecked = false;
            NewPatrollerWP.IsChecked = false;
            NewSeeker.IsChecked = false;
            Clone.IsChecked = false;
        }

        /// <summary>
        /// Redraw our level if the window size has changed.
        /// </summary>
        private void LevelCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawAllActors();
            DrawSelectionBox();
        }

        /// <summary>
        /// Prompt the user to save in case of un-saved changes when closing the window.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = !DirtyCheck(Properties.Resources.QuitWarning);
        }

        /// <summary>
        /// Open the properties dialog if we double-click on the selected actor.
        /// </summary>
        private void Window_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Point mousePoint = e.MouseDevice.GetPosition(LevelRectangle);
            mousePoint = DrawingHelper.PixelsToProjection(mousePoint);

            // Make sure we clicked on the selected actor.
            if(m_selectedActor != null)
            {
                double distance = DrawingHelper.Distance(mousePoint, m_selectedActor.Point);
                double radius = m_selectedActor.Radius;

                // Uses the same hit test as LevelCanvas_MouseDown, but only against the current
                // selection.
                if(m_selectedActor.Scales)
                {
                    radius *= DrawingHelper.ZoomLevel;
                }

                if(distance < radius)
                {
                    if(m_selectedActor.HasPropertiesPage)
                    {
                        CommandProperties_Executed(this, null);
                    }
                    else
                    {
                        CommandCoordinates_Executed(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Zoom in or out depending on the direction of the wheel.
        /// </summary>
        private void Window_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Any positive wheel delta zooms in by one step, and zero or negative zooms out by one
            // step, however far the wheel turned.
            if(e.Delta > 0)
            {
                CommandIncreaseZoom_Executed(this, null);
            }
            else
            {
                CommandDecreaseZoom_Executed(this, null);
            }
        }

        #endregion

        #region Command Handlers
        #region File Menu

        /// <summary>
        /// Can clone if there's a selected actor.
        /// </summary>
        private void CommandClone_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (m_selectedActor == null ? false : true);
        }

        /// <summary>
        /// Close the program if there are no unsaved changes, or the user approves.
        /// </summary>
        private void CommandClose_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if(DirtyCheck(Properties.Resources.QuitWarning))
            {
                Close();
            }
        }

        /// <summary>
        /// Can show the coordinates if there's a selected actor.
        /// </summary>
        private void CommandCoordinates_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (m_selectedActor == null ? false : true);
        }

        /// <summary>
        /// Displays the coordinates dialog box for the selected actor, then redraws.
        /// </summary>
        private void CommandCoordinates_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            CoordinatesWindow coordinatesWindow = new CoordinatesWindow(m_selectedActor);
            coordinatesWindow.Owner = this;

            if(coordinatesWindow.ShowDialog() == true)
            {
                MarkAsDirty();
                DrawAllActors();
                DrawSelectionBox();
                UpdateActorList();
            }
        }

        /// <summary>
        /// Create a new list of actors and essentially wipe the level.
        /// </summary>
        private void CommandNew_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if(DirtyCheck(Properties.Resources.NewWarning))
            {
                WipeLevel();
                m_isDirty = false;
                m_fileName = Properties.Resources.Untitled;
                SetTitle();
            }
        }
        #endregion

        #region Actions Menu

        /// <summary>
        /// Resets our buttons and makes the cursor a plus. Includes actor specific set up.
        /// </summary>
        private void CommandNewActor_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Cross;

            // Only toolbar toggles pass themselves as the parameter. From the menu, the toggle set
            // before this call, such as Clone, stays checked.
            if(e.Parameter != null && e.Parameter.GetType().Name.Equals("ToggleButton", StringComparison.OrdinalIgnoreCase))
            {
                NewSpawn.IsChecked = false;
                NewMine.IsChecked = false;
                NewWall.IsChecked = false;
                NewFence.IsChecked = false;
                NewLaserTurret.IsChecked = false;
                NewExitPad.IsChecked = false;
                NewExitZone.IsChecked = false;
                NewMissileTurret.IsChecked = false;
                NewPatroller.IsChecked = false;
                NewPatrollerWP.IsChecked = false;
                NewSeeker.IsChecked = false;
                Clone.IsChecked = false;

                ToggleButton button = (ToggleButton)e.Parameter;
                button.IsChecked = true;
            }
        }

        /// <summary>
        /// Can create a new patroller waypoint if the selected actor is of type Patroller.
        /// </summary>
        private void CommandNewPatrollerWP_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (m_selectedActor != null && m_selectedActor.GetType().Name.Equals("Patroller", 
                StringComparison.OrdinalIgnoreCase)) ? true : false;
        }

        /// <summary>
        /// Deletes the currently selected actor. Deleting a patroller waypoint only removes
        /// that waypoint; deleting an ultimate owner removes everything it owns.
        /// </summary>
        private void CommandDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if(m_selectedActor != null)
            {
                DeleteActor(m_selectedActor);
            }
        }

        /// <summary>
        /// Can delete if there's a selected actor.
        /// </summary>
        private void CommandDelete_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (m_selectedActor == null ? false : true);
        }

        /// <summary>
        /// Clone the current actor. Coordinates are fixed if it's a line actor. Will set
        /// cursor to a plus like when you make a new actor.
        /// </summary>
        private void CommandClone_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The Clone toggle is checked first, because PreviewMouseDown picks the tool from the
            // toggle states when the click lands.
            Clone.IsChecked = true;
            CommandNewActor_Executed(sender, e);
        }
        #endregion

        #region Settings Menu

        /// <summary>
        /// Shows the Level Properties window.
        /// </summary>
        private void CommandLevelProperties_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The dialog edits m_levelProperties in place, so a copy is taken first and swapped
            // back in when the dialog is cancelled or closed.
            LevelProperties clone = m_levelProperties.Clone();
            LevelPropertiesWindow levelPropWindow = new LevelPropertiesWindow(m_levelProperties);
            levelPropWindow.Owner = this;
            levelPropWindow.ShowDialog();

            // Restore the old properties if the dialog wasn't accepted.
            if(levelPropWindow.DialogResult == false || levelPropWindow.DialogResult == null)
            {
                m_levelProperties = clone;
                DrawingHelper.SetLevelProperties(m_levelProperties);
            }
            else
            {
                MarkAsDirty();
                DrawAllActors();
                DrawSelectionBox();
            }
        }

        /// <summary>
        /// Toggles the SnapToGrid setting. When the parameter says the shortcut key was pressed
        /// the button is toggled here; otherwise the button has already toggled itself.
        /// </summary>
        private void CommandSnapToGrid_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The toggle button flips itself before its command runs, but the Ctrl+G key binding
            // does not. The "ShortcutKey" parameter is how the flip is done here for the shortcut
            // only.
            if(e.Parameter != null && e.Parameter.ToString().Equals("ShortcutKey", StringComparison.OrdinalIgnoreCase))
            {
                SnapToGrid.IsChecked = SnapToGrid.IsChecked == false;
            }

            if(SnapToGrid.IsChecked != false && !string.IsNullOrEmpty(GridSize.Text))
            {
                // A grid size of 0 means no snapping. It is used whenever the toggle is off or no
                // size is chosen.
                DrawingHelper.GridSize = Convert.ToDouble(GridSize.Text);
            }
            else
            {
                DrawingHelper.GridSize = 0;
            }
        }

        /// <summary>
        /// Can zoom in further if we're below the max zoom setting.
        /// </summary>
        private void CommandIncreaseZoom_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = DrawingHelper.ZoomLevel < Settings.Default.ZoomMax;
        }

        /// <summary>
        /// Increases the zoom on the canvas.
        /// </summary>
        private void CommandIncreaseZoom_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Zoom moves in whole steps of 1. CanExecute keeps it between ZoomMin and ZoomMax for
            // the menu commands.
            DrawingHelper.ZoomLevel++;
            ZoomAmount.Content = string.Format(Properties.Resources.ZoomFormat, DrawingHelper.ZoomLevel);

            DrawAllActors();
            DrawSelectionBox();
        }

        /// <summary>
        /// Can zoom out further if we're above the min zoom setting.
        /// </summary>
        private void CommandDecreaseZoom_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = DrawingHelper.ZoomLevel > Settings.Default.ZoomMin;
        }

        /// <summary>
        /// Decreases the zoom on the canvas.
        /// </summary>
        private void CommandDecreaseZoom_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            DrawingHelper.ZoomLevel--;
            ZoomAmount.Content = string.Format(Properties.Resources.ZoomFormat, DrawingHelper.ZoomLevel);

            DrawAllActors();
            DrawSelectionBox();
        }
        #endregion

        #region Help Menu
        /// <summary>
        /// Show the about box.
        /// </summary>
        private void CommandHelp_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AboutBox about = new AboutBox();
            about.Owner = this;
            about.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Opens a level, loading all actors into our list.
        /// </summary>
        private void CommandOpen_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if(DirtyCheck(Properties.Resources.OpenWarning))
            {
                bool? dialogResult;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.FileName = Properties.Resources.IODialogFileName;
                openFileDialog.DefaultExt = "." + Settings.Default.FileLevelExtension;
                openFileDialog.Filter = string.Format("{0}|*.{1}", 
                    Properties.Resources.IODialogFileName, Settings.Default.FileLevelExtension);

                dialogResult = openFileDialog.ShowDialog(this);

                // Process open file dialog box results
                if(dialogResult == true)
                {
                    // Reset and load the level, then update main window title
                    m_fileName = openFileDialog.FileName;
                    try
                    {
                        // The level is cleared before loading, because the loader adds actors into
                        // this window. Each added actor marks the level dirty, so the flag is
                        // reset only after loading succeeds.
                        WipeLevel();
                        LevelLoader.LoadLevel(m_fileName, m_levelProperties, this);
                        m_isDirty = false;
                        SetTitle();
                        SelectActor(null);
                    }
                    catch(FileFormatException)
                    {
                        MessageBox.Show(Properties.Resources.OpenFileErrorBinary, 
                            Properties.Resources.ApplicationNameFriendly, MessageBoxButton.OK, MessageBoxImage.Hand);
                        // On a failed load the editor falls back to an empty untitled level.
                        // Actors added before the failure leave the level dirty, so the user may
                        // be asked about them first; the name goes back to Untitled, so saving
                        // them never overwrites the file that failed to load.
                        m_fileName = Properties.Resources.Untitled;
                        CommandNew_Executed(this, null);
                    }
                    catch(Exception ex)
                    {
                        MessageBoxResult yes = MessageBox.Show(string.Format(Properties.Resources.OpenFileErrorGeneric, ex.Message),
                            Properties.Resources.ApplicationNameFriendly, MessageBoxButton.YesNo, MessageBoxImage.Hand, MessageBoxResult.No);

                        if(yes == MessageBoxResult.Yes)
                            MessageBox.Show(ex.ToString(), Properties.Resources.ApplicationNameFriendly, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        m_fileName = Properties.Resources.Untitled;
                        CommandNew_Executed(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Can show the properties if the selected actor has a properties page.
        /// </summary>
        private void CommandProperties_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = m_selectedActor != null && m_selectedActor.HasPropertiesPage;
        }

        /// <summary>
        /// Bring up the Properties window for the respective type of actor we currently have selected,
        /// if it has one.
        /// </summary>
        private void CommandProperties_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Window propertiesWindow = null;

            if(m_selectedActor.GetType().Name == "Mine")
                propertiesWindow = new MinePropertiesWindow((Mine)m_selectedActor);
            else if(m_selectedActor.GetType().Name == "LaserTurret")
                propertiesWindow = new LaserTurretPropertiesWindow((LaserTurret)m_selectedActor);
            else if(m_selectedActor.GetType().Name == "MissileTurret")
                propertiesWindow = new MissileTurretPropertiesWindow((MissileTurret)m_selectedActor);
            else if(m_selectedActor.GetType().Name == "Seeker")
                propertiesWindow = new SeekerPropertiesWindow((Seeker)m_selectedActor);
            else if(m_selectedActor.GetType().Name == "ExitZone")
                propertiesWindow = new ExitZonePropertiesWindow((ExitZone)m_selectedActor);
            else if(m_selectedActor.GetType().Name == "ExitPad")
                propertiesWindow = new ExitPadPropertiesWindow((ExitPad)m_selectedActor);
            else if(m_selectedActor.GetType().Name == "Patroller")
                propertiesWindow = new PatrollerPropertiesWindow((Patroller)m_selectedActor.GetUltimateOwner());

            // Should not happen, but whatever.
            if(propertiesWindow != null)
            {
                propertiesWindow.Owner = this;
                propertiesWindow.ShowDialog();

                // Fix our title if something's different now
                if(propertiesWindow.DialogResult == true || propertiesWindow.DialogResult == null)
                {
                    MarkAsDirty();
                    DrawAllActors();
                    DrawSelectionBox();
                }
            }
        }

        /// <summary>
        /// Cannot save if there are no modifications to the level file since we last opened or saved.
        /// </summary>
        private void CommandSave_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = m_isDirty;
        }

        /// <summary>
        /// Saves to file. Does a CommandSaveAs_Executed if the file hasn't been saved yet.
        /// </summary>
        private void CommandSave_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The Untitled resource string marks a level that has never been saved, so it goes to
            // Save As to get a real file name.
            if(m_fileName == Properties.Resources.Untitled)
            {
                CommandSaveAs_Executed(sender, e);
            }
            else
            {
                // Generate the new file, update main window title only if no errors occur while writing file.
                try
                {
                    LevelWriter.WriteLevel(m_fileName, m_levelProperties, m_actors);
                    m_isDirty = false;
                    SetTitle();
                }
                catch(Exception ex)
                {
                    // Prompt the user with possibility of displaying exception detailing error.
                    MessageBoxResult yes = MessageBox.Show(string.Format(Properties.Resources.SaveFileError, ex.Message), 
                        Properties.Resources.ApplicationNameFriendly, MessageBoxButton.YesNo, MessageBoxImage.Hand, MessageBoxResult.No);
                    
                    if(yes == MessageBoxResult.Yes)
                        MessageBox.Show(ex.ToString(), Properties.Resources.ApplicationNameFriendly, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    
                    // If writing fails, the level stays marked dirty so the unsaved changes are
                    // still flagged.
                    MarkAsDirty();
                }
            }
        }

        /// <summary>
        /// Saves the current level to file, then sets the title.
        /// </summary>
        private void CommandSaveAs_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            bool? dialogResult;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = m_fileName;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.DefaultExt = "." + Settings.Default.FileLevelExtension;

            // Get dialog box results
            dialogResult = saveFileDialog.ShowDialog(this);

            // Process save file dialog box results
            if(dialogResult == true)
            {
                // Save document
                m_fileName = saveFileDialog.FileName;
                // The chosen name is stored first, so Save writes to it rather than falling back
                // to Save As again.
                CommandSave_Executed(sender, e);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Adds an actor to the level, but only to the actor list if it's the ultimate owner
        /// or if it has no owner at all.
        /// </summary>
        public void AddActor(Actor a)
        {
            // There is only one spawn point, so remove the old ones when adding a new one
            if(a is SpawnPoint)
            {
                // Only one spawn point may exist. Any existing ones are removed before the new one
                // is added.
                List<Actor> spawn_points = m_actors.FindAll((Actor r) => r is SpawnPoint);

                foreach(Actor spawn_point in spawn_points)
                {
                    DeleteActor(spawn_point);
                }
            }

            m_actors.Add(a);
            // Only actors that are their own ultimate owner appear in the side list. Owned parts,
            // such as a line's second end or patroller waypoints, are drawn and hit-tested but are
            // not listed.
            if(a.IsUltimateOwner())
            {
                ActorList.Items.Add(a);
            }
            SelectActor(a);
            DrawAllActors();
            MarkAsDirty();
        }

        /// <summary>
        /// AddActor(Actor a) except it moves the actor to p first.
        /// </summary>
        public void AddActor(Actor a, Point p)
        {
            // The position is set before adding, so the first draw and the selection box use the
            // final position.
            a.MoveTo(p);
            AddActor(a);
        }

        /// <summary>
        /// Bounds a point to the level.
        /// </summary>
        /// <param name="p">The Point to be bounded</param>
        /// <returns>The bounded Point</returns>
        Point BoundPoint(Point p)
        {
            // Clamps each coordinate into the range 0 to the level size. Example: on an 800x600
            // level, (-10,700) becomes (0,600).
            Point result = new Point(p.X, p.Y);

            result.X = Math.Max(0, result.X);
            result.X = Math.Min(Settings.Default.LevelWidth, result.X);
            result.Y = Math.Max(0, result.Y);
            result.Y = Math.Min(Settings.Default.LevelHeight, result.Y);

            return result;
        }

        /// <summary>
        /// Deletes actors, handling patrollers differently
        /// to be able to delete one waypoint. m_selectedActor = null
        /// if the selected actor is deleted.
        /// </summary>
        /// <param name="actorToDelete"></param>
        void DeleteActor(Actor actorToDelete)
        {
            // All we have to do to delete a Patroller WP besides
            // get rid of the actor, is make that actors owner point
            // at the next actor.
            List<Actor> actorsToDelete = null;

            // A waypoint, meaning a Patroller that is not the ultimate owner, is removed by
            // joining its owner directly to its child, and the rest of the chain stays. Anything
            // else removes every actor that shares its ultimate owner, such as both ends of a wall
            // or a whole patroller chain.
            if(actorToDelete.GetType().Name.Equals("Patroller", StringComparison.OrdinalIgnoreCase) && !actorToDelete.IsUltimateOwner())
            {
                Patroller parent = (Patroller)actorToDelete.Owner;
                Patroller child = ((Patroller)actorToDelete).Child;

                parent.Child = child;
                if(child != null)
                {
                    child.Owner = parent;
                }

                actorsToDelete = new List<Actor>();
                actorsToDelete.Add(actorToDelete);
            }
            else
            {
                actorsToDelete = m_actors.FindAll(a => a.GetUltimateOwner() == actorToDelete.GetUltimateOwner());
            }

            foreach(Actor a in actorsToDelete)
            {
                // The selection is cleared before the actor is destroyed, so the selection box is
                // never drawn around a deleted actor.
                if(a == m_selectedActor)
                {
                    m_selectedActor = null;
                    DrawSelectionBox();
                }
                a.Destroy();
                m_actors.Remove(a);
                ActorList.Items.Remove(a);
            }

            DrawAllActors();
            MarkAsDirty();
        }

        /// <summary>
        /// Ask the user for permission if there are unsaved changes
        /// </summary>
        /// <param name="actionWarningText">Either a string for open, save another file, or new.</param> 
        /// <returns>True if the action should be carried out. This will only be false if the action was canceled.</returns>
        private bool DirtyCheck(string actionWarningText)
        {
            bool actionToBeCompleted = true;
            
            // Prompt user if they have unsaved changes that their actions will clobber.
            if(m_isDirty)
            {
                // The default button is Cancel. Yes saves and then goes on, No goes on without
                // saving, and only Cancel returns false.
                MessageBoxResult result = MessageBox.Show(string.Format(Properties.Resources.DirtyWarning, actionWarningText, m_fileName),
                    Properties.Resources.ApplicationNameFriendly, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                // Cancel their action.
                if(result == MessageBoxResult.Cancel)
                    actionToBeCompleted = false;

                // Save then do their action, unless the save was cancelled or failed.
                else if(result == MessageBoxResult.Yes)
                {
                    CommandSave_Executed(this, null);
                    actionToBeCompleted = !m_isDirty;
                }

                // If MessageBoxResult.No they are choosing to ignore the problem!
            }

            return actionToBeCompleted;
        }

        /// <summary>
        /// Redraws all actors
        /// </summary>
        private void DrawAllActors()
        {
            foreach(Actor a in m_actors)
            {
                a.Draw();
            }
        }

        /// <summary>
        /// Draw the selection box around the selected actor, or hide it.
        /// </summary>
        private void DrawSelectionBox()
        {
            if(m_selectedActor != null)
            {
                // Padding is the radius times the multiplier, grown by the zoom level. Example:
                // radius 10, multiplier 1.5 and zoom 2 give padding 30 and a box 60 units across,
                // centred on the actor.
                double padding = m_selectedActor.Radius * Settings.Default.SelectionBoxPaddingMultiplier * DrawingHelper.ZoomLevel;

                // Exit zones don't scale with the zoom.
                if(m_selectedActor.GetType().Name == "ExitZone")
                {
                    padding = m_selectedActor.Radius * Settings.Default.SelectionBoxPaddingMultiplier;
                }

                Canvas.SetLeft(SelectionBox, DrawingHelper.ProjectionToPixels(m_selectedActor.X - padding));
                Canvas.SetTop(SelectionBox, DrawingHelper.ProjectionToPixels(m_selectedActor.Y - padding));
                SelectionBox.Height = DrawingHelper.ProjectionToPixels(2 * padding);
                SelectionBox.Width = DrawingHelper.ProjectionToPixels(2 * padding);
                SelectionBox.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                SelectionBox.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Sets the flag saying there are unsaved modifications in the level currently.
        /// </summary>
        private void MarkAsDirty()
        {
            m_isDirty = true;
            // The title shows the dirty marker, so it is rebuilt every time the flag is set.
            SetTitle();
        }

        /// <summary>
        /// Changes the selected actor and redraws the selection box.
        /// </summary>
        private void SelectActor(Actor a)
        {
            // Only actors present in m_actors can be selected, so passing a deleted or unknown
            // actor, or null, clears the selection.
            if(a != null && m_actors.Contains(a))
            {
                m_selectedActor = a;
            }
            else
            {
                m_selectedActor = null;
            }

            DrawSelectionBox();
            // Setting the list's selection raises ActorList_SelectionChanged, which calls back
            // here with the same actor. That second call changes nothing.
            ActorList.SelectedItem = a;
        }

        /// <summary>
        /// Sets the title of the main window to include the fileName and indicate if there are unsaved changes.
        /// </summary>
        private void SetTitle()
        {
            string dirtySymbol = string.Empty;

            if(m_isDirty)
            {
                dirtySymbol = Properties.Resources.DirtyTitleSymbol;
            }

            this.Title = string.Format(Properties.Resources.TitleFormat, dirtySymbol, m_fileName, Properties.Resources.ApplicationNameFriendly);
        }

        /// <summary>
        /// Updates the Actor list to reflect changes.
        /// </summary>
        private void UpdateActorList()
        {
            // Refresh in place, no clearing required
            ActorList.Items.Refresh();
        }

        /// <summary>
        /// Resets the level so no actors are loaded or selected, then redraws the level canvas.
        /// </summary>
        private void WipeLevel()
        {
            // A new LevelProperties replaces the old one, so Open and New start from default level
            // settings.
            m_levelProperties = new LevelProperties();
            DrawingHelper.SetLevelProperties(m_levelProperties);
            // Each actor is destroyed before the list is cleared, so none is left in use after the
            // list forgets it.
            m_actors.ForEach(a => { a.Destroy(); });
            m_actors.Clear();
            DrawAllActors();
            ActorList.Items.Clear();
        }
        #endregion
    }
}
