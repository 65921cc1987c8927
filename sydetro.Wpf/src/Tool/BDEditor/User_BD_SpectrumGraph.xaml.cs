/*
 * Builds a settings panel for a spectrum graph's BD_SpectrumInfo and binds each input directly
 * back to that object. LoadData stores the info object and appends titled groups to sp, along with
 * rows of TextBoxEx inputs and an RPM key selector. It then styles each input, attaches a change
 * handler that writes the parsed value into the matching DrawData property, and seeds the input's
 * text from that property. DataTypesChange reads DrawData.DataTypes and DrawData.isBoiler and
 * switches each input between OpacityEnable and OpacityDisable; the filter and boiler handlers
 * call it. No input is bound to anything until LoadData runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;


using sydetro;
using static sydetro.iasm;
using sydetro.Type;
using sydetro.Wpf.Tool.BDEditor;
using sydetro.Wpf.Tool.UI;

using System.Windows.Forms.Integration;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// User_BD_SpectrumGraph.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class User_BD_SpectrumGraph : UserControl
    {
        /// <summary>
        /// Combo box for the filter. Its handler is the one that changes DrawData.DataTypes and
        /// reruns DataTypesChange.
        /// </summary>
        TextBoxEx DataTypes = new TextBoxEx();

        /// <summary>
        /// Built in LoadData rather than at construction, because it needs the form, the editor and
        /// the editor's LastProjectData passed in there. It stays null until then.
        /// </summary>
        User_KeySelected RPMKey;

        TextBoxEx FFTScale = new TextBoxEx();
        TextBoxEx FFTWindowType = new TextBoxEx();
        
        /// <summary>
        /// Numeric inputs. The handlers in LoadData map each one onto the DrawData property of the
        /// same name.
        /// </summary>
        TextBoxEx AmpSize = new TextBoxEx();
        TextBoxEx SampleRev = new TextBoxEx();
        TextBoxEx Rev = new TextBoxEx();
        TextBoxEx AsyncFMax = new TextBoxEx();
        TextBoxEx AsyncLine = new TextBoxEx();
        TextBoxEx AsyncFFT_Size = new TextBoxEx();
        TextBoxEx MaxFreq = new TextBoxEx();
        /// <summary>
        /// Bool input. Its handler also reruns DataTypesChange, because the Async case of that
        /// method branches on this flag.
        /// </summary>
        TextBoxEx isBoiler = new TextBoxEx();
       /// <summary>
       /// Combo box listing the BD_FFTXType values; its handler writes to DrawData.FFType.
       /// </summary>
       TextBoxEx FFType = new TextBoxEx();

        /// <summary>
        /// The object being edited. Handlers write into it as soon as an input's text changes, so
        /// no separate save step exists in this control.
        /// </summary>
        BD_SpectrumInfo DrawData;
        public User_BD_SpectrumGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lays out the panel rows first and configures the inputs afterwards. The rows hold the
        /// same field instances that are styled and bound further down, so the layout order is
        /// independent of the binding order.
        /// </summary>
        public void LoadData(BD_SpectrumInfo m_DrawData, FrmSet m_FrmMain, DrawEditor m_drawEditor)
        {
            // Stored first because every handler attached below reads or writes it.
            DrawData = m_DrawData;

            //종류
            sp.Children.Add(DrawEditorStyle.GroupCreate(Module.GetAppResource("", "종류"),

               DrawEditorStyle.Style_SettingTitleSize,
               DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
               DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
               1,
               new Thickness(0, 0, 0, 5)));

            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), DataTypes));  // 필터

            // A new BD_Keyinfo is put in place when the key is null, so RPMKey.LoadData below is
            // never handed null.
            if (DrawData.RPMKey == null) DrawData.RPMKey = new BD_Keyinfo();
            // Each GroupitemCreate call receives one or two inputs for its row. The rows are added
            // to sp in display order.
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), MaxFreq, AmpSize));   // MaxFreq
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), SampleRev, Rev));  // Rev
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), isBoiler));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), FFTWindowType, FFTScale));  // 변환종류
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), FFType));  // 표시



            //Async 사용 
            sp.Children.Add(DrawEditorStyle.GroupCreate("Async",

               DrawEditorStyle.Style_SettingTitleSize,
               DrawEditorStyle.Style_SettingTitleColor.ToSolidColorBrush(),
               DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(),
               1,
               new Thickness(0, 0, 0, 5)));
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), AsyncFMax, AsyncLine));   // AsyncFMax
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true, false, DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin, new Thickness(5, 0, 0, 0), AsyncFFT_Size));  // AsyncFFT_Size
            

            // Created before any handler that calls DataTypesChange is attached, so that method
            // can reference RPMKey.
            RPMKey = new User_KeySelected(m_FrmMain, m_drawEditor, m_drawEditor.LastProjectData);
            RPMKey.TitleName = Module.GetAppResource("", "RPM 키");
            // The key picker is given ASYN_FFT_WAVETDATA as the only allowed point classification.
            RPMKey.LoadData(DrawData.RPMKey, new List<PointDataClassify> { PointDataClassify.ASYN_FFT_WAVETDATA });
            RPMKey.Width = 545;
            sp.Children.Add(DrawEditorStyle.GroupitemCreate(true,true,DrawEditorStyle.Style_SettingTitleOutLineColor.ToSolidColorBrush(), 1,
               DrawEditorStyle.Style_SettingTextboxLeftMargin,new Thickness(0, 0, 0, 5),RPMKey));



            // Each input below follows the same order: style it, set its range or list, attach the
            // handler that writes back to DrawData, then set its Text from DrawData.
            DrawEditorStyle.TextBoxExStyle(DataTypes, Module.GetAppResource("", "필터", ""),
                         DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.COMBOBOX, DrawEditorStyle.Style_SettingTextboxWidth);
            // The list comes from the enum's common-code names and values. The box's Text holds
            // the enum's integer value as a string, which is why the value is cast through
            // ToInteger and back with (int). For example, a stored value whose integer is 2 is
            // shown as Text "2".
            DataTypes.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_WaveFFTDataType));
            // Besides storing the new filter, the handler reruns DataTypesChange so the enabled
            // inputs follow the selected filter.
            DataTypes.EventTextChanged = (e) => { DrawData.DataTypes = (BD_WaveFFTDataType)e.Text.ToInteger(); DataTypesChange(); };
            DataTypes.Text = ((int)DrawData.DataTypes).ToString();


            DrawEditorStyle.TextBoxExStyle(FFTScale, "Scale", DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            // NumberArea is given as a {minimum, maximum} pair. Here it spans the whole double
            // range, so the entered value is not limited.
            FFTScale.NumberArea = new double[] { double.MinValue, double.MaxValue };
            FFTScale.EventTextChanged = (e) => { DrawData.FFTScale = e.Text.ToDouble(); };
            FFTScale.Text =  DrawData.FFTScale.ToString();

            
            DrawEditorStyle.TextBoxExStyle(FFTWindowType, Module.GetAppResource("", "변환 종류"), 
                DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.COMBOBOX, DrawEditorStyle.Style_SettingTextboxWidth);
            // Filled from BD_FFTWindowType the same way as the filter list, with the integer value
            // as the Text.
            FFTWindowType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_FFTWindowType));
            FFTWindowType.EventTextChanged = (e) => { DrawData.FFTWindowType = (BD_FFTWindowType)e.Text.ToInteger(); };
            FFTWindowType.Text = ((int)DrawData.FFTWindowType).ToString();

            
            DrawEditorStyle.TextBoxExStyle(AmpSize, "AmpSize", DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            AmpSize.NumberArea = new double[] { double.MinValue, double.MaxValue };
            AmpSize.EventTextChanged = (e) => { DrawData.AmpSize = e.Text.ToDouble(); };
            AmpSize.Text =  DrawData.AmpSize.ToString();



            DrawEditorStyle.TextBoxExStyle(SampleRev, Module.GetAppResource("", "SampleRev"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            SampleRev.NumberArea = new double[] { double.MinValue, double.MaxValue };
            SampleRev.EventTextChanged = (e) => { DrawData.SampleRev = e.Text.ToDouble(); };
            SampleRev.Text =  DrawData.SampleRev.ToString();

            
            DrawEditorStyle.TextBoxExStyle(Rev, "Rev", DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            // Rev is the only numeric input whose range is narrowed, with a lower bound of 1.0.
            Rev.NumberArea = new double[] { 1.0, double.MaxValue };
            Rev.EventTextChanged = (e) => { DrawData.Rev = e.Text.ToDouble(); };
            Rev.Text =  DrawData.Rev.ToString();

            
            DrawEditorStyle.TextBoxExStyle(AsyncFMax, "FMax", DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            AsyncFMax.NumberArea = new double[] { double.MinValue, double.MaxValue };
            AsyncFMax.EventTextChanged = (e) => { DrawData.AsyncFMax = e.Text.ToDouble(); ; };
            AsyncFMax.Text =  DrawData.AsyncFMax.ToString();

            
            DrawEditorStyle.TextBoxExStyle(AsyncLine, "Line", DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            AsyncLine.NumberArea = new double[] { double.MinValue, double.MaxValue };
            AsyncLine.EventTextChanged = (e) => { DrawData.AsyncLine = e.Text.ToDouble(); ; };
            AsyncLine.Text =  DrawData.AsyncLine.ToString();

            
            DrawEditorStyle.TextBoxExStyle(AsyncFFT_Size, "FFT_Size", DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            AsyncFFT_Size.NumberArea = new double[] { double.MinValue, double.MaxValue };
            AsyncFFT_Size.EventTextChanged = (e) => { DrawData.AsyncFFT_Size = e.Text.ToDouble(); ; };
            AsyncFFT_Size.Text =  DrawData.AsyncFFT_Size.ToString();

            
            DrawEditorStyle.TextBoxExStyle(MaxFreq, "MaxFreq", DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.DOUBLE, DrawEditorStyle.Style_SettingTextboxWidth);
            MaxFreq.NumberArea = new double[] { double.MinValue, double.MaxValue };
            MaxFreq.EventTextChanged = (e) => { DrawData.MaxFreq = e.Text.ToDouble(); ; };
            MaxFreq.Text =  DrawData.MaxFreq.ToString();

            // Combo box built like the filter list, but its handler only stores the value and does
            // not rerun DataTypesChange.
            DrawEditorStyle.TextBoxExStyle(FFType, Module.GetAppResource("", "표시"),
                        DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.COMBOBOX, DrawEditorStyle.Style_SettingTextboxWidth);
            FFType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(BD_FFTXType));
            FFType.EventTextChanged = (e) => { DrawData.FFType = (BD_FFTXType)e.Text.ToInteger(); };
            FFType.Text =  ((int)DrawData.FFType).ToString();


            DrawEditorStyle.TextBoxExStyle(isBoiler, Module.GetAppResource("", "보일러 사용"), DrawEditorStyle.Style_SettingTextboxHeadWidth, sydetro.Type.InputMode.Bool, DrawEditorStyle.Style_SettingTextboxWidth);
            // Changing the boiler flag reruns DataTypesChange, since under the Async filter the
            // flag picks which of two enable sets applies.
            isBoiler.EventTextChanged = (e) => { DrawData.isBoiler = e.Text.ToBool(); DataTypesChange(); ; };
            // The bool is written as its ToString() text and read back through ToBool in the
            // handler.
            isBoiler.Text = DrawData.isBoiler.ToString();



           


        }


        /// <summary>
        /// Switches each input between OpacityEnable and OpacityDisable according to the current
        /// filter and boiler flag. The DataTypes box is not part of the switch, so its state is the
        /// same under every case. Filter values other than X and Async match no case and leave
        /// every input as it was.
        /// </summary>
        void DataTypesChange()
        { 
            
            switch (DrawData.DataTypes)
            {
                // X enables FFTScale, AmpSize, SampleRev and Rev, and disables the window type,
                // the RPM key, all Async inputs, MaxFreq, isBoiler and FFType.
                case BD_WaveFFTDataType.X:
                    ixsaFen.Visual.OpacityEnable(FFTScale);
                    ixsaFen.Visual.OpacityDisable(FFTWindowType);
                    ixsaFen.Visual.OpacityDisable(RPMKey);
                    ixsaFen.Visual.OpacityEnable(AmpSize);
                    ixsaFen.Visual.OpacityEnable(SampleRev);
                    ixsaFen.Visual.OpacityEnable(Rev);
                    ixsaFen.Visual.OpacityDisable(AsyncFMax);
                    ixsaFen.Visual.OpacityDisable(AsyncLine);
                    ixsaFen.Visual.OpacityDisable(AsyncFFT_Size);
                    ixsaFen.Visual.OpacityDisable(MaxFreq);
                    // isBoiler is disabled here, and the flag is read only in the Async case
                    // below.
                    ixsaFen.Visual.OpacityDisable(isBoiler);
                    ixsaFen.Visual.OpacityDisable(FFType); 
                    break;
                
              
                    
                // Async splits on isBoiler. Both branches enable AmpSize and the three Async
                // inputs, and both disable SampleRev and Rev.
                case BD_WaveFFTDataType.Async:

                    // With the boiler flag set, FFTWindowType is the only one of FFTScale,
                    // FFTWindowType, RPMKey, MaxFreq and FFType left enabled. isBoiler itself
                    // stays enabled.
                    if (DrawData.isBoiler)
                    {
                        ixsaFen.Visual.OpacityDisable(FFTScale);
                        ixsaFen.Visual.OpacityEnable(FFTWindowType);
                        ixsaFen.Visual.OpacityDisable(RPMKey);
                        ixsaFen.Visual.OpacityEnable(AmpSize);
                        ixsaFen.Visual.OpacityDisable(SampleRev);
                        ixsaFen.Visual.OpacityDisable(Rev);
                        ixsaFen.Visual.OpacityEnable(AsyncFMax);
                        ixsaFen.Visual.OpacityEnable(AsyncLine);
                        ixsaFen.Visual.OpacityEnable(AsyncFFT_Size);
                        ixsaFen.Visual.OpacityDisable(MaxFreq);
                        ixsaFen.Visual.OpacityEnable(isBoiler);
                        ixsaFen.Visual.OpacityDisable(FFType);
                    }
                    else
                    {
                        // Without the boiler flag that set flips: FFTScale, RPMKey, MaxFreq and
                        // FFType are enabled and FFTWindowType is disabled.
                        ixsaFen.Visual.OpacityEnable(FFTScale);
                        ixsaFen.Visual.OpacityDisable(FFTWindowType);
                        ixsaFen.Visual.OpacityEnable(RPMKey);
                        ixsaFen.Visual.OpacityEnable(AmpSize);
                        ixsaFen.Visual.OpacityDisable(SampleRev);
                        ixsaFen.Visual.OpacityDisable(Rev);
                        ixsaFen.Visual.OpacityEnable(AsyncFMax);
                        ixsaFen.Visual.OpacityEnable(AsyncLine);
                        ixsaFen.Visual.OpacityEnable(AsyncFFT_Size);
                        ixsaFen.Visual.OpacityEnable(MaxFreq);
                        ixsaFen.Visual.OpacityEnable(isBoiler);
                        ixsaFen.Visual.OpacityEnable(FFType);
                    }

                    break;
                    

            }
        }
    }
}
