/*
 * Event handlers for the main window's editor panels. They reset settings to built-in defaults,
 * highlight key labels on hover, manage favorite, macro and profile files, run the macro recording
 * form and edit the pulse colour. Most handlers work on the current profile: Define.Profile
 * selects a row of ProfileData and a 2048-byte block of ProfileButtonData. After changing that
 * data they either set the matching control directly or call InitProfileChange to redraw from it.
 * File changes under the MYFAVORITES, MYCUSTOM and MYPROFILES folders are followed by GetMyFaList,
 * GetMyCUList or ListingProfiles, so the panels are rebuilt from disk. Writes to the device go
 * through the first ListDevice entry.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Main {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        #region RESET
        /// <summary>
        /// Shared Click handler for every reset button; the button's Name picks which fields of the
        /// current profile go back to their ProfileDefault values. Cases that change more than one
        /// field call InitProfileChange to redraw. Single-value cases set their own control
        /// instead.
        /// </summary>
        private void RESET( object sender, RoutedEventArgs e ) {
             switch( ( (Button)sender ).Name ) {
                case "AIMRESET":
                    // The slider is set by hand because this case does not call InitProfileChange.
                    ProfileData[Define.Profile][Define.DPI_SNIPER] = global::Main.Properties.Resources.ProfileDefault[Define.DPI_SNIPER];
                    AIM_Slider.Value = global::Main.Properties.Resources.ProfileDefault[Define.DPI_SNIPER];
                    break;
                case "DPIRESET":
                    ProfileData[Define.Profile][Define.DPILEVEL] = global::Main.Properties.Resources.ProfileDefault[Define.DPILEVEL];
                    ProfileData[Define.Profile][Define.DPI1] = global::Main.Properties.Resources.ProfileDefault[Define.DPI1];
                    ProfileData[Define.Profile][Define.DPI2] = global::Main.Properties.Resources.ProfileDefault[Define.DPI2];
                    ProfileData[Define.Profile][Define.DPI3] = global::Main.Properties.Resources.ProfileDefault[Define.DPI3];
                    ProfileData[Define.Profile][Define.DPI4] = global::Main.Properties.Resources.ProfileDefault[Define.DPI4];
                    InitProfileChange();
                    break;
                case "POLLINGRESET":
                    ProfileData[Define.Profile][Define.POLLING] = global::Main.Properties.Resources.ProfileDefault[Define.POLLING];
                    // The stored polling value is mapped to a slider position: 8 goes to 0, 4 to
                    // 1, 2 to 2 and 1 to 3. Any other default value leaves PollingBar where it
                    // was.
                    switch( ProfileData[Define.Profile][Define.POLLING] ) {
                        case 8: PollingBar.Value = 0; break;
                        case 4: PollingBar.Value = 1; break;
                        case 2: PollingBar.Value = 2; break;
                        case 1: PollingBar.Value = 3; break;
                    }
                    break;
                case "LED_RESET":
                    // The effect selector is set to index 2 directly, not read from the default
                    // data; the colour, speed and brightness fields follow.
                    LEDEFFECT.SelectedIndex = 2;
                    ProfileData[Define.Profile][Define.SIDELED] = global::Main.Properties.Resources.ProfileDefault[Define.SIDELED];
                    ProfileData[Define.Profile][Define.LOGOLED] = global::Main.Properties.Resources.ProfileDefault[Define.LOGOLED];
                    ProfileData[Define.Profile][Define.BOTTOMLED] = global::Main.Properties.Resources.ProfileDefault[Define.BOTTOMLED];
                    ProfileData[Define.Profile][Define.LED_SPEED] = global::Main.Properties.Resources.ProfileDefault[Define.LED_SPEED];
                    ProfileData[Define.Profile][Define.LED_BRIGHT] = global::Main.Properties.Resources.ProfileDefault[Define.LED_BRIGHT];
                    SpeedBar.Value = global::Main.Properties.Resources.ProfileDefault[Define.LED_SPEED];
                    BrightBar.Value = global::Main.Properties.Resources.ProfileDefault[Define.LED_BRIGHT];
                    break;
                case "ANGLERESET":
                    // The picture, the stored value and the radio button are all reset here, since
                    // no redraw is called.
                    LabelSet.BackGround( ANG_IMG, new Uri( "pack://application:,,,/Resources/Share/anglesnap_off.png" ) );
                    ProfileData[Define.Profile][Define.AngleSnap] = global::Main.Properties.Resources.ProfileDefault[Define.AngleSnap];
                    ANS_OFF.IsChecked = true;
                    break;
                case "LODRESET":
                    ProfileData[Define.Profile][Define.LiftOff_Det] = global::Main.Properties.Resources.ProfileDefault[Define.LiftOff_Det];
                    mm2.IsChecked = true;
                    break;
                case "T1_RESET":
                // Both button names share this case and restore the whole button-mapping block of
                // the current profile.
                case "DPISWRESET":
                    for( int i = 0 ; global::Main.Properties.Resources.ButtonDefault.Length > i ; i++ ) {
                        // Each profile owns a 2048-byte block of ProfileButtonData, so profile 2
                        // starts at index 4096. ButtonDefault must not be longer than 2048, or
                        // the copy runs into the next profile's block.
                        ProfileButtonData[Define.Profile * 2048 + i] = global::Main.Properties.Resources.ButtonDefault[i];
                    }
                    InitProfileChange();
                    break;
                // Clears the current profile entirely: button block, profile data, shown name and
                // stored registry name. It then sends the result to the device and shows a
                // single-button message.
                case "ProfileListClear":
                    for( int i = 0 ; global::Main.Properties.Resources.ButtonDefault.Length > i ; i++ ) {
                        ProfileButtonData[Define.Profile * 2048 + i] = global::Main.Properties.Resources.ButtonDefault[i];
                    }
                    for( int i = 0 ; global::Main.Properties.Resources.ProfileDefault.Length > i ; i++ ) {
                        ProfileData[Define.Profile][i] = global::Main.Properties.Resources.ProfileDefault[i];
                    }
                    // Only the radio button of the current profile loses its caption; profiles
                    // outside 0 to 3 match no case.
                    switch( Define.Profile ) {
                        case 0: Profile0.Content = ""; break;
                        case 1: Profile1.Content = ""; break;
                        case 2: Profile2.Content = ""; break;
                        case 3: Profile3.Content = ""; break;
                    }
                    SetRegSetting( "Profile" + Define.Profile + "Name", "" );
                    // SaveButton and SaveProfile run between StartCommand and EndCommand on the
                    // first device, so both writes fall inside one command session.
                    HID.ZalviriaCommand.StartCommand( ListDevice[0][0].ToString() );
                    SaveButton();
                    SaveProfile();
                    HID.ZalviriaCommand.EndCommand( ListDevice[0][0].ToString() );
                    // Dialog1 is the message-only panel and Dialog2 the confirmation panel.
                    // Exactly one of them is made visible inside WarngingDialog.
                    WarningDialog1Text.Text = HID.Language.LanguageArray[0][129];
                    WarngingDialog.Visibility = Visibility.Visible;
                    Dialog1.Visibility = Visibility.Visible;
                    Dialog2.Visibility = Visibility.Hidden;
                    InitProfileChange();
                    break;
            }
        }
        #endregion

        #region Common Event
        /// <summary>
        /// Passes drag feedback to DraggableAdorner, clears any window cursor override and marks
        /// the event handled so it stops routing.
        /// </summary>
        private void Item_GiveFeedBack( object sender, GiveFeedbackEventArgs e ) {
            DraggableAdorner.Drag_GiveFeedbackEvent( sender, e );
            this.Cursor = null;
            e.Handled = true;
        }
        #region KEY_EVENT
        /// <summary>
        /// Hover handler for the key labels and the grids that hold them. A Label sender gets the
        /// HOT_O picture. If it is LKEY, RKEY, MKEY or KEY4, the matching K1L, K2L, K3L or K5L
        /// shape is also stroked with LineFF0000.
        /// </summary>
        private void LKEY_MouseEnter( object sender, MouseEventArgs e ) {
            Grid grid = null;
            if( sender is Label ) {
                Label label = (Label)sender;
                LabelSet.BackGround( label, new Uri( "pack://application:,,,/Resources/Share/HOT_O.png" ) );
                if( label.Name == "LKEY" ) {
                    K1L.Stroke = LineFF0000;
                }
                else if( label.Name == "RKEY" ) {
                    K2L.Stroke = LineFF0000;
                }
                else if( label.Name == "MKEY" ) {
                    K3L.Stroke = LineFF0000;
                }
                else if( label.Name == "KEY4" ) {
                    K5L.Stroke = LineFF0000;
                }
                return;
            }
            // Any sender that is neither a Label nor a Grid is ignored.
            if( sender is Grid )
                grid = (Grid)sender;
            if( grid == null )
                return;
            for( int i = 0 ; grid.Children.Count > i ; i++ ) {
                if( grid.Children[i] is Label ) {
                    Label label = (Label)grid.Children[i];
                    LabelSet.BackGround( label, new Uri( "pack://application:,,,/Resources/Share/HOT_O.png" ) );
                    if( label.Name == "LKEY" ) {
                        K1L.Stroke = LineFF0000;
                    }
                    else if( label.Name == "RKEY" ) {
                        K2L.Stroke = LineFF0000;
                    }
                    else if( label.Name == "MKEY" ) {
                        K3L.Stroke = LineFF0000;
                    }
                    else if( label.Name == "KEY4" ) {
                        K5L.Stroke = LineFF0000;
                    }
                    // The first label without a visible border ends the handler. Later labels then
                    // stay unhighlighted and the grid's buttons stay hidden. Only grids whose
                    // labels have a border reach the button loop below.
                    if( label.BorderBrush == null || label.BorderBrush == Brushes.Transparent ) {
                        return;
                    }
                }
            }
            for( int i = 0 ; grid.Children.Count > i ; i++ ) {
                if( grid.Children[i] is Button ) {
                    grid.Children[i].Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Undoes LKEY_MouseEnter: HOT_N picture and LineA0A0A0 strokes. For a grid it always hides
        /// the buttons, with no border check, so they cannot stay visible after the pointer leaves.
        /// </summary>
        private void LKEY_MouseLeave( object sender, MouseEventArgs e ) {
            Grid grid = null;
            if( sender is Label ) {
                Label label = (Label)sender;
                LabelSet.BackGround( label, new Uri( "pack://application:,,,/Resources/Share/HOT_N.png" ) );
                if( label.Name == "LKEY" ) {
                    K1L.Stroke = LineA0A0A0;
                }
                else if( label.Name == "RKEY" ) {
                    K2L.Stroke = LineA0A0A0;
                }
                else if( label.Name == "MKEY" ) {
                    K3L.Stroke = LineA0A0A0;
                }
                else if( label.Name == "KEY4" ) {
                    K5L.Stroke = LineA0A0A0;
                }
                return;
            }
            if( sender is Grid )
                grid = (Grid)sender;
            if( grid == null )
                return;
            for( int i = 0 ; grid.Children.Count > i ; i++ ) {
                if( grid.Children[i] is Button ) {
                    grid.Children[i].Visibility = Visibility.Hidden;
                    continue;
                }
                if( grid.Children[i] is Label ) {
                    Label label = (Label)grid.Children[i];
                    LabelSet.BackGround( label, new Uri( "pack://application:,,,/Resources/Share/HOT_N.png" ) );
                    if( label.Name == "LKEY" ) {
                        K1L.Stroke = LineA0A0A0;
                    }
                    else if( label.Name == "RKEY" ) {
                        K2L.Stroke = LineA0A0A0;
                    }
                    else if( label.Name == "MKEY" ) {
                        K3L.Stroke = LineA0A0A0;
                    }
                    else if( label.Name == "KEY4" ) {
                        K5L.Stroke = LineA0A0A0;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Dragging onto this tab checks it and leaves only the FAVORITES panel visible, so the
        /// drag can end on that panel.
        /// </summary>
        private void PPS_3_DragEnter( object sender, DragEventArgs e ) {
            PPS_3.IsChecked = true;
            SHORTCUTS.Visibility = Visibility.Hidden;
            KEYS.Visibility = Visibility.Hidden;
            FAVORITES.Visibility = Visibility.Hidden;
            CUSTOM.Visibility = Visibility.Hidden;
            FAVORITES.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Drops are accepted only when the data carries a Label; anything else is ignored.
        /// </summary>
        private void WrapPanel_Drop( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Label ) ) ) {
                PanelDropEvent( e );
            }
        }
        private void FAVORITES_Drop( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Label ) ) ) {
                PanelDropEvent( e );
            }
        }
        /// <summary>
        /// The button's Tag holds the favorite's name, so "&lt;Tag&gt;.txt" is removed and the
        /// favorites panel is rebuilt.
        /// </summary>
        private void B_Click( object sender, RoutedEventArgs e ) {
            File.Delete( Define.MYFAVORITES + ( (Button)sender ).Tag.ToString() + ".txt" );
            GetMyFaList();
        }

        /// <summary>
        /// Removes a custom macro's picture, macro file and any favorite entry of the same name.
        /// Each delete has its own try block, so a failure on one still lets the others run before
        /// both lists are rebuilt.
        /// </summary>
        private void CUB_Click( object sender, RoutedEventArgs e ) {
            MyCUPanel.Children.Clear();
            try {
                File.Delete( Define.MYCUSTOM + ( (Button)sender ).Tag.ToString() + ".png" );
            }
            catch( Exception ) { }
            try {
                File.Delete( Define.MYCUSTOM + ( (Button)sender ).Tag.ToString() + ".M" );
            }
            catch( Exception ) { }
            try {
                File.Delete( Define.MYFAVORITES + ( (Button)sender ).Tag.ToString() + ".txt" );
            }
            catch( Exception ) { }
            GetMyCUList();
            GetMyFaList();

        }

        /// <summary>
        /// Expects the grid's second child to be the button shown on hover and hidden on leave.
        /// </summary>
        private void G_MouseEnter( object sender, MouseEventArgs e ) {
            ( (Button)( (Grid)sender ).Children[1] ).Visibility = Visibility.Visible;
        }

        private void G_MouseLeave( object sender, MouseEventArgs e ) {
            ( (Button)( (Grid)sender ).Children[1] ).Visibility = Visibility.Hidden;
        }

        void PanelDropEvent( DragEventArgs e ) {
            Label DroppedLabel = e.Data.GetData( typeof( Label ) ) as Label;
            ImageBrush DroppedLabelImg = (ImageBrush)DroppedLabel.Background;
            File.WriteAllText( Define.MYFAVORITES + DroppedLabel.Content.ToString( ) + ".txt", DroppedLabel.Tag.ToString() + "=" + DroppedLabelImg.ImageSource.ToString() );
            GetMyFaList();
        }

        #endregion

        /// <summary>
        /// Shows the picture for the selected button in the DPI cycle selector; selection indexes 0
        /// to 6 each map to one resource image.
        /// </summary>
        private void DPICYCLE_C_SelectionChanged( object sender, SelectionChangedEventArgs e ) {
            string IMG = "";
            switch( DPICYCLE_C.SelectedIndex ) {
                // No selection returns early, because an empty IMG is not a valid Uri.
                case -1:
                    DPICYCLE.Source = null;
                    return;

                case 0:
                    IMG = "pack://application:,,,/Resources/RAT4+/R4B.png";
                    break;
                case 1:
                    IMG = "pack://application:,,,/Resources/RAT4+/LMB.png";
                    break;
                case 2:
                    IMG = "pack://application:,,,/Resources/RAT4+/SCROLL-MID.png";
                    break;
                case 3:
                    IMG = "pack://application:,,,/Resources/RAT4+/Skey-back.png";
                    break;
                case 4:
                    IMG = "pack://application:,,,/Resources/RAT4+/Skey-Fordwrd.png";
                    break;
                case 5:
                    IMG = "pack://application:,,,/Resources/RAT4+/DPI-forward.png";
                    break;
                case 6:
                    IMG = "pack://application:,,,/Resources/RAT4+/DPI-back.png";
                    break;
            }
            LabelSet.BackGround( DPICYCLE, new Uri( IMG ) );
        }

        #region FSETTING_RESET
        /// <summary>
        /// Opens the confirmation panel (Dialog2) with text 130. The reset itself is left to that
        /// dialog's buttons.
        /// </summary>
        private void F_RESET( object sender, RoutedEventArgs e ) {
            WarningDialog2Text.Text = HID.Language.LanguageArray[0][130];
            WarngingDialog.Visibility = Visibility.Visible;
            Dialog1.Visibility = Visibility.Hidden;
            Dialog2.Visibility = Visibility.Visible;
        }
        #endregion

        #region Profile
        /// <summary>
        /// Clicking the overlay around the profile list closes it.
        /// </summary>
        private void ProfileList_MouseLeftButtonDown( object sender, MouseButtonEventArgs e ) {
            ProfileList.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// The list is refreshed before it is shown. Focusing the first name box runs
        /// ProfileButton_IsKeyboardFocusedChanged, which makes it read-only and records its name.
        /// </summary>
        private void Profile_B_Click( object sender, RoutedEventArgs e ) {
            InitProfileChange();
            ProfileList.Visibility = Visibility.Visible;
            if (ProfileList_W.Children.Count > 0) {
                ((TextBox)ProfileList_W.Children[0]).Focus();
            }
        }
        private void Profile_List_Close( object sender, RoutedEventArgs e ) {
            ProfileList.Visibility = Visibility.Hidden;
        }
        #region Profile List
        /// <summary>
        /// Marks the click handled so it stops routing to parent elements.
        /// </summary>
        private void Grid_MouseLeftButtonDown( object sender, MouseButtonEventArgs e ) {
            e.Handled = true;
        }
        /// <summary>
        /// The radio button's name gives the profile number: "Profile2" becomes 2. It is stored in
        /// Define.Profile and sent to the first device.
        /// </summary>
        private void Profile0_Click( object sender, RoutedEventArgs e ) {
            Define.Profile = Convert.ToByte( ( (RadioButton)sender ).Name.Replace( "Profile", "" ) );
            HID.ZalviriaCommand.WriteProfileNum( ListDevice[0][0].ToString(), Define.Profile );
        }
        /// <summary>
        /// A double-click is the only place a name box becomes editable; Return or focus loss makes
        /// it read-only again.
        /// </summary>
        private void ProfileButton_MouseDoubleClick( object sender, MouseButtonEventArgs e ) {
            ( (TextBox)sender ).IsReadOnly = false;
        }
        private void ProfileButton_IsKeyboardFocusedChanged( object sender, DependencyPropertyChangedEventArgs e ) {
            TextBox TB = (TextBox)sender;
            // The box is read-only while focused, and the name it had on focus is kept in
            // FocusedProfileName. On focus loss that stored name is restored, so text that was
            // not confirmed with Return is discarded.
            TB.IsReadOnly = (bool)e.NewValue;
            if( (bool)e.NewValue ) {
                FocusedProfileName = TB.Text;
            }
            else {
                TB.Text = FocusedProfileName;
            }
        }
        /// <summary>
        /// Return confirms a rename. An empty name reverts to the stored one. Otherwise the three
        /// files .P, .B and .L are copied to the new name, then the old ones are deleted.
        /// </summary>
        private void ProfileButton_KeyDown( object sender, KeyEventArgs e ) {
            if( e.Key == Key.Return ) {
                TextBox TB = (TextBox)sender;
                TB.IsReadOnly = true;
                TB.Select( 0, 0 );
                if( TB.Text.Length == 0 ) {
                    TB.Text = FocusedProfileName;
                }
                else {
                    try {
                        // File.Copy without overwrite throws when the target exists. Renaming onto
                        // an existing profile name is caught below, and that profile's files stay
                        // untouched.
                        File.Copy( Define.MYPROFILES + FocusedProfileName + ".P", Define.MYPROFILES + TB.Text + ".P" );
                        File.Copy( Define.MYPROFILES + FocusedProfileName + ".B", Define.MYPROFILES + TB.Text + ".B" );
                        File.Copy( Define.MYPROFILES + FocusedProfileName + ".L", Define.MYPROFILES + TB.Text + ".L" );
                        File.Delete( Define.MYPROFILES + FocusedProfileName + ".P" );
                        File.Delete( Define.MYPROFILES + FocusedProfileName + ".B" );
                        File.Delete( Define.MYPROFILES + FocusedProfileName + ".L" );
                        // FocusedProfileName moves to the new name only after all six file steps
                        // succeed. Otherwise losing focus puts the old name back into the box.
                        FocusedProfileName = TB.Text;
                    }
                    catch( SystemException ) {
                    }
                }

            }
        }
        /// <summary>
        /// Creates the first free profile named Default000 to Default998, filled with the default
        /// data and button blocks, plus a .L file of four empty lines. File names are reduced to
        /// bare profile names by stripping the folder and ".P".
        /// </summary>
        private void ProfileNew_Click( object sender, RoutedEventArgs e ) {
            string Prefix = "Default";
            string[] Filelist = Directory.GetFiles( Define.MYPROFILES, "*.P", SearchOption.AllDirectories );
            for( int i = 0 ; Filelist.Length > i ; i++ ) {
                Filelist[i] = Filelist[i].Replace( Define.MYPROFILES, "" ).Replace( ".P", "" );
            }
            // With no profile yet, one empty name stands in for the list, so Default000 is made.
            if( Filelist.Length == 0 ) {
                Filelist = new string[] { "" };
            }

            // For each number the inner loop stops at a matching name; a name is taken only when
            // the last entry is reached without a match. For example, with Default000 and
            // Default001 present, 0 and 1 match and Default002 is created. If all 999 are taken,
            // nothing is written.
            for( int l = 0 ; l < 999 ; l++ ) {
                for( int i = 0 ; Filelist.Length > i ; i++ ) {
                    string NewName = Prefix + String.Format( "{0:000}", l );
                    if( Filelist[i] == NewName ) {
                        break;
                    }
                    if( i == Filelist.Length - 1 ) {
                        File.WriteAllBytes( Define.MYPROFILES + NewName + ".P", Properties.Resources.ProfileDefault );
                        File.WriteAllBytes( Define.MYPROFILES + NewName + ".B", Properties.Resources.ButtonDefault );
                        File.WriteAllLines( Define.MYPROFILES + NewName + ".L", new string[4] );
                        ListingProfiles( NewName );
                        return;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region MACRO
        /// <summary>
        /// Resets the macro recording form (icon, record toggle, name, recorded tiles, PMODE) and
        /// shows it.
        /// </summary>
        private void CUC_CREATE_Click( object sender, RoutedEventArgs e ) {
            LabelSet.BackGround( CUS_PIC_BG, new Uri( "pack://application:,,,/Resources/Share/CUSTOM/iconforcus.png" ) );
            Recordtime.IsChecked = false;
            MacroName.Text = "";
            CUS_PANEL.Children.Clear( );
            PMODE.IsChecked = false;
            CUSTOM_RECORD.Visibility = Visibility.Visible;
        }
        private void CUS_PIC_DELETE_Click( object sender, RoutedEventArgs e ) {
            // Transparent rather than null. CUS_OK_Click then stores the blank icon of a new macro.
            CUS_PIC_BG.Background = Brushes.Transparent;
        }


        private void CUS_PIC_BG_MouseEnter( object sender, MouseEventArgs e ) {
            CUS_PIC_DELETE.Visibility = Visibility.Visible;
            TextABOUT.Text = HID.Language.LanguageArray[0][131];
        }

        private void CUS_PIC_BG_MouseLeave( object sender, MouseEventArgs e ) {
            CUS_PIC_DELETE.Visibility = Visibility.Hidden;
            TextABOUT.Text = "";
        }

        /// <summary>
        /// Cancel discards the chosen icon so the next form starts without it.
        /// </summary>
        private void CUC_CANCEL_Click( object sender, RoutedEventArgs e ) {
            CUS_PIC_BG.Background = null;
            CUSTOM_RECORD.Visibility = Visibility.Hidden;

        }

        private void mouse_CUS_MouseDown( object sender, MouseButtonEventArgs e ) {
            e.Handled = true;
        }

        private void CUS_Grid_MouseDown( object sender, MouseButtonEventArgs e ) {
            e.Handled = true;
        }

        /// <summary>
        /// Toggles IsEnabled off and on and marks the key handled so it goes no further than this
        /// grid.
        /// </summary>
        private void CUS_Grid_KeyDown( object sender, KeyEventArgs e ) {
            CUS_Grid.IsEnabled = false;
            CUS_Grid.IsEnabled = true;
            e.Handled = true;
        }

        private void mouse_CUS_KeyDown( object sender, KeyEventArgs e ) {
            e.Handled = true;
        }

        /// <summary>
        /// Shows hint 132 and moves keyboard focus to mouse_CUS.
        /// </summary>
        private void CUS_Grid_MouseEnter( object sender , MouseEventArgs e ) {
            TextABOUT.Text = HID.Language.LanguageArray[0][132];
            mouse_CUS.Focus( );
        }

        private void mouse_CUS_MouseEnter_1( object sender , MouseEventArgs e ) {
            mouse_CUS.Focus( );
            TextABOUT.Text = HID.Language.LanguageArray[0][133];
        }

        private void mouse_CUS_MouseLeave( object sender, MouseEventArgs e ) {
            TextABOUT.Text = "";
        }

        /// <summary>
        /// The Windows keys are swallowed in the tunnelling phase, before any KeyDown handler sees
        /// them.
        /// </summary>
        private void CUS_Grid_PreviewKeyDown( object sender, KeyEventArgs e ) {
            if( e.Key == Key.LWin || e.Key == Key.RWin ) {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// SelectPNGFile returns an empty first entry when no file was chosen; the current icon is
        /// then kept.
        /// </summary>
        private void CUS_PIC_BG_MouseDown( object sender, MouseButtonEventArgs e ) {
            string[] Add = HID.Functions.SelectPNGFile( true );
            if( Add[0] == "" )
                return;
            LabelSet.BackGround( CUS_PIC_BG, new Uri( Add[0] ) );
        }

        /// <summary>
        /// Saves the macro as "&lt;name&gt;.M" under MYCUSTOM. An empty name shows message 134 and
        /// saves nothing.
        /// </summary>
        private void CUS_OK_Click( object sender, RoutedEventArgs e ) {
            if( MacroName.Text == "" ) {
                WarningDialog1Text.Text = HID.Language.LanguageArray[0][134];
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
                return;
            }
            // The file has one line per recorded tile (its Tag), then the name, the icon path and
            // the PMODE flag. For example, two tiles give five lines: tag, tag, name, icon, "True"
            // or "False".
            string[] MacroLines = new string[CUS_PANEL.Children.Count + 3];
            for( int i = 0 ; CUS_PANEL.Children.Count > i ; i++ ) {
                RadioButton Tile = (RadioButton)( (Grid)CUS_PANEL.Children[i] ).Children[0];
                MacroLines[i] = Tile.Tag.ToString();
            }
            ImageBrush Img = null;
            try {
                // A background that is not an ImageBrush fails this cast and is caught, leaving
                // Img null.
                Img = (ImageBrush)CUS_PIC_BG.Background;
            }
            catch( Exception ) {
            }
            string FILEPATH = null;

            if( Img != null ) {
                FILEPATH = Define.MYCUSTOM + MacroName.Text + ".png";
            }
            // When Img is null, ImageSource throws and is caught, so FILEPATH stays null and the
            // blank icon of a new macro is stored instead.
            try {
                // A built-in pack image is stored by its URI and is not copied.
                if( Img.ImageSource.ToString().Contains( "pack://" ) ) {
                    FILEPATH = Img.ImageSource.ToString();
                }
                else {
                    // A new picture replaces an existing "<name>.png". Copying the file onto itself
                    // throws and is swallowed, and FILEPATH still points at it.
                    File.Copy( Img.ImageSource.ToString().Replace( "file:///", "" ), Define.MYCUSTOM + MacroName.Text + ".png", true );
                }
            }
            catch( Exception ) {
            }
            MacroLines[CUS_PANEL.Children.Count] = MacroName.Text;
            // Every reader of the file makes a Uri of this line, so it is never left empty.
            MacroLines[CUS_PANEL.Children.Count + 1] = FILEPATH ?? "pack://application:,,,/Resources/Share/CUSTOM/iconforcus.png";
            // IsChecked is a nullable bool, so this line is "True", "False", or empty when unset.
            MacroLines[CUS_PANEL.Children.Count + 2] = PMODE.IsChecked.ToString();
            File.WriteAllLines( Define.MYCUSTOM + MacroName.Text + ".M", MacroLines );
            // The icon is cleared before the list is rebuilt, so the next form starts blank.
            CUS_PIC_BG.Background = null;
            GetMyCUList();
            CUSTOM_RECORD.Visibility = Visibility.Hidden;
            // The labels show the current profile, so that profile's blocks are updated.
            UpdateMacro( LKEY_N , MacroName.Text , Define.Profile );
            UpdateMacro( RKEY_N , MacroName.Text , Define.Profile );
            UpdateMacro( MKEY_N , MacroName.Text , Define.Profile );
            UpdateMacro( KEY4_N , MacroName.Text , Define.Profile );
        }
        private void ClearCUS_Click( object sender, RoutedEventArgs e ) {
            CUS_PANEL.Children.Clear();
        }

        /// <summary>
        /// Checking the toggle starts recording and unchecking stops it. The caption switches
        /// between texts 135 and 136 to match the state.
        /// </summary>
        private void Recordtime_Checked( object sender, RoutedEventArgs e ) {
            HID.Macro.StartRecord( 0 );
            Recordtime.Content = HID.Language.LanguageArray[0][135];
        }

        private void Recordtime_Unchecked( object sender, RoutedEventArgs e ) {
            HID.Macro.StopRecord();
            Recordtime.Content = HID.Language.LanguageArray[0][136];
        }

        /// <summary>
        /// The hover handlers here and below show a localised hint in TextABOUT on enter and clear
        /// it on leave.
        /// </summary>
        private void ClearCUS_MouseEnter( object sender, MouseEventArgs e ) {
            TextABOUT.Text = HID.Language.LanguageArray[0][125];
        }

        private void ClearCUS_MouseLeave( object sender, MouseEventArgs e ) {
            TextABOUT.Text = "";
        }

        private void Recordtime_MouseEnter( object sender, MouseEventArgs e ) {
            TextABOUT.Text = HID.Language.LanguageArray[0][126];
        }

        private void Recordtime_MouseLeave( object sender, MouseEventArgs e ) {
            TextABOUT.Text = "";
        }

        private void CUS_Grid_MouseLeave( object sender, MouseEventArgs e ) {
            TextABOUT.Text = "";
        }

        private void MacroName_MouseEnter( object sender, MouseEventArgs e ) {
            TextABOUT.Text = HID.Language.LanguageArray[0][127];
        }

        private void MacroName_MouseLeave( object sender, MouseEventArgs e ) {
            TextABOUT.Text = "";
        }
        #endregion
        #region PULSESETTING
        /// <summary>
        /// Copies the picked colour to PULSE_RGB as six hex digits, e.g. red 255, green 128, blue 0
        /// gives "FF8000". It also writes that colour into seven consecutive RGB triples of the
        /// current profile, bytes 20 to 40. The last triple, for i = 6, uses bytes 38, 39 and 40.
        /// </summary>
        private void PULSE_ColorControl_MouseLeftButtonDown( object sender, MouseButtonEventArgs e ) {
            e.Handled = true;
            PULSE_RGB.Text = string.Format( "{0:X2}", PULSE_ColorControl.Red ) + string.Format( "{0:X2}", PULSE_ColorControl.Green ) + string.Format( "{0:X2}", PULSE_ColorControl.Blue );
            for( int i = 0 ; 7 > i ; i++ ) {
                ProfileData[Define.Profile][20 + ( i * 3 )] = PULSE_ColorControl.Red;
                ProfileData[Define.Profile][21 + ( i * 3 )] = PULSE_ColorControl.Green;
                ProfileData[Define.Profile][22 + ( i * 3 )] = PULSE_ColorControl.Blue;
            }
        }

        /// <summary>
        /// Same update as the click, but only while the left button is held, so the colour follows
        /// a drag.
        /// </summary>
        private void PULSE_ColorControl_MouseMove( object sender, MouseEventArgs e ) {
            if( e.LeftButton == MouseButtonState.Pressed ) {
                PULSE_RGB.Text = string.Format( "{0:X2}", PULSE_ColorControl.Red ) + string.Format( "{0:X2}", PULSE_ColorControl.Green ) + string.Format( "{0:X2}", PULSE_ColorControl.Blue );
                for( int i = 0 ; 7 > i ; i++ ) {
                    ProfileData[Define.Profile][20 + ( i * 3 )] = PULSE_ColorControl.Red;
                    ProfileData[Define.Profile][21 + ( i * 3 )] = PULSE_ColorControl.Green;
                    ProfileData[Define.Profile][22 + ( i * 3 )] = PULSE_ColorControl.Blue;
                }
            }
        }
        /// <summary>
        /// A final update on release, so the stored colour matches where the drag ended.
        /// </summary>
        private void PULSE_ColorControl_PreviewMouseLeftButtonUp( object sender, MouseButtonEventArgs e ) {
            PULSE_RGB.Text = string.Format( "{0:X2}", PULSE_ColorControl.Red ) + string.Format( "{0:X2}", PULSE_ColorControl.Green ) + string.Format( "{0:X2}", PULSE_ColorControl.Blue );
            for( int i = 0 ; 7 > i ; i++ ) {
                ProfileData[Define.Profile][20 + ( i * 3 )] = PULSE_ColorControl.Red;
                ProfileData[Define.Profile][21 + ( i * 3 )] = PULSE_ColorControl.Green;
                ProfileData[Define.Profile][22 + ( i * 3 )] = PULSE_ColorControl.Blue;
            }
        }

        /// <summary>
        /// Keeps the red box a number from 0 to 255 and puts it into the first two digits of
        /// PULSE_RGB. Setting TB.Text to a different value raises this handler again, and that
        /// nested run updates PULSE_RGB with the cleaned value. For example, "3a00" becomes "300",
        /// then "255", then "FF".
        /// </summary>
        private void PULSE_R_TextChanged( object sender, TextChangedEventArgs e ) {
            TextBox TB = (TextBox)sender;
            try {
                TB.Text = new Regex( "[^0-9]" ).Replace( TB.Text , "" );
                if( TB.Text == "" ) {
                    TB.Text = "0";
                    return;
                }
                // A digit string too long for Int32 throws, which is caught below and resets the
                // box to "0".
                if( Convert.ToInt32( TB.Text ) > 255 ) {
                    TB.Text = "255";
                    return;
                }

            }
            catch( Exception ) {
                TB.Text = "0";
                return;
            }
            // This replaces only the first two hex digits. A PULSE_RGB shorter than six characters
            // is read padded with zeros. For example, R = 16 gives "10".
            string RGB = PULSE_RGB.Text.PadRight( 6 , '0' );
            PULSE_RGB.Text = String.Format( "{0:X2}" , Convert.ToByte( PULSE_R.Text ) ) + RGB.Substring( 2 , 2 ) + RGB.Substring( 4 , 2 );
        }

        /// <summary>
        /// Same rules as the red box; only the middle two digits of PULSE_RGB are replaced.
        /// </summary>
        private void PULSE_G_TextChanged( object sender , TextChangedEventArgs e ) {
            TextBox TB = (TextBox)sender;
            try {
                TB.Text = new Regex( "[^0-9]" ).Replace( TB.Text , "" );
                if( TB.Text == "" ) {
                    TB.Text = "0";
                    return;
                }
                if( Convert.ToInt32( TB.Text ) > 255 ) {
                    TB.Text = "255";
                    return;
                }

            }
            catch( Exception ) {
                TB.Text = "0";
                return;
            }
            string RGB = PULSE_RGB.Text.PadRight( 6 , '0' );
            PULSE_RGB.Text = RGB.Substring( 0 , 2 ) + String.Format( "{0:X2}" , Convert.ToByte( PULSE_G.Text ) ) + RGB.Substring( 4 , 2 );
        }

        /// <summary>
        /// Same rules as the red box; only the last two digits of PULSE_RGB are replaced.
        /// </summary>
        private void PULSE_B_TextChanged( object sender , TextChangedEventArgs e ) {
            TextBox TB = (TextBox)sender;
            try {
                TB.Text = new Regex( "[^0-9]" ).Replace( TB.Text , "" );
                if( TB.Text == "" ) {
                    TB.Text = "0";
                    return;
                }
                if( Convert.ToInt32( TB.Text ) > 255 ) {
                    TB.Text = "255";
                    return;
                }

            }
            catch( Exception ) {
                TB.Text = "0";
                return;
            }
            string RGB = PULSE_RGB.Text.PadRight( 6 , '0' );
            PULSE_RGB.Text = RGB.Substring( 0 , 2 ) + RGB.Substring( 2 , 2 ) + String.Format( "{0:X2}" , Convert.ToByte( PULSE_B.Text ) );
        }
        #endregion
    }
}
#pragma warning restore 1591
