/*
 * XAML markup extension whose ProvideValue returns a new LogicIconConverter on each call, so every
 * use in markup gets its own converter instance.
 */
using LibrarySolution.Converters;
using System;
using System.Windows.Markup;
namespace LibrarySolution.MarkupExtensions
{
    public class LogicIconConverterExtension : MarkupExtension
    {
        #region  Constructor // ---------------------------------------------------------------------------------------------------
        public LogicIconConverterExtension() { }
        #endregion

        #region  Implement Override // ---------------------------------------------------------------------------------------------------
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new LogicIconConverter();

        }
        #endregion
    }
}
