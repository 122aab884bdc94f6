/*
 * Collects tab settings through chained setters and turns them into a
 * TreeViewTabProviderWithAddRemove. A caller starts with InitNew, calls any setters in any order,
 * then calls Build. Each setter stores one value and returns the same builder, so a later call to
 * the same setter overwrites the earlier value. Build reads the stored fields when it runs, so it
 * can be called more than once, and each call yields a new provider with the current values.
 */
using Ac.Mui;
using IxneVio.CommonControls.UI.TreeConfiguration.Classes;
using IxneVio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace IxneVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        /// <summary>
        /// The inner image used when SetTabInnerImage is never called. Passing null to that setter
        /// replaces this default with null.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/IxneVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        private string _tagName;
        private string _displayName;
    
        private bool _tabOutterImageVisible;

        private string _groupBoxDisplayName;

        /// <summary>
        /// Build passes both actions to the provider's constructor rather than setting them as
        /// properties. An action that was never set reaches the constructor as null.
        /// </summary>
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        public static AddRemoveConfigurationTabBuilder InitNew() => new AddRemoveConfigurationTabBuilder();

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }
        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        public TreeViewTabProviderWithAddRemove Build()
        {
            // Each call builds a separate provider, but Data receives the same object reference
            // held in _dataContext. Providers built from one builder therefore share their data
            // context.
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
