/*
 * Handles the main window's radio-button clicks and the drag events of its key labels. One click
 * handler branches on the clicked button's Name: DPI buttons store a level in the active profile
 * and move the DPI slider and its value label, PPS buttons choose which of four key-function
 * panels is shown, and the lift-off and angle-snap buttons write their setting into the active
 * profile. Every profile write goes to ProfileData[Define.Profile], so the current profile index
 * must be set before these handlers run. A mouse-down on a label starts a drag and, when PPS_4 is
 * checked, loads that label's macro file into the custom record panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace Main
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IComponentConnector
    {
        //主界面RadioButton_Click
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // The cast assumes this handler is only wired to RadioButton controls; the Name string
            // alone chooses the branch.
            var Radio = (RadioButton)sender;

            //DPI DPIBar拖移
            if ((Radio.Name == "DPI1") || (Radio.Name == "DPI2") || (Radio.Name == "DPI3") || (Radio.Name == "DPI4"))
            {
                // DPI1 to DPI4 store level 0 to 3, and the slider is loaded from that level's
                // stored DPI value.
                if (Radio.Name == "DPI1")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] = 0;
                    this.DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI1]);
                }
                else if (Radio.Name == "DPI2")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] = 1;
                    this.DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI2]);
                }
                else if (Radio.Name == "DPI3")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] = 2;
                    this.DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI3]);
                }
                else if (Radio.Name == "DPI4")
                {
                    ProfileData[Define.Profile][Define.DPILEVEL] = 3;
                    this.DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI4]);
                }
                // The value label follows the slider's position and shows its step as DPI. For
                // example, a slider value of 7 gives a left margin of 10 + 7 * 6.8 = 57.6 and the
                // text 800.
                this.DPIValue.Margin = new Thickness(10 + this.DPIBar.Value * 6.8, 238, 0, 0);
                this.DPIValue.Content = ((this.DPIBar.Value + 1) * 100);
            }

            //按鍵功能切換
            else if ((Radio.Name == "PPS_1") || (Radio.Name == "PPS_2") || (Radio.Name == "PPS_3") || (Radio.Name == "PPS_4"))
            {
                // All four panels are hidden first, so after the branch below exactly one of them
                // is visible.
                this.SHORTCUTS.Visibility = Visibility.Hidden;
                this.KEYS.Visibility = Visibility.Hidden;
                this.FAVORITES.Visibility = Visibility.Hidden;
                this.CUSTOM.Visibility = Visibility.Hidden;
                if (Radio.Name == "PPS_1")
                {
                    this.SHORTCUTS.Visibility = Visibility.Visible;
                }
                else if (Radio.Name == "PPS_2")
                {
                    this.KEYS.Visibility = Visibility.Visible;
                }
                else if (Radio.Name == "PPS_3")
                {
                    this.FAVORITES.Visibility = Visibility.Visible;
                }
                else if (Radio.Name == "PPS_4")
                {
                    this.CUSTOM.Visibility = Visibility.Visible;
                }

            }
            //LiftOff Distance
            else if ((Radio.Name == "mm2") || (Radio.Name == "mm3"))
            {
                // mm2 stores 0 and mm3 stores 1 in LiftOff_Det.
                if (Radio.Name == "mm2")
                {
                    ProfileData[Define.Profile][Define.LiftOff_Det] = 0;
                }
                else if (Radio.Name == "mm3")
                {
                    ProfileData[Define.Profile][Define.LiftOff_Det] = 1;
                }
            }
            else if ((Radio.Name == "ANS_ON") || (Radio.Name == "ANS_OFF"))
            {
                // The icon and the stored AngleSnap flag (1 on, 0 off) are changed together, so
                // the picture always matches the profile.
                if (Radio.Name == "ANS_ON")
                {
                    LabelSet.BackGround(this.ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_on.png"));
                    ProfileData[Define.Profile][Define.AngleSnap] = 1;
                }
                else if (Radio.Name == "ANS_OFF")
                {
                    LabelSet.BackGround(this.ANG_IMG, new Uri("pack://application:,,,/Resources/Share/anglesnap_off.png"));
                    ProfileData[Define.Profile][Define.AngleSnap] = 0;
                }
            }
        }

        //--------------------------------------------------------

        //拖移功能
        private void Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The element is kept in m_draggedSource so the IsMouseOver check below can use it
            // after the drag has been started.
            m_draggedSource = (sender as FrameworkElement);
            DraggableAdorner.Drag_MouseDown(sender, e, this.Main, 0, 0, 0, 0);
            DraggableAdorner.removeAdornerLayer();

            //開啟CUSTOM區塊
            if (m_draggedSource.IsMouseOver)
            {
                // Macro files are opened only while the CUSTOM panel (PPS_4) is selected.
                // Otherwise the mouse-down only starts a drag.
                if (this.PPS_4.IsChecked.Value == true)
                {
                    // The record controls and the icon panel are cleared first so nothing from the
                    // previously shown macro is left behind.
                    this.Recordtime.IsChecked = false;
                    this.MacroName.Text = "";
                    this.CUS_PANEL.Children.Clear();
                    this.PMODE.IsChecked = false;

                    CUSTOM_RECORD.Visibility = Visibility.Visible;
                    var label = (Label)sender;
                    // The file is found by the label's text plus ".M" in the Define.MYCUSTOM
                    // folder. Its third-from-last line is the macro name, its second-from-last is
                    // the background image URI, and each line before those becomes one key icon.
                    // The file needs at least three lines, or the indexes below go out of range.
                    string[] profiledata = System.IO.File.ReadAllLines(Define.MYCUSTOM + label.Content.ToString() + ".M");
                    LabelSet.BackGround(CUS_PIC_BG, new Uri(profiledata[profiledata.Length - 2]));
                    this.MacroName.Text = profiledata[profiledata.Length - 3];
                    for (int i = 0; i < profiledata.Length - 3; i++)
                    {
                        this.CUS_PANEL.Children.Add(ListCUS_KEYICON(profiledata[i]));
                    }
                }
            }
        }

        //Drag移動移動功能
        private void LKEY_DragEnter(object sender, DragEventArgs e)
        {
            // The hover background is always applied. Only LKEY, RKEY, MKEY and KEY4 also recolour
            // a line: K1L, K2L, K3L and K5L in that order.
            var label = (Label)sender;
            LabelSet.BackGround(label, new Uri("pack://application:,,,/Resources/Share/HOT_O.png"));
            if (label.Name == "LKEY")
            {
                this.K1L.Stroke = LineFF0000;
            }
            else if (label.Name == "RKEY")
            {
                this.K2L.Stroke = LineFF0000;
            }
            else if (label.Name == "MKEY")
            {
                this.K3L.Stroke = LineFF0000;
            }
            else if (label.Name == "KEY4")
            {
                this.K5L.Stroke = LineFF0000;
            }
        }

        //Drag移動離開功能
        private void LKEY_DragLeave(object sender, DragEventArgs e)
        {
            // This undoes LKEY_DragEnter: the background goes back to HOT_N and the matching line
            // goes back to LineA0A0A0.
            var label = (Label)sender;
            LabelSet.BackGround(label, new Uri("pack://application:,,,/Resources/Share/HOT_N.png"));
            if (label.Name == "LKEY")
            {
                this.K1L.Stroke = LineA0A0A0;
            }
            else if (label.Name == "RKEY")
            {
                this.K2L.Stroke = LineA0A0A0;
            }
            else if (label.Name == "MKEY")
            {
                this.K3L.Stroke = LineA0A0A0;
            }
            else if (label.Name == "KEY4")
            {
                this.K5L.Stroke = LineA0A0A0;
            }
        }
    }
}
