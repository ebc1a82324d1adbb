/*
 * A detail page for a board post: a rich text editor whose content follows the selected post of an
 * imported list view model, plus toolbar handlers that format, clip and insert into the current
 * selection. Composition in the constructor supplies the view model, which becomes the data
 * context, and its BoardListData change events reload the editor whenever CurrentData changes.
 * Formatting handlers act only on a non-empty selection, and the working handlers return focus to
 * the editor afterwards.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using SL5_BOARD.ViewModels;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace SL5_BOARD.Views
{
    public partial class BoardListDetailView : UserControl
    {
        /// <summary>
        /// Reads back through DataContext, so it reflects whatever the page is bound to; assigning
        /// it also subscribes to the data's change events.
        /// </summary>
        [Import(typeof(BoardListViewModel))]
        public BoardListViewModel BoardListVM
        {
            get
            {
                return this.DataContext as BoardListViewModel;
            }
            set 
            {
                this.DataContext = value;
                value.BoardListData.PropertyChanged += new PropertyChangedEventHandler(BoardListData_PropertyChanged);
            }
        }

        private void BoardListData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // LIST_CONTENT holds the post body as XAML and loads straight into the editor. A
                // post without a body clears the editor, while a null selection leaves the old
                // content shown.
                case "CurrentData":
                    if (BoardListVM.BoardListData.CurrentData != null)
                    {
                        if (BoardListVM.BoardListData.CurrentData.LIST_CONTENT != null)
                            rtb.Xaml = BoardListVM.BoardListData.CurrentData.LIST_CONTENT;
                        else
                            rtb.Blocks.Clear();
                    }
                    break;
            }
        }

        public BoardListDetailView()
        {
            InitializeComponent();
            // InitializeComponent runs first so rtb exists before the imported view model is bound
            // and its change events can reach the editor.
            CompositionInitializer.SatisfyImports(this);
        }

        /// <summary>
        /// Toolbar controls take focus when clicked; giving it back lets the user keep typing at
        /// the same selection.
        /// </summary>
        private void ReturnFocus()
        {
            if (rtb != null)
                this.rtb.Focus();
        }

        #region 편집기능 버튼 
        private void btnPaste_Click(object sender, RoutedEventArgs e)
        {
            // Replaces the selection with the clipboard's plain text, or inserts it at the caret
            // when nothing is selected.
            rtb.Selection.Text = Clipboard.GetText();
            ReturnFocus();
        }

        private void btnCut_Click(object sender, RoutedEventArgs e)
        {
            // Cut is a copy followed by clearing the selected text, and only plain text reaches
            // the clipboard.
            Clipboard.SetText(rtb.Selection.Text);
            rtb.Selection.Text = "";
            ReturnFocus();
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(rtb.Selection.Text);
            ReturnFocus();
        }

        private void cmbFonts_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // rtb is null until InitializeComponent assigns it, so selection events raised while
            // the combo is being built are ignored. The item's Tag holds the font family name.
            if (rtb != null && rtb.Selection.Text.Length > 0)
            {
                rtb.Selection.ApplyPropertyValue(
                    Inline.FontFamilyProperty,
                        new FontFamily(
                            ( (cmbFonts.SelectedItem as ComboBoxItem).Tag).ToString()));
            }
            ReturnFocus();
        }

        private void cmbFontSizes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (rtb != null && rtb.Selection.Text.Length > 0)
            {

                // The item's Tag holds the size as a number string, so "14" gives 14.0.
                rtb.Selection.ApplyPropertyValue(
                    Inline.FontSizeProperty,
                        double.Parse(
                            ( (cmbFontSizes.SelectedItem as ComboBoxItem).Tag).ToString()));
            }
            ReturnFocus();
        }
        private void btnBold_Click(object sender, RoutedEventArgs e)
        {
            if (rtb != null && rtb.Selection.Text.Length > 0)
            {
                // Only a selection that is uniformly normal weight becomes bold. A bold selection,
                // or any GetPropertyValue result that is not a FontWeight, falls to the else
                // branch and resets to normal.
                if (rtb.Selection.GetPropertyValue(Inline.FontWeightProperty) is FontWeight
                    && (FontWeight)rtb.Selection.GetPropertyValue(Inline.FontWeightProperty) == FontWeights.Normal)
                    rtb.Selection.ApplyPropertyValue(
                        Inline.FontWeightProperty,
                            FontWeights.Bold);
                else
                    rtb.Selection.ApplyPropertyValue(
                        Inline.FontWeightProperty,
                            FontWeights.Normal);

            }
            ReturnFocus();
        }

        private void btnItalic_Click(object sender, RoutedEventArgs e)
        {
            if (rtb != null && rtb.Selection.Text.Length > 0)
            {
                // The same toggle as bold: normal becomes italic, and anything else becomes
                // normal.
                if (rtb.Selection.GetPropertyValue(Inline.FontStyleProperty) is FontStyle
                    && (FontStyle)rtb.Selection.GetPropertyValue(Inline.FontStyleProperty) == FontStyles.Normal)
                    rtb.Selection.ApplyPropertyValue(
                        Inline.FontStyleProperty,
                            FontStyles.Italic);
                else
                    rtb.Selection.ApplyPropertyValue(
                        Inline.FontStyleProperty,
                            FontStyles.Normal);

            }
            ReturnFocus();
        }

        private void btnUnderline_Click(object sender, RoutedEventArgs e)
        {
            if (rtb != null && rtb.Selection.Text.Length > 0)
            {
                // A null decoration value means plain text and gets underlined. Any other value
                // removes decorations, so a partly underlined selection is cleared first.
                if (rtb.Selection.GetPropertyValue(Inline.TextDecorationsProperty) == null)
                    rtb.Selection.ApplyPropertyValue(
                        Inline.TextDecorationsProperty, TextDecorations.Underline);
                else
                    rtb.Selection.ApplyPropertyValue(
                        Inline.TextDecorationsProperty, null);
            }
            ReturnFocus();
        }

        private void cmbFontColors_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (rtb != null && rtb.Selection.Text.Length > 0)
            {
                // The Tag holds eight hex digits read in pairs as alpha, red, green and blue; for
                // example "FF0000FF" is an opaque blue.
                string colorData = (((cmbFontColors.SelectedItem as ComboBoxItem).Tag).ToString());
                SolidColorBrush brush = new SolidColorBrush(Color.FromArgb(
                    byte.Parse(colorData.Substring(0, 2), System.Globalization.NumberStyles.HexNumber),
                    byte.Parse(colorData.Substring(2, 2), System.Globalization.NumberStyles.HexNumber),
                    byte.Parse(colorData.Substring(4, 2), System.Globalization.NumberStyles.HexNumber),
                    byte.Parse(colorData.Substring(6, 2), System.Globalization.NumberStyles.HexNumber)
                    ));
                rtb.Selection.ApplyPropertyValue(Inline.ForegroundProperty, brush);
            }
            ReturnFocus();
        }

        private void btnImage_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image Files (*.jpg;*.png)|*.jpg;*.jpeg;*.png";
            // Because of the short-circuit order, the dialog opens only once the editor exists.
            // The chosen file is decoded into a bitmap and inserted at its natural size in place
            // of the selection.
            if (rtb != null && dlg.ShowDialog() == true)
            {
                BitmapImage bitmap = new BitmapImage();
                using (Stream stream = dlg.File.OpenRead())
                    bitmap.SetSource(stream);
                InlineUIContainer container = new InlineUIContainer();
                container.Child = new Image() { Source = bitmap, Stretch = Stretch.None };
                rtb.Selection.Insert(container);
            }
            ReturnFocus();
        }

        private void btnHyperlink_Click(object sender, RoutedEventArgs e)
        {
            Uri uri;
            // Only a selection whose trimmed text parses as an absolute URI becomes a link. The
            // link keeps the untrimmed text and opens in a new browser window.
            if (rtb != null && Uri.TryCreate(rtb.Selection.Text.Trim(), UriKind.Absolute, out uri))
            {
                Hyperlink link = new Hyperlink() { NavigateUri = uri, TargetName = "_blank" };
                link.Inlines.Add(new Run() { Text = rtb.Selection.Text });
                rtb.Selection.Insert(link);
            }
            ReturnFocus();
        }

        private void rtb_SelectionChanged(object sender, RoutedEventArgs e)
        {
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
