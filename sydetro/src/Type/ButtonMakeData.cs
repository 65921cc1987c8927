/*
 * Bundles the key, caption, image and arbitrary payload from which a button is built, all set once
 * through the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    [Serializable]
    public class ButtonMakeData
    {
        public string Key;
        public string Text;
        public Image ButtonImage;
        public object Data;

        public ButtonMakeData(string _Key, string _Text, Image _ButtonImage, object _Data)
        {
            this.Key = _Key;
            this.Text = _Text;
            this.ButtonImage = _ButtonImage;
            this.Data = _Data;
        }
    }
}
