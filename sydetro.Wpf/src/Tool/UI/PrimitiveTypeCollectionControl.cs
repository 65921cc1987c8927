/*
 * Extends the Xceed primitive collection editor so that every text change calls an optional
 * callback, always with an empty string.
 */
namespace sydetro.Wpf.Tool.UI
{
    public class PrimitiveTypeCollectionControl : Xceed.Wpf.Toolkit.PrimitiveTypeCollectionControl
    {

        public System.Action<string> EventOnTextChanged = null;
        protected override void OnTextChanged(string oldValue, string newValue)
        {
            if (EventOnTextChanged != null)
                EventOnTextChanged("");
         
        }
    }
}
