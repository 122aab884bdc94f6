/*
 * Creates one throwaway instance of each listed type, so their assemblies are loaded and their
 * static setup runs when Load is called rather than on first real use.
 */
using Ac.WpfControls;
using IxneVio.DataAnalytics;
using IxneVio.CommonControls.UI.ToolTipModlessWindow;
using IxneVio.TreeListViewControl.TreeListViewCustom;
using IxneVio.Wpf.Common;
using IxneVio.Wpf.Extensions;
using IxneVio.Wpf.Styles;
using Microsoft.Xaml.Behaviors.Media;

namespace IxneVio.Wpf.Preload
{
	public static class Preloader
	{
		public static void Load()
		{
			var _1 = new Wpf.Extensions.WpfStylesPreload();
			var _2 = new Wpf.Styles.WpfStylesPreload();
			var _3 = new Wpf.Controls.Preload();
			var _4 = new Wpf.Common.Preload();
			var _5 = new IntegerUpDown();
			var _6 = new TextChangedBehavior();
			var _7 = new HelpItem();
			var _8 = new PlaySoundAction();
			// Reached through a factory call rather than a constructor, and the result is
			// discarded like the instances above.
			var _9 = TelemetryEvent.Create("dummy", "dummy", 1);
		}
	}
}
