/*
 * Provides a numeric keypad control: a single click handler reads the clicked button's Name, maps
 * it to a digit, back or bigo key, optionally plays a click sound, and raises the matching event.
 * Each event is raised with a null sender. A host must call SoundSet before sound can play, and
 * the sound player is disposed on unload or when replaced.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// NumberKeyPad.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NumberKeyPad : UserControl
    {
        /// <summary>
        /// Disposes any earlier player before creating one from the stream, so only one player is
        /// held at a time.
        /// </summary>
        public void SoundSet(bool _isSound , UnmanagedMemoryStream ms)
        {
            isSound = _isSound;
            if (sp != null)
            {
                sp.Dispose();
            }
            sp = new System.Media.SoundPlayer(ms);
        }
        System.Media.SoundPlayer sp = null;
        bool isSound = false;
        public NumberKeyPad()
        {
            InitializeComponent();
        }

        #region 이벤트 핸들러부분
        public delegate void KeyPadNumberHandler(object Sender, KeyPadNumber e);
        public event KeyPadNumberHandler KeysPadNumber = null;

        public delegate void KeyPadBackHandler(object Sender, KeyPadBack e);
        public event KeyPadBackHandler KeysPadBack = null;

        public delegate void KeyPadBigoHandler(object Sender, KeyPadBigo e);
        public event KeyPadBigoHandler KeysPadBigo = null;

        public class KeyPadNumber : EventArgs
        {
            public string KeyNumber = "";
            public KeyPadNumber(string _KeyNumber)
            {
                KeyNumber = _KeyNumber;
            }
        }
        public class KeyPadBack : EventArgs
        {
            public KeyPadBack()
            {

            }
        }
        public class KeyPadBigo : EventArgs
        {
            public KeyPadBigo()
            {

            }
        }
        #endregion
        /// <summary>
        /// Only digit keys go through this private raiser; FireKeysPadBack and FireKeysPadBigo are
        /// public, so a host can also raise those events directly.
        /// </summary>
        private void FireKeysPadNumber(string Num)
        {
            if (KeysPadNumber != null)
            {
                KeysPadNumber(null, new KeyPadNumber(Num));
            }
        }
        public void FireKeysPadBack()
        {
            if (KeysPadBack != null)
            {
                KeysPadBack(null, new KeyPadBack());
            }
        }
        public void FireKeysPadBigo()
        {
            if (KeysPadBigo != null)
            {
                KeysPadBigo(null, new KeyPadBigo());
            }
        }

        enum KeypadType
        {
            Number,
            Back,
            Bigo
        }

        private void btnbigo_Click(object sender, RoutedEventArgs e)
        {
            // e.Source must be a Button, otherwise the cast throws InvalidCastException.
            Button btn = (Button)e.Source;

            SearchNameType temp = SearchName(btn.Name);
            // Play starts the sound without blocking the click, before the event is raised.
            if (isSound)
            {
                sp.Play();
            }
            switch (temp.KeyType)
            {
                case KeypadType.Number:
                    FireKeysPadNumber(temp.Number);
                    break;
                case KeypadType.Back:
                    FireKeysPadBack();
                    break;
                case KeypadType.Bigo:
                    FireKeysPadBigo();
                    break;
            }
        }

        /// <summary>
        /// Example: "btn7" gives Number "7" with type Number. A name that matches nothing keeps the
        /// defaults, so the click raises KeysPadNumber with an empty string.
        /// </summary>
        private SearchNameType SearchName(string str)
        {
            SearchNameType result = new SearchNameType();
            result.Number = "";
            result.KeyType = KeypadType.Number;
            if (str == "btn0")
            {
                result.Number = "0";
            }
            else if (str == "btn1")
            {
                result.Number = "1";
            }
            else if (str == "btn2")
            {
                result.Number = "2";
            }
            else if (str == "btn3")
            {
                result.Number = "3";
            }
            else if (str == "btn4")
            {
                result.Number = "4";
            }
            else if (str == "btn5")
            {
                result.Number = "5";
            }
            else if (str == "btn6")
            {
                result.Number = "6";
            }
            else if (str == "btn7")
            {
                result.Number = "7";
            }
            else if (str == "btn8")
            {
                result.Number = "8";
            }
            else if (str == "btn9")
            {
                result.Number = "9";
            }
            else if (str == "btnBack")
            {
                // For the two non-digit keys Number holds the button name, but the switch in the
                // click handler ignores it.
                result.Number = "btnBack";
                result.KeyType = KeypadType.Back;
            }
            else if (str == "btnbigo")
            {
                result.Number = "btnbigo";
                result.KeyType = KeypadType.Bigo;
            }
            return result;
        }

        private class SearchNameType
        {
            public string Number = "";
            public KeypadType KeyType = KeypadType.Number;
        }

        /// <summary>
        /// The player is disposed only while sound is on, and any error during disposal is
        /// swallowed so unloading continues; isSound itself is left unchanged.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (isSound)
                {
                    sp.Dispose();
                    sp = null;
                }
            }
            catch
            {

            }
           
        }
    }
}
