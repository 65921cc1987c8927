/*
 * Shows ImageItem objects from Datainfos as a wrapping grid of thumbnails with captions, and
 * supports renaming the selected item in place. Each item is drawn by the nested CustomCanvas,
 * which also writes back where it placed the caption through the two-way NameRect binding.
 * Pressing F2 adds a CustomDisplay adorner holding a TextBox positioned over that caption
 * rectangle. Losing focus, Enter, Esc, scrolling, selection changes or clicks on scroll parts end
 * the edit through AdornerDispose, which lets CustomDisplay.Dispose decide whether to commit the
 * new name and raise NameChangeEvent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using sydetro.Type;
using System.Collections.ObjectModel;
using Color = System.Windows.Media.Color;
using Image = System.Windows.Controls.Image;
using System.Windows.Interop;

namespace sydetro.Wpf.Tool.UI
{
    public class ImageListBoxEx : ListBox
    {
        /// <summary>
        /// The list's ItemsSource, so adding or removing ImageItems here adds or removes
        /// thumbnails.
        /// </summary>
        public ObservableCollection<ImageItem> Datainfos = new ObservableCollection<ImageItem>();

        /// <summary>
        /// Raised only after a rename has passed CustomDisplay.Dispose's checks and itemInfo.Name
        /// has been changed.
        /// </summary>
        public Action<ImageItem> NameChangeEvent = null;

        /// <summary>
        /// True while a CustomDisplay edit box is attached, so AdornerCreate does not stack a
        /// second one and the end-edit triggers do nothing when no edit is open.
        /// </summary>
        private bool isEditMode = false;

        private void FireNameChangeEvent(ImageItem sitem)
        {
            NameChangeEvent?.Invoke(sitem);
        }

        public ImageListBoxEx()
        {
            AllowDrop = true;
            VirtualizingPanel.SetIsVirtualizing(this, true);
            VirtualizingPanel.SetVirtualizationMode(this, VirtualizationMode.Recycling);

            // Each item is drawn by a CustomCanvas bound to the ImageItem's Name, Width, Height,
            // ImagePath and ContextMenuEx.
            DataTemplate dt = new DataTemplate();
            FrameworkElementFactory fef = new FrameworkElementFactory(typeof(CustomCanvas));
            fef.SetBinding(CustomCanvas.TextProperty, new Binding("Name"));
            // TwoWay because CustomCanvas sets TextRect while rendering, and that value flows back
            // into NameRect, which CustomDisplay.ArrangeOverride reads to place the edit box.
            fef.SetBinding(CustomCanvas.TextRectProperty, new Binding("NameRect") { Mode = BindingMode.TwoWay });
            fef.SetBinding(CustomCanvas.WidthProperty, new Binding("Width"));
            fef.SetBinding(CustomCanvas.HeightProperty, new Binding("Height"));
            fef.SetBinding(CustomCanvas.ImagePathProperty, new Binding("ImagePath"));
            fef.SetBinding(CustomCanvas.ContextMenuExProperty, new Binding("ContextMenuEx"));
            dt.VisualTree = fef;
            ItemTemplate = dt;

            ItemsPanelTemplate ipt = new ItemsPanelTemplate();
            // A horizontal WrapPanel fills each row and then starts a new one; with the horizontal
            // scrollbar disabled in ImageListBox_Loaded, the rows wrap at the visible width.
            FrameworkElementFactory fp = new FrameworkElementFactory(typeof(WrapPanel));
            fp.SetValue(Panel.IsItemsHostProperty, true);
            fp.SetValue(WrapPanel.OrientationProperty, Orientation.Horizontal);
            ipt.VisualTree = fp;
            ItemsPanel = ipt;

            var style = new Style(typeof(ListBoxItem));
            // The setter copies the ItemMargin value current at construction (by default 7 to the
            // right and 22 below each item).
            style.Setters.Add(new Setter(MarginProperty, ItemMargin));
            style.Setters.Add(new Setter(BorderThicknessProperty, new Thickness(0, 0, 0, 0)));
            style.Setters.Add(new Setter(PaddingProperty, new Thickness(0, 0, 0, 0)));
            ItemContainerStyle = style;

            KeyboardNavigation.SetTabNavigation(this, KeyboardNavigationMode.Continue);
            SelectionMode = SelectionMode.Single;
            ItemsSource = Datainfos;
            Loaded += ImageListBox_Loaded;
        }

        private Thickness _ItemMargin = new Thickness(0, 0, 7, 22);
        public Thickness ItemMargin
        {
            get
            {
                return _ItemMargin;
            }
            set
            {
                _ItemMargin = value;
            }
        }


        /// <summary>
        /// The ScrollViewer exists only once the template is applied, so it is looked up on Loaded
        /// rather than in the constructor.
        /// </summary>
        void ImageListBox_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollViewer scview = (ScrollViewer)ixsaFen.Visual.FindTypeVisual(this, typeof(ScrollViewer));
            scview.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scview.ScrollChanged += Scview_ScrollChanged;
        }

        void Scview_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The edit box is arranged at the caption's position, so any scroll ends the edit
            // instead of leaving the box at a stale location.
            if (isEditMode)
                AdornerDispose(AdornerDisposeTypes.Ohter);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            // Matching on the runtime type name catches presses on scroll chrome, rectangles and
            // repeat buttons; these end an open edit and are not passed to the base ListBox.
            if (e.OriginalSource.GetType().Name == "ScrollChrome" ||
               e.OriginalSource.GetType().Name == "Rectangle" ||
               e.OriginalSource.GetType().Name == "RepeatButton")
            {
                if (isEditMode) AdornerDispose(AdornerDisposeTypes.Ohter);
            }
            else
                base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // With nothing selected, the key is not passed on to the base ListBox handling at all.
            if (SelectedItem == null) return;
            if (e.Key == Key.F2)
            {
                AdornerCreate();
            }
            base.OnKeyDown(e);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // The edit is closed before the base class updates the selection, so the rename is
            // judged against the item that was being edited.
            if (isEditMode) AdornerDispose(AdornerDisposeTypes.Ohter);
            base.OnSelectionChanged(e);
        }

        /// <summary>
        /// Opens the in-place editor only for a selected ImageItem whose isNameChange is true, and
        /// only when no edit is already open.
        /// </summary>
        public void AdornerCreate()
        {
            if (SelectedItem == null) return;
            ImageItem item = SelectedItem as ImageItem;
            if (item == null) return;
            if (item.isNameChange)
            {
                if (!isEditMode)
                {
                    isEditMode = true;
                    AdornerLayer alayer = AdornerLayer.GetAdornerLayer(this);
                    CustomDisplay CustomAdorner = new CustomDisplay(this, item, Datainfos);
                    // The adorner reports how it should end (Enter, Esc or focus loss), and this
                    // list removes it through AdornerDispose.
                    CustomAdorner.KeyboardExit = (AdornerDisposeTypes ex) => 
                    {
                        AdornerDispose(ex);
                    };
                    CustomAdorner.NameChangeEvent = (ImageItem changedItem) => 
                    {
                        FireNameChangeEvent(changedItem);
                    };
                    alayer.Add(CustomAdorner);
                }
            }
        }

        /// <summary>
        /// Removes every CustomDisplay adorner on this list, and each Dispose call decides from
        /// ExitType whether the typed name is committed. After Enter or Esc, keyboard focus goes
        /// back to the selected item's container so arrow keys and F2 keep working.
        /// </summary>
        public void AdornerDispose(AdornerDisposeTypes ExitType = AdornerDisposeTypes.Ohter)
        {
            if (isEditMode)
            {
                AdornerLayer alayer = AdornerLayer.GetAdornerLayer(this);
                Adorner[] adornerarr = alayer.GetAdorners(this);
                // When the adorner layer returns no adorners, the method returns here before
                // isEditMode is reset.
                if (adornerarr == null) return;
                for (int i = 0; i < adornerarr.Length; i++)
                {
                    // Other adorners on the same layer are left in place.
                    if (!(adornerarr[i] is CustomDisplay))
                        continue;
                    CustomDisplay CustomAdorner = (CustomDisplay)adornerarr[i];
                    CustomAdorner.Dispose(ExitType);
                    alayer.Remove(CustomAdorner);
                }
                if (ExitType == AdornerDisposeTypes.KeyEsc || ExitType == AdornerDisposeTypes.KeyEnter)
                {
                    DependencyObject scope = FocusManager.GetFocusScope(this);
                    FocusManager.SetFocusedElement(scope, this);
                    ListBoxItem lbi = (ListBoxItem)(this.ItemContainerGenerator.ContainerFromItem(this.SelectedItem));
                    lbi.Focus();
                }
            }

            isEditMode = false;
        }

        /// <summary>
        /// Draws one item directly in OnRender: the image fills the area above a 26-unit caption
        /// strip, and the caption is centred in that strip or, when too wide, cut off and followed
        /// by three dots.
        /// </summary>
        private class CustomCanvas : FrameworkElement
        {
            private readonly double FontAreaHeight = 26;
            private readonly Thickness ImageMargin = new Thickness(0, 0, 0, 0);
            private readonly Thickness TextMargin = new Thickness(5, 3, 5, 3);
            private readonly Vector Offset = new Vector(0, 0);

            public CustomCanvas()
            {
                SnapsToDevicePixels = true;
                // WPF raises ToolTipOpening only when a tooltip is set, so an empty string is set
                // here and OnToolTipOpening fills in the real Text.
                this.ToolTip = "";
            }
            public string Text
            {
                get { return (string)GetValue(TextProperty); }
                set { SetValue(TextProperty, value); }
            }

            public Rect TextRect
            {
                get { return (Rect)GetValue(TextRectProperty); }
                set { SetValue(TextRectProperty, value); }
            }

            public string ImagePath
            {
                get { return (string)GetValue(ImagePathProperty); }
                set { SetValue(ImagePathProperty, value); }
            }

            public ContextMenu ContextMenuEx
            {
                get { return (ContextMenu)GetValue(ContextMenuExProperty); }
                set { SetValue(ContextMenuExProperty, value); }
            }
            /// <summary>
            /// Forwards the bound menu to the element's own ContextMenu, since the binding targets
            /// ContextMenuEx.
            /// </summary>
            private static void ContextMenuExRefreshCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                var c = d as CustomCanvas;
                c.ContextMenu = (ContextMenu)e.NewValue;
            }

            /// <summary>
            /// Text and ImagePath changes only redraw; size changes come through the bound Width
            /// and Height.
            /// </summary>
            private static void RefreshCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                var c = d as CustomCanvas;
                c.InvalidateVisual();
            }

            protected override void OnRender(DrawingContext dc)
            {
                double cx = ActualWidth;
                double cy = ActualHeight;
                bool isGlyph = true;

                GlyphRunExtendInfo gle = null;
                FormattedText ft = null;

                if (isGlyph)
                {
                    gle = new GlyphRunExtendInfo(Text, new Typeface(new FontFamily("Malgun Gothic Semilight"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal), 12, 100);
                }
                else
                {
                    ft = new FormattedText(
                    Text,
                    CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Malgun Gothic Semilight"),
                    12,
                    Brushes.Black);
                }



                double width = 0;
                double height = 0;
                if (isGlyph)
                {
                    width = gle.FontWidth;
                    height = gle.FontHeight;
                }
                else
                {
                    width = ft.Width;
                    height = ft.Height;
                }
                Point StartPt = new Point(ImageMargin.Left, ImageMargin.Top);
                // The image area is the full width and everything above the caption strip. For
                // example, a 100 by 126 item gives an image rect from (0,0) to (100,100).
                Point EndPt = new Point(cx - ImageMargin.Right, cy - FontAreaHeight - ImageMargin.Bottom);
                Rect rcRect = new Rect(StartPt, EndPt);
                rcRect.Offset(Offset);
         
                if (iasm.File.FileExist(ImagePath, true))
                {
                    string ext = iasm.File.GetFileExtension(ImagePath, true).ToTrimLower();

                    // EMF and WMF files are converted by ixsaFen.Picture.EMFToBitmapSource and
                    // stretched to the whole image rect without aspect correction.
                    if (ext.Contains("emf") || ext.Contains("wmf"))
                    {
                        BitmapSource bmp = ixsaFen.Picture.EMFToBitmapSource(ImagePath);
                        dc.DrawImage(bmp, rcRect);
                    }
                    else
                    {
                        BitmapImage bmp = new BitmapImage();
                        bmp.BeginInit();
                        // OnLoad reads the whole file into memory at EndInit, so the file is not
                        // kept open. Freezing lets the decoded bitmap be shared without further
                        // change notifications.
                        bmp.CacheOption = BitmapCacheOption.OnLoad;
                        bmp.CreateOptions = BitmapCreateOptions.DelayCreation;
                        bmp.UriSource = new Uri(ImagePath);
                        bmp.EndInit();

                    
                        if (bmp.CanFreeze) bmp.Freeze();
                        // Letterboxes the image inside rcRect. For a 200 by 100 image in a 100 by
                        // 100 rect, ratio is 0.5, height becomes 50 and Y moves down 25, so the
                        // image is drawn at (0,25) with size 100 by 50. A square image is drawn at
                        // the full rect.
                        if(bmp.Width > bmp.Height)
                        {
                            double ratio = bmp.Height / bmp.Width;
                            double Height = (rcRect.Height * ratio);
                            double Divide = (rcRect.Height - Height) / 2;
                            rcRect.Y += Divide;
                            rcRect.Height = Height;
                        }
                        else if(bmp.Width < bmp.Height)
                        {
                            double ratio = bmp.Width / bmp.Height;
                            double Width = (rcRect.Width * ratio);
                            double Divide = (rcRect.Width - Width) / 2;
                            rcRect.X += Divide;
                            rcRect.Width = Width;
                        }
                        dc.DrawImage(bmp, rcRect);
                    }
                }

                // The caption box spans the width minus 5 on each side and is vertically centred
                // in the strip. With cy 126 and a text height of 16, Y is 100 + (26 - 16) / 2 =
                // 105 and the width is cx - 10.
                Rect FontRect = new Rect(
                 TextMargin.Left,
                 cy - FontAreaHeight + (FontAreaHeight - height) / 2,
                 cx - TextMargin.Left - TextMargin.Right,
                 height);
                FontRect.Offset(Offset);
                // Stored so the two-way binding can hand the caption position to CustomDisplay for
                // placing the edit box.
                TextRect = FontRect;

                // When the text is wider than the caption box, drawing is clipped 10 units short
                // of its right edge to leave room for the dots drawn afterwards.
                bool isClipping = width > TextRect.Width;
                if (isClipping)
                {
                    Rect rc = new Rect(TextRect.X, TextRect.Y, TextRect.Width - 10, TextRect.Height);
                    dc.PushClip(new RectangleGeometry(rc));
                }

                double px = 0;
                double py = 0;
                if (isClipping)
                {
                    px = TextRect.X;
                }
                else
                {
                    // Centres narrow text. With a box at X 5 and width 90 and text 40 wide, px is
                    // 5 + 45 - 20 = 30. Clipped text starts at the box's left edge instead.
                    px = TextRect.X + TextRect.Width / 2 - (width / 2);
                }
                py = TextRect.Y + TextRect.Height / 2 - (height / 2);

                if (isGlyph)
                {
                    dc.DrawText(gle,
                     Brushes.Black,
                    new Point(px, py), true); 
                }
                else
                {
                    dc.DrawText(ft, new Point(px, py));
                }


                if (isClipping) dc.Pop();

                if (isClipping)
                {
                    // Three 1-unit dots stand for the cut-off text. With a box width of 90 they
                    // sit at X 83, 86 and 89, 3 units above the box bottom.
                    dc.DrawEllipse(Brushes.Black, null, new Point(TextRect.Width - 7, TextRect.Bottom - 3), 1.0, 1.0);
                    dc.DrawEllipse(Brushes.Black, null, new Point(TextRect.Width - 4, TextRect.Bottom - 3), 1.0, 1.0);
                    dc.DrawEllipse(Brushes.Black, null, new Point(TextRect.Width - 1, TextRect.Bottom - 3), 1.0, 1.0);
                }

                base.OnRender(dc);
            }
            /// <summary>
            /// The full caption is shown as the tooltip, so the name can be read even when it is
            /// clipped.
            /// </summary>
            protected override void OnToolTipOpening(ToolTipEventArgs e)
            {
                ToolTip = Text;

                base.OnToolTipOpening(e);
            }
            public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(CustomCanvas), new PropertyMetadata("", RefreshCallback));
            /// <summary>
            /// TextRect has no change callback, so writing it during OnRender does not schedule
            /// another render.
            /// </summary>
            public static readonly DependencyProperty TextRectProperty = DependencyProperty.Register("TextRect", typeof(Rect), typeof(CustomCanvas), new PropertyMetadata());
            public static readonly DependencyProperty ImagePathProperty = DependencyProperty.Register("ImagePath", typeof(string), typeof(CustomCanvas), new PropertyMetadata("", RefreshCallback));
            public static readonly DependencyProperty ContextMenuExProperty = DependencyProperty.Register("ContextMenuEx", typeof(ContextMenu), typeof(CustomCanvas), new PropertyMetadata(null, ContextMenuExRefreshCallback));
        }

        

        /// <summary>
        /// Tells CustomDisplay.Dispose how an edit ended. Only KeyEsc discards the typed text, and
        /// only KeyEsc and KeyEnter move focus back to the list item.
        /// </summary>
        public enum AdornerDisposeTypes
        {
            KeyEsc,
            KeyEnter,
            MouseDown,
            Ohter
        }
        /// <summary>
        /// An adorner hosting a single TextBox over the caption of itemInfo. It raises KeyboardExit
        /// to ask its owner to close it, and it applies or rejects the rename when the owner calls
        /// Dispose.
        /// </summary>
        public class CustomDisplay : Adorner
        {
         

            /// <summary>
            /// Holds the TextBox as the adorner's only visual child, so it is rendered and
            /// hit-tested through VisualChildrenCount and GetVisualChild.
            /// </summary>
            private VisualCollection visualChildren;
            private TextBox EditText;
            private ImageItem itemInfo;
            private ObservableCollection<ImageItem> Datainfos;
            /// <summary>
            /// Set by ImageListBoxEx to its AdornerDispose, so ending the edit always goes through
            /// the owner's cleanup.
            /// </summary>
            public Action<AdornerDisposeTypes> KeyboardExit;

            private void FireNameChangeEvent(ImageItem sitem)
            {
                if (NameChangeEvent != null)
                {
                    NameChangeEvent(sitem);
                }
            }

            protected override int VisualChildrenCount
            {
                get
                {
                    return visualChildren.Count;
                }
            }

            protected override Visual GetVisualChild(int index)
            {
                return visualChildren[index];
            }

            public Action<ImageItem> NameChangeEvent = null;

            /// <summary>
            /// The TextBox starts with the current name; Datainfos is kept so Dispose can reject a
            /// name already used by another item.
            /// </summary>
            public CustomDisplay(UIElement adornedElement, ImageItem m_sitem, ObservableCollection<ImageItem> m_Datainfos)
                : base(adornedElement)
            {
                visualChildren = new VisualCollection(this);
                itemInfo = m_sitem;
                Datainfos = m_Datainfos;
                EditText = new TextBox();
                EditText.Text = itemInfo.Name;
                EditText.Background = Brushes.White;
                EditText.TextAlignment = TextAlignment.Center;
                EditText.TextWrapping = TextWrapping.Wrap;
                EditText.KeyDown += EditText_KeyDown;
                EditText.IsKeyboardFocusedChanged += EditText_IsKeyboardFocusedChanged;
                visualChildren.Add(EditText);
            }

            private void EditText_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
            {
                // Losing keyboard focus (clicking elsewhere or tabbing away) ends the edit as
                // Ohter, which still commits a valid name.
                if (!((bool)e.NewValue))
                {
                    KeyboardExit(AdornerDisposeTypes.Ohter);
                }
            }

            void EditText_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.Key == Key.Return)
                {
                    if (KeyboardExit != null)
                    {
                        KeyboardExit(AdornerDisposeTypes.KeyEnter);
                    }
                }
                else if (e.Key == Key.Escape)
                {
                    if (KeyboardExit != null)
                    {
                        KeyboardExit(AdornerDisposeTypes.KeyEsc);
                    }
                }
            }

            /// <summary>
            /// Focus and select-all are applied only on the first arrange; later arranges would
            /// otherwise reselect the text while the user types.
            /// </summary>
            private bool isFirstChange = true;

            /// <summary>
            /// Commit rules: Esc or an empty text keeps the old name, and a change only in letter
            /// case is ignored. Names containing any of the characters rejected by
            /// ContainsSpecialCharacters are refused. With more than one item, a name matching
            /// another item's name ignoring case is also refused. For example, with items "A" and
            /// "B", renaming "A" to "b" is refused, and renaming it to "c" is applied.
            /// </summary>
            public void Dispose(AdornerDisposeTypes ExitType = AdornerDisposeTypes.Ohter)
            {
                if (ExitType == AdornerDisposeTypes.KeyEsc)
                {

                }
                else
                {
                    if (EditText.Text.IsNullOrEmpty())
                    {

                    }
                    else
                    {
                        // A single item has no other name it could clash with, so the duplicate
                        // scan is skipped.
                        if (Datainfos.Count == 1)
                        {
                            if (itemInfo.Name.ToLower() != EditText.Text.ToLower() && !ContainsSpecialCharacters(EditText.Text))
                            {
                                itemInfo.Name = EditText.Text;
                                FireNameChangeEvent(itemInfo);
                            }
                        }
                        else
                        {
                            if (itemInfo.Name.ToLower() != EditText.Text.ToLower() && !ContainsSpecialCharacters(EditText.Text))
                            {
                                bool isContains = false;
                                foreach (ImageItem item in Datainfos)
                                {
                                    // The edited item is skipped so that its own current name does
                                    // not count as a clash.
                                    if (item.Equals(itemInfo))
                                    {
                                        continue;
                                    }
                                    if (item.Name.ToLower() == EditText.Text.ToLower())
                                    {
                                        isContains = true;
                                        break;
                                    }
                                }


                                if (!isContains)
                                {
                                    itemInfo.Name = EditText.Text;
                                    FireNameChangeEvent(itemInfo);
                                }
                            }
                        }
                    }
                }
                // References are dropped once the decision is made, and the item is marked as no
                // longer in name-edit state.
                EditText = null;
                if(itemInfo != null) itemInfo.isNameStateEdit = false;
                itemInfo = null;
            }

            private bool ContainsSpecialCharacters(string input)
            {
                // Matches a backslash, slash, colon, asterisk, question mark, double quote,
                // less-than, greater-than or vertical bar anywhere in the input.
                string pattern = "[\\\\\\/:*?\"<>|]";
                Regex regex = new Regex(pattern);
                return regex.IsMatch(input);
            }

            /// <summary>
            /// Places the TextBox over the item's caption using the NameRect that CustomCanvas
            /// stored while rendering, widening it when the typed text is longer than the caption
            /// box.
            /// </summary>
            protected override Size ArrangeOverride(Size finalSize)
            {
                ListBoxItem lbi = (ListBoxItem)((AdornedElement as ListBox).ItemContainerGenerator.ContainerFromItem(itemInfo));
                // This gives the list box origin in the item container's coordinates; its absolute
                // value is used as the item's offset inside the list box before NameRect's
                // position is added.
                Point p = AdornedElement.TranslatePoint(new Point(0, 0), lbi);
                FormattedText ft = new FormattedText(
                        EditText.Text,
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        new Typeface(EditText.FontFamily, EditText.FontStyle, EditText.FontWeight, EditText.FontStretch),
                        EditText.FontSize,
                        Brushes.Black);



                double wid = 0;
                double hei = itemInfo.NameRect.Height + 5;
                // The box grows to fit the text. With a text width of 120 and a NameRect width of
                // 90, the width is 126; otherwise it is 92. Its height is NameRect.Height plus 5.
                if (ft.Width > itemInfo.NameRect.Width)
                {
                    wid = ft.Width + 4 + 2;
                }
                else
                {
                    wid = itemInfo.NameRect.Width + 2;
                }




                EditText.Arrange(new Rect(Math.Abs(p.X) + itemInfo.NameRect.X - 1, Math.Abs(p.Y) + itemInfo.NameRect.Y, wid, hei));
                if (isFirstChange)
                {
                    FocusManager.SetFocusedElement(this.AdornedElement, EditText);
                    Keyboard.Focus(EditText);
                    EditText.SelectAll();
                }
                if (isFirstChange) isFirstChange = false;

                return base.ArrangeOverride(finalSize);
            }
        }
    }
}
