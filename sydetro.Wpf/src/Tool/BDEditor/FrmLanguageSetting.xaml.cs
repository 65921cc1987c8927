/*
 * Modal dialog that lists languages in a DataGrid and returns the one the user picks. Load builds
 * the grid columns in code and fills Datainfos. In add mode it lists every vector language not
 * already in the given list; in edit mode it lists only the language being edited. OK, or a
 * double-click, closes with true once a row is selected, and the caller then reads that row
 * through GetDatainfo. Rows derive from ExtendBindingClass, which raises PropertyChanged from each
 * setter and carries a sorted tag dictionary that is created when first needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Interop;
using Xceed.Wpf.Toolkit;
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
namespace sydetro.Wpf.Tool.BDEditor
{
  public partial class FrmLanguageSetting : Window
  {
    #region Binding 참조
    /// <summary>
    /// Binding 기본형
    /// </summary>
    public class ExtendBindingClass : INotifyPropertyChanged
    {
      /// <summary>
      /// Binding 속성 변경 알람
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// PropertyChange 이벤트를 호출한다.
      /// </summary>
      /// <param name="prop"></param>
      public void OnPropertyChanged(string prop)
      {
        // Does nothing when no binding has subscribed.
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(prop));
      }

      /// <summary>
      /// Needs TagLists to exist, which happens on the first SetTag or GetTag; before that, reading
      /// Keys on a null list throws.
      /// </summary>
      public string[] TagKeys
      {
        get
        {
          return TagLists.Keys.ToArray();
        }
      }
      /// <summary>
      /// An existing key is replaced, or deleted when Data is null. A new key is added even when
      /// Data is null, so GetTag then returns null for it as it would for a missing key.
      /// </summary>
      public void SetTag(string Key, object Data)
      {
        if (TagLists == null) TagLists = new SortedList<string, object>();
        if (TagLists == null) return;
        if (TagLists.ContainsKey(Key))
        {
          TagLists.Remove(Key);
          if (Data != null)
          {
            TagLists.Add(Key, Data);
          }
        }
        else
        {
          if (TagLists == null) return;
          TagLists.Add(Key, Data);
        }
      }
      public object GetTag(string Key)
      {
        // A key that is blank after ToTrim, or one that is missing, gives null, the same result as
        // a stored null.
        if (Key.ToTrim() == "") return null;
        object rtn = null;
        if (TagLists == null) TagLists = new SortedList<string, object>();
        if (TagLists == null) return rtn;
        if (TagLists.ContainsKey(Key)) rtn = TagLists[Key];
        return rtn;
      }
      public bool RemoveTag(string Key)
      {
        // Returns false when the key is absent; TagLists must already have been created.
        return TagLists.Remove(Key);
      }
      public string GetTagString(string Key)
      {
        // Returns an empty string for a blank key, a missing key or a null value, and otherwise
        // the value's ToString.
        if (Key.ToTrim() == "") return "";
        object data = GetTag(Key);
        if (data == null) return "";
        return data.ToString();
      }

      public SortedList<string, object> TagLists = null;

      public ExtendBindingClass()
      {
      }
    }
    /// <summary>
    /// Item type for the font combo column, which displays Name and stores Value in the row's
    /// FontType.
    /// </summary>
    private class FontName : ExtendBindingClass
    {
      private string _Name;
      private string _Value;

      public FontName(string m_name, string m_value)
      {
        Name = m_name;
        Value = m_value;
      }
      public string Name
      {
        get { return _Name; }
        set { _Name = value; OnPropertyChanged("Name"); }
      }
      public string Value
      {
        get { return _Value; }
        set { _Value = value; OnPropertyChanged("Value"); }
      }
    }
    #endregion

    /// <summary>
    /// The rows shown in dglangs, filled by Load.
    /// </summary>
    ObservableCollection<Datainfo> Datainfos = new ObservableCollection<Datainfo>();
    /// <summary>
    /// Languages that are already configured; in add mode they are left out of the list.
    /// </summary>
    List<BD_LanguageInfo> langsinfos = null;
    public FrmLanguageSetting()
    {
      InitializeComponent();

      btnokay.Text = iasm.Module.GetAppResource(iasm.Langs.KEY.S_OK, "확인", "", "");
      btncancel.Text = iasm.Module.GetAppResource(iasm.Langs.KEY.S_CANCEL, "취소", "", "");

      this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
      this.WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
      this.ResizeMode = System.Windows.ResizeMode.NoResize;
    }
    protected override void OnSourceInitialized(EventArgs e)
    {
      // Passes the window to IconHelper.RemoveIcon once its native source has been initialized.
      IconHelper.RemoveIcon(this);
    }
    /// <summary>
    /// Call this once, since each call appends both columns again. For example, if
    /// VectorLanguageInfos holds three languages and two of them appear in m_langsinfos by Lang,
    /// only the third becomes a row. The add-mode match is exact, while edit mode trims and
    /// lowercases both names.
    /// </summary>
    public void Load(List<BD_LanguageInfo> m_langsinfos, BD_LanguageInfo LanguageName = null)
    {
      langsinfos = m_langsinfos;
      DataGridTemplateColumn column1 = new DataGridTemplateColumn();
      column1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_LANGUAGE, "언어", "", ""), 390, 15);
      column1.CellTemplate = CreateTextBlock("LanguageDisplayName");
      dglangs.Columns.Add(column1);

      DataGridComboBoxColumn combox1 = new DataGridComboBoxColumn();
      combox1.CanUserSort = false;
      combox1.HeaderTemplate = CreateHeader(iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_FONT, "타입", "", ""), 200, 15);
      // The font column is collapsed and its item list stays empty, so FontType cannot be edited
      // through the grid as built here.
      combox1.Visibility = Visibility.Collapsed;
      Binding fonttype = new Binding("FontType");
      fonttype.Mode = BindingMode.TwoWay;
      fonttype.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
      fonttype.ValidatesOnExceptions = true;
      fonttype.NotifyOnValidationError = true;
      combox1.SelectedValueBinding = fonttype;
      combox1.SelectedValuePath = "Value";
      combox1.DisplayMemberPath = "Name";
      ObservableCollection<FontName> languages = new ObservableCollection<FontName>();
      combox1.ItemsSource = languages;
      dglangs.Columns.Add(combox1);
      if (LanguageName == null)
      {
        this.Title = iasm.Module.GetAppResource(iasm.Langs.KEY.K_LANGUAGE_SET_CHOICE, "언어 선택", "", "");
        foreach (System_Drawing.LanguageInfomation addlang in System_Drawing.VectorLanguageInfos)
        {
          if (langsinfos.Exists(Data => Data.Lang == addlang.LanguageName) == false)
          {
            Datainfos.Add(new Datainfo() { LanguageDisplayName = addlang.LanguageDisplayName, LanguageName = addlang.LanguageName });
          }
        }
      }
      else
      {
        this.Title = iasm.Module.GetAppResource(iasm.Langs.KEY.K_LANGUAGE_SET_FONT_EDIT, "언어 폰트 수정", "", "");
        // When no vector language matches, the grid stays empty and OK reports that nothing is
        // selected. A match keeps the Lang text from the passed info as LanguageName.
        System_Drawing.LanguageInfomation langinfo = System_Drawing.VectorLanguageInfos.Find(data => data.LanguageName.ToTrimLower() == LanguageName.Lang.ToTrimLower());
        if (langinfo != null)
        {
          Datainfos.Add(new Datainfo() { LanguageDisplayName = langinfo.LanguageDisplayName, LanguageName = LanguageName.Lang });
        }
      }
      dglangs.ItemsSource = Datainfos;
      // Preselects the first row so OK works without a click; with no rows, nothing is selected.
      dglangs.SelectedIndex = 0;
      dglangs.MouseDoubleClick += new MouseButtonEventHandler(Dglangs_MouseDoubleClick);
    }

    private void Dglangs_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // The sender and event args are not read, so null is passed. A double-click anywhere on the
      // grid acts like OK.
      btnokay_Click(null, null);
    }

    /// <summary>
    /// 유효한 영역인지 체크
    /// </summary>
    /// <param name="OriginalSource"></param>
    /// <returns></returns>
    public bool isMouseClickCheck(object OriginalSource)
    {
      // Walks up the visual tree from the click source until it reaches a DataGridCell. A null
      // source skips the loop and gives false, and so does a click outside any cell.
      DependencyObject hsrc = (DependencyObject)OriginalSource;
      while (hsrc != null)
      {
        if (hsrc is DataGridCell) break;
        else hsrc = System.Windows.Media.VisualTreeHelper.GetParent(hsrc);
      }
      if (hsrc == null) return false;
      return true;
    }

    public Datainfo GetDatainfo
    {
      get
      {
        // Returns null when no row is selected, so the caller should check DialogResult or null
        // first.
        if (dglangs.SelectedItem != null) return dglangs.SelectedItem as Datainfo;
        return null;
      }
    }

    /// <summary>
    /// Header template: a centred TextBlock with a fixed width and height; Load passes widths of
    /// 390 and 200 and a height of 15.
    /// </summary>
    private DataTemplate CreateHeader(string Name, double HeaderWidth, double HeaderHeight)
    {
      DataTemplate template = new DataTemplate();
      FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
      text.SetValue(TextBlock.TextProperty, Name);
      text.SetValue(TextBlock.MarginProperty, new Thickness(5, 0, 5, 0));
      text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
      text.SetValue(TextBlock.HeightProperty, (double)HeaderHeight);
      text.SetValue(TextBlock.WidthProperty, (double)HeaderWidth);
      text.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Center);
      text.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
      template.VisualTree = text;
      return template;
    }
    /// <summary>
    /// Cell template that binds the TextBlock's Text to the named property of each row.
    /// </summary>
    private DataTemplate CreateTextBlock(string BindingName)
    {
      DataTemplate template = new DataTemplate();
      FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
      Binding bindingName = new Binding(BindingName);

      text.SetBinding(TextBlock.TextProperty, bindingName);
      text.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Left);
      text.SetValue(TextBlock.PaddingProperty, new Thickness(5, 3, 0, 3));
      text.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Stretch);
      text.SetValue(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
      template.VisualTree = text;
      return template;
    }
    private void dglangs_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // Ignored until the window has loaded, and without a selected row it does nothing, without
      // an error message.
      if (this.IsLoaded == false) return;
      if (dglangs.SelectedItem != null)
      {
        DialogResult = true;
        Close();
      }
    }

    private void btnokay_Click(object sender, RoutedEventArgs e)
    {
      // Closes with true only when a row is selected; otherwise it shows an error and stays open.
      if (dglangs.SelectedItem != null)
      {
        DialogResult = true;
        Close();
      }
      else
      {
        MessageBoxEx.Show(iasm.Module.GetAppResource(iasm.Langs.KEY.SYSTEM_NONE_SELECT, "선택된 항목이 없습니다.", "", ""), MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    private void btncancel_Click(object sender, RoutedEventArgs e)
    {
      // Closes with false; no data was changed, so there is nothing to restore.
      DialogResult = false;
      Close();
    }
    /// <summary>
    /// 언어정보
    /// </summary>
    public class Datainfo : ExtendBindingClass
    {
      /// <summary>
      /// 언어 명
      /// </summary>
      public string LanguageName
      {
        get { return _LanguageName; }
        set { _LanguageName = value;  OnPropertyChanged("LanguageName"); }
      }
      /// <summary>
      /// 표시 
      /// </summary>
      public string LanguageDisplayName
      {
        get { return _LanguageDisplayName; }
        set { _LanguageDisplayName = value;  OnPropertyChanged("LanguageDisplayName"); }
      }
      /// <summary>
      /// 폰트 타입
      /// </summary>
      public string FontType
      {
        get { return _FontType; }
        set { _FontType = value; OnPropertyChanged("FontType"); }
      }
      /// <summary>
      /// The backing fields start as empty strings, so a new row shows blank text instead of null.
      /// </summary>
      private string _LanguageName = "";
      private string _LanguageDisplayName = "";
      private string _FontType = "";
    }
  }
}
