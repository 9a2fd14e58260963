namespace Main {
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Window_MouseLeftButtonDown);

            #line 12 "..\..\MainWindow.xaml"
            this.Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);

            #line default
            #line hidden

            #line 12 "..\..\MainWindow.xaml"
            this.MouseMove += new System.Windows.Input.MouseEventHandler(this.Window_MouseMove);

            #line default
            #line hidden

            #line 12 "..\..\MainWindow.xaml"
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);

            #line default
            #line hidden
            return;
            case 2:
            this.Main1 = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.Main = ((System.Windows.Controls.Grid)(target));
            return;
            case 4:
            this.Main_G = ((System.Windows.Controls.Grid)(target));
            return;
            case 5:
            this.PROGRAMMING = ((System.Windows.Controls.Grid)(target));
            return;
            case 6:
            this.K3L = ((System.Windows.Shapes.Path)(target));
            return;
            case 7:
            this.K5L = ((System.Windows.Shapes.Path)(target));
            return;
            case 8:
            this.K2L = ((System.Windows.Shapes.Path)(target));
            return;
            case 9:
            this.SHORTCUTS = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 10:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 11:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 12:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 13:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 14:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 15:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 16:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 17:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 18:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 19:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 20:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 21:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 22:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 23:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 24:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 25:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 26:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 27:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 28:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 29:
            
            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 86 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 30:
            this.KEYS = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 31:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 32:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 33:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 34:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 35:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 36:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 37:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 38:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 39:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 40:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 41:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 42:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 43:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 44:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 45:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 46:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 47:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 48:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 49:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 50:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 51:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 52:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 53:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 54:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 55:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 56:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 57:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 58:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 59:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 60:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 61:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 62:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 63:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 64:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 65:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 66:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 67:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 68:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 69:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 70:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 71:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 72:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 73:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 74:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 75:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 76:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 77:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 78:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 79:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 80:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 81:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 82:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 83:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 84:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 85:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 86:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 87:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 88:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 89:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 90:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 91:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 92:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 93:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 94:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 95:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 96:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 97:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 98:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 99:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 100:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 101:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 102:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 103:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 104:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 105:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 106:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 107:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 108:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 109:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 110:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 111:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 112:
            
            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Label_MouseDown);

            #line default
            #line hidden

            #line 100 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).GiveFeedback += new System.Windows.GiveFeedbackEventHandler(this.Item_GiveFeedBack);

            #line default
            #line hidden
            return;
            case 113:
            this.FAVORITES = ((System.Windows.Controls.ScrollViewer)(target));
            
            #line 103 "..\..\MainWindow.xaml"
            this.FAVORITES.Drop += new System.Windows.DragEventHandler(this.FAVORITES_Drop);

            #line default
            #line hidden
            return;
            case 114:
            this.MyFaPanel = ((System.Windows.Controls.WrapPanel)(target));
            
            #line 104 "..\..\MainWindow.xaml"
            this.MyFaPanel.Drop += new System.Windows.DragEventHandler(this.WrapPanel_Drop);

            #line default
            #line hidden
            return;
            case 115:
            this.CUSTOM = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 116:
            this.MyCUPanel = ((System.Windows.Controls.WrapPanel)(target));
            
            #line 110 "..\..\MainWindow.xaml"
            this.MyCUPanel.Drop += new System.Windows.DragEventHandler(this.WrapPanel_Drop);

            #line default
            #line hidden
            return;
            case 117:
            this.CUC_CREATE = ((System.Windows.Controls.Button)(target));
            
            #line 118 "..\..\MainWindow.xaml"
            this.CUC_CREATE.Click += new System.Windows.RoutedEventHandler(this.CUC_CREATE_Click);

            #line default
            #line hidden
            return;
            case 118:
            this.T1_APPLY = ((System.Windows.Controls.Button)(target));
            
            #line 152 "..\..\MainWindow.xaml"
            this.T1_APPLY.Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 119:
            this.T1_RESET = ((System.Windows.Controls.Button)(target));
            
            #line 152 "..\..\MainWindow.xaml"
            this.T1_RESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 120:
            this.K1L = ((System.Windows.Shapes.Path)(target));
            return;
            case 121:
            
            #line 157 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).DragEnter += new System.Windows.DragEventHandler(this.LKEY_DragEnter);

            #line default
            #line hidden

            #line 157 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).DragLeave += new System.Windows.DragEventHandler(this.LKEY_DragLeave);

            #line default
            #line hidden

            #line 157 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).Drop += new System.Windows.DragEventHandler(this.LKEY_Drop);

            #line default
            #line hidden

            #line 157 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 157 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 122:
            
            #line 168 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).DragEnter += new System.Windows.DragEventHandler(this.LKEY_DragEnter);

            #line default
            #line hidden

            #line 168 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).DragLeave += new System.Windows.DragEventHandler(this.LKEY_DragLeave);

            #line default
            #line hidden

            #line 168 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).Drop += new System.Windows.DragEventHandler(this.LKEY_Drop);

            #line default
            #line hidden

            #line 168 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 168 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Label)(target)).MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 123:
            this.PPS_1 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 190 "..\..\MainWindow.xaml"
            this.PPS_1.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 124:
            this.PPS_2 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 193 "..\..\MainWindow.xaml"
            this.PPS_2.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 125:
            this.PPS_3 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 196 "..\..\MainWindow.xaml"
            this.PPS_3.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden

            #line 196 "..\..\MainWindow.xaml"
            this.PPS_3.DragEnter += new System.Windows.DragEventHandler(this.PPS_3_DragEnter);

            #line default
            #line hidden
            return;
            case 126:
            this.PPS_4 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 199 "..\..\MainWindow.xaml"
            this.PPS_4.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 127:
            this.LKEY_N = ((System.Windows.Controls.Label)(target));
            return;
            case 128:
            this.MKEY_N = ((System.Windows.Controls.Label)(target));
            return;
            case 129:
            this.KEY4_N = ((System.Windows.Controls.Label)(target));
            return;
            case 130:
            this.RKEY_N = ((System.Windows.Controls.Label)(target));
            return;
            case 131:
            this.B1_D = ((System.Windows.Controls.Button)(target));
            
            #line 210 "..\..\MainWindow.xaml"
            this.B1_D.Click += new System.Windows.RoutedEventHandler(this.Function_Delete);

            #line default
            #line hidden
            return;
            case 132:
            this.LKEY = ((System.Windows.Controls.Label)(target));
            
            #line 204 "..\..\MainWindow.xaml"
            this.LKEY.DragEnter += new System.Windows.DragEventHandler(this.LKEY_DragEnter);

            #line default
            #line hidden

            #line 204 "..\..\MainWindow.xaml"
            this.LKEY.DragLeave += new System.Windows.DragEventHandler(this.LKEY_DragLeave);

            #line default
            #line hidden

            #line 204 "..\..\MainWindow.xaml"
            this.LKEY.Drop += new System.Windows.DragEventHandler(this.LKEY_Drop);

            #line default
            #line hidden

            #line 204 "..\..\MainWindow.xaml"
            this.LKEY.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 204 "..\..\MainWindow.xaml"
            this.LKEY.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 133:
            
            #line 207 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 207 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 134:
            this.B3_D = ((System.Windows.Controls.Button)(target));
            
            #line 225 "..\..\MainWindow.xaml"
            this.B3_D.Click += new System.Windows.RoutedEventHandler(this.Function_Delete);

            #line default
            #line hidden
            return;
            case 135:
            this.MKEY = ((System.Windows.Controls.Label)(target));
            
            #line 219 "..\..\MainWindow.xaml"
            this.MKEY.DragEnter += new System.Windows.DragEventHandler(this.LKEY_DragEnter);

            #line default
            #line hidden

            #line 219 "..\..\MainWindow.xaml"
            this.MKEY.DragLeave += new System.Windows.DragEventHandler(this.LKEY_DragLeave);

            #line default
            #line hidden

            #line 219 "..\..\MainWindow.xaml"
            this.MKEY.Drop += new System.Windows.DragEventHandler(this.LKEY_Drop);

            #line default
            #line hidden

            #line 219 "..\..\MainWindow.xaml"
            this.MKEY.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 219 "..\..\MainWindow.xaml"
            this.MKEY.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 136:
            
            #line 222 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 222 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 137:
            this.B2_D = ((System.Windows.Controls.Button)(target));
            
            #line 240 "..\..\MainWindow.xaml"
            this.B2_D.Click += new System.Windows.RoutedEventHandler(this.Function_Delete);

            #line default
            #line hidden
            return;
            case 138:
            this.RKEY = ((System.Windows.Controls.Label)(target));
            
            #line 234 "..\..\MainWindow.xaml"
            this.RKEY.DragEnter += new System.Windows.DragEventHandler(this.LKEY_DragEnter);

            #line default
            #line hidden

            #line 234 "..\..\MainWindow.xaml"
            this.RKEY.DragLeave += new System.Windows.DragEventHandler(this.LKEY_DragLeave);

            #line default
            #line hidden

            #line 234 "..\..\MainWindow.xaml"
            this.RKEY.Drop += new System.Windows.DragEventHandler(this.LKEY_Drop);

            #line default
            #line hidden

            #line 234 "..\..\MainWindow.xaml"
            this.RKEY.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 234 "..\..\MainWindow.xaml"
            this.RKEY.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 139:
            
            #line 237 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 237 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 140:
            this.B4_D = ((System.Windows.Controls.Button)(target));
            
            #line 255 "..\..\MainWindow.xaml"
            this.B4_D.Click += new System.Windows.RoutedEventHandler(this.Function_Delete);

            #line default
            #line hidden
            return;
            case 141:
            this.KEY4 = ((System.Windows.Controls.Label)(target));
            
            #line 249 "..\..\MainWindow.xaml"
            this.KEY4.DragEnter += new System.Windows.DragEventHandler(this.LKEY_DragEnter);

            #line default
            #line hidden

            #line 249 "..\..\MainWindow.xaml"
            this.KEY4.DragLeave += new System.Windows.DragEventHandler(this.LKEY_DragLeave);

            #line default
            #line hidden

            #line 249 "..\..\MainWindow.xaml"
            this.KEY4.Drop += new System.Windows.DragEventHandler(this.LKEY_Drop);

            #line default
            #line hidden

            #line 249 "..\..\MainWindow.xaml"
            this.KEY4.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseEnter);

            #line default
            #line hidden

            #line 249 "..\..\MainWindow.xaml"
            this.KEY4.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LKEY_MouseLeave);

            #line default
            #line hidden
            return;
            case 142:
            this.SETTINGS = ((System.Windows.Controls.Grid)(target));
            return;
            case 143:
            this.PS_1 = ((System.Windows.Controls.Grid)(target));
            return;
            case 144:
            this.DPIRESET = ((System.Windows.Controls.Button)(target));

            #line 265 "..\..\MainWindow.xaml"
            this.DPIRESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 145:
            
            #line 266 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 146:
            this.M_RES_FACTORY_RESET = ((System.Windows.Controls.Button)(target));
            
            #line 267 "..\..\MainWindow.xaml"
            this.M_RES_FACTORY_RESET.Click += new System.Windows.RoutedEventHandler(this.F_RESET);

            #line default
            #line hidden
            return;
            case 147:
            this.DPI1 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 270 "..\..\MainWindow.xaml"
            this.DPI1.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 148:
            this.DPI2 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 274 "..\..\MainWindow.xaml"
            this.DPI2.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 149:
            this.DPI3 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 278 "..\..\MainWindow.xaml"
            this.DPI3.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 150:
            this.DPI4 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 282 "..\..\MainWindow.xaml"
            this.DPI4.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 151:
            this.DPIValue = ((System.Windows.Controls.Label)(target));
            return;
            case 152:
            this.DPIBar = ((System.Windows.Controls.Slider)(target));
            return;
            case 153:
            this.PS_2 = ((System.Windows.Controls.Grid)(target));
            return;
            case 154:
            this.DPISWRESET = ((System.Windows.Controls.Button)(target));

            #line 305 "..\..\MainWindow.xaml"
            this.DPISWRESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 155:
            this.DPISWAPPLY = ((System.Windows.Controls.Button)(target));
            
            #line 306 "..\..\MainWindow.xaml"
            this.DPISWAPPLY.Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 156:
            this.DPISWITCH_FACTORY_DEFAULT = ((System.Windows.Controls.Button)(target));
            
            #line 308 "..\..\MainWindow.xaml"
            this.DPISWITCH_FACTORY_DEFAULT.Click += new System.Windows.RoutedEventHandler(this.F_RESET);

            #line default
            #line hidden
            return;
            case 157:
            this.DPICYCLE_C = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 158:
            this.DPICYCLE0 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 317 "..\..\MainWindow.xaml"
            this.DPICYCLE0.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 159:
            this.DPICYCLE1 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 318 "..\..\MainWindow.xaml"
            this.DPICYCLE1.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 160:
            this.DPICYCLE2 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 319 "..\..\MainWindow.xaml"
            this.DPICYCLE2.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 161:
            this.DPICYCLE3 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 320 "..\..\MainWindow.xaml"
            this.DPICYCLE3.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 162:
            this.DPICYCLE = ((System.Windows.Controls.Image)(target));
            return;
            case 163:
            this.PS_3 = ((System.Windows.Controls.Grid)(target));
            return;
            case 164:
            this.AIMRESET = ((System.Windows.Controls.Button)(target));

            #line 339 "..\..\MainWindow.xaml"
            this.AIMRESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 165:
            
            #line 341 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 166:
            this.PAIM_FACTORY_RESET = ((System.Windows.Controls.Button)(target));
            
            #line 342 "..\..\MainWindow.xaml"
            this.PAIM_FACTORY_RESET.Click += new System.Windows.RoutedEventHandler(this.F_RESET);

            #line default
            #line hidden
            return;
            case 167:
            this.AIM_Slider = ((System.Windows.Controls.Slider)(target));
            
            #line 350 "..\..\MainWindow.xaml"
            this.AIM_Slider.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.Slider_ValueChanged);

            #line default
            #line hidden
            return;
            case 168:
            this.AIMValue = ((System.Windows.Controls.Label)(target));
            return;
            case 169:
            this.PS_4 = ((System.Windows.Controls.Grid)(target));
            return;
            case 170:
            this.POLLINGRESET = ((System.Windows.Controls.Button)(target));

            #line 363 "..\..\MainWindow.xaml"
            this.POLLINGRESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 171:
            
            #line 364 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 172:
            this.POLL_FACTORY_RESET = ((System.Windows.Controls.Button)(target));
            
            #line 365 "..\..\MainWindow.xaml"
            this.POLL_FACTORY_RESET.Click += new System.Windows.RoutedEventHandler(this.F_RESET);

            #line default
            #line hidden
            return;
            case 173:
            this.PollingBar = ((System.Windows.Controls.Slider)(target));
            return;
            case 174:
            this.PS_5 = ((System.Windows.Controls.Grid)(target));
            return;
            case 175:
            this.ANGLERESET = ((System.Windows.Controls.Button)(target));

            #line 376 "..\..\MainWindow.xaml"
            this.ANGLERESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 176:
            
            #line 377 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 177:
            this.ANGLE_FACTORY_RESET = ((System.Windows.Controls.Button)(target));
            
            #line 378 "..\..\MainWindow.xaml"
            this.ANGLE_FACTORY_RESET.Click += new System.Windows.RoutedEventHandler(this.F_RESET);

            #line default
            #line hidden
            return;
            case 178:
            this.ANG_IMG = ((System.Windows.Controls.Label)(target));
            return;
            case 179:
            this.ANS_ON = ((System.Windows.Controls.RadioButton)(target));
            
            #line 381 "..\..\MainWindow.xaml"
            this.ANS_ON.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 180:
            this.ANS_OFF = ((System.Windows.Controls.RadioButton)(target));
            
            #line 385 "..\..\MainWindow.xaml"
            this.ANS_OFF.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 181:
            this.PS_6 = ((System.Windows.Controls.Grid)(target));
            return;
            case 182:
            this.LODRESET = ((System.Windows.Controls.Button)(target));

            #line 394 "..\..\MainWindow.xaml"
            this.LODRESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 183:
            
            #line 395 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 184:
            this.LOD_FACTORY_RESET = ((System.Windows.Controls.Button)(target));
            
            #line 396 "..\..\MainWindow.xaml"
            this.LOD_FACTORY_RESET.Click += new System.Windows.RoutedEventHandler(this.F_RESET);

            #line default
            #line hidden
            return;
            case 185:
            this.mm2 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 401 "..\..\MainWindow.xaml"
            this.mm2.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 186:
            this.mm3 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 405 "..\..\MainWindow.xaml"
            this.mm3.Click += new System.Windows.RoutedEventHandler(this.RadioButton_Click);

            #line default
            #line hidden
            return;
            case 187:
            this.Profile_child = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 188:
            this.PC_1 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 416 "..\..\MainWindow.xaml"
            this.PC_1.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 189:
            this.PC_2 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 417 "..\..\MainWindow.xaml"
            this.PC_2.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 190:
            this.PC_4 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 419 "..\..\MainWindow.xaml"
            this.PC_4.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 191:
            this.PC_5 = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 420 "..\..\MainWindow.xaml"
            this.PC_5.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 192:
            this.CHAMELEON = ((System.Windows.Controls.Grid)(target));
            return;
            case 193:
            
            #line 430 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 194:
            this.LED_RESET = ((System.Windows.Controls.Button)(target));

            #line 438 "..\..\MainWindow.xaml"
            this.LED_RESET.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 195:
            this.LEDEFFECT = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 196:
            this.No_effect = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 442 "..\..\MainWindow.xaml"
            this.No_effect.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 197:
            this.Breathing = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 443 "..\..\MainWindow.xaml"
            this.Breathing.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 198:
            this.Streamer = ((System.Windows.Controls.ComboBoxItem)(target));
            
            #line 444 "..\..\MainWindow.xaml"
            this.Streamer.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ComboBoxItem_MouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 199:
            this.Speed = ((System.Windows.Controls.Grid)(target));
            return;
            case 200:
            this.SpeedBar = ((System.Windows.Controls.Slider)(target));
            return;
            case 201:
            this.Bright = ((System.Windows.Controls.Grid)(target));
            return;
            case 202:
            this.BrightBar = ((System.Windows.Controls.Slider)(target));
            return;
            case 203:
            this.LightArea = ((System.Windows.Controls.Label)(target));
            return;
            case 204:
            this.PULSE_ColorControl = ((UILib.ColorControl)(target));
            
            #line 471 "..\..\MainWindow.xaml"
            this.PULSE_ColorControl.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.PULSE_ColorControl_MouseLeftButtonDown);

            #line default
            #line hidden

            #line 471 "..\..\MainWindow.xaml"
            this.PULSE_ColorControl.MouseMove += new System.Windows.Input.MouseEventHandler(this.PULSE_ColorControl_MouseMove);

            #line default
            #line hidden

            #line 471 "..\..\MainWindow.xaml"
            this.PULSE_ColorControl.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.PULSE_ColorControl_PreviewMouseLeftButtonUp);

            #line default
            #line hidden
            return;
            case 205:
            this.PULSE_R = ((System.Windows.Controls.TextBox)(target));
            return;
            case 206:
            this.PULSE_G = ((System.Windows.Controls.TextBox)(target));
            return;
            case 207:
            this.PULSE_B = ((System.Windows.Controls.TextBox)(target));
            return;
            case 208:
            this.PULSE_RGB = ((System.Windows.Controls.TextBox)(target));
            return;
            case 209:
            this.SUPPORT = ((System.Windows.Controls.Grid)(target));
            return;
            case 210:
            this.FB = ((System.Windows.Controls.Button)(target));
            
            #line 495 "..\..\MainWindow.xaml"
            this.FB.Click += new System.Windows.RoutedEventHandler(this.CU_Click);

            #line default
            #line hidden
            return;
            case 211:
            this.Download = ((System.Windows.Controls.Button)(target));
            
            #line 499 "..\..\MainWindow.xaml"
            this.Download.Click += new System.Windows.RoutedEventHandler(this.CU_Click);

            #line default
            #line hidden
            return;
            case 212:
            this.CU = ((System.Windows.Controls.Button)(target));
            
            #line 503 "..\..\MainWindow.xaml"
            this.CU.Click += new System.Windows.RoutedEventHandler(this.CU_Click);

            #line default
            #line hidden
            return;
            case 213:
            this.T_1 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 509 "..\..\MainWindow.xaml"
            this.T_1.Checked += new System.Windows.RoutedEventHandler(this.RadioButton_Checked);

            #line default
            #line hidden
            return;
            case 214:
            this.T_2 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 511 "..\..\MainWindow.xaml"
            this.T_2.Checked += new System.Windows.RoutedEventHandler(this.RadioButton_Checked);

            #line default
            #line hidden
            return;
            case 215:
            this.T_3 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 513 "..\..\MainWindow.xaml"
            this.T_3.Checked += new System.Windows.RoutedEventHandler(this.RadioButton_Checked);

            #line default
            #line hidden
            return;
            case 216:
            this.T_4 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 515 "..\..\MainWindow.xaml"
            this.T_4.Checked += new System.Windows.RoutedEventHandler(this.RadioButton_Checked);

            #line default
            #line hidden
            return;
            case 217:
            this.Profile_B = ((System.Windows.Controls.Button)(target));
            
            #line 528 "..\..\MainWindow.xaml"
            this.Profile_B.Click += new System.Windows.RoutedEventHandler(this.Profile_B_Click);

            #line default
            #line hidden
            return;
            case 218:
            this.ProfileList = ((System.Windows.Controls.Grid)(target));
            
            #line 535 "..\..\MainWindow.xaml"
            this.ProfileList.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.ProfileList_MouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 219:
            
            #line 540 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Grid_MouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 220:
            this.ProfileNew = ((System.Windows.Controls.Button)(target));
            
            #line 547 "..\..\MainWindow.xaml"
            this.ProfileNew.Click += new System.Windows.RoutedEventHandler(this.ProfileNew_Click);

            #line default
            #line hidden
            return;
            case 221:
            
            #line 557 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ImportProfile);

            #line default
            #line hidden
            return;
            case 222:
            this.ProfileList_W = ((System.Windows.Controls.WrapPanel)(target));
            return;
            case 223:
            this.abc = ((System.Windows.Controls.TextBox)(target));
            return;
            case 224:
            
            #line 642 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Profile_List_Close);

            #line default
            #line hidden
            return;
            case 225:
            
            #line 619 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Grid)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Grid_MouseLeftButtonDown);

            #line default
            #line hidden
            return;
            case 226:
            this.Profile1 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 623 "..\..\MainWindow.xaml"
            this.Profile1.Click += new System.Windows.RoutedEventHandler(this.Profile0_Click);

            #line default
            #line hidden
            return;
            case 227:
            this.Profile0 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 625 "..\..\MainWindow.xaml"
            this.Profile0.Click += new System.Windows.RoutedEventHandler(this.Profile0_Click);

            #line default
            #line hidden
            return;
            case 228:
            this.Profile2 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 627 "..\..\MainWindow.xaml"
            this.Profile2.Click += new System.Windows.RoutedEventHandler(this.Profile0_Click);

            #line default
            #line hidden
            return;
            case 229:
            this.Profile3 = ((System.Windows.Controls.RadioButton)(target));
            
            #line 629 "..\..\MainWindow.xaml"
            this.Profile3.Click += new System.Windows.RoutedEventHandler(this.Profile0_Click);

            #line default
            #line hidden
            return;
            case 230:
            this.ProfileListAPPLY = ((System.Windows.Controls.Button)(target));

            #line 633 "..\..\MainWindow.xaml"
            this.ProfileListAPPLY.Click += new System.Windows.RoutedEventHandler(this.APPLY_Button);

            #line default
            #line hidden
            return;
            case 231:
            this.ProfileListClear = ((System.Windows.Controls.Button)(target));

            #line 635 "..\..\MainWindow.xaml"
            this.ProfileListClear.Click += new System.Windows.RoutedEventHandler(this.RESET);

            #line default
            #line hidden
            return;
            case 232:
            this.CUSTOM_RECORD = ((System.Windows.Controls.Grid)(target));
            return;
            case 233:
            this.CUS_OK = ((System.Windows.Controls.Button)(target));
            
            #line 651 "..\..\MainWindow.xaml"
            this.CUS_OK.Click += new System.Windows.RoutedEventHandler(this.CUS_OK_Click);

            #line default
            #line hidden
            return;
            case 234:
            this.CUC_CANCEL = ((System.Windows.Controls.Button)(target));
            
            #line 652 "..\..\MainWindow.xaml"
            this.CUC_CANCEL.Click += new System.Windows.RoutedEventHandler(this.CUC_CANCEL_Click);

            #line default
            #line hidden
            return;
            case 235:
            this.TextABOUT = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 236:
            this.CUS_PIC_BG = ((System.Windows.Controls.Grid)(target));
            
            #line 660 "..\..\MainWindow.xaml"
            this.CUS_PIC_BG.MouseEnter += new System.Windows.Input.MouseEventHandler(this.CUS_PIC_BG_MouseEnter);

            #line default
            #line hidden

            #line 660 "..\..\MainWindow.xaml"
            this.CUS_PIC_BG.MouseLeave += new System.Windows.Input.MouseEventHandler(this.CUS_PIC_BG_MouseLeave);

            #line default
            #line hidden

            #line 660 "..\..\MainWindow.xaml"
            this.CUS_PIC_BG.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.CUS_PIC_BG_MouseDown);

            #line default
            #line hidden
            return;
            case 237:
            this.CUS_PIC_DELETE = ((System.Windows.Controls.Button)(target));
            
            #line 702 "..\..\MainWindow.xaml"
            this.CUS_PIC_DELETE.Click += new System.Windows.RoutedEventHandler(this.CUS_PIC_DELETE_Click);

            #line default
            #line hidden
            return;
            case 238:
            this.MacroName = ((System.Windows.Controls.TextBox)(target));
            
            #line 678 "..\..\MainWindow.xaml"
            this.MacroName.MouseEnter += new System.Windows.Input.MouseEventHandler(this.MacroName_MouseEnter);

            #line default
            #line hidden

            #line 678 "..\..\MainWindow.xaml"
            this.MacroName.MouseLeave += new System.Windows.Input.MouseEventHandler(this.MacroName_MouseLeave);

            #line default
            #line hidden
            return;
            case 239:
            this.Recordtime = ((System.Windows.Controls.CheckBox)(target));
            
            #line 692 "..\..\MainWindow.xaml"
            this.Recordtime.Checked += new System.Windows.RoutedEventHandler(this.Recordtime_Checked);

            #line default
            #line hidden

            #line 692 "..\..\MainWindow.xaml"
            this.Recordtime.Unchecked += new System.Windows.RoutedEventHandler(this.Recordtime_Unchecked);

            #line default
            #line hidden

            #line 692 "..\..\MainWindow.xaml"
            this.Recordtime.MouseEnter += new System.Windows.Input.MouseEventHandler(this.Recordtime_MouseEnter);

            #line default
            #line hidden

            #line 692 "..\..\MainWindow.xaml"
            this.Recordtime.MouseLeave += new System.Windows.Input.MouseEventHandler(this.Recordtime_MouseLeave);

            #line default
            #line hidden
            return;
            case 240:
            this.CUS_Grid = ((System.Windows.Controls.Grid)(target));
            
            #line 736 "..\..\MainWindow.xaml"
            this.CUS_Grid.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.CUS_Grid_MouseDown);

            #line default
            #line hidden

            #line 736 "..\..\MainWindow.xaml"
            this.CUS_Grid.KeyDown += new System.Windows.Input.KeyEventHandler(this.CUS_Grid_KeyDown);

            #line default
            #line hidden

            #line 736 "..\..\MainWindow.xaml"
            this.CUS_Grid.MouseEnter += new System.Windows.Input.MouseEventHandler(this.CUS_Grid_MouseEnter);

            #line default
            #line hidden

            #line 736 "..\..\MainWindow.xaml"
            this.CUS_Grid.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.CUS_Grid_PreviewKeyDown);

            #line default
            #line hidden

            #line 736 "..\..\MainWindow.xaml"
            this.CUS_Grid.MouseLeave += new System.Windows.Input.MouseEventHandler(this.CUS_Grid_MouseLeave);

            #line default
            #line hidden
            return;
            case 241:
            this.mouse_CUS = ((System.Windows.Controls.Label)(target));
            
            #line 738 "..\..\MainWindow.xaml"
            this.mouse_CUS.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.mouse_CUS_MouseDown);

            #line default
            #line hidden

            #line 738 "..\..\MainWindow.xaml"
            this.mouse_CUS.KeyDown += new System.Windows.Input.KeyEventHandler(this.mouse_CUS_KeyDown);

            #line default
            #line hidden

            #line 738 "..\..\MainWindow.xaml"
            this.mouse_CUS.MouseEnter += new System.Windows.Input.MouseEventHandler(this.mouse_CUS_MouseEnter_1);

            #line default
            #line hidden

            #line 738 "..\..\MainWindow.xaml"
            this.mouse_CUS.MouseLeave += new System.Windows.Input.MouseEventHandler(this.mouse_CUS_MouseLeave);

            #line default
            #line hidden
            return;
            case 242:
            this.CUS_SCROLL = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 243:
            this.CUS_PANEL = ((System.Windows.Controls.WrapPanel)(target));
            return;
            case 244:
            this.ClearCUS = ((System.Windows.Controls.Button)(target));
            
            #line 744 "..\..\MainWindow.xaml"
            this.ClearCUS.Click += new System.Windows.RoutedEventHandler(this.ClearCUS_Click);

            #line default
            #line hidden

            #line 744 "..\..\MainWindow.xaml"
            this.ClearCUS.MouseEnter += new System.Windows.Input.MouseEventHandler(this.ClearCUS_MouseEnter);

            #line default
            #line hidden

            #line 744 "..\..\MainWindow.xaml"
            this.ClearCUS.MouseLeave += new System.Windows.Input.MouseEventHandler(this.ClearCUS_MouseLeave);

            #line default
            #line hidden
            return;
            case 245:
            this.PMODE = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 246:
            this.Time_EDIT_G = ((System.Windows.Controls.Grid)(target));
            return;
            case 247:
            this.Time_APLY = ((System.Windows.Controls.Button)(target));
            
            #line 765 "..\..\MainWindow.xaml"
            this.Time_APLY.Click += new System.Windows.RoutedEventHandler(this.Time_APLY_Click);

            #line default
            #line hidden
            return;
            case 248:
            this.Time_APLY_ALL = ((System.Windows.Controls.Button)(target));
            
            #line 766 "..\..\MainWindow.xaml"
            this.Time_APLY_ALL.Click += new System.Windows.RoutedEventHandler(this.Time_APLY_ALL_Click);

            #line default
            #line hidden
            return;
            case 249:
            this.Time_CANCEL = ((System.Windows.Controls.Button)(target));
            
            #line 767 "..\..\MainWindow.xaml"
            this.Time_CANCEL.Click += new System.Windows.RoutedEventHandler(this.Time_CANCEL_Click);

            #line default
            #line hidden
            return;
            case 250:
            this.TimeDelaySlider = ((System.Windows.Controls.Slider)(target));
            
            #line 783 "..\..\MainWindow.xaml"
            this.TimeDelaySlider.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.TimeDelaySlider_ValueChanged);

            #line default
            #line hidden
            return;
            case 251:
            
            #line 797 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 252:
            
            #line 806 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 253:
            
            #line 814 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 254:
            
            #line 822 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 255:
            
            #line 830 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 256:
            
            #line 838 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 257:
            
            #line 846 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 258:
            
            #line 854 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 259:
            
            #line 863 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 260:
            
            #line 871 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 261:
            
            #line 879 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EditTimeButton_Click);

            #line default
            #line hidden
            return;
            case 262:
            this.TimeEdit_TextBox = ((System.Windows.Controls.TextBox)(target));
            
            #line 887 "..\..\MainWindow.xaml"
            this.TimeEdit_TextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.TimeEdit_TextBox_TextChanged);

            #line default
            #line hidden
            return;
            case 263:
            this.WarngingDialog = ((System.Windows.Controls.Grid)(target));
            return;
            case 264:
            this.Dialog1 = ((System.Windows.Controls.Grid)(target));
            return;
            case 265:
            
            #line 903 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.WarningDialog1_Button);

            #line default
            #line hidden
            return;
            case 266:
            this.WarningDialog1Text = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 267:
            this.Dialog2 = ((System.Windows.Controls.Grid)(target));
            return;
            case 268:
            
            #line 913 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.RESET_ALL_SETTING);

            #line default
            #line hidden
            return;
            case 269:
            
            #line 914 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.WarningDialog1_Button);

            #line default
            #line hidden
            return;
            case 270:
            this.WarningDialog2Text = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 271:
            this.LanguageCom = ((System.Windows.Controls.ComboBox)(target));
            
            #line 930 "..\..\MainWindow.xaml"
            this.LanguageCom.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.LanguageCom_SelectionChanged);

            #line default
            #line hidden
            return;
            case 272:
            this.Mini = ((System.Windows.Controls.Button)(target));
            
            #line 954 "..\..\MainWindow.xaml"
            this.Mini.Click += new System.Windows.RoutedEventHandler(this.Mini_Click);

            #line default
            #line hidden
            return;
            case 273:
            this.CloseB = ((System.Windows.Controls.Button)(target));
            
            #line 955 "..\..\MainWindow.xaml"
            this.CloseB.Click += new System.Windows.RoutedEventHandler(this.Close_Click);

            #line default
            #line hidden
            return;
            case 274:
            this.NoDevice = ((System.Windows.Controls.Grid)(target));
            
            #line 957 "..\..\MainWindow.xaml"
            this.NoDevice.IsVisibleChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.NoDevice_IsVisibleChanged);

            #line default
            #line hidden
            return;
            case 275:
            this.Anime = ((System.Windows.Controls.Grid)(target));
            return;
            case 276:
            this.AnimeArea = ((System.Windows.Controls.Label)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
