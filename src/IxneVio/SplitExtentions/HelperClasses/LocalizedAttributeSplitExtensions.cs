/*
 * Provides a DescriptionAttribute whose Description is built on every read by looking up the
 * stored key through Localization.GetString, with a default, then wrapping it in a prefix and
 * postfix.
 */
namespace IxneVio.SplitExtentions.HelperClasses
{

    public class LocalizedAttributeSplitExtensions : System.ComponentModel.DescriptionAttribute
    {
        private string _defaultValue;
        private string _postfix;
        private string _prefix;

        public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix,
            string postfix) : base(displayNameKey)
        {
            _defaultValue = defaultValue;
            _prefix = prefix;
            _postfix = postfix;
        }

        /// <summary>
        /// Uses empty prefix and postfix, so Description is only the looked-up text.
        /// </summary>
        public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) : this(displayNameKey,
            defaultValue, "", "")
        {
        }

        public override string Description
        {
            // DescriptionValue holds the key given to the base constructor, and the result is not
            // cached.
            get { return _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) + _postfix; }
        }
    }
}
