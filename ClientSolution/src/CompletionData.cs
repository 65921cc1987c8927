/*
 * Supplies one entry of an AvalonEdit code-completion list for a user script editor. The popup
 * shows Title through Content. When the entry is chosen, Complete replaces the typed segment.
 * Plain entries insert Text, while the entry whose Text is "Address" runs two dialogs to build a
 * device address string and inserts that instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using System.Windows;
using LibrarySolution;

namespace ClientSolution
{
    public class CompletionData : ICompletionData
    {
        readonly bool _isAttribute;
        public UserScript Script { get; private set; }
        /// <summary>
        /// Bit/word type selection from the first dialog, starting as null. It is kept on the
        /// instance, so the next Address completion of the same entry passes it back in as the
        /// preselection.
        /// </summary>
        private List<DeviceCodeArea> TempType = null;
        public CompletionData(
            UserScript userScript,
            string Title, 
            string text, 
            string description, 
            bool isAttribute = false)
        {
            Script = userScript;            
            _isAttribute = isAttribute;
            this.Title = Title;
            this.Text = text;
            this.Description = description;
        }

        public ImageSource Image { get; set; }

        public string Title { get; private set; }
        
        public string Text { get; private set; }

        /// <summary>
        /// The completion popup displays this, so the list shows Title while Complete inserts Text
        /// or a built address.
        /// </summary>
        public object Content
        {
            get { return Title; }
        }
        
        public object Description { get; private set; }

        public double Priority { get; }

        public void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs)
        {
            if (Text.Equals("Address"))
            {
                var dialog = new FrmAdrressBitWordSetting();
                dialog.Load(TempType);
                // Cancelling keeps the earlier TempType, and the address dialog below still opens.
                if (dialog.ShowDialog() == true)
                {
                    TempType = dialog.Type;
                }


                var form = new FrmAddrDeviceSettingEx();
                form.Owner = Window.GetWindow(Script);
                if (PROJECTDEFINE.ClientMain != null)
                    form.main = ((MainWindow)PROJECTDEFINE.ClientMain).CONFIG;

                 var AD = new AddressData();
                AD.Device = new DeviceAddress();
                // AD.Device is handed to the dialog and the formatters below read AD, so the
                // inserted string depends on the dialog filling that same object.
                form.Load(Script.Pdata, AD.Device,TempType);
                form.CloseInverse = true;
                
                
                // Cancelling here leaves the document unchanged.
                if (form.ShowDialog() == true)
                {
                    DeviceCodeArea data1 = AddressFunc.GetDevCodeArea(form.Data.DevCode);
                    string RetString = "";

                    // Only the bit area and the four word areas have a formatter. Any other area
                    // leaves RetString empty, so the typed segment is replaced with nothing.
                    switch (data1)
                    {
                        case DeviceCodeArea.BIT_MEM:
                            RetString = ScriptFunc.GetStringBitAddress(Script.Pdata, AD);
                            break;
                        case DeviceCodeArea.WORD_LWORD_MEM:
                        case DeviceCodeArea.WORD_SWORD_MEM:
                        case DeviceCodeArea.WORD_TWORD_MEM:
                        case DeviceCodeArea.WORD_WORD_MEM:
                            RetString = ScriptFunc.GetStringWordAddress(Script.Pdata, AD);
                            break;
                    }
                    textArea.Document.Replace(completionSegment, RetString);
                }
            }
            else
            {
                string RetText = this.Text;
                textArea.Document.Replace(completionSegment, RetText);
            }
        }
    }
}
